/*
 * Session-handling subroutines of gamsessionapi. They read the session kept in the web session
 * under "GAMSession", build a fresh anonymous session, restore a remembered user, check the
 * token's repository, end other concurrent sessions by policy, issue refresh tokens and reload
 * user roles. The subs take no parameters and share instance fields instead: AV13CacheRepository
 * gives settings and tracing, AV66SessionType picks branches, AV39Session is the working session,
 * AV15Errors collects errors, and AV64doCommit is raised wherever rows may have changed. Each sub
 * clears returnInSub on entry; one that must halt the whole procedure sets it, and callers test it
 * after every nested sub and return at once. Database work runs through numbered pr_default
 * cursors, each closed after use, and writes mark the Session smart cache as updated.
 */
using System;
using GeneXus.Utils;

namespace GeneXus.Security.API
{
   public partial class gamsessionapi : GeneXus.Procedure.GXProcedure
   {
      /// <summary>
      /// Restores a remembered login for session type 1 only. It proceeds only when the
      /// remember-user lookup succeeds with remember type 3 and yields a non-empty token. It then
      /// loads that token's session from the database. On success it re-saves the remember data and
      /// may generate integrated-domain data. On failure it runs statement 23 for the repository
      /// and token and drops the errors.
      /// </summary>
      protected void S461( )
      {
         returnInSub = false ;
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            // Trace output never prints the token itself; below, a non-empty token is shown as
            // asterisks and an empty one as an empty string.
            context.StatusMessage( "GAMTrace-==ValidRememberUser ++++++") ;
         }
         if ( AV66SessionType == 1 )
         {
            new gamgetrememberuser(context ).execute( AV13CacheRepository,  3, false, out AV94GAMGetRememberUser_Out);
            if ( ( AV94GAMGetRememberUser_Out.gxTpr_Isok ) && ( AV94GAMGetRememberUser_Out.gxTpr_Rememberusertype == 3 ) )
            {
               if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-ValidRememberUser-&NewToken:" + (String.IsNullOrEmpty(StringUtil.RTrim( AV94GAMGetRememberUser_Out.gxTpr_Token)) ? "" : "********")) ;
               }
               AV49Token = AV94GAMGetRememberUser_Out.gxTpr_Token;
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV49Token)) )
               {
                  // A property cannot be passed by ref in C#, so the flag goes through a temporary
                  // and is copied back after the anti-fixation call.
                  GXt_boolean3 = AV43SessionPar.gxTpr_Isloginfromgamremote;
                  new gamantifixationinit(context ).execute( AV13CacheRepository, ref  GXt_boolean3) ;
                  AV43SessionPar.gxTpr_Isloginfromgamremote = GXt_boolean3;
                  // These flags and the lookup settings below tell
                  // gamgetsessionfromdbandcompletews how to load and check the session: look up by
                  // this token in the current repository, with no parent token and no user GUID.
                  AV149GAMGetSessionFromDBValid_SDT.gxTpr_Sessionstatus = false;
                  AV149GAMGetSessionFromDBValid_SDT.gxTpr_Sessionexpired = true;
                  AV149GAMGetSessionFromDBValid_SDT.gxTpr_Updatesession = false;
                  AV149GAMGetSessionFromDBValid_SDT.gxTpr_Savewebsession = true;
                  AV149GAMGetSessionFromDBValid_SDT.gxTpr_Uservalid = true;
                  AV149GAMGetSessionFromDBValid_SDT.gxTpr_Loaduserroles = true;
                  AV148GAMGetSessionFromDBForeach_SDT.gxTpr_Sessionfromdbmode = 1;
                  AV148GAMGetSessionFromDBForeach_SDT.gxTpr_Token = AV49Token;
                  AV148GAMGetSessionFromDBForeach_SDT.gxTpr_Parenttoken = "";
                  AV148GAMGetSessionFromDBForeach_SDT.gxTpr_Usecurrentrepository = true;
                  AV148GAMGetSessionFromDBForeach_SDT.gxTpr_Usethisrepositoryid = 0;
                  AV148GAMGetSessionFromDBForeach_SDT.gxTpr_Userguid = "";
                  GXt_SdtUserSDT5 = AV43SessionPar.gxTpr_User;
                  // Fills AV39Session from the database and may change the user, which is copied
                  // back into AV43SessionPar on the next line.
                  new gamgetsessionfromdbandcompletews(context ).execute( AV13CacheRepository,  AV148GAMGetSessionFromDBForeach_SDT,  AV149GAMGetSessionFromDBValid_SDT, ref  GXt_SdtUserSDT5, ref  AV39Session, out  AV150GAMGetSessionFromDBOutput_SDT, out  AV15Errors) ;
                  AV43SessionPar.gxTpr_User = GXt_SdtUserSDT5;
                  if ( AV15Errors.Count == 0 )
                  {
                     // Marks the session as already validated so later steps can rely on it; the
                     // remember type (3 here) is stored on the parameters before the remember data
                     // is saved again.
                     AV74ReadSessionValidated = true;
                     AV43SessionPar.gxTpr_Rememberuser = AV94GAMGetRememberUser_Out.gxTpr_Rememberusertype;
                     new gamsaverememberuser(context ).execute(  AV13CacheRepository,  AV43SessionPar,  AV39Session) ;
                     // Domain integrated-security data is generated only when that feature is
                     // enabled and its mode is exactly "server"; any errors it returns replace
                     // AV15Errors.
                     if ( AV13CacheRepository.gxTpr_Integratedsecuritybydomainenable && StringUtil.StrCmp(AV13CacheRepository.gxTpr_Integratedsecuritybydomainmode, "server") == 0 )
                     {
                        new gamintegratedsecuritybydomaingenerate(context ).execute(  AV13CacheRepository,  AV39Session, out  AV15Errors) ;
                     }
                     // Subscribers receive the restored session serialized as JSON under this
                     // event name.
                     AV95ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
                     AV95ExecuteEventSubscriptions_IN.gxTpr_Event = "reposiotry-rememberauthentication";
                     AV95ExecuteEventSubscriptions_IN.gxTpr_Input_json = AV39Session.ToJSonString( false, true);
                     new executeeventsubscriptions(context ).execute(  AV13CacheRepository,  AV95ExecuteEventSubscriptions_IN, out  AV105EventOutput, out  AV96isEventOK) ;
                  }
                  else
                  {
                     if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
                     {
                        context.StatusMessage( "GAMTrace-ValidRememberUser-&Errors:" + AV15Errors.ToJSonString(false)) ;
                     }
                     // The token could not be restored, so statement 23 is run for this repository
                     // id and token. The errors are cleared so they do not carry out of this sub.
                     AV163Sessions_1_repositoryid = AV13CacheRepository.gxTpr_Id;
                     AV164Sessions_2_token = AV49Token;
                     pr_default.execute(23, new Object[] {AV163Sessions_1_repositoryid, AV164Sessions_2_token});
                     pr_default.close(23);
                     pr_default.SmartCacheProvider.SetUpdated("Session") ;
                     AV15Errors.Clear();
                  }
                  // Set whenever a non-empty remembered token was processed, on success or
                  // failure.
                  AV64doCommit = true;
               }
            }
         }
      }

      /// <summary>
      /// Starts a new session through S193 and, unless the session type is 3, may continue into
      /// S211 when the repository gives anonymous sessions.
      /// </summary>
      protected void S451( )
      {
         returnInSub = false ;
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==Mode-GiveAnonymousSession ++++++") ;
         }
         S193 ();
         if (returnInSub) return;
         if ( ! ( AV66SessionType == 3 ) )
         {
            if ( AV13CacheRepository.gxTpr_Giveanonymoussession )
            {
               // Zero means no application was chosen. The repository's web application is looked
               // up, its errors are discarded, and its id is used.
               if ( 0L == AV43SessionPar.gxTpr_Applicationid )
               {
                  new gamgetwebapplication(context ).execute( AV13CacheRepository, out  AV133Application, out  AV16Errors2) ;
                  AV16Errors2.Clear();
                  AV43SessionPar.gxTpr_Applicationid = AV133Application.gxTpr_Id;
               }
               S211 ();
               if (returnInSub) return;
            }
         }
      }

      /// <summary>
      /// Loads the working session. For type 3 it uses the token in AV78OauthToken: the stored
      /// session is kept when its token matches. Otherwise the token is checked against the
      /// database, and a success sets AV74ReadSessionValidated. For other types the stored JSON
      /// decides whether to keep it, adopt it or start over through S193. At the end AV49Token
      /// always mirrors the resulting session's token.
      /// </summary>
      protected void S441( )
      {
         returnInSub = false ;
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==ReadWebSession ++++++") ;
         }
         AV46String = AV59WebSession.Get("GAMSession");
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-ReadWebSession:" + (String.IsNullOrEmpty(StringUtil.RTrim( AV46String)) ? "" : "********")) ;
         }
         if ( AV66SessionType == 3 )
         {
            AV39Session = new SdtSessionSDT(context);
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV46String)) )
            {
               AV39Session.FromJSonString(AV46String, null);
               // The tokens are compared after trimming. On a match the access token is filled
               // only if the caller left it empty, so a value given by the caller is kept.
               if ( StringUtil.StrCmp(StringUtil.Trim( AV39Session.gxTpr_Token), StringUtil.Trim( AV78OauthToken)) == 0 )
               {
                  if ( String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Accesstoken)) )
                  {
                     AV43SessionPar.gxTpr_Accesstoken = AV78OauthToken;
                  }
               }
               else
               {
                  AV43SessionPar.gxTpr_Accesstoken = AV78OauthToken;
                  AV49Token = AV78OauthToken;
                  // The true argument and the two flag fields are passed through unchanged;
                  // AV39Session and AV64doCommit may come back changed.
                  new gamvalidalivesessionbytokenindb(context ).execute( ref  AV13CacheRepository,  AV136isLoadUserRoles,  AV137isSaveWebSession, true,  AV49Token, ref  AV64doCommit, ref  AV39Session, out  AV15Errors) ;
                  if ( AV15Errors.Count == 0 )
                  {
                     AV74ReadSessionValidated = true;
                  }
               }
            }
            else
            {
               AV43SessionPar.gxTpr_Accesstoken = AV78OauthToken;
               AV49Token = AV78OauthToken;
               new gamvalidalivesessionbytokenindb(context ).execute( ref  AV13CacheRepository,  AV136isLoadUserRoles,  AV137isSaveWebSession, true,  AV49Token, ref  AV64doCommit, ref  AV39Session, out  AV15Errors) ;
               if ( AV15Errors.Count == 0 )
               {
                  AV74ReadSessionValidated = true;
               }
            }
         }
         else
         {
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV46String)) )
            {
               AV107SessionTmp = new SdtSessionSDT(context);
               AV107SessionTmp.FromJSonString(AV46String, null);
               // In LOGIN mode the stored session matters only if the current session has a user.
               // An anonymous current session is simply replaced by the stored one. For any other
               // user, the stored session's token goes through S241 and the web session and cookie
               // are then deleted.
               if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGIN") == 0 )
               {
                  if ( String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_User.gxTpr_Guid)) )
                  {
                  }
                  else if ( StringUtil.StrCmp(StringUtil.Trim( AV39Session.gxTpr_User.gxTpr_Guid), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid)) == 0 )
                  {
                     AV39Session = AV107SessionTmp;
                  }
                  else
                  {
                     AV49Token = AV107SessionTmp.gxTpr_Token;
                     S241 ();
                     if (returnInSub) return;
                     new gamdeletewebsessionandcookie(context ).execute( AV13CacheRepository, false) ;
                  }
               }
               else
               {
                  // Outside LOGIN mode, the stored session is kept only when its token resolves to
                  // this repository's GUID; otherwise a fresh session is built.
                  new gamgetrepositoryguidgiventoken(context ).execute( AV107SessionTmp.gxTpr_Token, out  AV34RepositoryGUID) ;
                  if ( StringUtil.StrCmp(AV34RepositoryGUID, AV13CacheRepository.gxTpr_Guid) == 0 )
                  {
                     AV39Session = AV107SessionTmp;
                  }
                  else
                  {
                     S193 ();
                     if (returnInSub) return;
                  }
               }
            }
            else
            {
               S193 ();
               if (returnInSub) return;
            }
         }
         AV49Token = AV39Session.gxTpr_Token;
      }

      /// <summary>
      /// Picks AV73RefreshToken. It is empty for auto-registered users and for any session type
      /// other than 3. Otherwise it is generated only when the policy allows more than zero token
      /// renovations; for example, a maximum of 0 yields an empty refresh token.
      /// </summary>
      protected void S231( )
      {
         returnInSub = false ;
         if ( AV52User.gxTpr_Isautoregistereduser || ( AV66SessionType != 3 ) )
         {
            AV73RefreshToken = "";
         }
         else
         {
            if ( AV38SecurityPolicy.gxTpr_Oauthtokenmaximumrenovations > 0 )
            {
               new gamgeneraterefreshtoken(context ).execute( AV13CacheRepository, 1, out  AV73RefreshToken) ;
            }
            else
            {
               AV73RefreshToken = "";
            }
         }
      }

      /// <summary>
      /// Builds a new in-memory session that is active (status "A"), anonymous and not yet stored
      /// in the database, with an empty token. Date and last access both take AV27Now, and the URL,
      /// IP address, device, browser and operating system come from the current request fields.
      /// </summary>
      protected void S193( )
      {
         returnInSub = false ;
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==SessionNew ++++++") ;
         }
         // For type 3 the existing AV52User is kept. Any other type gets a new user carrying the
         // repository's anonymous user GUID and namespace.
         if ( ! ( AV66SessionType == 3 ) )
         {
            AV52User = new SdtUserSDT(context);
            AV52User.gxTpr_Guid = StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid);
            AV52User.gxTpr_Namespace = StringUtil.Trim( AV13CacheRepository.gxTpr_Namespace);
         }
         AV39Session = new SdtSessionSDT(context);
         AV39Session.gxTpr_Status = "A";
         AV39Session.gxTpr_Isended = false;
         AV39Session.gxTpr_Token = "";
         AV39Session.gxTpr_Date = AV27Now;
         AV39Session.gxTpr_Type = AV66SessionType;
         AV39Session.gxTpr_Initialurl = AV8CurrentURL;
         AV39Session.gxTpr_Initialipaddress = AV20IPAddress;
         AV39Session.gxTpr_Initialdeviceid = AV71DeviceId;
         AV39Session.gxTpr_Initialproperties = AV43SessionPar.gxTpr_Sessionjson.gxTpr_Initialproperties;
         AV39Session.gxTpr_Browserid = AV12BrowserId;
         AV39Session.gxTpr_Lasturl = AV8CurrentURL;
         AV39Session.gxTpr_Operatingsystemid = AV29OpeSystemId;
         AV39Session.gxTpr_User = AV52User;
         // The authentication type given by the caller wins; only when it is blank is the user's
         // own type used.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Authenticationtypename)) )
         {
            AV39Session.gxTpr_Authenticationtypename = AV52User.gxTpr_Authenticationtypename;
         }
         else
         {
            AV39Session.gxTpr_Authenticationtypename = AV43SessionPar.gxTpr_Authenticationtypename;
         }
         AV39Session.gxTpr_Sessionindb = false;
         AV39Session.gxTpr_Isanonymous = true;
         AV39Session.gxTpr_Lastaccess = AV27Now;
         AV39Session.gxTpr_Lasturl = AV8CurrentURL;
         AV39Session.gxTpr_Applicationid = AV43SessionPar.gxTpr_Applicationid;
      }

      /// <summary>
      /// Applies the concurrent web session policy to the current user. Value 1 does nothing. Value
      /// 2 selects sessions by repository, user GUID and the session's initial IP address. Value 3
      /// selects them by repository, user GUID and the current token. Any other value also does
      /// nothing.
      /// </summary>
      protected void S151( )
      {
         returnInSub = false ;
         if ( AV38SecurityPolicy.gxTpr_Allowmultipleconcurrentwebsessions == 1 )
         {
         }
         else if ( AV38SecurityPolicy.gxTpr_Allowmultipleconcurrentwebsessions == 2 )
         {
            /* Using cursor P000A26 */
            pr_default.execute(24, new Object[] {AV35RepositoryId, AV39Session.gxTpr_User.gxTpr_Guid, AV39Session.gxTpr_Initialipaddress});
            // Loops until the cursor reports status 101. Each row read is closed: end date
            // AV27Now, status "F", the ended-by-other-login flag set true and its null indicator
            // cleared. The row is then written back through statement 25, keyed by repository id
            // and token.
            while ( (pr_default.getStatus(24) != 101) )
            {
               A84SesIPAdd = P000A26_A84SesIPAdd[0];
               A94SesEndDate = P000A26_A94SesEndDate[0];
               A259SesType = P000A26_A259SesType[0];
               A286UserGUID = P000A26_A286UserGUID[0];
               n286UserGUID = P000A26_n286UserGUID[0];
               A1RepId = P000A26_A1RepId[0];
               A82SesSts = P000A26_A82SesSts[0];
               A1139SesEndedByOtherLogin = P000A26_A1139SesEndedByOtherLogin[0];
               n1139SesEndedByOtherLogin = P000A26_n1139SesEndedByOtherLogin[0];
               A276SesToken = P000A26_A276SesToken[0];
               // Raised inside the loop, so it stays false when no row matched.
               AV64doCommit = true;
               A94SesEndDate = AV27Now;
               A82SesSts = "F";
               A1139SesEndedByOtherLogin = true;
               n1139SesEndedByOtherLogin = false;
               pr_default.execute(25, new Object[] {A94SesEndDate, A82SesSts, n1139SesEndedByOtherLogin, A1139SesEndedByOtherLogin, A1RepId, A276SesToken});
               pr_default.close(25);
               pr_default.SmartCacheProvider.SetUpdated("Session") ;
               pr_default.readNext(24);
            }
            pr_default.close(24);
         }
         else if ( AV38SecurityPolicy.gxTpr_Allowmultipleconcurrentwebsessions == 3 )
         {
            /* Using cursor P000A28 */
            pr_default.execute(26, new Object[] {AV35RepositoryId, AV39Session.gxTpr_User.gxTpr_Guid, AV39Session.gxTpr_Token});
            // Same ending of sessions as the policy 2 branch, written through statement 27 for the
            // rows this cursor returns.
            while ( (pr_default.getStatus(26) != 101) )
            {
               A276SesToken = P000A28_A276SesToken[0];
               A94SesEndDate = P000A28_A94SesEndDate[0];
               A259SesType = P000A28_A259SesType[0];
               A286UserGUID = P000A28_A286UserGUID[0];
               n286UserGUID = P000A28_n286UserGUID[0];
               A1RepId = P000A28_A1RepId[0];
               A82SesSts = P000A28_A82SesSts[0];
               A1139SesEndedByOtherLogin = P000A28_A1139SesEndedByOtherLogin[0];
               n1139SesEndedByOtherLogin = P000A28_n1139SesEndedByOtherLogin[0];
               AV64doCommit = true;
               A94SesEndDate = AV27Now;
               A82SesSts = "F";
               A1139SesEndedByOtherLogin = true;
               n1139SesEndedByOtherLogin = false;
               pr_default.execute(27, new Object[] {A94SesEndDate, A82SesSts, n1139SesEndedByOtherLogin, A1139SesEndedByOtherLogin, A1RepId, A276SesToken});
               pr_default.close(27);
               pr_default.SmartCacheProvider.SetUpdated("Session") ;
               pr_default.readNext(26);
            }
            pr_default.close(26);
         }
      }

      /// <summary>
      /// Checks that the repository allows the protocol for this session type. Except in LOGIN and
      /// NEW modes, it also checks that the token's repository GUID equals this repository's.
      /// Either failure deletes the web session and cookie and sets returnInSub, so the caller
      /// stops.
      /// </summary>
      protected void S471( )
      {
         returnInSub = false ;
         new gamvalidrepositoryoauthprotocolenable(context ).execute( AV13CacheRepository, AV66SessionType, out  AV15Errors) ;
         if ( AV15Errors.Count == 0 )
         {
            if ( ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGIN") != 0 ) && ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "NEW") != 0 ) )
            {
               new gamgetrepositoryguidgiventoken(context ).execute( AV78OauthToken, out  AV34RepositoryGUID) ;
               // An empty GUID means the token's repository could not be resolved; that case is
               // let through and no error is added.
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV34RepositoryGUID)) )
               {
                  if ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Guid, AV34RepositoryGUID) != 0 )
                  {
                     AV14Error = new SdtErrorSDT(context);
                     // Error 114 takes its message text from the domain's error description table.
                     AV14Error.gxTpr_Code = 114L;
                     AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
                     AV15Errors.Add(AV14Error, 0);
                     new gamdeletewebsessionandcookie(context ).execute( AV13CacheRepository, false) ;
                     returnInSub = true;
                     if (true) return;
                  }
               }
            }
         }
         // Reached only for errors from the protocol check, since the repository mismatch above
         // has already returned.
         if ( AV15Errors.Count > 0 )
         {
            if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-&Errors.:" + AV15Errors.ToJSonString(false)) ;
               context.StatusMessage( "GAMTrace-==++-GAMSessionAPI ====== END !!!") ;
            }
            new gamdeletewebsessionandcookie(context ).execute( AV13CacheRepository, false) ;
            returnInSub = true;
            if (true) return;
         }
      }

      /// <summary>
      /// Reloads roles when cursor 28 finds any row for this repository and the session's token.
      /// Only the first row is read before the loop breaks. The user's roles are then fetched
      /// again, assigned to AV39Session and saved to the web session, and the save's errors replace
      /// AV15Errors.
      /// </summary>
      protected void S481( )
      {
         returnInSub = false ;
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==ValidReloadUserRolesSession ++++++") ;
         }
         AV155isValidReloadUserRolesSession = false;
         /* Using cursor P000A30 */
         pr_default.execute(28, new Object[] {AV35RepositoryId, AV39Session.gxTpr_Token});
         while ( (pr_default.getStatus(28) != 101) )
         {
            A287SesReload = P000A30_A287SesReload[0];
            A82SesSts = P000A30_A82SesSts[0];
            A276SesToken = P000A30_A276SesToken[0];
            A1RepId = P000A30_A1RepId[0];
            AV155isValidReloadUserRolesSession = true;
            break;
         }
         pr_default.close(28);
         if ( AV155isValidReloadUserRolesSession )
         {
            if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-ValidReloadUserRolesSession - Reload user roles...") ;
            }
            new gamgetuserroles(context ).execute( AV13CacheRepository, AV39Session.gxTpr_User, out  AV37Roles) ;
            new gamassignuserrolestosession(context ).execute( AV13CacheRepository,  AV37Roles, ref  AV39Session) ;
            new gamsavewebsessionsession(context ).execute( AV13CacheRepository, true,  AV39Session, out  AV15Errors) ;
         }
      }

      /// <summary>
      /// Closes the open cursors and exits. Connections are closed only when this procedure runs as
      /// the main program, so a caller that shares the context keeps its own connections.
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
   }

}
