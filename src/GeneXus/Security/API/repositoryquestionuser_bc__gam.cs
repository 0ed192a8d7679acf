/*
 * Acts as a data store helper for the "GAM" store that defines no cursors, so callers get an empty
 * cursor set, nothing is read into result buffers and parameter binding is left to the base class.
 */
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Cache;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using GeneXus.Storage;
namespace GeneXus.Security.API
{
	/// <summary>
	/// DataStoreHelper for BC BC__GAM
	/// </summary>
	public class repositoryquestionuser_bc__gam : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		/// <summary>
		/// Shared by all instances and filled lazily by cursorDefinitions.
		/// </summary>
		private static GeneXus.Data.NTier.ADO.CursorDef[] def;

		public GeneXus.Data.NTier.ICursor[] getCursors()
		{
			cursorDefinitions();
			return new GeneXus.Data.NTier.ADO.Cursor[]
				{};
		}

		private void cursorDefinitions()
		{
			// Creates the empty definition array only on first call.
			if ( def == null )
			{
				def = new GeneXus.Data.NTier.ADO.CursorDef[0];
			}
		}

		public void getResults( int cursor ,GeneXus.Data.NTier.IFieldGetter rslt, object[] buf)
		{
			// No cases exist, so every cursor number leaves buf untouched.
			switch ( cursor )
			{
			}
		}

		public override string getDataStoreName()
		{
			return "GAM";
		}

		 void GeneXus.Data.NTier.IDataStoreHelper.setParameters( int cursor ,GeneXus.Data.NTier.IFieldSetter stmt, object[] parms)
		{
			 base.setParameters( cursor, stmt, parms) ;
			return  ;
		}

	}

}
