/*
 * Supplies a data-store helper bound to the "GAM" store that defines no cursors, so getCursors
 * yields an empty array and the result and parameter hooks do nothing.
 */
using System;
namespace Jalnora.Security.API {
	#pragma warning disable 162
	public class usermemapprole_bc__gam : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		public GeneXus.Data.NTier.ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new GeneXus.Data.NTier.ADO.Cursor[] {  };
		}

		private static GeneXus.Data.NTier.ADO.CursorDef[] def;
		private void cursorDefinitions( )
		{
			// The static definition array is created once, on the first call, and then shared by
			// every instance; it holds zero entries.
			if ( def == null )
			{
				 def = new GeneXus.Data.NTier.ADO.CursorDef[0];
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

		public String getDataStoreName( )
		{
			return "GAM";
		}
	}

}
