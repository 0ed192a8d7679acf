/*
 * Declares a helper for the GAM data store that defines no cursors, so getCursors returns an empty
 * array and the result and parameter callbacks do nothing.
 */
namespace Jalnora.Security.API {
	using System;
	using GeneXus.Data.ADO;
	using GeneXus.Utils;
	using GeneXus.Data.NTier;
	using GeneXus.Data.NTier.ADO;
	using GeneXus.Reorg;

	public class oauthgrantuserapp_bc__gam : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		/// <summary>
		/// Static, so shared by every instance; cursorDefinitions fills it lazily with an empty
		/// array.
		/// </summary>
		private static GeneXus.Data.NTier.ADO.CursorDef[] def;
		public GeneXus.Data.NTier.ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new GeneXus.Data.NTier.ADO.Cursor[]{ };
		}

		private void cursorDefinitions()
		{
			// The null check lets later calls reuse the existing array instead of allocating a new
			// one.
			if ( def == null )
			{
				def = new GeneXus.Data.NTier.ADO.CursorDef[]{
				};
			}
		}

		public void getResults( int cursor ,
							   GeneXus.Data.NTier.IFieldGetter rslt ,
							   Object[] buf )
		{
		}

		public void setParameters( int cursor ,
								  GeneXus.Data.NTier.IFieldSetter stmt ,
								  Object[] parms )
		{
		}

		public string getDataStoreName()
		{
			return "GAM";
		}

	}

}
