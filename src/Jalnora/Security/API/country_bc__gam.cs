using System;

namespace Jalnora.Security.API
{
	/// <summary>
	/// country_bc__gam
	/// </summary>
	public class country_bc__gam : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		/// <summary>
		/// Shared by every instance; stays null until the first getCursors call fills it.
		/// </summary>
		static GeneXus.Data.NTier.ADO.CursorDef[] def;
		public GeneXus.Data.NTier.ICursor[] getCursors( )
		{
			// Runs the lazy setup before returning; the returned array is empty, so the store
			// exposes no cursors.
			cursorDefinitions();
			return new GeneXus.Data.NTier.ADO.Cursor[] {  };
		}

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 def = new GeneXus.Data.NTier.ADO.CursorDef[] {
				  };
			}
		}

		public void getResults( int cursor ,  GeneXus.Data.NTier.IFieldGetter rslt ,  Object[] buf )
		{
		}

		public void setParameters( int cursor ,  GeneXus.Data.NTier.IFieldSetter stmt ,  Object[] parms )
		{
		}

		public string getDataStoreName( )
		{
			// Fixed store name reported to callers, the same for every instance.
			return "GAM";
		}

	}

}
