/*
 * Declares a data store helper named "GAM" that defines no cursors, so it exposes no queries and
 * reads no results.
 */
using System;
using System.Xml.Serialization;
using System.ServiceModel;

namespace GeneXus.Security.API
{
	public class usermemrole_bc__gam : GeneXus.Data.NTier.DataStoreHelperBase , GeneXus.Data.NTier.IDataStoreHelper
	{

		/// <summary>
		/// Static, so every instance shares one definition array, which is built on first use.
		/// </summary>
		private static GeneXus.Data.NTier.ADO.CursorDef[] def;
		public GeneXus.Data.NTier.ICursor[] getCursors( )
		{
			// Makes sure the shared definitions exist, then returns a new empty cursor array on
			// each call.
			cursorDefinitions();
			return new GeneXus.Data.NTier.ADO.Cursor[] {  };
		}

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 def = new GeneXus.Data.NTier.ADO.CursorDef[] {  };
			}
		}

		public void getResults( int cursor ,  GeneXus.Data.NTier.IFieldGetter rslt ,  Object[] buf )
		{
		}
		public override string getDataStoreName( )
		{
			return "GAM";
		}

		void GeneXus.Data.NTier.IDataStoreHelper.setParameters( int cursor ,  GeneXus.Data.NTier.IFieldSetter stmt ,  Object[] parms )

		{
			// Hands parameter binding to the base class unchanged.
			base.setParameters(cursor, stmt, parms);
		}

	}
}
