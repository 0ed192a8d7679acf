/*
 * Runs a fixed set of SQL statements over the UserAppPrm and UserAppPrmProp tables and their
 * lookup tables UserRepository and AppPermission, and copies fetched rows into buffers the caller
 * supplies. getCursors first makes sure the static statement table is built, then wraps each
 * definition in a read or write cursor at the same index, so cursor n runs the statement named
 * BC001M(n+2). getResults uses that same index to read the columns of the current row, in SELECT
 * order, into one-element arrays inside buf. Parameter binding is passed to the base class
 * unchanged. The definitions are built once and shared by every instance through a static field.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GxClasses.Web;
using GeneXus.XML;
using GeneXus.Search;
namespace GeneXus.Security.API
{
	/// <summary>
	/// Supplies the statement table and the row readers for one data store. It declares no instance
	/// fields, so all shared state lives in the static def field.
	/// </summary>
	public class userappprm_bc__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Statement definitions, indexed the same way as the cursors returned by getCursors. The
		/// field is null until cursorDefinitions first runs and is not reassigned by this class
		/// after that.
		/// </summary>
		private static CursorDef[] def;
		/// <summary>
		/// Returns a fresh set of twenty cursors over the shared definitions. A cursor's position
		/// is the index callers later pass to getResults and setParameters, so the order here has
		/// to match def entry for entry.
		/// </summary>
		public ICursor[] getCursors( )
		{
			// Has to run before the array below is filled, because each cursor is built from
			// def[n] and def is null on first use.
			cursorDefinitions();
			Cursor[]	cursors;
			// Twenty slots, one per entry in def. A new statement needs a definition, a slot here,
			// a cursor line below and, if it is a query, a case in getResults.
			cursors = new Cursor[20];
			// Indexes 0 to 7, 11 to 14, 18 and 19 are queries, so they are wrapped in
			// ForEachCursor, and each has a matching case in getResults.
			cursors[0] = new ForEachCursor(def[0]);
			cursors[1] = new ForEachCursor(def[1]);
			cursors[2] = new ForEachCursor(def[2]);
			cursors[3] = new ForEachCursor(def[3]);
			cursors[4] = new ForEachCursor(def[4]);
			cursors[5] = new ForEachCursor(def[5]);
			cursors[6] = new ForEachCursor(def[6]);
			cursors[7] = new ForEachCursor(def[7]);
			// Indexes 8, 9 and 10 are the INSERT, UPDATE and DELETE on UserAppPrm. They use
			// UpdateCursor and have no case in getResults, because they return no rows to copy.
			cursors[8] = new UpdateCursor(def[8]);
			cursors[9] = new UpdateCursor(def[9]);
			cursors[10] = new UpdateCursor(def[10]);
			cursors[11] = new ForEachCursor(def[11]);
			cursors[12] = new ForEachCursor(def[12]);
			cursors[13] = new ForEachCursor(def[13]);
			cursors[14] = new ForEachCursor(def[14]);
			// Indexes 15, 16 and 17 are the INSERT, UPDATE and DELETE on UserAppPrmProp, and
			// likewise have no getResults case.
			cursors[15] = new UpdateCursor(def[15]);
			cursors[16] = new UpdateCursor(def[16]);
			cursors[17] = new UpdateCursor(def[17]);
			cursors[18] = new ForEachCursor(def[18]);
			cursors[19] = new ForEachCursor(def[19]);
			// Each call makes a new array of new cursor objects; only the definitions beneath them
			// are shared between calls.
			return cursors;
		}

		/// <summary>
		/// Builds every SQL statement together with the description of its parameters and stores
		/// them in def in cursor-index order.
		/// </summary>
		private void cursorDefinitions( )
		{
			// The null check means the table is built only on the first call, so repeated
			// getCursors calls reuse the same definitions.
			if ( def == null )
			 {
				// Each prmBC001Mn array describes the placeholders of statement BC001Mn as name,
				// type, length and decimals, listed in the order the placeholders appear in its
				// SQL, so change both together. ChkEmpty is set on every Char and VarChar
				// parameter. Nullable is set only on the date, user and value columns, the same
				// columns that getResults reads with a null flag.
				Object[] prmBC001M2;
				 // Full seven-part key of UserAppPrmProp (RepId, UserGUID, AppId, AppPrmGUID,
				 // UserAppPrmToken, UserAppPrmPropId, UserAppPrmPropToken) for the locking read
				 // BC001M2.
				 prmBC001M2 = new Object[] {
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("UserGUID",GXType.Char,40,0){ChkEmpty = true} ,
				new ParDef("AppId",GXType.Int64,12,0) ,
				new ParDef("AppPrmGUID",GXType.Char,40,0){ChkEmpty = true} ,
				new ParDef("UserAppPrmToken",GXType.Char,254,0){ChkEmpty = true} ,
				new ParDef("UserAppPrmPropId",GXType.Char,60,0){ChkEmpty = true} ,
				new ParDef("UserAppPrmPropToken",GXType.Char,40,0){ChkEmpty = true}
				} ;
				// Same seven-part key for the unlocked read BC001M3.
				Object[] prmBC001M3;
				 prmBC001M3 = new Object[] {
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("UserGUID",GXType.Char,40,0){ChkEmpty = true} ,
				new ParDef("AppId",GXType.Int64,12,0) ,
				new ParDef("AppPrmGUID",GXType.Char,40,0){ChkEmpty = true} ,
				new ParDef("UserAppPrmToken",GXType.Char,254,0){ChkEmpty = true} ,
				new ParDef("UserAppPrmPropId",GXType.Char,60,0){ChkEmpty = true} ,
				new ParDef("UserAppPrmPropToken",GXType.Char,40,0){ChkEmpty = true}
				} ;
				// Five-part key of UserAppPrm (RepId, UserGUID, AppId, AppPrmGUID,
				// UserAppPrmToken) for the locking read BC001M4.
				Object[] prmBC001M4;
				 prmBC001M4 = new Object[] {
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("UserGUID",GXType.Char,40,0){ChkEmpty = true} ,
				new ParDef("AppId",GXType.Int64,12,0) ,
				new ParDef("AppPrmGUID",GXType.Char,40,0){ChkEmpty = true} ,
				new ParDef("UserAppPrmToken",GXType.Char,254,0){ChkEmpty = true}
				} ;
				// Same five-part key for the unlocked read BC001M5.
				Object[] prmBC001M5;
				 prmBC001M5 = new Object[] {
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("UserGUID",GXType.Char,40,0){ChkEmpty = true} ,
				new ParDef("AppId",GXType.Int64,12,0) ,
				new ParDef("AppPrmGUID",GXType.Char,40,0){ChkEmpty = true} ,
				new ParDef("UserAppPrmToken",GXType.Char,254,0){ChkEmpty = true}
				} ;
				// UserGUID comes before RepId here because that is the order of the placeholders
				// in the WHERE clause of BC001M6.
				Object[] prmBC001M6;
				 prmBC001M6 = new Object[] {
				new ParDef("UserGUID",GXType.Char,40,0){ChkEmpty = true} ,
				new ParDef("RepId",GXType.Int32,9,0)
				} ;
				// Three-part key of AppPermission. UserGUID and the token are not part of that
				// table's key, so they are not bound.
				Object[] prmBC001M7;
				 prmBC001M7 = new Object[] {
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AppId",GXType.Int64,12,0) ,
				new ParDef("AppPrmGUID",GXType.Char,40,0){ChkEmpty = true}
				} ;
				// Key of the UserAppPrm row for the join in BC001M8. The AppPermission side is
				// matched through the ON clause, not through extra parameters.
				Object[] prmBC001M8;
				 prmBC001M8 = new Object[] {
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("UserGUID",GXType.Char,40,0){ChkEmpty = true} ,
				new ParDef("AppId",GXType.Int64,12,0) ,
				new ParDef("AppPrmGUID",GXType.Char,40,0){ChkEmpty = true} ,
				new ParDef("UserAppPrmToken",GXType.Char,254,0){ChkEmpty = true}
				} ;
				// Key for the probe BC001M9, which returns only the key columns.
				Object[] prmBC001M9;
				 prmBC001M9 = new Object[] {
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("UserGUID",GXType.Char,40,0){ChkEmpty = true} ,
				new ParDef("AppId",GXType.Int64,12,0) ,
				new ParDef("AppPrmGUID",GXType.Char,40,0){ChkEmpty = true} ,
				new ParDef("UserAppPrmToken",GXType.Char,254,0){ChkEmpty = true}
				} ;
				// Values in the column order of the INSERT: UserAppPrmToken is second because the
				// statement lists it second, and the key columns RepId, AppId, UserGUID and
				// AppPrmGUID come last. UserAppPrmInh is bound as a Boolean.
				Object[] prmBC001M10;
				 prmBC001M10 = new Object[] {
				new ParDef("AppPrmName",GXType.Char,254,0){ChkEmpty = true} ,
				new ParDef("UserAppPrmToken",GXType.Char,254,0){ChkEmpty = true} ,
				new ParDef("UserAppPrmType",GXType.Char,1,0){ChkEmpty = true} ,
				new ParDef("UserAppPrmInh",GXType.Boolean,4,0) ,
				new ParDef("UserAppPrmCreDate",GXType.Date,10,5){Nullable=true} ,
				new ParDef("UserAppPrmCreUser",GXType.VarChar,250,60){Nullable=true,ChkEmpty = true} ,
				new ParDef("UserAppPrmUpdDate",GXType.Date,10,5){Nullable=true} ,
				new ParDef("UserAppPrmUpdUser",GXType.VarChar,250,60){Nullable=true,ChkEmpty = true} ,
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AppId",GXType.Int64,12,0) ,
				new ParDef("UserGUID",GXType.Char,40,0){ChkEmpty = true} ,
				new ParDef("AppPrmGUID",GXType.Char,40,0){ChkEmpty = true}
				} ;
				// The SET values come first, then the five WHERE key values. UserAppPrmToken and
				// the other key columns appear only in the WHERE part, so this update never
				// changes the key of a row.
				Object[] prmBC001M11;
				 prmBC001M11 = new Object[] {
				new ParDef("AppPrmName",GXType.Char,254,0){ChkEmpty = true} ,
				new ParDef("UserAppPrmType",GXType.Char,1,0){ChkEmpty = true} ,
				new ParDef("UserAppPrmInh",GXType.Boolean,4,0) ,
				new ParDef("UserAppPrmCreDate",GXType.Date,10,5){Nullable=true} ,
				new ParDef("UserAppPrmCreUser",GXType.VarChar,250,60){Nullable=true,ChkEmpty = true} ,
				new ParDef("UserAppPrmUpdDate",GXType.Date,10,5){Nullable=true} ,
				new ParDef("UserAppPrmUpdUser",GXType.VarChar,250,60){Nullable=true,ChkEmpty = true} ,
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("UserGUID",GXType.Char,40,0){ChkEmpty = true} ,
				new ParDef("AppId",GXType.Int64,12,0) ,
				new ParDef("AppPrmGUID",GXType.Char,40,0){ChkEmpty = true} ,
				new ParDef("UserAppPrmToken",GXType.Char,254,0){ChkEmpty = true}
				} ;
				// Deletes by the full UserAppPrm key. This statement does not touch the matching
				// UserAppPrmProp rows.
				Object[] prmBC001M12;
				 prmBC001M12 = new Object[] {
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("UserGUID",GXType.Char,40,0){ChkEmpty = true} ,
				new ParDef("AppId",GXType.Int64,12,0) ,
				new ParDef("AppPrmGUID",GXType.Char,40,0){ChkEmpty = true} ,
				new ParDef("UserAppPrmToken",GXType.Char,254,0){ChkEmpty = true}
				} ;
				// Same three values as prmBC001M7, used by BC001M13.
				Object[] prmBC001M13;
				 prmBC001M13 = new Object[] {
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AppId",GXType.Int64,12,0) ,
				new ParDef("AppPrmGUID",GXType.Char,40,0){ChkEmpty = true}
				} ;
				// Same key list as prmBC001M8, used by the joined read BC001M14.
				Object[] prmBC001M14;
				 prmBC001M14 = new Object[] {
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("UserGUID",GXType.Char,40,0){ChkEmpty = true} ,
				new ParDef("AppId",GXType.Int64,12,0) ,
				new ParDef("AppPrmGUID",GXType.Char,40,0){ChkEmpty = true} ,
				new ParDef("UserAppPrmToken",GXType.Char,254,0){ChkEmpty = true}
				} ;
				// Seven-part property key for the ordered read BC001M15. All seven key columns are
				// fixed by the WHERE clause, so the ORDER BY only has an effect if more than one
				// row matches.
				Object[] prmBC001M15;
				 prmBC001M15 = new Object[] {
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("UserGUID",GXType.Char,40,0){ChkEmpty = true} ,
				new ParDef("AppId",GXType.Int64,12,0) ,
				new ParDef("AppPrmGUID",GXType.Char,40,0){ChkEmpty = true} ,
				new ParDef("UserAppPrmToken",GXType.Char,254,0){ChkEmpty = true} ,
				new ParDef("UserAppPrmPropId",GXType.Char,60,0){ChkEmpty = true} ,
				new ParDef("UserAppPrmPropToken",GXType.Char,40,0){ChkEmpty = true}
				} ;
				// Seven-part key for BC001M16, which returns the key columns only.
				Object[] prmBC001M16;
				 prmBC001M16 = new Object[] {
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("UserGUID",GXType.Char,40,0){ChkEmpty = true} ,
				new ParDef("AppId",GXType.Int64,12,0) ,
				new ParDef("AppPrmGUID",GXType.Char,40,0){ChkEmpty = true} ,
				new ParDef("UserAppPrmToken",GXType.Char,254,0){ChkEmpty = true} ,
				new ParDef("UserAppPrmPropId",GXType.Char,60,0){ChkEmpty = true} ,
				new ParDef("UserAppPrmPropToken",GXType.Char,40,0){ChkEmpty = true}
				} ;
				// Values in the column order of the INSERT on UserAppPrmProp: UserGUID and the
				// token first, then the property id and token, the five nullable data columns, and
				// RepId, AppId and AppPrmGUID last. UserAppPrmPropValue takes up to 2000
				// characters.
				Object[] prmBC001M17;
				 prmBC001M17 = new Object[] {
				new ParDef("UserGUID",GXType.Char,40,0){ChkEmpty = true} ,
				new ParDef("UserAppPrmToken",GXType.Char,254,0){ChkEmpty = true} ,
				new ParDef("UserAppPrmPropId",GXType.Char,60,0){ChkEmpty = true} ,
				new ParDef("UserAppPrmPropToken",GXType.Char,40,0){ChkEmpty = true} ,
				new ParDef("UserAppPrmPropCreUser",GXType.VarChar,250,60){Nullable=true,ChkEmpty = true} ,
				new ParDef("UserAppPrmPropCreDate",GXType.Date,10,5){Nullable=true} ,
				new ParDef("UserAppPrmPropUpdUser",GXType.VarChar,250,60){Nullable=true,ChkEmpty = true} ,
				new ParDef("UserAppPrmPropUpdDate",GXType.Date,10,5){Nullable=true} ,
				new ParDef("UserAppPrmPropValue",GXType.VarChar,2000,100){Nullable=true,ChkEmpty = true} ,
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AppId",GXType.Int64,12,0) ,
				new ParDef("AppPrmGUID",GXType.Char,40,0){ChkEmpty = true}
				} ;
				// The SET values for the five data columns come first, then the seven WHERE key
				// values. No key column is changed by this update.
				Object[] prmBC001M18;
				 prmBC001M18 = new Object[] {
				new ParDef("UserAppPrmPropCreUser",GXType.VarChar,250,60){Nullable=true,ChkEmpty = true} ,
				new ParDef("UserAppPrmPropCreDate",GXType.Date,10,5){Nullable=true} ,
				new ParDef("UserAppPrmPropUpdUser",GXType.VarChar,250,60){Nullable=true,ChkEmpty = true} ,
				new ParDef("UserAppPrmPropUpdDate",GXType.Date,10,5){Nullable=true} ,
				new ParDef("UserAppPrmPropValue",GXType.VarChar,2000,100){Nullable=true,ChkEmpty = true} ,
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("UserGUID",GXType.Char,40,0){ChkEmpty = true} ,
				new ParDef("AppId",GXType.Int64,12,0) ,
				new ParDef("AppPrmGUID",GXType.Char,40,0){ChkEmpty = true} ,
				new ParDef("UserAppPrmToken",GXType.Char,254,0){ChkEmpty = true} ,
				new ParDef("UserAppPrmPropId",GXType.Char,60,0){ChkEmpty = true} ,
				new ParDef("UserAppPrmPropToken",GXType.Char,40,0){ChkEmpty = true}
				} ;
				// Seven-part key for deleting one property row with BC001M19.
				Object[] prmBC001M19;
				 prmBC001M19 = new Object[] {
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("UserGUID",GXType.Char,40,0){ChkEmpty = true} ,
				new ParDef("AppId",GXType.Int64,12,0) ,
				new ParDef("AppPrmGUID",GXType.Char,40,0){ChkEmpty = true} ,
				new ParDef("UserAppPrmToken",GXType.Char,254,0){ChkEmpty = true} ,
				new ParDef("UserAppPrmPropId",GXType.Char,60,0){ChkEmpty = true} ,
				new ParDef("UserAppPrmPropToken",GXType.Char,40,0){ChkEmpty = true}
				} ;
				// Only the five parent key parts are bound, so BC001M20 fetches every property row
				// of one UserAppPrm row rather than a single property.
				Object[] prmBC001M20;
				 prmBC001M20 = new Object[] {
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("UserGUID",GXType.Char,40,0){ChkEmpty = true} ,
				new ParDef("AppId",GXType.Int64,12,0) ,
				new ParDef("AppPrmGUID",GXType.Char,40,0){ChkEmpty = true} ,
				new ParDef("UserAppPrmToken",GXType.Char,254,0){ChkEmpty = true}
				} ;
				// Same order as prmBC001M6, UserGUID before RepId, for BC001M21.
				Object[] prmBC001M21;
				 prmBC001M21 = new Object[] {
				new ParDef("UserGUID",GXType.Char,40,0){ChkEmpty = true} ,
				new ParDef("RepId",GXType.Int32,9,0)
				} ;
				// A statement's position in this array is its cursor index: BC001M2 is def[0] and
				// BC001M21 is def[19]. Queries with FOR UPDATE OF … NOWAIT lock the row and ask
				// the database not to wait if another transaction already holds the lock. The
				// number after the parameter array is 1 for single-row lookups, 100 for the joined
				// reads and 11 for the ordered property reads, matching the FIRST_ROWS hint
				// wherever the statement has one. BC001M6 and BC001M21, BC001M7 and BC001M13, and
				// BC001M8 and BC001M14 carry identical SQL under separate indexes.
				def= new CursorDef[] {
					new CursorDef("BC001M2", "SELECT UserGUID, UserAppPrmToken, UserAppPrmPropId, UserAppPrmPropToken, UserAppPrmPropCreUser, UserAppPrmPropCreDate, UserAppPrmPropUpdUser, UserAppPrmPropUpdDate, UserAppPrmPropValue, RepId, AppId, AppPrmGUID FROM UserAppPrmProp WHERE RepId = :RepId AND UserGUID = :UserGUID AND AppId = :AppId AND AppPrmGUID = :AppPrmGUID AND UserAppPrmToken = :UserAppPrmToken AND UserAppPrmPropId = :UserAppPrmPropId AND UserAppPrmPropToken = :UserAppPrmPropToken  FOR UPDATE OF UserAppPrmPropCreUser, UserAppPrmPropCreDate, UserAppPrmPropUpdUser, UserAppPrmPropUpdDate, UserAppPrmPropValue NOWAIT",true, GxErrorMask.GX_NOMASK, false, this,prmBC001M2,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC001M3", "SELECT UserGUID, UserAppPrmToken, UserAppPrmPropId, UserAppPrmPropToken, UserAppPrmPropCreUser, UserAppPrmPropCreDate, UserAppPrmPropUpdUser, UserAppPrmPropUpdDate, UserAppPrmPropValue, RepId, AppId, AppPrmGUID FROM UserAppPrmProp WHERE RepId = :RepId AND UserGUID = :UserGUID AND AppId = :AppId AND AppPrmGUID = :AppPrmGUID AND UserAppPrmToken = :UserAppPrmToken AND UserAppPrmPropId = :UserAppPrmPropId AND UserAppPrmPropToken = :UserAppPrmPropToken ",true, GxErrorMask.GX_NOMASK, false, this,prmBC001M3,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC001M4", "SELECT UserAppPrmToken, UserAppPrmType, UserAppPrmInh, UserAppPrmCreDate, UserAppPrmCreUser, UserAppPrmUpdDate, UserAppPrmUpdUser, RepId, AppId, UserGUID, AppPrmGUID, AppPrmName FROM UserAppPrm WHERE RepId = :RepId AND UserGUID = :UserGUID AND AppId = :AppId AND AppPrmGUID = :AppPrmGUID AND UserAppPrmToken = :UserAppPrmToken  FOR UPDATE OF UserAppPrmType, UserAppPrmInh, UserAppPrmCreDate, UserAppPrmCreUser, UserAppPrmUpdDate, UserAppPrmUpdUser, AppPrmName NOWAIT",true, GxErrorMask.GX_NOMASK, false, this,prmBC001M4,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC001M5", "SELECT UserAppPrmToken, UserAppPrmType, UserAppPrmInh, UserAppPrmCreDate, UserAppPrmCreUser, UserAppPrmUpdDate, UserAppPrmUpdUser, RepId, AppId, UserGUID, AppPrmGUID, AppPrmName FROM UserAppPrm WHERE RepId = :RepId AND UserGUID = :UserGUID AND AppId = :AppId AND AppPrmGUID = :AppPrmGUID AND UserAppPrmToken = :UserAppPrmToken ",true, GxErrorMask.GX_NOMASK, false, this,prmBC001M5,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC001M6", "SELECT UserGUID FROM UserRepository WHERE UserGUID = :UserGUID AND RepId = :RepId ",true, GxErrorMask.GX_NOMASK, false, this,prmBC001M6,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC001M7", "SELECT AppPrmName, AppPrmDsc FROM AppPermission WHERE RepId = :RepId AND AppId = :AppId AND AppPrmGUID = :AppPrmGUID ",true, GxErrorMask.GX_NOMASK, false, this,prmBC001M7,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC001M8", "SELECT /*+ FIRST_ROWS(100) */ TM1.UserAppPrmToken, TM1.AppPrmName, T2.AppPrmDsc, TM1.UserAppPrmType, TM1.UserAppPrmInh, TM1.UserAppPrmCreDate, TM1.UserAppPrmCreUser, TM1.UserAppPrmUpdDate, TM1.UserAppPrmUpdUser, TM1.RepId, TM1.AppId, TM1.UserGUID, TM1.AppPrmGUID FROM (UserAppPrm TM1 INNER JOIN AppPermission T2 ON T2.RepId = TM1.RepId AND T2.AppId = TM1.AppId AND T2.AppPrmGUID = TM1.AppPrmGUID) WHERE TM1.RepId = :RepId and TM1.UserGUID = :UserGUID and TM1.AppId = :AppId and TM1.AppPrmGUID = :AppPrmGUID and TM1.UserAppPrmToken = :UserAppPrmToken ORDER BY TM1.RepId, TM1.UserGUID, TM1.AppId, TM1.AppPrmGUID, TM1.UserAppPrmToken ",true, GxErrorMask.GX_NOMASK, false, this,prmBC001M8,100, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC001M9", "SELECT /*+ FIRST_ROWS(1) */ RepId, UserGUID, AppId, AppPrmGUID, UserAppPrmToken FROM UserAppPrm WHERE RepId = :RepId AND UserGUID = :UserGUID AND AppId = :AppId AND AppPrmGUID = :AppPrmGUID AND UserAppPrmToken = :UserAppPrmToken ",true, GxErrorMask.GX_NOMASK, false, this,prmBC001M9,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC001M10", "INSERT INTO UserAppPrm(AppPrmName, UserAppPrmToken, UserAppPrmType, UserAppPrmInh, UserAppPrmCreDate, UserAppPrmCreUser, UserAppPrmUpdDate, UserAppPrmUpdUser, RepId, AppId, UserGUID, AppPrmGUID) VALUES(:AppPrmName, :UserAppPrmToken, :UserAppPrmType, :UserAppPrmInh, :UserAppPrmCreDate, :UserAppPrmCreUser, :UserAppPrmUpdDate, :UserAppPrmUpdUser, :RepId, :AppId, :UserGUID, :AppPrmGUID)", GxErrorMask.GX_NOMASK,prmBC001M10)
					,new CursorDef("BC001M11", "UPDATE UserAppPrm SET AppPrmName=:AppPrmName, UserAppPrmType=:UserAppPrmType, UserAppPrmInh=:UserAppPrmInh, UserAppPrmCreDate=:UserAppPrmCreDate, UserAppPrmCreUser=:UserAppPrmCreUser, UserAppPrmUpdDate=:UserAppPrmUpdDate, UserAppPrmUpdUser=:UserAppPrmUpdUser  WHERE RepId = :RepId AND UserGUID = :UserGUID AND AppId = :AppId AND AppPrmGUID = :AppPrmGUID AND UserAppPrmToken = :UserAppPrmToken", GxErrorMask.GX_NOMASK,prmBC001M11)
					,new CursorDef("BC001M12", "DELETE FROM UserAppPrm  WHERE RepId = :RepId AND UserGUID = :UserGUID AND AppId = :AppId AND AppPrmGUID = :AppPrmGUID AND UserAppPrmToken = :UserAppPrmToken", GxErrorMask.GX_NOMASK,prmBC001M12)
					,new CursorDef("BC001M13", "SELECT AppPrmName, AppPrmDsc FROM AppPermission WHERE RepId = :RepId AND AppId = :AppId AND AppPrmGUID = :AppPrmGUID ",true, GxErrorMask.GX_NOMASK, false, this,prmBC001M13,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC001M14", "SELECT /*+ FIRST_ROWS(100) */ TM1.UserAppPrmToken, TM1.AppPrmName, T2.AppPrmDsc, TM1.UserAppPrmType, TM1.UserAppPrmInh, TM1.UserAppPrmCreDate, TM1.UserAppPrmCreUser, TM1.UserAppPrmUpdDate, TM1.UserAppPrmUpdUser, TM1.RepId, TM1.AppId, TM1.UserGUID, TM1.AppPrmGUID FROM (UserAppPrm TM1 INNER JOIN AppPermission T2 ON T2.RepId = TM1.RepId AND T2.AppId = TM1.AppId AND T2.AppPrmGUID = TM1.AppPrmGUID) WHERE TM1.RepId = :RepId and TM1.UserGUID = :UserGUID and TM1.AppId = :AppId and TM1.AppPrmGUID = :AppPrmGUID and TM1.UserAppPrmToken = :UserAppPrmToken ORDER BY TM1.RepId, TM1.UserGUID, TM1.AppId, TM1.AppPrmGUID, TM1.UserAppPrmToken ",true, GxErrorMask.GX_NOMASK, false, this,prmBC001M14,100, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC001M15", "SELECT /*+ FIRST_ROWS(11) */ UserGUID, UserAppPrmToken, UserAppPrmPropId, UserAppPrmPropToken, UserAppPrmPropCreUser, UserAppPrmPropCreDate, UserAppPrmPropUpdUser, UserAppPrmPropUpdDate, UserAppPrmPropValue, RepId, AppId, AppPrmGUID FROM UserAppPrmProp WHERE RepId = :RepId and UserGUID = :UserGUID and AppId = :AppId and AppPrmGUID = :AppPrmGUID and UserAppPrmToken = :UserAppPrmToken and UserAppPrmPropId = :UserAppPrmPropId and UserAppPrmPropToken = :UserAppPrmPropToken ORDER BY RepId, UserGUID, AppId, AppPrmGUID, UserAppPrmToken, UserAppPrmPropId, UserAppPrmPropToken ",true, GxErrorMask.GX_NOMASK, false, this,prmBC001M15,11, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC001M16", "SELECT /*+ FIRST_ROWS(1) */ RepId, UserGUID, AppId, AppPrmGUID, UserAppPrmToken, UserAppPrmPropId, UserAppPrmPropToken FROM UserAppPrmProp WHERE RepId = :RepId AND UserGUID = :UserGUID AND AppId = :AppId AND AppPrmGUID = :AppPrmGUID AND UserAppPrmToken = :UserAppPrmToken AND UserAppPrmPropId = :UserAppPrmPropId AND UserAppPrmPropToken = :UserAppPrmPropToken ",true, GxErrorMask.GX_NOMASK, false, this,prmBC001M16,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC001M17", "INSERT INTO UserAppPrmProp(UserGUID, UserAppPrmToken, UserAppPrmPropId, UserAppPrmPropToken, UserAppPrmPropCreUser, UserAppPrmPropCreDate, UserAppPrmPropUpdUser, UserAppPrmPropUpdDate, UserAppPrmPropValue, RepId, AppId, AppPrmGUID) VALUES(:UserGUID, :UserAppPrmToken, :UserAppPrmPropId, :UserAppPrmPropToken, :UserAppPrmPropCreUser, :UserAppPrmPropCreDate, :UserAppPrmPropUpdUser, :UserAppPrmPropUpdDate, :UserAppPrmPropValue, :RepId, :AppId, :AppPrmGUID)", GxErrorMask.GX_NOMASK,prmBC001M17)
					,new CursorDef("BC001M18", "UPDATE UserAppPrmProp SET UserAppPrmPropCreUser=:UserAppPrmPropCreUser, UserAppPrmPropCreDate=:UserAppPrmPropCreDate, UserAppPrmPropUpdUser=:UserAppPrmPropUpdUser, UserAppPrmPropUpdDate=:UserAppPrmPropUpdDate, UserAppPrmPropValue=:UserAppPrmPropValue  WHERE RepId = :RepId AND UserGUID = :UserGUID AND AppId = :AppId AND AppPrmGUID = :AppPrmGUID AND UserAppPrmToken = :UserAppPrmToken AND UserAppPrmPropId = :UserAppPrmPropId AND UserAppPrmPropToken = :UserAppPrmPropToken", GxErrorMask.GX_NOMASK,prmBC001M18)
					,new CursorDef("BC001M19", "DELETE FROM UserAppPrmProp  WHERE RepId = :RepId AND UserGUID = :UserGUID AND AppId = :AppId AND AppPrmGUID = :AppPrmGUID AND UserAppPrmToken = :UserAppPrmToken AND UserAppPrmPropId = :UserAppPrmPropId AND UserAppPrmPropToken = :UserAppPrmPropToken", GxErrorMask.GX_NOMASK,prmBC001M19)
					,new CursorDef("BC001M20", "SELECT /*+ FIRST_ROWS(11) */ UserGUID, UserAppPrmToken, UserAppPrmPropId, UserAppPrmPropToken, UserAppPrmPropCreUser, UserAppPrmPropCreDate, UserAppPrmPropUpdUser, UserAppPrmPropUpdDate, UserAppPrmPropValue, RepId, AppId, AppPrmGUID FROM UserAppPrmProp WHERE RepId = :RepId and UserGUID = :UserGUID and AppId = :AppId and AppPrmGUID = :AppPrmGUID and UserAppPrmToken = :UserAppPrmToken ORDER BY RepId, UserGUID, AppId, AppPrmGUID, UserAppPrmToken, UserAppPrmPropId, UserAppPrmPropToken ",true, GxErrorMask.GX_NOMASK, false, this,prmBC001M20,11, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC001M21", "SELECT UserGUID FROM UserRepository WHERE UserGUID = :UserGUID AND RepId = :RepId ",true, GxErrorMask.GX_NOMASK, false, this,prmBC001M21,1, GxCacheFrequency.OFF ,true,false )
				};
			}
		}

		/// <summary>
		/// Copies the current row of the query at index cursor into buf. Each buf[i] must be a
		/// one-element array of the type cast below, or the cast throws InvalidCastException.
		/// Columns are read by 1-based position in SELECT order. Each nullable column is followed
		/// by a bool slot filled by wasNull for that column, so slot indexes run ahead of column
		/// numbers.
		/// </summary>
		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
			// There is no default branch, so the write cursors and any index not listed leave buf
			// untouched instead of throwing.
			switch ( cursor )
			{
						// BC001M2 has 12 columns plus 5 null flags for columns 5 to 9, which gives
						// 17 slots, buf[0] to buf[16]. For example, UserAppPrmPropCreDate is
						// column 6, lands in buf[6], and its flag goes in buf[7]. The string
						// lengths 40, 254, 60 and 40 match the parameter sizes of the same
						// columns.
						case 0 :
							((string[]) buf[0])[0] = rslt.getString(1, 40);
							((string[]) buf[1])[0] = rslt.getString(2, 254);
							((string[]) buf[2])[0] = rslt.getString(3, 60);
							((string[]) buf[3])[0] = rslt.getString(4, 40);
							((string[]) buf[4])[0] = rslt.getVarchar(5);
							((bool[]) buf[5])[0] = rslt.wasNull(5);
							((DateTime[]) buf[6])[0] = rslt.getGXDateTime(6);
							((bool[]) buf[7])[0] = rslt.wasNull(6);
							((string[]) buf[8])[0] = rslt.getVarchar(7);
							((bool[]) buf[9])[0] = rslt.wasNull(7);
							((DateTime[]) buf[10])[0] = rslt.getGXDateTime(8);
							((bool[]) buf[11])[0] = rslt.wasNull(8);
							((string[]) buf[12])[0] = rslt.getVarchar(9);
							((bool[]) buf[13])[0] = rslt.wasNull(9);
							((int[]) buf[14])[0] = rslt.getInt(10);
							((long[]) buf[15])[0] = rslt.getLong(11);
							((string[]) buf[16])[0] = rslt.getString(12, 40);
							break;
						// Same layout as case 0, because BC001M3 is the same SELECT without the
						// lock.
						case 1 :
							((string[]) buf[0])[0] = rslt.getString(1, 40);
							((string[]) buf[1])[0] = rslt.getString(2, 254);
							((string[]) buf[2])[0] = rslt.getString(3, 60);
							((string[]) buf[3])[0] = rslt.getString(4, 40);
							((string[]) buf[4])[0] = rslt.getVarchar(5);
							((bool[]) buf[5])[0] = rslt.wasNull(5);
							((DateTime[]) buf[6])[0] = rslt.getGXDateTime(6);
							((bool[]) buf[7])[0] = rslt.wasNull(6);
							((string[]) buf[8])[0] = rslt.getVarchar(7);
							((bool[]) buf[9])[0] = rslt.wasNull(7);
							((DateTime[]) buf[10])[0] = rslt.getGXDateTime(8);
							((bool[]) buf[11])[0] = rslt.wasNull(8);
							((string[]) buf[12])[0] = rslt.getVarchar(9);
							((bool[]) buf[13])[0] = rslt.wasNull(9);
							((int[]) buf[14])[0] = rslt.getInt(10);
							((long[]) buf[15])[0] = rslt.getLong(11);
							((string[]) buf[16])[0] = rslt.getString(12, 40);
							break;
						// BC001M4 returns UserAppPrm with the token first and AppPrmName last. The
						// four nullable columns 4 to 7 each add a flag, so 12 columns fill 16
						// slots and AppPrmName ends up in buf[15]. UserAppPrmInh, column 3, is
						// read with getBool and has no flag.
						case 2 :
							((string[]) buf[0])[0] = rslt.getString(1, 254);
							((string[]) buf[1])[0] = rslt.getString(2, 1);
							((bool[]) buf[2])[0] = rslt.getBool(3);
							((DateTime[]) buf[3])[0] = rslt.getGXDateTime(4);
							((bool[]) buf[4])[0] = rslt.wasNull(4);
							((string[]) buf[5])[0] = rslt.getVarchar(5);
							((bool[]) buf[6])[0] = rslt.wasNull(5);
							((DateTime[]) buf[7])[0] = rslt.getGXDateTime(6);
							((bool[]) buf[8])[0] = rslt.wasNull(6);
							((string[]) buf[9])[0] = rslt.getVarchar(7);
							((bool[]) buf[10])[0] = rslt.wasNull(7);
							((int[]) buf[11])[0] = rslt.getInt(8);
							((long[]) buf[12])[0] = rslt.getLong(9);
							((string[]) buf[13])[0] = rslt.getString(10, 40);
							((string[]) buf[14])[0] = rslt.getString(11, 40);
							((string[]) buf[15])[0] = rslt.getString(12, 254);
							break;
						// Same layout as case 2, because BC001M5 is the same SELECT without the
						// lock.
						case 3 :
							((string[]) buf[0])[0] = rslt.getString(1, 254);
							((string[]) buf[1])[0] = rslt.getString(2, 1);
							((bool[]) buf[2])[0] = rslt.getBool(3);
							((DateTime[]) buf[3])[0] = rslt.getGXDateTime(4);
							((bool[]) buf[4])[0] = rslt.wasNull(4);
							((string[]) buf[5])[0] = rslt.getVarchar(5);
							((bool[]) buf[6])[0] = rslt.wasNull(5);
							((DateTime[]) buf[7])[0] = rslt.getGXDateTime(6);
							((bool[]) buf[8])[0] = rslt.wasNull(6);
							((string[]) buf[9])[0] = rslt.getVarchar(7);
							((bool[]) buf[10])[0] = rslt.wasNull(7);
							((int[]) buf[11])[0] = rslt.getInt(8);
							((long[]) buf[12])[0] = rslt.getLong(9);
							((string[]) buf[13])[0] = rslt.getString(10, 40);
							((string[]) buf[14])[0] = rslt.getString(11, 40);
							((string[]) buf[15])[0] = rslt.getString(12, 254);
							break;
						// A row here shows that a UserRepository row exists for the given UserGUID
						// and RepId. Only that UserGUID is kept.
						case 4 :
							((string[]) buf[0])[0] = rslt.getString(1, 40);
							break;
						// AppPrmDsc may be null, so its flag goes in buf[2]. AppPrmName gets no
						// flag.
						case 5 :
							((string[]) buf[0])[0] = rslt.getString(1, 254);
							((string[]) buf[1])[0] = rslt.getString(2, 254);
							((bool[]) buf[2])[0] = rslt.wasNull(2);
							break;
						// BC001M8 returns 13 columns, with AppPrmDsc from AppPermission as column
						// 3. Its flag plus those of columns 6 to 9 make five flags and 18 slots,
						// so UserGUID is buf[16] and AppPrmGUID is buf[17]. The column order
						// differs from case 2, so the two buffer layouts are not interchangeable.
						case 6 :
							((string[]) buf[0])[0] = rslt.getString(1, 254);
							((string[]) buf[1])[0] = rslt.getString(2, 254);
							((string[]) buf[2])[0] = rslt.getString(3, 254);
							((bool[]) buf[3])[0] = rslt.wasNull(3);
							((string[]) buf[4])[0] = rslt.getString(4, 1);
							((bool[]) buf[5])[0] = rslt.getBool(5);
							((DateTime[]) buf[6])[0] = rslt.getGXDateTime(6);
							((bool[]) buf[7])[0] = rslt.wasNull(6);
							((string[]) buf[8])[0] = rslt.getVarchar(7);
							((bool[]) buf[9])[0] = rslt.wasNull(7);
							((DateTime[]) buf[10])[0] = rslt.getGXDateTime(8);
							((bool[]) buf[11])[0] = rslt.wasNull(8);
							((string[]) buf[12])[0] = rslt.getVarchar(9);
							((bool[]) buf[13])[0] = rslt.wasNull(9);
							((int[]) buf[14])[0] = rslt.getInt(10);
							((long[]) buf[15])[0] = rslt.getLong(11);
							((string[]) buf[16])[0] = rslt.getString(12, 40);
							((string[]) buf[17])[0] = rslt.getString(13, 40);
							break;
						// Key-only check on UserAppPrm: five key columns go into five slots with
						// no null flags.
						case 7 :
							((int[]) buf[0])[0] = rslt.getInt(1);
							((string[]) buf[1])[0] = rslt.getString(2, 40);
							((long[]) buf[2])[0] = rslt.getLong(3);
							((string[]) buf[3])[0] = rslt.getString(4, 40);
							((string[]) buf[4])[0] = rslt.getString(5, 254);
							break;
						// Same layout as case 5, for the identical query BC001M13.
						case 11 :
							((string[]) buf[0])[0] = rslt.getString(1, 254);
							((string[]) buf[1])[0] = rslt.getString(2, 254);
							((bool[]) buf[2])[0] = rslt.wasNull(2);
							break;
						// Same 18-slot layout as case 6, for the identical joined query BC001M14.
						case 12 :
							((string[]) buf[0])[0] = rslt.getString(1, 254);
							((string[]) buf[1])[0] = rslt.getString(2, 254);
							((string[]) buf[2])[0] = rslt.getString(3, 254);
							((bool[]) buf[3])[0] = rslt.wasNull(3);
							((string[]) buf[4])[0] = rslt.getString(4, 1);
							((bool[]) buf[5])[0] = rslt.getBool(5);
							((DateTime[]) buf[6])[0] = rslt.getGXDateTime(6);
							((bool[]) buf[7])[0] = rslt.wasNull(6);
							((string[]) buf[8])[0] = rslt.getVarchar(7);
							((bool[]) buf[9])[0] = rslt.wasNull(7);
							((DateTime[]) buf[10])[0] = rslt.getGXDateTime(8);
							((bool[]) buf[11])[0] = rslt.wasNull(8);
							((string[]) buf[12])[0] = rslt.getVarchar(9);
							((bool[]) buf[13])[0] = rslt.wasNull(9);
							((int[]) buf[14])[0] = rslt.getInt(10);
							((long[]) buf[15])[0] = rslt.getLong(11);
							((string[]) buf[16])[0] = rslt.getString(12, 40);
							((string[]) buf[17])[0] = rslt.getString(13, 40);
							break;
						// BC001M15 selects the same columns in the same order as BC001M2, so it
						// uses the same 17-slot layout as case 0.
						case 13 :
							((string[]) buf[0])[0] = rslt.getString(1, 40);
							((string[]) buf[1])[0] = rslt.getString(2, 254);
							((string[]) buf[2])[0] = rslt.getString(3, 60);
							((string[]) buf[3])[0] = rslt.getString(4, 40);
							((string[]) buf[4])[0] = rslt.getVarchar(5);
							((bool[]) buf[5])[0] = rslt.wasNull(5);
							((DateTime[]) buf[6])[0] = rslt.getGXDateTime(6);
							((bool[]) buf[7])[0] = rslt.wasNull(6);
							((string[]) buf[8])[0] = rslt.getVarchar(7);
							((bool[]) buf[9])[0] = rslt.wasNull(7);
							((DateTime[]) buf[10])[0] = rslt.getGXDateTime(8);
							((bool[]) buf[11])[0] = rslt.wasNull(8);
							((string[]) buf[12])[0] = rslt.getVarchar(9);
							((bool[]) buf[13])[0] = rslt.wasNull(9);
							((int[]) buf[14])[0] = rslt.getInt(10);
							((long[]) buf[15])[0] = rslt.getLong(11);
							((string[]) buf[16])[0] = rslt.getString(12, 40);
							break;
						// Key-only check on UserAppPrmProp: the seven key columns go into buf[0]
						// to buf[6] with no flags.
						case 14 :
							((int[]) buf[0])[0] = rslt.getInt(1);
							((string[]) buf[1])[0] = rslt.getString(2, 40);
							((long[]) buf[2])[0] = rslt.getLong(3);
							((string[]) buf[3])[0] = rslt.getString(4, 40);
							((string[]) buf[4])[0] = rslt.getString(5, 254);
							((string[]) buf[5])[0] = rslt.getString(6, 60);
							((string[]) buf[6])[0] = rslt.getString(7, 40);
							break;
						// BC001M20 can return several property rows for one UserAppPrm row. Each
						// call fills the same 17 slots as case 0 for the current row and
						// overwrites the values from the previous row.
						case 18 :
							((string[]) buf[0])[0] = rslt.getString(1, 40);
							((string[]) buf[1])[0] = rslt.getString(2, 254);
							((string[]) buf[2])[0] = rslt.getString(3, 60);
							((string[]) buf[3])[0] = rslt.getString(4, 40);
							((string[]) buf[4])[0] = rslt.getVarchar(5);
							((bool[]) buf[5])[0] = rslt.wasNull(5);
							((DateTime[]) buf[6])[0] = rslt.getGXDateTime(6);
							((bool[]) buf[7])[0] = rslt.wasNull(6);
							((string[]) buf[8])[0] = rslt.getVarchar(7);
							((bool[]) buf[9])[0] = rslt.wasNull(7);
							((DateTime[]) buf[10])[0] = rslt.getGXDateTime(8);
							((bool[]) buf[11])[0] = rslt.wasNull(8);
							((string[]) buf[12])[0] = rslt.getVarchar(9);
							((bool[]) buf[13])[0] = rslt.wasNull(9);
							((int[]) buf[14])[0] = rslt.getInt(10);
							((long[]) buf[15])[0] = rslt.getLong(11);
							((string[]) buf[16])[0] = rslt.getString(12, 40);
							break;
						// Same single-slot layout as case 4, for the identical query BC001M21.
						case 19 :
							((string[]) buf[0])[0] = rslt.getString(1, 40);
							break;
			}
		}

		/// <summary>
		/// Explicit interface implementation that passes the cursor index, the statement and the
		/// values to DataStoreHelperBase unchanged; nothing here depends on which cursor is used.
		/// </summary>
		void IDataStoreHelper.setParameters( int cursor ,
                                             IFieldSetter stmt ,
                                             Object[] buf )
		{
			base.setParameters( cursor ,
                    stmt ,
                    buf );
		}

		/// <summary>
		/// Returns one fixed data store name for the whole helper, whatever the cursor.
		/// </summary>
		public override String getDataStoreName( )
		{
			return "GAM";
		}

	}

}
