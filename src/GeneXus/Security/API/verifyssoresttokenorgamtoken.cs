/*
 * Decides whether an external token is acceptable, either as a standard GAM token or as a special
 * SSO REST token. A blank token is rejected. A token accepted by isgamstandartoken is accepted at
 * once, and any other token goes to gamspecialtokenisssorest, whose flag becomes the answer. When
 * the repository enables tracing and debug logging is on, the outcome is written as an End_Method
 * entry.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Mail;
using GeneXus.XML;
using GeneXus.Encryption;
using GeneXus.Http.Client;
using GeneXus.Data.NTier;
using System.Web;
using System.Web.SessionState;
namespace GeneXus.Security.API
{
	public class verifyssoresttokenorgamtoken : GXProcedure
	{
		public verifyssoresttokenorgamtoken( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public verifyssoresttokenorgamtoken( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_ExternalToken ,
                           out bool aP2_isOK )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV9ExternalToken = aP1_ExternalToken;
			this.AV11isOK = false ;
			initialize();
			ExecutePrivate();
			aP2_isOK=this.AV11isOK;
		}

		public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                string aP1_ExternalToken )
		{
			// Returns the flag; the aP2_isOK field only receives the out value.
			execute(aP0_CacheRepository, aP1_ExternalToken, out aP2_isOK);
			return AV11isOK ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                   string aP1_ExternalToken ,
                                   out bool aP2_isOK )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV9ExternalToken = aP1_ExternalToken;
			this.AV11isOK = false ;
			SubmitImpl();
			aP2_isOK=this.AV11isOK;
		}

		protected override void ExecutePrivate( )
		{
			// Starts false, so a blank token, which skips both checks, yields false.
			AV11isOK = false;
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9ExternalToken)) )
			{
				// The standard check runs first, and the special-token check runs only when it
				// fails.
				if ( new isgamstandartoken(context).executeUdp( AV9ExternalToken) )
				{
					AV11isOK = true;
				}
				else
				{
					// Only the last out value, the acceptance flag, sets the result. The server
					// token, SSO REST token and token array it also returns are kept in fields and
					// not used further here.
					new gamspecialtokenisssorest(context ).execute( AV9ExternalToken, out  AV12ServerToken, out  AV13TokenSSORest, out  AV10GAMArraySpecialToken, out  AV11isOK) ;
				}
			}
			if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
			{
				if ( new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled() )
				{
					AV14GAMDictionary = new SdtGAMDictionary(context);
					// Only the flag is logged, not the token.
					AV14GAMDictionary.set("isOK", AV11isOK);
					new GeneXus.Core.genexus.common.SdtLog(context).write("End_Method", "$genexus.security.api." + AV15Pgmname, 5, AV14GAMDictionary.tojsonstring());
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
			AV12ServerToken = "";
			AV13TokenSSORest = "";
			AV10GAMArraySpecialToken = new GxSimpleCollection<string>();
			AV14GAMDictionary = new SdtGAMDictionary(context);
			AV15Pgmname = "";
			// Feeds the trace topic, giving $genexus.security.api.VerifySSORestTokenOrGAMToken.
			AV15Pgmname = "VerifySSORestTokenOrGAMToken";
		}

		private string AV15Pgmname ;
		private bool AV11isOK ;
		private string AV9ExternalToken ;
		private string AV12ServerToken ;
		private string AV13TokenSSORest ;
		private SdtCacheRepository AV8CacheRepository ;
		private GxSimpleCollection<string> AV10GAMArraySpecialToken ;
		private SdtGAMDictionary AV14GAMDictionary ;
		private bool aP2_isOK ;
	}

}
