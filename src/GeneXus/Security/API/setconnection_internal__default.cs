/*
 * Defines three single-row SQL queries on the GAM store and copies their columns into caller
 * buffers. The first checks that a user GUID belongs to a repository. The second finds a session
 * by token and user GUID, joined to its repository for RepGUID. The third returns the first
 * application of a repository, ordered by RepId.
 */
using System;
using System.Security;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Search;
using com.genexus;

namespace GeneXus.Security.API {
	public class setconnection_internal__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		/// <summary>
		/// Static and built once on first use, so every instance shares the same definitions.
		/// </summary>
		private static CursorDef[] def;
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[]{
			 new ForEachCursor(def[0])
			,new ForEachCursor(def[1])
			,new ForEachCursor(def[2])
			};
		}

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 Object[] prmP00L62;
				 prmP00L62 = new Object[] {
				new ParDef("@AV44Session__User__Guid",GXType.NChar,40,0) ,
				new ParDef("@AV14CacheRepository__Id",GXType.Int32,9,0)
				};
				 Object[] prmP00L63;
				 prmP00L63 = new Object[] {
				new ParDef("@AV44Session__Token",GXType.NChar,120,0) ,
				new ParDef("@AV44Session__User__Guid",GXType.NChar,40,0)
				};
				 Object[] prmP00L64;
				 prmP00L64 = new Object[] {
				new ParDef("@AV14CacheRepository__Id",GXType.Int32,9,0)
				};
				// Only the application lookup uses HARDLY_EVER caching; the user and session
				// lookups run with caching off.
				def= new CursorDef[] {
					new CursorDef("P00L62", "SELECT TOP 1 [RepId], [UserGUID] FROM gam.[UserRepository] WITH (NOLOCK) WHERE ([UserGUID] = @AV44Session__User__Guid) AND ([RepId] = @AV14CacheRepository__Id) ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00L62, 1,GxCacheFrequency.OFF ,true,true ),
					new CursorDef("P00L63", "SELECT TOP 1 T1.[RepId], T1.[UserGUID], T1.[SesToken], T2.[RepGUID] FROM (gam.[Session] T1 WITH (NOLOCK) INNER JOIN gam.[Repository] T2 WITH (NOLOCK) ON T2.[RepId] = T1.[RepId]) WHERE (T1.[SesToken] = @AV44Session__Token) AND (T1.[UserGUID] = @AV44Session__User__Guid) ORDER BY T1.[SesToken] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00L63, 1,GxCacheFrequency.OFF ,false,true ),
					new CursorDef("P00L64", "SELECT TOP 1 [RepId], [AppId] FROM gam.[Application] WITH (NOLOCK) WHERE [RepId] = @AV14CacheRepository__Id ORDER BY [RepId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00L64, 1,GxCacheFrequency.HARDLY_EVER ,false,true )
				};
			}
		}

		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
			// Buffer positions follow the column order of each query. In case 1, the null flag
			// refers to UserGUID. In case 2, AppId is read as a long into buf[1].
			switch ( cursor )
			{
				case 0 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((string[]) buf[1])[0] = rslt.getString(2, 40);
					return;
				case 1 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((string[]) buf[1])[0] = rslt.getString(2, 40);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((string[]) buf[3])[0] = rslt.getString(3, 120);
					((string[]) buf[4])[0] = rslt.getString(4, 40);
					return;
				case 2 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					return;
			}
		}

		public override string getDataStoreName( )
		{
			return "GAM";
		}

	}

}
