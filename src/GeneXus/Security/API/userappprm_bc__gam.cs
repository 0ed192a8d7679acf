/*
 * Serves as a helper for the data store named "GAM" that defines no cursors, so it returns no
 * cursors and reads no results.
 */
using System;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;

namespace GeneXus.Security.API
{
	public class userappprm_bc__gam : DataStoreHelperBase , IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[0];
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// The empty definition array is built on the first call and then shared by every
			// instance through the static field.
			if ( def == null )
			{
				 def = new CursorDef[0];
			}
		}

		public  void getResults( int cursor ,
		                         IFieldGetter rslt ,
		                         Object[] buf )
		{
			// There are no cases, so any cursor number leaves buf untouched.
			switch ( cursor )
			{
			}
		}

		public override string getDataStoreName( )
		{
			return "GAM";
		}

		public userappprm_bc__gam( )
		{
		}

		void GeneXus.Data.NTier.IDataStoreHelper.setParameters( int occurrence ,  GeneXus.Data.NTier.IFieldSetter stmt ,  object[] parms )
		{
			base.setParameters(occurrence, stmt, parms);
		}
	}

}
