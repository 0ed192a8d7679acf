/*
 * Validates the sign-in request of an external or identity-provider login and stores the resulting
 * state. ExecutePrivate sets the provider type, passes the requested scopes through
 * gamapplicationvalidscopes for the application, optionally logs the state and checks the PKCE
 * method and challenge. Only when no errors have been collected does it save the state through
 * gamstateidpapi with "set". The state object is passed by ref and filled in place. The error
 * collection returned is the one produced by the last procedure called.
 */
using System.Web;
using System.Web.Security;
using GeneXus;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Mail;
using GeneXus.Metadata;
using GeneXus.Notifications;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Search;
using GeneXus.Security;
using GeneXus.Security.API.Widgets;
using GeneXus.Services;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Web.Security;
namespace GeneXus.Security.API
{
	public class setapistateidpparsignin : GXProcedure
	{
		/// <summary>
		/// The standalone constructor owns a fresh context, so cleanup closes its connections.
		/// </summary>
		public setapistateidpparsignin( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Shares the caller's context, and IsMain false keeps the caller's connections open.
		/// </summary>
		public setapistateidpparsignin( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 SdtGAMExternalAuthenticatinInputSDT aP1_GAMExternalAuthenticatinInputSDT ,
							 ref SdtAPIStateIDPParSDT aP2_APIStateIDPParSDT ,
							 out GXBaseCollection<SdtErrorSDT> aP3_Errors )
		{
			this.AV9CacheRepository = aP0_CacheRepository;
			this.AV12GAMExternalAuthenticatinInputSDT = aP1_GAMExternalAuthenticatinInputSDT;
			this.AV8APIStateIDPParSDT = aP2_APIStateIDPParSDT;
			// A fresh collection on each call, so errors from an earlier call on this instance are
			// not carried over.
			this.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			initialize();
			ExecutePrivate();
			aP2_APIStateIDPParSDT=this.AV8APIStateIDPParSDT;
			aP3_Errors=this.AV10Errors;
		}

		public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
														 SdtGAMExternalAuthenticatinInputSDT aP1_GAMExternalAuthenticatinInputSDT ,
														 ref SdtAPIStateIDPParSDT aP2_APIStateIDPParSDT )
		{
			// The aP3_Errors field serves as the out target, and the method returns AV10Errors,
			// which holds the same collection.
			execute(aP0_CacheRepository, aP1_GAMExternalAuthenticatinInputSDT, ref aP2_APIStateIDPParSDT, out aP3_Errors);
			return AV10Errors ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   SdtGAMExternalAuthenticatinInputSDT aP1_GAMExternalAuthenticatinInputSDT ,
								   ref SdtAPIStateIDPParSDT aP2_APIStateIDPParSDT ,
								   out GXBaseCollection<SdtErrorSDT> aP3_Errors )
		{
			this.AV9CacheRepository = aP0_CacheRepository;
			this.AV12GAMExternalAuthenticatinInputSDT = aP1_GAMExternalAuthenticatinInputSDT;
			this.AV8APIStateIDPParSDT = aP2_APIStateIDPParSDT;
			this.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			// Hands the run to the base class's SubmitImpl instead of calling initialize and
			// ExecutePrivate directly.
			SubmitImpl();
			aP2_APIStateIDPParSDT=this.AV8APIStateIDPParSDT;
			aP3_Errors=this.AV10Errors;
		}

