/*
 * Holds the database access definitions used by a remote logout procedure, in two data store
 * helpers that both report the "GAM" store. The __gam helper declares no statements. The __default
 * helper declares eleven statements on the "Session" table. Some are lookups returning at most one
 * row, matched by repository id with an external or session token. The others are updates that set
 * SesSts to 'F', often with an end date and a cleared refresh token. A cursor's index is the
 * shared key: its slot in def, its slot in getCursors and its case label in getResults must all
 * stay aligned.
 */
using System;
using GeneXus.Data;
using GeneXus.Mock.Context;
using GeneXus.Procedure;
using GeneXus.Data.NXCommands;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.WebControls;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Management;

namespace GeneXus.Security.API
{
	/// <summary>
	/// Helper with an empty cursor set; its getCursors and getResults do nothing with data.
	/// </summary>
	public class gamremotelogout__gam : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Lazily built and shared by all instances of this helper.
		/// </summary>
		private static CursorDef[] def;
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			};
		}

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				def= new CursorDef[] {
			};
			 }
		}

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
	/// Helper holding every Session query and update used by the logout flow.
	/// </summary>
	public class gamremotelogout__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Static statement table built once per process on the first getCursors call; indexes 0 to
		/// 10 are referenced by position.
		/// </summary>
		private static CursorDef[] def;
		/// <summary>
		/// Builds def if needed, then wraps each definition by index. Index 0, 1, 2, 5, 6 and 9
		/// become ForEachCursor and return rows. Index 3, 4, 7, 8 and 10 become UpdateCursor and
		/// only modify rows. Changing the order breaks the case numbers in getResults.
		/// </summary>
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				 new ForEachCursor(def[0])
				,new ForEachCursor(def[1])
				,new ForEachCursor(def[2])
				,new UpdateCursor(def[3])
				,new UpdateCursor(def[4])
				,new ForEachCursor(def[5])
				,new ForEachCursor(def[6])
				,new UpdateCursor(def[7])
				,new UpdateCursor(def[8])
				,new ForEachCursor(def[9])
				,new UpdateCursor(def[10])
			};
		}

		private void cursorDefinitions( )
		{
			// Checked so that later calls reuse the existing table instead of rebuilding it.
			if ( def == null )
			{
				 Object[] prmP00MM2;
				 // Each ParDef list must follow the order of the ":" placeholders in its
				 // statement; this one binds repository id, external token and application id for
				 // P00MM2.
				 prmP00MM2 = new Object[] {
				new ParDef("AV15CacheRepository__Id",GXType.Int32,9,0) ,
				new ParDef("AV44TokenToFinish",GXType.LongVarChar,9216,3072){ChkEmpty=true} ,
				new ParDef("AV23GAME_1Application_1Id",GXType.Char,12,0)
				} ;
				 Object[] prmP00MM3;
				 // Same binding shape for P00MM3, but matched on SesToken instead of SesExtToken.
				 prmP00MM3 = new Object[] {
				new ParDef("AV75Sessions_1_repositoryid",GXType.Int32,9,0) ,
				new ParDef("AV76Sessions_2_token",GXType.VarChar,120,0){ChkEmpty=true} ,
				new ParDef("AV23GAME_1Application_1Id",GXType.Char,12,0)
				} ;
				 Object[] prmP00MM4;
				 prmP00MM4 = new Object[] {
				new ParDef("AV15CacheRepository__Id",GXType.Int32,9,0) ,
				new ParDef("AV52ServerToken",GXType.LongVarChar,9216,3072){ChkEmpty=true} ,
				new ParDef("AV23GAME_1Application_1Id",GXType.Char,12,0)
				} ;
				 Object[] prmP00MM5;
				 // P00MM5 and P00MM6 share this shape: the new end date comes first, because SET
				 // precedes WHERE in the statement.
				 prmP00MM5 = new Object[] {
				new ParDef("SesEndDate",GXType.DateTime,10,5) ,
				new ParDef("AV75Sessions_1_repositoryid",GXType.Int32,9,0) ,
				new ParDef("AV76Sessions_2_token",GXType.VarChar,120,0){ChkEmpty=true}
				} ;
				 Object[] prmP00MM6;
				 prmP00MM6 = new Object[] {
				new ParDef("SesEndDate",GXType.DateTime,10,5) ,
				new ParDef("AV75Sessions_1_repositoryid",GXType.Int32,9,0) ,
				new ParDef("AV76Sessions_2_token",GXType.VarChar,120,0){ChkEmpty=true}
				} ;
				 Object[] prmP00MM7;
				 // Only repository id and session token; P00MM7 filters on a fixed status and
				 // needs no application id.
				 prmP00MM7 = new Object[] {
				new ParDef("AV75Sessions_1_repositoryid",GXType.Int32,9,0) ,
				new ParDef("AV76Sessions_2_token",GXType.VarChar,120,0){ChkEmpty=true}
				} ;
				 Object[] prmP00MM8;
				 // Used by P00MM8, which matches SesExtToken2 rather than SesExtToken against the
				 // token.
				 prmP00MM8 = new Object[] {
				new ParDef("AV15CacheRepository__Id",GXType.Int32,9,0) ,
				new ParDef("AV44TokenToFinish",GXType.LongVarChar,9216,3072){ChkEmpty=true}
				} ;
				 Object[] prmP00MM9;
				 // P00MM9 updates the same rows that P00MM8 selects, with the end date added in
				 // front.
				 prmP00MM9 = new Object[] {
				new ParDef("SesEndDate",GXType.DateTime,10,5) ,
				new ParDef("AV15CacheRepository__Id",GXType.Int32,9,0) ,
				new ParDef("AV44TokenToFinish",GXType.LongVarChar,9216,3072){ChkEmpty=true}
				} ;
				 Object[] prmP00MM10;
				 // P00MM10 and P00MM11 both match SesExtToken against AV43TokenParentIP.
				 prmP00MM10 = new Object[] {
				new ParDef("AV15CacheRepository__Id",GXType.Int32,9,0) ,
				new ParDef("AV43TokenParentIP",GXType.VarChar,120,0){ChkEmpty=true}
				} ;
				 Object[] prmP00MM11;
				 prmP00MM11 = new Object[] {
				new ParDef("AV15CacheRepository__Id",GXType.Int32,9,0) ,
				new ParDef("AV43TokenParentIP",GXType.VarChar,120,0){ChkEmpty=true}
				} ;
				 Object[] prmP00MM12;
				 // P00MM12 updates by repository id and session token with no status condition,
				 // unlike P00MM5 and P00MM6.
				 prmP00MM12 = new Object[] {
				new ParDef("SesEndDate",GXType.DateTime,10,5) ,
				new ParDef("AV75Sessions_1_repositoryid",GXType.Int32,9,0) ,
				new ParDef("AV76Sessions_2_token",GXType.VarChar,120,0){ChkEmpty=true}
				} ;
				// The "SELECT * FROM (... ORDER BY ...) WHERE rownum <= 1" wrappers (Oracle
				// syntax) return only the first row in key order. P00MM5 skips rows already at 'F'
				// or 'R', and P00MM6 touches only 'A' rows. P00MM10 changes the status without
				// setting an end date, and P00MM11 finds 'F' rows whose end date equals the fixed
				// date literal in the query.
				def= new CursorDef[] {
					new CursorDef("P00MM2", "SELECT * FROM (SELECT SesAppId, SesExtToken, RepId, UserGUID, SesToken FROM \"Session\" WHERE (RepId = :AV15CacheRepository__Id and SesExtToken = :AV44TokenToFinish) AND (SesAppId = :AV23GAME_1Application_1Id) ORDER BY RepId, SesExtToken) WHERE rownum <= 1 ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00MM2,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P00MM3", "SELECT SesAppId, SesToken, RepId, SesExtToken, UserGUID FROM \"Session\" WHERE (RepId = :AV75Sessions_1_repositoryid and SesToken = :AV76Sessions_2_token) AND (SesAppId = :AV23GAME_1Application_1Id) ORDER BY RepId, SesToken ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00MM3,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P00MM4", "SELECT * FROM (SELECT SesSts, SesAppId, SesExtToken, RepId, SesToken FROM \"Session\" WHERE (RepId = :AV15CacheRepository__Id and SesExtToken = :AV52ServerToken) AND (SesAppId = :AV23GAME_1Application_1Id) AND (SesSts <> N'F' and SesSts <> N'R') ORDER BY RepId, SesExtToken) WHERE rownum <= 1 ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00MM4,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P00MM5", "UPDATE \"Session\" SET SesEndDate=:SesEndDate, SesSts='F', SesRefreshToken=''  WHERE (RepId = :AV75Sessions_1_repositoryid and SesToken = :AV76Sessions_2_token) AND (SesSts <> N'F' and SesSts <> N'R')", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00MM5)
					,new CursorDef("P00MM6", "UPDATE \"Session\" SET SesEndDate=:SesEndDate, SesSts='F', SesRefreshToken=''  WHERE (RepId = :AV75Sessions_1_repositoryid and SesToken = :AV76Sessions_2_token) AND (SesSts = N'A')", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00MM6)
					,new CursorDef("P00MM7", "SELECT SesSts, SesToken, RepId, SesExtToken FROM \"Session\" WHERE (RepId = :AV75Sessions_1_repositoryid and SesToken = :AV76Sessions_2_token) AND (SesSts = N'F') ORDER BY RepId, SesToken ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00MM7,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P00MM8", "SELECT * FROM (SELECT SesExtToken2, SesSts, RepId, SesToken, SesAutTypeName, UserGUID, SesAppId FROM \"Session\" WHERE (RepId = :AV15CacheRepository__Id) AND (SesSts = N'A') AND (SesExtToken2 = :AV44TokenToFinish) ORDER BY RepId) WHERE rownum <= 1 ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00MM8,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P00MM9", "UPDATE \"Session\" SET SesEndDate=:SesEndDate, SesSts='F', SesRefreshToken=''  WHERE (RepId = :AV15CacheRepository__Id) AND (SesSts = N'A') AND (SesExtToken2 = :AV44TokenToFinish)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00MM9)
					,new CursorDef("P00MM10", "UPDATE \"Session\" SET SesSts='F'  WHERE (RepId = :AV15CacheRepository__Id) AND (SesExtToken = :AV43TokenParentIP) AND (SesSts = N'A')", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00MM10)
					,new CursorDef("P00MM11", "SELECT * FROM (SELECT SesJson, SesEndDate, SesSts, SesExtToken, RepId, SesToken, SesAppId, SesURL FROM \"Session\" WHERE (RepId = :AV15CacheRepository__Id and SesExtToken = :AV43TokenParentIP) AND ((SesEndDate = TO_DATE('0001-01-01', 'YYYY-MM-DD'))) AND (SesSts = N'F') ORDER BY RepId, SesExtToken) WHERE rownum <= 1 ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00MM11,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P00MM12", "UPDATE \"Session\" SET SesEndDate=:SesEndDate, SesSts='F'  WHERE RepId = :AV75Sessions_1_repositoryid and SesToken = :AV76Sessions_2_token", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00MM12)
				};
			}
		}

		/// <summary>
		/// Copies the current row of a selecting cursor into the caller's one-element typed arrays,
		/// in the exact order of the SELECT columns. Update cursors have no case, so the call
		/// leaves the buffers untouched.
		/// </summary>
		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			switch ( cursor )
			{
					// P00MM2: SesAppId, SesExtToken, RepId, UserGUID and SesToken. Each wasNull
					// slot follows the read of its own column, so a null SesAppId sets buf[1] to
					// true.
					case 0 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((string[]) buf[2])[0] = rslt.getString(2, 120);
					((int[]) buf[3])[0] = rslt.getInt(3);
					((string[]) buf[4])[0] = rslt.getString(4, 40);
					((bool[]) buf[5])[0] = rslt.wasNull(4);
					((string[]) buf[6])[0] = rslt.getString(5, 120);
					break;
					// P00MM3 reads the same five columns as case 0 but in a different order, so
					// buf[4] is SesExtToken and buf[5] is UserGUID.
					case 1 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((string[]) buf[2])[0] = rslt.getString(2, 120);
					((int[]) buf[3])[0] = rslt.getInt(3);
					((string[]) buf[4])[0] = rslt.getString(4, 120);
					((string[]) buf[5])[0] = rslt.getString(5, 40);
					((bool[]) buf[6])[0] = rslt.wasNull(5);
					break;
					// P00MM4: SesSts is read as a one-character string ahead of SesAppId, so the
					// buffer slots shift relative to case 0.
					case 2 :
					((string[]) buf[0])[0] = rslt.getString(1, 1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((string[]) buf[3])[0] = rslt.getString(3, 120);
					((int[]) buf[4])[0] = rslt.getInt(4);
					((string[]) buf[5])[0] = rslt.getString(5, 120);
					break;
					// P00MM7 (index 5): no null flags are kept for these four columns.
					case 5 :
					((string[]) buf[0])[0] = rslt.getString(1, 1);
					((string[]) buf[1])[0] = rslt.getString(2, 120);
					((int[]) buf[2])[0] = rslt.getInt(3);
					((string[]) buf[3])[0] = rslt.getString(4, 120);
					break;
					// P00MM8 (index 6): seven columns in SELECT order. SesExtToken2 and
					// SesURL-style columns use getVarchar with no length, while fixed columns pass
					// their width.
					case 6 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((string[]) buf[2])[0] = rslt.getString(2, 1);
					((int[]) buf[3])[0] = rslt.getInt(3);
					((string[]) buf[4])[0] = rslt.getString(4, 120);
					((string[]) buf[5])[0] = rslt.getString(5, 60);
					((bool[]) buf[6])[0] = rslt.wasNull(5);
					((string[]) buf[7])[0] = rslt.getString(6, 40);
					((bool[]) buf[8])[0] = rslt.wasNull(6);
					((long[]) buf[9])[0] = rslt.getLong(7);
					((bool[]) buf[10])[0] = rslt.wasNull(7);
					break;
					// P00MM11 (index 9): SesJson is read as long text and SesEndDate as a
					// date-time.
					case 9 :
					((string[]) buf[0])[0] = rslt.getLongVarchar(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((DateTime[]) buf[2])[0] = rslt.getGXDateTime(2);
					((string[]) buf[3])[0] = rslt.getString(3, 1);
					((string[]) buf[4])[0] = rslt.getString(4, 120);
					((int[]) buf[5])[0] = rslt.getInt(5);
					((string[]) buf[6])[0] = rslt.getString(6, 120);
					((long[]) buf[7])[0] = rslt.getLong(7);
					((bool[]) buf[8])[0] = rslt.wasNull(7);
					((string[]) buf[9])[0] = rslt.getVarchar(8);
					break;
			}
		}

		public override string getDataStoreName( )
		{
			return "GAM";
		}
	}

}
