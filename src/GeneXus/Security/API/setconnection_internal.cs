/*
 * Prepares the GAM connection named by the caller and, on request, checks that the caller's
 * session belongs to that connection's repository. ExecutePrivate first looks for a matching
 * connection already stored in the web session under "GAMConCli". If there is none, it loads the
 * connection and its repository cache. When session validation is asked for, it reads the token,
 * then calls S111, then the user-repository check, then S131, which uses S141 and S151. These
 * subroutines share the session, master-session, query-setting and error fields, and return early
 * through returnInSub. S121 removes the stored connection whenever a session cannot be kept.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using System.Web.Services;
using System.Xml.Serialization;
using GeneXus.Procedure;
using System.Collections.Generic;
using GeneXus.Data;
using GeneXus.Http;
using GeneXus.Security.Api;
using GeneXus.WebControls;
using GeneXus.Data.NTier;
namespace GeneXus.Security.API
{
   /// <summary>
   /// A GeneXus procedure. The two public entry points copy the caller's arguments into fields, run
   /// the procedure, and hand back AV30isOK and the AV16Errors collection.
   /// </summary>
   public class setconnection_internal : GXProcedure
   {
      /// <summary>
      /// Standalone construction: builds its own context, loads the data stores and sets IsMain, so
      /// cleanup closes this context's connections.
      /// </summary>
      public setconnection_internal( )
      {
         DisconnectAtCleanup = true;
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         dsGAM = this.context.GetDataStore("GAM");
         dsDefault = this.context.GetDataStore("Gam");
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Nested construction from a caller's context. IsMain is false, so cleanup leaves the
      /// connections open for the caller.
      /// </summary>
      public setconnection_internal( IGxContext context )
      {
         DisconnectAtCleanup = true;
         // Works on a clone of the caller's context rather than the instance passed in.
         this.context = context.UtlClone() ;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
      }

      /// <summary>
      /// Synchronous entry point. aP0 asks for session validation and aP1 names the connection. On
      /// return, aP2 is true only when no errors remain or the cached connection already matched.
      /// </summary>
      public void execute( bool aP0_ValidCurrentSession ,
                           string aP1_ConName ,
                           out bool aP2_isOK ,
                           out GXBaseCollection<SdtErrorSDT> aP3_Errors )
      {
         this.AV59ValidCurrentSession = aP0_ValidCurrentSession;
         this.AV15ConName = aP1_ConName;
         this.AV30isOK = false ;
         this.AV16Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         // initialize must run before ExecutePrivate, because every working field, including a
         // fresh AV16Errors, is allocated there.
         initialize();
         ExecutePrivate();
         aP2_isOK=this.AV30isOK;
         aP3_Errors=this.AV16Errors;
      }

      /// <summary>
      /// Convenience overload that returns the error collection instead of passing it back through
      /// an out parameter.
      /// </summary>
      public GXBaseCollection<SdtErrorSDT> executeUdp( bool aP0_ValidCurrentSession ,
                                                       string aP1_ConName ,
                                                       out bool aP2_isOK )
      {
         // aP3_Errors here is the class field, used only as a sink for the out parameter. The
         // returned value is AV16Errors.
         execute(aP0_ValidCurrentSession, aP1_ConName, out aP2_isOK, out aP3_Errors);
         return AV16Errors ;
      }

      /// <summary>
      /// Same inputs and outputs as execute, but runs through SubmitImpl instead of calling
      /// initialize and ExecutePrivate directly.
      /// </summary>
      public void executeSubmit( bool aP0_ValidCurrentSession ,
                                 string aP1_ConName ,
                                 out bool aP2_isOK ,
                                 out GXBaseCollection<SdtErrorSDT> aP3_Errors )
      {
         this.AV59ValidCurrentSession = aP0_ValidCurrentSession;
         this.AV15ConName = aP1_ConName;
         this.AV30isOK = false ;
         this.AV16Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         // The outputs below are read from the fields right after SubmitImpl returns.
         SubmitImpl();
         aP2_isOK=this.AV30isOK;
         aP3_Errors=this.AV16Errors;
      }

      /// <summary>
      /// Main flow. It returns early with isOK true when the cached connection matches. It returns
      /// early with isOK false when the connection or repository cannot be loaded, or when S111
      /// discards the session. Otherwise isOK ends up as whether AV16Errors is empty.
      /// </summary>
      protected override void ExecutePrivate( )
      {
         // General settings are read first because their tracing flag is checked by every trace
         // block below.
         new gamgetgamgeneralsetting(context ).execute( out  AV18GAMGeneralSettingSDT) ;
         AV30isOK = false;
         // The web session may hold the connection chosen earlier, stored as JSON under
         // "GAMConCli".
         AV52String = AV55WebSession.Get("GAMConCli");
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV52String)) )
         {
            AV13CacheConnectionCli.FromJSonString(AV52String, null);
            // Names match ignoring case and surrounding spaces. For example, a cached name " Main
            // " and ConName "main" both become "main", so the method returns true without loading
            // anything or validating the session.
            if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV13CacheConnectionCli.gxTpr_Name)), StringUtil.Trim( StringUtil.Lower( AV15ConName))) == 0 )
            {
               AV30isOK = true;
               // cleanup is called on every exit path, and the constant-true return follows it.
               cleanup();
               if (true) return;
            }
         }
         // AV43RepositoryGUID is still the empty string set in initialize when it is passed here.
         new gamgetconnectiongam(context ).execute( AV15ConName,  AV43RepositoryGUID,  true, out  AV13CacheConnectionCli, out  AV16Errors) ;
         // A connection that fails to load is logged and the method returns with isOK still false.
         if ( AV16Errors.Count > 0 )
         {
            new gamgenerategenerallog(context ).execute(  AV61Pgmname,  "Loadding-Connection-Errors:"+AV16Errors.ToJSonString(false)) ;
            cleanup();
            if (true) return;
         }
         // Errors from this lookup are not final. They only trigger the reload below.
         new gamgetcacherepository(context ).execute(  AV13CacheConnectionCli.gxTpr_Repository, out  AV14CacheRepository, out  AV16Errors) ;
         // The common tracing rule: trace when repository tracing is on and the logger has debug
         // enabled, or when general-settings tracing is on regardless of the logger.
         if ( ( AV14CacheRepository.gxTpr_Enabletracing > 0 ) && new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled()
             || ( AV18GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 ) )
         {
            AV60GAMDictionary = new SdtGAMDictionary(context);
            AV60GAMDictionary.set("Parm1", AV59ValidCurrentSession);
            AV60GAMDictionary.set("Parm2", AV15ConName);
            AV60GAMDictionary.set("CacheRepository.GUID", AV14CacheRepository.gxTpr_Guid);
            new GeneXus.Core.genexus.common.SdtLog(context).write("Start_MethodCacheRepository-1", "$genexus.security.api." + AV61Pgmname, 5, AV60GAMDictionary.tojsonstring(), true);
         }
         // The cached repository lookup failed, so the errors are cleared and the repository cache
         // is loaded directly.
         if ( AV16Errors.Count > 0 )
         {
            AV16Errors.Clear();
            // Loads the repository cache for the connection's repository; its errors are checked
            // below.
            new gamloadrepositorycache(context ).execute(  AV13CacheConnectionCli.gxTpr_Repository,  true, out  AV14CacheRepository, out  AV16Errors) ;
            // Reduces to "repository tracing on and general tracing off", with no debug check. For
            // example, repository 1 and general 0 logs here, while general 1 does not.
            if ( ( AV14CacheRepository.gxTpr_Enabletracing > 0 || AV18GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 ) && ( AV18GAMGeneralSettingSDT.gxTpr_Enabletracing == 0 ) )
            {
               AV60GAMDictionary = new SdtGAMDictionary(context);
               AV60GAMDictionary.set("Parm1", AV59ValidCurrentSession);
               AV60GAMDictionary.set("Parm2", AV15ConName);
               AV60GAMDictionary.set("CacheRepository.GUID", AV14CacheRepository.gxTpr_Guid);
               new GeneXus.Core.genexus.common.SdtLog(context).write("CacheRepository-2", "$genexus.security.api." + AV61Pgmname, 5, AV60GAMDictionary.tojsonstring(), true);
            }
            // If the direct load also fails, the method logs and returns with isOK false.
            if ( AV16Errors.Count > 0 )
            {
               new gamgenerategenerallog(context ).execute(  AV61Pgmname,  "Return-because-cannot-load-Repository-Errors"+AV16Errors.ToJSonString(false)) ;
               cleanup();
               if (true) return;
            }
         }
         // Everything in this block runs only when the caller asked for session validation.
         if ( AV59ValidCurrentSession )
         {
            // A device request supplies an OAuth token. Only the web-session branch below fills
            // AV44Session, so a device request keeps the SdtSessionSDT created in initialize.
            new gamaccessfromdevice(context ).execute( out  AV36OauthToken, out  AV9AppClientID, out  AV29isFromDevice) ;
            if ( AV29isFromDevice )
            {
               AV53Token = AV36OauthToken;
            }
            else
            {
               // A web request takes its token from the session stored in the web session, and
               // only if that token is not blank.
               new gamreadwebsessionsession(context ).execute( out  AV44Session) ;
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV44Session.gxTpr_Token)) )
               {
                  AV53Token = AV44Session.gxTpr_Token;
               }
            }
            // Records whether the request came from a device and whether a token was found,
            // without writing the token itself.
            if ( ( AV14CacheRepository.gxTpr_Enabletracing > 0 ) && new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled()
             || ( AV18GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 ) )
            {
               AV60GAMDictionary = new SdtGAMDictionary(context);
               AV60GAMDictionary.set("isFromDevice", AV29isFromDevice);
               AV60GAMDictionary.set("Token", ! String.IsNullOrEmpty(StringUtil.RTrim( AV53Token)));
               new GeneXus.Core.genexus.common.SdtLog(context).write("After-GAMAccessFromDevice", "$genexus.security.api." + AV61Pgmname, 5, AV60GAMDictionary.tojsonstring());
            }
            // S111 sets AV28isCurrentSessionOK. When it discards the session, it sets returnInSub
            // so the method stops here with isOK false.
            S111 ();
            if (returnInSub) {
               cleanup();
               if (true) return;
            }
            // False when the token was blank or the session was anonymous. In that case validation
            // is skipped and the method goes on to the final isOK check.
            if ( AV28isCurrentSessionOK )
            {
               if ( ( AV14CacheRepository.gxTpr_Enabletracing > 0 ) && new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled()
                || ( AV18GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 ) )
               {
                  AV60GAMDictionary = new SdtGAMDictionary(context);
                  AV60GAMDictionary.set("Session", AV44Session);
                  new GeneXus.Core.genexus.common.SdtLog(context).write("After-ValidCurrentSession", "$genexus.security.api." + AV61Pgmname, 5, AV60GAMDictionary.tojsonstring());
               }
               // sessionislogged may update AV44Session through the ref argument before the user
               // and repository fields are read below.
               if ( new sessionislogged(context).executeUdp(  AV14CacheRepository, ref AV44Session) )
               {
                  // Cursor P00L62 looks for the session user's GUID within the current repository
                  // id. The flag becomes true only if a row is found.
                  AV33isUserRepositoryOK = false;
                  /* Using cursor P00L62 */
                  pr_default.execute(0, new Object[] {AV44Session.gxTpr_User.gxTpr_Guid, AV14CacheRepository.gxTpr_Id});
                  // The loop runs until the cursor reports status 101. It breaks on the first row,
                  // so at most one row is read.
                  while ( (pr_default.getStatus(0) != 101) )
                  {
                     A1RepId = P00L62_A1RepId[0];
                     A286UserGUID = P00L62_A286UserGUID[0];
                     n286UserGUID = P00L62_n286UserGUID[0];
                     if ( ( AV14CacheRepository.gxTpr_Enabletracing > 0 ) && new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled() )
                     {
                        AV60GAMDictionary = new SdtGAMDictionary(context);
                        AV60GAMDictionary.set("User.GUID", AV44Session.gxTpr_User.gxTpr_Guid);
                        AV60GAMDictionary.set("Repository.Id", AV14CacheRepository.gxTpr_Id);
                        new GeneXus.Core.genexus.common.SdtLog(context).write("UserRepository-OK", "$genexus.security.api." + AV61Pgmname, 5, AV60GAMDictionary.tojsonstring());
                     }
                     AV33isUserRepositoryOK = true;
                     if (true) break;
                     /* Exit For each command. Update data (if necessary), close cursors & exit. */
                  }
                  pr_default.close(0);
                  // The user exists in this repository, so S131 makes sure the session's token
                  // belongs to it.
                  if ( AV33isUserRepositoryOK )
                  {
                     S131 ();
                     if (returnInSub) {
                        cleanup();
                        if (true) return;
                     }
                  }
                  else
                  {
                     // A user missing from the repository is logged at level 20, and only when the
                     // logger has error output enabled.
                     if ( new GeneXus.Core.genexus.common.SdtLog(context).iserrorenabled() )
                     {
                        AV60GAMDictionary = new SdtGAMDictionary(context);
                        AV60GAMDictionary.set("User.GUID", AV44Session.gxTpr_User.gxTpr_Guid);
                        AV60GAMDictionary.set("Repository.Id", AV14CacheRepository.gxTpr_Id);
                        AV60GAMDictionary.set("Session.Token", ! String.IsNullOrEmpty(StringUtil.RTrim( AV44Session.gxTpr_Token)));
                        new GeneXus.Core.genexus.common.SdtLog(context).write("Error-when-access-to-UserRepository-user-not-found", "$genexus.security.api." + AV61Pgmname, 20, AV60GAMDictionary.tojsonstring());
                     }
                     // With a token, the code looks up which repository that token's session was
                     // created in, so the session can be finished there.
                     if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV44Session.gxTpr_Token)) )
                     {
                        // Stays empty if cursor P00L63 finds no row for the token and user, which
                        // skips the finish step.
                        AV38OLDRepGUID = "";
                        /* Using cursor P00L63 */
                        pr_default.execute(1, new Object[] {AV44Session.gxTpr_Token, AV44Session.gxTpr_User.gxTpr_Guid});
                        // Only the first row's repository GUID is kept.
                        while ( (pr_default.getStatus(1) != 101) )
                        {
                           A1RepId = P00L63_A1RepId[0];
                           A286UserGUID = P00L63_A286UserGUID[0];
                           n286UserGUID = P00L63_n286UserGUID[0];
                           A276SesToken = P00L63_A276SesToken[0];
                           A285RepGUID = P00L63_A285RepGUID[0];
                           A285RepGUID = P00L63_A285RepGUID[0];
                           AV38OLDRepGUID = A285RepGUID;
                           if (true) break;
                           /* Exit For each command. Update data (if necessary), close cursors & exit. */
                        }
                        pr_default.close(1);
                        // Looks up the cached repository that holds the old session. Its errors go
                        // to AV27IgnoredErrors and are not checked.
                        if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV38OLDRepGUID)) )
                        {
                           new gamgetcacherepository(context ).execute(  AV38OLDRepGUID, out  AV37OLDCacheRepository, out  AV27IgnoredErrors) ;
                           // A blank GUID means the old repository could not be loaded, so nothing
                           // is finished.
                           if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV37OLDCacheRepository.gxTpr_Guid)) )
                           {
                              // FINISH mode asks gamsessionapi to end the session in the old
                              // repository.
                              AV46SessionPar.gxTpr_Mode = "FINISH";
                              new gamsessionapi(context ).execute(  AV37OLDCacheRepository, ref  AV46SessionPar, ref  AV44Session, out  AV16Errors) ;
                              if ( AV16Errors.Count > 0 )
                              {
                                 new gamgenerategenerallog(context ).execute(  AV61Pgmname,  "Finishing-Session-Errors:"+AV16Errors.ToJSonString(false)) ;
                              }
                              // Errors from finishing are logged and then cleared, so they do not
                              // make isOK false. An empty collection is then passed to
                              // gamsaverepositoryerror.
                              AV16Errors.Clear();
                              new gamsaverepositoryerror(context ).execute(  AV16Errors) ;
                           }
                        }
                     }
                  }
               }
               else
               {
                  // Sessions that are not logged in are kept only when they are anonymous and
                  // their user GUID equals the repository's trimmed anonymous-user GUID. Anything
                  // else has its web session and cookie deleted.
                  if ( AV44Session.gxTpr_Isanonymous && ( StringUtil.StrCmp(AV44Session.gxTpr_User.gxTpr_Guid, StringUtil.Trim( AV14CacheRepository.gxTpr_Anonymoususerguid)) == 0 ) )
                  {
                  }
                  else
                  {
                     // Unlike S121, this leaves the "GAMConCli" entry in the web session.
                     new gamdeletewebsessionandcookie(context ).execute(  AV14CacheRepository, false) ;
                  }
               }
            }
         }
         // Reached only by the paths that did not return early. isOK is true exactly when no
         // errors are left in AV16Errors.
         if ( AV16Errors.Count == 0 )
         {
            AV30isOK = true;
         }
         // The final trace re-reads the stored connection JSON, so it shows the web session's
         // state after any removal by S121.
         if ( ( AV14CacheRepository.gxTpr_Enabletracing > 0 ) && new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled()
          || ( AV18GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 ) )
         {
            AV60GAMDictionary = new SdtGAMDictionary(context);
            AV52String = AV55WebSession.Get("GAMConCli");
            AV60GAMDictionary.set("String", AV52String);
            AV60GAMDictionary.set("CacheRepository", AV14CacheRepository.gxTpr_Id);
            AV60GAMDictionary.set("Errors", AV16Errors);
            AV60GAMDictionary.set("isOK", AV30isOK);
            new GeneXus.Core.genexus.common.SdtLog(context).write("End_Method", "$genexus.security.api." + AV61Pgmname, 5, AV60GAMDictionary.tojsonstring());
         }
         cleanup();
      }

      /// <summary>
      /// Checks the current token against the session database. On failure, or when session
      /// statistics are "None", it calls S121 and sets returnInSub to true. A blank token or an
      /// anonymous session leaves AV28isCurrentSessionOK false and returnInSub false.
      /// </summary>
      protected void S111( )
      {
         /* 'VALIDCURRENTSESSION' Routine */
         returnInSub = false;
         if ( ( AV14CacheRepository.gxTpr_Enabletracing > 0 ) && new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled()
          || ( AV18GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 ) )
         {
            AV60GAMDictionary = new SdtGAMDictionary(context);
            AV60GAMDictionary.set("Session.IsAnonymous", AV44Session.gxTpr_Isanonymous);
            AV60GAMDictionary.set("Session.User.GUID", AV44Session.gxTpr_User.gxTpr_Guid);
            AV60GAMDictionary.set("CacheRepository.GenerateSessionStatistics", AV14CacheRepository.gxTpr_Generatesessionstatistics);
            new GeneXus.Core.genexus.common.SdtLog(context).write("Start_Sub-ValidCurrentSession", "$genexus.security.api." + AV61Pgmname, 5, AV60GAMDictionary.tojsonstring());
         }
         // Reset first, so every path that does not reach the success branch reports false.
         AV28isCurrentSessionOK = false;
         // With a blank token there is nothing to validate, and the caller simply skips the
         // user-repository steps.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV53Token)) )
         {
            if ( AV44Session.gxTpr_Isanonymous || ( StringUtil.StrCmp(AV44Session.gxTpr_User.gxTpr_Guid, AV14CacheRepository.gxTpr_Anonymoususerguid) == 0 ) )
            {
            }
            else
            {
               // Sessions are only looked up in the database when the repository keeps session
               // statistics. With "None", the else branch discards the connection.
               if ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Generatesessionstatistics, "None") != 0 )
               {
                  AV8GAMGetSessionFromDBValid_SDT.gxTpr_Sessionstatus = true;
                  AV8GAMGetSessionFromDBValid_SDT.gxTpr_Sessionexpired = true;
                  AV8GAMGetSessionFromDBValid_SDT.gxTpr_Updatesession = true;
                  AV8GAMGetSessionFromDBValid_SDT.gxTpr_Savewebsession = false;
                  AV8GAMGetSessionFromDBValid_SDT.gxTpr_Uservalid = true;
                  AV8GAMGetSessionFromDBValid_SDT.gxTpr_Ignorevalidusernamespace = true;
                  AV8GAMGetSessionFromDBValid_SDT.gxTpr_Loaduserroles = false;
                  // Mode 1 looks up one active session ("A") by its own token, in any repository
                  // (repository id 0, current repository off).
                  AV21GAMGetSessionFromDBForeach_SDT.gxTpr_Sessionfromdbmode = 1;
                  AV21GAMGetSessionFromDBForeach_SDT.gxTpr_Token = AV53Token;
                  AV21GAMGetSessionFromDBForeach_SDT.gxTpr_Parenttoken = "";
                  AV21GAMGetSessionFromDBForeach_SDT.gxTpr_Usecurrentrepository = false;
                  AV21GAMGetSessionFromDBForeach_SDT.gxTpr_Usethisrepositoryid = 0;
                  // The user GUID is trimmed before it is used as a filter.
                  AV21GAMGetSessionFromDBForeach_SDT.gxTpr_Userguid = StringUtil.Trim( AV44Session.gxTpr_User.gxTpr_Guid);
                  AV21GAMGetSessionFromDBForeach_SDT.gxTpr_Sessionstatus = "A";
                  // The user object goes through a temporary ref variable and is copied back
                  // afterwards, so the session's User property receives whatever the callee
                  // returns.
                  GXt_SdtUserSDT3 = AV44Session.gxTpr_User;
                  new gamgetsessionfromdbandcompletews(context ).execute(  AV14CacheRepository,  AV21GAMGetSessionFromDBForeach_SDT,  AV8GAMGetSessionFromDBValid_SDT, ref  GXt_SdtUserSDT3, ref  AV44Session, out  AV22GAMGetSessionFromDBOutput_SDT, out  AV16Errors) ;
                  AV44Session.gxTpr_User = GXt_SdtUserSDT3;
                  // On success, the repository id and application data are kept. S131 later passes
                  // the application data into the new session as shared data.
                  if ( AV16Errors.Count == 0 )
                  {
                     AV49SessionRepId = AV22GAMGetSessionFromDBOutput_SDT.gxTpr_Repositoryid;
                     AV45SessionAppData = AV22GAMGetSessionFromDBOutput_SDT.gxTpr_Applicationdata;
                     AV28isCurrentSessionOK = true;
                     // A session without a parent token is a top-level session. It is cloned as
                     // the master from which S131 can derive a repository-specific session.
                     if ( String.IsNullOrEmpty(StringUtil.RTrim( AV44Session.gxTpr_Parenttoken)) )
                     {
                        AV47MasterSession = (SdtSessionSDT)(AV44Session.Clone());
                     }
                     if ( ( AV14CacheRepository.gxTpr_Enabletracing > 0 ) && new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled()
                      || ( AV18GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 ) )
                     {
                        AV60GAMDictionary = new SdtGAMDictionary(context);
                        AV60GAMDictionary.set("isCurrentSessionOK", AV28isCurrentSessionOK);
                        new GeneXus.Core.genexus.common.SdtLog(context).write("ValidCurrentSession-SessionOK", "$genexus.security.api." + AV61Pgmname, 5, AV60GAMDictionary.tojsonstring());
                     }
                  }
                  else
                  {
                     // S121 resets returnInSub, so this check does not return. The next line then
                     // sets it, which makes ExecutePrivate stop.
                     S121 ();
                     if (returnInSub) return;
                     // Signals ExecutePrivate to clean up and return with isOK false.
                     if (true) returnInSub = true;
                  }
               }
               else
               {
                  // Same discard path as a failed lookup, taken when session statistics are
                  // "None".
                  S121 ();
                  if (returnInSub) return;
                  if (true) returnInSub = true;
               }
            }
         }
      }

      /// <summary>
      /// Makes sure the session's token belongs to the current repository. A match means nothing to
      /// do. If the parent token's repository matches, the parent session is validated. Otherwise a
      /// new session is needed, unless an existing one is found for this repository.
      /// </summary>
      protected void S131( )
      {
         /* 'GENERATEREPOSITORYTOKEN' Routine */
         returnInSub = false;
         if ( ( AV14CacheRepository.gxTpr_Enabletracing > 0 ) && new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled()
          || ( AV18GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 ) )
         {
            new GeneXus.Core.genexus.common.SdtLog(context).write("Start_Sub-GenerateRepositoryToken", "$genexus.security.api." + AV61Pgmname, 5);
         }
         // Starts false, so a token that already belongs to the current repository creates no new
         // session.
         AV25GenNewSession = false;
         // Resolves which repository issued the session's own token.
         new gamgetrepositoryguidgiventoken(context ).execute( AV44Session.gxTpr_Token, out  AV48SessionRepGUID) ;
         if ( ( AV14CacheRepository.gxTpr_Enabletracing > 0 ) && new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled()
          || ( AV18GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 ) )
         {
            AV60GAMDictionary = new SdtGAMDictionary(context);
            AV60GAMDictionary.set("SessionRepGUID", AV48SessionRepGUID);
            new GeneXus.Core.genexus.common.SdtLog(context).write("GenerateRepositoryToken-after-GAMGetRepositoryGUIDGivenToken", "$genexus.security.api." + AV61Pgmname, 5, AV60GAMDictionary.tojsonstring());
         }
         // Same GUID means the token already belongs to this connection's repository, and nothing
         // else is needed.
         if ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Guid, AV48SessionRepGUID) == 0 )
         {
         }
         else
         {
            // Otherwise the parent token's repository is checked, because a child session may be
            // validated through its parent.
            new gamgetrepositoryguidgiventoken(context ).execute( AV44Session.gxTpr_Parenttoken, out  AV39ParentRepGUID) ;
            if ( ( AV14CacheRepository.gxTpr_Enabletracing > 0 ) && new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled()
             || ( AV18GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 ) )
            {
               AV60GAMDictionary = new SdtGAMDictionary(context);
               AV60GAMDictionary.set("ParentRepGUID", AV39ParentRepGUID);
               new GeneXus.Core.genexus.common.SdtLog(context).write("GenerateRepositoryToken-after-GAMGetRepositoryGUIDGivenToken", "$genexus.security.api." + AV61Pgmname, 5, AV60GAMDictionary.tojsonstring());
            }
            // The parent belongs to this repository, so the parent session is validated with
            // web-session saving and role loading turned on. No new session is generated.
            if ( StringUtil.StrCmp(AV14CacheRepository.gxTpr_Guid, AV39ParentRepGUID) == 0 )
            {
               // S141 does not set these two flags itself, so they must be set before each call.
               AV8GAMGetSessionFromDBValid_SDT.gxTpr_Savewebsession = true;
               AV8GAMGetSessionFromDBValid_SDT.gxTpr_Loaduserroles = true;
               S141 ();
               if (returnInSub) return;
            }
            else
            {
               // The parent belongs to another repository. A new session is generated only if that
               // parent session is still valid.
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV44Session.gxTpr_Parenttoken)) )
               {
                  AV8GAMGetSessionFromDBValid_SDT.gxTpr_Savewebsession = false;
                  AV8GAMGetSessionFromDBValid_SDT.gxTpr_Loaduserroles = false;
                  S141 ();
                  if (returnInSub) return;
                  // If the parent token fails, S141 has already called S121, and no session is
                  // generated.
                  if ( AV31isTokenOK )
                  {
                     AV25GenNewSession = true;
                  }
               }
               else
               {
                  // No parent token means this session is the master (cloned in S111), so a child
                  // session for this repository can be created from it.
                  AV25GenNewSession = true;
               }
            }
         }
         if ( ( AV14CacheRepository.gxTpr_Enabletracing > 0 ) && new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled()
          || ( AV18GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 ) )
         {
            AV60GAMDictionary = new SdtGAMDictionary(context);
            AV60GAMDictionary.set("GenNewSession", AV25GenNewSession);
            new GeneXus.Core.genexus.common.SdtLog(context).write("GenerateRepositoryToken-NewSession", "$genexus.security.api." + AV61Pgmname, 5, AV60GAMDictionary.tojsonstring());
         }
         // On each path that sets this flag, AV47MasterSession holds a valid master. It was either
         // cloned in S111 or reloaded from the parent token in S141.
         if ( AV25GenNewSession )
         {
            // S151 first looks for an existing child session in this repository, so that a
            // duplicate is not created.
            S151 ();
            if (returnInSub) return;
            // Only when no existing session was found does the code pick an application id and
            // create a session.
            if ( ! AV26hasTokenInNewRepository )
            {
               // Set to 1 by the cursor loop when the repository has at least one application row.
               AV64GXLvl266 = 0;
               /* Using cursor P00L64 */
               pr_default.execute(2, new Object[] {AV14CacheRepository.gxTpr_Id});
               // Only the first row matters, because the question is whether any application
               // exists.
               while ( (pr_default.getStatus(2) != 101) )
               {
                  A1RepId = P00L64_A1RepId[0];
                  A131AppId = P00L64_A131AppId[0];
                  AV64GXLvl266 = 1;
                  AV58isRepWithApps = true;
                  if (true) break;
                  /* Exit For each command. Update data (if necessary), close cursors & exit. */
               }
               pr_default.close(2);
               // Without this, AV58isRepWithApps would keep a value from earlier code instead of
               // reflecting the current repository.
               if ( AV64GXLvl266 == 0 )
               {
                  AV58isRepWithApps = false;
               }
               // A repository without applications reuses the session's application id. Otherwise
               // the web application is looked up, and its errors decide whether the session is
               // created.
               if ( ! AV58isRepWithApps )
               {
                  AV12ApplicationId = AV44Session.gxTpr_Applicationid;
               }
               else
               {
                  new gamgetwebapplication(context ).execute( AV14CacheRepository, out  AV10Application, out  AV16Errors) ;
                  // Device requests keep their own application id even when the repository has a
                  // web application.
                  if ( AV29isFromDevice )
                  {
                     AV12ApplicationId = AV44Session.gxTpr_Applicationid;
                  }
                  else
                  {
                     AV12ApplicationId = AV10Application.gxTpr_Id;
                  }
               }
               if ( ( AV14CacheRepository.gxTpr_Enabletracing > 0 ) && new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled()
                || ( AV18GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 ) )
               {
                  AV60GAMDictionary = new SdtGAMDictionary(context);
                  AV60GAMDictionary.set("Errors", AV16Errors);
                  new GeneXus.Core.genexus.common.SdtLog(context).write("GenerateRepositoryToken-GAMGetWebApplication", "$genexus.security.api." + AV61Pgmname, 5, AV60GAMDictionary.tojsonstring());
               }
               // The new session is created only if the application lookup left no errors. Any
               // errors here make ExecutePrivate report isOK false.
               if ( AV16Errors.Count == 0 )
               {
                  if ( ( AV14CacheRepository.gxTpr_Enabletracing > 0 ) && new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled()
                   || ( AV18GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 ) )
                  {
                     AV60GAMDictionary = new SdtGAMDictionary(context);
                     AV60GAMDictionary.set("Session", AV47MasterSession);
                     new GeneXus.Core.genexus.common.SdtLog(context).write("GenerateRepositoryToken-Master", "$genexus.security.api." + AV61Pgmname, 5, AV60GAMDictionary.tojsonstring());
                  }
                  // Initial properties are copied from the master session into the session JSON
                  // sent with the request.
                  AV24GAMSessionJSON_SDT.gxTpr_Initialproperties = AV47MasterSession.gxTpr_Initialproperties;
                  // AV44Session and the request object are replaced with fresh instances, so no
                  // values from the previous session are carried over.
                  AV44Session = new SdtSessionSDT(context);
                  AV46SessionPar = new SdtAPISessionParSDT(context);
                  // LOGINFROMADMIN creates the session from an existing authenticated master.
                  // Type, authentication, user and scope come from the master, and the master's
                  // token becomes the parent token.
                  AV46SessionPar.gxTpr_Mode = "LOGINFROMADMIN";
                  AV46SessionPar.gxTpr_Type = AV47MasterSession.gxTpr_Type;
                  AV46SessionPar.gxTpr_Applicationid = AV12ApplicationId;
                  AV46SessionPar.gxTpr_Authenticationtypename = AV47MasterSession.gxTpr_Authenticationtypename;
                  AV46SessionPar.gxTpr_Authenticationtype = AV47MasterSession.gxTpr_Authenticationtype;
                  AV46SessionPar.gxTpr_User = AV47MasterSession.gxTpr_User;
                  // Linking to the master token is what lets S131 and S141 validate this session
                  // through its parent later.
                  AV46SessionPar.gxTpr_Parenttoken = AV47MasterSession.gxTpr_Token;
                  AV46SessionPar.gxTpr_Scope = AV47MasterSession.gxTpr_Scope;
                  // Application data saved in S111 from the validated session is passed on as
                  // shared data.
                  AV46SessionPar.gxTpr_Shareddata = AV45SessionAppData;
                  AV46SessionPar.gxTpr_Sessionjson = AV24GAMSessionJSON_SDT;
                  // If the external SSO REST token can be switched to this repository, the new
                  // token is used. Otherwise the master's external token is passed unchanged.
                  // Expiry and refresh token come from the master in both cases.
                  if ( new gamchangerepositoryinexternaltokenssorest(context).executeUdp(  AV14CacheRepository,  AV47MasterSession.gxTpr_Externaltoken,  AV14CacheRepository.gxTpr_Guid, out  AV56TokenSSOrest) )
                  {
                     AV46SessionPar.gxTpr_Externaltoken = AV56TokenSSOrest;
                     AV46SessionPar.gxTpr_Externalexpires = AV47MasterSession.gxTpr_Externalexpires;
                     AV46SessionPar.gxTpr_Externalrefreshtoken = AV47MasterSession.gxTpr_Externalrefreshtoken;
                  }
                  else
                  {
                     AV46SessionPar.gxTpr_Externaltoken = AV47MasterSession.gxTpr_Externaltoken;
                     AV46SessionPar.gxTpr_Externalexpires = AV47MasterSession.gxTpr_Externalexpires;
                     AV46SessionPar.gxTpr_Externalrefreshtoken = AV47MasterSession.gxTpr_Externalrefreshtoken;
                  }
                  // Errors are logged but kept, so they make ExecutePrivate's final isOK false.
                  new gamsessionapi(context ).execute(  AV14CacheRepository, ref  AV46SessionPar, ref  AV44Session, out  AV16Errors) ;
                  if ( AV16Errors.Count > 0 )
                  {
                     new gamgenerategenerallog(context ).execute(  AV61Pgmname,  "Creating-New-Session-Errors:"+AV16Errors.ToJSonString(false)) ;
                  }
                  if ( ( AV14CacheRepository.gxTpr_Enabletracing > 0 ) && new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled()
                   || ( AV18GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 ) )
                  {
                     AV60GAMDictionary = new SdtGAMDictionary(context);
                     AV60GAMDictionary.set("Errors", AV16Errors);
                     new GeneXus.Core.genexus.common.SdtLog(context).write("End_Sub-GenerateRepositoryToken", "$genexus.security.api." + AV61Pgmname, 5, AV60GAMDictionary.tojsonstring());
                  }
               }
            }
         }
      }

      /// <summary>
      /// Validates the parent token and loads its session into AV47MasterSession. It sets
      /// AV31isTokenOK on success and calls S121 when the parent token is blank or invalid.
      /// </summary>
      protected void S141( )
      {
         /* 'VALIDSESSIONPARENTREPOSITORY' Routine */
         returnInSub = false;
         if ( ( AV14CacheRepository.gxTpr_Enabletracing > 0 ) && new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled()
          || ( AV18GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 ) )
         {
            AV60GAMDictionary = new SdtGAMDictionary(context);
            AV60GAMDictionary.set("ParentToken", AV44Session.gxTpr_Parenttoken);
            new GeneXus.Core.genexus.common.SdtLog(context).write("Start_Sub-ValidSessionParentRepository-Session", "$genexus.security.api." + AV61Pgmname, 5, AV60GAMDictionary.tojsonstring());
         }
         // Reset so that a blank or failed parent token leaves it false.
         AV31isTokenOK = false;
         // A blank parent token cannot be validated and is handled like an invalid one.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV44Session.gxTpr_Parenttoken)) )
         {
            AV8GAMGetSessionFromDBValid_SDT.gxTpr_Sessionstatus = true;
            AV8GAMGetSessionFromDBValid_SDT.gxTpr_Sessionexpired = true;
            AV8GAMGetSessionFromDBValid_SDT.gxTpr_Updatesession = true;
            // Unlike S111, the user is not validated here. Savewebsession and Loaduserroles keep
            // the values the caller set.
            AV8GAMGetSessionFromDBValid_SDT.gxTpr_Uservalid = false;
            AV8GAMGetSessionFromDBValid_SDT.gxTpr_Ignorevalidusernamespace = true;
            AV21GAMGetSessionFromDBForeach_SDT.gxTpr_Sessionfromdbmode = 1;
            // Mode 1 looks up the parent's own session by the parent token.
            AV21GAMGetSessionFromDBForeach_SDT.gxTpr_Token = AV44Session.gxTpr_Parenttoken;
            AV21GAMGetSessionFromDBForeach_SDT.gxTpr_Parenttoken = "";
            AV21GAMGetSessionFromDBForeach_SDT.gxTpr_Usecurrentrepository = false;
            AV21GAMGetSessionFromDBForeach_SDT.gxTpr_Usethisrepositoryid = 0;
            AV21GAMGetSessionFromDBForeach_SDT.gxTpr_Userguid = AV44Session.gxTpr_User.gxTpr_Guid;
            AV21GAMGetSessionFromDBForeach_SDT.gxTpr_Sessionstatus = "A";
            // The user still comes from AV44Session, but the session output goes into
            // AV47MasterSession. The user returned by the callee is written back to AV44Session's
            // User property.
            GXt_SdtUserSDT3 = AV44Session.gxTpr_User;
            // Errors here stay in AV16Errors and, unless something later replaces that collection,
            // make ExecutePrivate report isOK false.
            new gamgetsessionfromdbandcompletews(context ).execute(  AV14CacheRepository,  AV21GAMGetSessionFromDBForeach_SDT,  AV8GAMGetSessionFromDBValid_SDT, ref  GXt_SdtUserSDT3, ref  AV47MasterSession, out  AV22GAMGetSessionFromDBOutput_SDT, out  AV16Errors) ;
            AV44Session.gxTpr_User = GXt_SdtUserSDT3;
            if ( AV16Errors.Count == 0 )
            {
               AV31isTokenOK = true;
               if ( ( AV14CacheRepository.gxTpr_Enabletracing > 0 ) && new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled()
                || ( AV18GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 ) )
               {
                  new GeneXus.Core.genexus.common.SdtLog(context).write("ValidSessionParentRepository-TokenOK", "$genexus.security.api." + AV61Pgmname, 5);
               }
            }
            else
            {
               // An invalid parent token discards the connection and the web session. S121 leaves
               // returnInSub false, so the caller continues.
               S121 ();
               if (returnInSub) return;
            }
         }
         else
         {
            // The same discard is used when there is no parent token at all.
            S121 ();
            if (returnInSub) return;
         }
      }

      /// <summary>
      /// Looks for an active session in the current repository whose parent is the master token. On
      /// success, AV44Session becomes that session and AV26hasTokenInNewRepository is set.
      /// </summary>
      protected void S151( )
      {
         /* 'SEARCHSESSIONINNEWREPOSITORY' Routine */
         returnInSub = false;
         if ( ( AV14CacheRepository.gxTpr_Enabletracing > 0 ) && new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled()
          || ( AV18GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 ) )
         {
            AV60GAMDictionary = new SdtGAMDictionary(context);
            AV60GAMDictionary.set("ParentToken", AV44Session.gxTpr_Parenttoken);
            AV60GAMDictionary.set("User.GUID", AV44Session.gxTpr_User.gxTpr_Guid);
            new GeneXus.Core.genexus.common.SdtLog(context).write("Start_Sub-SearchSessionInNewRepository-Session", "$genexus.security.api." + AV61Pgmname, 5, AV60GAMDictionary.tojsonstring());
         }
         // False unless the lookup below succeeds with no errors.
         AV26hasTokenInNewRepository = false;
         // Only sessions that have a parent are searched. Without one, the flag stays false.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV44Session.gxTpr_Parenttoken)) )
         {
            AV8GAMGetSessionFromDBValid_SDT.gxTpr_Sessionstatus = true;
            AV8GAMGetSessionFromDBValid_SDT.gxTpr_Sessionexpired = true;
            AV8GAMGetSessionFromDBValid_SDT.gxTpr_Updatesession = true;
            AV8GAMGetSessionFromDBValid_SDT.gxTpr_Savewebsession = true;
            AV8GAMGetSessionFromDBValid_SDT.gxTpr_Uservalid = false;
            AV8GAMGetSessionFromDBValid_SDT.gxTpr_Ignorevalidusernamespace = true;
            AV8GAMGetSessionFromDBValid_SDT.gxTpr_Loaduserroles = true;
            // Mode 2 searches by parent token rather than by token, so the session's own token is
            // left blank.
            AV21GAMGetSessionFromDBForeach_SDT.gxTpr_Sessionfromdbmode = 2;
            AV21GAMGetSessionFromDBForeach_SDT.gxTpr_Token = "";
            // Uses the master's token, which S111 or S141 loaded before S131 set the flag that
            // leads here.
            AV21GAMGetSessionFromDBForeach_SDT.gxTpr_Parenttoken = AV47MasterSession.gxTpr_Token;
            AV21GAMGetSessionFromDBForeach_SDT.gxTpr_Usecurrentrepository = true;
            AV21GAMGetSessionFromDBForeach_SDT.gxTpr_Usethisrepositoryid = 0;
            AV21GAMGetSessionFromDBForeach_SDT.gxTpr_Userguid = AV44Session.gxTpr_User.gxTpr_Guid;
            AV21GAMGetSessionFromDBForeach_SDT.gxTpr_Sessionstatus = "A";
            GXt_SdtUserSDT3 = AV44Session.gxTpr_User;
            new gamgetsessionfromdbandcompletews(context ).execute(  AV14CacheRepository,  AV21GAMGetSessionFromDBForeach_SDT,  AV8GAMGetSessionFromDBValid_SDT, ref  GXt_SdtUserSDT3, ref  AV44Session, out  AV22GAMGetSessionFromDBOutput_SDT, out  AV16Errors) ;
            AV44Session.gxTpr_User = GXt_SdtUserSDT3;
            // A found session replaces AV44Session through the ref argument.
            if ( AV16Errors.Count == 0 )
            {
               AV26hasTokenInNewRepository = true;
            }
            else
            {
               // Not finding a session is an expected outcome. Clearing keeps that miss from
               // making the procedure report failure.
               AV16Errors.Clear();
            }
         }
         if ( ( AV14CacheRepository.gxTpr_Enabletracing > 0 ) && new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled()
          || ( AV18GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 ) )
         {
            AV60GAMDictionary = new SdtGAMDictionary(context);
            AV60GAMDictionary.set("hasTokenInNewRepository", AV26hasTokenInNewRepository);
            new GeneXus.Core.genexus.common.SdtLog(context).write("SearchSessionInNewRepository-hasTokenInNewRepository", "$genexus.security.api." + AV61Pgmname, 5, AV60GAMDictionary.tojsonstring());
         }
      }

      /// <summary>
      /// Forgets the chosen connection by removing "GAMConCli" from the web session, then deletes
      /// the web session and cookie for the current repository.
      /// </summary>
      protected void S121( )
      {
         /* 'DELETECONNECTION' Routine */
         returnInSub = false;
         if ( ( AV14CacheRepository.gxTpr_Enabletracing > 0 ) && new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled()
          || ( AV18GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 ) )
         {
            new GeneXus.Core.genexus.common.SdtLog(context).write("Start_Sub-DeleteConnection", "$genexus.security.api." + AV61Pgmname, 5);
         }
         // Removing the entry makes the next call load the connection again instead of taking the
         // early return.
         AV55WebSession.Remove("GAMConCli");
         new gamdeletewebsessionandcookie(context ).execute(  AV14CacheRepository, false) ;
      }

      /// <summary>
      /// Runs on every exit path of ExecutePrivate.
      /// </summary>
      public override void cleanup( )
      {
         CloseCursors();
         // Connections are closed only by a standalone instance. A nested instance shares its
         // caller's connections.
         if ( IsMain )
         {
            context.CloseConnections();
         }
         // Ends the procedure's execution.
         ExitApp();
      }

      /// <summary>
      /// Allocates all working state. Strings start empty and objects start new, so each run begins
      /// without values from a previous run.
      /// </summary>
      public override void initialize( )
      {
         AV16Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV18GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context);
         AV52String = "";
         // The web session handle is bound here and used for the "GAMConCli" reads and removal.
         AV55WebSession = context.GetSession();
         AV13CacheConnectionCli = new SdtCacheConnectionCli(context);
         // Stays empty and is passed as the repository GUID to gamgetconnectiongam.
         AV43RepositoryGUID = "";
         AV61Pgmname = "";
         AV14CacheRepository = new SdtCacheRepository(context);
         AV60GAMDictionary = new SdtGAMDictionary(context);
         AV36OauthToken = "";
         AV9AppClientID = "";
         AV53Token = "";
         AV44Session = new SdtSessionSDT(context);
         // One-element arrays act as the row buffers the cursors fill. Each loop copies element 0
         // into the A fields.
         P00L62_A1RepId = new int[1] ;
         P00L62_A286UserGUID = new string[] {""} ;
         P00L62_n286UserGUID = new bool[] {false} ;
         A286UserGUID = "";
         AV38OLDRepGUID = "";
         P00L63_A1RepId = new int[1] ;
         P00L63_A286UserGUID = new string[] {""} ;
         P00L63_n286UserGUID = new bool[] {false} ;
         P00L63_A276SesToken = new string[] {""} ;
         P00L63_A285RepGUID = new string[] {""} ;
         A276SesToken = "";
         A285RepGUID = "";
         AV37OLDCacheRepository = new SdtCacheRepository(context);
         AV27IgnoredErrors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV46SessionPar = new SdtAPISessionParSDT(context);
         AV8GAMGetSessionFromDBValid_SDT = new SdtGAMGetSessionFromDBValid_SDT(context);
         AV21GAMGetSessionFromDBForeach_SDT = new SdtGAMGetSessionFromDBForeach_SDT(context);
         AV22GAMGetSessionFromDBOutput_SDT = new SdtGAMGetSessionFromDBOutput_SDT(context);
         AV45SessionAppData = "";
         AV47MasterSession = new SdtSessionSDT(context);
         AV48SessionRepGUID = "";
         AV39ParentRepGUID = "";
         P00L64_A1RepId = new int[1] ;
         P00L64_A131AppId = new long[1] ;
         AV10Application = new SdtApplicationSDT(context);
         AV24GAMSessionJSON_SDT = new SdtGAMSessionJSON_SDT(context);
         AV56TokenSSOrest = "";
         GXt_SdtUserSDT3 = new SdtUserSDT(context);
         // The buffer groups are bound by position. Group 0 serves cursor P00L62, group 1 serves
         // P00L63 and group 2 serves P00L64, matching the execute, getStatus and close indexes.
         pr_default = new DataStoreProvider(context, new setconnection_internal__default(),
            new Object[][] {
                new Object[] {
               P00L62_A1RepId, P00L62_A286UserGUID
               }
               , new Object[] {
               P00L63_A1RepId, P00L63_A286UserGUID, P00L63_n286UserGUID, P00L63_A276SesToken, P00L63_A285RepGUID
               }
               , new Object[] {
               P00L64_A1RepId, P00L64_A131AppId
               }
            }
         );
         /* GeneXus formulas. */
         AV61Pgmname = "SetConnection_internal";
         /* GeneXus formulas. */
         AV61Pgmname = "SetConnection_internal";
      }

      /// <summary>
      /// Set to 1 only when cursor P00L64 returns a row, otherwise 0.
      /// </summary>
      private short AV64GXLvl266 ;
      private int A1RepId ;
      private int AV49SessionRepId ;
      private long A131AppId ;
      private long AV12ApplicationId ;
      private string AV15ConName ;
      private string AV52String ;
      private string AV43RepositoryGUID ;
      private string AV61Pgmname ;
      private string AV36OauthToken ;
      private string AV9AppClientID ;
      private string AV53Token ;
      private string A286UserGUID ;
      private string AV38OLDRepGUID ;
      private string A276SesToken ;
      private string A285RepGUID ;
      private string AV48SessionRepGUID ;
      private string AV39ParentRepGUID ;
      /// <summary>
      /// Input flag: when false, ExecutePrivate stops after loading the connection and repository.
      /// </summary>
      private bool AV59ValidCurrentSession ;
      private bool AV30isOK ;
      private bool AV29isFromDevice ;
      /// <summary>
      /// Set by S111 to make ExecutePrivate clean up and return. The other subroutines reset it to
      /// false.
      /// </summary>
      private bool returnInSub ;
      private bool AV28isCurrentSessionOK ;
      private bool AV33isUserRepositoryOK ;
      private bool n286UserGUID ;
      private bool AV25GenNewSession ;
      private bool AV31isTokenOK ;
      private bool AV26hasTokenInNewRepository ;
      private bool AV58isRepWithApps ;
      private string AV45SessionAppData ;
      private string AV56TokenSSOrest ;
      /// <summary>
      /// The web session that holds the connection JSON under "GAMConCli".
      /// </summary>
      private IGxSession AV55WebSession ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// Row buffers for cursors P00L62, P00L63 and P00L64, registered with pr_default in
      /// initialize.
      /// </summary>
      private int[] P00L62_A1RepId ;
      private string[] P00L62_A286UserGUID ;
      private bool[] P00L62_n286UserGUID ;
      private int[] P00L63_A1RepId ;
      private string[] P00L63_A286UserGUID ;
      private bool[] P00L63_n286UserGUID ;
      private string[] P00L63_A276SesToken ;
      private string[] P00L63_A285RepGUID ;
      private int[] P00L64_A1RepId ;
      private long[] P00L64_A131AppId ;
      /// <summary>
      /// Out-parameter sinks used only by executeUdp.
      /// </summary>
      private bool aP2_isOK ;
      private GXBaseCollection<SdtErrorSDT> aP3_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV16Errors ;
      private SdtGAMGeneralSettingSDT AV18GAMGeneralSettingSDT ;
      private SdtCacheConnectionCli AV13CacheConnectionCli ;
      private SdtCacheRepository AV14CacheRepository ;
      private SdtGAMDictionary AV60GAMDictionary ;
      private SdtSessionSDT AV44Session ;
      private SdtCacheRepository AV37OLDCacheRepository ;
      private GXBaseCollection<SdtErrorSDT> AV27IgnoredErrors ;
      private SdtAPISessionParSDT AV46SessionPar ;
      private SdtGAMGetSessionFromDBValid_SDT AV8GAMGetSessionFromDBValid_SDT ;
      private SdtGAMGetSessionFromDBForeach_SDT AV21GAMGetSessionFromDBForeach_SDT ;
      private SdtGAMGetSessionFromDBOutput_SDT AV22GAMGetSessionFromDBOutput_SDT ;
      /// <summary>
      /// The top-level session from which a repository-specific session is derived. It is filled by
      /// the clone in S111 or by the parent lookup in S141.
      /// </summary>
      private SdtSessionSDT AV47MasterSession ;
      private SdtApplicationSDT AV10Application ;
      private SdtGAMSessionJSON_SDT AV24GAMSessionJSON_SDT ;
      /// <summary>
      /// Temporary holder used to pass the session's User property by ref.
      /// </summary>
      private SdtUserSDT GXt_SdtUserSDT3 ;
   }

}
