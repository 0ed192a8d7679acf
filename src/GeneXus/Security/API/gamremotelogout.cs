/*
 * Handles a single-logout request for a remote login and works out the URL the browser must be
 * sent to next. The public entry points copy their arguments into fields, initialize resets
 * working fields and binds cursor buffers, and ExecutePrivate resolves the incoming token before
 * running S111. S111 takes the server path when Parm_isServerIP is at least 1: it may validate the
 * redirect URI, finishes the matching session rows, then uses S121 and S141 to find another
 * application session to sign out, falling back to S161. The client path (Parm_isServerIP below 1)
 * finishes the local session, deletes the web session and cookie, and builds a sign-out URL for
 * the remote server through S171 and S151. The subroutines share all state through instance
 * fields, and each resets returnInSub on entry.
 */
using System;
using GeneXus.Utils;
using GeneXus.Data.NTier;

namespace GeneXus.Security.API {
   /// <summary>
   /// Procedure class whose whole call state lives in private fields, so the S1xx subroutines pass
   /// values to each other by setting fields rather than by arguments. Each subroutine's results
   /// are read by its caller straight from those fields, for example S141 leaves AV32isAppOK and
   /// AV67AppEndpointURL for S121 or S111.
   /// </summary>
   public class gamremotelogout : GeneXus.Procedure.GXProcedure
   {
      /// <summary>
      /// Standalone construction: builds its own context and loads the data stores. IsMain is set
      /// to true so that cleanup also closes the connections this instance opened.
      /// </summary>
      public gamremotelogout( )
      {
         context = new GeneXus.Application.GxContext();
         GeneXus.Data.NTier.DataStoreUtil.LoadDataStores(context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Nested construction: reuses the caller's context and data stores. IsMain stays false, so
      /// cleanup commits but leaves the caller's connections open.
      /// </summary>
      public gamremotelogout( GeneXus.Application.IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
      }

      /// <summary>
      /// Main synchronous entry point. Reference arguments are copied back after the run because
      /// callees can replace the objects: AV14AuthenticationType can be replaced by the
      /// authentication-type lookup, and AV45User and AV41Session can be replaced by the session
      /// loader. aP9_Errors returns the error collection that was last assigned, which may be a
      /// collection a callee created rather than the one made here.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           ref SdtCacheRepository_Authentication aP1_AuthenticationType ,
                           ref SdtLoginTmpRemoteParSDT aP2_LoginTmpRemotePar ,
                           ref SdtLoginTmpParSDT aP3_LoginTmpPar ,
                           ref SdtGAMExternalAuthenticatinInputSDT aP4_GAMExternalAuthenticatinInputSDT ,
                           ref SdtUserSDT aP5_User ,
                           ref SdtSessionSDT aP6_Session ,
                           out string aP7_RedirToURL ,
                           out SdtGAMExternalAuthenticationOutputSDT aP8_GAMExternalAuthenticationOutputSDT ,
                           out GXBaseCollection<SdtErrorSDT> aP9_Errors )
      {
         this.AV15CacheRepository = aP0_CacheRepository;
         this.AV14AuthenticationType = aP1_AuthenticationType;
         this.AV72LoginTmpRemotePar = aP2_LoginTmpRemotePar;
         this.AV35LoginTmpPar = aP3_LoginTmpPar;
         this.AV23GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
         this.AV45User = aP5_User;
         this.AV41Session = aP6_Session;
         // Output fields start empty here. initialize, called next, assigns them fresh objects
         // again, so callers always receive new output instances.
         this.AV39RedirToURL = "" ;
         this.AV24GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
         this.AV18Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         // initialize must run before ExecutePrivate because it creates the cursor result arrays
         // and the pr_default provider that every cursor call in S111 and its subroutines uses.
         initialize();
         ExecutePrivate();
         aP1_AuthenticationType=this.AV14AuthenticationType;
         aP2_LoginTmpRemotePar=this.AV72LoginTmpRemotePar;
         aP3_LoginTmpPar=this.AV35LoginTmpPar;
         aP4_GAMExternalAuthenticatinInputSDT=this.AV23GAMExternalAuthenticatinInputSDT;
         aP5_User=this.AV45User;
         aP6_Session=this.AV41Session;
         aP7_RedirToURL=this.AV39RedirToURL;
         aP8_GAMExternalAuthenticationOutputSDT=this.AV24GAMExternalAuthenticationOutputSDT;
         aP9_Errors=this.AV18Errors;
      }

      /// <summary>
      /// Runs execute with the same arguments and also returns the final error collection as the
      /// method result. An empty collection means no error was recorded.
      /// </summary>
      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       ref SdtCacheRepository_Authentication aP1_AuthenticationType ,
                                                       ref SdtLoginTmpRemoteParSDT aP2_LoginTmpRemotePar ,
                                                       ref SdtLoginTmpParSDT aP3_LoginTmpPar ,
                                                       ref SdtGAMExternalAuthenticatinInputSDT aP4_GAMExternalAuthenticatinInputSDT ,
                                                       ref SdtUserSDT aP5_User ,
                                                       ref SdtSessionSDT aP6_Session ,
                                                       out string aP7_RedirToURL ,
                                                       out SdtGAMExternalAuthenticationOutputSDT aP8_GAMExternalAuthenticationOutputSDT )
      {
         // The errors out argument is bound to the aP9_Errors field, so only the return value
         // gives the error list to this method's caller.
         execute(aP0_CacheRepository, ref aP1_AuthenticationType, ref aP2_LoginTmpRemotePar, ref aP3_LoginTmpPar, ref aP4_GAMExternalAuthenticatinInputSDT, ref aP5_User, ref aP6_Session, out aP7_RedirToURL, out aP8_GAMExternalAuthenticationOutputSDT, out aP9_Errors);
         return AV18Errors ;
      }

