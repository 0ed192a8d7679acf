/*
 * Runs one session operation of the GAM session API, chosen by the Mode string of the session
 * parameter (AV43SessionPar) and run against the cached repository (AV13CacheRepository).
 * ExecutePrivate first gathers the request context: IP address, browser id, current time and URL.
 * It then settles the session type and device id, and calls S193 when the session has no token
 * yet. After that it dispatches to a per-mode subroutine, such as S111 for GET or S131 for LOGIN.
 * The subroutines share state through fields, mainly AV39Session, AV15Errors, AV64doCommit and the
 * returnInSub flag, which the caller checks after each call. After dispatch, AV64doCommit decides
 * between commit, which also fires login and logout event subscriptions, and rollback.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using GeneXus.Security.API;
using GeneXus.Core.genexus.client;
using GeneXus.Programs.genexussecuritycommon;
using GeneXus.Programs;
using GeneXus.Mail;
namespace GeneXus.Security.API {
   public partial class gamsessionapi : GXProcedure
   {
      /// <summary>
      /// The order of steps matters. The context values and the session type are stored in fields
      /// before the dispatch because the subroutines read them from there. Commit or rollback and
      /// the login events come only after the chosen subroutine has set AV64doCommit and
      /// AV15Errors.
      /// </summary>
      protected override void ExecutePrivate( )
      {
         // Tracing is on for any positive Enabletracing value. Token values are never written to
         // the trace: each is shown as "***" when present and as empty otherwise.
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            this.context.StatusMessage( "GAMTrace-==+++GAMSessionAPI ====== START  ---");
            this.context.StatusMessage( "GAMTrace-Parm1:" + StringUtil.Trim( StringUtil.Str( AV13CacheRepository.gxTpr_Id, 9, 0)));
            this.context.StatusMessage( "GAMTrace-Parm2:" + AV43SessionPar.ToJSonString(false, true) + ":");
            new gamgetstacktrace(context ).execute( ) ;
         }
         // Both flags invert negative options on the parameter. Notusewebsession true means the
         // web session is not saved, and Notforsereloadsession true means user roles are not
         // reloaded. They are read only here, so later changes to the parameter, such as the one
         // S111 makes, do not change AV136 or AV137.
         if ( AV43SessionPar.gxTpr_Notusewebsession )
         {
            AV137isSaveWebSession = false;
         }
         else
         {
            AV137isSaveWebSession = true;
         }
         if ( AV43SessionPar.gxTpr_Notforsereloadsession )
         {
            AV136isLoadUserRoles = false;
         }
         else
         {
            AV136isLoadUserRoles = true;
         }
         // doCommit starts false. Unless some step sets it, every data store change made during
         // this call is rolled back at the end.
         AV64doCommit = false;
         AV35RepositoryId = AV13CacheRepository.gxTpr_Id;
         new gamreturncurrentipaddress(context).execute( out  AV20IPAddress) ;
         new gamreturncurrentbrowserid(context).execute( out  AV12BrowserId) ;
         AV29OpeSystemId = 0;
         // AV27Now is the one timestamp used for this call: lastaccess, ended and last
         // authentication all take it. It is also passed by ref to gamgeneratetoken, which may
         // change it.
         AV27Now = DateTimeUtil.Now( context);
         new gamreturncurrenturl(context).execute( out  AV8CurrentURL) ;
         AV66SessionType = AV43SessionPar.gxTpr_Type;
         // Device detection, S471 and the login URL swap are skipped for LOGINFROMADMIN and
         // CHKGIVTOKEN, so for those modes the session type stays exactly as passed in.
         if ( ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINFROMADMIN") != 0 ) && ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "CHKGIVTOKEN") != 0 ) )
         {
            new gamaccessfromdevice(context).execute( out  AV78OauthToken, out  AV132AppClientID, out  AV80isFromDevice) ;
            // A detected device forces type 3 even if the caller passed 1. A non-device request
            // with type 0 becomes type 1. A non-device request with type 3 keeps type 3.
            if ( AV80isFromDevice )
            {
               AV66SessionType = 3;
            }
            else
            {
               if ( 0==AV66SessionType )
               {
                  AV66SessionType = 1;
               }
            }
            // A detected device takes its id from AV70ClientInformation. Without one, the
            // parameter's Deviceid is used only when the caller asked for type 3; otherwise
            // AV71DeviceId is left unchanged.
            if ( AV80isFromDevice )
            {
               AV71DeviceId = StringUtil.Trim( AV70ClientInformation.gxTpr_Id);
            }
            else
            {
               if ( AV66SessionType == 3 )
               {
                  AV71DeviceId = StringUtil.Trim( AV43SessionPar.gxTpr_Deviceid);
               }
            }
            if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
            {
               this.context.StatusMessage( "GAMTrace-&SessionType:" + StringUtil.Str( AV66SessionType, 2, 0));
               this.context.StatusMessage( "GAMTrace-&Session.Type:" + StringUtil.Str( AV39Session.gxTpr_Type, 2, 0) + context.GetMessage( "   &Session.Token:", "") + (String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) ? "" : "***"));
               this.context.StatusMessage( "GAMTrace-&isFromDevice:" + StringUtil.BoolToStr( AV80isFromDevice) + context.GetMessage( "   &OauthToken:", "") + (String.IsNullOrEmpty(StringUtil.RTrim( AV78OauthToken)) ? "" : "***"));
            }
            S471 ();
            // returnInSub is the early-exit signal from a subroutine. When it is set, the
            // procedure cleans up and returns at once, skipping the mode dispatch and the commit
            // or rollback below.
            if ( returnInSub )
            {
               cleanup();
               return;
            }
            // For logins through remote GAM, the URL recorded is the parameter's Loginurl rather
            // than the URL of the current request.
            if ( AV43SessionPar.gxTpr_Logingamremote )
            {
               AV8CurrentURL = AV43SessionPar.gxTpr_Loginurl;
            }
         }
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            this.context.StatusMessage( "GAMTrace-&RepositoryGUID:" + StringUtil.Trim( AV13CacheRepository.gxTpr_Guid));
            this.context.StatusMessage( "GAMTrace-&SessionPar.AccessToken:" + (String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Accesstoken)) ? "" : "***") + ":");
            this.context.StatusMessage( "GAMTrace-&SessionPar.ExternalToken:" + (String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Externaltoken)) ? "" : "***") + ":");
         }
         // StringUtil.Substring is 1-based, so this keeps at most the first 1024 characters; a
         // 1500-character URL, for example, is cut to 1024.
         AV8CurrentURL = StringUtil.Substring( AV8CurrentURL, 1, 1024);
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            this.context.StatusMessage( "GAMTrace-&Session IN:" + AV39Session.ToJSonString(false, true));
         }
         // S193 runs only when the session has no token. As in the device check above, CHKGIVTOKEN
         // is excluded.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) && ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "CHKGIVTOKEN") != 0 ) )
         {
            S193 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
            if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
            {
               this.context.StatusMessage( "GAMTrace-&Session:" + AV39Session.ToJSonString(false, true));
            }
         }
         // The dispatch compares the mode with StrCmp, an exact match. A mode that matches no
         // branch does no work here and goes straight to the final commit or rollback, with
         // whatever doCommit earlier steps left.
         if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "GET") == 0 )
         {
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
         }
         else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGIN") == 0 )
         {
            S131 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
         }
         else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINFROMADMIN") == 0 )
         {
            S311 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
         }
         else if ( ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "DATACOMPLETE") == 0 ) || ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "MUSTCHANGEPWD") == 0 ) )
         {
            S321 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
         }
         else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINFROMTMP") == 0 )
         {
            S331 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
         }
         else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINTEMP") == 0 )
         {
            S341 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
         }
         else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "OTPGENERATE") == 0 )
         {
            S361 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
         }
         else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "OTPVALID") == 0 )
         {
            S371 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
         }
         else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "OTPFAILED") == 0 )
         {
            // OTPFAILED reuses S121, the same check that GET and the type 1 LOGIN path run first.
            S121 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
         }
         else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINFAILED") == 0 )
         {
            S381 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
         }
         else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "NEW") == 0 )
         {
            S391 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
         }
         else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "READ") == 0 )
         {
            S441 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
            // A session loaded by S441 (one with a non-empty token) is also checked against the
            // web session. Because AV15Errors is an out argument here, its content is replaced by
            // the result of this check.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
            {
               new gamvalidwebsessionsession(context ).execute(  AV13CacheRepository, false, AV137isSaveWebSession, ref  AV39Session, out  AV15Errors) ;
            }
         }
         else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "VALID") == 0 )
         {
            S401 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
         }
         else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "CHECK") == 0 )
         {
            S411 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
         }
         else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "CHKGIVTOKEN") == 0 )
         {
            S421 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
         }
         else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "FINISH") == 0 )
         {
            S431 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
         }
         else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "REFRESHTOK") == 0 )
         {
            S181 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
         }
         else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "GETANOSES") == 0 )
         {
            // GETANOSES is handled by S451, which the error path below also calls.
            S451 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
         }
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            this.context.StatusMessage( "GAMTrace-End case &Errors:" + AV15Errors.ToJSonString(false));
         }
         // Error follow-up looks only at the first error; collections are 1-based, so Item(1) is
         // the first entry. Codes 400 and 410 are left as they are.
         if ( AV15Errors.Count > 0 )
         {
            if ( ( AV15Errors.Item(1).gxTpr_Code == 400 ) || ( AV15Errors.Item(1).gxTpr_Code == 410 ) )
            {
            }
            else
            {
               // Any other first error on a type 1 session outside GETANOSES, READ and LOGINFAILED
               // runs S451 and then saves the web session. Errors from the save go to AV16Errors2,
               // so they are not added to AV15Errors.
               if ( ( AV66SessionType == 1 ) && ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "GETANOSES") != 0 ) && ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "READ") != 0 ) && ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINFAILED") != 0 ) )
               {
                  S451 ();
                  if ( returnInSub )
                  {
                     cleanup();
                     return;
                  }
                  new gamsavewebsessionsession(context ).execute(  AV13CacheRepository, AV137isSaveWebSession, AV39Session, out  AV16Errors2) ;
               }
            }
         }
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            this.context.StatusMessage( "GAMTrace-&doCommit:" + StringUtil.BoolToStr( AV64doCommit));
         }
         // The commit happens whenever doCommit is set, even if AV15Errors is not empty. Login and
         // logout events fire only on a run that left no errors.
         if ( AV64doCommit )
         {
            context.CommitDataStores( "gamsessionapi", pr_default);
            if ( AV15Errors.Count == 0 )
            {
               // A successful LOGIN, LOGINFROMTMP or OTPVALID publishes a repository-login event
               // carrying the session as JSON. When the event call succeeds, a second commit
               // stores what its subscribers wrote.
               if ( ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGIN") == 0 ) || ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINFROMTMP") == 0 ) || ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "OTPVALID") == 0 ) )
               {
                  AV95ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
                  AV95ExecuteEventSubscriptions_IN.gxTpr_Event = "repository-login";
                  AV95ExecuteEventSubscriptions_IN.gxTpr_Input_json = AV39Session.ToJSonString(false, true);
                  new executeeventsubscriptions(context ).execute(  AV13CacheRepository, AV95ExecuteEventSubscriptions_IN, out  AV105EventOutput, out  AV96isEventOK) ;
                  if ( AV96isEventOK )
                  {
                     context.CommitDataStores( "gamsessionapi", pr_default);
                     // Non-empty event output is parsed as an ErrorSDT. The login counts as
                     // rejected only if Code is non-zero and Message is also non-empty; output
                     // with code 5 and an empty message still reaches S481.
                     if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV105EventOutput)) )
                     {
                        AV131isEventLogin = true;
                        AV14Error = new SdtErrorSDT(context);
                        AV14Error.FromJSonString(AV105EventOutput, null);
                        if ( ( AV14Error.gxTpr_Code != 0 ) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV14Error.gxTpr_Message)) )
                        {
                           AV131isEventLogin = false;
                        }
                        // Rejecting the login ends the session: lastaccess and ended are set to
                        // now and the status to "R".
                        if ( ! AV131isEventLogin )
                        {
                           AV39Session.gxTpr_Lastaccess = AV27Now;
                           AV39Session.gxTpr_Ended = AV27Now;
                           AV39Session.gxTpr_Status = "R";
                           if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
                           {
                              this.context.StatusMessage( "GAMTrace-Login error by user Event.:" + StringUtil.Trim( AV105EventOutput) + "==>" + StringUtil.BoolToStr( AV131isEventLogin));
                              this.context.StatusMessage( "GAMTrace-&Session:" + AV39Session.ToJSonString(false, true));
                           }
                           AV163Sessions_1_repositoryid = AV35RepositoryId;
                           AV164Sessions_2_token = AV39Session.gxTpr_Token;
                           // Statement 0 gets now twice, then the repository id and the token. The
                           // Session smart cache is then marked as updated before the commit.
                           pr_default.execute(0, new Object[] {AV27Now, AV27Now, AV163Sessions_1_repositoryid, AV164Sessions_2_token});
                           pr_default.close(0);
                           pr_default.SmartCacheProvider.SetUpdated("Session") ;
                           context.CommitDataStores( "gamsessionapi", pr_default);
                           // After the commit, S451 runs and the web session and its cookie are
                           // deleted. The subscriber's error is then added to AV15Errors, so the
                           // caller sees the rejection.
                           S451 ();
                           if ( returnInSub )
                           {
                              cleanup();
                              return;
                           }
                           new gamdeletewebsessionandcookie(context ).execute(  AV13CacheRepository, false) ;
                           AV15Errors.Add(AV14Error, 0);
                        }
                        else
                        {
                           // S481 runs for an accepted login whether or not the subscribers
                           // returned output. It does not run when the event call itself reports
                           // failure.
                           S481 ();
                           if ( returnInSub )
                           {
                              cleanup();
                              return;
                           }
                        }
                     }
                     else
                     {
                        S481 ();
                        if ( returnInSub )
                        {
                           cleanup();
                           return;
                        }
                     }
                  }
               }
               else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "FINISH") == 0 )
               {
                  // FINISH publishes a repository-logout event. Unlike the login event, its output
                  // is not inspected; it is only committed when the call succeeds.
                  AV95ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
                  AV95ExecuteEventSubscriptions_IN.gxTpr_Event = "repository-logout";
                  AV95ExecuteEventSubscriptions_IN.gxTpr_Input_json = AV39Session.ToJSonString(false, true);
                  new executeeventsubscriptions(context ).execute(  AV13CacheRepository, AV95ExecuteEventSubscriptions_IN, out  AV105EventOutput, out  AV96isEventOK) ;
                  if ( AV96isEventOK )
                  {
                     context.CommitDataStores( "gamsessionapi", pr_default);
                  }
               }
            }
         }
         else
         {
            // Without doCommit, every data store change made during this call is discarded.
            context.RollbackDataStores( "gamsessionapi", pr_default);
         }
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            this.context.StatusMessage( "GAMTrace-&Session:" + AV39Session.ToJSonString(false, true));
            this.context.StatusMessage( "GAMTrace-&Errors.:" + AV15Errors.ToJSonString(false));
            this.context.StatusMessage( "GAMTrace-==++-GAMSessionAPI ====== END !!!");
         }
         cleanup();
      }

      /// <summary>
      /// GET runs the S121 check and then revalidates the existing session by its token, depending
      /// on the session type.
      /// </summary>
      protected void S111( )
      {
         // Each subroutine clears returnInSub on entry, so a flag left by an earlier call does not
         // end it.
         returnInSub = false;
         S121 ();
         if (returnInSub) return;
         if ( AV15Errors.Count == 0 )
         {
            AV66SessionType = AV39Session.gxTpr_Type;
            AV52User = AV39Session.gxTpr_User;
            AV49Token = AV39Session.gxTpr_Token;
            // Setting this on the parameter does not change AV136isLoadUserRoles, which was
            // computed at the start and is the value passed to the validation below.
            AV43SessionPar.gxTpr_Notforsereloadsession = true;
            // A type 1 session is revalidated only when it is flagged as stored in the database
            // (Sessionindb). Session types other than 1 and 3 get no validation here.
            if ( AV66SessionType == 1 )
            {
               if ( AV39Session.gxTpr_Sessionindb )
               {
                  new gamvalidalivesessionbytokenindb(context ).execute( ref  AV13CacheRepository, AV136isLoadUserRoles, AV137isSaveWebSession, false, AV49Token, ref  AV64doCommit, ref  AV39Session, out  AV15Errors) ;
               }
            }
            else if ( AV66SessionType == 3 )
            {
               // A type 3 session needs a real user. An empty GUID, or the repository's anonymous
               // user GUID, produces error 104, with its text looked up from the error domain, and
               // the validation is skipped.
               if ( ( String.IsNullOrEmpty(StringUtil.RTrim( AV52User.gxTpr_Guid)) ) || ( StringUtil.StrCmp(AV52User.gxTpr_Guid, AV13CacheRepository.gxTpr_Anonymoususerguid) == 0 ) )
               {
                  AV14Error = new SdtErrorSDT(context);
                  AV14Error.gxTpr_Code = 104;
                  AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
                  AV15Errors.Add(AV14Error, 0);
               }
               if ( AV15Errors.Count == 0 )
               {
                  // The out argument replaces AV15Errors with the validation result. AV64doCommit
                  // is passed by ref, so the validation can request the final commit.
                  new gamvalidalivesessionbytokenindb(context ).execute( ref  AV13CacheRepository, AV136isLoadUserRoles, AV137isSaveWebSession, false, AV49Token, ref  AV64doCommit, ref  AV39Session, out  AV15Errors) ;
               }
            }
         }
      }

      /// <summary>
      /// LOGIN prepares anti-fixation, then fills the session for a type 1 or type 3 login. When no
      /// errors remain, it records the user's last authentication.
      /// </summary>
      protected void S131( )
      {
         returnInSub = false;
         // A property cannot be passed by ref, so Isloginfromgamremote goes through GXt_boolean3.
         // It is written back after gamantifixationinit may have changed it.
         GXt_boolean3 = AV43SessionPar.gxTpr_Isloginfromgamremote;
         new gamantifixationinit(context ).execute(  AV13CacheRepository, ref  GXt_boolean3) ;
         AV43SessionPar.gxTpr_Isloginfromgamremote = GXt_boolean3;
         AV139SesSharedData = AV43SessionPar.gxTpr_Shareddata;
         if ( AV66SessionType == 1 )
         {
            S121 ();
            if (returnInSub) return;
            // The type 1 path continues only when S121 reported no errors.
            if ( AV15Errors.Count == 0 )
            {
               AV52User = AV43SessionPar.gxTpr_User;
               AV39Session.gxTpr_Idtoken = AV43SessionPar.gxTpr_Idtoken;
               new gamgetuserroles(context ).execute(  AV13CacheRepository, AV52User, out  AV37Roles) ;
               AV39Session.gxTpr_Initialproperties = AV43SessionPar.gxTpr_Sessionjson.gxTpr_Initialproperties;
               // When Tokenssorest is given, the SSO REST token is built by the server-side
               // procedure from the session token, the parent token and that value. Otherwise it
               // is built from the external token by the client-side procedure. GXt_char1 is a
               // scratch out variable shared by both calls.
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Sessionjson.gxTpr_Tokenssorest)) )
               {
                  new gamgenerateexternaltokenssorestserver(context ).execute(  AV13CacheRepository, AV39Session.gxTpr_Token, AV43SessionPar.gxTpr_Parenttoken, AV43SessionPar.gxTpr_Sessionjson.gxTpr_Tokenssorest, out  GXt_char1) ;
                  AV39Session.gxTpr_Ssoresttoken = GXt_char1;
               }
               else
               {
                  new gamgenerateexternaltokenssorestclient(context ).execute(  AV13CacheRepository, AV43SessionPar.gxTpr_Externaltoken, out  GXt_char1) ;
                  AV39Session.gxTpr_Ssoresttoken = GXt_char1;
               }
               // The domain step runs only when S141 left no errors and the repository enables
               // integrated security by domain with a mode of exactly "server". Its out argument
               // replaces AV15Errors.
               S141 ();
               if (returnInSub) return;
               if ( AV15Errors.Count == 0 )
               {
                  if ( AV13CacheRepository.gxTpr_Integratedsecuritybydomainenable && ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Integratedsecuritybydomainmode, "server") == 0 ) )
                  {
                     new gamintegratedsecuritybydomaingenerate(context ).execute(  AV13CacheRepository, AV39Session, out  AV15Errors) ;
                  }
               }
               // S151 runs whenever S121 passed, even if S141 or the domain step has added errors
               // since.
               S151 ();
               if (returnInSub) return;
            }
         }
         else if ( AV66SessionType == 3 )
         {
            // The type 3 path takes the user GUID from the parameter before S161 runs. If S161
            // leaves no errors but Loginoauthonestep is off, this branch does nothing more.
            AV54UserGUID = AV43SessionPar.gxTpr_User.gxTpr_Guid;
            S161 ();
            if (returnInSub) return;
            if ( AV15Errors.Count == 0 )
            {
               if ( AV43SessionPar.gxTpr_Loginoauthonestep )
               {
                  S171 ();
                  if (returnInSub) return;
                  // An existing session token is kept, and a new one is generated only when the
                  // session has none. The argument 115 is passed as it stands, and AV27Now goes by
                  // ref.
                  if ( String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
                  {
                     new gamgeneratetoken(context ).execute(  AV13CacheRepository, 115, ref  AV27Now, out  AV49Token) ;
                  }
                  else
                  {
                     AV49Token = AV39Session.gxTpr_Token;
                  }
                  // The session gets status "A" and copies of the parameter's application,
                  // external token, expiry, refresh token and id token fields, plus the device id
                  // found earlier. All of this is set before the SSO token and S141.
                  AV39Session.gxTpr_Status = "A";
                  AV39Session.gxTpr_Token = AV49Token;
                  AV39Session.gxTpr_Applicationid = AV43SessionPar.gxTpr_Applicationid;
                  AV39Session.gxTpr_Initialdeviceid = AV71DeviceId;
                  AV39Session.gxTpr_Initialproperties = AV43SessionPar.gxTpr_Sessionjson.gxTpr_Initialproperties;
                  AV39Session.gxTpr_Externaltoken = AV43SessionPar.gxTpr_Externaltoken;
                  AV39Session.gxTpr_Externalexpires = AV43SessionPar.gxTpr_Externalexpires;
                  AV39Session.gxTpr_Externalrefreshtoken = AV43SessionPar.gxTpr_Externalrefreshtoken;
                  AV39Session.gxTpr_Idtoken = AV43SessionPar.gxTpr_Idtoken;
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Sessionjson.gxTpr_Tokenssorest)) )
                  {
                     new gamgenerateexternaltokenssorestserver(context ).execute(  AV13CacheRepository, AV39Session.gxTpr_Token, AV43SessionPar.gxTpr_Parenttoken, AV43SessionPar.gxTpr_Sessionjson.gxTpr_Tokenssorest, out  GXt_char1) ;
                     AV39Session.gxTpr_Ssoresttoken = GXt_char1;
                  }
                  else
                  {
                     new gamgenerateexternaltokenssorestclient(context ).execute(  AV13CacheRepository, AV43SessionPar.gxTpr_Externaltoken, out  GXt_char1) ;
                     AV39Session.gxTpr_Ssoresttoken = GXt_char1;
                  }
                  S141 ();
                  if (returnInSub) return;
               }
            }
         }
         // Last authentication is stored for AV52User's GUID, with AV27Now, only when AV15Errors
         // is empty at this point. The type 1 branch assigns AV52User from the parameter; the type
         // 3 branch leaves it as earlier steps set it.
         if ( AV15Errors.Count == 0 )
         {
            new gamupdateuserlastauthentication(context ).execute(  AV52User.gxTpr_Guid, AV27Now) ;
         }
      }

   }

}
