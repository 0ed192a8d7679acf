/*
 * Supplies a data store helper named "GAM" that declares no cursors, so cursor lookup returns an
 * empty array and reading results does nothing.
 */
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using GeneXus.Security.API;
using System;
namespace GeneXus.Security.API
{
	/// <summary>
	/// repositoryconnection_bc__gam
	/// </summary>
	public class repositoryconnection_bc__gam : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 };
		}

		private void cursorDefinitions()
		{
			// The static def array is built once and shared by all instances; later calls keep the
			// existing empty array.
			if ( def == null )
			{
				def = new CursorDef[] {
				};
			}
		}

		public void getResults( int cursor ,
							   IFieldGetter rslt ,
							   Object[] buf )
		{
		}

		void GeneXus.Data.NTier.IDataStoreHelper.setParameters( int cursor ,
															   IFieldSetter stmt ,
															   Object[] buf )
		{
			// Forwards the interface call unchanged to setParameters.
			setParameters(cursor, stmt, buf);
		}
		public override String getDataStoreName( )
		{
			return "GAM";

		}
		private static CursorDef[] def;
	}
}
