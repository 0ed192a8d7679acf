/*
 * Delivers a one-time password to a user and reports the outcome as an error list and a success
 * flag. When the authentication type's OTP settings carry a send-code event GUID, ExecutePrivate
 * passes the code to that event subscription through S121. Otherwise S111 builds an email from
 * localized or configured text and sends it. Both routines write into the shared Errors and
 * isSendOK fields, which execute copies to its out parameters after ExecutePrivate returns. When
 * repository tracing is enabled, the inputs and the final errors are written as status messages.
 */
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Programs.genexussecuritycommon;
using System;
namespace GeneXus.Security.API
{
	public class gamotpsendcode : GXProcedure
	{
		/// <summary>
		/// Standalone entry: creates its own context and marks itself as main, so cleanup also
		/// closes that context's connections.
		/// </summary>
		public gamotpsendcode( )
		{
			context = new GxContext();
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}
		/// <summary>
		/// Runs inside the caller's context; with IsMain false, cleanup leaves those connections
		/// open for the caller.
		/// </summary>
		public gamotpsendcode( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}
		public void execute( SdtCacheRepository aP0_CacheRepository ,
		                     SdtCacheRepository_Authentication aP1_AuthenticationType ,
		                     SdtApplicationSDT aP2_Application ,
		                     SdtUserSDT aP3_User ,
		                     SdtOneTimePasswordSDT aP4_OneTimePassword ,
		                     out GXBaseCollection<SdtErrorSDT> aP5_Errors ,
		                     out bool aP6_isSendOK )
		{
			this.AV10CacheRepository = aP0_CacheRepository;
			this.AV9AuthenticationType = aP1_AuthenticationType;
			this.AV8Application = aP2_Application;
			this.AV19User = aP3_User;
			this.AV17OneTimePassword = aP4_OneTimePassword;
			this.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			this.AV21isSendOK = false ;
			// initialize replaces Errors with a fresh empty collection again, so on this path the
			// list starts empty before ExecutePrivate runs.
			initialize();
			ExecutePrivate();
			aP5_Errors=this.AV12Errors;
			aP6_isSendOK=this.AV21isSendOK;
		}

		/// <summary>
		/// Same call, but it returns isSendOK directly while the errors still come back through the
		/// out parameter.
		/// </summary>
		public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
		                        SdtCacheRepository_Authentication aP1_AuthenticationType ,
		                        SdtApplicationSDT aP2_Application ,
		                        SdtUserSDT aP3_User ,
		                        SdtOneTimePasswordSDT aP4_OneTimePassword ,
		                        out GXBaseCollection<SdtErrorSDT> aP5_Errors )
		{
			execute(aP0_CacheRepository, aP1_AuthenticationType, aP2_Application, aP3_User, aP4_OneTimePassword, out aP5_Errors, out aP6_isSendOK);
			return AV21isSendOK ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
		                           SdtCacheRepository_Authentication aP1_AuthenticationType ,
		                           SdtApplicationSDT aP2_Application ,
		                           SdtUserSDT aP3_User ,
		                           SdtOneTimePasswordSDT aP4_OneTimePassword ,
		                           out GXBaseCollection<SdtErrorSDT> aP5_Errors ,
		                           out bool aP6_isSendOK )
		{
			this.AV10CacheRepository = aP0_CacheRepository;
			this.AV9AuthenticationType = aP1_AuthenticationType;
			this.AV8Application = aP2_Application;
			this.AV19User = aP3_User;
			this.AV17OneTimePassword = aP4_OneTimePassword;
			this.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			this.AV21isSendOK = false ;
			SubmitImpl();
			aP5_Errors=this.AV12Errors;
			aP6_isSendOK=this.AV21isSendOK;
		}

