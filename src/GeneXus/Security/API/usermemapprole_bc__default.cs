/*
 * Holds the SQL that reads and writes UserMemAppRole rows, which are keyed by user GUID,
 * repository, application and role, together with their restriction tokens in UserMemAppRoleRest
 * and their properties in UserMemAppRoleProp. It also holds lookups on UserRepository, Role and
 * Application by key. getCursors first has cursorDefinitions build the static statement table,
 * then wraps each entry in a cursor object, so an entry's position in that array is its cursor
 * number. getResults receives that number and copies the current row into caller-supplied
 * one-element arrays, with an extra wasNull flag after each nullable column. The def array, the
 * cursor array and the case labels in getResults must stay aligned by index; adding or moving a
 * statement means changing all three.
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
   /// The cursors of usermemapprole_bc (statements BC00132 to BC001330): tables UserMemAppRole, UserMemAppRoleRest and UserMemAppRoleProp, and the user repository, role and application they refer to.
   /// </summary>
   public class usermemapprole_bc__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Builds one cursor per statement in def, in the same order. A SELECT gets a ForEachCursor
      /// and an INSERT, UPDATE or DELETE gets an UpdateCursor, so 21 of the 29 cursors read and 8
      /// write.
      /// </summary>
      public ICursor[] getCursors( )
      {
         // Must run before the array below is built: def stays null until the first call, and
         // every element indexes it.
         cursorDefinitions();
         // Index i holds statement BC0013(i+2). For example, def[11] is BC001313, the INSERT into
         // UserMemAppRole, and def[28] is BC001330. The writing cursors are at 11–13, 18–19 and
         // 23–25. Statements with identical SQL at two indexes (such as 0 and 1) still get two
         // separate cursor objects.
         return new Cursor[] {
          new ForEachCursor(def[0]) ,
          new ForEachCursor(def[1]) ,
          new ForEachCursor(def[2]) ,
          new ForEachCursor(def[3]) ,
          new ForEachCursor(def[4]) ,
          new ForEachCursor(def[5]) ,
          new ForEachCursor(def[6]) ,
          new ForEachCursor(def[7]) ,
          new ForEachCursor(def[8]) ,
          new ForEachCursor(def[9]) ,
          new ForEachCursor(def[10]) ,
          new UpdateCursor(def[11]) ,
          new UpdateCursor(def[12]) ,
          new UpdateCursor(def[13]) ,
          new ForEachCursor(def[14]) ,
          new ForEachCursor(def[15]) ,
          new ForEachCursor(def[16]) ,
          new ForEachCursor(def[17]) ,
          new UpdateCursor(def[18]) ,
          new UpdateCursor(def[19]) ,
          new ForEachCursor(def[20]) ,
          new ForEachCursor(def[21]) ,
          new ForEachCursor(def[22]) ,
          new UpdateCursor(def[23]) ,
          new UpdateCursor(def[24]) ,
          new UpdateCursor(def[25]) ,
          new ForEachCursor(def[26]) ,
          new ForEachCursor(def[27]) ,
          new ForEachCursor(def[28])
         };
      }

      /// <summary>
      /// Static, so it is shared by every instance and filled only once; its order fixes the cursor
      /// numbers used by getCursors and getResults.
      /// </summary>
      private static CursorDef[] def;
      /// <summary>
      /// Fills def with 29 statements and binds each one to a parameter list. Several statements
      /// share one list when their placeholders are the same.
      /// </summary>
      private void cursorDefinitions( )
      {
         // Only the first call builds anything; later calls from any instance return at once, so
         // SQL in def is fixed for the life of the process.
         if ( def == null )
         {
         // Full key of UserMemAppRoleProp, in the order of the WHERE placeholders, which are bound
         // by position. Shared by BC00132, BC00133, BC001323, BC001324 and the DELETE BC001327.
         Object[] prmBC00132 = new Object[] {
            new ParDef("?UserGUID",GXType.NChar,40,0),
            new ParDef("?RepId",GXType.Int32,9,0),
            new ParDef("?UserMemAppRoleAppId",GXType.Int64,12,0),
            new ParDef("?UserMemAppRoleRoleId",GXType.Int64,12,0),
            new ParDef("?UserMemAppRolePropId",GXType.NChar,40,0),
            new ParDef("?UserMemAppRolePropToken",GXType.NVarChar,254,0)
         };
         // Full key of UserMemAppRoleRest, ending in the token. Shared by BC00134, BC00135,
         // BC001318, BC001319 and the DELETE BC001321.
         Object[] prmBC00134 = new Object[] {
            new ParDef("?UserGUID",GXType.NChar,40,0),
            new ParDef("?RepId",GXType.Int32,9,0),
            new ParDef("?UserMemAppRoleAppId",GXType.Int64,12,0),
            new ParDef("?UserMemAppRoleRoleId",GXType.Int64,12,0),
            new ParDef("?UserMemAppRoleRestToken",GXType.NVarChar,254,0)
         };
         // The four-part UserMemAppRole key. Used by BC00136, BC00137, BC001312 and the DELETE
         // BC001315, and also by BC001322 and BC001328, which list every Rest or Prop row under
         // that key.
         Object[] prmBC00136 = new Object[] {
            new ParDef("?UserGUID",GXType.NChar,40,0),
            new ParDef("?RepId",GXType.Int32,9,0),
            new ParDef("?UserMemAppRoleAppId",GXType.Int64,12,0),
            new ParDef("?UserMemAppRoleRoleId",GXType.Int64,12,0)
         };
         // User and repository only, for the UserRepository lookups BC00138 and BC001329.
         Object[] prmBC00138 = new Object[] {
            new ParDef("?UserGUID",GXType.NChar,40,0),
            new ParDef("?RepId",GXType.Int32,9,0)
         };
         // The role id from the membership is bound to Role.RoleId within the same repository;
         // used by BC00139 and BC001316.
         Object[] prmBC00139 = new Object[] {
            new ParDef("?RepId",GXType.Int32,9,0),
            new ParDef("?UserMemAppRoleRoleId",GXType.Int64,12,0)
         };
         // The membership's application id is bound to Application.AppId; used by BC001310 and
         // BC001330.
         Object[] prmBC001310 = new Object[] {
            new ParDef("?RepId",GXType.Int32,9,0),
            new ParDef("?UserMemAppRoleAppId",GXType.Int64,12,0)
         };
         // Role id comes before application id here because the joined query's WHERE tests them in
         // that order. Swapping them would match the wrong row. Used by BC001311 and BC001317.
         Object[] prmBC001311 = new Object[] {
            new ParDef("?UserGUID",GXType.NChar,40,0),
            new ParDef("?RepId",GXType.Int32,9,0),
            new ParDef("?UserMemAppRoleRoleId",GXType.Int64,12,0),
            new ParDef("?UserMemAppRoleAppId",GXType.Int64,12,0)
         };
         // Follows the INSERT column list: four audit values, then the key with role before
         // application. The audit parameters are nullable so they can be stored as NULL.
         Object[] prmBC001313 = new Object[] {
            new ParDef("?UserMemAppRoleCreDate",GXType.DateTime,8,0){Nullable=true},
            new ParDef("?UserMemAppRoleCreUser",GXType.NVarChar,254,0){Nullable=true},
            new ParDef("?UserMemAppRoleUpdDate",GXType.DateTime,8,0){Nullable=true},
            new ParDef("?UserMemAppRoleUpdUser",GXType.NVarChar,254,0){Nullable=true},
            new ParDef("?UserGUID",GXType.NChar,40,0),
            new ParDef("?RepId",GXType.Int32,9,0),
            new ParDef("?UserMemAppRoleRoleId",GXType.Int64,12,0),
            new ParDef("?UserMemAppRoleAppId",GXType.Int64,12,0)
         };
         // Same eight values as the INSERT list, but application comes before role, following this
         // UPDATE's WHERE. Reusing prmBC001313 here would swap the two ids.
         Object[] prmBC001314 = new Object[] {
            new ParDef("?UserMemAppRoleCreDate",GXType.DateTime,8,0){Nullable=true},
            new ParDef("?UserMemAppRoleCreUser",GXType.NVarChar,254,0){Nullable=true},
            new ParDef("?UserMemAppRoleUpdDate",GXType.DateTime,8,0){Nullable=true},
            new ParDef("?UserMemAppRoleUpdUser",GXType.NVarChar,254,0){Nullable=true},
            new ParDef("?UserGUID",GXType.NChar,40,0),
            new ParDef("?RepId",GXType.Int32,9,0),
            new ParDef("?UserMemAppRoleAppId",GXType.Int64,12,0),
            new ParDef("?UserMemAppRoleRoleId",GXType.Int64,12,0)
         };
         // RepId is last because the INSERT column list puts it last, after the token.
         Object[] prmBC001320 = new Object[] {
            new ParDef("?UserGUID",GXType.NChar,40,0),
            new ParDef("?UserMemAppRoleAppId",GXType.Int64,12,0),
            new ParDef("?UserMemAppRoleRoleId",GXType.Int64,12,0),
            new ParDef("?UserMemAppRoleRestToken",GXType.NVarChar,254,0),
            new ParDef("?RepId",GXType.Int32,9,0)
         };
         // Follows the INSERT column order, with the value before RepId and RepId last.
         Object[] prmBC001325 = new Object[] {
            new ParDef("?UserGUID",GXType.NChar,40,0),
            new ParDef("?UserMemAppRoleAppId",GXType.Int64,12,0),
            new ParDef("?UserMemAppRoleRoleId",GXType.Int64,12,0),
            new ParDef("?UserMemAppRolePropId",GXType.NChar,40,0),
            new ParDef("?UserMemAppRolePropToken",GXType.NVarChar,254,0),
            new ParDef("?UserMemAppRolePropValue",GXType.NVarChar,254,0),
            new ParDef("?RepId",GXType.Int32,9,0)
         };
         // The new value comes first because the SET placeholder precedes the six key placeholders
         // in the WHERE clause.
         Object[] prmBC001326 = new Object[] {
            new ParDef("?UserMemAppRolePropValue",GXType.NVarChar,254,0),
            new ParDef("?UserGUID",GXType.NChar,40,0),
            new ParDef("?RepId",GXType.Int32,9,0),
            new ParDef("?UserMemAppRoleAppId",GXType.Int64,12,0),
            new ParDef("?UserMemAppRoleRoleId",GXType.Int64,12,0),
            new ParDef("?UserMemAppRolePropId",GXType.NChar,40,0),
            new ParDef("?UserMemAppRolePropToken",GXType.NVarChar,254,0)
         };
            // Each SELECT is defined with the long constructor, which passes this helper and its
            // parameter list. INSERT, UPDATE and DELETE use the short form with only an error mask
            // and parameters. BC001314 rewrites all four audit columns, and BC001326 changes only
            // the property value, never a key column.
            def= new CursorDef[] {
             new CursorDef("BC00132", "SELECT \"UserGUID\", \"UserMemAppRoleAppId\", \"UserMemAppRoleRoleId\", \"UserMemAppRolePropId\", \"UserMemAppRolePropToken\", \"UserMemAppRolePropValue\", \"RepId\" FROM \"UserMemAppRoleProp\" WHERE \"UserGUID\" = ? AND \"RepId\" = ? AND \"UserMemAppRoleAppId\" = ? AND \"UserMemAppRoleRoleId\" = ? AND \"UserMemAppRolePropId\" = ? AND \"UserMemAppRolePropToken\" = ?",true, GxErrorMask.GX_NOMASK, false, this,prmBC00132,100, GxCacheFrequency.OFF ,true,false ),
             new CursorDef("BC00133", "SELECT \"UserGUID\", \"UserMemAppRoleAppId\", \"UserMemAppRoleRoleId\", \"UserMemAppRolePropId\", \"UserMemAppRolePropToken\", \"UserMemAppRolePropValue\", \"RepId\" FROM \"UserMemAppRoleProp\" WHERE \"UserGUID\" = ? AND \"RepId\" = ? AND \"UserMemAppRoleAppId\" = ? AND \"UserMemAppRoleRoleId\" = ? AND \"UserMemAppRolePropId\" = ? AND \"UserMemAppRolePropToken\" = ?",true, GxErrorMask.GX_NOMASK, false, this,prmBC00132,100, GxCacheFrequency.OFF ,true,false ),
             new CursorDef("BC00134", "SELECT \"UserGUID\", \"UserMemAppRoleAppId\", \"UserMemAppRoleRoleId\", \"UserMemAppRoleRestToken\", \"RepId\" FROM \"UserMemAppRoleRest\" WHERE \"UserGUID\" = ? AND \"RepId\" = ? AND \"UserMemAppRoleAppId\" = ? AND \"UserMemAppRoleRoleId\" = ? AND \"UserMemAppRoleRestToken\" = ?",true, GxErrorMask.GX_NOMASK, false, this,prmBC00134,100, GxCacheFrequency.OFF ,true,false ),
             new CursorDef("BC00135", "SELECT \"UserGUID\", \"UserMemAppRoleAppId\", \"UserMemAppRoleRoleId\", \"UserMemAppRoleRestToken\", \"RepId\" FROM \"UserMemAppRoleRest\" WHERE \"UserGUID\" = ? AND \"RepId\" = ? AND \"UserMemAppRoleAppId\" = ? AND \"UserMemAppRoleRoleId\" = ? AND \"UserMemAppRoleRestToken\" = ?",true, GxErrorMask.GX_NOMASK, false, this,prmBC00134,100, GxCacheFrequency.OFF ,true,false ),
             new CursorDef("BC00136", "SELECT \"UserMemAppRoleCreDate\", \"UserMemAppRoleCreUser\", \"UserMemAppRoleUpdDate\", \"UserMemAppRoleUpdUser\", \"UserGUID\", \"RepId\", \"UserMemAppRoleRoleId\", \"UserMemAppRoleAppId\" FROM \"UserMemAppRole\" WHERE \"UserGUID\" = ? AND \"RepId\" = ? AND \"UserMemAppRoleAppId\" = ? AND \"UserMemAppRoleRoleId\" = ?",true, GxErrorMask.GX_NOMASK, false, this,prmBC00136,100, GxCacheFrequency.OFF ,true,false ),
             new CursorDef("BC00137", "SELECT \"UserMemAppRoleCreDate\", \"UserMemAppRoleCreUser\", \"UserMemAppRoleUpdDate\", \"UserMemAppRoleUpdUser\", \"UserGUID\", \"RepId\", \"UserMemAppRoleRoleId\", \"UserMemAppRoleAppId\" FROM \"UserMemAppRole\" WHERE \"UserGUID\" = ? AND \"RepId\" = ? AND \"UserMemAppRoleAppId\" = ? AND \"UserMemAppRoleRoleId\" = ?",true, GxErrorMask.GX_NOMASK, false, this,prmBC00136,100, GxCacheFrequency.OFF ,true,false ),
             new CursorDef("BC00138", "SELECT \"UserGUID\" FROM \"UserRepository\" WHERE \"UserGUID\" = ? AND \"RepId\" = ?",true, GxErrorMask.GX_NOMASK, false, this,prmBC00138,100, GxCacheFrequency.OFF ,true,false ),
             new CursorDef("BC00139", "SELECT \"RoleGUID\", \"RoleExtId\", \"RoleName\", \"RoleDsc\", \"RoleSecPolId\" FROM \"Role\" WHERE \"RepId\" = ? AND \"RoleId\" = ?",true, GxErrorMask.GX_NOMASK, false, this,prmBC00139,100, GxCacheFrequency.OFF ,true,false ),
             new CursorDef("BC001310", "SELECT \"RepId\" FROM \"Application\" WHERE \"RepId\" = ? AND \"AppId\" = ?",true, GxErrorMask.GX_NOMASK, false, this,prmBC001310,100, GxCacheFrequency.OFF ,true,false ),
             new CursorDef("BC001311", "SELECT T2.\"RoleGUID\", T2.\"RoleExtId\", T2.\"RoleName\", T2.\"RoleDsc\", T1.\"UserMemAppRoleCreDate\", T1.\"UserMemAppRoleCreUser\", T1.\"UserMemAppRoleUpdDate\", T1.\"UserMemAppRoleUpdUser\", T1.\"UserGUID\", T1.\"RepId\", T1.\"UserMemAppRoleRoleId\", T1.\"UserMemAppRoleAppId\", T2.\"RoleSecPolId\" FROM (\"UserMemAppRole\" T1 INNER JOIN \"Role\" T2 ON T2.\"RepId\" = T1.\"RepId\" AND T2.\"RoleId\" = T1.\"UserMemAppRoleRoleId\") WHERE T1.\"UserGUID\" = ? AND T1.\"RepId\" = ? AND T1.\"UserMemAppRoleRoleId\" = ? AND T1.\"UserMemAppRoleAppId\" = ? ORDER BY T1.\"UserGUID\", T1.\"RepId\", T1.\"UserMemAppRoleAppId\", T1.\"UserMemAppRoleRoleId\"",true, GxErrorMask.GX_NOMASK, false, this,prmBC001311,100, GxCacheFrequency.OFF ,true,false ),
             new CursorDef("BC001312", "SELECT \"UserGUID\", \"RepId\", \"UserMemAppRoleAppId\", \"UserMemAppRoleRoleId\" FROM \"UserMemAppRole\" WHERE \"UserGUID\" = ? AND \"RepId\" = ? AND \"UserMemAppRoleAppId\" = ? AND \"UserMemAppRoleRoleId\" = ?",true, GxErrorMask.GX_NOMASK, false, this,prmBC00136,100, GxCacheFrequency.OFF ,true,false ),
             new CursorDef("BC001313", "INSERT INTO \"UserMemAppRole\"(\"UserMemAppRoleCreDate\", \"UserMemAppRoleCreUser\", \"UserMemAppRoleUpdDate\", \"UserMemAppRoleUpdUser\", \"UserGUID\", \"RepId\", \"UserMemAppRoleRoleId\", \"UserMemAppRoleAppId\") VALUES(?, ?, ?, ?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK,prmBC001313),
             new CursorDef("BC001314", "UPDATE \"UserMemAppRole\" SET \"UserMemAppRoleCreDate\"=?, \"UserMemAppRoleCreUser\"=?, \"UserMemAppRoleUpdDate\"=?, \"UserMemAppRoleUpdUser\"=? WHERE \"UserGUID\" = ? AND \"RepId\" = ? AND \"UserMemAppRoleAppId\" = ? AND \"UserMemAppRoleRoleId\" = ?", GxErrorMask.GX_NOMASK,prmBC001314),
             new CursorDef("BC001315", "DELETE FROM \"UserMemAppRole\" WHERE \"UserGUID\" = ? AND \"RepId\" = ? AND \"UserMemAppRoleAppId\" = ? AND \"UserMemAppRoleRoleId\" = ?", GxErrorMask.GX_NOMASK,prmBC00136),
             new CursorDef("BC001316", "SELECT \"RoleGUID\", \"RoleExtId\", \"RoleName\", \"RoleDsc\", \"RoleSecPolId\" FROM \"Role\" WHERE \"RepId\" = ? AND \"RoleId\" = ?",true, GxErrorMask.GX_NOMASK, false, this,prmBC00139,100, GxCacheFrequency.OFF ,true,false ),
             new CursorDef("BC001317", "SELECT T2.\"RoleGUID\", T2.\"RoleExtId\", T2.\"RoleName\", T2.\"RoleDsc\", T1.\"UserMemAppRoleCreDate\", T1.\"UserMemAppRoleCreUser\", T1.\"UserMemAppRoleUpdDate\", T1.\"UserMemAppRoleUpdUser\", T1.\"UserGUID\", T1.\"RepId\", T1.\"UserMemAppRoleRoleId\", T1.\"UserMemAppRoleAppId\", T2.\"RoleSecPolId\" FROM (\"UserMemAppRole\" T1 INNER JOIN \"Role\" T2 ON T2.\"RepId\" = T1.\"RepId\" AND T2.\"RoleId\" = T1.\"UserMemAppRoleRoleId\") WHERE T1.\"UserGUID\" = ? AND T1.\"RepId\" = ? AND T1.\"UserMemAppRoleRoleId\" = ? AND T1.\"UserMemAppRoleAppId\" = ? ORDER BY T1.\"UserGUID\", T1.\"RepId\", T1.\"UserMemAppRoleAppId\", T1.\"UserMemAppRoleRoleId\"",true, GxErrorMask.GX_NOMASK, false, this,prmBC001311,100, GxCacheFrequency.OFF ,true,false ),
             new CursorDef("BC001318", "SELECT \"UserGUID\", \"UserMemAppRoleAppId\", \"UserMemAppRoleRoleId\", \"UserMemAppRoleRestToken\", \"RepId\" FROM \"UserMemAppRoleRest\" WHERE \"UserGUID\" = ? AND \"RepId\" = ? AND \"UserMemAppRoleAppId\" = ? AND \"UserMemAppRoleRoleId\" = ? AND \"UserMemAppRoleRestToken\" = ?",true, GxErrorMask.GX_NOMASK, false, this,prmBC00134,100, GxCacheFrequency.OFF ,true,false ),
             new CursorDef("BC001319", "SELECT \"UserGUID\", \"RepId\", \"UserMemAppRoleAppId\", \"UserMemAppRoleRoleId\", \"UserMemAppRoleRestToken\" FROM \"UserMemAppRoleRest\" WHERE \"UserGUID\" = ? AND \"RepId\" = ? AND \"UserMemAppRoleAppId\" = ? AND \"UserMemAppRoleRoleId\" = ? AND \"UserMemAppRoleRestToken\" = ?",true, GxErrorMask.GX_NOMASK, false, this,prmBC00134,100, GxCacheFrequency.OFF ,true,false ),
             new CursorDef("BC001320", "INSERT INTO \"UserMemAppRoleRest\"(\"UserGUID\", \"UserMemAppRoleAppId\", \"UserMemAppRoleRoleId\", \"UserMemAppRoleRestToken\", \"RepId\") VALUES(?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK,prmBC001320),
             new CursorDef("BC001321", "DELETE FROM \"UserMemAppRoleRest\" WHERE \"UserGUID\" = ? AND \"RepId\" = ? AND \"UserMemAppRoleAppId\" = ? AND \"UserMemAppRoleRoleId\" = ? AND \"UserMemAppRoleRestToken\" = ?", GxErrorMask.GX_NOMASK,prmBC00134),
             new CursorDef("BC001322", "SELECT \"UserGUID\", \"UserMemAppRoleAppId\", \"UserMemAppRoleRoleId\", \"UserMemAppRoleRestToken\", \"RepId\" FROM \"UserMemAppRoleRest\" WHERE \"UserGUID\" = ? AND \"RepId\" = ? AND \"UserMemAppRoleAppId\" = ? AND \"UserMemAppRoleRoleId\" = ? ORDER BY \"UserGUID\", \"RepId\", \"UserMemAppRoleAppId\", \"UserMemAppRoleRoleId\", \"UserMemAppRoleRestToken\"",true, GxErrorMask.GX_NOMASK, false, this,prmBC00136,100, GxCacheFrequency.OFF ,true,false ),
             new CursorDef("BC001323", "SELECT \"UserGUID\", \"UserMemAppRoleAppId\", \"UserMemAppRoleRoleId\", \"UserMemAppRolePropId\", \"UserMemAppRolePropToken\", \"UserMemAppRolePropValue\", \"RepId\" FROM \"UserMemAppRoleProp\" WHERE \"UserGUID\" = ? AND \"RepId\" = ? AND \"UserMemAppRoleAppId\" = ? AND \"UserMemAppRoleRoleId\" = ? AND \"UserMemAppRolePropId\" = ? AND \"UserMemAppRolePropToken\" = ?",true, GxErrorMask.GX_NOMASK, false, this,prmBC00132,100, GxCacheFrequency.OFF ,true,false ),
             new CursorDef("BC001324", "SELECT \"UserGUID\", \"RepId\", \"UserMemAppRoleAppId\", \"UserMemAppRoleRoleId\", \"UserMemAppRolePropId\", \"UserMemAppRolePropToken\" FROM \"UserMemAppRoleProp\" WHERE \"UserGUID\" = ? AND \"RepId\" = ? AND \"UserMemAppRoleAppId\" = ? AND \"UserMemAppRoleRoleId\" = ? AND \"UserMemAppRolePropId\" = ? AND \"UserMemAppRolePropToken\" = ?",true, GxErrorMask.GX_NOMASK, false, this,prmBC00132,100, GxCacheFrequency.OFF ,true,false ),
             new CursorDef("BC001325", "INSERT INTO \"UserMemAppRoleProp\"(\"UserGUID\", \"UserMemAppRoleAppId\", \"UserMemAppRoleRoleId\", \"UserMemAppRolePropId\", \"UserMemAppRolePropToken\", \"UserMemAppRolePropValue\", \"RepId\") VALUES(?, ?, ?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK,prmBC001325),
             new CursorDef("BC001326", "UPDATE \"UserMemAppRoleProp\" SET \"UserMemAppRolePropValue\"=? WHERE \"UserGUID\" = ? AND \"RepId\" = ? AND \"UserMemAppRoleAppId\" = ? AND \"UserMemAppRoleRoleId\" = ? AND \"UserMemAppRolePropId\" = ? AND \"UserMemAppRolePropToken\" = ?", GxErrorMask.GX_NOMASK,prmBC001326),
             new CursorDef("BC001327", "DELETE FROM \"UserMemAppRoleProp\" WHERE \"UserGUID\" = ? AND \"RepId\" = ? AND \"UserMemAppRoleAppId\" = ? AND \"UserMemAppRoleRoleId\" = ? AND \"UserMemAppRolePropId\" = ? AND \"UserMemAppRolePropToken\" = ?", GxErrorMask.GX_NOMASK,prmBC00132),
             new CursorDef("BC001328", "SELECT \"UserGUID\", \"UserMemAppRoleAppId\", \"UserMemAppRoleRoleId\", \"UserMemAppRolePropId\", \"UserMemAppRolePropToken\", \"UserMemAppRolePropValue\", \"RepId\" FROM \"UserMemAppRoleProp\" WHERE \"UserGUID\" = ? AND \"RepId\" = ? AND \"UserMemAppRoleAppId\" = ? AND \"UserMemAppRoleRoleId\" = ? ORDER BY \"UserGUID\", \"RepId\", \"UserMemAppRoleAppId\", \"UserMemAppRoleRoleId\", \"UserMemAppRolePropId\", \"UserMemAppRolePropToken\"",true, GxErrorMask.GX_NOMASK, false, this,prmBC00136,100, GxCacheFrequency.OFF ,true,false ),
             new CursorDef("BC001329", "SELECT \"UserGUID\" FROM \"UserRepository\" WHERE \"UserGUID\" = ? AND \"RepId\" = ?",true, GxErrorMask.GX_NOMASK, false, this,prmBC00138,100, GxCacheFrequency.OFF ,true,false ),
             new CursorDef("BC001330", "SELECT \"RepId\" FROM \"Application\" WHERE \"RepId\" = ? AND \"AppId\" = ?",true, GxErrorMask.GX_NOMASK, false, this,prmBC001310,100, GxCacheFrequency.OFF ,true,false )
            };
         }
      }

      /// <summary>
      /// Called with a cursor number from getCursors, it reads the current row by 1-based column
      /// and writes each value into slot 0 of a buf entry. Each buf entry must be a one-element
      /// array of exactly the cast type; any other array type throws InvalidCastException.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         // Case labels are the cursor indexes of the SELECTs. The writing cursors and any unlisted
         // number match no case, so buf is left untouched.
         switch ( cursor )
         {
            // UserMemAppRoleProp rows from BC00132, BC00133, BC001323 and BC001328. The seven
            // columns map one to one onto buf[0]..buf[6]. The property id is read as fixed
            // 40-character text, while the token and value are read as variable text.
            case 0 :
            case 1 :
            case 21 :
            case 26 :
               ((string[]) buf[0])[0] = rslt.getString(1, 40);
               ((long[]) buf[1])[0] = rslt.getLong(2);
               ((long[]) buf[2])[0] = rslt.getLong(3);
               ((string[]) buf[3])[0] = rslt.getString(4, 40);
               ((string[]) buf[4])[0] = rslt.getVarchar(5);
               ((string[]) buf[5])[0] = rslt.getVarchar(6);
               ((int[]) buf[6])[0] = rslt.getInt(7);
               return;
            // UserMemAppRoleRest rows from BC00134, BC00135, BC001318 and BC001322. These selects
            // put the token fourth and RepId last, so buf[4] holds the repository.
            case 2 :
            case 3 :
            case 16 :
            case 20 :
               ((string[]) buf[0])[0] = rslt.getString(1, 40);
               ((long[]) buf[1])[0] = rslt.getLong(2);
               ((long[]) buf[2])[0] = rslt.getLong(3);
               ((string[]) buf[3])[0] = rslt.getVarchar(4);
               ((int[]) buf[4])[0] = rslt.getInt(5);
               return;
            // Membership rows from BC00136 and BC00137. Each of the four audit columns takes two
            // slots, its value and then its wasNull flag, so eight columns fill twelve slots. The
            // key follows the SELECT order: buf[10] is the role id and buf[11] is the application
            // id.
            case 4 :
            case 5 :
               ((DateTime[]) buf[0])[0] = rslt.getGXDateTime(1);
               ((bool[]) buf[1])[0] = rslt.wasNull(1);
               ((string[]) buf[2])[0] = rslt.getVarchar(2);
               ((bool[]) buf[3])[0] = rslt.wasNull(2);
               ((DateTime[]) buf[4])[0] = rslt.getGXDateTime(3);
               ((bool[]) buf[5])[0] = rslt.wasNull(3);
               ((string[]) buf[6])[0] = rslt.getVarchar(4);
               ((bool[]) buf[7])[0] = rslt.wasNull(4);
               ((string[]) buf[8])[0] = rslt.getString(5, 40);
               ((int[]) buf[9])[0] = rslt.getInt(6);
               ((long[]) buf[10])[0] = rslt.getLong(7);
               ((long[]) buf[11])[0] = rslt.getLong(8);
               return;
            // BC00138 and BC001329 return only the user GUID; a row found means the user exists in
            // that repository.
            case 6 :
            case 27 :
               ((string[]) buf[0])[0] = rslt.getString(1, 40);
               return;
            // Role rows from BC00139 and BC001316. Description columns and RoleSecPolId may be
            // NULL, so each is followed by a flag, and the integer policy id lands in buf[7] with
            // its flag in buf[8].
            case 7 :
            case 14 :
               ((string[]) buf[0])[0] = rslt.getString(1, 40);
               ((string[]) buf[1])[0] = rslt.getVarchar(2);
               ((bool[]) buf[2])[0] = rslt.wasNull(2);
               ((string[]) buf[3])[0] = rslt.getVarchar(3);
               ((bool[]) buf[4])[0] = rslt.wasNull(3);
               ((string[]) buf[5])[0] = rslt.getVarchar(4);
               ((bool[]) buf[6])[0] = rslt.wasNull(4);
               ((int[]) buf[7])[0] = rslt.getInt(5);
               ((bool[]) buf[8])[0] = rslt.wasNull(5);
               return;
            // BC001310 and BC001330 return only RepId; a row found means the application exists in
            // that repository.
            case 8 :
            case 28 :
               ((int[]) buf[0])[0] = rslt.getInt(1);
               return;
            // Joined membership and role rows from BC001311 and BC001317. Columns 2–8 and 13 are
            // nullable, so thirteen columns fill 21 slots, buf[0] to buf[20]. For example,
            // RoleSecPolId, the last column, lands in buf[19] with its flag in buf[20].
            case 9 :
            case 15 :
               ((string[]) buf[0])[0] = rslt.getString(1, 40);
               ((string[]) buf[1])[0] = rslt.getVarchar(2);
               ((bool[]) buf[2])[0] = rslt.wasNull(2);
               ((string[]) buf[3])[0] = rslt.getVarchar(3);
               ((bool[]) buf[4])[0] = rslt.wasNull(3);
               ((string[]) buf[5])[0] = rslt.getVarchar(4);
               ((bool[]) buf[6])[0] = rslt.wasNull(4);
               ((DateTime[]) buf[7])[0] = rslt.getGXDateTime(5);
               ((bool[]) buf[8])[0] = rslt.wasNull(5);
               ((string[]) buf[9])[0] = rslt.getVarchar(6);
               ((bool[]) buf[10])[0] = rslt.wasNull(6);
               ((DateTime[]) buf[11])[0] = rslt.getGXDateTime(7);
               ((bool[]) buf[12])[0] = rslt.wasNull(7);
               ((string[]) buf[13])[0] = rslt.getVarchar(8);
               ((bool[]) buf[14])[0] = rslt.wasNull(8);
               ((string[]) buf[15])[0] = rslt.getString(9, 40);
               ((int[]) buf[16])[0] = rslt.getInt(10);
               ((long[]) buf[17])[0] = rslt.getLong(11);
               ((long[]) buf[18])[0] = rslt.getLong(12);
               ((int[]) buf[19])[0] = rslt.getInt(13);
               ((bool[]) buf[20])[0] = rslt.wasNull(13);
               return;
            // BC001312 returns only the four key columns, in the order UserGUID, RepId, AppId,
            // RoleId.
            case 10 :
               ((string[]) buf[0])[0] = rslt.getString(1, 40);
               ((int[]) buf[1])[0] = rslt.getInt(2);
               ((long[]) buf[2])[0] = rslt.getLong(3);
               ((long[]) buf[3])[0] = rslt.getLong(4);
               return;
            // BC001319 reads the Rest key with RepId second and the token last, unlike the column
            // order in case 2.
            case 17 :
               ((string[]) buf[0])[0] = rslt.getString(1, 40);
               ((int[]) buf[1])[0] = rslt.getInt(2);
               ((long[]) buf[2])[0] = rslt.getLong(3);
               ((long[]) buf[3])[0] = rslt.getLong(4);
               ((string[]) buf[4])[0] = rslt.getVarchar(5);
               return;
            // BC001324 reads the Prop key with RepId second; the value is not selected, so six
            // slots are filled.
            case 22 :
               ((string[]) buf[0])[0] = rslt.getString(1, 40);
               ((int[]) buf[1])[0] = rslt.getInt(2);
               ((long[]) buf[2])[0] = rslt.getLong(3);
               ((long[]) buf[3])[0] = rslt.getLong(4);
               ((string[]) buf[4])[0] = rslt.getString(5, 40);
               ((string[]) buf[5])[0] = rslt.getVarchar(6);
               return;
         }
      }

      /// <summary>
      /// Every statement above runs against the data store with this name.
      /// </summary>
      public override string getDataStoreName( )
      {
         return "GAM";
      }

   }

}