      /// <summary>
      /// Same argument handling as execute, but the work is started through SubmitImpl instead of
      /// calling initialize and ExecutePrivate directly. The reference and out arguments are read
      /// back from the fields as soon as SubmitImpl returns.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 ref SdtCacheRepository_Authentication aP1_AuthenticationType ,
                                 ref SdtLoginTmpRemoteParSDT aP2_LoginTmpRemotePar ,
                                 ref SdtLoginTmpParSDT aP3_LoginTmpPar ,
                                 ref SdtGAMExternalAuthenticatinInputSDT aP4_GAMExternalAuthenticatinInputSDT ,
                                 ref SdtUserSDT aP5_User ,
                                 ref SdtSessionSDT aP6_Session ,
                                 out string aP7_RedirToURL ,
                                 out SdtGAMExternalAuthenticationOutputSDT aP8_GAMExternalAuthenticationOutputSDT ,
                                 out GXBaseCollection<SdtErrorSDT> aP9_Errors )
      {
         this.AV15CacheRepository = aP0_CacheRepository;
         this.AV14AuthenticationType = aP1_AuthenticationType;
         this.AV72LoginTmpRemotePar = aP2_LoginTmpRemotePar;
         this.AV35LoginTmpPar = aP3_LoginTmpPar;
         this.AV23GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
         this.AV45User = aP5_User;
         this.AV41Session = aP6_Session;
         this.AV39RedirToURL = "" ;
         this.AV24GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context) ;
         this.AV18Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         SubmitImpl();
         aP1_AuthenticationType=this.AV14AuthenticationType;
         aP2_LoginTmpRemotePar=this.AV72LoginTmpRemotePar;
         aP3_LoginTmpPar=this.AV35LoginTmpPar;
         aP4_GAMExternalAuthenticatinInputSDT=this.AV23GAMExternalAuthenticatinInputSDT;
         aP5_User=this.AV45User;
         aP6_Session=this.AV41Session;
         aP7_RedirToURL=this.AV39RedirToURL;
         aP8_GAMExternalAuthenticationOutputSDT=this.AV24GAMExternalAuthenticationOutputSDT;
         aP9_Errors=this.AV18Errors;
      }

      /// <summary>
      /// Top-level flow: log the inputs when tracing is on, fix the timestamp and token, classify
      /// the token, run the logout routine, log the outputs, and then always reach cleanup.
      /// </summary>
      protected override void ExecutePrivate( )
      {
         // Any positive Enabletracing value turns on the trace lines in this method and in every
         // subroutine. Each input is written as JSON through StatusMessage.
         if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++"+"GAMRemoteLogout"+" "+"====== START ---");
            context.StatusMessage( "GAMTrace-"+"Parm1:"+AV15CacheRepository.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-"+"Parm2:"+AV14AuthenticationType.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-"+"Parm3:"+AV72LoginTmpRemotePar.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-"+"Parm4:"+AV35LoginTmpPar.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-"+"Parm5:"+AV23GAMExternalAuthenticatinInputSDT.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-"+"Parm6:"+AV45User.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-"+"Parm7:"+AV41Session.ToJSonString(false, true));
         }
         // The time is read once, so every session update made in this call uses the same
         // timestamp.
         AV36Now = DateTimeUtil.Now( context);
         // The incoming parm_token is trimmed before it is used anywhere. This field is later
         // overwritten in S141 with the tokens of the sessions being finished.
         AV44TokenToFinish = StringUtil.Trim( AV23GAMExternalAuthenticatinInputSDT.gxTpr_Parm_token);
         if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"GAMRemoteLogout"+" "+"&TokenToFinish:"+AV44TokenToFinish);
         }
         // Classifies the token. AV51isSSORest selects which cursor is used in the server
         // branches, and AV52ServerToken is used as the lookup key when that flag is set.
         new GeneXus.Security.API.gamspecialtokenisssorest(context ).execute(  AV44TokenToFinish, out  AV52ServerToken, out  AV53TokenSSORest, out  AV54GAMArraySpecialToken, out  AV51isSSORest) ;
         /* Execute user subroutine: 'NORMALREMOTELOGOUT' */
         S111 ();
         // returnInSub can only be true if a subroutine set it. Even in that case, cleanup still
         // runs before the method returns.
         if (returnInSub)
         {
            cleanup();
            return;
         }
         if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"GAMRemoteLogout"+" "+"GAMExternalAuthenticationOutput:"+AV24GAMExternalAuthenticationOutputSDT.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-"+"GAMRemoteLogout"+" "+"Redirect:"+AV39RedirToURL);
            context.StatusMessage( "GAMTrace-"+"GAMRemoteLogout"+" "+"&Errors:"+AV18Errors.ToJSonString(false));
            context.StatusMessage( "GAMTrace-==++-"+"GAMRemoteLogout"+" "+"====== END !!!");
         }
         cleanup();
      }

      /// <summary>
      /// NORMALREMOTELOGOUT: the branch taken depends on Parm_isServerIP and Parm_FirstCall. For
      /// example, isServerIP 1 with FirstCall 1 finishes the received token. isServerIP 1 with
      /// FirstCall 0 looks for the next application to sign out. isServerIP 2 resolves the parent
      /// token and ends the child sessions. isServerIP 0 is the client-side logout.
      /// </summary>
      protected void S111( )
      {
         /* 'NORMALREMOTELOGOUT' Routine */
         returnInSub = false;
         // Any value of 1 or more takes the server path. The client path is taken only for values
         // below 1.
         if ( AV23GAMExternalAuthenticatinInputSDT.gxTpr_Parm_isserverip >= 1 )
         {
            if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-"+"GAMRemoteLogout"+" "+"Server Logout - Parm_isServerIP:"+StringUtil.Str( AV23GAMExternalAuthenticatinInputSDT.gxTpr_Parm_isserverip, 4, 0)+context.GetMessage( "   Parm_FirstCall:", "")+StringUtil.Str( AV23GAMExternalAuthenticatinInputSDT.gxTpr_Parm_firstcall, 4, 0));
            }
            // AV69isOK is assigned only inside this block. If errors already exist it keeps its
            // earlier value (false by default), and the code below then does nothing.
            if ( AV18Errors.Count == 0 )
            {
               AV69isOK = true;
               // The redirect URI is checked against the application's list of valid URLs after
               // SLO only on the first call, and only when that list is not empty. On later calls
               // the check is skipped.
               if ( AV23GAMExternalAuthenticatinInputSDT.gxTpr_Parm_isserverip >= 1 && ( AV23GAMExternalAuthenticatinInputSDT.gxTpr_Parm_firstcall == 1 ) )
               {
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV23GAMExternalAuthenticatinInputSDT.gxTpr_Application.gxTpr_Clientsinglelogoutvalidurlsafterslo)) )
                  {
                     // The validator replaces AV18Errors with its own collection. A non-empty
                     // result stops the logout, and no redirect URL is produced in that case. The
                     // numeric argument is passed to the validator unchanged.
                     new GeneXus.Security.API.gamvalidurlfromalist(context ).execute(  AV15CacheRepository,  AV23GAMExternalAuthenticatinInputSDT.gxTpr_Application.gxTpr_Clientsinglelogoutvalidurlsafterslo,  AV23GAMExternalAuthenticatinInputSDT.gxTpr_Parm_redirecturi,  621L, out  AV18Errors) ;
                     if ( AV18Errors.Count > 0 )
                     {
                        AV69isOK = false;
                     }
                  }
               }
            }
            if ( AV69isOK )
            {
               if ( AV18Errors.Count == 0 )
               {
                  // Value 2 means the received token belongs to a session whose parent token must
                  // be found first, so that its child sessions can be ended from there.
                  if ( AV23GAMExternalAuthenticatinInputSDT.gxTpr_Parm_isserverip == 2 )
                  {
                     AV43TokenParentIP = "";
                     // The SSO REST and normal cases use different cursors. Both take the
                     // repository id, the token to finish and the client application id. Only the
                     // first row is read, taking its external token as the parent and its user
                     // GUID.
                     if ( AV51isSSORest )
                     {
                        /* Using cursor P00MM2 */
                        pr_default.execute(0, new Object[] {AV15CacheRepository.gxTpr_Id, AV44TokenToFinish, AV23GAMExternalAuthenticatinInputSDT.gxTpr_Application.gxTpr_Id});
                        // Both read loops stop after the first fetched row, so when several rows
                        // match, only the first one is used.
                        while ( (pr_default.getStatus(0) != 101) )
                        {
                           A1031SesAppId = P00MM2_A1031SesAppId[0];
                           n1031SesAppId = P00MM2_n1031SesAppId[0];
                           A534SesExtToken = P00MM2_A534SesExtToken[0];
                           A1RepId = P00MM2_A1RepId[0];
                           A286UserGUID = P00MM2_A286UserGUID[0];
                           n286UserGUID = P00MM2_n286UserGUID[0];
                           A276SesToken = P00MM2_A276SesToken[0];
                           AV43TokenParentIP = A534SesExtToken;
                           AV42SessionUserGUID = A286UserGUID;
                           /* Exit For each command. Update data (if necessary), close cursors & exit. */
                           if (true) break;
                           /* Exiting from a For First Loop. */
                        }
                        pr_default.close(0);
                     }
                     else
                     {
                        // Both key values are staged in the AV75 and AV76 fields, which are then
                        // passed as the cursor parameters.
                        AV75Sessions_1_repositoryid = AV15CacheRepository.gxTpr_Id;
                        AV76Sessions_2_token = AV44TokenToFinish;
                        /* Using cursor P00MM3 */
                        pr_default.execute(1, new Object[] {AV75Sessions_1_repositoryid, AV76Sessions_2_token, AV23GAMExternalAuthenticatinInputSDT.gxTpr_Application.gxTpr_Id});
                        while ( (pr_default.getStatus(1) != 101) )
                        {
                           A1031SesAppId = P00MM3_A1031SesAppId[0];
                           n1031SesAppId = P00MM3_n1031SesAppId[0];
                           A276SesToken = P00MM3_A276SesToken[0];
                           A1RepId = P00MM3_A1RepId[0];
                           A534SesExtToken = P00MM3_A534SesExtToken[0];
                           A286UserGUID = P00MM3_A286UserGUID[0];
                           n286UserGUID = P00MM3_n286UserGUID[0];
                           AV43TokenParentIP = A534SesExtToken;
                           AV42SessionUserGUID = A286UserGUID;
                           /* Exit For each command. Update data (if necessary), close cursors & exit. */
                           if (true) break;
                           /* Exiting from a For First Loop. */
                        }
                        pr_default.close(1);
                     }
                     // If no row matched or the external token was blank, the token being finished
                     // is treated as the parent. For example, token T with no row gives T as the
                     // parent, so S121 searches for sessions under T.
                     if ( String.IsNullOrEmpty(StringUtil.RTrim( AV43TokenParentIP)) )
                     {
                        AV43TokenParentIP = AV44TokenToFinish;
                     }
                     // This repository GUID goes into the sign-out URL that S151 builds when S121
                     // finds an application to redirect to.
                     AV37RedirectRepositoryGUID = AV23GAMExternalAuthenticatinInputSDT.gxTpr_Application.gxTpr_Clientrepositoryguid;
                     /* Execute user subroutine: 'ENDDAUGHTERSESSIONS' */
                     S121 ();
                     if (returnInSub) return;
                  }
                  else
                  {
                     // First call on the server side: the received session itself is finished
                     // here, before any child sessions are handled.
                     if ( AV23GAMExternalAuthenticatinInputSDT.gxTpr_Parm_firstcall == 1 )
                     {
                        // The flag is cleared here because S121 reads it. When the behavior is not
                        // "all", S121 never sets it, so this false value makes S121 redirect to
                        // the initial SLO URL.
                        AV30hasSessionTofinish = false;
                        // S131 reads AV47RepositoryId together with AV48Token, so both must be set
                        // before S131 is called.
                        AV47RepositoryId = AV15CacheRepository.gxTpr_Id;
                        // In the SSO REST case the local session token is looked up by the server
                        // token. Otherwise the received token is already the local token.
                        if ( AV51isSSORest )
                        {
                           AV48Token = "";
                           /* Using cursor P00MM4 */
                           pr_default.execute(2, new Object[] {AV15CacheRepository.gxTpr_Id, AV52ServerToken, AV23GAMExternalAuthenticatinInputSDT.gxTpr_Application.gxTpr_Id});
                           while ( (pr_default.getStatus(2) != 101) )
                           {
                              A82SesSts = P00MM4_A82SesSts[0];
                              A1031SesAppId = P00MM4_A1031SesAppId[0];
                              n1031SesAppId = P00MM4_n1031SesAppId[0];
                              A534SesExtToken = P00MM4_A534SesExtToken[0];
                              A1RepId = P00MM4_A1RepId[0];
                              A276SesToken = P00MM4_A276SesToken[0];
                              AV48Token = A276SesToken;
                              /* Exit For each command. Update data (if necessary), close cursors & exit. */
                              if (true) break;
                              /* Exiting from a For First Loop. */
                           }
                           pr_default.close(2);
                        }
                        else
                        {
                           AV48Token = StringUtil.Trim( AV44TokenToFinish);
                        }
                        // A blank local token means no session was found, and error 112 is added
                        // instead of finishing anything.
                        if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV48Token)) )
                        {
                           /* Execute user subroutine: 'LOADSESSIONFROMDB' */
                           S131 ();
                           if (returnInSub) return;
                           // The parent token and user GUID are taken from the loaded session
                           // rather than from a cursor, because this branch did not read them
                           // earlier.
                           AV43TokenParentIP = AV41Session.gxTpr_Parenttoken;
                           AV42SessionUserGUID = AV41Session.gxTpr_User.gxTpr_Guid;
                           AV75Sessions_1_repositoryid = AV47RepositoryId;
                           AV76Sessions_2_token = AV48Token;
                           n1030SesRefreshToken = false;
                           /* Using cursor P00MM5 */
                           pr_default.execute(3, new Object[] {AV36Now, AV75Sessions_1_repositoryid, AV76Sessions_2_token});
                           pr_default.close(3);
                           pr_default.SmartCacheProvider.SetUpdated("Session") ;
                           context.CommitDataStores("gamremotelogout",pr_default);
                           if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
                           {
                              context.StatusMessage( "GAMTrace-"+"GAMRemoteLogout"+" "+"Finish received token:"+AV48Token);
                           }
                           // The repository-logout event receives the loaded session as JSON. A
                           // second commit happens only if the subscriptions report success.
                           AV20ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
                           AV20ExecuteEventSubscriptions_IN.gxTpr_Event = "repository-logout";
                           AV20ExecuteEventSubscriptions_IN.gxTpr_Input_json = AV41Session.ToJSonString(false, true);
                           new GeneXus.Security.API.executeeventsubscriptions(context ).execute(  AV15CacheRepository,  AV20ExecuteEventSubscriptions_IN, out  AV19EventOutput, out  AV33isEventOK) ;
                           if ( AV33isEventOK )
                           {
                              context.CommitDataStores("gamremotelogout",pr_default);
                           }
                           // With the behavior "all" or "cliip", the parent session is also
                           // finished and the browser session may be dropped. With any other
                           // behavior, only the received token was finished, and S121 then does
                           // nothing more.
                           if ( ( StringUtil.StrCmp(AV15CacheRepository.gxTpr_Gamremotelogoutbehavior, "all") == 0 ) || ( StringUtil.StrCmp(AV15CacheRepository.gxTpr_Gamremotelogoutbehavior, "cliip") == 0 ) )
                           {
                              // When there is no parent, the received token becomes the parent, so
                              // S121 searches under this token for the sessions to finish.
                              if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV43TokenParentIP)) )
                              {
                                 AV75Sessions_1_repositoryid = AV15CacheRepository.gxTpr_Id;
                                 AV76Sessions_2_token = AV43TokenParentIP;
                                 n1030SesRefreshToken = false;
                                 /* Using cursor P00MM6 */
                                 pr_default.execute(4, new Object[] {AV36Now, AV75Sessions_1_repositoryid, AV76Sessions_2_token});
                                 pr_default.close(4);
                                 pr_default.SmartCacheProvider.SetUpdated("Session") ;
                                 context.CommitDataStores("gamremotelogout",pr_default);
                                 if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
                                 {
                                    context.StatusMessage( "GAMTrace-"+"GAMRemoteLogout"+" "+"Finish parent token:"+AV43TokenParentIP);
                                 }
                              }
                              else
                              {
                                 AV43TokenParentIP = AV48Token;
                              }
                              // The web session and cookie are deleted only when the user
                              // currently logged in is the same user as the finished session. For
                              // example, if the GUID is "u1" in both, they are deleted, but if the
                              // GUIDs differ the browser session is kept.
                              new GeneXus.Security.API.getuserguidlogged(context ).execute( out  AV16CurrentSessionUserGUID) ;
                              if ( StringUtil.StrCmp(AV16CurrentSessionUserGUID, AV42SessionUserGUID) == 0 )
                              {
                                 new GeneXus.Security.API.gamdeletewebsessionandcookie(context ).execute(  AV15CacheRepository,  false) ;
                              }
                           }
                           /* Execute user subroutine: 'ENDDAUGHTERSESSIONS' */
                           S121 ();
                           if (returnInSub) return;
                        }
                        else
                        {
                           // Error 112 is added with its text taken from the error-message domain.
                           // No redirect URL is set on this path, so the caller receives only the
                           // error.
                           AV17Error = new SdtErrorSDT(context);
                           AV17Error.gxTpr_Code = 112;
                           AV17Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV17Error.gxTpr_Code);
                           AV18Errors.Add(AV17Error, 0);
                        }
                     }
                     else
                     {
                        // Later calls on the server side: the lookup key is the trimmed server
                        // token for SSO REST, and otherwise the received token.
                        if ( AV51isSSORest )
                        {
                           AV48Token = StringUtil.Trim( AV52ServerToken);
                        }
                        else
                        {
                           AV48Token = StringUtil.Trim( AV44TokenToFinish);
                        }
                        AV75Sessions_1_repositoryid = AV15CacheRepository.gxTpr_Id;
                        AV76Sessions_2_token = AV48Token;
                        /* Using cursor P00MM7 */
                        pr_default.execute(5, new Object[] {AV75Sessions_1_repositoryid, AV76Sessions_2_token});
                        while ( (pr_default.getStatus(5) != 101) )
                        {
                           A82SesSts = P00MM7_A82SesSts[0];
                           A276SesToken = P00MM7_A276SesToken[0];
                           A1RepId = P00MM7_A1RepId[0];
                           A534SesExtToken = P00MM7_A534SesExtToken[0];
                           AV43TokenParentIP = A534SesExtToken;
                           /* Exit For each command. Update data (if necessary), close cursors & exit. */
                           if (true) break;
                           /* Exiting from a For First Loop. */
                        }
                        pr_default.close(5);
                        if ( String.IsNullOrEmpty(StringUtil.RTrim( AV43TokenParentIP)) )
                        {
                           AV43TokenParentIP = AV48Token;
                        }
                        /* Execute user subroutine: 'SESSIONTOFINISH' */
                        S141 ();
                        if (returnInSub) return;
                        // If such an application was found, the browser goes to that application's
                        // endpoint with server_ip 0. Otherwise it is sent back to the redirect URI
                        // from the initial SLO request.
                        if ( AV32isAppOK )
                        {
                           AV38RedirectToURL = AV67AppEndpointURL;
                           AV34isServerIP = 0;
                           /* Execute user subroutine: 'BUILDSIGNOUTURL' */
                           S151 ();
                           if (returnInSub) return;
                        }
                        else
                        {
                           /* Execute user subroutine: 'REDIRECTTOINITIALSLO' */
                           S161 ();
                           if (returnInSub) return;
                        }
                     }
                  }
               }
               else
               {
                  /* Execute user subroutine: 'REDIRECTTOINITIALSLO' */
                  S161 ();
                  if (returnInSub) return;
               }
            }
         }
         else
         {
            // Client side: the local session is finished by its external token, and the remote
            // identity server's sign-out URL is built.
            if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-"+"GAMRemoteLogout"+" "+"Client Logout - Parm_isServerIP:"+StringUtil.Str( AV23GAMExternalAuthenticatinInputSDT.gxTpr_Parm_isserverip, 4, 0)+context.GetMessage( "   Parm_FirstCall:", "")+StringUtil.Str( AV23GAMExternalAuthenticatinInputSDT.gxTpr_Parm_firstcall, 4, 0));
            }
            // With a blank token nothing is done, and AV39RedirToURL stays the empty string set in
            // initialize.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV44TokenToFinish)) )
            {
               if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-"+"GAMRemoteLogout"+" "+"Finish client - External token:"+AV44TokenToFinish+"::");
               }
               /* Using cursor P00MM8 */
               pr_default.execute(6, new Object[] {AV15CacheRepository.gxTpr_Id, AV44TokenToFinish});
               while ( (pr_default.getStatus(6) != 101) )
               {
                  A1067SesExtToken2 = P00MM8_A1067SesExtToken2[0];
                  n1067SesExtToken2 = P00MM8_n1067SesExtToken2[0];
                  A82SesSts = P00MM8_A82SesSts[0];
                  A1RepId = P00MM8_A1RepId[0];
                  A276SesToken = P00MM8_A276SesToken[0];
                  A1093SesAutTypeName = P00MM8_A1093SesAutTypeName[0];
                  n1093SesAutTypeName = P00MM8_n1093SesAutTypeName[0];
                  A286UserGUID = P00MM8_A286UserGUID[0];
                  n286UserGUID = P00MM8_n286UserGUID[0];
                  A1031SesAppId = P00MM8_A1031SesAppId[0];
                  n1031SesAppId = P00MM8_n1031SesAppId[0];
                  AV48Token = A276SesToken;
                  AV62AuthenticationTypeName = A1093SesAutTypeName;
                  AV42SessionUserGUID = A286UserGUID;
                  AV40SesAppId = A1031SesAppId;
                  /* Exit For each command. Update data (if necessary), close cursors & exit. */
                  if (true) break;
                  /* Exiting from a For First Loop. */
               }
               pr_default.close(6);
               // The update runs only if a local session was found. It is keyed by the external
               // token, as the lookup was, not by the local token.
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV48Token)) )
               {
                  n1030SesRefreshToken = false;
                  /* Using cursor P00MM9 */
                  pr_default.execute(7, new Object[] {AV36Now, AV15CacheRepository.gxTpr_Id, AV44TokenToFinish});
                  pr_default.close(7);
                  pr_default.SmartCacheProvider.SetUpdated("Session") ;
                  context.CommitDataStores("gamremotelogout",pr_default);
               }
               // The web session and cookie are deleted even when no session row matched.
               new GeneXus.Security.API.gamdeletewebsessionandcookie(context ).execute(  AV15CacheRepository,  false) ;
               if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-"+"GAMRemoteLogout"+" "+"Finish client - Local token:"+AV48Token+"::");
               }
               // This flag stays false unless the remote settings of the authentication type give
               // a sign-out URL below. If it stays false, S171 derives the URL from the
               // application.
               AV64GenerateServerURLOK = false;
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV48Token)) )
               {
                  AV20ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
                  AV20ExecuteEventSubscriptions_IN.gxTpr_Event = "repository-logout";
                  // The first call has Onlycheck set and no input. Only when it reports OK is the
                  // session loaded and the event fired again, this time with the session JSON.
                  AV20ExecuteEventSubscriptions_IN.gxTpr_Onlycheck = true;
                  new GeneXus.Security.API.executeeventsubscriptions(context ).execute(  AV15CacheRepository,  AV20ExecuteEventSubscriptions_IN, out  AV19EventOutput, out  AV33isEventOK) ;
                  if ( AV33isEventOK )
                  {
                     AV47RepositoryId = AV15CacheRepository.gxTpr_Id;
                     /* Execute user subroutine: 'LOADSESSIONFROMDB' */
                     S131 ();
                     if (returnInSub) return;
                     AV20ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
                     AV20ExecuteEventSubscriptions_IN.gxTpr_Event = "repository-logout";
                     AV20ExecuteEventSubscriptions_IN.gxTpr_Input_json = AV41Session.ToJSonString(false, true);
                     new GeneXus.Security.API.executeeventsubscriptions(context ).execute(  AV15CacheRepository,  AV20ExecuteEventSubscriptions_IN, out  AV19EventOutput, out  AV33isEventOK) ;
                     if ( AV33isEventOK )
                     {
                        context.CommitDataStores("gamremotelogout",pr_default);
                     }
                  }
                  // When no authentication type was passed in, it is resolved from the repository
                  // using the type name read from the session row. The resolver replaces
                  // AV14AuthenticationType.
                  if ( String.IsNullOrEmpty(StringUtil.RTrim( AV14AuthenticationType.gxTpr_Name)) )
                  {
                     new GeneXus.Security.API.gamvalidrepositoryauthenticationtype(context).execute(  AV15CacheRepository,  true, out  AV60MasterAuthRepositoryGUID, ref  AV62AuthenticationTypeName, out  AV14AuthenticationType, out  AV61isValidAuthType) ;
                  }
                  if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( "GAMTrace-"+"GAMRemoteLogout"+" ApplicationId:"+StringUtil.Trim( StringUtil.Str( AV40SesAppId, 12, 0))+context.GetMessage( "   &AuthenticationTypeName:", "")+AV62AuthenticationTypeName+context.GetMessage( "   ClientId:", "")+AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientid);
                  }
                  // The remote server settings are used only when the authentication type's client
                  // id matches the client id of the remote login parameters. Any mismatch, or a
                  // blank id, falls through to S171.
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientid)) )
                  {
                     if ( StringUtil.StrCmp(AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientid, AV72LoginTmpRemotePar.gxTpr_Clientid) == 0 )
                     {
                        AV12ApplicationCliId = AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Clientid;
                        AV38RedirectToURL = StringUtil.Trim( AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverurl);
                        AV37RedirectRepositoryGUID = AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoterepositoryguid;
                        AV9AppCliEncKey = AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey;
                        if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV38RedirectToURL)) )
                        {
                           AV64GenerateServerURLOK = true;
                        }
                     }
                  }
               }
               AV63ServerURL_isCustom = false;
               // The URL is derived from the session's application only when the authentication
               // type gave no usable remote server URL.
               if ( ! AV64GenerateServerURLOK )
               {
                  /* Execute user subroutine: 'GENERATESERVERURL' */
                  S171 ();
                  if (returnInSub) return;
               }
               // A base URL that is not custom gets the standard path appended, so a base X
               // becomes X/oauth/gam/signout. Custom URLs are used as they are.
               if ( ! AV63ServerURL_isCustom )
               {
                  AV38RedirectToURL = AV38RedirectToURL + "/oauth/gam/signout";
               }
               // server_ip=1 in the built URL marks that the request comes from the client side.
               // The server-side redirects to applications use 0.
               AV34isServerIP = 1;
               /* Execute user subroutine: 'BUILDSIGNOUTURL' */
               S151 ();
               if (returnInSub) return;
            }
         }
      }

      /// <summary>
      /// GENERATESERVERURL: fills AV38RedirectToURL, AV37RedirectRepositoryGUID, AV9AppCliEncKey
      /// and AV63ServerURL_isCustom from the application, and sets a flag when no URL could be
      /// found.
      /// </summary>
      protected void S171( )
      {
         /* 'GENERATESERVERURL' Routine */
         returnInSub = false;
         // An application id of 0 means the session row gave no application, so the web
         // application is used instead. That call also replaces AV18Errors.
         if ( 0 == AV40SesAppId )
         {
            new GeneXus.Security.API.gamgetwebapplication(context ).execute(  AV15CacheRepository, out  AV11Application, out  AV18Errors) ;
         }
         else
         {
            new GeneXus.Security.API.gamgetcacheapplicationdata(context ).execute(  AV15CacheRepository,  AV40SesAppId,  "",  "", ref  AV11Application) ;
         }
         AV12ApplicationCliId = AV11Application.gxTpr_Clientid;
         // A server URL is taken only when SSO REST is enabled and its mode is "client". In every
         // other case AV38RedirectToURL keeps its earlier value.
         if ( AV11Application.gxTpr_Ssorestenable && ( StringUtil.StrCmp(AV11Application.gxTpr_Ssorestmode, "client") == 0 ) )
         {
            // A dedicated SLO URL takes priority and always counts as custom, so no sign-out path
            // is appended to it. The general server URL keeps its own custom flag.
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV11Application.gxTpr_Ssorestserverurl_slo)) )
            {
               AV38RedirectToURL = StringUtil.Trim( AV11Application.gxTpr_Ssorestserverurl);
               AV63ServerURL_isCustom = AV11Application.gxTpr_Ssorestserverurl_iscustom;
            }
            else
            {
               AV38RedirectToURL = StringUtil.Trim( AV11Application.gxTpr_Ssorestserverurl_slo);
               AV63ServerURL_isCustom = true;
            }
            AV37RedirectRepositoryGUID = AV11Application.gxTpr_Ssorestserverrepositoryguid;
            AV9AppCliEncKey = AV11Application.gxTpr_Ssorestserverkey;
         }
         // A blank URL does not stop the flow. S151 still builds a URL, and logs the application
         // data because this flag is set.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV38RedirectToURL)) )
         {
            AV65ErrorWhenRedirectURL = true;
         }
      }

      /// <summary>
      /// LOADSESSIONFROMDB: loads the session for AV48Token in repository AV47RepositoryId into
      /// AV41Session and AV45User, with every validation option off. The loader also replaces
      /// AV18Errors.
      /// </summary>
      protected void S131( )
      {
         /* 'LOADSESSIONFROMDB' Routine */
         returnInSub = false;
         if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"GAMRemoteLogout"+" "+"==LoadSessionFromDB ++++++");
            context.StatusMessage( "GAMTrace-"+"GAMRemoteLogout"+" "+"&Token:"+AV48Token);
         }
         // All validity options are false, so the session is read without being checked, updated,
         // saved to the web session, or having its roles loaded.
         AV27GAMGetSessionFromDBValid_SDT.gxTpr_Sessionstatus = false;
         AV27GAMGetSessionFromDBValid_SDT.gxTpr_Sessionexpired = false;
         AV27GAMGetSessionFromDBValid_SDT.gxTpr_Updatesession = false;
         AV27GAMGetSessionFromDBValid_SDT.gxTpr_Savewebsession = false;
         AV27GAMGetSessionFromDBValid_SDT.gxTpr_Uservalid = false;
         AV27GAMGetSessionFromDBValid_SDT.gxTpr_Loaduserroles = false;
         AV25GAMGetSessionFromDBForeach_SDT.gxTpr_Sessionfromdbmode = 1;
         AV25GAMGetSessionFromDBForeach_SDT.gxTpr_Token = AV48Token;
         AV25GAMGetSessionFromDBForeach_SDT.gxTpr_Parenttoken = "";
         AV25GAMGetSessionFromDBForeach_SDT.gxTpr_Applicationid = 0;
         AV25GAMGetSessionFromDBForeach_SDT.gxTpr_Usethisrepositoryid = AV47RepositoryId;
         new GeneXus.Security.API.gamgetsessionfromdbandcompletews(context ).execute(  AV15CacheRepository,  AV25GAMGetSessionFromDBForeach_SDT,  AV27GAMGetSessionFromDBValid_SDT, ref  AV45User, ref  AV41Session, out  AV26GAMGetSessionFromDBOutput_SDT, out  AV18Errors) ;
      }

      /// <summary>
      /// BUILDSIGNOUTURL: composes AV39RedirToURL from AV38RedirectToURL, the client id, the token,
      /// server_ip and the repository GUID. Callers must set those fields, and AV34isServerIP,
      /// before calling it.
      /// </summary>
      protected void S151( )
      {
         /* 'BUILDSIGNOUTURL' Routine */
         returnInSub = false;
         if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"GAMRemoteLogout"+" "+"-==BuildSignOutURL ++++++");
            context.StatusMessage( "GAMTrace-"+"GAMRemoteLogout"+" "+"- &ApplicationCliId:"+StringUtil.Trim( AV12ApplicationCliId));
            // The encryption key is never printed. The trace shows eight asterisks when a key is
            // set, and nothing when it is blank.
            context.StatusMessage( "GAMTrace-"+"GAMRemoteLogout"+" "+"- &AppCliEncKey:"+(String.IsNullOrEmpty(StringUtil.RTrim( AV9AppCliEncKey)) ? "" : "********"));
            context.StatusMessage( "GAMTrace-"+"GAMRemoteLogout"+" "+"- &RedirectToURL:"+StringUtil.Trim( AV38RedirectToURL));
            context.StatusMessage( "GAMTrace-"+"GAMRemoteLogout"+" "+"- &TokenToFinish:"+StringUtil.Trim( AV44TokenToFinish));
            context.StatusMessage( "GAMTrace-"+"GAMRemoteLogout"+" "+"- &isCustomURLSLO:"+StringUtil.BoolToStr( AV68isCustomURLSLO));
         }
         AV22FirstCall = 0;
         // Without a key, only the client URL is URL-encoded before being placed in the
         // parameters. With a key, the whole parameter string is encrypted and then encoded
         // instead.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV9AppCliEncKey)) )
         {
            new GeneXus.Security.API.gamurlencode(context ).execute(  AV72LoginTmpRemotePar.gxTpr_Clienturl, out  GXt_char3) ;
            AV72LoginTmpRemotePar.gxTpr_Clienturl = GXt_char3;
         }
         // For example, client URL C, token T and state S give
         // redirect_uri=C&token=T&first_call=0&state=S. The trailing empty strings fill the
         // remaining format slots.
         AV28GAMRemoteParam = StringUtil.Format( "redirect_uri=%1&token=%2&first_call=%3&state=%4", StringUtil.Trim( AV72LoginTmpRemotePar.gxTpr_Clienturl), StringUtil.Trim( AV44TokenToFinish), StringUtil.LTrimStr( AV22FirstCall, 4, 0), AV72LoginTmpRemotePar.gxTpr_State, "", "", "", "", "");
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AppCliEncKey)) )
         {
            // The parameter string is encrypted with the key, URL-encoded, and sent as the single
            // parameter key=<encoded>.
            AV28GAMRemoteParam = Encrypt64( AV28GAMRemoteParam, AV9AppCliEncKey);
            new GeneXus.Security.API.gamurlencode(context ).execute(  AV28GAMRemoteParam, out  AV28GAMRemoteParam) ;
            AV28GAMRemoteParam = "key=" + AV28GAMRemoteParam;
         }
         // A URL that already has a query string is extended with "&". Otherwise "?" starts the
         // query.
         if ( StringUtil.StringSearch( AV38RedirectToURL, "?", 1) > 0 )
         {
            AV71ServerURL = StringUtil.Trim( AV38RedirectToURL) + "&";
         }
         else
         {
            AV71ServerURL = StringUtil.Trim( AV38RedirectToURL) + "?";
         }
         // A custom application SLO URL on the server side gets the plain client_id, redirect_uri,
         // token and state parameters. These are never encrypted.
         if ( AV68isCustomURLSLO && ( AV23GAMExternalAuthenticatinInputSDT.gxTpr_Parm_isserverip >= 1 ) )
         {
            AV71ServerURL = AV71ServerURL + StringUtil.Format( "client_id=%1&redirect_uri=%2&token=%3&state=%4", StringUtil.Trim( AV12ApplicationCliId), StringUtil.Trim( AV72LoginTmpRemotePar.gxTpr_Clienturl), StringUtil.Trim( AV44TokenToFinish), AV72LoginTmpRemotePar.gxTpr_State, "", "", "", "", "");
         }
         else
         {
            // Otherwise the GAM sign-out form is used. For example, client id A with server_ip 1
            // and a key gives ...?oauth=signout&client_id=A&server_ip=1&key=<encoded>.
            AV71ServerURL = AV71ServerURL + StringUtil.Format( "oauth=signout&client_id=%1&server_ip=%2&%3", StringUtil.Trim( AV12ApplicationCliId), StringUtil.LTrimStr( AV34isServerIP, 4, 0), AV28GAMRemoteParam, "", "", "", "", "", "");
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV37RedirectRepositoryGUID)) )
         {
            AV71ServerURL = AV71ServerURL + StringUtil.Format( "&repository=%1", StringUtil.Trim( AV37RedirectRepositoryGUID), "", "", "", "", "", "", "", "");
         }
         if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
         {
            if ( AV23GAMExternalAuthenticatinInputSDT.gxTpr_Parm_isserverip >= 1 )
            {
               context.StatusMessage( "GAMTrace-"+"GAMRemoteLogout"+" "+"Client Logout URL:"+AV71ServerURL);
            }
            else
            {
               context.StatusMessage( "GAMTrace-"+"GAMRemoteLogout"+" "+"IDP Logout URL:"+AV71ServerURL);
            }
         }
         // Session type 3 adds display=touch to the URL.
         if ( AV35LoginTmpPar.gxTpr_Sessiontype == 3 )
         {
            AV71ServerURL += "&display=touch";
         }
         AV39RedirToURL = AV71ServerURL;
         // When S171 found no URL, the application JSON and the URL built here are written to the
         // general log under this program's name. The redirect URL is still returned.
         if ( AV65ErrorWhenRedirectURL )
         {
            new gamgenerategenerallog(context ).execute(  AV83Pgmname,  ("Single Logout tries to detect IDP URL from Application:"+AV11Application.ToJSonString(false, true)+context.GetMessage( " - &RedirToURL:", "")+AV39RedirToURL+context.GetMessage( " - &SesAppId:", "")+StringUtil.Trim( StringUtil.Str( AV40SesAppId, 12, 0)))) ;
         }
      }

      /// <summary>
      /// ENDDAUGHTERSESSIONS: with the behavior "all", it runs the bulk update for the sessions
      /// under AV43TokenParentIP. Then, if that update found sessions, it searches them for an
      /// application to redirect to, and otherwise falls back to the initial redirect URI.
      /// </summary>
      protected void S121( )
      {
         /* 'ENDDAUGHTERSESSIONS' Routine */
         returnInSub = false;
         if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"GAMRemoteLogout"+" "+"==IDP-EndDaughtersSessions ++++++");
         }
         // Only the "all" behavior runs the bulk update. For other behaviors
         // AV30hasSessionTofinish keeps whatever value it already had.
         if ( StringUtil.StrCmp(AV15CacheRepository.gxTpr_Gamremotelogoutbehavior, "all") == 0 )
         {
            if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-"+"GAMRemoteLogout"+" "+"&TokenParentIP:"+StringUtil.Trim( AV43TokenParentIP));
            }
            AV30hasSessionTofinish = true;
            AV84GXLvl436 = 0;
            /* Using cursor P00MM10 */
            pr_default.execute(8, new Object[] {AV15CacheRepository.gxTpr_Id, AV43TokenParentIP});
            // A status other than 101 after this cursor runs counts as having found sessions.
            // AV84GXLvl436 records that, and a value of 0 clears the flag below.
            if ( (pr_default.getStatus(8) != 101) )
            {
               AV84GXLvl436 = 1;
            }
            pr_default.close(8);
            pr_default.SmartCacheProvider.SetUpdated("Session") ;
            if ( AV84GXLvl436 == 0 )
            {
               AV30hasSessionTofinish = false;
            }
            if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-"+"GAMRemoteLogout"+" "+"&hasSessionTofinish:"+StringUtil.BoolToStr( AV30hasSessionTofinish));
            }
            // Committed only when something was found.
            if ( AV30hasSessionTofinish )
            {
               context.CommitDataStores("gamremotelogout",pr_default);
            }
         }
         // Cleared before S141 so that a skipped or empty search reads as "no application" and
         // leads to S161.
         AV32isAppOK = false;
         if ( AV30hasSessionTofinish )
         {
            /* Execute user subroutine: 'SESSIONTOFINISH' */
            S141 ();
            if (returnInSub) return;
         }
         if ( AV32isAppOK )
         {
            AV38RedirectToURL = AV67AppEndpointURL;
            AV34isServerIP = 0;
            // The key comes from the authentication type's remote server settings and is used by
            // S151 to decide whether the parameters are encrypted.
            AV9AppCliEncKey = AV14AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey;
            /* Execute user subroutine: 'BUILDSIGNOUTURL' */
            S151 ();
            if (returnInSub) return;
         }
         else
         {
            /* Execute user subroutine: 'REDIRECTTOINITIALSLO' */
            S161 ();
            if (returnInSub) return;
         }
      }

      /// <summary>
      /// REDIRECTTOINITIALSLO: sends the browser back to the redirect URI supplied with the SLO
      /// request, without adding any parameters.
      /// </summary>
      protected void S161( )
      {
         /* 'REDIRECTTOINITIALSLO' Routine */
         returnInSub = false;
         if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"GAMRemoteLogout"+" "+"==IDP-RedirectToInitialSLO ++++++");
            context.StatusMessage( "GAMTrace-"+"GAMRemoteLogout"+" "+"&RedirToURL:"+AV23GAMExternalAuthenticatinInputSDT.gxTpr_Parm_redirecturi);
         }
         AV39RedirToURL = AV23GAMExternalAuthenticatinInputSDT.gxTpr_Parm_redirecturi;
      }

      /// <summary>
      /// SESSIONTOFINISH: repeatedly reads the first session under AV43TokenParentIP and finishes
      /// it. It stops when an application with a sign-out endpoint is found, or when no row is
      /// returned.
      /// </summary>
      protected void S141( )
      {
         /* 'SESSIONTOFINISH' Routine */
         returnInSub = false;
         if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"GAMRemoteLogout"+" "+"==IDP-GetSessionToFinish ++++++");
         }
         AV21Exit = false;
         while ( ! AV21Exit )
         {
            // Both fields are cleared on each pass, so a pass where the cursor finds no row leaves
            // a blank token and ends the loop.
            AV44TokenToFinish = "";
            AV40SesAppId = 0;
            /* Using cursor P00MM11 */
            pr_default.execute(9, new Object[] {AV15CacheRepository.gxTpr_Id, AV43TokenParentIP});
            while ( (pr_default.getStatus(9) != 101) )
            {
               A1138SesJson = P00MM11_A1138SesJson[0];
               n1138SesJson = P00MM11_n1138SesJson[0];
               A94SesEndDate = P00MM11_A94SesEndDate[0];
               A82SesSts = P00MM11_A82SesSts[0];
               A534SesExtToken = P00MM11_A534SesExtToken[0];
               A1RepId = P00MM11_A1RepId[0];
               A276SesToken = P00MM11_A276SesToken[0];
               A1031SesAppId = P00MM11_A1031SesAppId[0];
               n1031SesAppId = P00MM11_n1031SesAppId[0];
               A83SesURL = P00MM11_A83SesURL[0];
               // AV44TokenToFinish is overwritten with the child session's token. From here on,
               // S151 puts this token, not the received one, into the sign-out URL.
               AV44TokenToFinish = A276SesToken;
               AV40SesAppId = A1031SesAppId;
               AV49SesURL = A83SesURL;
               AV56ParentToken = A534SesExtToken;
               AV57SesJson = A1138SesJson;
               /* Exit For each command. Update data (if necessary), close cursors & exit. */
               if (true) break;
               /* Exiting from a For First Loop. */
            }
            pr_default.close(9);
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV44TokenToFinish)) )
            {
               if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-"+"GAMRemoteLogout"+" "+"- &TokenToFinish:"+AV44TokenToFinish);
               }
               AV75Sessions_1_repositoryid = AV15CacheRepository.gxTpr_Id;
               AV76Sessions_2_token = AV44TokenToFinish;
               /* Using cursor P00MM12 */
               pr_default.execute(10, new Object[] {AV36Now, AV75Sessions_1_repositoryid, AV76Sessions_2_token});
               pr_default.close(10);
               pr_default.SmartCacheProvider.SetUpdated("Session") ;
               context.CommitDataStores("gamremotelogout",pr_default);
               // A session with no application id (0) gives no redirect target, and the loop moves
               // on to the next pass.
               if ( 0 != AV40SesAppId )
               {
                  new GeneXus.Security.API.gamgetcacheapplicationdata(context ).execute(  AV15CacheRepository,  AV40SesAppId,  "",  "", ref  AV11Application) ;
                  if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( "GAMTrace-"+"GAMRemoteLogout"+" "+"- Application.ClientId:"+StringUtil.Trim( AV11Application.gxTpr_Clientid)+context.GetMessage( "   DisableSLO:", "")+StringUtil.BoolToStr( AV11Application.gxTpr_Clientsinglelogoutdisableslo));
                     context.StatusMessage( "GAMTrace-"+"GAMRemoteLogout"+" "+"- Application.ClientSingleLogoutCustomURLsSLO:"+AV11Application.gxTpr_Clientsinglelogoutcustomurlsslo);
                  }
                  // The caller's own application and applications with SLO disabled are skipped:
                  // AV32isAppOK stays false and the loop continues.
                  if ( ( StringUtil.StrCmp(AV23GAMExternalAuthenticatinInputSDT.gxTpr_Application.gxTpr_Clientid, AV11Application.gxTpr_Clientid) == 0 ) || AV11Application.gxTpr_Clientsinglelogoutdisableslo )
                  {
                     AV32isAppOK = false;
                  }
                  else
                  {
                     AV12ApplicationCliId = AV11Application.gxTpr_Clientid;
                     AV68isCustomURLSLO = false;
                     // A custom SLO URL list sets AV68isCustomURLSLO, which makes S151 use plain
                     // parameters. Otherwise the callback URL is used, with the standard sign-out
                     // path appended unless that callback URL is custom.
                     if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV11Application.gxTpr_Clientsinglelogoutcustomurlsslo)) )
                     {
                        AV68isCustomURLSLO = true;
                        new GeneXus.Security.API.gamremotlogoutdetectappslourl(context ).execute(  AV15CacheRepository,  AV11Application,  AV49SesURL, out  AV67AppEndpointURL) ;
                     }
                     else
                     {
                        new GeneXus.Security.API.gamremotlogoutdetectappcallbackurl(context ).execute(  AV15CacheRepository,  AV11Application,  AV49SesURL, out  AV67AppEndpointURL) ;
                        if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV67AppEndpointURL)) && ! AV11Application.gxTpr_Clientcallbackurliscustom )
                        {
                           AV67AppEndpointURL = AV67AppEndpointURL + "/oauth/gam/signout";
                        }
                     }
                     // An empty endpoint means this application cannot be signed out by redirect,
                     // so the loop continues with the next session.
                     if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV67AppEndpointURL)) )
                     {
                        // The session JSON is parsed. If it holds an SSO REST token, an external
                        // token is generated from it and, when non-blank, replaces the token sent
                        // to the application.
                        AV55GAMSessionJSON_SDT.FromJSonString(AV57SesJson, null);
                        if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV55GAMSessionJSON_SDT.gxTpr_Tokenssorest)) )
                        {
                           new GeneXus.Security.API.gamgenerateexternaltokenssorestserver(context ).execute(  AV15CacheRepository,  AV44TokenToFinish,  AV56ParentToken,  AV55GAMSessionJSON_SDT.gxTpr_Tokenssorest, out  AV58SSORestToken) ;
                           if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV58SSORestToken)) )
                           {
                              AV44TokenToFinish = AV58SSORestToken;
                           }
                        }
                        AV37RedirectRepositoryGUID = AV11Application.gxTpr_Clientrepositoryguid;
                        // Setting both flags ends the loop and gives S121 or S111 the application
                        // endpoint in AV67AppEndpointURL.
                        AV32isAppOK = true;
                        AV21Exit = true;
                     }
                  }
               }
            }
            else
            {
               AV21Exit = true;
            }
         }
         if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-"+"GAMRemoteLogout"+" "+"&AppEndpointURL:"+StringUtil.Trim( AV67AppEndpointURL));
            context.StatusMessage( "GAMTrace-"+"GAMRemoteLogout"+" "+"&isAppOK:"+StringUtil.BoolToStr( AV32isAppOK));
         }
      }

      /// <summary>
      /// Always commits pending work and closes cursors. Connections are closed only when this
      /// instance created its own context.
      /// </summary>
      public override void cleanup( )
      {
         context.CommitDataStores("gamremotelogout",pr_default);
         CloseCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      /// <summary>
      /// Resets every working field and builds the cursor buffers. It must run before any cursor is
      /// executed.
      /// </summary>
      public override void initialize( )
      {
         AV39RedirToURL = "";
         AV24GAMExternalAuthenticationOutputSDT = new SdtGAMExternalAuthenticationOutputSDT(context);
         AV18Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV36Now = DateTime.MinValue;
         AV44TokenToFinish = "";
         AV52ServerToken = "";
         AV53TokenSSORest = "";
         AV54GAMArraySpecialToken = new GxSimpleCollection<string>();
         AV43TokenParentIP = "";
         // Each cursor buffer is a one-element array because every fetch puts its row at index 0.
         // The fields are then copied from index 0.
         P00MM2_A1031SesAppId = new long[1] ;
         P00MM2_n1031SesAppId = new bool[] {false} ;
         P00MM2_A534SesExtToken = new string[] {""} ;
         P00MM2_A1RepId = new int[1] ;
         P00MM2_A286UserGUID = new string[] {""} ;
         P00MM2_n286UserGUID = new bool[] {false} ;
         P00MM2_A276SesToken = new string[] {""} ;
         A534SesExtToken = "";
         A286UserGUID = "";
         A276SesToken = "";
         AV42SessionUserGUID = "";
         AV76Sessions_2_token = "";
         P00MM3_A1031SesAppId = new long[1] ;
         P00MM3_n1031SesAppId = new bool[] {false} ;
         P00MM3_A276SesToken = new string[] {""} ;
         P00MM3_A1RepId = new int[1] ;
         P00MM3_A534SesExtToken = new string[] {""} ;
         P00MM3_A286UserGUID = new string[] {""} ;
         P00MM3_n286UserGUID = new bool[] {false} ;
         AV37RedirectRepositoryGUID = "";
         AV48Token = "";
         P00MM4_A82SesSts = new string[] {""} ;
         P00MM4_A1031SesAppId = new long[1] ;
         P00MM4_n1031SesAppId = new bool[] {false} ;
         P00MM4_A534SesExtToken = new string[] {""} ;
         P00MM4_A1RepId = new int[1] ;
         P00MM4_A276SesToken = new string[] {""} ;
         A82SesSts = "";
         A94SesEndDate = DateTime.MinValue;
         AV20ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
         AV19EventOutput = "";
         AV16CurrentSessionUserGUID = "";
         AV17Error = new SdtErrorSDT(context);
         P00MM7_A82SesSts = new string[] {""} ;
         P00MM7_A276SesToken = new string[] {""} ;
         P00MM7_A1RepId = new int[1] ;
         P00MM7_A534SesExtToken = new string[] {""} ;
         AV38RedirectToURL = "";
         AV67AppEndpointURL = "";
         P00MM8_A1067SesExtToken2 = new string[] {""} ;
         P00MM8_n1067SesExtToken2 = new bool[] {false} ;
         P00MM8_A82SesSts = new string[] {""} ;
         P00MM8_A1RepId = new int[1] ;
         P00MM8_A276SesToken = new string[] {""} ;
         P00MM8_A1093SesAutTypeName = new string[] {""} ;
         P00MM8_n1093SesAutTypeName = new bool[] {false} ;
         P00MM8_A286UserGUID = new string[] {""} ;
         P00MM8_n286UserGUID = new bool[] {false} ;
         P00MM8_A1031SesAppId = new long[1] ;
         P00MM8_n1031SesAppId = new bool[] {false} ;
         A1067SesExtToken2 = "";
         A1093SesAutTypeName = "";
         AV62AuthenticationTypeName = "";
         AV60MasterAuthRepositoryGUID = "";
         AV12ApplicationCliId = "";
         AV9AppCliEncKey = "";
         AV11Application = new SdtApplicationSDT(context);
         AV27GAMGetSessionFromDBValid_SDT = new SdtGAMGetSessionFromDBValid_SDT(context);
         AV25GAMGetSessionFromDBForeach_SDT = new SdtGAMGetSessionFromDBForeach_SDT(context);
         AV26GAMGetSessionFromDBOutput_SDT = new SdtGAMGetSessionFromDBOutput_SDT(context);
         AV28GAMRemoteParam = "";
         AV71ServerURL = "";
         AV83Pgmname = "";
         P00MM11_A1138SesJson = new string[] {""} ;
         P00MM11_n1138SesJson = new bool[] {false} ;
         P00MM11_A94SesEndDate = new DateTime[] {DateTime.MinValue} ;
         P00MM11_A82SesSts = new string[] {""} ;
         P00MM11_A534SesExtToken = new string[] {""} ;
         P00MM11_A1RepId = new int[1] ;
         P00MM11_A276SesToken = new string[] {""} ;
         P00MM11_A1031SesAppId = new long[1] ;
         P00MM11_n1031SesAppId = new bool[] {false} ;
         P00MM11_A83SesURL = new string[] {""} ;
         A1138SesJson = "";
         A83SesURL = "";
         AV49SesURL = "";
         AV56ParentToken = "";
         AV57SesJson = "";
         AV55GAMSessionJSON_SDT = new SdtGAMSessionJSON_SDT(context);
         AV58SSORestToken = "";
         GXt_char3 = "";
         // This provider has no cursors. All queries and updates in this class go through
         // pr_default.
         pr_gam = new DataStoreProvider(context, new GeneXus.Security.API.gamremotelogout__gam(),
            new Object[][] {
            }
         );
         // The position in this outer array is the cursor number given to pr_default.execute. For
         // example, position 5 holds the P00MM7 buffers filled by execute(5). Empty entries belong
         // to the update cursors at positions 3, 4, 7, 8 and 10, which return no columns.
         pr_default = new DataStoreProvider(context, new GeneXus.Security.API.gamremotelogout__default(),
            new Object[][] {
                new Object[] {
               P00MM2_A1031SesAppId, P00MM2_n1031SesAppId, P00MM2_A534SesExtToken, P00MM2_A1RepId, P00MM2_A286UserGUID, P00MM2_n286UserGUID, P00MM2_A276SesToken
               }
               , new Object[] {
               P00MM3_A1031SesAppId, P00MM3_n1031SesAppId, P00MM3_A276SesToken, P00MM3_A1RepId, P00MM3_A534SesExtToken, P00MM3_A286UserGUID, P00MM3_n286UserGUID
               }
               , new Object[] {
               P00MM4_A82SesSts, P00MM4_A1031SesAppId, P00MM4_n1031SesAppId, P00MM4_A534SesExtToken, P00MM4_A1RepId, P00MM4_A276SesToken
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               P00MM7_A82SesSts, P00MM7_A276SesToken, P00MM7_A1RepId, P00MM7_A534SesExtToken
               }
               , new Object[] {
               P00MM8_A1067SesExtToken2, P00MM8_n1067SesExtToken2, P00MM8_A82SesSts, P00MM8_A1RepId, P00MM8_A276SesToken, P00MM8_A1093SesAutTypeName, P00MM8_n1093SesAutTypeName, P00MM8_A286UserGUID, P00MM8_n286UserGUID, P00MM8_A1031SesAppId,
               P00MM8_n1031SesAppId
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               P00MM11_A1138SesJson, P00MM11_n1138SesJson, P00MM11_A94SesEndDate, P00MM11_A82SesSts, P00MM11_A534SesExtToken, P00MM11_A1RepId, P00MM11_A276SesToken, P00MM11_A1031SesAppId, P00MM11_n1031SesAppId, P00MM11_A83SesURL
               }
               , new Object[] {
               }
            }
         );
         // The program name used when S151 writes to the general log.
         AV83Pgmname = "GAMRemoteLogout";
         /* GeneXus formulas. */
         AV83Pgmname = "GAMRemoteLogout";
      }

      /// <summary>
      /// Value placed in the server_ip parameter of the sign-out URL: 1 on the client path and 0
      /// when redirecting to an application.
      /// </summary>
      private short AV34isServerIP ;
      private short AV22FirstCall ;
      /// <summary>
      /// Set to 1 when the bulk update in S121 reports rows. 0 means there were no child sessions
      /// to finish.
      /// </summary>
      private short AV84GXLvl436 ;
      private int A1RepId ;
      private int AV75Sessions_1_repositoryid ;
      private int AV47RepositoryId ;
      private long A1031SesAppId ;
      /// <summary>
      /// Application id of the current session row. 0 means none, which makes S171 use the web
      /// application and makes S141 skip the row.
      /// </summary>
      private long AV40SesAppId ;
      private string AV53TokenSSORest ;
      private string AV43TokenParentIP ;
      private string A534SesExtToken ;
      private string A286UserGUID ;
      private string A276SesToken ;
      private string AV42SessionUserGUID ;
      private string AV76Sessions_2_token ;
      private string AV37RedirectRepositoryGUID ;
      private string A82SesSts ;
      private string AV19EventOutput ;
      private string AV16CurrentSessionUserGUID ;
      private string A1093SesAutTypeName ;
      private string AV62AuthenticationTypeName ;
      private string AV60MasterAuthRepositoryGUID ;
      private string AV12ApplicationCliId ;
      private string AV9AppCliEncKey ;
      private string AV83Pgmname ;
      private string AV56ParentToken ;
      private string GXt_char3 ;
      private DateTime AV36Now ;
      private DateTime A94SesEndDate ;
      private bool AV51isSSORest ;
      /// <summary>
      /// Reset by each subroutine on entry and checked after every subroutine call.
      /// </summary>
      private bool returnInSub ;
      private bool AV69isOK ;
      private bool n1031SesAppId ;
      private bool n286UserGUID ;
      private bool AV30hasSessionTofinish ;
      private bool n1030SesRefreshToken ;
      private bool AV33isEventOK ;
      private bool AV32isAppOK ;
      private bool n1067SesExtToken2 ;
      private bool n1093SesAutTypeName ;
      private bool AV64GenerateServerURLOK ;
      private bool AV61isValidAuthType ;
      private bool AV63ServerURL_isCustom ;
      private bool AV65ErrorWhenRedirectURL ;
      private bool AV68isCustomURLSLO ;
      private bool AV21Exit ;
      private bool n1138SesJson ;
      /// <summary>
      /// Starts as the trimmed input token and is overwritten by S141 with each child session
      /// token. S151 always sends the current value.
      /// </summary>
      private string AV44TokenToFinish ;
      private string AV52ServerToken ;
      private string AV48Token ;
      private string aP7_RedirToURL ;
      private string A1138SesJson ;
      private string AV57SesJson ;
      /// <summary>
      /// Final redirect URL returned to the caller. It stays empty when no branch sets it.
      /// </summary>
      private string AV39RedirToURL ;
      private string AV38RedirectToURL ;
      private string AV67AppEndpointURL ;
      private string A1067SesExtToken2 ;
      private string AV28GAMRemoteParam ;
      private string AV71ServerURL ;
      private string A83SesURL ;
      private string AV49SesURL ;
      private string AV58SSORestToken ;
      private GeneXus.Data.IGxDataStore dsGAM ;
      private GeneXus.Data.IGxDataStore dsDefault ;
      private GXBaseCollection<SdtErrorSDT> aP9_Errors ;
      private GeneXus.Security.API.SdtCacheRepository AV15CacheRepository ;
      private GeneXus.Security.API.SdtCacheRepository_Authentication AV14AuthenticationType ;
      private GeneXus.Security.API.SdtCacheRepository_Authentication aP1_AuthenticationType ;
      private SdtLoginTmpRemoteParSDT AV72LoginTmpRemotePar ;
      private SdtLoginTmpRemoteParSDT aP2_LoginTmpRemotePar ;
      private SdtLoginTmpParSDT AV35LoginTmpPar ;
      private SdtLoginTmpParSDT aP3_LoginTmpPar ;
      private SdtGAMExternalAuthenticatinInputSDT AV23GAMExternalAuthenticatinInputSDT ;
      private SdtGAMExternalAuthenticatinInputSDT aP4_GAMExternalAuthenticatinInputSDT ;
      private SdtUserSDT AV45User ;
      private SdtUserSDT aP5_User ;
      private SdtSessionSDT AV41Session ;
      private SdtSessionSDT aP6_Session ;
      private SdtGAMExternalAuthenticationOutputSDT AV24GAMExternalAuthenticationOutputSDT ;
      private SdtGAMExternalAuthenticationOutputSDT aP8_GAMExternalAuthenticationOutputSDT ;
      /// <summary>
      /// Error list returned to the caller. Several callees assign a new collection to it, so it is
      /// checked again after each of those calls.
      /// </summary>
      private GXBaseCollection<SdtErrorSDT> AV18Errors ;
      private GxSimpleCollection<string> AV54GAMArraySpecialToken ;
      private IDataStoreProvider pr_gam ;
      private IDataStoreProvider pr_default ;
      private long[] P00MM2_A1031SesAppId ;
      private bool[] P00MM2_n1031SesAppId ;
      private string[] P00MM2_A534SesExtToken ;
      private int[] P00MM2_A1RepId ;
      private string[] P00MM2_A286UserGUID ;
      private bool[] P00MM2_n286UserGUID ;
      private string[] P00MM2_A276SesToken ;
      private long[] P00MM3_A1031SesAppId ;
      private bool[] P00MM3_n1031SesAppId ;
      private string[] P00MM3_A276SesToken ;
      private int[] P00MM3_A1RepId ;
      private string[] P00MM3_A534SesExtToken ;
      private string[] P00MM3_A286UserGUID ;
      private bool[] P00MM3_n286UserGUID ;
      private string[] P00MM4_A82SesSts ;
      private long[] P00MM4_A1031SesAppId ;
      private bool[] P00MM4_n1031SesAppId ;
      private string[] P00MM4_A534SesExtToken ;
      private int[] P00MM4_A1RepId ;
      private string[] P00MM4_A276SesToken ;
      private SdtExecuteEventSubscriptions_IN AV20ExecuteEventSubscriptions_IN ;
      private SdtErrorSDT AV17Error ;
      private string[] P00MM7_A82SesSts ;
      private string[] P00MM7_A276SesToken ;
      private int[] P00MM7_A1RepId ;
      private string[] P00MM7_A534SesExtToken ;
      private string[] P00MM8_A1067SesExtToken2 ;
      private bool[] P00MM8_n1067SesExtToken2 ;
      private string[] P00MM8_A82SesSts ;
      private int[] P00MM8_A1RepId ;
      private string[] P00MM8_A276SesToken ;
      private string[] P00MM8_A1093SesAutTypeName ;
      private bool[] P00MM8_n1093SesAutTypeName ;
      private string[] P00MM8_A286UserGUID ;
      private bool[] P00MM8_n286UserGUID ;
      private long[] P00MM8_A1031SesAppId ;
      private bool[] P00MM8_n1031SesAppId ;
      private SdtApplicationSDT AV11Application ;
      private SdtGAMGetSessionFromDBValid_SDT AV27GAMGetSessionFromDBValid_SDT ;
      private SdtGAMGetSessionFromDBForeach_SDT AV25GAMGetSessionFromDBForeach_SDT ;
      private SdtGAMGetSessionFromDBOutput_SDT AV26GAMGetSessionFromDBOutput_SDT ;
      private string[] P00MM11_A1138SesJson ;
      private bool[] P00MM11_n1138SesJson ;
      private DateTime[] P00MM11_A94SesEndDate ;
      private string[] P00MM11_A82SesSts ;
      private string[] P00MM11_A534SesExtToken ;
      private int[] P00MM11_A1RepId ;
      private string[] P00MM11_A276SesToken ;
      private long[] P00MM11_A1031SesAppId ;
      private bool[] P00MM11_n1031SesAppId ;
      private string[] P00MM11_A83SesURL ;
      private SdtGAMSessionJSON_SDT AV55GAMSessionJSON_SDT ;
   }

}
