/*
 * Supplies an empty data-store helper for the "GAM" store, with no cursors and no result reading,
 * and passes parameter setting on to the base class.
 */
using System;

using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;

namespace GeneXus.Security.API
{
	public class securitypolicy_bc__gam : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions( );
			return new Cursor[0]  ;
		}

		private static CursorDef[] def ;
		private void cursorDefinitions( )
		{
			// The array is static, so it is built once and shared by all instances.
			if ( def == null )
			{
				 def = new CursorDef[0] ;
			}
		}

		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
		}

		public override string getDataStoreName( )
		{
			return "GAM";
		}

		/// <summary>
		/// Calls through the interface reach the base class's parameter handling.
		/// </summary>
		void IDataStoreHelper.setParameters(int af, IFieldSetter ag, Object[] ah)
		{
			base.setParameters(af, ag, ah);
		}

	}

}
