/*
 * Supplies a data-store helper named "GAM" that has no cursors, so getCursors yields an empty
 * array and getResults reads no fields.
 */
namespace GeneXus.Security.API
{
	using System;
	using GeneXus.Data.ADO;
	using GeneXus.Data.NTier.ADO;
	/// <summary>
	/// eventsuscription_bc_Datastore1 ADO NET DataAccess Class
	/// </summary>
	public class eventsuscription_bc__gam : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		/// <summary>
		/// Static, so every instance shares it; cursorDefinitions sets it to an empty array on
		/// first use.
		/// </summary>
		private static CursorDef[] def;

		public GeneXus.Data.NTier.ICursor[] getCursors( )
		{
			cursorDefinitions();
			Cursor[] cursors = new Cursor[0];
			return cursors;
		}
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				def = new CursorDef [0];
			}
		}

		public override string getDataStoreName( )
		{
			return "GAM";
		}

		/// <summary>
		/// There are no cursors, so no field is ever copied into buf.
		/// </summary>
		public void getResults( int cursor, GeneXus.Data.NTier.IFieldGetter rslt, Object[] buf)
		{
		}
	}
}
