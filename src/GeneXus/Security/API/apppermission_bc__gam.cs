/*
 * Serves the "GAM" data store with no cursors: it builds an empty cursor table once and returns an
 * empty cursor list, so result reads have nothing to fill.
 */
using System;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API {
	public class apppermission_bc__gam : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		private static GeneXus.Data.NTier.ADO.CursorDef[] def;
		public GeneXus.Data.NTier.ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new GeneXus.Data.NTier.ADO.Cursor[]{ };
		}

		public void getResults( int cursor ,
		 GeneXus.Data.NTier.IFieldGetter rslt ,
		 Object[] buf )
		{
		}

		public override string getDataStoreName( )
		{
			return "GAM";
		}

		private void cursorDefinitions( )
		{
			// def is static, so the empty table is built once and shared by every instance.
			if ( def == null )
			{
				def = new GeneXus.Data.NTier.ADO.CursorDef[] {
				};
			}
		}

		public apppermission_bc__gam() {}
		/// <summary>
		/// Explicit interface member that forwards its arguments unchanged to setParameters on this
		/// object.
		/// </summary>
		void GeneXus.Data.NTier.IDataStoreHelper.setParameters( int cursor ,
		 GeneXus.Data.NTier.IFieldSetter rslt ,
		 Object[] buf )
		{
			this.setParameters( cursor ,
			rslt ,
			buf );
		}

	}
}
