/*
 * Describes the GAM data store with no cursors: definitions and the returned cursor array are both
 * empty, and results need no reading.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;
namespace GeneXus.Security.API
{
	public class repository_bc__gam : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Static and shared by all instances; it stays null until the first getCursors call.
		/// </summary>
		private static CursorDef[] def;
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {  };
		}

		private void cursorDefinitions( )
		{
			// Lazy initialisation, so later calls reuse the existing empty array.
			if ( def == null )
			{
				def = new CursorDef[] {  };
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
		/// Explicit implementation hands parameter binding straight to the base class.
		/// </summary>
		void IDataStoreHelper.setParameters( int cursor ,
                                                        IFieldSetter setter ,
                                                        Object[] buf )
		{
			     base.setParameters( cursor, setter, buf) ;
		}


	}
}
