/*
 * Saves a session's external token data to the Session table. ExecutePrivate splits the external
 * token into two parts through gamexternaltokendecompose. It then runs one UPDATE from
 * gamupdateexternaltoken__default on the row whose repository id and session token match. That
 * UPDATE writes those parts, the external refresh token, its expiry and the last access time, and
 * sets the reload flag to false. cleanup then commits before closing cursors and, for an instance
 * that created its own context, connections.
 */
namespace GeneXus.Security.API
{
	using System;
        using System.Drawing.Imaging;
        using System.Xml.Serialization;
	using GeneXus.Data;
	using GeneXus.Data.ADO;
	using GeneXus.Data.NTier;
	using GeneXus.Data.NTier.ADO;
	using GeneXus.Procedure;
	using GeneXus.Utils;
	using GeneXus.Web;
	using GeneXus.Application;
   	using System.EnterpriseServices;

	public class gamupdateexternaltoken : GXProcedure
	{
		public gamupdateexternaltoken( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			dsGAM = this . context . GetDataStore ( "GAM") ;

			dsDefault = this . context . GetDataStore ( "Gam") ;
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public gamupdateexternaltoken( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context . GetDataStore ( "GAM") ;
			dsDefault = context . GetDataStore ( "Gam") ;
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
                           ref SdtSessionSDT aP1_Session )
		{
			this . AV8CacheRepository = aP0_CacheRepository;
			this . AV12Session = aP1_Session;
			initialize();
			ExecutePrivate();
			aP1_Session=this.AV12Session;
		}

		/// <summary>
		/// Returns the session instead of using a ref parameter. The value returned is whatever
		/// execute left in AV12Session.
		/// </summary>
		public SdtSessionSDT executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                       SdtSessionSDT aP1_Session )
		{
			execute(aP0_CacheRepository, ref aP1_Session);
			return AV12Session ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 ref SdtSessionSDT aP1_Session )
		{
			this . AV8CacheRepository = aP0_CacheRepository;
			this . AV12Session = aP1_Session;
			SubmitImpl();
			aP1_Session=this.AV12Session;
		}

		protected override void ExecutePrivate( )
		{
			AV9SesReload = false ;
			// Parts 2 and 3 of the external token come back through out parameters. The update
			// below writes them to SesExtToken2 and SesExtToken3.
			new GeneXus.Security.API.gamexternaltokendecompose(context ).execute(  AV12Session.gxTpr_Externaltoken, out  AV10SesExtToken2, out  AV11SesExtToken3) ;
			AV14Sessions_1_repositoryid = AV8CacheRepository.gxTpr_Id ;
			AV15Sessions_2_token = AV12Session.gxTpr_Token ;
			// Each null indicator is passed just before its value in the parameter array below,
			// pairing with one Nullable ParDef in the cursor definition. All four are false, so
			// none of these values is flagged as null.
			n1129SesExtTokenRefresh = false ;
			n1128SesExtTokenExpires = false ;
			n1127SesExtToken3 = false ;
			n1067SesExtToken2 = false ;
			/* Using cursor P00MU2 */
			pr_default.execute(0, new Object[] {n1129SesExtTokenRefresh, AV12Session.gxTpr_Externalrefreshtoken, n1128SesExtTokenExpires, AV12Session.gxTpr_Externalexpires, n1127SesExtToken3, AV11SesExtToken3, n1067SesExtToken2, AV10SesExtToken2, AV9SesReload, AV12Session.gxTpr_Lastaccess, AV14Sessions_1_repositoryid, AV15Sessions_2_token});
			// The update yields no rows, so the cursor is closed right after it runs.
			pr_default.close(0);
			// Tells the smart cache provider that the Session table has changed.
			pr_default.SmartCacheProvider.SetUpdated("Session") ;
			cleanup();
		}

