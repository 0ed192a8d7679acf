/*
 * Describes the one read-only cursor over the gam.SysPar table, which returns each parameter's
 * identifier and value in identifier order from the GAM data store. The definition array is built
 * on the first getCursors call and kept in a static field. getResults copies each fetched row into
 * the caller's one-element buffers.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
   /// <summary>
   /// Cursor of gamgetgamgeneralsetting: the system parameters.
   /// </summary>
   public class gamgetgamgeneralsetting__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
       };
      }

      /// <summary>
      /// Static, so every instance shares one set of definitions; cursorDefinitions fills it only
      /// while it is still null.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00GS2;
            // The query has no placeholders, so its parameter list stays empty.
            prmP00GS2 = new Object[] {
            
            };
            def= new CursorDef[] {
                new CursorDef("P00GS2", "SELECT [SysParId], [SysParVal] FROM gam.[SysPar] ORDER BY [SysParId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00GS2, 100,GxCacheFrequency.OFF,false,false )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // The identifier is read as a string of up to 30 characters into buf[0], and the
               // value as a varchar into buf[1].
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 30);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  return;
         }
      }

      public override string getDataStoreName( )
      {
         return "GAM";
      }

   }

}
