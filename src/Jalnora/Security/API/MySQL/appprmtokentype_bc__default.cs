/*
 * Maps the reads and writes for a token-type record and its two child lists onto MySQL statements.
 * The header row lives in AppPrmTokenType, keyed by RepId, AppId and AppPrmTokenTypeGUID.
 * Per-language rows live in AppPrmTokenTypeLng and element rows in AppPrmTokenTypeEle, and there
 * are extra lookups in Application, AppPermission and AppRole. cursorDefinitions builds one static
 * table of 28 statement definitions, and getCursors wraps each in a fetching or non-fetching
 * cursor at the same index. A caller then uses setParameters to bind a cursor's placeholders and,
 * for queries, getResults to copy each fetched row into its buffers. All three methods switch on
 * that shared index, and nullable values travel as a boolean flag slot next to a value slot.
 */
using System;
using System.Data;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using System.Data.Common;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// Holds no per-instance state; the only data is the static def table, so every instance hands
	/// out cursors built from the same definitions. An index such as 9 means the same statement in
	/// getCursors, setParameters and getResults. Inserting or reordering a definition therefore
	/// shifts every later case in both switches.
	/// </summary>
	public class appprmtokentype_bc__default : DataStoreHelperBase, IDataStoreHelper
	{
       /// <summary>
       /// Built lazily by cursorDefinitions and reused by every instance afterwards. Position i
       /// holds the statement named BC001I followed by i + 2, so index 0 is BC001I2 and index 27 is
       /// BC001I29.
       /// </summary>
       private static CursorDef[] def;
	 /// <summary>
	 /// Returns a fresh cursor array on each call, with one cursor per entry in def. SELECT
	 /// statements get a ForEachCursor, which yields rows. INSERT, UPDATE and DELETE statements get
	 /// an UpdateCursor, which yields none.
	 /// </summary>
	 public ICursor[] getCursors( )
	 {
		  // Must run first, because on the first call def is still null and the indexing below
		  // would throw.
		  cursorDefinitions();
		  // The length 28 must equal the number of definitions in def; a shorter def array makes
		  // the later lookups throw IndexOutOfRangeException.
		  Cursor[] cursors = new Cursor[28];
		  // Indexes 0 to 8 are all queries: element, language and header reads (each in a locking
		  // and a plain form), the Application existence check, a full header read and a header
		  // key probe.
		  cursors[0] = new ForEachCursor(def[0]);
		  cursors[1] = new ForEachCursor(def[1]);
		  cursors[2] = new ForEachCursor(def[2]);
		  cursors[3] = new ForEachCursor(def[3]);
		  cursors[4] = new ForEachCursor(def[4]);
		  cursors[5] = new ForEachCursor(def[5]);
		  cursors[6] = new ForEachCursor(def[6]);
		  cursors[7] = new ForEachCursor(def[7]);
		  cursors[8] = new ForEachCursor(def[8]);
		  // Indexes 9, 10 and 11 are the INSERT, UPDATE and DELETE on AppPrmTokenType; getResults
		  // has no case for them because they return no rows.
		  cursors[9] = new UpdateCursor(def[9]);
		  cursors[10] = new UpdateCursor(def[10]);
		  cursors[11] = new UpdateCursor(def[11]);
		  // Indexes 12 to 16 read again: two reference probes, a header reread, a single language
		  // row and a language key probe.
		  cursors[12] = new ForEachCursor(def[12]);
		  cursors[13] = new ForEachCursor(def[13]);
		  cursors[14] = new ForEachCursor(def[14]);
		  cursors[15] = new ForEachCursor(def[15]);
		  cursors[16] = new ForEachCursor(def[16]);
		  // Indexes 17, 18 and 19 write AppPrmTokenTypeLng in the order insert, update, delete.
		  cursors[17] = new UpdateCursor(def[17]);
		  cursors[18] = new UpdateCursor(def[18]);
		  cursors[19] = new UpdateCursor(def[19]);
		  // Indexes 20 to 22 read all language rows of a token type, one element row, and an
		  // element key probe.
		  cursors[20] = new ForEachCursor(def[20]);
		  cursors[21] = new ForEachCursor(def[21]);
		  cursors[22] = new ForEachCursor(def[22]);
		  // Indexes 23, 24 and 25 insert, update and delete rows of AppPrmTokenTypeEle.
		  cursors[23] = new UpdateCursor(def[23]);
		  cursors[24] = new UpdateCursor(def[24]);
		  cursors[25] = new UpdateCursor(def[25]);
		  // Indexes 26 and 27 read every element of a token type and repeat the Application
		  // existence check.
		  cursors[26] = new ForEachCursor(def[26]);
		  cursors[27] = new ForEachCursor(def[27]);
		  return cursors ;
	 }

	 /// <summary>
	 /// Fills def exactly once. Each prm array lists, in placeholder order, the parameter name, its
	 /// DbType and a size, and is paired with the SQL that uses it. setParameters binds values
	 /// purely by position, so the order inside each array must match the order of the ? marks in
	 /// its statement.
	 /// </summary>
	 private void cursorDefinitions()
	 {
		// Skips the rebuild once def has been assigned; the array is built completely before it is
		// stored, so a later call either sees null or the full table.
		if ( def == null )
		{
		 // Full element key: RepId, AppId, the token type GUID (40 chars) and the element name (60
		 // chars), used for the locking read.
		 Object[] prmBC001I2;
		 prmBC001I2 = new Object[] {
		 new Object[]{"RepId",DbType.Int32,9,0} ,
		 new Object[]{"AppId",DbType.Int64,12,0} ,
		 new Object[]{"AppPrmTokenTypeGUID",DbType.String,40,0} ,
		 new Object[]{"AppPrmTokenEleName",DbType.String,60,0}
		 } ;
		 // Same key as the previous array, for the non-locking element read.
		 Object[] prmBC001I3;
		 prmBC001I3 = new Object[] {
		 new Object[]{"RepId",DbType.Int32,9,0} ,
		 new Object[]{"AppId",DbType.Int64,12,0} ,
		 new Object[]{"AppPrmTokenTypeGUID",DbType.String,40,0} ,
		 new Object[]{"AppPrmTokenEleName",DbType.String,60,0}
		 } ;
		 // Full language key: the header key plus a three-character language id.
		 Object[] prmBC001I4;
		 prmBC001I4 = new Object[] {
		 new Object[]{"RepId",DbType.Int32,9,0} ,
		 new Object[]{"AppId",DbType.Int64,12,0} ,
		 new Object[]{"AppPrmTokenTypeGUID",DbType.String,40,0} ,
		 new Object[]{"AppPrmTokenTypeLngId",DbType.String,3,0}
		 } ;
		 Object[] prmBC001I5;
		 prmBC001I5 = new Object[] {
		 new Object[]{"RepId",DbType.Int32,9,0} ,
		 new Object[]{"AppId",DbType.Int64,12,0} ,
		 new Object[]{"AppPrmTokenTypeGUID",DbType.String,40,0} ,
		 new Object[]{"AppPrmTokenTypeLngId",DbType.String,3,0}
		 } ;
		 // Header key alone, used by the locking header read.
		 Object[] prmBC001I6;
		 prmBC001I6 = new Object[] {
		 new Object[]{"RepId",DbType.Int32,9,0} ,
		 new Object[]{"AppId",DbType.Int64,12,0} ,
		 new Object[]{"AppPrmTokenTypeGUID",DbType.String,40,0}
		 } ;
		 Object[] prmBC001I7;
		 prmBC001I7 = new Object[] {
		 new Object[]{"RepId",DbType.Int32,9,0} ,
		 new Object[]{"AppId",DbType.Int64,12,0} ,
		 new Object[]{"AppPrmTokenTypeGUID",DbType.String,40,0}
		 } ;
		 // Only RepId and AppId, because this array checks that the owning Application row exists.
		 Object[] prmBC001I8;
		 prmBC001I8 = new Object[] {
		 new Object[]{"RepId",DbType.Int32,9,0} ,
		 new Object[]{"AppId",DbType.Int64,12,0}
		 } ;
		 // Header key for the full header query that sorts by the key.
		 Object[] prmBC001I9;
		 prmBC001I9 = new Object[] {
		 new Object[]{"RepId",DbType.Int32,9,0} ,
		 new Object[]{"AppId",DbType.Int64,12,0} ,
		 new Object[]{"AppPrmTokenTypeGUID",DbType.String,40,0}
		 } ;
		 // Header key for the probe that returns only key columns.
		 Object[] prmBC001I10;
		 prmBC001I10 = new Object[] {
		 new Object[]{"RepId",DbType.Int32,9,0} ,
		 new Object[]{"AppId",DbType.Int64,12,0} ,
		 new Object[]{"AppPrmTokenTypeGUID",DbType.String,40,0}
		 } ;
		 // INSERT parameters follow the column list of the statement: GUID first and the
		 // RepId/AppId pair last. This is why they differ from the key-first order of the queries.
		 Object[] prmBC001I11;
		 prmBC001I11 = new Object[] {
		 new Object[]{"AppPrmTokenTypeGUID",DbType.String,40,0} ,
		 new Object[]{"AppPrmTokenTypeName",DbType.String,254,0} ,
		 new Object[]{"AppPrmTokenTypeDsc",DbType.String,254,0} ,
		 new Object[]{"AppPrmTokenTypeCreDate",DbType.DateTime,8,5} ,
		 new Object[]{"AppPrmTokenTypeCreUser",DbType.String,250,60} ,
		 new Object[]{"AppPrmTokenTypeUpdDate",DbType.DateTime,8,5} ,
		 new Object[]{"AppPrmTokenTypeUpdUser",DbType.String,250,60} ,
		 new Object[]{"RepId",DbType.Int32,9,0} ,
		 new Object[]{"AppId",DbType.Int64,12,0}
		 } ;
		 // UPDATE parameters put the six SET columns first and the three WHERE key columns after
		 // them, so the GUID comes last here.
		 Object[] prmBC001I12;
		 prmBC001I12 = new Object[] {
		 new Object[]{"AppPrmTokenTypeName",DbType.String,254,0} ,
		 new Object[]{"AppPrmTokenTypeDsc",DbType.String,254,0} ,
		 new Object[]{"AppPrmTokenTypeCreDate",DbType.DateTime,8,5} ,
		 new Object[]{"AppPrmTokenTypeCreUser",DbType.String,250,60} ,
		 new Object[]{"AppPrmTokenTypeUpdDate",DbType.DateTime,8,5} ,
		 new Object[]{"AppPrmTokenTypeUpdUser",DbType.String,250,60} ,
		 new Object[]{"RepId",DbType.Int32,9,0} ,
		 new Object[]{"AppId",DbType.Int64,12,0} ,
		 new Object[]{"AppPrmTokenTypeGUID",DbType.String,40,0}
		 } ;
		 // DELETE on the header matches a single row by its full key.
		 Object[] prmBC001I13;
		 prmBC001I13 = new Object[] {
		 new Object[]{"RepId",DbType.Int32,9,0} ,
		 new Object[]{"AppId",DbType.Int64,12,0} ,
		 new Object[]{"AppPrmTokenTypeGUID",DbType.String,40,0}
		 } ;
		 // Header key used to look for an AppPermission row that refers to this token type.
		 Object[] prmBC001I14;
		 prmBC001I14 = new Object[] {
		 new Object[]{"RepId",DbType.Int32,9,0} ,
		 new Object[]{"AppId",DbType.Int64,12,0} ,
		 new Object[]{"AppPrmTokenTypeGUID",DbType.String,40,0}
		 } ;
		 // The names say RepId, AppId and GUID, but in the statement these values are compared
		 // with AppRole's RepId, AppRoleAppId and AppRoleTokenTypeGUID columns.
		 Object[] prmBC001I15;
		 prmBC001I15 = new Object[] {
		 new Object[]{"RepId",DbType.Int32,9,0} ,
		 new Object[]{"AppId",DbType.Int64,12,0} ,
		 new Object[]{"AppPrmTokenTypeGUID",DbType.String,40,0}
		 } ;
		 Object[] prmBC001I16;
		 prmBC001I16 = new Object[] {
		 new Object[]{"RepId",DbType.Int32,9,0} ,
		 new Object[]{"AppId",DbType.Int64,12,0} ,
		 new Object[]{"AppPrmTokenTypeGUID",DbType.String,40,0}
		 } ;
		 // Full language key for the single-row language read, which sorts by the whole key.
		 Object[] prmBC001I17;
		 prmBC001I17 = new Object[] {
		 new Object[]{"RepId",DbType.Int32,9,0} ,
		 new Object[]{"AppId",DbType.Int64,12,0} ,
		 new Object[]{"AppPrmTokenTypeGUID",DbType.String,40,0} ,
		 new Object[]{"AppPrmTokenTypeLngId",DbType.String,3,0}
		 } ;
		 // Full language key for the language key probe.
		 Object[] prmBC001I18;
		 prmBC001I18 = new Object[] {
		 new Object[]{"RepId",DbType.Int32,9,0} ,
		 new Object[]{"AppId",DbType.Int64,12,0} ,
		 new Object[]{"AppPrmTokenTypeGUID",DbType.String,40,0} ,
		 new Object[]{"AppPrmTokenTypeLngId",DbType.String,3,0}
		 } ;
		 // Language INSERT order follows its column list: GUID, language id, name, description,
		 // then RepId and AppId.
		 Object[] prmBC001I19;
		 prmBC001I19 = new Object[] {
		 new Object[]{"AppPrmTokenTypeGUID",DbType.String,40,0} ,
		 new Object[]{"AppPrmTokenTypeLngId",DbType.String,3,0} ,
		 new Object[]{"AppPrmTokenTypeNameLng",DbType.String,254,0} ,
		 new Object[]{"AppPrmTokenTypeDscLng",DbType.String,254,0} ,
		 new Object[]{"RepId",DbType.Int32,9,0} ,
		 new Object[]{"AppId",DbType.Int64,12,0}
		 } ;
		 // Language UPDATE: the two text values first, then the four-part key in WHERE order.
		 Object[] prmBC001I20;
		 prmBC001I20 = new Object[] {
		 new Object[]{"AppPrmTokenTypeNameLng",DbType.String,254,0} ,
		 new Object[]{"AppPrmTokenTypeDscLng",DbType.String,254,0} ,
		 new Object[]{"RepId",DbType.Int32,9,0} ,
		 new Object[]{"AppId",DbType.Int64,12,0} ,
		 new Object[]{"AppPrmTokenTypeGUID",DbType.String,40,0} ,
		 new Object[]{"AppPrmTokenTypeLngId",DbType.String,3,0}
		 } ;
		 // Full language key for deleting one language row.
		 Object[] prmBC001I21;
		 prmBC001I21 = new Object[] {
		 new Object[]{"RepId",DbType.Int32,9,0} ,
		 new Object[]{"AppId",DbType.Int64,12,0} ,
		 new Object[]{"AppPrmTokenTypeGUID",DbType.String,40,0} ,
		 new Object[]{"AppPrmTokenTypeLngId",DbType.String,3,0}
		 } ;
		 // Header key only, so the query using it returns every language row of the token type.
		 Object[] prmBC001I22;
		 prmBC001I22 = new Object[] {
		 new Object[]{"RepId",DbType.Int32,9,0} ,
		 new Object[]{"AppId",DbType.Int64,12,0} ,
		 new Object[]{"AppPrmTokenTypeGUID",DbType.String,40,0}
		 } ;
		 // Full element key for the single-row element read.
		 Object[] prmBC001I23;
		 prmBC001I23 = new Object[] {
		 new Object[]{"RepId",DbType.Int32,9,0} ,
		 new Object[]{"AppId",DbType.Int64,12,0} ,
		 new Object[]{"AppPrmTokenTypeGUID",DbType.String,40,0} ,
		 new Object[]{"AppPrmTokenEleName",DbType.String,60,0}
		 } ;
		 // Full element key for the element key probe.
		 Object[] prmBC001I24;
		 prmBC001I24 = new Object[] {
		 new Object[]{"RepId",DbType.Int32,9,0} ,
		 new Object[]{"AppId",DbType.Int64,12,0} ,
		 new Object[]{"AppPrmTokenTypeGUID",DbType.String,40,0} ,
		 new Object[]{"AppPrmTokenEleName",DbType.String,60,0}
		 } ;
		 // Element INSERT: GUID, name, order, the three text columns, then RepId and AppId.
		 Object[] prmBC001I25;
		 prmBC001I25 = new Object[] {
		 new Object[]{"AppPrmTokenTypeGUID",DbType.String,40,0} ,
		 new Object[]{"AppPrmTokenEleName",DbType.String,60,0} ,
		 new Object[]{"AppPrmTokenEleOrder",DbType.Int32,9,0} ,
		 new Object[]{"AppPrmTokenEleDsc",DbType.String,254,0} ,
		 new Object[]{"AppPrmTokenEleWSHost",DbType.String,254,0} ,
		 new Object[]{"AppPrmTokenELWSName",DbType.String,254,0} ,
		 new Object[]{"RepId",DbType.Int32,9,0} ,
		 new Object[]{"AppId",DbType.Int64,12,0}
		 } ;
		 // Element UPDATE: the four non-key columns first, then the four-part key.
		 Object[] prmBC001I26;
		 prmBC001I26 = new Object[] {
		 new Object[]{"AppPrmTokenEleOrder",DbType.Int32,9,0} ,
		 new Object[]{"AppPrmTokenEleDsc",DbType.String,254,0} ,
		 new Object[]{"AppPrmTokenEleWSHost",DbType.String,254,0} ,
		 new Object[]{"AppPrmTokenELWSName",DbType.String,254,0} ,
		 new Object[]{"RepId",DbType.Int32,9,0} ,
		 new Object[]{"AppId",DbType.Int64,12,0} ,
		 new Object[]{"AppPrmTokenTypeGUID",DbType.String,40,0} ,
		 new Object[]{"AppPrmTokenEleName",DbType.String,60,0}
		 } ;
		 // Full element key for deleting one element row.
		 Object[] prmBC001I27;
		 prmBC001I27 = new Object[] {
		 new Object[]{"RepId",DbType.Int32,9,0} ,
		 new Object[]{"AppId",DbType.Int64,12,0} ,
		 new Object[]{"AppPrmTokenTypeGUID",DbType.String,40,0} ,
		 new Object[]{"AppPrmTokenEleName",DbType.String,60,0}
		 } ;
		 // Header key only, so the query using it returns all elements of the token type in key
		 // order.
		 Object[] prmBC001I28;
		 prmBC001I28 = new Object[] {
		 new Object[]{"RepId",DbType.Int32,9,0} ,
		 new Object[]{"AppId",DbType.Int64,12,0} ,
		 new Object[]{"AppPrmTokenTypeGUID",DbType.String,40,0}
		 } ;
		 // Second Application existence check; same statement and parameters as BC001I8.
		 Object[] prmBC001I29;
		 prmBC001I29 = new Object[] {
		 new Object[]{"RepId",DbType.Int32,9,0} ,
		 new Object[]{"AppId",DbType.Int64,12,0}
		 } ;
		 // The locking statements (BC001I2, I4, I6) end in FOR UPDATE, so inside a transaction the
		 // matched rows stay locked until commit or rollback; each has a non-locking twin right
		 // after it. The probes on AppPermission and AppRole use LIMIT 1, so they return at most
		 // one row. The two Application lookups are the only definitions given
		 // GxCacheFrequency.HARDLY_EVER; every other query passes OFF.
		 def = new CursorDef[] {
			 new CursorDef("BC001I2", "SELECT `AppPrmTokenTypeGUID`, `AppPrmTokenEleName`, `AppPrmTokenEleOrder`, `AppPrmTokenEleDsc`, `AppPrmTokenEleWSHost`, `AppPrmTokenELWSName`, `RepId`, `AppId` FROM `AppPrmTokenTypeEle` WHERE `RepId` = ? AND `AppId` = ? AND `AppPrmTokenTypeGUID` = ? AND `AppPrmTokenEleName` = ?  FOR UPDATE ", true, GxErrorMask.GX_NOMASK, false, this,prmBC001I2,1, GxCacheFrequency.OFF,true,false )
			,new CursorDef("BC001I3", "SELECT `AppPrmTokenTypeGUID`, `AppPrmTokenEleName`, `AppPrmTokenEleOrder`, `AppPrmTokenEleDsc`, `AppPrmTokenEleWSHost`, `AppPrmTokenELWSName`, `RepId`, `AppId` FROM `AppPrmTokenTypeEle` WHERE `RepId` = ? AND `AppId` = ? AND `AppPrmTokenTypeGUID` = ? AND `AppPrmTokenEleName` = ? ", true, GxErrorMask.GX_NOMASK, false, this,prmBC001I3,1, GxCacheFrequency.OFF,true,false )
			,new CursorDef("BC001I4", "SELECT `AppPrmTokenTypeGUID`, `AppPrmTokenTypeLngId`, `AppPrmTokenTypeNameLng`, `AppPrmTokenTypeDscLng`, `RepId`, `AppId` FROM `AppPrmTokenTypeLng` WHERE `RepId` = ? AND `AppId` = ? AND `AppPrmTokenTypeGUID` = ? AND `AppPrmTokenTypeLngId` = ?  FOR UPDATE ", true, GxErrorMask.GX_NOMASK, false, this,prmBC001I4,1, GxCacheFrequency.OFF,true,false )
			,new CursorDef("BC001I5", "SELECT `AppPrmTokenTypeGUID`, `AppPrmTokenTypeLngId`, `AppPrmTokenTypeNameLng`, `AppPrmTokenTypeDscLng`, `RepId`, `AppId` FROM `AppPrmTokenTypeLng` WHERE `RepId` = ? AND `AppId` = ? AND `AppPrmTokenTypeGUID` = ? AND `AppPrmTokenTypeLngId` = ? ", true, GxErrorMask.GX_NOMASK, false, this,prmBC001I5,1, GxCacheFrequency.OFF,true,false )
			,new CursorDef("BC001I6", "SELECT `AppPrmTokenTypeGUID`, `AppPrmTokenTypeName`, `AppPrmTokenTypeDsc`, `AppPrmTokenTypeCreDate`, `AppPrmTokenTypeCreUser`, `AppPrmTokenTypeUpdDate`, `AppPrmTokenTypeUpdUser`, `RepId`, `AppId` FROM `AppPrmTokenType` WHERE `RepId` = ? AND `AppId` = ? AND `AppPrmTokenTypeGUID` = ?  FOR UPDATE ", true, GxErrorMask.GX_NOMASK, false, this,prmBC001I6,1, GxCacheFrequency.OFF,true,false )
			,new CursorDef("BC001I7", "SELECT `AppPrmTokenTypeGUID`, `AppPrmTokenTypeName`, `AppPrmTokenTypeDsc`, `AppPrmTokenTypeCreDate`, `AppPrmTokenTypeCreUser`, `AppPrmTokenTypeUpdDate`, `AppPrmTokenTypeUpdUser`, `RepId`, `AppId` FROM `AppPrmTokenType` WHERE `RepId` = ? AND `AppId` = ? AND `AppPrmTokenTypeGUID` = ? ", true, GxErrorMask.GX_NOMASK, false, this,prmBC001I7,1, GxCacheFrequency.OFF,true,false )
			,new CursorDef("BC001I8", "SELECT `RepId` FROM `Application` WHERE `RepId` = ? AND `AppId` = ? ", true, GxErrorMask.GX_NOMASK, false, this,prmBC001I8,1, GxCacheFrequency.HARDLY_EVER,true,false )
			,new CursorDef("BC001I9", "SELECT TM1.`AppPrmTokenTypeGUID`, TM1.`AppPrmTokenTypeName`, TM1.`AppPrmTokenTypeDsc`, TM1.`AppPrmTokenTypeCreDate`, TM1.`AppPrmTokenTypeCreUser`, TM1.`AppPrmTokenTypeUpdDate`, TM1.`AppPrmTokenTypeUpdUser`, TM1.`RepId`, TM1.`AppId` FROM `AppPrmTokenType` TM1 WHERE TM1.`RepId` = ? and TM1.`AppId` = ? and TM1.`AppPrmTokenTypeGUID` = ? ORDER BY TM1.`RepId`, TM1.`AppId`, TM1.`AppPrmTokenTypeGUID` ",true, GxErrorMask.GX_NOMASK, false, this,prmBC001I9,100, GxCacheFrequency.OFF,true,false )
			,new CursorDef("BC001I10", "SELECT `RepId`, `AppId`, `AppPrmTokenTypeGUID` FROM `AppPrmTokenType` WHERE `RepId` = ? AND `AppId` = ? AND `AppPrmTokenTypeGUID` = ? ", true, GxErrorMask.GX_NOMASK, false, this,prmBC001I10,1, GxCacheFrequency.OFF,true,false )
			,new CursorDef("BC001I11", "INSERT INTO `AppPrmTokenType`(`AppPrmTokenTypeGUID`, `AppPrmTokenTypeName`, `AppPrmTokenTypeDsc`, `AppPrmTokenTypeCreDate`, `AppPrmTokenTypeCreUser`, `AppPrmTokenTypeUpdDate`, `AppPrmTokenTypeUpdUser`, `RepId`, `AppId`) VALUES(?, ?, ?, ?, ?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK,prmBC001I11)
			,new CursorDef("BC001I12", "UPDATE `AppPrmTokenType` SET `AppPrmTokenTypeName`=?, `AppPrmTokenTypeDsc`=?, `AppPrmTokenTypeCreDate`=?, `AppPrmTokenTypeCreUser`=?, `AppPrmTokenTypeUpdDate`=?, `AppPrmTokenTypeUpdUser`=?  WHERE `RepId` = ? AND `AppId` = ? AND `AppPrmTokenTypeGUID` = ?", GxErrorMask.GX_NOMASK,prmBC001I12)
			,new CursorDef("BC001I13", "DELETE FROM `AppPrmTokenType`  WHERE `RepId` = ? AND `AppId` = ? AND `AppPrmTokenTypeGUID` = ?", GxErrorMask.GX_NOMASK,prmBC001I13)
			,new CursorDef("BC001I14", "SELECT `RepId`, `AppId`, `AppPrmGUID` FROM `AppPermission` WHERE `RepId` = ? AND `AppId` = ? AND `AppPrmTokenTypeGUID` = ?  LIMIT 1",true, GxErrorMask.GX_NOMASK, false, this,prmBC001I14,1, GxCacheFrequency.OFF,true,true )
			,new CursorDef("BC001I15", "SELECT `RepId`, `AppRoleAppId`, `AppRoleRoleId` FROM `AppRole` WHERE `RepId` = ? AND `AppRoleAppId` = ? AND `AppRoleTokenTypeGUID` = ?  LIMIT 1",true, GxErrorMask.GX_NOMASK, false, this,prmBC001I15,1, GxCacheFrequency.OFF,true,true )
			,new CursorDef("BC001I16", "SELECT TM1.`AppPrmTokenTypeGUID`, TM1.`AppPrmTokenTypeName`, TM1.`AppPrmTokenTypeDsc`, TM1.`AppPrmTokenTypeCreDate`, TM1.`AppPrmTokenTypeCreUser`, TM1.`AppPrmTokenTypeUpdDate`, TM1.`AppPrmTokenTypeUpdUser`, TM1.`RepId`, TM1.`AppId` FROM `AppPrmTokenType` TM1 WHERE TM1.`RepId` = ? and TM1.`AppId` = ? and TM1.`AppPrmTokenTypeGUID` = ? ORDER BY TM1.`RepId`, TM1.`AppId`, TM1.`AppPrmTokenTypeGUID` ",true, GxErrorMask.GX_NOMASK, false, this,prmBC001I16,100, GxCacheFrequency.OFF,true,false )
			,new CursorDef("BC001I17", "SELECT `AppPrmTokenTypeGUID`, `AppPrmTokenTypeLngId`, `AppPrmTokenTypeNameLng`, `AppPrmTokenTypeDscLng`, `RepId`, `AppId` FROM `AppPrmTokenTypeLng` WHERE `RepId` = ? and `AppId` = ? and `AppPrmTokenTypeGUID` = ? and `AppPrmTokenTypeLngId` = ? ORDER BY `RepId`, `AppId`, `AppPrmTokenTypeGUID`, `AppPrmTokenTypeLngId` ",true, GxErrorMask.GX_NOMASK, false, this,prmBC001I17,11, GxCacheFrequency.OFF,true,false )
			,new CursorDef("BC001I18", "SELECT `RepId`, `AppId`, `AppPrmTokenTypeGUID`, `AppPrmTokenTypeLngId` FROM `AppPrmTokenTypeLng` WHERE `RepId` = ? AND `AppId` = ? AND `AppPrmTokenTypeGUID` = ? AND `AppPrmTokenTypeLngId` = ? ", true, GxErrorMask.GX_NOMASK, false, this,prmBC001I18,1, GxCacheFrequency.OFF,true,false )
			,new CursorDef("BC001I19", "INSERT INTO `AppPrmTokenTypeLng`(`AppPrmTokenTypeGUID`, `AppPrmTokenTypeLngId`, `AppPrmTokenTypeNameLng`, `AppPrmTokenTypeDscLng`, `RepId`, `AppId`) VALUES(?, ?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK,prmBC001I19)
			,new CursorDef("BC001I20", "UPDATE `AppPrmTokenTypeLng` SET `AppPrmTokenTypeNameLng`=?, `AppPrmTokenTypeDscLng`=?  WHERE `RepId` = ? AND `AppId` = ? AND `AppPrmTokenTypeGUID` = ? AND `AppPrmTokenTypeLngId` = ?", GxErrorMask.GX_NOMASK,prmBC001I20)
			,new CursorDef("BC001I21", "DELETE FROM `AppPrmTokenTypeLng`  WHERE `RepId` = ? AND `AppId` = ? AND `AppPrmTokenTypeGUID` = ? AND `AppPrmTokenTypeLngId` = ?", GxErrorMask.GX_NOMASK,prmBC001I21)
			,new CursorDef("BC001I22", "SELECT `AppPrmTokenTypeGUID`, `AppPrmTokenTypeLngId`, `AppPrmTokenTypeNameLng`, `AppPrmTokenTypeDscLng`, `RepId`, `AppId` FROM `AppPrmTokenTypeLng` WHERE `RepId` = ? and `AppId` = ? and `AppPrmTokenTypeGUID` = ? ORDER BY `RepId`, `AppId`, `AppPrmTokenTypeGUID`, `AppPrmTokenTypeLngId` ",true, GxErrorMask.GX_NOMASK, false, this,prmBC001I22,11, GxCacheFrequency.OFF,true,false )
			,new CursorDef("BC001I23", "SELECT `AppPrmTokenTypeGUID`, `AppPrmTokenEleName`, `AppPrmTokenEleOrder`, `AppPrmTokenEleDsc`, `AppPrmTokenEleWSHost`, `AppPrmTokenELWSName`, `RepId`, `AppId` FROM `AppPrmTokenTypeEle` WHERE `RepId` = ? and `AppId` = ? and `AppPrmTokenTypeGUID` = ? and `AppPrmTokenEleName` = ? ORDER BY `RepId`, `AppId`, `AppPrmTokenTypeGUID`, `AppPrmTokenEleName` ",true, GxErrorMask.GX_NOMASK, false, this,prmBC001I23,11, GxCacheFrequency.OFF,true,false )
			,new CursorDef("BC001I24", "SELECT `RepId`, `AppId`, `AppPrmTokenTypeGUID`, `AppPrmTokenEleName` FROM `AppPrmTokenTypeEle` WHERE `RepId` = ? AND `AppId` = ? AND `AppPrmTokenTypeGUID` = ? AND `AppPrmTokenEleName` = ? ", true, GxErrorMask.GX_NOMASK, false, this,prmBC001I24,1, GxCacheFrequency.OFF,true,false )
			,new CursorDef("BC001I25", "INSERT INTO `AppPrmTokenTypeEle`(`AppPrmTokenTypeGUID`, `AppPrmTokenEleName`, `AppPrmTokenEleOrder`, `AppPrmTokenEleDsc`, `AppPrmTokenEleWSHost`, `AppPrmTokenELWSName`, `RepId`, `AppId`) VALUES(?, ?, ?, ?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK,prmBC001I25)
			,new CursorDef("BC001I26", "UPDATE `AppPrmTokenTypeEle` SET `AppPrmTokenEleOrder`=?, `AppPrmTokenEleDsc`=?, `AppPrmTokenEleWSHost`=?, `AppPrmTokenELWSName`=?  WHERE `RepId` = ? AND `AppId` = ? AND `AppPrmTokenTypeGUID` = ? AND `AppPrmTokenEleName` = ?", GxErrorMask.GX_NOMASK,prmBC001I26)
			,new CursorDef("BC001I27", "DELETE FROM `AppPrmTokenTypeEle`  WHERE `RepId` = ? AND `AppId` = ? AND `AppPrmTokenTypeGUID` = ? AND `AppPrmTokenEleName` = ?", GxErrorMask.GX_NOMASK,prmBC001I27)
			,new CursorDef("BC001I28", "SELECT `AppPrmTokenTypeGUID`, `AppPrmTokenEleName`, `AppPrmTokenEleOrder`, `AppPrmTokenEleDsc`, `AppPrmTokenEleWSHost`, `AppPrmTokenELWSName`, `RepId`, `AppId` FROM `AppPrmTokenTypeEle` WHERE `RepId` = ? and `AppId` = ? and `AppPrmTokenTypeGUID` = ? ORDER BY `RepId`, `AppId`, `AppPrmTokenTypeGUID`, `AppPrmTokenEleName` ",true, GxErrorMask.GX_NOMASK, false, this,prmBC001I28,11, GxCacheFrequency.OFF,true,false )
			,new CursorDef("BC001I29", "SELECT `RepId` FROM `Application` WHERE `RepId` = ? AND `AppId` = ? ", true, GxErrorMask.GX_NOMASK, false, this,prmBC001I29,1, GxCacheFrequency.HARDLY_EVER,true,false )
		 };
		}
	 }

	 /// <summary>
	 /// Copies the current row of a query cursor into buf. Each buf slot is a one-element typed
	 /// array, and values are written at index 0, so the caller reads them through its own array
	 /// references. The slot order must match the column order of that cursor's SELECT. Write
	 /// cursors have no case and leave buf untouched.
	 /// </summary>
	 public void getResults( int cursor ,
                             IFieldGetter rslt ,
                             Object[] buf )
	 {
		// Any index not listed, including the write cursors 9 to 11, 17 to 19 and 23 to 25, falls
		// through the switch and does nothing.
		switch ( cursor )
		{
			// Element row: GUID (40), name (60), integer order, three 254-char text columns, RepId
			// as int and AppId as long. Cases 1, 21 and 26 use the same layout, because their
			// SELECT lists are identical.
			case 0 :
				((string[]) buf[0])[0] = rslt.getString(1, 40);
				((string[]) buf[1])[0] = rslt.getString(2, 60);
				((int[]) buf[2])[0] = rslt.getInt(3);
				((string[]) buf[3])[0] = rslt.getString(4, 254);
				((string[]) buf[4])[0] = rslt.getString(5, 254);
				((string[]) buf[5])[0] = rslt.getString(6, 254);
				((int[]) buf[6])[0] = rslt.getInt(7);
				((long[]) buf[7])[0] = rslt.getLong(8);
				// Returns straight away so that no later case can overwrite the buffer.
				return;
			case 1 :
				((string[]) buf[0])[0] = rslt.getString(1, 40);
				((string[]) buf[1])[0] = rslt.getString(2, 60);
				((int[]) buf[2])[0] = rslt.getInt(3);
				((string[]) buf[3])[0] = rslt.getString(4, 254);
				((string[]) buf[4])[0] = rslt.getString(5, 254);
				((string[]) buf[5])[0] = rslt.getString(6, 254);
				((int[]) buf[6])[0] = rslt.getInt(7);
				((long[]) buf[7])[0] = rslt.getLong(8);
				return;
			// Language row. wasNull(4) is read right after getString(4), so buf[4] records whether
			// the description column was SQL NULL. This gives seven slots for six columns; cases
			// 3, 15 and 20 share the layout.
			case 2 :
				((string[]) buf[0])[0] = rslt.getString(1, 40);
				((string[]) buf[1])[0] = rslt.getString(2, 3);
				((string[]) buf[2])[0] = rslt.getString(3, 254);
				((string[]) buf[3])[0] = rslt.getString(4, 254);
				((bool[]) buf[4])[0] = rslt.wasNull(4);
				((int[]) buf[5])[0] = rslt.getInt(5);
				((long[]) buf[6])[0] = rslt.getLong(6);
				return;
			case 3 :
				((string[]) buf[0])[0] = rslt.getString(1, 40);
				((string[]) buf[1])[0] = rslt.getString(2, 3);
				((string[]) buf[2])[0] = rslt.getString(3, 254);
				((string[]) buf[3])[0] = rslt.getString(4, 254);
				((bool[]) buf[4])[0] = rslt.wasNull(4);
				((int[]) buf[5])[0] = rslt.getInt(5);
				((long[]) buf[6])[0] = rslt.getLong(6);
				return;
			// Header row with nine columns and five flags, fourteen slots in all. For example, the
			// creation date is read into buf[4] and its null flag into buf[5]. The user columns
			// come back through getVarchar without a length cap, while the date columns use
			// getGXDateTime. Cases 5, 7 and 14 repeat this layout.
			case 4 :
				((string[]) buf[0])[0] = rslt.getString(1, 40);
				((string[]) buf[1])[0] = rslt.getString(2, 254);
				((string[]) buf[2])[0] = rslt.getString(3, 254);
				((bool[]) buf[3])[0] = rslt.wasNull(3);
				((DateTime[]) buf[4])[0] = rslt.getGXDateTime(4);
				((bool[]) buf[5])[0] = rslt.wasNull(4);
				((string[]) buf[6])[0] = rslt.getVarchar(5);
				((bool[]) buf[7])[0] = rslt.wasNull(5);
				((DateTime[]) buf[8])[0] = rslt.getGXDateTime(6);
				((bool[]) buf[9])[0] = rslt.wasNull(6);
				((string[]) buf[10])[0] = rslt.getVarchar(7);
				((bool[]) buf[11])[0] = rslt.wasNull(7);
				((int[]) buf[12])[0] = rslt.getInt(8);
				((long[]) buf[13])[0] = rslt.getLong(9);
				return;
			case 5 :
				((string[]) buf[0])[0] = rslt.getString(1, 40);
				((string[]) buf[1])[0] = rslt.getString(2, 254);
				((string[]) buf[2])[0] = rslt.getString(3, 254);
				((bool[]) buf[3])[0] = rslt.wasNull(3);
				((DateTime[]) buf[4])[0] = rslt.getGXDateTime(4);
				((bool[]) buf[5])[0] = rslt.wasNull(4);
				((string[]) buf[6])[0] = rslt.getVarchar(5);
				((bool[]) buf[7])[0] = rslt.wasNull(5);
				((DateTime[]) buf[8])[0] = rslt.getGXDateTime(6);
				((bool[]) buf[9])[0] = rslt.wasNull(6);
				((string[]) buf[10])[0] = rslt.getVarchar(7);
				((bool[]) buf[11])[0] = rslt.wasNull(7);
				((int[]) buf[12])[0] = rslt.getInt(8);
				((long[]) buf[13])[0] = rslt.getLong(9);
				return;
			// Existence check only: one RepId column from Application, so a fetched row means the
			// parent application exists.
			case 6 :
				((int[]) buf[0])[0] = rslt.getInt(1);
				return;
			case 7 :
				((string[]) buf[0])[0] = rslt.getString(1, 40);
				((string[]) buf[1])[0] = rslt.getString(2, 254);
				((string[]) buf[2])[0] = rslt.getString(3, 254);
				((bool[]) buf[3])[0] = rslt.wasNull(3);
				((DateTime[]) buf[4])[0] = rslt.getGXDateTime(4);
				((bool[]) buf[5])[0] = rslt.wasNull(4);
				((string[]) buf[6])[0] = rslt.getVarchar(5);
				((bool[]) buf[7])[0] = rslt.wasNull(5);
				((DateTime[]) buf[8])[0] = rslt.getGXDateTime(6);
				((bool[]) buf[9])[0] = rslt.wasNull(6);
				((string[]) buf[10])[0] = rslt.getVarchar(7);
				((bool[]) buf[11])[0] = rslt.wasNull(7);
				((int[]) buf[12])[0] = rslt.getInt(8);
				((long[]) buf[13])[0] = rslt.getLong(9);
				return;
			// Header key probe: RepId, AppId and GUID, and nothing else.
			case 8 :
				((int[]) buf[0])[0] = rslt.getInt(1);
				((long[]) buf[1])[0] = rslt.getLong(2);
				((string[]) buf[2])[0] = rslt.getString(3, 40);
				return;
			// First reference probe: the AppPermission key, whose third column is a 40-char GUID
			// string.
			case 12 :
				((int[]) buf[0])[0] = rslt.getInt(1);
				((long[]) buf[1])[0] = rslt.getLong(2);
				((string[]) buf[2])[0] = rslt.getString(3, 40);
				return;
			// Second reference probe: AppRole's third key column, AppRoleRoleId, is read as a
			// long, unlike the GUID in the case before.
			case 13 :
				((int[]) buf[0])[0] = rslt.getInt(1);
				((long[]) buf[1])[0] = rslt.getLong(2);
				((long[]) buf[2])[0] = rslt.getLong(3);
				return;
			case 14 :
				((string[]) buf[0])[0] = rslt.getString(1, 40);
				((string[]) buf[1])[0] = rslt.getString(2, 254);
				((string[]) buf[2])[0] = rslt.getString(3, 254);
				((bool[]) buf[3])[0] = rslt.wasNull(3);
				((DateTime[]) buf[4])[0] = rslt.getGXDateTime(4);
				((bool[]) buf[5])[0] = rslt.wasNull(4);
				((string[]) buf[6])[0] = rslt.getVarchar(5);
				((bool[]) buf[7])[0] = rslt.wasNull(5);
				((DateTime[]) buf[8])[0] = rslt.getGXDateTime(6);
				((bool[]) buf[9])[0] = rslt.wasNull(6);
				((string[]) buf[10])[0] = rslt.getVarchar(7);
				((bool[]) buf[11])[0] = rslt.wasNull(7);
				((int[]) buf[12])[0] = rslt.getInt(8);
				((long[]) buf[13])[0] = rslt.getLong(9);
				return;
			case 15 :
				((string[]) buf[0])[0] = rslt.getString(1, 40);
				((string[]) buf[1])[0] = rslt.getString(2, 3);
				((string[]) buf[2])[0] = rslt.getString(3, 254);
				((string[]) buf[3])[0] = rslt.getString(4, 254);
				((bool[]) buf[4])[0] = rslt.wasNull(4);
				((int[]) buf[5])[0] = rslt.getInt(5);
				((long[]) buf[6])[0] = rslt.getLong(6);
				return;
			// Language key probe: the header key plus the three-character language id.
			case 16 :
				((int[]) buf[0])[0] = rslt.getInt(1);
				((long[]) buf[1])[0] = rslt.getLong(2);
				((string[]) buf[2])[0] = rslt.getString(3, 40);
				((string[]) buf[3])[0] = rslt.getString(4, 3);
				return;
			case 20 :
				((string[]) buf[0])[0] = rslt.getString(1, 40);
				((string[]) buf[1])[0] = rslt.getString(2, 3);
				((string[]) buf[2])[0] = rslt.getString(3, 254);
				((string[]) buf[3])[0] = rslt.getString(4, 254);
				((bool[]) buf[4])[0] = rslt.wasNull(4);
				((int[]) buf[5])[0] = rslt.getInt(5);
				((long[]) buf[6])[0] = rslt.getLong(6);
				return;
			case 21 :
				((string[]) buf[0])[0] = rslt.getString(1, 40);
				((string[]) buf[1])[0] = rslt.getString(2, 60);
				((int[]) buf[2])[0] = rslt.getInt(3);
				((string[]) buf[3])[0] = rslt.getString(4, 254);
				((string[]) buf[4])[0] = rslt.getString(5, 254);
				((string[]) buf[5])[0] = rslt.getString(6, 254);
				((int[]) buf[6])[0] = rslt.getInt(7);
				((long[]) buf[7])[0] = rslt.getLong(8);
				return;
			// Element key probe: the header key plus the 60-char element name.
			case 22 :
				((int[]) buf[0])[0] = rslt.getInt(1);
				((long[]) buf[1])[0] = rslt.getLong(2);
				((string[]) buf[2])[0] = rslt.getString(3, 40);
				((string[]) buf[3])[0] = rslt.getString(4, 60);
				return;
			case 26 :
				((string[]) buf[0])[0] = rslt.getString(1, 40);
				((string[]) buf[1])[0] = rslt.getString(2, 60);
				((int[]) buf[2])[0] = rslt.getInt(3);
				((string[]) buf[3])[0] = rslt.getString(4, 254);
				((string[]) buf[4])[0] = rslt.getString(5, 254);
				((string[]) buf[5])[0] = rslt.getString(6, 254);
				((int[]) buf[6])[0] = rslt.getInt(7);
				((long[]) buf[7])[0] = rslt.getLong(8);
				return;
			// Same single RepId column as case 6, for the second Application check.
			case 27 :
				((int[]) buf[0])[0] = rslt.getInt(1);
				return;
		}
	 }

	 /// <summary>
	 /// Binds the parameters for a cursor by 1-based position. parms holds the values in
	 /// placeholder order, and each nullable parameter takes two slots: a bool that is true for
	 /// NULL, followed by the value. Because of this, parms indexes run ahead of the placeholder
	 /// numbers once a nullable parameter appears.
	 /// </summary>
	 public void setParameters( int cursor ,
                                IFieldSetter stmt ,
                                Object[] parms )
	 {
		// Indexes without a case bind nothing; every definition here has at least one placeholder,
		// so each index has a case.
		switch ( cursor )
		{
			// Element key with a nullable GUID. parms is [RepId, AppId, GUID-is-null, GUID,
			// EleName], five slots for four placeholders, so the element name is read from
			// parms[4]. Cases 1, 15, 16, 19, 21, 22, 25 and 2, 3 bind keys the same way.
			case 0 :
				stmt.SetParameter(1, (int)parms[0]);
				stmt.SetParameter(2, (long)parms[1]);
				// A true flag sends SQL NULL typed as NChar and ignores parms[3]. In MySQL, a
				// comparison with NULL is never true, so a query given a null GUID matches no row.
				if ( (bool)parms[2] )
				{
					stmt.setNull( 3 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(3, (string)parms[3]);
				}
				stmt.SetParameter(4, (string)parms[4]);
				return;
			case 1 :
				stmt.SetParameter(1, (int)parms[0]);
				stmt.SetParameter(2, (long)parms[1]);
				if ( (bool)parms[2] )
				{
					stmt.setNull( 3 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(3, (string)parms[3]);
				}
				stmt.SetParameter(4, (string)parms[4]);
				return;
			case 2 :
				stmt.SetParameter(1, (int)parms[0]);
				stmt.SetParameter(2, (long)parms[1]);
				if ( (bool)parms[2] )
				{
					stmt.setNull( 3 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(3, (string)parms[3]);
				}
				stmt.SetParameter(4, (string)parms[4]);
				return;
			case 3 :
				stmt.SetParameter(1, (int)parms[0]);
				stmt.SetParameter(2, (long)parms[1]);
				if ( (bool)parms[2] )
				{
					stmt.setNull( 3 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(3, (string)parms[3]);
				}
				stmt.SetParameter(4, (string)parms[4]);
				return;
			// Header key only, three placeholders from four slots; cases 5, 7, 8 and 11 to 14, 20
			// and 26 bind the same way.
			case 4 :
				stmt.SetParameter(1, (int)parms[0]);
				stmt.SetParameter(2, (long)parms[1]);
				if ( (bool)parms[2] )
				{
					stmt.setNull( 3 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(3, (string)parms[3]);
				}
				return;
			case 5 :
				stmt.SetParameter(1, (int)parms[0]);
				stmt.SetParameter(2, (long)parms[1]);
				if ( (bool)parms[2] )
				{
					stmt.setNull( 3 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(3, (string)parms[3]);
				}
				return;
			// Application check: just RepId and AppId, with no null flags, so parms has two slots.
			case 6 :
				stmt.SetParameter(1, (int)parms[0]);
				stmt.SetParameter(2, (long)parms[1]);
				return;
			case 7 :
				stmt.SetParameter(1, (int)parms[0]);
				stmt.SetParameter(2, (long)parms[1]);
				if ( (bool)parms[2] )
				{
					stmt.setNull( 3 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(3, (string)parms[3]);
				}
				return;
			case 8 :
				stmt.SetParameter(1, (int)parms[0]);
				stmt.SetParameter(2, (long)parms[1]);
				if ( (bool)parms[2] )
				{
					stmt.setNull( 3 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(3, (string)parms[3]);
				}
				return;
			// Header INSERT, nine placeholders from fifteen slots. The GUID, description, both
			// dates and both user columns each take a flag and a value, while the name and the two
			// key columns take one slot. For example, the update user is bound from parms[12]
			// unless parms[11] is true, and RepId and AppId come from parms[13] and parms[14].
			case 9 :
				if ( (bool)parms[0] )
				{
					stmt.setNull( 1 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(1, (string)parms[1]);
				}
				stmt.SetParameter(2, (string)parms[2]);
				if ( (bool)parms[3] )
				{
					stmt.setNull( 3 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(3, (string)parms[4]);
				}
				if ( (bool)parms[5] )
				{
					// A null date is sent typed as DateTime, so the driver knows the column type
					// even without a value.
					stmt.setNull( 4 , System.Data.SqlDbType.DateTime );
				}
				else
				{
					stmt.SetParameterDatetime(4, (DateTime)parms[6]);
				}
				if ( (bool)parms[7] )
				{
					// A null user name is typed NVarChar, unlike the NChar used for the GUID and
					// description.
					stmt.setNull( 5 , System.Data.SqlDbType.NVarChar );
				}
				else
				{
					stmt.SetParameter(5, (string)parms[8]);
				}
				if ( (bool)parms[9] )
				{
					stmt.setNull( 6 , System.Data.SqlDbType.DateTime );
				}
				else
				{
					stmt.SetParameterDatetime(6, (DateTime)parms[10]);
				}
				if ( (bool)parms[11] )
				{
					stmt.setNull( 7 , System.Data.SqlDbType.NVarChar );
				}
				else
				{
					stmt.SetParameter(7, (string)parms[12]);
				}
				stmt.SetParameter(8, (int)parms[13]);
				stmt.SetParameter(9, (long)parms[14]);
				return;
			// Header UPDATE: the name comes first with no flag, then five flagged columns, the key
			// pair at parms[11] and parms[12], and the flagged GUID at parms[13]/[14]. That makes
			// fifteen slots for nine placeholders.
			case 10 :
				stmt.SetParameter(1, (string)parms[0]);
				if ( (bool)parms[1] )
				{
					stmt.setNull( 2 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(2, (string)parms[2]);
				}
				if ( (bool)parms[3] )
				{
					stmt.setNull( 3 , System.Data.SqlDbType.DateTime );
				}
				else
				{
					stmt.SetParameterDatetime(3, (DateTime)parms[4]);
				}
				if ( (bool)parms[5] )
				{
					stmt.setNull( 4 , System.Data.SqlDbType.NVarChar );
				}
				else
				{
					stmt.SetParameter(4, (string)parms[6]);
				}
				if ( (bool)parms[7] )
				{
					stmt.setNull( 5 , System.Data.SqlDbType.DateTime );
				}
				else
				{
					stmt.SetParameterDatetime(5, (DateTime)parms[8]);
				}
				if ( (bool)parms[9] )
				{
					stmt.setNull( 6 , System.Data.SqlDbType.NVarChar );
				}
				else
				{
					stmt.SetParameter(6, (string)parms[10]);
				}
				stmt.SetParameter(7, (int)parms[11]);
				stmt.SetParameter(8, (long)parms[12]);
				// The GUID is the last WHERE term, so it is bound as placeholder 9 after RepId and
				// AppId.
				if ( (bool)parms[13] )
				{
					stmt.setNull( 9 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(9, (string)parms[14]);
				}
				return;
			// Header DELETE uses the same key layout as the header reads, so a true GUID flag
			// deletes nothing.
			case 11 :
				stmt.SetParameter(1, (int)parms[0]);
				stmt.SetParameter(2, (long)parms[1]);
				if ( (bool)parms[2] )
				{
					stmt.setNull( 3 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(3, (string)parms[3]);
				}
				return;
			case 12 :
				stmt.SetParameter(1, (int)parms[0]);
				stmt.SetParameter(2, (long)parms[1]);
				if ( (bool)parms[2] )
				{
					stmt.setNull( 3 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(3, (string)parms[3]);
				}
				return;
			case 13 :
				stmt.SetParameter(1, (int)parms[0]);
				stmt.SetParameter(2, (long)parms[1]);
				if ( (bool)parms[2] )
				{
					stmt.setNull( 3 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(3, (string)parms[3]);
				}
				return;
			case 14 :
				stmt.SetParameter(1, (int)parms[0]);
				stmt.SetParameter(2, (long)parms[1]);
				if ( (bool)parms[2] )
				{
					stmt.setNull( 3 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(3, (string)parms[3]);
				}
				return;
			case 15 :
				stmt.SetParameter(1, (int)parms[0]);
				stmt.SetParameter(2, (long)parms[1]);
				if ( (bool)parms[2] )
				{
					stmt.setNull( 3 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(3, (string)parms[3]);
				}
				stmt.SetParameter(4, (string)parms[4]);
				return;
			case 16 :
				stmt.SetParameter(1, (int)parms[0]);
				stmt.SetParameter(2, (long)parms[1]);
				if ( (bool)parms[2] )
				{
					stmt.setNull( 3 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(3, (string)parms[3]);
				}
				stmt.SetParameter(4, (string)parms[4]);
				return;
			// Language INSERT: flagged GUID in parms[0]/[1], then the language id and name, a
			// flagged description in parms[4]/[5], and RepId and AppId in parms[6] and parms[7].
			case 17 :
				if ( (bool)parms[0] )
				{
					stmt.setNull( 1 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(1, (string)parms[1]);
				}
				stmt.SetParameter(2, (string)parms[2]);
				stmt.SetParameter(3, (string)parms[3]);
				if ( (bool)parms[4] )
				{
					stmt.setNull( 4 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(4, (string)parms[5]);
				}
				stmt.SetParameter(5, (int)parms[6]);
				stmt.SetParameter(6, (long)parms[7]);
				return;
			// Language UPDATE: the name in parms[0], a flagged description, the key pair in
			// parms[3]/[4], the flagged GUID in parms[5]/[6] and the language id in parms[7].
			case 18 :
				stmt.SetParameter(1, (string)parms[0]);
				if ( (bool)parms[1] )
				{
					stmt.setNull( 2 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(2, (string)parms[2]);
				}
				stmt.SetParameter(3, (int)parms[3]);
				stmt.SetParameter(4, (long)parms[4]);
				if ( (bool)parms[5] )
				{
					stmt.setNull( 5 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(5, (string)parms[6]);
				}
				stmt.SetParameter(6, (string)parms[7]);
				return;
			// Language DELETE binds the full four-part key, the same as the language reads.
			case 19 :
				stmt.SetParameter(1, (int)parms[0]);
				stmt.SetParameter(2, (long)parms[1]);
				if ( (bool)parms[2] )
				{
					stmt.setNull( 3 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(3, (string)parms[3]);
				}
				stmt.SetParameter(4, (string)parms[4]);
				return;
			case 20 :
				stmt.SetParameter(1, (int)parms[0]);
				stmt.SetParameter(2, (long)parms[1]);
				if ( (bool)parms[2] )
				{
					stmt.setNull( 3 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(3, (string)parms[3]);
				}
				return;
			case 21 :
				stmt.SetParameter(1, (int)parms[0]);
				stmt.SetParameter(2, (long)parms[1]);
				if ( (bool)parms[2] )
				{
					stmt.setNull( 3 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(3, (string)parms[3]);
				}
				stmt.SetParameter(4, (string)parms[4]);
				return;
			case 22 :
				stmt.SetParameter(1, (int)parms[0]);
				stmt.SetParameter(2, (long)parms[1]);
				if ( (bool)parms[2] )
				{
					stmt.setNull( 3 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(3, (string)parms[3]);
				}
				stmt.SetParameter(4, (string)parms[4]);
				return;
			// Element INSERT: only the GUID is flagged. The name, order, the three text columns
			// and the key pair go straight into placeholders 2 to 8 from parms[2] to parms[8].
			case 23 :
				if ( (bool)parms[0] )
				{
					stmt.setNull( 1 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(1, (string)parms[1]);
				}
				stmt.SetParameter(2, (string)parms[2]);
				stmt.SetParameter(3, (int)parms[3]);
				stmt.SetParameter(4, (string)parms[4]);
				stmt.SetParameter(5, (string)parms[5]);
				stmt.SetParameter(6, (string)parms[6]);
				stmt.SetParameter(7, (int)parms[7]);
				stmt.SetParameter(8, (long)parms[8]);
				return;
			// Element UPDATE: the four value columns and the key pair take parms[0] to parms[5],
			// and the GUID flag and value take parms[6]/[7]. The element name in parms[8] comes
			// last, because it is the final WHERE term.
			case 24 :
				stmt.SetParameter(1, (int)parms[0]);
				stmt.SetParameter(2, (string)parms[1]);
				stmt.SetParameter(3, (string)parms[2]);
				stmt.SetParameter(4, (string)parms[3]);
				stmt.SetParameter(5, (int)parms[4]);
				stmt.SetParameter(6, (long)parms[5]);
				if ( (bool)parms[6] )
				{
					stmt.setNull( 7 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(7, (string)parms[7]);
				}
				stmt.SetParameter(8, (string)parms[8]);
				return;
			// Element DELETE binds the full four-part element key.
			case 25 :
				stmt.SetParameter(1, (int)parms[0]);
				stmt.SetParameter(2, (long)parms[1]);
				if ( (bool)parms[2] )
				{
					stmt.setNull( 3 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(3, (string)parms[3]);
				}
				stmt.SetParameter(4, (string)parms[4]);
				return;
			case 26 :
				stmt.SetParameter(1, (int)parms[0]);
				stmt.SetParameter(2, (long)parms[1]);
				if ( (bool)parms[2] )
				{
					stmt.setNull( 3 , System.Data.SqlDbType.NChar );
				}
				else
				{
					stmt.SetParameter(3, (string)parms[3]);
				}
				return;
			// The second Application check binds RepId and AppId only, like case 6.
			case 27 :
				stmt.SetParameter(1, (int)parms[0]);
				stmt.SetParameter(2, (long)parms[1]);
				return;
		}
	 }

	 /// <summary>
	 /// Reports the name of the data store this helper belongs to; every cursor built from def runs
	 /// against that store.
	 /// </summary>
	 public string getDataStoreName( )
	{
		 return "GAM";
	}

}

}