		public override void cleanup( )
		{
			// The commit comes before cursors and connections are closed, so the update is
			// committed while the connection is still open.
			context.CommitDataStores("gamupdateexternaltoken",pr_default);
			CloseCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		public override void initialize( )
		{
			AV9SesReload = false ;
			AV10SesExtToken2 = "" ;
			AV11SesExtToken3 = "" ;
			AV15Sessions_2_token = "" ;
			A1129SesExtTokenRefresh = "" ;
			A1128SesExtTokenExpires = DateTime.MinValue ;
			A1127SesExtToken3 = "" ;
			A1067SesExtToken2 = "" ;
			A87SesLastAcc = DateTime.MinValue ;
			// The provider takes its cursors from gamupdateexternaltoken__default. The empty
			// buffer array fits a cursor that returns no result set.
			pr_default = new DataStoreProvider(context, new gamupdateexternaltoken__default(),
				new Object[][] {
				    new Object[] {
				    }
				}
			);
		}

		private int AV14Sessions_1_repositoryid ;
		private string AV15Sessions_2_token ;
		private DateTime A1128SesExtTokenExpires ;
		private DateTime A87SesLastAcc ;
		private bool AV9SesReload ;
		private bool n1129SesExtTokenRefresh ;
		private bool n1128SesExtTokenExpires ;
		private bool n1127SesExtToken3 ;
		private bool n1067SesExtToken2 ;
		private bool A287SesReload ;
		private string AV11SesExtToken3 ;
		private string A1127SesExtToken3 ;
		private string AV10SesExtToken2 ;
		private string A1129SesExtTokenRefresh ;
		private string A1067SesExtToken2 ;
		private IDataStoreProvider pr_default ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private SdtCacheRepository AV8CacheRepository ;
		private SdtSessionSDT AV12Session ;
}

public class gamupdateexternaltoken__default : DataStoreHelperBase, IDataStoreHelper
{
	public ICursor[] getCursors( )
	{
		cursorDefinitions();
		return new Cursor[] {
          new UpdateCursor(def[0])
         };
	}

	private static CursorDef[] def;
	private void cursorDefinitions( )
	{
		// The definitions are built once into the static def array and reused by every later
		// getCursors call.
		if ( def == null )
		{
			Object[] prmP00MU2 ;
			// The order must match the values passed to pr_default.execute: four nullable token
			// columns first, then SesReload and SesLastAcc, then the two WHERE keys.
			prmP00MU2 = new Object[] {
			new ParDef("SesExtTokenRefresh",GXType.NVarChar,2000,900){Nullable=true,ChkEmpty=true} ,
			new ParDef("SesExtTokenExpires",GXType.DateTime,10,5){Nullable=true} ,
			new ParDef("SesExtToken3",GXType.NClob,8192,2048){Nullable=true,ChkEmpty=true} ,
			new ParDef("SesExtToken2",GXType.NVarChar,1024,250){Nullable=true,ChkEmpty=true} ,
			new ParDef("SesReload",GXType.Byte,4,0) ,
			new ParDef("SesLastAcc",GXType.DateTime,10,5) ,
			new ParDef("AV14Sessions_1_repositoryid",GXType.Int32,9,0) ,
			new ParDef("AV15Sessions_2_token",GXType.NChar,120,0){ChkEmpty=true}
			} ;
			def= new CursorDef[] {
					new CursorDef("P00MU2", "UPDATE \"Session\" SET SesExtTokenRefresh=:SesExtTokenRefresh, SesExtTokenExpires=:SesExtTokenExpires, SesExtToken3=:SesExtToken3, SesExtToken2=:SesExtToken2, SesReload=:SesReload, SesLastAcc=:SesLastAcc  WHERE RepId = :AV14Sessions_1_repositoryid and SesToken = :AV15Sessions_2_token", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00MU2)
			};
		}
	}

	/// <summary>
	/// Left empty because the only cursor is an update with no result columns to read.
	/// </summary>
	public void getResults( int cursor ,
                          IFieldGetter rslt ,
                          Object[] buf )
	{
	}

	/// <summary>
	/// This helper's cursor runs against the GAM data store.
	/// </summary>
	public override string getDataStoreName( )
	{
		return "GAM";
	}
}

}
