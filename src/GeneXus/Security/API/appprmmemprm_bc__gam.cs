/*
 * Describes the SQL run against the AppPrmMemPrm table and maps fetched rows back into caller
 * buffers; each row pairs a parent and a child value that are checked against
 * AppPermission.AppPrmGUID. Both helpers report the data store name GAM. The first declares no
 * cursors, and the second declares twelve. getCursors first builds the shared static CursorDef
 * array, then wraps each entry in a ForEachCursor for a query or an UpdateCursor for an insert,
 * update or delete, so a cursor's number is its position in that array. After a query cursor
 * fetches a row, getResults is called with that number and copies the columns into the one-element
 * arrays the caller placed in buf.
 */
using System;
using GeneXus;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API {
	/// <summary>
	/// Helper with no statements: getCursors returns an empty array, and getResults has no cursor
	/// numbers to handle.
	/// </summary>
	public class appprmmemprm_bc__gam : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Once set, this is an empty array, and nothing in this class indexes into it.
		/// </summary>
		private static CursorDef[] def;
		public ICursor[] getCursors( )
		{
			cursorDefinitions() ;
			return new Cursor[] {  } ;
		}

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				def= new CursorDef[] {
			} ;
			}
		}

		/// <summary>
		/// No cursor numbers exist for this helper, so the method leaves buf as it is.
		/// </summary>
		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
		}

		public override string getDataStoreName( )
		{
			return "GAM";
		}

	}

	/// <summary>
	/// Helper holding every statement on AppPrmMemPrm. Each lookup, update and delete identifies
	/// one row by RepId, AppId, AppPrmMemPrmParent and AppPrmMemPrmChild together.
	/// </summary>
	public class appprmmemprm_bc__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Static, so the definitions are built on the first call and then shared by every instance
		/// of this helper.
		/// </summary>
		private static CursorDef[] def;
		public ICursor[] getCursors( )
		{
			// Must run before the array below is built, because on the very first call def is
			// still null and indexing it would throw.
			cursorDefinitions() ;
			// Positions 6, 7 and 8 are the insert, update and delete statements and get
			// UpdateCursor. Every other position is a query read through ForEachCursor. getResults
			// switches on these same positions, so adding or moving an entry here means
			// renumbering its cases too.
			return new Cursor[] {new ForEachCursor(def[0])
			, new ForEachCursor(def[1])
			, new ForEachCursor(def[2])
			, new ForEachCursor(def[3])
			, new ForEachCursor(def[4])
			, new ForEachCursor(def[5])
			, new UpdateCursor(def[6])
			, new UpdateCursor(def[7])
			, new UpdateCursor(def[8])
			, new ForEachCursor(def[9])
			, new ForEachCursor(def[10])
			, new ForEachCursor(def[11])
			} ;
		}

		private void cursorDefinitions( )
		{
			// Only the first call builds the definitions; later calls keep the array that already
			// exists.
			if ( def == null )
			{
				 // Each parameter list gives its ParDef entries in the same order as the
				 // placeholders in its statement. In the four-column key, for example, RepId comes
				 // first, then AppId, then parent, then child.
				 Object[] prmBC001E2;
				 prmBC001E2 = new Object[] {
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AppId",GXType.Number,12,0) ,
				new ParDef("AppPrmMemPrmParent",GXType.NChar,40,0){ChkEmpty=true} ,
				new ParDef("AppPrmMemPrmChild",GXType.NChar,40,0){ChkEmpty=true}
				} ;
				 Object[] prmBC001E3;
				 prmBC001E3 = new Object[] {
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AppId",GXType.Number,12,0) ,
				new ParDef("AppPrmMemPrmParent",GXType.NChar,40,0){ChkEmpty=true} ,
				new ParDef("AppPrmMemPrmChild",GXType.NChar,40,0){ChkEmpty=true}
				} ;
				 // Three parameters only: the parent value is matched against
				 // AppPermission.AppPrmGUID within the same RepId and AppId.
				 Object[] prmBC001E4;
				 prmBC001E4 = new Object[] {
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AppId",GXType.Number,12,0) ,
				new ParDef("AppPrmMemPrmParent",GXType.NChar,40,0){ChkEmpty=true}
				} ;
				 // Same lookup as the previous list, but for the child value.
				 Object[] prmBC001E5;
				 prmBC001E5 = new Object[] {
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AppId",GXType.Number,12,0) ,
				new ParDef("AppPrmMemPrmChild",GXType.NChar,40,0){ChkEmpty=true}
				} ;
				 Object[] prmBC001E6;
				 prmBC001E6 = new Object[] {
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AppId",GXType.Number,12,0) ,
				new ParDef("AppPrmMemPrmParent",GXType.NChar,40,0){ChkEmpty=true} ,
				new ParDef("AppPrmMemPrmChild",GXType.NChar,40,0){ChkEmpty=true}
				} ;
				 Object[] prmBC001E7;
				 prmBC001E7 = new Object[] {
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AppId",GXType.Number,12,0) ,
				new ParDef("AppPrmMemPrmParent",GXType.NChar,40,0){ChkEmpty=true} ,
				new ParDef("AppPrmMemPrmChild",GXType.NChar,40,0){ChkEmpty=true}
				} ;
				 // Insert parameters: the four nullable audit columns come first and the four key
				 // columns follow, matching the column list of the INSERT.
				 Object[] prmBC001E8;
				 prmBC001E8 = new Object[] {
				new ParDef("AppPrmMemPrmCreDate",GXType.DateTime,8,5){Nullable=true} ,
				new ParDef("AppPrmMemPrmCreUser",GXType.NVarChar,250,60){Nullable=true , ChkEmpty=true} ,
				new ParDef("AppPrmMemPrmUpdDate",GXType.DateTime,8,5){Nullable=true} ,
				new ParDef("AppPrmMemPrmUpdUser",GXType.NVarChar,250,60){Nullable=true , ChkEmpty=true} ,
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AppId",GXType.Number,12,0) ,
				new ParDef("AppPrmMemPrmParent",GXType.NChar,40,0){ChkEmpty=true} ,
				new ParDef("AppPrmMemPrmChild",GXType.NChar,40,0){ChkEmpty=true}
				} ;
				 // Update parameters: the audit values fill the SET clause, and the key columns
				 // after them fill the WHERE clause, in that order.
				 Object[] prmBC001E9;
				 prmBC001E9 = new Object[] {
				new ParDef("AppPrmMemPrmCreDate",GXType.DateTime,8,5){Nullable=true} ,
				new ParDef("AppPrmMemPrmCreUser",GXType.NVarChar,250,60){Nullable=true , ChkEmpty=true} ,
				new ParDef("AppPrmMemPrmUpdDate",GXType.DateTime,8,5){Nullable=true} ,
				new ParDef("AppPrmMemPrmUpdUser",GXType.NVarChar,250,60){Nullable=true , ChkEmpty=true} ,
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AppId",GXType.Number,12,0) ,
				new ParDef("AppPrmMemPrmParent",GXType.NChar,40,0){ChkEmpty=true} ,
				new ParDef("AppPrmMemPrmChild",GXType.NChar,40,0){ChkEmpty=true}
				} ;
				 Object[] prmBC001E10;
				 prmBC001E10 = new Object[] {
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AppId",GXType.Number,12,0) ,
				new ParDef("AppPrmMemPrmParent",GXType.NChar,40,0){ChkEmpty=true} ,
				new ParDef("AppPrmMemPrmChild",GXType.NChar,40,0){ChkEmpty=true}
				} ;
				 Object[] prmBC001E11;
				 prmBC001E11 = new Object[] {
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AppId",GXType.Number,12,0) ,
				new ParDef("AppPrmMemPrmParent",GXType.NChar,40,0){ChkEmpty=true} ,
				new ParDef("AppPrmMemPrmChild",GXType.NChar,40,0){ChkEmpty=true}
				} ;
				 Object[] prmBC001E12;
				 prmBC001E12 = new Object[] {
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AppId",GXType.Number,12,0) ,
				new ParDef("AppPrmMemPrmParent",GXType.NChar,40,0){ChkEmpty=true}
				} ;
				 Object[] prmBC001E13;
				 prmBC001E13 = new Object[] {
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AppId",GXType.Number,12,0) ,
				new ParDef("AppPrmMemPrmChild",GXType.NChar,40,0){ChkEmpty=true}
				} ;
				 // Index 0 reads a row and locks its audit columns with FOR UPDATE NOWAIT, so a
				 // row already locked elsewhere raises an error at once instead of waiting. Index
				 // 1 reads the same row without a lock. Indexes 2/3 and 10/11 look up the parent
				 // and child in AppPermission. Index 5 reads only the key columns. Indexes 4 and 9
				 // pass 100, matching their FIRST_ROWS(100) hint, where the single-row lookups
				 // pass 1.
				 def= new CursorDef[] {
					new CursorDef("BC001E2", "SELECT AppPrmMemPrmCreDate, AppPrmMemPrmCreUser, AppPrmMemPrmUpdDate, AppPrmMemPrmUpdUser, RepId, AppId, AppPrmMemPrmParent, AppPrmMemPrmChild FROM AppPrmMemPrm WHERE RepId = :RepId AND AppId = :AppId AND AppPrmMemPrmParent = :AppPrmMemPrmParent AND AppPrmMemPrmChild = :AppPrmMemPrmChild  FOR UPDATE OF AppPrmMemPrmCreDate, AppPrmMemPrmCreUser, AppPrmMemPrmUpdDate, AppPrmMemPrmUpdUser NOWAIT", true, GxErrorMask.GX_NOMASK, false, this,prmBC001E2,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC001E3", "SELECT AppPrmMemPrmCreDate, AppPrmMemPrmCreUser, AppPrmMemPrmUpdDate, AppPrmMemPrmUpdUser, RepId, AppId, AppPrmMemPrmParent, AppPrmMemPrmChild FROM AppPrmMemPrm WHERE RepId = :RepId AND AppId = :AppId AND AppPrmMemPrmParent = :AppPrmMemPrmParent AND AppPrmMemPrmChild = :AppPrmMemPrmChild ",true, GxErrorMask.GX_NOMASK, false, this,prmBC001E3,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC001E4", "SELECT RepId FROM AppPermission WHERE RepId = :RepId AND AppId = :AppId AND AppPrmGUID = :AppPrmMemPrmParent ",true, GxErrorMask.GX_NOMASK, false, this,prmBC001E4,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC001E5", "SELECT RepId FROM AppPermission WHERE RepId = :RepId AND AppId = :AppId AND AppPrmGUID = :AppPrmMemPrmChild ",true, GxErrorMask.GX_NOMASK, false, this,prmBC001E5,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC001E6", "SELECT /*+ FIRST_ROWS(100) */ TM1.AppPrmMemPrmCreDate, TM1.AppPrmMemPrmCreUser, TM1.AppPrmMemPrmUpdDate, TM1.AppPrmMemPrmUpdUser, TM1.RepId, TM1.AppId, TM1.AppPrmMemPrmParent AS AppPrmMemPrmParent, TM1.AppPrmMemPrmChild AS AppPrmMemPrmChild FROM AppPrmMemPrm TM1 WHERE TM1.RepId = :RepId and TM1.AppId = :AppId and TM1.AppPrmMemPrmParent = :AppPrmMemPrmParent and TM1.AppPrmMemPrmChild = :AppPrmMemPrmChild ORDER BY TM1.RepId, TM1.AppId, TM1.AppPrmMemPrmParent, TM1.AppPrmMemPrmChild ",true, GxErrorMask.GX_NOMASK, false, this,prmBC001E6,100, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC001E7", "SELECT /*+ FIRST_ROWS(1) */ RepId, AppId, AppPrmMemPrmParent, AppPrmMemPrmChild FROM AppPrmMemPrm WHERE RepId = :RepId AND AppId = :AppId AND AppPrmMemPrmParent = :AppPrmMemPrmParent AND AppPrmMemPrmChild = :AppPrmMemPrmChild ",true, GxErrorMask.GX_NOMASK, false, this,prmBC001E7,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC001E8", "INSERT INTO AppPrmMemPrm(AppPrmMemPrmCreDate, AppPrmMemPrmCreUser, AppPrmMemPrmUpdDate, AppPrmMemPrmUpdUser, RepId, AppId, AppPrmMemPrmParent, AppPrmMemPrmChild) VALUES(:AppPrmMemPrmCreDate, :AppPrmMemPrmCreUser, :AppPrmMemPrmUpdDate, :AppPrmMemPrmUpdUser, :RepId, :AppId, :AppPrmMemPrmParent, :AppPrmMemPrmChild)", GxErrorMask.GX_NOMASK,prmBC001E8)
					,new CursorDef("BC001E9", "UPDATE AppPrmMemPrm SET AppPrmMemPrmCreDate=:AppPrmMemPrmCreDate, AppPrmMemPrmCreUser=:AppPrmMemPrmCreUser, AppPrmMemPrmUpdDate=:AppPrmMemPrmUpdDate, AppPrmMemPrmUpdUser=:AppPrmMemPrmUpdUser  WHERE RepId = :RepId AND AppId = :AppId AND AppPrmMemPrmParent = :AppPrmMemPrmParent AND AppPrmMemPrmChild = :AppPrmMemPrmChild", GxErrorMask.GX_NOMASK,prmBC001E9)
					,new CursorDef("BC001E10", "DELETE FROM AppPrmMemPrm  WHERE RepId = :RepId AND AppId = :AppId AND AppPrmMemPrmParent = :AppPrmMemPrmParent AND AppPrmMemPrmChild = :AppPrmMemPrmChild", GxErrorMask.GX_NOMASK,prmBC001E10)
					,new CursorDef("BC001E11", "SELECT /*+ FIRST_ROWS(100) */ TM1.AppPrmMemPrmCreDate, TM1.AppPrmMemPrmCreUser, TM1.AppPrmMemPrmUpdDate, TM1.AppPrmMemPrmUpdUser, TM1.RepId, TM1.AppId, TM1.AppPrmMemPrmParent AS AppPrmMemPrmParent, TM1.AppPrmMemPrmChild AS AppPrmMemPrmChild FROM AppPrmMemPrm TM1 WHERE TM1.RepId = :RepId and TM1.AppId = :AppId and TM1.AppPrmMemPrmParent = :AppPrmMemPrmParent and TM1.AppPrmMemPrmChild = :AppPrmMemPrmChild ORDER BY TM1.RepId, TM1.AppId, TM1.AppPrmMemPrmParent, TM1.AppPrmMemPrmChild ",true, GxErrorMask.GX_NOMASK, false, this,prmBC001E11,100, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC001E12", "SELECT RepId FROM AppPermission WHERE RepId = :RepId AND AppId = :AppId AND AppPrmGUID = :AppPrmMemPrmParent ",true, GxErrorMask.GX_NOMASK, false, this,prmBC001E12,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("BC001E13", "SELECT RepId FROM AppPermission WHERE RepId = :RepId AND AppId = :AppId AND AppPrmGUID = :AppPrmMemPrmChild ",true, GxErrorMask.GX_NOMASK, false, this,prmBC001E13,1, GxCacheFrequency.OFF ,true,false )
				} ;
			}
		}

		/// <summary>
		/// Copies the current row of query cursor number cursor into buf. Each buf slot is a
		/// one-element array whose element type must match the column read into it. Column numbers
		/// start at 1.
		/// </summary>
		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
			// Numbers 6, 7 and 8 have no case because those statements return no rows, so a call
			// with any of them fills nothing.
			switch ( cursor )
			{
						// Full-row layout, also used by cases 1, 4 and 9. Each of the four audit
						// columns is followed by its wasNull flag, so buf 0 to 7 alternate between
						// value and flag. buf 8 to 11 hold RepId, AppId, parent and child, with
						// parent and child read at the fixed width of 40 declared for them as
						// NChar.
						case 0 :
							((DateTime[]) buf[0])[0] = rslt.getGXDateTime(1) ;
							((bool[]) buf[1])[0] = rslt.wasNull(1);
							((String[]) buf[2])[0] = rslt.getVarchar(2) ;
							((bool[]) buf[3])[0] = rslt.wasNull(2);
							((DateTime[]) buf[4])[0] = rslt.getGXDateTime(3) ;
							((bool[]) buf[5])[0] = rslt.wasNull(3);
							((String[]) buf[6])[0] = rslt.getVarchar(4) ;
							((bool[]) buf[7])[0] = rslt.wasNull(4);
							((int[]) buf[8])[0] = rslt.getInt(5) ;
							((long[]) buf[9])[0] = rslt.getLong(6) ;
							((String[]) buf[10])[0] = rslt.getString(7, 40) ;
							((String[]) buf[11])[0] = rslt.getString(8, 40) ;
							break;
						// Same layout as case 0, because both statements select the same eight
						// columns and differ only in the lock.
						case 1 :
							((DateTime[]) buf[0])[0] = rslt.getGXDateTime(1) ;
							((bool[]) buf[1])[0] = rslt.wasNull(1);
							((String[]) buf[2])[0] = rslt.getVarchar(2) ;
							((bool[]) buf[3])[0] = rslt.wasNull(2);
							((DateTime[]) buf[4])[0] = rslt.getGXDateTime(3) ;
							((bool[]) buf[5])[0] = rslt.wasNull(3);
							((String[]) buf[6])[0] = rslt.getVarchar(4) ;
							((bool[]) buf[7])[0] = rslt.wasNull(4);
							((int[]) buf[8])[0] = rslt.getInt(5) ;
							((long[]) buf[9])[0] = rslt.getLong(6) ;
							((String[]) buf[10])[0] = rslt.getString(7, 40) ;
							((String[]) buf[11])[0] = rslt.getString(8, 40) ;
							break;
						// The AppPermission lookups select RepId alone, so only that one integer
						// is copied.
						case 2 :
							((int[]) buf[0])[0] = rslt.getInt(1) ;
							break;
						case 3 :
							((int[]) buf[0])[0] = rslt.getInt(1) ;
							break;
						case 4 :
							((DateTime[]) buf[0])[0] = rslt.getGXDateTime(1) ;
							((bool[]) buf[1])[0] = rslt.wasNull(1);
							((String[]) buf[2])[0] = rslt.getVarchar(2) ;
							((bool[]) buf[3])[0] = rslt.wasNull(2);
							((DateTime[]) buf[4])[0] = rslt.getGXDateTime(3) ;
							((bool[]) buf[5])[0] = rslt.wasNull(3);
							((String[]) buf[6])[0] = rslt.getVarchar(4) ;
							((bool[]) buf[7])[0] = rslt.wasNull(4);
							((int[]) buf[8])[0] = rslt.getInt(5) ;
							((long[]) buf[9])[0] = rslt.getLong(6) ;
							((String[]) buf[10])[0] = rslt.getString(7, 40) ;
							((String[]) buf[11])[0] = rslt.getString(8, 40) ;
							break;
						// Key-only row: RepId, AppId, parent and child, with no wasNull flags read
						// for any of them.
						case 5 :
							((int[]) buf[0])[0] = rslt.getInt(1) ;
							((long[]) buf[1])[0] = rslt.getLong(2) ;
							((String[]) buf[2])[0] = rslt.getString(3, 40) ;
							((String[]) buf[3])[0] = rslt.getString(4, 40) ;
							break;
						// Same layout as case 4, since index 9 runs the same query text.
						case 9 :
							((DateTime[]) buf[0])[0] = rslt.getGXDateTime(1) ;
							((bool[]) buf[1])[0] = rslt.wasNull(1);
							((String[]) buf[2])[0] = rslt.getVarchar(2) ;
							((bool[]) buf[3])[0] = rslt.wasNull(2);
							((DateTime[]) buf[4])[0] = rslt.getGXDateTime(3) ;
							((bool[]) buf[5])[0] = rslt.wasNull(3);
							((String[]) buf[6])[0] = rslt.getVarchar(4) ;
							((bool[]) buf[7])[0] = rslt.wasNull(4);
							((int[]) buf[8])[0] = rslt.getInt(5) ;
							((long[]) buf[9])[0] = rslt.getLong(6) ;
							((String[]) buf[10])[0] = rslt.getString(7, 40) ;
							((String[]) buf[11])[0] = rslt.getString(8, 40) ;
							break;
						case 10 :
							((int[]) buf[0])[0] = rslt.getInt(1) ;
							break;
						case 11 :
							((int[]) buf[0])[0] = rslt.getInt(1) ;
							break;
			}
		}

		/// <summary>
		/// Reports GAM as its data store, as the other helper does.
		/// </summary>
		public override string getDataStoreName( )
		{
			return "GAM";
		}

	}

}
