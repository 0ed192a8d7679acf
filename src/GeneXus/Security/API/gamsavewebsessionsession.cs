/*
 * Stores a GAM session as JSON in the HTTP web session under the key "GAMSession", but only when
 * the caller asks for it. The web session object is taken from the context in initialize, so
 * initialize must run before ExecutePrivate. The error collection comes back empty, because no
 * step in this procedure adds to it.
 */
using GeneXus;
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Metadata;
using GeneXus.Utils;

namespace GeneXus.Security.API
{
	public class gamsavewebsessionsession : GXProcedure
	{
		public gamsavewebsessionsession( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Shares the caller's context, so the web session read in initialize is the caller's
		/// session.
		/// </summary>
		public gamsavewebsessionsession(IGxContext context)
		{
			this.context = context;	
			IsMain = false;
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
                             bool aP1_isSaveWebSession ,
                             SdtSessionSDT aP2_Session ,
                             out GXBaseCollection<SdtErrorSDT> aP3_Errors )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV10isSaveWebSession = aP1_isSaveWebSession;
			this.AV13Session = aP2_Session;
			// initialize replaces this list with a new empty one before ExecutePrivate runs.
			this.AV9Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			initialize();
			ExecutePrivate();
			aP3_Errors=this.AV9Errors;
		}

		public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                         bool aP1_isSaveWebSession ,
                                                         SdtSessionSDT aP2_Session )
		{
			execute(aP0_CacheRepository, aP1_isSaveWebSession, aP2_Session, out aP3_Errors);
			return AV9Errors ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                   bool aP1_isSaveWebSession ,
                                   SdtSessionSDT aP2_Session ,
                                   out GXBaseCollection<SdtErrorSDT> aP3_Errors )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV10isSaveWebSession = aP1_isSaveWebSession;
			this.AV13Session = aP2_Session;
			this.AV9Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			SubmitImpl();
			aP3_Errors=this.AV9Errors;
		}

		protected override void ExecutePrivate( )
		{
			// Trace lines are written only when Enabletracing is above 0. The third one prints the
			// whole session as JSON.
			if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+++GAMSaveWebSessionSession ====== START ---") ;
				context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Trim( StringUtil.Str( AV8CacheRepository.gxTpr_Id, 9, 0))) ;
				context.StatusMessage( "GAMTrace-Parm2:"+StringUtil.BoolToStr( AV10isSaveWebSession)) ;
				context.StatusMessage( "GAMTrace-Parm3:"+ AV13Session.ToJSonString(false, true)) ;
			}
			if ( AV10isSaveWebSession )
			{
				// Overwrites any earlier value under the same key. It uses the same serialization
				// options as the trace, so the stored text matches the traced Parm3.
				AV11WebSession.Set("GAMSession", AV13Session.ToJSonString(false, true));
				if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
				{
					// Reads the value back so that the trace shows what the web session actually
					// holds.
					AV12String = AV11WebSession.Get("GAMSession");
					context.StatusMessage( "GAMTrace-&WebSession:"+AV12String) ;
				}
			}
			else
			{
				// When the flag is false, nothing is written and any value already stored stays as
				// it was.
				if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-&WebSession: Do not use websession") ;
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
			AV9Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			// Takes the session from this procedure's context.
			AV11WebSession = context.GetSession();
			AV12String = "";
		}

		private string AV12String ;
		private bool AV10isSaveWebSession ;
		private IGxSession AV11WebSession ;
		private SdtCacheRepository AV8CacheRepository ;
		private SdtSessionSDT AV13Session ;
		private GXBaseCollection<SdtErrorSDT> AV9Errors ;
		private GXBaseCollection<SdtErrorSDT> aP3_Errors ;
	}

}
