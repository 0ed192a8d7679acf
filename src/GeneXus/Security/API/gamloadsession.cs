/*
 * Loads the current GAM session for the request and completes it from the database, or clears the
 * web session and reports error 103 when no token can be found. ExecutePrivate first asks
 * gamaccessfromdevice whether the call comes from a device with an OAuth token. If it does not, or
 * if that token is blank, it reads the session stored in the web session and uses that session's
 * token. A non-blank token is passed with a set of options to gamgetsessionfromdbandcompletews,
 * which fills the session, its user and the error list returned through execute.
 */
using GeneXus;
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Metadata;
using GeneXus.Utils;

namespace GeneXus.Security.API
{
	public class gamloadsession : GXProcedure
	{
		public gamloadsession( )
		{
			DisconnectAtCleanup = true;
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// The parameter is replaced by a clone before it is stored, so this procedure runs on its
		/// own copy of the caller's context. DisconnectAtCleanup is set in both constructors.
		/// </summary>
		public gamloadsession(IGxContext context)
		{
			DisconnectAtCleanup = true;
			context = context.UtlClone();
			this.context = context;	
			IsMain = false;
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
                             out SdtSessionSDT aP1_Session ,
                             out GXBaseCollection<SdtErrorSDT> aP2_Errors )
		{
			this.AV14CacheRepository = aP0_CacheRepository;
			// Creates a new session and error list for each run; initialize then replaces both
			// with new empty objects before ExecutePrivate.
			this.AV8Session = new SdtSessionSDT(context) ;
			this.AV17Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			initialize();
			ExecutePrivate();
			aP1_Session=this.AV8Session;
			aP2_Errors=this.AV17Errors;
		}

		public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                         out SdtSessionSDT aP1_Session )
		{
			execute(aP0_CacheRepository, out aP1_Session, out aP2_Errors);
			return AV17Errors ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                   out SdtSessionSDT aP1_Session ,
                                   out GXBaseCollection<SdtErrorSDT> aP2_Errors )
		{
			this.AV14CacheRepository = aP0_CacheRepository;
			this.AV8Session = new SdtSessionSDT(context) ;
			this.AV17Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			SubmitImpl();
			aP1_Session=this.AV8Session;
			aP2_Errors=this.AV17Errors;
		}

