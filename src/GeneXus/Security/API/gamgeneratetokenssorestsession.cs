/*
 * Builds the SSO REST token string for a session. When a token-server value is present, the result
 * is the trimmed parent token, or the trimmed session token if there is no parent, joined to the
 * trimmed server value with "@". Otherwise, a non-blank external token is passed to
 * `gamspecialtokenisssorest`, and the external token itself is returned when that call reports it
 * as an SSO REST token. With tracing and debug logging on, the result is logged before `cleanup`.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
namespace GeneXus.Security.API 
{
	public class gamgeneratetokenssorestsession : GXProcedure
	{
		public gamgeneratetokenssorestsession( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public gamgeneratetokenssorestsession( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 string aP1_Token ,
							 string aP2_ParentToken ,
							 string aP3_TokenServerSSORest ,
							 string aP4_ExternalToken ,
							 out string aP5_SSORestToken )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV15Token = aP1_Token;
			this.AV12ParentToken = aP2_ParentToken;
			this.AV16TokenServerSSORest = aP3_TokenServerSSORest;
			this.AV9ExternalToken = aP4_ExternalToken;
			this.AV14SSORestToken = "" ;
			initialize();
			ExecutePrivate();
			aP5_SSORestToken=this.AV14SSORestToken;
		}

		/// <summary>
		/// Returns the built token directly instead of through an out parameter.
		/// </summary>
		public string executeUdp( SdtCacheRepository aP0_CacheRepository ,
								  string aP1_Token ,
								  string aP2_ParentToken ,
								  string aP3_TokenServerSSORest ,
								  string aP4_ExternalToken )
		{
			execute(aP0_CacheRepository, aP1_Token, aP2_ParentToken, aP3_TokenServerSSORest, aP4_ExternalToken, out aP5_SSORestToken);
			return AV14SSORestToken ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   string aP1_Token ,
								   string aP2_ParentToken ,
								   string aP3_TokenServerSSORest ,
								   string aP4_ExternalToken ,
								   out string aP5_SSORestToken )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV15Token = aP1_Token;
			this.AV12ParentToken = aP2_ParentToken;
			this.AV16TokenServerSSORest = aP3_TokenServerSSORest;
			this.AV9ExternalToken = aP4_ExternalToken;
			this.AV14SSORestToken = "" ;
			SubmitImpl();
			aP5_SSORestToken=this.AV14SSORestToken;
		}

		protected override void ExecutePrivate( )
		{
			// Starting empty means that any input combination not handled below returns "".
			AV14SSORestToken = "";
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV16TokenServerSSORest)) )
			{
				// A parent token takes precedence over the session token. A blank or
				// whitespace-only parent counts as absent, because `RTrim` reduces it to empty.
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV12ParentToken)) )
				{
					if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV15Token)) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV16TokenServerSSORest)) )
					{
						// Both parts are trimmed before joining. For example, token " abc " and
						// server "srv " give "abc@srv". A blank token leaves the result empty.
						AV14SSORestToken = StringUtil.Trim( AV15Token) + "@" + StringUtil.Trim( AV16TokenServerSSORest);
					}
				}
				else if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV12ParentToken)) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV16TokenServerSSORest)) )
				{
					AV14SSORestToken = StringUtil.Trim( AV12ParentToken) + "@" + StringUtil.Trim( AV16TokenServerSSORest);
				}
			}
			else if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9ExternalToken)) )
			{
				// The result field is passed here as the out argument. When the token is not an
				// SSO REST token, the procedure returns whatever that call wrote, which may not be
				// empty.
				new gamspecialtokenisssorest(context ).execute( AV9ExternalToken, out  AV13ServerToken, out  AV14SSORestToken, out  AV10GAMArraySpecialToken, out  AV11isSSORest) ;
				if ( AV11isSSORest )
				{
					// The external token is returned unchanged, not rebuilt in token@server form.
					AV14SSORestToken = AV9ExternalToken;
				}
			}
			if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
			{
				if (new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled())
				{
					AV17GAMDictionary = new SdtGAMDictionary(context);
					AV17GAMDictionary.set("SSORestToken", StringUtil.Trim( AV14SSORestToken));
					new GeneXus.Core.genexus.common.SdtLog(context).write("End_Method", "$genexus.security.api."+AV18Pgmname, 5, AV17GAMDictionary.tojsonstring());
				}
			}
			cleanup();
		}

		/// <summary>
		/// Connections are closed only when this instance created its own context.
		/// </summary>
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
			AV14SSORestToken = "";
			AV13ServerToken = "";
			AV10GAMArraySpecialToken = new GxSimpleCollection<string>();
			AV17GAMDictionary = new SdtGAMDictionary(context);
			AV18Pgmname = "";
			/* GeneXus formulas. */
			AV18Pgmname = "GAMGenerateTokenSSORestSession";
			AV18Pgmname = "GAMGenerateTokenSSORestSession";
		}

		private string AV15Token ;
		private string AV12ParentToken ;
		private string AV18Pgmname ;
		private bool AV11isSSORest ;
		private string AV9ExternalToken ;
		private string AV13ServerToken ;
		private string AV16TokenServerSSORest ;
		private string AV14SSORestToken ;
		private SdtCacheRepository AV8CacheRepository ;
		private GxSimpleCollection<string> AV10GAMArraySpecialToken ;
		private SdtGAMDictionary AV17GAMDictionary ;
		private string aP5_SSORestToken ;
	}

}