		protected override void ExecutePrivate( )
		{
			if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+++GAMOTPSendCode ====== START ---") ;
				context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Trim( StringUtil.Str( AV10CacheRepository.gxTpr_Id, 9, 0))) ;
				context.StatusMessage( "GAMTrace-Parm2:"+AV9AuthenticationType.ToJSonString(false, true)) ;
			}
			AV21isSendOK = false ;
			// A non-blank event GUID selects the event route, with trailing spaces ignored; a
			// blank or spaces-only value falls back to email.
			if ( ! string.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Otp.gxTpr_Eventsendcode)) )
			{
				/* Execute user subroutine: 'PROCESSWITHWEBEVENT' */
				S121 ();
				if ( returnInSub )
				{
					cleanup();
					return;
				}
			}
			else
			{
				/* Execute user subroutine: 'PROCESSWITHEMAIL' */
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					return;
				}
			}
			if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-OTP &Errors:"+AV12Errors.ToJSonString( false)) ;
				context.StatusMessage( "GAMTrace-==++-GAMOTPSendCode ====== END !!!") ;
			}
			cleanup();
		}

		protected void S111( )
		{
			/* 'PROCESSWITHEMAIL' Routine */
			returnInSub = false ;
			new usergetlanguageculturebyguid(context ).execute(  AV19User.gxTpr_Guid, out  AV27LanguageCulture) ;
			new authenticationtypegetemailtext(context ).execute(  "OTP",  AV27LanguageCulture,  AV9AuthenticationType.gxTpr_Name, out  AV16MailMessageSubject, out  AV23MailMessageBody, out  AV12Errors) ;
			// Localized texts take priority, and the authentication type's configured subject and
			// HTML body are used only when the lookup returns them blank.
			if ( string.IsNullOrEmpty(StringUtil.RTrim( AV16MailMessageSubject)) )
			{
				AV16MailMessageSubject = StringUtil.Trim( AV9AuthenticationType.gxTpr_Otp.gxTpr_Mailmessagesubject) ;
			}
			if ( string.IsNullOrEmpty(StringUtil.RTrim( AV23MailMessageBody)) )
			{
				AV23MailMessageBody = StringUtil.Trim( AV9AuthenticationType.gxTpr_Otp.gxTpr_Mailmessagebodyhtml) ;
			}
			AV22TextToRepalceSubject = StringUtil.Trim( AV8Application.gxTpr_Name) ;
			// The body is substituted only when both %1 and %2 appear. %1 becomes the trimmed
			// application name, and %2 is passed in as itself so it stays in place. For example,
			// "Code for %1: %2" with application "Portal" becomes "Code for Portal: %2". A body
			// that holds only %1 is left unchanged here.
			AV24PosCode = (short)(StringUtil.StringSearch( AV23MailMessageBody, "%1", 1)) ;
			if ( AV24PosCode > 0 )
			{
				AV25PosCode2 = (short)(StringUtil.StringSearch( AV23MailMessageBody, "%2", 1)) ;
				if ( AV25PosCode2 > 0 )
				{
					AV23MailMessageBody = StringUtil.Format( AV23MailMessageBody, StringUtil.Trim( AV8Application.gxTpr_Name), "%2", "", "", "", "", "", "", "");
				}
			}
			// The trimmed code and the application name go to the sender as the body and subject
			// replacement texts.
			AV26TextToRepalceBody = StringUtil.Trim( AV17OneTimePassword.gxTpr_Code) ;
				// Errors is an out argument here, so the sender's list replaces the one from the
				// email-text lookup, and success depends only on the send producing no errors.
				new gamsendemail(context ).execute(  AV10CacheRepository,  "OTP",  AV20OLDUserEmail,  AV19User,  AV16MailMessageSubject,  AV23MailMessageBody,  AV22TextToRepalceSubject,  AV26TextToRepalceBody, out  AV12Errors) ;
				if ( AV12Errors.Count == 0 )
				{
					AV21isSendOK = true;
				}
		}

		protected void S121( )
		{
			/* 'PROCESSWITHWEBEVENT' Routine */
			returnInSub = false ;
			// The payload carries the application id, user GUID and code, and it is serialized to
			// JSON as the input of the user-otp-sendcode event.
			AV18OTPEventSubscriptionSDT.gxTpr_Applicationid = AV8Application.gxTpr_Id;
			AV18OTPEventSubscriptionSDT.gxTpr_Userguid = AV19User.gxTpr_Guid;
			AV18OTPEventSubscriptionSDT.gxTpr_Otpcode = AV17OneTimePassword.gxTpr_Code;
			AV14ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
			AV14ExecuteEventSubscriptions_IN.gxTpr_Guid = StringUtil.Trim( AV9AuthenticationType.gxTpr_Otp.gxTpr_Eventsendcode);
			AV14ExecuteEventSubscriptions_IN.gxTpr_Event = "user-otp-sendcode";
			AV14ExecuteEventSubscriptions_IN.gxTpr_Input_json = AV18OTPEventSubscriptionSDT.ToJSonString( false, true);
			new executeeventsubscriptionguid(context ).execute(  AV10CacheRepository,  AV14ExecuteEventSubscriptions_IN, out  AV13EventOutput, out  AV15isEventOK) ;
			// A failed call adds error 445. A successful call with blank output counts as sent.
			// Any non-blank output is a failure: it is added as the ErrorSDT it parses into, or
			// else as error 446, whose message embeds the trimmed output text.
			if ( AV15isEventOK )
			{
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV13EventOutput)) )
				{
					AV11Error = new SdtErrorSDT(context);
					if ( AV11Error.FromJSonString(AV13EventOutput, null) )
					{
						AV12Errors.Add(AV11Error, 0);
					}
					else
					{
						AV11Error = new SdtErrorSDT(context);
						AV11Error.gxTpr_Code = 446;
						AV11Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code), StringUtil.Trim( AV13EventOutput), "", "", "", "", "", "", "", "");
						AV12Errors.Add(AV11Error, 0);
					}
				}
				else
				{
					AV21isSendOK = true;
				}
			}
			else
			{
				AV11Error = new SdtErrorSDT(context);
				AV11Error.gxTpr_Code = 445;
				AV11Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
				AV12Errors.Add(AV11Error, 0);
			}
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

		/// <summary>
		/// Resets every working field so that a reused instance starts without strings or objects
		/// left from an earlier run.
		/// </summary>
		public override void initialize( )
		{
			AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV27LanguageCulture = "" ;
			AV16MailMessageSubject = "" ;
			AV23MailMessageBody = "" ;
			AV22TextToRepalceSubject = "" ;
			AV26TextToRepalceBody = "" ;
			AV20OLDUserEmail = "" ;
			AV18OTPEventSubscriptionSDT = new SdtOTPEventSubscriptionSDT(context);
			AV14ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
			AV13EventOutput = "" ;
			AV11Error = new SdtErrorSDT(context);
		}

		private short AV24PosCode ;
		private short AV25PosCode2 ;
		private string AV27LanguageCulture ;
		private string AV16MailMessageSubject ;
		private string AV13EventOutput ;
		private bool AV21isSendOK ;
		private bool returnInSub ;
		private bool AV15isEventOK ;
		private string AV23MailMessageBody ;
		private string AV22TextToRepalceSubject ;
		private string AV26TextToRepalceBody ;
		private string AV20OLDUserEmail ;
		private SdtCacheRepository AV10CacheRepository ;
		private SdtCacheRepository_Authentication AV9AuthenticationType ;
		private SdtApplicationSDT AV8Application ;
		private SdtUserSDT AV19User ;
		private SdtOneTimePasswordSDT AV17OneTimePassword ;
		private GXBaseCollection<SdtErrorSDT> AV12Errors ;
		private SdtOTPEventSubscriptionSDT AV18OTPEventSubscriptionSDT ;
		private SdtExecuteEventSubscriptions_IN AV14ExecuteEventSubscriptions_IN ;
		private SdtErrorSDT AV11Error ;
		private GXBaseCollection<SdtErrorSDT> aP5_Errors ;
		private bool aP6_isSendOK ;
	}

}
