/*
 * Sets a user's main role in one repository with a single UPDATE on UserRepository, keyed by user
 * GUID and repository id, and reports failure through an error collection. ExecutePrivate runs the
 * update cursor defined by the companion helper and treats any status other than 101 as a hit. It
 * then marks the UserRepository table as updated in the smart cache. When the status is 101, it
 * adds error code 132, with its message taken from the GAM error-message domain, so callers get an
 * empty collection on success.
 */
using System;
using GeneXus;
using GeneXus.Application;
using GeneXus.Controls;
using GeneXus.Http;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using GeneXus.Storage;
using GeneXus.WebControls;
using System.Xml.Serialization;
namespace GeneXus.Security.API
{
	public class gamsetusermainrole : GXProcedure
	{
		public gamsetusermainrole( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores(context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public gamsetusermainrole( IGxContext context )
		{
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// Each call creates a new error collection, so errors do not build up across calls on the
		/// same instance.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
                        string aP1_UserGUID ,
                        long aP2_MainRoleId ,
                        out GeneXus.Utils.GXBaseCollection<SdtErrorSDT> aP3_Errors )
                {
                        this.AV8CacheRepository = aP0_CacheRepository;
                        this.AV10UserGUID = aP1_UserGUID;
                        this.AV9MainRoleId = aP2_MainRoleId;
                        this.AV12Errors = new GXBaseCollection<SdtErrorSDT>(context, "ErrorSDT", "genexus.security") ;
                        initialize();
                        ExecutePrivate();
                        aP3_Errors=this.AV12Errors;
   }

   public GeneXus.Utils.GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                        string aP1_UserGUID ,
                        long aP2_MainRoleId )
   {
                        execute(aP0_CacheRepository, aP1_UserGUID, aP2_MainRoleId, out aP3_Errors);
                        return AV12Errors ;
                }

                public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                        string aP1_UserGUID ,
                        long aP2_MainRoleId ,
                        out GeneXus.Utils.GXBaseCollection<SdtErrorSDT> aP3_Errors )
                {
                        this.AV8CacheRepository = aP0_CacheRepository;
                        this.AV10UserGUID = aP1_UserGUID;
                        this.AV9MainRoleId = aP2_MainRoleId;
                        this.AV12Errors = new GXBaseCollection<SdtErrorSDT>(context, "ErrorSDT", "genexus.security") ;
                        SubmitImpl();
                        aP3_Errors=this.AV12Errors;
        }

		protected override void ExecutePrivate( )
		{
			// AV13GXLvl1 records whether the update matched: 0 means status 101, 1 means any other
			// status.
			AV13GXLvl1 = 0;
			// false here means the main role id is bound as a value, not as null, to the nullable
			// UserRepMainRoleId parameter.
			n503UserRepMainRoleId = false;
			/* Using cursor P00AH2 */
			pr_default.execute(0, new Object[] {n503UserRepMainRoleId, AV9MainRoleId, AV10UserGUID, AV8CacheRepository.gxTpr_Id});
			// A status of 101 after the update is read as meaning no matching user-repository row.
			if ( (pr_default.getStatus(0) != 101) )
			{
				AV13GXLvl1 = 1;
			}
			pr_default.close(0);
			// Flags UserRepository as changed for the smart cache even when no row matched, since
			// it runs before the outcome is checked.
			pr_default.SmartCacheProvider.SetUpdated("UserRepository");
			if ( AV13GXLvl1 == 0 )
			{
				AV11Error = new SdtErrorSDT(context);
				// Code 132 is what this procedure reports when no row matched; the message text is
				// looked up from the error-message domain by the same code.
				AV11Error.gxTpr_Code = 132;
				AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
				AV12Errors.Add(AV11Error, 0);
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
			AV12Errors = new GXBaseCollection<SdtErrorSDT>(context, "ErrorSDT", "genexus.security");
			AV11Error = new SdtErrorSDT(context);
			// The inner parameter array is empty because the update cursor returns no columns; the
			// helper's getResults is empty for the same reason.
			pr_default = new DataStoreProvider(context, new gamsetusermainrole__default(),
				new Object[][] {
					new Object[] {
					}
				}
			);
		}

		private short AV13GXLvl1 ;
		private long AV9MainRoleId ;
		private long A503UserRepMainRoleId ;
		private string AV10UserGUID ;
		private bool n503UserRepMainRoleId ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private SdtCacheRepository AV8CacheRepository ;
		private IDataStoreProvider pr_default ;
		private GeneXus.Utils.GXBaseCollection<SdtErrorSDT> aP3_Errors ;
		private GeneXus.Utils.GXBaseCollection<SdtErrorSDT> AV12Errors ;
		private SdtErrorSDT AV11Error ;
	}

	/// <summary>
	/// Holds the single UPDATE cursor used through pr_default in ExecutePrivate.
	/// </summary>
	public class gamsetusermainrole__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				 new UpdateCursor(def[0])
			 };
		}

		/// <summary>
		/// Static, so the definitions are built on first use and shared by all instances.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 Object[] prmP00AH2;
				 prmP00AH2 = new Object[] {
				new ParDef("UserRepMainRoleId",GXType.Number,12,0){Nullable=true} ,
				new ParDef("AV10UserGUID",GXType.NChar,40,0){ChkEmpty=true} ,
				new ParDef("AV8CacheRepository__Id",GXType.Int32,9,0)
				};
				// The UPDATE sets the role on every row that matches both the GUID and the
				// repository id; the caller reads only the cursor status afterwards.
				def= new CursorDef[] {
				    new CursorDef("P00AH2", "UPDATE UserRepository SET UserRepMainRoleId=:UserRepMainRoleId  WHERE UserGUID = :AV10UserGUID and RepId = :AV8CacheRepository__Id", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00AH2)
				};
			 }
		}

		public void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
                {
       }

       /// <summary>
       /// Sends this helper's cursor to the GAM data store.
       /// </summary>
       public override string getDataStoreName( )
       {
               return "GAM";
       }
	}

}
