/*
 * Reads the client id and repository GUID for an SSO REST call from the current HTTP request. For
 * each value, the header is tried first and the request value is the fallback. When tracing is
 * enabled and the log is at debug level, both results are written as an End_Method entry.
 * executeUdp returns the client id and passes the repository GUID back through its out parameter.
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
using GeneXus.Http.Server;
using GeneXus.Http;
namespace GeneXus.Security.API
{
	public class gamreadheaderssorest : GXProcedure
	{
		/// <summary>
		/// Standalone use: owns a new context, so cleanup closes its connections.
		/// </summary>
		public gamreadheaderssorest( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Nested use: shares the caller's context and leaves its connections open.
		/// </summary>
		public gamreadheaderssorest( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtGAMGeneralSettingSDT aP1_GAMGeneralSettingSDT ,
                           out string aP2_RepositoryGUID ,
                           out string aP3_ApplicationCliId )
		{
			this.AV9CacheRepository = aP0_CacheRepository;
			this.AV13GAMGeneralSettingSDT = aP1_GAMGeneralSettingSDT;
			// Both outputs start empty, so a caller gets empty strings when neither header nor
			// request value is present.
			this.AV11RepositoryGUID = "" ;
			this.AV8ApplicationCliId = "" ;
			initialize();
			ExecutePrivate();
			aP2_RepositoryGUID=this.AV11RepositoryGUID;
			aP3_ApplicationCliId=this.AV8ApplicationCliId;
		}

		public string executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                  SdtGAMGeneralSettingSDT aP1_GAMGeneralSettingSDT ,
                                  out string aP2_RepositoryGUID )
		{
			execute(aP0_CacheRepository, aP1_GAMGeneralSettingSDT, out aP2_RepositoryGUID, out aP3_ApplicationCliId);
			// Returns the client id; the aP3_ApplicationCliId field only receives the out value.
			return AV8ApplicationCliId ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                   SdtGAMGeneralSettingSDT aP1_GAMGeneralSettingSDT ,
                                   out string aP2_RepositoryGUID ,
                                   out string aP3_ApplicationCliId )
		{
			this.AV9CacheRepository = aP0_CacheRepository;
			this.AV13GAMGeneralSettingSDT = aP1_GAMGeneralSettingSDT;
			this.AV11RepositoryGUID = "" ;
			this.AV8ApplicationCliId = "" ;
			SubmitImpl();
			aP2_RepositoryGUID=this.AV11RepositoryGUID;
			aP3_ApplicationCliId=this.AV8ApplicationCliId;
		}

		protected override void ExecutePrivate( )
		{
			// Header names are Client_id and Repository; the fallbacks below use lowercase
			// client_id and repository.
			AV8ApplicationCliId = AV10HttpRequest.GetHeader("Client_id");
			AV11RepositoryGUID = AV10HttpRequest.GetHeader("Repository");
			// A header holding only spaces counts as absent and falls through to the request
			// value; each field falls back independently of the other.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8ApplicationCliId)) )
			{
				AV8ApplicationCliId = AV10HttpRequest.GetValue("client_id");
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV11RepositoryGUID)) )
			{
				AV11RepositoryGUID = AV10HttpRequest.GetValue("repository");
			}
			// Tracing on in either the repository or the general settings is enough. The
			// debug-level check comes next, so the dictionary is only built when it will be
			// written.
			if ( ( AV9CacheRepository.gxTpr_Enabletracing > 0 ) || ( AV13GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 ) )
			{
				if ( new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled() )
				{
					AV14GAMDictionary = new SdtGAMDictionary(context);
					AV14GAMDictionary.set("ApplicationCliId", AV8ApplicationCliId);
					AV14GAMDictionary.set("RepositoryGUID", AV11RepositoryGUID);
					// The topic is the program name prefixed with $genexus.security.api., giving
					// $genexus.security.api.GAMReadHeaderSSORest.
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
			AV11RepositoryGUID = "";
			AV8ApplicationCliId = "";
			// The request wrapper is built from this procedure's context, and both header and
			// value lookups go through it.
			AV10HttpRequest = new GxHttpRequest( context);
			AV14GAMDictionary = new SdtGAMDictionary(context);
			AV15Pgmname = "";
			// Feeds the trace topic; the empty assignment just before it does not change the
			// result.
			AV15Pgmname = "GAMReadHeaderSSORest";
		}

		private string AV11RepositoryGUID ;
		private string AV8ApplicationCliId ;
		private string AV15Pgmname ;
		private GxHttpRequest AV10HttpRequest ;
		private SdtCacheRepository AV9CacheRepository ;
		private SdtGAMGeneralSettingSDT AV13GAMGeneralSettingSDT ;
		private SdtGAMDictionary AV14GAMDictionary ;
		private string aP2_RepositoryGUID ;
		private string aP3_ApplicationCliId ;
	}

}
