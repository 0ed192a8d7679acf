/*
 * Defines the two SQL queries on gam.[Session] used by gamevallogouttype and copies their rows
 * into that procedure's buffers. The first finds a matching open session, and the second reads a
 * parent session by token.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using com.genexus;

namespace GeneXus.Security.API {
	public class gamevallogouttype__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		/// <summary>
		/// Static, so the definitions are built once and shared by every instance.
		/// </summary>
		private static CursorDef[] def;
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[]{
			 new ForEachCursor(def[0])
			,new ForEachCursor(def[1])
			};
		}

		private void cursorDefinitions( )
		{
			// Definitions are created lazily on the first getCursors call.
			if ( def == null )
			{
				 Object[] prmP00VA2;
				 prmP00VA2 = new Object[] {
				new ParDef("@AV8CacheRepository__Id",GXType.Int32,9,0) ,
				new ParDef("@AV9ServerToken",GXType.NChar,120,0) ,
				new ParDef("@AV11UserGUID",GXType.NChar,40,0)
				};
				 Object[] prmP00VA3;
				 prmP00VA3 = new Object[] {
				new ParDef("@AV8CacheRepository__Id",GXType.Int32,9,0) ,
				new ParDef("@AV10ParentToken",GXType.NVarChar,9216,3072)
				};
				// P00VA2 returns at most one row: type 3 sessions whose status is not F, R or E.
				// P00VA3 matches on repository and session token only.
				def= new CursorDef[] {
					new CursorDef("P00VA2", "SELECT TOP 1 [SesType], [SesSts], [UserGUID], [SesExtToken], [RepId], [SesToken] FROM gam.[Session] WITH (NOLOCK) WHERE ([RepId] = @AV8CacheRepository__Id and [SesExtToken] = @AV9ServerToken and [UserGUID] = @AV11UserGUID) AND ([SesSts] <> 'F' and [SesSts] <> 'R' and [SesSts] <> 'E') AND ([SesType] = 3) ORDER BY [RepId], [SesExtToken], [UserGUID], [SesSts] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00VA2, 1,GxCacheFrequency.OFF ,false,true ),
					new CursorDef("P00VA3", "SELECT [SesToken], [RepId], [SesAutTypeName], [SesExtToken2], [SesExtToken3] FROM gam.[Session] WITH (NOLOCK) WHERE [RepId] = @AV8CacheRepository__Id and [SesToken] = @AV10ParentToken ORDER BY [RepId], [SesToken] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00VA3, 1,GxCacheFrequency.OFF ,true,true )
				};
			}
		}

		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
			// Buffer indexes and field lengths must match the arrays registered in
			// gamevallogouttype.initialize. Each wasNull call refers to the column read just
			// before it.
			switch ( cursor )
			{
				case 0 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((string[]) buf[1])[0] = rslt.getString(2, 1);
					((string[]) buf[2])[0] = rslt.getString(3, 40);
					((bool[]) buf[3])[0] = rslt.wasNull(3);
					((string[]) buf[4])[0] = rslt.getString(4, 120);
					((int[]) buf[5])[0] = rslt.getInt(5);
					((string[]) buf[6])[0] = rslt.getString(6, 120);
					return;
				case 1 :
					((string[]) buf[0])[0] = rslt.getString(1, 120);
					((int[]) buf[1])[0] = rslt.getInt(2);
					((string[]) buf[2])[0] = rslt.getString(3, 60);
					((bool[]) buf[3])[0] = rslt.wasNull(3);
					((string[]) buf[4])[0] = rslt.getVarchar(4);
					((bool[]) buf[5])[0] = rslt.wasNull(4);
					((string[]) buf[6])[0] = rslt.getLongVarchar(5);
					((bool[]) buf[7])[0] = rslt.wasNull(5);
					return;
			}
		}

		/// <summary>
		/// Both queries run against the GAM data store.
		/// </summary>
		public override string getDataStoreName( )
		{
			return "GAM";
		}

	}

}
