/*
 * Holds the SQL text, parameter lists and result readers for the operating-system business
 * component on the GAM data store. getCursors builds the cursor array in the same order as def, so
 * the index a caller passes matches the index into def and the case in getResults. Slots 0 to 3
 * and 7 to 9 read rows, and slots 4 to 6 insert, update and delete. The definitions are built once
 * into a static array shared by all instances.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The cursors of operatingsystem_bc (statements BC00152 to BC001511): table OperatingSystem, and the sessions that refer to an operating system.
   /// </summary>
   public class operatingsystem_bc__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         // The definitions must exist before def is indexed below.
         cursorDefinitions();
         // The order here must match def: slots 4, 5 and 6 are the insert, update and delete, and
         // the rest are reads.
         return new Cursor[] {
          new ForEachCursor(def[0]) ,
          new ForEachCursor(def[1]) ,
          new ForEachCursor(def[2]) ,
          new ForEachCursor(def[3]) ,
          new UpdateCursor(def[4]) ,
          new UpdateCursor(def[5]) ,
          new UpdateCursor(def[6]) ,
          new ForEachCursor(def[7]) ,
          new ForEachCursor(def[8]) ,
          new ForEachCursor(def[9])
         };
      }

      /// <summary>
      /// Null until the first getCursors call fills it; after that every instance reuses the same
      /// definitions.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
         // This single id parameter is reused by every statement that filters only on OpeSysId,
         // which is all of them except the insert and the update.
         Object[] prmBC00152 = new Object[] {
            new ParDef("?OpeSysId",GXType.Int16,4,0){Nullable=true}
         };
         // Parameters follow the INSERT column list with the id first. Description and version are
         // the only ones not marked nullable.
         Object[] prmBC00156 = new Object[] {
            new ParDef("?OpeSysId",GXType.Int16,4,0){Nullable=true},
            new ParDef("?OpeSysDsc",GXType.NVarChar,254,0),
            new ParDef("?OpeSysVer",GXType.NVarChar,254,0),
            new ParDef("?OpeSysCreDate",GXType.DateTime,8,0){Nullable=true},
            new ParDef("?OpeSysCreUser",GXType.NVarChar,254,0){Nullable=true},
            new ParDef("?OpeSysUpdDate",GXType.DateTime,8,0){Nullable=true},
            new ParDef("?OpeSysUpdUser",GXType.NVarChar,254,0){Nullable=true}
         };
         // The id comes last because it binds to the WHERE marker, which follows the six SET
         // values.
         Object[] prmBC00157 = new Object[] {
            new ParDef("?OpeSysDsc",GXType.NVarChar,254,0),
            new ParDef("?OpeSysVer",GXType.NVarChar,254,0),
            new ParDef("?OpeSysCreDate",GXType.DateTime,8,0){Nullable=true},
            new ParDef("?OpeSysCreUser",GXType.NVarChar,254,0){Nullable=true},
            new ParDef("?OpeSysUpdDate",GXType.DateTime,8,0){Nullable=true},
            new ParDef("?OpeSysUpdUser",GXType.NVarChar,254,0){Nullable=true},
            new ParDef("?OpeSysId",GXType.Int16,4,0){Nullable=true}
         };
            // Slots 0 and 1 hold identical statements, and so do slots 2 and 9. Each still gets
            // its own cursor slot.
            def= new CursorDef[] {
             new CursorDef("BC00152", "SELECT \"OpeSysId\", \"OpeSysDsc\", \"OpeSysVer\", \"OpeSysCreDate\", \"OpeSysCreUser\", \"OpeSysUpdDate\", \"OpeSysUpdUser\" FROM \"OperatingSystem\" WHERE \"OpeSysId\" = ?",true, GxErrorMask.GX_NOMASK, false, this,prmBC00152,100, GxCacheFrequency.OFF ,true,false ),
             new CursorDef("BC00153", "SELECT \"OpeSysId\", \"OpeSysDsc\", \"OpeSysVer\", \"OpeSysCreDate\", \"OpeSysCreUser\", \"OpeSysUpdDate\", \"OpeSysUpdUser\" FROM \"OperatingSystem\" WHERE \"OpeSysId\" = ?",true, GxErrorMask.GX_NOMASK, false, this,prmBC00152,100, GxCacheFrequency.OFF ,true,false ),
             new CursorDef("BC00154", "SELECT TM1.\"OpeSysId\", TM1.\"OpeSysDsc\", TM1.\"OpeSysVer\", TM1.\"OpeSysCreDate\", TM1.\"OpeSysCreUser\", TM1.\"OpeSysUpdDate\", TM1.\"OpeSysUpdUser\" FROM \"OperatingSystem\" TM1 WHERE TM1.\"OpeSysId\" = ? ORDER BY TM1.\"OpeSysId\"",true, GxErrorMask.GX_NOMASK, false, this,prmBC00152,100, GxCacheFrequency.OFF ,true,false ),
             new CursorDef("BC00155", "SELECT \"OpeSysId\" FROM \"OperatingSystem\" WHERE \"OpeSysId\" = ?",true, GxErrorMask.GX_NOMASK, false, this,prmBC00152,100, GxCacheFrequency.OFF ,true,false ),
             new CursorDef("BC00156", "INSERT INTO \"OperatingSystem\"(\"OpeSysId\", \"OpeSysDsc\", \"OpeSysVer\", \"OpeSysCreDate\", \"OpeSysCreUser\", \"OpeSysUpdDate\", \"OpeSysUpdUser\") VALUES(?, ?, ?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK,prmBC00156),
             new CursorDef("BC00157", "UPDATE \"OperatingSystem\" SET \"OpeSysDsc\"=?, \"OpeSysVer\"=?, \"OpeSysCreDate\"=?, \"OpeSysCreUser\"=?, \"OpeSysUpdDate\"=?, \"OpeSysUpdUser\"=? WHERE \"OpeSysId\" = ?", GxErrorMask.GX_NOMASK,prmBC00157),
             new CursorDef("BC00158", "DELETE FROM \"OperatingSystem\" WHERE \"OpeSysId\" = ?", GxErrorMask.GX_NOMASK,prmBC00152),
             new CursorDef("BC00159", "SELECT \"RepId\", \"SesHisToken\" FROM \"SessionHistory\" WHERE \"OpeSysId\" = ?",true, GxErrorMask.GX_NOMASK, false, this,prmBC00152,100, GxCacheFrequency.OFF ,true,false ),
             new CursorDef("BC001510", "SELECT \"RepId\", \"SesToken\" FROM \"Session\" WHERE \"OpeSysId\" = ?",true, GxErrorMask.GX_NOMASK, false, this,prmBC00152,100, GxCacheFrequency.OFF ,true,false ),
             new CursorDef("BC001511", "SELECT TM1.\"OpeSysId\", TM1.\"OpeSysDsc\", TM1.\"OpeSysVer\", TM1.\"OpeSysCreDate\", TM1.\"OpeSysCreUser\", TM1.\"OpeSysUpdDate\", TM1.\"OpeSysUpdUser\" FROM \"OperatingSystem\" TM1 WHERE TM1.\"OpeSysId\" = ? ORDER BY TM1.\"OpeSysId\"",true, GxErrorMask.GX_NOMASK, false, this,prmBC00152,100, GxCacheFrequency.OFF ,true,false )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
            // Full-row reads fill eleven buffers. Each nullable column is followed by a flag read
            // with wasNull on the same column index: buf[3] holds the creation date, and buf[4]
            // says whether column 4 was null.
            case 0 :
            case 1 :
            case 2 :
            case 9 :
               ((short[]) buf[0])[0] = rslt.getShort(1);
               ((string[]) buf[1])[0] = rslt.getVarchar(2);
               ((string[]) buf[2])[0] = rslt.getVarchar(3);
               ((DateTime[]) buf[3])[0] = rslt.getGXDateTime(4);
               ((bool[]) buf[4])[0] = rslt.wasNull(4);
               ((string[]) buf[5])[0] = rslt.getVarchar(5);
               ((bool[]) buf[6])[0] = rslt.wasNull(5);
               ((DateTime[]) buf[7])[0] = rslt.getGXDateTime(6);
               ((bool[]) buf[8])[0] = rslt.wasNull(6);
               ((string[]) buf[9])[0] = rslt.getVarchar(7);
               ((bool[]) buf[10])[0] = rslt.wasNull(7);
               return;
            // The existence check reads only the id, into buf[0].
            case 3 :
               ((short[]) buf[0])[0] = rslt.getShort(1);
               return;
            // The session-history and session reads return the repository id and the token, cut to
            // 40 characters, of rows that point at the operating system.
            case 7 :
            case 8 :
               ((int[]) buf[0])[0] = rslt.getInt(1);
               ((string[]) buf[1])[0] = rslt.getString(2, 40);
               return;
         }
      }

      /// <summary>
      /// Every cursor here runs against the store named GAM.
      /// </summary>
      public override string getDataStoreName( )
      {
         return "GAM";
      }

   }

}
