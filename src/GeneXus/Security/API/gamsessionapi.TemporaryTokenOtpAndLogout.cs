/*
 * Carries the subroutines that create a temporary token session, finish a one-time-password login,
 * read and validate the current session, and end a session on logout. They share state through
 * instance fields: AV43SessionPar holds the incoming parameters and receives outputs such as the
 * logout URL, AV39Session is the working session, AV15Errors collects errors, and
 * AV13CacheRepository supplies repository settings. AV66SessionType selects a branch for types 1
 * and 3, and most steps run only while AV15Errors is empty. Each subroutine clears returnInSub on
 * entry and returns at once when a called subroutine set it, so an early exit climbs the whole
 * call chain.
 */
using System;
using System.Xml.Serialization;
using GeneXus;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   public partial class gamsessionapi : GXProcedure {
      /// <summary>
      /// Builds a temporary session for session type 3; session type 1 does nothing here. The user
      /// comes from the parameters, and S351 first revokes earlier tokens. Only while the error
      /// list stays empty is a new token made and the session filled with status "T" and the fields
      /// copied from the parameters, after which S141 runs.
      /// </summary>
      protected void S341( )
      {
         returnInSub = false;
         if ( AV66SessionType == 1 )
         {
         }
         else if ( AV66SessionType == 3 )
         {
            AV52User = AV43SessionPar.gxTpr_User;
            /* Execute user subroutine: 'SAVEASREVOKETEMPORALTOKEN' */
            S351( ) ;
            if ( returnInSub )
            {
               returnInSub = true;
               if (true) return;
            }
            // S351 can add error 104 for a blank or anonymous user, so this check keeps that user
            // from getting a token.
            if ( AV15Errors.Count == 0 )
            {
               // AV27Now is passed by reference, so the generator can change the time that later
               // steps in this call use.
               new gamgeneratetoken(context ).execute(  AV13CacheRepository,  115,  ref  AV27Now, out  AV49Token) ;
               AV139SesSharedData = AV43SessionPar.gxTpr_Shareddata;
               AV39Session.gxTpr_Scope = AV43SessionPar.gxTpr_Scope;
               AV39Session.gxTpr_Status = "T";
               AV39Session.gxTpr_Token = AV49Token;
               AV39Session.gxTpr_Applicationid = AV43SessionPar.gxTpr_Applicationid;
               AV39Session.gxTpr_Initialdeviceid = AV71DeviceId;
               AV39Session.gxTpr_Initialproperties = AV43SessionPar.gxTpr_Sessionjson.gxTpr_Initialproperties;
               AV39Session.gxTpr_Externaltoken = AV43SessionPar.gxTpr_Externaltoken;
               AV39Session.gxTpr_Externalrefreshtoken = AV43SessionPar.gxTpr_Externalrefreshtoken;
               AV39Session.gxTpr_Externalexpires = AV43SessionPar.gxTpr_Externalexpires;
               // When the session JSON carries an SSO REST token, the token is built on the server
               // side from the new token and the parent token. Otherwise it is built on the client
               // side from the external token.
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Sessionjson.gxTpr_Tokenssorest)) )
               {
                  new gamgenerateexternaltokenssorestserver(context ).execute(  AV13CacheRepository,  AV39Session.gxTpr_Token,  AV43SessionPar.gxTpr_Parenttoken,  AV43SessionPar.gxTpr_Sessionjson.gxTpr_Tokenssorest, out  GXt_char1) ;
                  AV39Session.gxTpr_Ssoresttoken = GXt_char1;
               }
               else
               {
                  new gamgenerateexternaltokenssorestclient(context ).execute(  AV13CacheRepository,  AV43SessionPar.gxTpr_Externaltoken, out  GXt_char1) ;
                  AV39Session.gxTpr_Ssoresttoken = GXt_char1;
               }
               S141( ) ;
               if ( returnInSub )
               {
                  returnInSub = true;
                  if (true) return;
               }
               // Checked again because S141 runs in between. Integrated security by domain runs
               // only when it is enabled and its mode compares equal to "server".
               if ( AV15Errors.Count == 0 )
               {
                  if ( AV13CacheRepository.gxTpr_Integratedsecuritybydomainenable && StringUtil.StrCmp(AV13CacheRepository.gxTpr_Integratedsecuritybydomainmode, "server") == 0 )
                  {
                     // AV15Errors is an out argument here, so the generator's result replaces the
                     // error list.
                     new gamintegratedsecuritybydomaingenerate(context ).execute(  AV13CacheRepository,  AV39Session, out  AV15Errors) ;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Prepares a one-time-password or two-factor step after the stored web session is cleared.
      /// Type 1 runs S121, then S201 and S151 while no errors appear. Type 3 first loads the user
      /// and roles into the session with S161, then ensures a token exists before running S201.
      /// </summary>
      protected void S361( )
      {
         returnInSub = false;
         // This runs before the session type is checked, so the web session and cookie are deleted
         // for every type, including types other than 1 and 3.
         new gamdeletewebsessionandcookie(context ).execute(  AV13CacheRepository,  false) ;
         AV146OneTimePasswordSDT = AV43SessionPar.gxTpr_Onetimepassword;
         if ( AV66SessionType == 1 )
         {
            // The step applies only when the authentication type is exactly "OTP" or two-factor
            // authentication is enabled; any other login skips it.
            if ( ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Authenticationtype, "OTP") == 0 ) || AV43SessionPar.gxTpr_Twofactorauthentication.gxTpr_Enable )
            {
               S121( ) ;
               if ( returnInSub )
               {
                  returnInSub = true;
                  if (true) return;
               }
               if ( AV15Errors.Count == 0 )
               {
                  S201( ) ;
                  if ( returnInSub )
                  {
                     returnInSub = true;
                     if (true) return;
                  }
                  S151( ) ;
                  if ( returnInSub )
                  {
                     returnInSub = true;
                     if (true) return;
                  }
               }
            }
         }
         else if ( AV66SessionType == 3 )
         {
            AV54UserGUID = AV43SessionPar.gxTpr_User.gxTpr_Guid;
            /* Execute user subroutine: 'LOADUSERDATAANDROLESTOWEBSESSION' */
            S161( ) ;
            if ( returnInSub )
            {
               returnInSub = true;
               if (true) return;
            }
            if ( ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Authenticationtype, "OTP") == 0 ) || AV43SessionPar.gxTpr_Twofactorauthentication.gxTpr_Enable )
            {
               // A token is generated only when the session has none, so a token the session
               // already carries is kept.
               if ( string.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
               {
                  new gamgeneratetoken(context ).execute(  AV13CacheRepository,  115,  ref  AV27Now, out  GXt_char1) ;
                  AV39Session.gxTpr_Token = GXt_char1;
               }
               // The token generator does not write AV15Errors, so this check reflects any errors
               // left by S161.
               if ( AV15Errors.Count == 0 )
               {
                  S201( ) ;
                  if ( returnInSub )
                  {
                     returnInSub = true;
                     if (true) return;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Completes a login once the one-time password confirmed the user. Session fixation
      /// protection is set up first, then the session is loaded by its OTP session token and user
      /// roles are loaded; the session is then made active and saved as a login saves it (S281).
      /// doCommit is set even when the user was not confirmed.
      /// </summary>
      protected void S371( )
      {
         returnInSub = false;
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"&SessionPar.OneTimePassword.IsUserOK:"+StringUtil.BoolToStr( AV43SessionPar.gxTpr_Onetimepassword.gxTpr_Isuserok));
         }
         if ( AV43SessionPar.gxTpr_Onetimepassword.gxTpr_Isuserok )
         {
            // A property cannot be passed by ref in C#, so the flag goes through a temporary that
            // the init step may change, and the result is written back.
            GXt_boolean3 = AV43SessionPar.gxTpr_Isloginfromgamremote;
            new gamantifixationinit(context ).execute(  AV13CacheRepository, ref  GXt_boolean3) ;
            AV43SessionPar.gxTpr_Isloginfromgamremote = GXt_boolean3;
            // With these validation flags the lookup does not check the session's status or expiry
            // and does not update the session. It does save the web session, validate the user and
            // load the user's roles.
            AV149GAMGetSessionFromDBValid_SDT.gxTpr_Sessionstatus = false;
            AV149GAMGetSessionFromDBValid_SDT.gxTpr_Sessionexpired = false;
            AV149GAMGetSessionFromDBValid_SDT.gxTpr_Updatesession = false;
            AV149GAMGetSessionFromDBValid_SDT.gxTpr_Savewebsession = true;
            AV149GAMGetSessionFromDBValid_SDT.gxTpr_Uservalid = true;
            AV149GAMGetSessionFromDBValid_SDT.gxTpr_Loaduserroles = true;
            // The lookup searches the current repository by the OTP session token. Repository id 0
            // is passed because the current repository is used, and the parent token and user GUID
            // are left blank.
            AV148GAMGetSessionFromDBForeach_SDT.gxTpr_Sessionfromdbmode = 1;
            AV148GAMGetSessionFromDBForeach_SDT.gxTpr_Token = AV43SessionPar.gxTpr_Onetimepassword.gxTpr_Sessiontoken;
            AV148GAMGetSessionFromDBForeach_SDT.gxTpr_Parenttoken = "";
            AV148GAMGetSessionFromDBForeach_SDT.gxTpr_Usecurrentrepository = true;
            AV148GAMGetSessionFromDBForeach_SDT.gxTpr_Usethisrepositoryid = 0;
            AV148GAMGetSessionFromDBForeach_SDT.gxTpr_Userguid = "";
            // The user is passed by ref through a temporary, the same way as the flag above, and
            // copied back after the lookup fills it.
            GXt_SdtUserSDT5 = AV43SessionPar.gxTpr_User;
            new gamgetsessionfromdbandcompletews(context ).execute(  AV13CacheRepository,  AV148GAMGetSessionFromDBForeach_SDT,  AV149GAMGetSessionFromDBValid_SDT, ref  GXt_SdtUserSDT5, ref  AV39Session, out  AV150GAMGetSessionFromDBOutput_SDT, out  AV15Errors) ;
            AV43SessionPar.gxTpr_User = GXt_SdtUserSDT5;
            if ( AV15Errors.Count == 0 )
            {
               AV39Session.gxTpr_Status = "A";
               S281( ) ;
               // An early exit from S281 returns before the final line, so AV64doCommit is not set
               // on that path.
               if (returnInSub) return;
               if ( AV13CacheRepository.gxTpr_Integratedsecuritybydomainenable && StringUtil.StrCmp(AV13CacheRepository.gxTpr_Integratedsecuritybydomainmode, "server") == 0 )
               {
                  new gamintegratedsecuritybydomaingenerate(context ).execute(  AV13CacheRepository,  AV39Session, out  AV15Errors) ;
               }
            }
         }
         AV64doCommit = true;
      }

      /// <summary>
      /// Dispatches by session type. Type 1 runs S121 first and reaches S291 only if S121 left no
      /// errors. Type 3 goes straight to S301 with the parameter user. Any other type does nothing.
      /// </summary>
      protected void S381( )
      {
         returnInSub = false;
         if ( AV66SessionType == 1 )
         {
            S121( ) ;
            if ( returnInSub )
            {
               returnInSub = true;
               if (true) return;
            }
            if ( AV15Errors.Count == 0 )
            {
               AV52User = AV43SessionPar.gxTpr_User;
               S291( ) ;
               if ( returnInSub )
               {
                  returnInSub = true;
                  if (true) return;
               }
            }
         }
         else if ( AV66SessionType == 3 )
         {
            AV52User = AV43SessionPar.gxTpr_User;
            S301( ) ;
            if ( returnInSub )
            {
               returnInSub = true;
               if (true) return;
            }
         }
      }

      /// <summary>
      /// Marks the session active. When the parameters name a user, it reloads that user and sets
      /// the anonymous flag, then always continues with S211.
      /// </summary>
      protected void S391( )
      {
         returnInSub = false;
         AV39Session.gxTpr_Status = "A";
         // With a blank GUID the user lookup is skipped, and the session keeps its previous user
         // and anonymous flag.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_User.gxTpr_Guid)) )
         {
            AV54UserGUID = AV43SessionPar.gxTpr_User.gxTpr_Guid;
            // These filter values match the ones S161 uses, so both paths load the user under the
            // same conditions.
            AV134GAMGetUserDataValid_SDT = new SdtGAMGetUserDataValid_SDT(context);
            AV134GAMGetUserDataValid_SDT.gxTpr_Isdeleted = true;
            AV134GAMGetUserDataValid_SDT.gxTpr_Isactive = true;
            AV134GAMGetUserDataValid_SDT.gxTpr_Isblocked = false;
            AV134GAMGetUserDataValid_SDT.gxTpr_Issamenamespace = true;
            new gamgetuserdata(context ).execute(  AV13CacheRepository,  AV54UserGUID,  AV134GAMGetUserDataValid_SDT, ref  AV52User, out  AV15Errors) ;
            // A session counts as anonymous when the loaded user is the repository's anonymous
            // user, is auto-registered, or has a blank GUID. The flag is set even when the lookup
            // reported errors.
            if ( ( StringUtil.StrCmp(AV52User.gxTpr_Guid, AV13CacheRepository.gxTpr_Anonymoususerguid) == 0 ) || AV52User.gxTpr_Isautoregistereduser || string.IsNullOrEmpty(StringUtil.RTrim( AV52User.gxTpr_Guid)) )
            {
               AV39Session.gxTpr_Isanonymous = true;
            }
            else
            {
               AV39Session.gxTpr_Isanonymous = false;
            }
         }
         // S211 runs whether or not the user lookup added errors.
         S211( ) ;
         if ( returnInSub )
         {
            returnInSub = true;
            if (true) return;
         }
      }

      /// <summary>
      /// Reads the session through S261 and then checks the web session only if the read did not
      /// already validate it. A blank token ends in error 16.
      /// </summary>
      protected void S401( )
      {
         returnInSub = false;
         /* Execute user subroutine: 'READSESSION' */
         S261( ) ;
         if ( returnInSub )
         {
            returnInSub = true;
            if (true) return;
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
         {
            // S261 sets AV74ReadSessionValidated after it has validated the session, so this
            // second check is skipped.
            if ( ! AV74ReadSessionValidated )
            {
               new gamvalidwebsessionsession(context ).execute(  AV13CacheRepository,  false,  AV137isSaveWebSession, ref  AV39Session, out  AV15Errors) ;
            }
         }
         else
         {
            // Error 16 is added only when the list is empty, so an error from reading the session
            // is reported instead of it.
            if ( AV15Errors.Count == 0 )
            {
               AV14Error = new SdtErrorSDT(context);
               AV14Error.gxTpr_Code = 16;
               AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
               AV15Errors.Add(AV14Error, 0);
            }
         }
      }

      /// <summary>
      /// Reads the session and revalidates it. Within the user session cache timeout, only the web
      /// session is checked; after the timeout the database is consulted. Type 1 and type 3 differ
      /// in how a session outside the database is handled and in the error for a blank token.
      /// </summary>
      protected void S411( )
      {
         returnInSub = false;
         if ( AV66SessionType == 1 )
         {
            /* Execute user subroutine: 'READSESSION' */
            S261( ) ;
            if ( returnInSub )
            {
               returnInSub = true;
               if (true) return;
            }
            if ( AV15Errors.Count == 0 )
            {
               // TAdd adds the timeout in seconds. Example: Lastaccessdb 10:00:00 plus a
               // 300-second timeout gives 10:05:00, so at AV27Now 10:03:00 the web session check
               // is enough, while at 10:06:00 the database path below runs.
               if ( DateTimeUtil.TAdd( AV39Session.gxTpr_Lastaccessdb, AV13CacheRepository.gxTpr_Usersessioncachetimeout) > AV27Now )
               {
                  new gamvalidwebsessionsession(context ).execute(  AV13CacheRepository,  false,  AV137isSaveWebSession, ref  AV39Session, out  AV15Errors) ;
               }
               else
               {
                  if ( ! AV74ReadSessionValidated )
                  {
                     // A session stored in the database is validated by token there. A session not
                     // in the database is checked only by confirming its user still exists.
                     if ( AV39Session.gxTpr_Sessionindb )
                     {
                        new gamvalidalivesessionbytokenindb(context ).execute( ref  AV13CacheRepository,  AV136isLoadUserRoles,  AV137isSaveWebSession,  false,  AV49Token, ref  AV64doCommit, ref  AV39Session, out  AV15Errors) ;
                     }
                     else
                     {
                        new gamvaliduserindb(context ).execute(  AV13CacheRepository,  AV39Session.gxTpr_User.gxTpr_Guid, out  AV15Errors) ;
                        if ( AV15Errors.Count == 0 )
                        {
                           // The web session is saved again only when the user check passed. On
                           // failure the web session and cookie are removed, and the user-check
                           // errors stay in AV15Errors.
                           new gamsavewebsessionsession(context ).execute(  AV13CacheRepository,  AV137isSaveWebSession,  AV39Session, out  AV15Errors) ;
                        }
                        else
                        {
                           new gamdeletewebsessionandcookie(context ).execute(  AV13CacheRepository,  false) ;
                        }
                     }
                  }
               }
            }
         }
         else if ( AV66SessionType == 3 )
         {
            /* Execute user subroutine: 'READSESSION' */
            S261( ) ;
            if ( returnInSub )
            {
               returnInSub = true;
               if (true) return;
            }
            // For type 3 a blank token after the read is an error (122) rather than a read-only
            // result.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
            {
               if ( DateTimeUtil.TAdd( AV39Session.gxTpr_Lastaccessdb, AV13CacheRepository.gxTpr_Usersessioncachetimeout) > AV27Now )
               {
                  new gamvalidwebsessionsession(context ).execute(  AV13CacheRepository,  false,  AV137isSaveWebSession, ref  AV39Session, out  AV15Errors) ;
               }
               else
               {
                  if ( ! AV74ReadSessionValidated )
                  {
                     new gamvalidalivesessionbytokenindb(context ).execute( ref  AV13CacheRepository,  AV136isLoadUserRoles,  AV137isSaveWebSession,  false,  AV39Session.gxTpr_Token, ref  AV64doCommit, ref  AV39Session, out  AV15Errors) ;
                  }
               }
            }
            else
            {
               // Error 122 is added only when no earlier error is present, as with error 16 in
               // S401.
               if ( AV15Errors.Count == 0 )
               {
                  AV14Error = new SdtErrorSDT(context);
                  AV14Error.gxTpr_Code = 122;
                  AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
                  AV15Errors.Add(AV14Error, 0);
               }
            }
         }
      }

      /// <summary>
      /// Validates a live session in the database using a token that depends on the setup. Type 3
      /// with external tokens enabled for mobile apps uses the external token; every other case
      /// uses the access token from the parameters.
      /// </summary>
      protected void S421( )
      {
         returnInSub = false;
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-GAMSessionAPI - SessionType:"+AV66SessionType);
            context.StatusMessage( "GAMTrace-GAMSessionAPI - UseExternalTokenInMobileApps:"+StringUtil.BoolToStr( AV13CacheRepository.gxTpr_Useexternaltokeninmobileapps));
         }
         if ( ( AV66SessionType == 3 ) && AV13CacheRepository.gxTpr_Useexternaltokeninmobileapps )
         {
            AV144AccessToken = AV43SessionPar.gxTpr_Externaltoken;
         }
         else
         {
            AV144AccessToken = AV43SessionPar.gxTpr_Accesstoken;
         }
         // Unlike the read paths, this call passes true as its fourth argument.
         new gamvalidalivesessionbytokenindb(context ).execute( ref  AV13CacheRepository,  AV136isLoadUserRoles,  AV137isSaveWebSession,  true,  AV144AccessToken, ref  AV64doCommit, ref  AV39Session, out  AV15Errors) ;
      }

      /// <summary>
      /// Ends the current session (finish token) and fills the parameters with what the caller
      /// needs to log out elsewhere: logout URL, user, external token, authentication type and a
      /// logout type. Both session types clear the stored session afterwards, but type 3 keeps the
      /// web session of auto-registered users.
      /// </summary>
      protected void S431( )
      {
         returnInSub = false;
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==Mode-FinishToken ++++++");
         }
         // Logout type 0 stays when there is no token, or when no GAMRemote type or matching
         // session sets it to 1 or 2.
         AV43SessionPar.gxTpr_Logouttype = 0;
         if ( AV66SessionType == 1 )
         {
            S441( ) ;
            if ( returnInSub )
            {
               returnInSub = true;
               if (true) return;
            }
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
            {
               new gamgetauthtypelogouturlgivenauthtypename(context ).execute(  AV13CacheRepository,  AV39Session.gxTpr_Authenticationtypename, out  AV130AuthType) ;
               if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace- &SessionPar.LogoutURL:"+StringUtil.Trim( AV130AuthType.gxTpr_Logouturl));
               }
               AV43SessionPar.gxTpr_Logouturl = AV130AuthType.gxTpr_Logouturl;
               AV43SessionPar.gxTpr_User = AV39Session.gxTpr_User;
               AV43SessionPar.gxTpr_Externaltoken = AV39Session.gxTpr_Externaltoken;
               AV43SessionPar.gxTpr_Authenticationtype = AV130AuthType.gxTpr_Type;
               AV43SessionPar.gxTpr_Authenticationtypename = AV39Session.gxTpr_Authenticationtypename;
               // A GAMRemote logout sends back the old access token so the remote side can end its
               // session; other types look for a live child session (its parent token is this
               // token) of the same repository and user.
               if ( StringUtil.StrCmp(AV130AuthType.gxTpr_Type, "GAMRemote") == 0 )
               {
                  AV43SessionPar.gxTpr_Logouttype = 1;
                  AV43SessionPar.gxTpr_Oldaccesstoken = AV39Session.gxTpr_Token;
               }
               else
               {
                  /* Using cursor P000A21 */
                  pr_default.execute(19, new Object[] {AV13CacheRepository.gxTpr_Id, AV39Session.gxTpr_Token, AV39Session.gxTpr_User.gxTpr_Guid});
                  // Only the first matching row matters. It sets logout type 2 and copies the
                  // token, application and initial URL, and then the loop breaks. With no row, the
                  // logout type stays 0.
                  while ( (pr_default.getStatus(19) != 101) )
                  {
                     A259SesType = P000A21_A259SesType[0];
                     A82SesSts = P000A21_A82SesSts[0];
                     A286UserGUID = P000A21_A286UserGUID[0];
                     n286UserGUID = P000A21_n286UserGUID[0];
                     A534SesExtToken = P000A21_A534SesExtToken[0];
                     A1RepId = P000A21_A1RepId[0];
                     A276SesToken = P000A21_A276SesToken[0];
                     AV43SessionPar.gxTpr_Logouttype = 2;
                     AV43SessionPar.gxTpr_Accesstoken = AV39Session.gxTpr_Token;
                     AV43SessionPar.gxTpr_Applicationid = AV39Session.gxTpr_Applicationid;
                     AV43SessionPar.gxTpr_Url = AV39Session.gxTpr_Initialurl;
                     /* Exit For each command. Update data (if necessary), close cursors & exit. */
                     if (true) break;
                  }
                  // The cursor is closed on both the break path and the no-row path.
                  pr_default.close(19);
               }
            }
            // A remember-user type of 2 keeps the GAMRememberUser cookie. Any other type removes
            // it through the cookie API with the minimum date.
            new gamgetrememberuser(context ).execute(  AV13CacheRepository,  2,  false, out  AV94GAMGetRememberUser_Out) ;
            if ( ! ( AV94GAMGetRememberUser_Out.gxTpr_Rememberusertype == 2 ) )
            {
               new gamcookieapi(context ).execute( "rem", "GAMRememberUser", ref  AV46String,  DateTime.MinValue, ref  AV16Errors2) ;
            }
            if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-"+"Finish &Session.Status:"+StringUtil.Trim( AV39Session.gxTpr_Status));
            }
            // For type 1, S241 runs only for sessions stored in the database; type 3 always runs
            // it.
            if ( AV39Session.gxTpr_Sessionindb )
            {
               S241( ) ;
               if ( returnInSub )
               {
                  returnInSub = true;
                  if (true) return;
               }
            }
            // The web session and cookie are deleted for type 1 whether or not a token was found.
            new gamdeletewebsessionandcookie(context ).execute(  AV13CacheRepository,  false) ;
         }
         else if ( AV66SessionType == 3 )
         {
            S441( ) ;
            if ( returnInSub )
            {
               returnInSub = true;
               if (true) return;
            }
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
            {
               new gamgetauthtypelogouturlgivenauthtypename(context ).execute(  AV13CacheRepository,  AV39Session.gxTpr_Authenticationtypename, out  AV130AuthType) ;
               if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-FinishToken &SessionPar.LogoutURL:"+StringUtil.Trim( AV130AuthType.gxTpr_Logouturl));
               }
               AV43SessionPar.gxTpr_Logouturl = AV130AuthType.gxTpr_Logouturl;
               AV43SessionPar.gxTpr_User = AV39Session.gxTpr_User;
               AV43SessionPar.gxTpr_Externaltoken = AV39Session.gxTpr_Externaltoken;
               AV43SessionPar.gxTpr_Authenticationtype = AV130AuthType.gxTpr_Type;
               AV43SessionPar.gxTpr_Authenticationtypename = AV39Session.gxTpr_Authenticationtypename;
               // Type 3 also sets Logingamremote, which S351 checks before ending the user's
               // sessions for the application. Oldaccesstoken is the value that S171 revokes.
               if ( StringUtil.StrCmp(AV130AuthType.gxTpr_Type, "GAMRemote") == 0 )
               {
                  AV43SessionPar.gxTpr_Logouttype = 1;
                  AV43SessionPar.gxTpr_Logingamremote = true;
                  AV43SessionPar.gxTpr_Oldaccesstoken = AV39Session.gxTpr_Token;
               }
               else
               {
                  /* Using cursor P000A22 */
                  pr_default.execute(20, new Object[] {AV13CacheRepository.gxTpr_Id, AV39Session.gxTpr_Token, AV39Session.gxTpr_User.gxTpr_Guid});
                  while ( (pr_default.getStatus(20) != 101) )
                  {
                     A259SesType = P000A22_A259SesType[0];
                     A82SesSts = P000A22_A82SesSts[0];
                     A286UserGUID = P000A22_A286UserGUID[0];
                     n286UserGUID = P000A22_n286UserGUID[0];
                     A534SesExtToken = P000A22_A534SesExtToken[0];
                     A1RepId = P000A22_A1RepId[0];
                     A276SesToken = P000A22_A276SesToken[0];
                     // Unlike type 1, a matching row here sets Logingamremote and the old access
                     // token instead of the access token, application and URL.
                     AV43SessionPar.gxTpr_Logouttype = 2;
                     AV43SessionPar.gxTpr_Logingamremote = true;
                     AV43SessionPar.gxTpr_Oldaccesstoken = AV39Session.gxTpr_Token;
                     /* Exit For each command. Update data (if necessary), close cursors & exit. */
                     if (true) break;
                  }
                  pr_default.close(20);
               }
            }
            S241( ) ;
            if ( returnInSub )
            {
               returnInSub = true;
               if (true) return;
            }
            // Auto-registered users keep their web session. For every other user it is deleted and
            // AV39Session is replaced by an empty session, so later code sees a blank token.
            if ( ! AV39Session.gxTpr_User.gxTpr_Isautoregistereduser )
            {
               new gamdeletewebsessionandcookie(context ).execute(  AV13CacheRepository,  false) ;
               AV39Session = new SdtSessionSDT(context);
            }
         }
      }

      /// <summary>
      /// Loads the user named by AV54UserGUID and sets the session's anonymous flag. When no errors
      /// occurred, it attaches the user and the user's roles to the session.
      /// </summary>
      protected void S161( )
      {
         returnInSub = false;
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==LoadUserDataAndRolesToWebSession ++++++");
            context.StatusMessage( "GAMTrace-"+"&UserGUID:"+StringUtil.Trim( AV54UserGUID));
         }
         AV134GAMGetUserDataValid_SDT = new SdtGAMGetUserDataValid_SDT(context);
         AV134GAMGetUserDataValid_SDT.gxTpr_Isdeleted = true;
         AV134GAMGetUserDataValid_SDT.gxTpr_Isactive = true;
         AV134GAMGetUserDataValid_SDT.gxTpr_Isblocked = false;
         AV134GAMGetUserDataValid_SDT.gxTpr_Issamenamespace = true;
         // AV15Errors is an out argument, so errors from earlier steps are replaced by the result
         // of this lookup.
         new gamgetuserdata(context ).execute(  AV13CacheRepository,  AV54UserGUID,  AV134GAMGetUserDataValid_SDT, ref  AV52User, out  AV15Errors) ;
         if ( ( StringUtil.StrCmp(AV52User.gxTpr_Guid, AV13CacheRepository.gxTpr_Anonymoususerguid) == 0 ) || AV52User.gxTpr_Isautoregistereduser || string.IsNullOrEmpty(StringUtil.RTrim( AV52User.gxTpr_Guid)) )
         {
            AV39Session.gxTpr_Isanonymous = true;
         }
         else
         {
            AV39Session.gxTpr_Isanonymous = false;
         }
         // The user and roles are attached only without errors, but the anonymous flag above is
         // set either way.
         if ( AV15Errors.Count == 0 )
         {
            AV39Session.gxTpr_User = AV52User;
            new gamgetuserroles(context ).execute(  AV13CacheRepository,  AV52User, out  AV37Roles) ;
            new gamassignuserrolestosession(context ).execute(  AV13CacheRepository,  AV37Roles, ref  AV39Session) ;
         }
      }

      /// <summary>
      /// Revokes earlier tokens before a temporary token is issued. A blank or anonymous user adds
      /// error 104 and nothing is revoked. Otherwise S171 ends the old access token, and a
      /// GAMRemote login also ends the user's sessions for the application.
      /// </summary>
      protected void S351( )
      {
         returnInSub = false;
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==SaveAsRevokeTemporalToken ++++++");
         }
         // Example: a parameter user whose GUID equals the repository's anonymous GUID gets error
         // 104, and S341 then makes no token.
         if ( ( AV15Errors.Count == 0 ) && ( ( String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_User.gxTpr_Guid)) ) || ( StringUtil.StrCmp(AV43SessionPar.gxTpr_User.gxTpr_Guid, AV13CacheRepository.gxTpr_Anonymoususerguid) == 0 ) ) )
         {
            AV14Error = new SdtErrorSDT(context);
            AV14Error.gxTpr_Code = 104;
            AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
            AV15Errors.Add(AV14Error, 0);
         }
         if ( AV15Errors.Count == 0 )
         {
            S171( ) ;
            if ( returnInSub )
            {
               returnInSub = true;
               if (true) return;
            }
            if ( AV43SessionPar.gxTpr_Logingamremote )
            {
               // AV64doCommit is set before the update so that the change is committed.
               AV64doCommit = true;
               n1139SesEndedByOtherLogin = false;
               // The statement gets the current time, the repository, the user GUID and the
               // application id. Afterwards the Session table is marked as updated in the smart
               // cache.
               pr_default.execute(21, new Object[] {AV27Now, AV35RepositoryId, AV43SessionPar.gxTpr_User.gxTpr_Guid, AV43SessionPar.gxTpr_Applicationid});
               pr_default.close(21);
               pr_default.SmartCacheProvider.SetUpdated("Session");
            }
         }
      }

      /// <summary>
      /// Ends the session of the old access token, if one was passed. A blank old token leaves the
      /// database and AV64doCommit untouched.
      /// </summary>
      protected void S171( )
      {
         returnInSub = false;
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Oldaccesstoken)) )
         {
            AV64doCommit = true;
            AV163Sessions_1_repositoryid = AV35RepositoryId;
            AV164Sessions_2_token = AV43SessionPar.gxTpr_Oldaccesstoken;
            // The update is keyed by repository id and token and stamped with AV27Now. The Session
            // table is then marked as updated in the smart cache.
            pr_default.execute(22, new Object[] {AV27Now, AV163Sessions_1_repositoryid, AV164Sessions_2_token});
            pr_default.close(22);
            pr_default.SmartCacheProvider.SetUpdated("Session");
         }
      }

      /// <summary>
      /// Reads the current session and records in AV74ReadSessionValidated whether this read
      /// already validated it. After S221 and S441, a blank token is handled by mode for type 1 and
      /// through the access token for the other types. A non-blank token only gets repository
      /// adjustment during login.
      /// </summary>
      protected void S261( )
      {
         returnInSub = false;
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==ReadSession ++++++");
         }
         // Cleared first so that a failed read or an early exit never leaves a true value from an
         // earlier read.
         AV74ReadSessionValidated = false;
         S221( ) ;
         if ( returnInSub )
         {
            returnInSub = true;
            if (true) return;
         }
         if ( AV15Errors.Count == 0 )
         {
            S441( ) ;
            if ( returnInSub )
            {
               returnInSub = true;
               if (true) return;
            }
            if ( string.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
            {
               if ( AV66SessionType == 1 )
               {
                  // A "LOGINFAILED" mode runs S451; every other mode runs S461.
                  if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINFAILED") == 0 )
                  {
                     S451( ) ;
                     if ( returnInSub )
                     {
                        returnInSub = true;
                        if (true) return;
                     }
                  }
                  else
                  {
                     S461( ) ;
                     if ( returnInSub )
                     {
                        returnInSub = true;
                        if (true) return;
                     }
                  }
                  if ( AV15Errors.Count == 0 )
                  {
                     AV74ReadSessionValidated = true;
                  }
               }
               else
               {
                  if ( AV15Errors.Count == 0 )
                  {
                     // A blank access token skips the database validation, and the session then
                     // counts as validated whenever no errors exist.
                     if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Accesstoken)) )
                     {
                        new gamvalidalivesessionbytokenindb(context ).execute( ref  AV13CacheRepository,  AV136isLoadUserRoles,  AV137isSaveWebSession,  true,  AV43SessionPar.gxTpr_Accesstoken, ref  AV64doCommit, ref  AV39Session, out  AV15Errors) ;
                     }
                     if ( AV15Errors.Count == 0 )
                     {
                        AV74ReadSessionValidated = true;
                     }
                  }
               }
            }
            else
            {
               if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGIN") == 0 )
               {
                  // Example: an anonymous session whose token embeds repository GUID A, read while
                  // the current repository has GUID B, has A replaced by B in its token and is
                  // marked as not stored in the database.
                  if ( AV39Session.gxTpr_Isanonymous && ( StringUtil.StrCmp(AV39Session.gxTpr_User.gxTpr_Guid, AV13CacheRepository.gxTpr_Anonymoususerguid) == 0 ) )
                  {
                     new gamgetrepositoryguidgiventoken(context ).execute(  AV39Session.gxTpr_Token, out  AV34RepositoryGUID) ;
                     if ( StringUtil.StrCmp(AV34RepositoryGUID, AV13CacheRepository.gxTpr_Guid) != 0 )
                     {
                        AV39Session.gxTpr_Sessionindb = false;
                        AV39Session.gxTpr_Token = StringUtil.StringReplace( AV39Session.gxTpr_Token, AV34RepositoryGUID, StringUtil.Trim( AV13CacheRepository.gxTpr_Guid));
                     }
                  }
               }
            }
         }
      }
   }

}