		protected override void ExecutePrivate( )
		{
			if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+++GAMLoadSession ====== START  ---") ;
				context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Trim( StringUtil.Str( AV14CacheRepository.gxTpr_Id, 9, 0))) ;
			}
			// Returns the OAuth token, a client ID that is not used afterward, and whether the
			// request comes from a device.
			new gamaccessfromdevice(context ).execute( out  AV10OauthToken, out  AV18AppClientID, out  AV9isFromDevice) ;
			if ( AV9isFromDevice )
			{
				AV26Token = AV10OauthToken;
				// RTrim makes a token of only spaces count as blank, so the web session is used
				// instead.
				if ( string.IsNullOrEmpty(StringUtil.RTrim( AV26Token)) )
				{
					new gamreadwebsessionsession(context ).execute( out  AV8Session) ;
					AV26Token = AV8Session.gxTpr_Token;
				}
			}
			else
			{
				new gamreadwebsessionsession(context ).execute( out  AV8Session) ;
				AV26Token = AV8Session.gxTpr_Token;
			}
			if ( ! string.IsNullOrEmpty(StringUtil.RTrim( AV26Token)) )
			{
				// Describes the lookup to the called procedure: mode 1, the token found above, no
				// parent token, the current repository, repository id 0 and no user GUID.
				AV24GAMGetSessionFromDBValid_SDT.gxTpr_Sessionstatus = false;
				AV24GAMGetSessionFromDBValid_SDT.gxTpr_Sessionexpired = true;
				AV24GAMGetSessionFromDBValid_SDT.gxTpr_Updatesession = false;
				AV24GAMGetSessionFromDBValid_SDT.gxTpr_Savewebsession = false;
				AV24GAMGetSessionFromDBValid_SDT.gxTpr_Uservalid = true;
				AV24GAMGetSessionFromDBValid_SDT.gxTpr_Loaduserroles = true;
				AV23GAMGetSessionFromDBForeach_SDT.gxTpr_Sessionfromdbmode = 1;
				AV23GAMGetSessionFromDBForeach_SDT.gxTpr_Token = AV26Token;
				AV23GAMGetSessionFromDBForeach_SDT.gxTpr_Parenttoken = "";
				AV23GAMGetSessionFromDBForeach_SDT.gxTpr_Usecurrentrepository = true;
				AV23GAMGetSessionFromDBForeach_SDT.gxTpr_Usethisrepositoryid = 0;
				AV23GAMGetSessionFromDBForeach_SDT.gxTpr_Userguid = "";
				// The user is passed by ref through a temporary and written back afterward, so
				// whatever the called procedure stores in it ends up in the returned session.
				GXt_SdtUserSDT2 = AV8Session.gxTpr_User;
				new gamgetsessionfromdbandcompletews(context ).execute( AV14CacheRepository, AV23GAMGetSessionFromDBForeach_SDT, AV24GAMGetSessionFromDBValid_SDT, ref GXt_SdtUserSDT2, ref AV8Session, out AV25GAMGetSessionFromDBOutput_SDT, out AV17Errors) ;
				AV8Session.gxTpr_User = GXt_SdtUserSDT2;
			}
			else
			{
				// No token from either source: the web session and cookie are deleted (with the
				// argument false), and error 103 is added with the message that the domain gives
				// for that code.
				new gamdeletewebsessionandcookie(context ).execute( AV14CacheRepository,  false) ;
				AV16Error = new SdtErrorSDT(context);
				AV16Error.gxTpr_Code = 103;
				AV16Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context, AV16Error.gxTpr_Code);
				AV17Errors.Add(AV16Error, 0);
			}
			// The trace prints the final session and errors as JSON.
			if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-&Session:"+ AV8Session.ToJSonString(false, true)) ;
				context.StatusMessage( "GAMTrace-&Errors.:"+ AV17Errors.ToJSonString(false)) ;
				context.StatusMessage( "GAMTrace-==++-GAMLoadSession ====== END !!!") ;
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
			AV8Session = new SdtSessionSDT(context);
			AV17Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV10OauthToken = "";
			AV18AppClientID = "";
			AV26Token = "";
			AV24GAMGetSessionFromDBValid_SDT = new SdtGAMGetSessionFromDBValid_SDT(context);
			AV23GAMGetSessionFromDBForeach_SDT = new SdtGAMGetSessionFromDBForeach_SDT(context);
			GXt_SdtUserSDT2 = new SdtUserSDT(context);
			AV25GAMGetSessionFromDBOutput_SDT = new SdtGAMGetSessionFromDBOutput_SDT(context);
			AV16Error = new SdtErrorSDT(context);
		}

		private string AV10OauthToken ;
		private string AV18AppClientID ;
		private string AV26Token ;
		private bool AV9isFromDevice ;
		private SdtCacheRepository AV14CacheRepository ;
		private SdtSessionSDT AV8Session ;
		private GXBaseCollection<SdtErrorSDT> AV17Errors ;
		private SdtGAMGetSessionFromDBValid_SDT AV24GAMGetSessionFromDBValid_SDT ;
		private SdtGAMGetSessionFromDBForeach_SDT AV23GAMGetSessionFromDBForeach_SDT ;
		private SdtUserSDT GXt_SdtUserSDT2 ;
		private SdtGAMGetSessionFromDBOutput_SDT AV25GAMGetSessionFromDBOutput_SDT ;
		private SdtErrorSDT AV16Error ;
		private SdtSessionSDT aP1_Session ;
		private GXBaseCollection<SdtErrorSDT> aP2_Errors ;
	}

}