		protected override void ExecutePrivate( )
		{
			// The two flags are checked in this order, so when both are set the type ends as 2.
			if ( AV12GAMExternalAuthenticatinInputSDT.gxTpr_Isidentityprovider )
			{
				AV8APIStateIDPParSDT.gxTpr_Idptype = 1;
			}
			if ( AV12GAMExternalAuthenticatinInputSDT.gxTpr_Scope_gam_idp )
			{
				AV8APIStateIDPParSDT.gxTpr_Idptype = 2;
			}
			AV14Scope = AV12GAMExternalAuthenticatinInputSDT.gxTpr_Parm_scope;
			// The scope string is passed by ref and may come back rewritten. The out error
			// collection replaces AV10Errors, so scope failures become the errors that the later
			// checks test.
			new GeneXus.Security.API.gamapplicationvalidscopes(context ).execute( AV9CacheRepository,  AV12GAMExternalAuthenticatinInputSDT.gxTpr_Application,  "web", ref  AV14Scope, out  AV11GAMApplicationValidScopes_SDT, out  AV10Errors) ;
			AV8APIStateIDPParSDT.gxTpr_Scopeallow = AV11GAMApplicationValidScopes_SDT;
			AV8APIStateIDPParSDT.gxTpr_Scopeslist = AV14Scope;
			// Logging needs both repository tracing above zero and debug enabled. It records the
			// state before the PKCE fields are added, and it runs even when scope validation
			// failed.
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				if ( new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled() )
				{
					AV16GAMDictionary = new SdtGAMDictionary(context);
					AV16GAMDictionary.set("APIStateIDPParSDT", AV8APIStateIDPParSDT);
					new GeneXus.Core.genexus.common.SdtLog(context).write("Start_Method", "$genexus.security.api." + AV17Pgmname, 5, AV16GAMDictionary.tojsonstring());
				}
			}
			// Any scope error skips both the PKCE check and the save, leaving the state unsaved.
			if ( AV10Errors.Count == 0 )
			{
				AV15ValidApplicationOAuth20ProtocolSDT.gxTpr_Code_method = AV12GAMExternalAuthenticatinInputSDT.gxTpr_Parm_pkce_method;
				AV15ValidApplicationOAuth20ProtocolSDT.gxTpr_Code_challange = AV12GAMExternalAuthenticatinInputSDT.gxTpr_Parm_pkce_challenge;
				// The PKCE values are copied to the state only if this check returns true. Its out
				// errors again replace AV10Errors.
				if ( new GeneXus.Security.API.validapplicationoauth20protocol(context).executeUdp( AV9CacheRepository, AV12GAMExternalAuthenticatinInputSDT.gxTpr_Application, 1, AV15ValidApplicationOAuth20ProtocolSDT, out AV10Errors) )
				{
					AV8APIStateIDPParSDT.gxTpr_Pkce_method = AV12GAMExternalAuthenticatinInputSDT.gxTpr_Parm_pkce_method;
					AV8APIStateIDPParSDT.gxTpr_Pkce_challange = AV12GAMExternalAuthenticatinInputSDT.gxTpr_Parm_pkce_challenge;
				}
				// If the PKCE check reported errors, the save is skipped. A false result with no
				// errors still saves, just without the PKCE fields.
				if ( AV10Errors.Count == 0 )
				{
					new GeneXus.Security.API.gamstateidpapi(context ).execute( AV9CacheRepository,  "set", ref  AV8APIStateIDPParSDT, out  AV10Errors) ;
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
			// Resets the working fields before each run. AV17Pgmname ends as the program's name,
			// which the log entry uses.
			AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV14Scope = "";
			AV11GAMApplicationValidScopes_SDT = new SdtGAMApplicationValidScopes_SDT(context);
			AV16GAMDictionary = new SdtGAMDictionary(context);
			AV17Pgmname = "";
			AV15ValidApplicationOAuth20ProtocolSDT = new SdtValidApplicationOAuth20ProtocolSDT(context);
			AV17Pgmname = "SetAPIStateIDPParSignin";
		}

		private string AV17Pgmname ;
		private string AV14Scope ;
		private SdtCacheRepository AV9CacheRepository ;
		private SdtGAMExternalAuthenticatinInputSDT AV12GAMExternalAuthenticatinInputSDT ;
		private SdtAPIStateIDPParSDT AV8APIStateIDPParSDT ;
		private SdtAPIStateIDPParSDT aP2_APIStateIDPParSDT ;
		private GXBaseCollection<SdtErrorSDT> AV10Errors ;
		private SdtGAMApplicationValidScopes_SDT AV11GAMApplicationValidScopes_SDT ;
		private SdtGAMDictionary AV16GAMDictionary ;
		private SdtValidApplicationOAuth20ProtocolSDT AV15ValidApplicationOAuth20ProtocolSDT ;
		private GXBaseCollection<SdtErrorSDT> aP3_Errors ;
	}

}
