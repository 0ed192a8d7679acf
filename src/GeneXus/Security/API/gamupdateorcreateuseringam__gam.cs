/*
 * Supplies a data store helper for the store named GAM that defines no cursors, so its cursor
 * lookups return empty arrays and reading results leaves the buffer unchanged.
 */
using GeneXus;
using System;

namespace GeneXus.Security.API
{
	public class gamupdateorcreateuseringam__gam : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		private static GeneXus.Data.NTier.ADO.CursorDef[] def;
		public GeneXus.Data.NTier.ICursor[] getCursors()
		{
			// Builds the shared static definition array only while it is null, so it is set once
			// and then reused; it stays empty.
			cursorDefinitions();
			return new GeneXus.Data.NTier.ADO.Cursor[] {
			};
		}

		private void cursorDefinitions()
		{
			if ( def == null )
			{
				def = new GeneXus.Data.NTier.ADO.CursorDef[] {
				};
			}
		}

		#region Surrogate methods
		void GeneXus.Data.NTier.IDataStoreHelper.setParameters( int cursor ,
				GeneXus.Data.NTier.IFieldSetter rslt ,
				Object[] buf )
		{
			this.setParameters( cursor ,
					rslt ,
					buf );
		}

		#endregion
		public void getResults( int cursor ,
				GeneXus.Data.NTier.IFieldGetter rslt ,
				Object[] buf )
		{
			// There are no cases, so any cursor number falls through and buf is left untouched.
			switch ( cursor )
			{
			}
		}

		public override String getDataStoreName( )
		{
			return "GAM";
		}

	}

}
