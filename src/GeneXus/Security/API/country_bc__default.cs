/*
 * Defines the SQL statements, their parameters and the way result rows are read for a component
 * that maintains Country rows and their per-language names in CountryLng. getCursors makes sure
 * the shared definition array exists, then wraps each definition in a cursor at the same index, so
 * cursor index i runs statement BC001F(i+2). Selects become ForEachCursor objects, while inserts,
 * updates and deletes become UpdateCursor objects. When a select yields a row, getResults copies
 * its columns into the caller's buffers in a layout fixed per cursor index, and every statement
 * runs against the "GAM" data store.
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
   /// The cursors of country_bc (statements BC001F2 to BC001F19): tables Country and CountryLng, and the users and repositories that refer to a country.
   /// </summary>
   public class country_bc__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// The array order is what callers rely on. Positions 6, 7 and 8 insert, update and delete
      /// Country, and positions 14, 15 and 16 do the same for CountryLng. Every other position is a
      /// select.
      /// </summary>
      public ICursor[] getCursors( )
      {
         // This must run before def is indexed below, because def stays null until this first call
         // builds it.
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0]) ,
          new ForEachCursor(def[1]) ,
          new ForEachCursor(def[2]) ,
          new ForEachCursor(def[3]) ,
          new ForEachCursor(def[4]) ,
          new ForEachCursor(def[5]) ,
          new UpdateCursor(def[6]) ,
          new UpdateCursor(def[7]) ,
          new UpdateCursor(def[8]) ,
          new ForEachCursor(def[9]) ,
          new ForEachCursor(def[10]) ,
          new ForEachCursor(def[11]) ,
          new ForEachCursor(def[12]) ,
          new ForEachCursor(def[13]) ,
          new UpdateCursor(def[14]) ,
          new UpdateCursor(def[15]) ,
          new UpdateCursor(def[16]) ,
          new ForEachCursor(def[17])
         };
      }

      /// <summary>
      /// The field is static, so the definitions are built on the first call and then reused by
      /// every instance of this helper.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
         // This is the key pair of CountryLng, shared by BC001F2, BC001F3, BC001F14, BC001F15 and
         // BC001F18. CountryId comes before CountryLngId to match the order of the ? markers in
         // their WHERE clauses.
         Object[] prmBC001F2 = new Object[] {
            new ParDef("?CountryId",GXType.NChar,40,0){Nullable=true},
            new ParDef("?CountryLngId",GXType.NChar,40,0)
         };
         // This single CountryId parameter is shared by every statement that filters only on the
         // country: BC001F4 to BC001F7, BC001F10 to BC001F13, and BC001F19.
         Object[] prmBC001F4 = new Object[] {
            new ParDef("?CountryId",GXType.NChar,40,0){Nullable=true}
         };
         // Parameters bind by position, so this order follows the column list of the Country
         // insert. CountryId, the two dates and the two user columns may be sent as null.
         Object[] prmBC001F8 = new Object[] {
            new ParDef("?CountryId",GXType.NChar,40,0){Nullable=true},
            new ParDef("?CountryName",GXType.NVarChar,254,0),
            new ParDef("?Country_ISO_3",GXType.NChar,40,0),
            new ParDef("?CountryCreDate",GXType.DateTime,8,0){Nullable=true},
            new ParDef("?CountryCreUser",GXType.NVarChar,254,0){Nullable=true},
            new ParDef("?CountryUpdDate",GXType.DateTime,8,0){Nullable=true},
            new ParDef("?CountryUpdUser",GXType.NVarChar,254,0){Nullable=true}
         };
         // In the update the key moves to the end, because its ? marker comes after the six SET
         // markers.
         Object[] prmBC001F9 = new Object[] {
            new ParDef("?CountryName",GXType.NVarChar,254,0),
            new ParDef("?Country_ISO_3",GXType.NChar,40,0),
            new ParDef("?CountryCreDate",GXType.DateTime,8,0){Nullable=true},
            new ParDef("?CountryCreUser",GXType.NVarChar,254,0){Nullable=true},
            new ParDef("?CountryUpdDate",GXType.DateTime,8,0){Nullable=true},
            new ParDef("?CountryUpdUser",GXType.NVarChar,254,0){Nullable=true},
            new ParDef("?CountryId",GXType.NChar,40,0){Nullable=true}
         };
         // The same positional rule applies to the CountryLng insert: the two key parts come
         // first, then the localized name.
         Object[] prmBC001F16 = new Object[] {
            new ParDef("?CountryId",GXType.NChar,40,0){Nullable=true},
            new ParDef("?CountryLngId",GXType.NChar,40,0),
            new ParDef("?CountryNameLng",GXType.NVarChar,254,0)
         };
         // The CountryLng update binds the new name first, then the two key parts of its WHERE
         // clause.
         Object[] prmBC001F17 = new Object[] {
            new ParDef("?CountryNameLng",GXType.NVarChar,254,0),
            new ParDef("?CountryId",GXType.NChar,40,0){Nullable=true},
            new ParDef("?CountryLngId",GXType.NChar,40,0)
         };
            // Some selects have identical text (BC001F2 and BC001F3, BC001F4 and BC001F5, BC001F6
            // and BC001F13), yet each keeps its own index and so is a separate cursor for its
            // caller.
            def= new CursorDef[] {
             new CursorDef("BC001F2", "SELECT \"CountryId\", \"CountryLngId\", \"CountryNameLng\" FROM \"CountryLng\" WHERE \"CountryId\" = ? AND \"CountryLngId\" = ?",true, GxErrorMask.GX_NOMASK, false, this,prmBC001F2,100, GxCacheFrequency.OFF ,true,false ),
             new CursorDef("BC001F3", "SELECT \"CountryId\", \"CountryLngId\", \"CountryNameLng\" FROM \"CountryLng\" WHERE \"CountryId\" = ? AND \"CountryLngId\" = ?",true, GxErrorMask.GX_NOMASK, false, this,prmBC001F2,100, GxCacheFrequency.OFF ,true,false ),
             new CursorDef("BC001F4", "SELECT \"CountryId\", \"CountryName\", \"Country_ISO_3\", \"CountryCreDate\", \"CountryCreUser\", \"CountryUpdDate\", \"CountryUpdUser\" FROM \"Country\" WHERE \"CountryId\" = ?",true, GxErrorMask.GX_NOMASK, false, this,prmBC001F4,100, GxCacheFrequency.OFF ,true,false ),
             new CursorDef("BC001F5", "SELECT \"CountryId\", \"CountryName\", \"Country_ISO_3\", \"CountryCreDate\", \"CountryCreUser\", \"CountryUpdDate\", \"CountryUpdUser\" FROM \"Country\" WHERE \"CountryId\" = ?",true, GxErrorMask.GX_NOMASK, false, this,prmBC001F4,100, GxCacheFrequency.OFF ,true,false ),
             new CursorDef("BC001F6", "SELECT TM1.\"CountryId\", TM1.\"CountryName\", TM1.\"Country_ISO_3\", TM1.\"CountryCreDate\", TM1.\"CountryCreUser\", TM1.\"CountryUpdDate\", TM1.\"CountryUpdUser\" FROM \"Country\" TM1 WHERE TM1.\"CountryId\" = ? ORDER BY TM1.\"CountryId\"",true, GxErrorMask.GX_NOMASK, false, this,prmBC001F4,100, GxCacheFrequency.OFF ,true,false ),
             new CursorDef("BC001F7", "SELECT \"CountryId\" FROM \"Country\" WHERE \"CountryId\" = ?",true, GxErrorMask.GX_NOMASK, false, this,prmBC001F4,100, GxCacheFrequency.OFF ,true,false ),
             new CursorDef("BC001F8", "INSERT INTO \"Country\"(\"CountryId\", \"CountryName\", \"Country_ISO_3\", \"CountryCreDate\", \"CountryCreUser\", \"CountryUpdDate\", \"CountryUpdUser\") VALUES(?, ?, ?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK,prmBC001F8),
             new CursorDef("BC001F9", "UPDATE \"Country\" SET \"CountryName\"=?, \"Country_ISO_3\"=?, \"CountryCreDate\"=?, \"CountryCreUser\"=?, \"CountryUpdDate\"=?, \"CountryUpdUser\"=? WHERE \"CountryId\" = ?", GxErrorMask.GX_NOMASK,prmBC001F9),
             new CursorDef("BC001F10", "DELETE FROM \"Country\" WHERE \"CountryId\" = ?", GxErrorMask.GX_NOMASK,prmBC001F4),
             new CursorDef("BC001F11", "SELECT \"UserGUID\" FROM \"User\" WHERE \"CountryId\" = ?",true, GxErrorMask.GX_NOMASK, false, this,prmBC001F4,100, GxCacheFrequency.OFF ,true,false ),
             new CursorDef("BC001F12", "SELECT \"RepId\", \"CountryId\" FROM \"RepositoryCountry\" WHERE \"CountryId\" = ?",true, GxErrorMask.GX_NOMASK, false, this,prmBC001F4,100, GxCacheFrequency.OFF ,true,false ),
             new CursorDef("BC001F13", "SELECT TM1.\"CountryId\", TM1.\"CountryName\", TM1.\"Country_ISO_3\", TM1.\"CountryCreDate\", TM1.\"CountryCreUser\", TM1.\"CountryUpdDate\", TM1.\"CountryUpdUser\" FROM \"Country\" TM1 WHERE TM1.\"CountryId\" = ? ORDER BY TM1.\"CountryId\"",true, GxErrorMask.GX_NOMASK, false, this,prmBC001F4,100, GxCacheFrequency.OFF ,true,false ),
             new CursorDef("BC001F14", "SELECT T1.\"CountryId\", T1.\"CountryLngId\", T1.\"CountryNameLng\" FROM \"CountryLng\" T1 WHERE T1.\"CountryId\" = ? AND T1.\"CountryLngId\" = ? ORDER BY T1.\"CountryId\", T1.\"CountryLngId\"",true, GxErrorMask.GX_NOMASK, false, this,prmBC001F2,100, GxCacheFrequency.OFF ,true,false ),
             new CursorDef("BC001F15", "SELECT \"CountryId\", \"CountryLngId\" FROM \"CountryLng\" WHERE \"CountryId\" = ? AND \"CountryLngId\" = ?",true, GxErrorMask.GX_NOMASK, false, this,prmBC001F2,100, GxCacheFrequency.OFF ,true,false ),
             new CursorDef("BC001F16", "INSERT INTO \"CountryLng\"(\"CountryId\", \"CountryLngId\", \"CountryNameLng\") VALUES(?, ?, ?)", GxErrorMask.GX_NOMASK,prmBC001F16),
             new CursorDef("BC001F17", "UPDATE \"CountryLng\" SET \"CountryNameLng\"=? WHERE \"CountryId\" = ? AND \"CountryLngId\" = ?", GxErrorMask.GX_NOMASK,prmBC001F17),
             new CursorDef("BC001F18", "DELETE FROM \"CountryLng\" WHERE \"CountryId\" = ? AND \"CountryLngId\" = ?", GxErrorMask.GX_NOMASK,prmBC001F2),
             new CursorDef("BC001F19", "SELECT T1.\"CountryId\", T1.\"CountryLngId\", T1.\"CountryNameLng\" FROM \"CountryLng\" T1 WHERE T1.\"CountryId\" = ? ORDER BY T1.\"CountryId\", T1.\"CountryLngId\"",true, GxErrorMask.GX_NOMASK, false, this,prmBC001F4,100, GxCacheFrequency.OFF ,true,false )
            };
         }
      }

      /// <summary>
      /// Runs for the current row of a select cursor. Each buf element is an array whose slot 0
      /// receives one column, so the count and types of buf elements must match the case for that
      /// cursor. Indexes with no case, which are the insert, update and delete cursors, leave buf
      /// untouched.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
            // CountryLng rows from BC001F2, BC001F3, BC001F14 and BC001F19: the two fixed-width
            // keys are read with width 40, then the variable-length name.
            case 0 :
            case 1 :
            case 12 :
            case 17 :
               ((string[]) buf[0])[0] = rslt.getString(1, 40);
               ((string[]) buf[1])[0] = rslt.getString(2, 40);
               ((string[]) buf[2])[0] = rslt.getVarchar(3);
               return;
            // Country rows from BC001F4, BC001F5, BC001F6 and BC001F13 fill eleven slots. After
            // each nullable column (the two dates and the two user columns), a bool slot records
            // whether the database returned null. For example, slot 4 flags column 4, which was
            // read into slot 3.
            case 2 :
            case 3 :
            case 4 :
            case 11 :
               ((string[]) buf[0])[0] = rslt.getString(1, 40);
               ((string[]) buf[1])[0] = rslt.getVarchar(2);
               ((string[]) buf[2])[0] = rslt.getString(3, 40);
               ((DateTime[]) buf[3])[0] = rslt.getGXDateTime(4);
               ((bool[]) buf[4])[0] = rslt.wasNull(4);
               ((string[]) buf[5])[0] = rslt.getVarchar(5);
               ((bool[]) buf[6])[0] = rslt.wasNull(5);
               ((DateTime[]) buf[7])[0] = rslt.getGXDateTime(6);
               ((bool[]) buf[8])[0] = rslt.wasNull(6);
               ((string[]) buf[9])[0] = rslt.getVarchar(7);
               ((bool[]) buf[10])[0] = rslt.wasNull(7);
               return;
            // BC001F7 and BC001F11 each return one key column. BC001F7 tells whether the country
            // exists, and BC001F11 lists the users that refer to it.
            case 5 :
            case 9 :
               ((string[]) buf[0])[0] = rslt.getString(1, 40);
               return;
            // RepositoryCountry rows from BC001F12 give the integer RepId first, then CountryId.
            case 10 :
               ((int[]) buf[0])[0] = rslt.getInt(1);
               ((string[]) buf[1])[0] = rslt.getString(2, 40);
               return;
            // BC001F15 returns only the two CountryLng keys, which is enough to tell whether that
            // language row exists.
            case 13 :
               ((string[]) buf[0])[0] = rslt.getString(1, 40);
               ((string[]) buf[1])[0] = rslt.getString(2, 40);
               return;
         }
      }

      /// <summary>
      /// The runtime looks up the connection for all these statements under this name.
      /// </summary>
      public override string getDataStoreName( )
      {
         return "GAM";
      }

   }

}
