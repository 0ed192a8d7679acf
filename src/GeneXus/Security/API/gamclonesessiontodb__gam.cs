/*
 * Declares a data store helper for the GAM store that has no cursors. The definition array is
 * built empty once, getCursors returns an empty array, and getResults reads nothing.
 */
namespace GeneXus.Security.API{
	using System;
	using GeneXus.Data.NTier;
	using GeneXus.Data.NTier.ADO;
	public class gamclonesessiontodb__gam : DataStoreHelperBase , IDataStoreHelper
	{
	static private CursorDef[] def;
public  ICursor[] getCursors( )
	{
		cursorDefinitions();
		return new Cursor[] {
		};
	}

	private void cursorDefinitions( )
	{
		if ( def== null )
		{
			 def= new CursorDef[] {
			};
		}
	}
	public void getResults( int cursor ,
                          IFieldGetter rslt,
                          Object[] buf )
	{
	}

	public override String getDataStoreName( )
	{
		return "GAM";
	}

}
}
