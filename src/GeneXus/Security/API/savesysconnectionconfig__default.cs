/*
 * Supplies the two statements savesysconnectionconfig runs on gam.[SysConnectionConfig]: a delete
 * by key and name, and a six-column insert. The positions in getCursors follow the order of def,
 * and the caller relies on this when it runs execute(0) before execute(1).
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
   /// <summary>
   /// Cursors of savesysconnectionconfig: the row of a key and name is deleted, then inserted.
   /// </summary>
   public class savesysconnectionconfig__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new UpdateCursor(def[0])
         ,new UpdateCursor(def[1])
       };
      }

      /// <summary>
      /// Built on the first getCursors call and then shared by all instances.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            // The delete matches on both key and name, so rows with the same name under other keys
            // are kept.
            Object[] prmP00SC2;
            prmP00SC2 = new Object[] {
            new ParDef("@SysConnCfgKey",GXType.NChar,40,0) ,
            new ParDef("@SysConnCfgName",GXType.NVarChar,254,0)
            };
            Object[] prmP00SC3;
            // Parameter order matches the INSERT column list. Key and repository are fixed-width
            // 40-character text, and the JSON may be up to 2097152 characters.
            prmP00SC3 = new Object[] {
            new ParDef("@SysConnCfgJson",GXType.NVarChar,2097152,0) ,
            new ParDef("@SysConnCfgKey",GXType.NChar,40,0) ,
            new ParDef("@SysConnCfgRep",GXType.NChar,40,0) ,
            new ParDef("@SysConnCfgName",GXType.NVarChar,254,0) ,
            new ParDef("@SysConnCfgUser",GXType.NVarChar,254,0) ,
            new ParDef("@SysConnCfgPwd",GXType.NChar,254,0)
            };
            def= new CursorDef[] {
                new CursorDef("P00SC2", "DELETE FROM gam.[SysConnectionConfig] WHERE [SysConnCfgKey] = @SysConnCfgKey AND [SysConnCfgName] = @SysConnCfgName", GxErrorMask.GX_NOMASK,prmP00SC2)
               ,new CursorDef("P00SC3", "INSERT INTO gam.[SysConnectionConfig]([SysConnCfgJson], [SysConnCfgKey], [SysConnCfgRep], [SysConnCfgName], [SysConnCfgUser], [SysConnCfgPwd]) VALUES(@SysConnCfgJson, @SysConnCfgKey, @SysConnCfgRep, @SysConnCfgName, @SysConnCfgUser, @SysConnCfgPwd)", GxErrorMask.GX_NOMASK,prmP00SC3)
            };
         }
      }

      /// <summary>
      /// There are no cases because neither statement returns rows.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
         }
      }

      public override string getDataStoreName( )
      {
         return "GAM";
      }

   }

}
