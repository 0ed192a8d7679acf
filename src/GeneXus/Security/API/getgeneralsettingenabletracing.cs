/*
 * Sets the tracing level of a general-settings object from the first available of three sources. A
 * positive environment log level always wins, even over settings that are already loaded.
 * Otherwise, only when the object is not yet loaded, a cached JSON copy of the general settings is
 * used, and failing that the first SysPar row whose lowercased id is 'enabletracing'. The second
 * class defines that single query and copies its row into the buffers registered in initialize.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.Application;
using GeneXus.Search;
using GeneXus.Mail;
using GeneXus.Metadata;
namespace GeneXus.Security.API
{
public class getgeneralsettingenabletracing : GXProcedure
{
	public getgeneralsettingenabletracing( )
	{
		context = new GxContext( );
		DataStoreUtil.LoadDataStores( context);
		// Both stores are looked up, but the query helper below names its store "GAM".
		dsGAM = context.GetDataStore("GAM");
		dsDefault = context.GetDataStore("Gam");
		IsMain = true;
		context.SetDefaultTheme("Modern", false);
	}

	public getgeneralsettingenabletracing( IGxContext context )
	{
		this.context = context;
		IsMain = false;
		dsGAM = context.GetDataStore("GAM");
		dsDefault = context.GetDataStore("Gam");
	}

	public void execute( ref SdtGAMGeneralSettingSDT aP0_GAMGeneralSettingSDT )
	{
		this.AV13GAMGeneralSettingSDT = aP0_GAMGeneralSettingSDT;
		initialize();
		ExecutePrivate();
		aP0_GAMGeneralSettingSDT=this.AV13GAMGeneralSettingSDT;
	}

	/// <summary>
	/// Starts from a newly created settings object instead of one the caller supplies.
	/// </summary>
	public SdtGAMGeneralSettingSDT executeUdp( )
	{
		aP0_GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context);
		execute(ref aP0_GAMGeneralSettingSDT);
		return AV13GAMGeneralSettingSDT ;
	}

	public void executeSubmit( ref SdtGAMGeneralSettingSDT aP0_GAMGeneralSettingSDT )
	{
		this.AV13GAMGeneralSettingSDT = aP0_GAMGeneralSettingSDT;
		SubmitImpl();
		aP0_GAMGeneralSettingSDT=this.AV13GAMGeneralSettingSDT;
	}

	protected override void ExecutePrivate( )
	{
		new GeneXus.Security.API.getenvironmentloglevel(context ).execute( out  GXt_int1) ;
		AV14Environmentloglevel = GXt_int1 ;
		// Example: a level of 3 sets Enabletracing to 3 and marks the object loaded. A level of 0
		// or below moves on to the branches below.
		if ( AV14Environmentloglevel > Convert.ToDecimal( 0 ) )
		{
			// GXt_int1 is a short, so the decimal is already a whole number and the rounding
			// leaves it unchanged before the cast back.
			AV13GAMGeneralSettingSDT.gxTpr_Enabletracing = (short)(Math.Round(AV14Environmentloglevel, 18, MidpointRounding.ToEven)) ;
			AV13GAMGeneralSettingSDT.gxTpr_Issdtloaded = true ;
		}
		else if ( ! AV13GAMGeneralSettingSDT.gxTpr_Issdtloaded )
		{
			// The key is passed by ref, so gamgetcache may change it. The repository and the
			// additional name are the empty values set in initialize.
			AV10GAMCacheKey = "GeneralSettings";
			new GeneXus.Security.API.gamgetcache(context ).execute( AV9CacheRepository, "com.genexus.gam.general", AV12GAMChacheAdditionalName, ref  AV10GAMCacheKey, out  AV8Cache, out  AV11GAMCacheValue) ;
			// RTrim makes a value of only spaces count as a cache miss. A hit replaces the
			// object's contents from the JSON.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV11GAMCacheValue)) )
			{
				AV13GAMGeneralSettingSDT.FromJSonString(AV11GAMCacheValue, null);
			}
			else
			{
				/* Using cursor P00PZ2 */
				pr_default.execute(0);
				// Status 101 means no row is left. The break leaves after the first row, and the
				// query itself also returns at most one row.
				while ( (pr_default.getStatus(0) != 101) )
				{
					A36SysParId = P00PZ2_A36SysParId[0];
					A37SysParVal = P00PZ2_A37SysParVal[0];
					// Val parses the stored text with "." as the decimal separator, for example
					// "2" gives 2. When no row exists, Enabletracing and Issdtloaded keep their
					// earlier values.
					AV13GAMGeneralSettingSDT.gxTpr_Enabletracing = (short)(Math.Round(NumberUtil.Val( A37SysParVal, "."), 18, MidpointRounding.ToEven)) ;
					AV13GAMGeneralSettingSDT.gxTpr_Issdtloaded = true ;
					/* Exiting from a For First loop. */
					if (true) break;
				}
				pr_default.close(0);
			}
		}
		cleanup();
	}

	public override void cleanup( )
	{
		CloseCursors();
		if ( IsMain )
		{
			context.CloseConnections();
		}
		ExitApp();
	}

	public override void initialize( )
	{
		AV10GAMCacheKey = "" ;
		AV11GAMCacheValue = "" ;
		AV9CacheRepository = new SdtCacheRepository(context) ;
		AV12GAMChacheAdditionalName = "" ;
		AV8Cache = new GeneXus.Utils.CacheAPI();
		P00PZ2_A36SysParId = new string[] {""} ;
		P00PZ2_A37SysParVal = new string[] {""} ;
		A36SysParId = "" ;
		A37SysParVal = "" ;
		// The arrays are registered in the order getResults fills them: buf[0] gets the id and
		// buf[1] the value, and ExecutePrivate then reads element 0 of each.
		pr_default = new DataStoreProvider(context, new GeneXus.Security.API.getgeneralsettingenabletracing__default(),
			new Object[][] {
				new Object[] {
				P00PZ2_A36SysParId, P00PZ2_A37SysParVal
				}
			}
		);
	}

	private short GXt_int1 ;
	private decimal AV14Environmentloglevel ;
	private string AV10GAMCacheKey ;
	private string A36SysParId ;
	private string A37SysParVal ;
	private string AV11GAMCacheValue ;
	private string AV12GAMChacheAdditionalName ;
	private GeneXus.Utils.CacheAPI AV8Cache ;
	private IGxDataStore dsGAM ;
	private IGxDataStore dsDefault ;
	private SdtGAMGeneralSettingSDT AV13GAMGeneralSettingSDT ;
	private SdtGAMGeneralSettingSDT aP0_GAMGeneralSettingSDT ;
	private IDataStoreProvider pr_default ;
	private string[] P00PZ2_A36SysParId ;
	private string[] P00PZ2_A37SysParVal ;
	private SdtCacheRepository AV9CacheRepository ;
}

public class getgeneralsettingenabletracing__default : DataStoreHelperBase, IDataStoreHelper
{
	public ICursor[] getCursors( )
	{
		cursorDefinitions( ) ;
		return new Cursor[] {
		new ForEachCursor(def[0])
		 } ;
	}

	private static CursorDef[] def;
	private void cursorDefinitions( )
	{
		if ( def == null )
		{
			Object[] prmP00PZ2;
			 prmP00PZ2 = new Object[] {
			} ;
			// LOWER makes the id match regardless of case, and the rownum filter on the ordered
			// subquery keeps only the first row.
			def= new CursorDef[] {
					new CursorDef("P00PZ2", "SELECT * FROM (SELECT SysParId, SysParVal FROM SysPar WHERE LOWER(SysParId) = N'enabletracing' ORDER BY SysParId) WHERE rownum <= 1 ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00PZ2,1,GxCacheFrequency.OFF,false,true )
			};
		}
	}

	public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
	{
		switch ( cursor )
		{
			// The id is read as up to 30 characters and the value as up to 254.
			case 0 :
			((string[]) buf[0])[0] = rslt.getString(1, 30);
			((string[]) buf[1])[0] = rslt.getString(2, 254);
			return;
		}
	}

	public override string getDataStoreName( )
	{
		return "GAM";
	}

}

}
