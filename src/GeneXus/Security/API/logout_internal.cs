/*
 * Ends a user's session for a repository and works out where the browser should go next. execute
 * copies the inputs into fields, initialize gives the working objects fresh instances, and
 * ExecutePrivate then does one of two things: it finishes the session through gamsessionapi, or it
 * reads the saved state through gamstateclientapi and rebuilds the session parameters from
 * FinishSession. When that step returns no errors, the logout type and authentication type pick
 * S131, S111 or S121, which may build a sign-out URL at the identity provider. Otherwise S141
 * falls back to the application's logout object URL. All routines share the class fields, so they
 * only work in the order ExecutePrivate calls them.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using GeneXus.Core.genexus.common;

namespace GeneXus.Security.API
{
  /// <summary>
  /// logout_internal
  /// </summary>
  public class logout_internal : GXProcedure
  {
    short AV47SessionType ;
    /// <summary>
    /// Value sent as server_ip in the sign-out URL: 1 on the logout type 1 path of S131, 2 on its
    /// other path.
    /// </summary>
    short AV46isServerIP ;
    /// <summary>
    /// Sent as first_call; both paths of S131 set it to 1 before the URL is built, so the query
    /// carries first_call=1.
    /// </summary>
    short AV21first_call ;
    /// <summary>
    /// One-based loop indexes for the authentication lists scanned by S111, S121 and S131
    /// respectively.
    /// </summary>
    int AV65GXV1 ;
    int AV66GXV2 ;
    int AV67GXV3 ;
    string AV64Pgmname ;
    string AV11AppGUID ;
    string AV9AppCliID ;
    string AV10AppCliSecret ;
    string AV35Remoteencriptionkey ;
    string AV24GUIDRepServer ;
    /// <summary>
    /// Receives the state generated in S131 before it is copied into the state parameter.
    /// </summary>
    string GXt_char2 ;
    bool AV53killSession ;
    bool AV28isOK ;
    /// <summary>
    /// Starts true for each logout that passes the error check; a routine that produced its own
    /// redirect clears it so S141 does not overwrite the URL.
    /// </summary>
    bool AV55RedirectApplicationLogoutObject ;
    /// <summary>
    /// Cleared at the start of each routine; ExecutePrivate checks it after each call and, when
    /// true, runs cleanup and returns without the final tracing or setting isOK.
    /// </summary>
    bool returnInSub ;
    bool AV52isCallIDP ;
    /// <summary>
    /// Set in S131 when the state lookup gave no token, so the freshly generated one is stored by
    /// the 'set' call later in the same routine.
    /// </summary>
    bool AV62newState ;
    bool AV29isOKAuthType ;
    bool AV8isLogoutOK ;
    string AV58SesExtTokenIDP ;
    string AV43State ;
    string AV56RedirToURL ;
    string AV34RedirAfterLogoutURL ;
    string AV37ServerURL ;
    string AV22GAMRemoteParam ;
    string AV23GAMRemoteServer ;
    SdtCacheRepository AV15CacheRepository ;
    SdtSessionSDT AV49FinishSession ;
    /// <summary>
    /// Errors returned to the caller. After its initial empty list it is written by gamsessionapi,
    /// by the error 240 check and the state 'set' call in S131, and by gamwebsessionerrorapi;
    /// errors from the state lookup and the OAuth or SAML sign-out go to other lists.
    /// </summary>
    GXBaseCollection<SdtErrorSDT> AV19Errors ;
    SdtGAMDictionary AV63GAMDictionary ;
    /// <summary>
    /// Session parameters that drive the logout: filled by gamsessionapi when the session is
    /// killed, or copied from FinishSession otherwise; its Logouttype and Authenticationtype choose
    /// the routine.
    /// </summary>
    SdtAPISessionParSDT AV41SessionPar ;
    SdtSessionSDT AV39Session ;
    /// <summary>
    /// State record loaded with the token from the State input; S131 reads its state token and
    /// logout type and may store it back.
    /// </summary>
    SdtAPIStateClientParSDT AV54APIStateClientPar ;
    GXBaseCollection<SdtErrorSDT> AV48Errors2 ;
    SdtCacheRepository_Authentication AV13AuthenticationType ;
    SdtApplicationSDT AV12Application ;
    SdtGAMExternalAuthenticatinInputSDT AV50GAMExternalAuthenticatinInputSDT ;
    SdtValidRequiredDataParSDT AV61ValidRequiredDataParSDT ;
    SdtUserSDT AV60User ;
    SdtGAMExternalAuthenticationOutputSDT AV51GAMExternalAuthenticationOutput ;
    GXBaseCollection<SdtErrorSDT> AV59SgnoutErrors ;
    SdtErrorSDT AV18Error ;
    /// <summary>
    /// Output slots; executeUdp passes aP7_Errors here and returns AV19Errors instead.
    /// </summary>
    string aP5_RedirToURL ;
    bool aP6_isOK ;
    GXBaseCollection<SdtErrorSDT> aP7_Errors ;

    /// <summary>
    /// Standalone entry: owns a new context, loads its data stores and marks itself main so cleanup
    /// closes the connections.
    /// </summary>
    public logout_internal( )
    {
      context = new GxContext( ) ;
      DataStoreUtil.LoadDataStores( context);
      IsMain = true ;
      context.SetDefaultTheme("Modern", false);
    }

    /// <summary>
    /// Runs inside a caller's context; IsMain false leaves connection closing to the caller.
    /// </summary>
    public logout_internal( IGxContext context )
    {
      this.context = context;
      IsMain = false;
    }

    /// <summary>
    /// Inputs are copied into fields before initialize, which resets only the working variables;
    /// resetting an input field there would erase the caller's value. Outputs are read back from
    /// the fields after ExecutePrivate has run cleanup.
    /// </summary>
    public void execute( SdtCacheRepository aP0_CacheRepository ,
                         bool aP1_killSession ,
                         short aP2_SessionType ,
                         SdtSessionSDT aP3_FinishSession ,
                         string aP4_State ,
                         out string aP5_RedirToURL ,
                         out bool aP6_isOK ,
                         out GXBaseCollection<SdtErrorSDT> aP7_Errors )
    {
      this.AV15CacheRepository = aP0_CacheRepository;
      this.AV53killSession = aP1_killSession;
      this.AV47SessionType = aP2_SessionType;
      this.AV49FinishSession = aP3_FinishSession;
      this.AV43State = aP4_State;
      this.AV56RedirToURL = "" ;
      this.AV28isOK = false ;
      this.AV19Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
      initialize();
      ExecutePrivate();
      aP5_RedirToURL=this.AV56RedirToURL;
      aP6_isOK=this.AV28isOK;
      aP7_Errors=this.AV19Errors;
    }

    /// <summary>
    /// Same as execute but returns the error list instead of taking it as an out parameter.
    /// </summary>
    public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                     bool aP1_killSession ,
                                                     short aP2_SessionType ,
                                                     SdtSessionSDT aP3_FinishSession ,
                                                     string aP4_State ,
                                                     out string aP5_RedirToURL ,
                                                     out bool aP6_isOK )
    {
      execute(aP0_CacheRepository, aP1_killSession, aP2_SessionType, aP3_FinishSession, aP4_State, out aP5_RedirToURL, out aP6_isOK, out aP7_Errors);
      return AV19Errors ;
    }

    /// <summary>
    /// Same field setup as execute, then hands off to SubmitImpl instead of calling initialize and
    /// ExecutePrivate directly.
    /// </summary>
    public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                               bool aP1_killSession ,
                               short aP2_SessionType ,
                               SdtSessionSDT aP3_FinishSession ,
                               string aP4_State ,
                               out string aP5_RedirToURL ,
                               out bool aP6_isOK ,
                               out GXBaseCollection<SdtErrorSDT> aP7_Errors )
    {
      this.AV15CacheRepository = aP0_CacheRepository;
      this.AV53killSession = aP1_killSession;
      this.AV47SessionType = aP2_SessionType;
      this.AV49FinishSession = aP3_FinishSession;
      this.AV43State = aP4_State;
      this.AV56RedirToURL = "" ;
      this.AV28isOK = false ;
      this.AV19Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
      SubmitImpl();
      aP5_RedirToURL=this.AV56RedirToURL;
      aP6_isOK=this.AV28isOK;
      aP7_Errors=this.AV19Errors;
    }

    protected override void ExecutePrivate( )
    {
      // Trace entries are built only when the repository enables tracing and the log is at debug
      // level, so the dictionary is not built otherwise.
      if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
      {
         if (new SdtLog(context).isdebugenabled())
         {
            AV63GAMDictionary = new SdtGAMDictionary(context);
            AV63GAMDictionary.set("RepositoryGUID", AV15CacheRepository.gxTpr_Guid);
            AV63GAMDictionary.set("killSession", AV53killSession);
            AV63GAMDictionary.set("SessionType", AV47SessionType);
            AV63GAMDictionary.set("FinishSession", AV49FinishSession);
            AV63GAMDictionary.set("State", AV43State);
            new SdtLog(context).write("Start_Method", "$genexus.security.api."+AV64Pgmname, 5, AV63GAMDictionary.tojsonstring());
         }
      }
      if ( AV53killSession )
      {
         // FINISH mode ends the session through gamsessionapi, which also fills AV41SessionPar and
         // returns the error list that decides the rest of the logout.
         AV41SessionPar.gxTpr_Mode = "FINISH";
         // A session type of 0 leaves the parameter's type untouched.
         if ( 0 != AV47SessionType )
         {
            AV41SessionPar.gxTpr_Type = AV47SessionType;
         }
         new gamsessionapi(context ).execute(  AV15CacheRepository, ref  AV41SessionPar, ref  AV39Session, out  AV19Errors) ;
         if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
         {
            if (new SdtLog(context).isdebugenabled())
            {
               AV63GAMDictionary = new SdtGAMDictionary(context);
               AV63GAMDictionary.set("SessionPar", AV41SessionPar);
               new SdtLog(context).write("After-GAMSessionAPI", "$genexus.security.api."+AV64Pgmname, 5, AV63GAMDictionary.tojsonstring());
            }
         }
      }
      else
      {
         // Without killing the session, the saved state is looked up with the 'gup' action; its
         // errors go to AV48Errors2, so AV19Errors is still the empty list from initialize and the
         // check below passes.
         AV54APIStateClientPar.gxTpr_Gamtokenstate = AV43State;
         new gamstateclientapi(context ).execute(  "gup", ref  AV15CacheRepository, ref  AV54APIStateClientPar, out  AV48Errors2) ;
         AV41SessionPar.gxTpr_Authenticationtype = AV49FinishSession.gxTpr_Authenticationtype;
         AV41SessionPar.gxTpr_Authenticationtypename = AV49FinishSession.gxTpr_Authenticationtypename;
         AV41SessionPar.gxTpr_Applicationid = AV49FinishSession.gxTpr_Applicationid;
         AV41SessionPar.gxTpr_Accesstoken = AV49FinishSession.gxTpr_Token;
         AV41SessionPar.gxTpr_Parenttoken = AV49FinishSession.gxTpr_Parenttoken;
         AV41SessionPar.gxTpr_Externaltoken = AV49FinishSession.gxTpr_Externaltoken;
         // Logout type is forced to 1 here, so this branch reaches S131 only for GAMRemote
         // sessions, S111 for Oauth20 or Twitter and S121 for Saml20.
         AV41SessionPar.gxTpr_Logouttype = 1;
         if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
         {
            if (new SdtLog(context).isdebugenabled())
            {
               AV63GAMDictionary = new SdtGAMDictionary(context);
               AV63GAMDictionary.set("SessionPar", AV41SessionPar);
               new SdtLog(context).write("After-GAMStateClientAPI", "$genexus.security.api."+AV64Pgmname, 5, AV63GAMDictionary.tojsonstring());
            }
         }
      }
      // Any error from gamsessionapi skips every redirect, leaving RedirToURL empty and isOK
      // false.
      if ( AV19Errors.Count == 0 )
      {
         AV55RedirectApplicationLogoutObject = true;
         // Type 2 always signs out through S131; types 1 and 3 choose by authentication type; any
         // other value goes straight to the application logout object.
         if ( AV41SessionPar.gxTpr_Logouttype == 2 )
         {
            /* Execute user subroutine: S131 */
            S131 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         else if ( ( AV41SessionPar.gxTpr_Logouttype == 3 ) || ( AV41SessionPar.gxTpr_Logouttype == 1 ) )
         {
            // Type 3 uses S131 whatever the authentication type; type 1 uses it only for
            // GAMRemote. Example: type 1 with Saml20 goes to S121.
            if ( ( StringUtil.StrCmp(AV41SessionPar.gxTpr_Authenticationtype, "GAMRemote") == 0 ) || ( AV41SessionPar.gxTpr_Logouttype == 3 ) )
            {
               /* Execute user subroutine: S131 */
               S131 ();
               if ( returnInSub )
               {
                  cleanup();
                  if (true) return;
               }
            }
            else if ( ( StringUtil.StrCmp(AV41SessionPar.gxTpr_Authenticationtype, "Oauth20") == 0 ) || ( StringUtil.StrCmp(AV41SessionPar.gxTpr_Authenticationtype, "Twitter") == 0 ) )
            {
               /* Execute user subroutine: S111 */
               S111 ();
               if ( returnInSub )
               {
                  cleanup();
                  if (true) return;
               }
            }
            else if ( StringUtil.StrCmp(AV41SessionPar.gxTpr_Authenticationtype, "Saml20") == 0 )
            {
               /* Execute user subroutine: S121 */
               S121 ();
               if ( returnInSub )
               {
                  cleanup();
                  if (true) return;
               }
            }
            else
            {
               // Other authentication types get no provider sign-out; only the type is traced, and
               // S141 still runs.
               if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  if (new SdtLog(context).isdebugenabled())
                  {
                     AV63GAMDictionary = new SdtGAMDictionary(context);
                     AV63GAMDictionary.set("AuthenticationType", AV41SessionPar.gxTpr_Authenticationtype);
                     new SdtLog(context).write("SessionPar", "$genexus.security.api."+AV64Pgmname, 5, AV63GAMDictionary.tojsonstring());
                  }
               }
            }
         }
         // Runs unless a provider routine already set RedirToURL; if the logout object URL is
         // blank the result stays empty.
         if ( AV55RedirectApplicationLogoutObject )
         {
            /* Execute user subroutine: S141 */
            S141 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         // Reached only when the session step returned no error; the 'rem' call receives the error
         // list by reference.
         AV28isOK = true;
         new gamwebsessionerrorapi(context ).execute(  "rem", ref  AV19Errors) ;
      }
      if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
      {
         if (new SdtLog(context).isdebugenabled())
         {
            AV63GAMDictionary = new SdtGAMDictionary(context);
            AV63GAMDictionary.set("RedirToURL", AV56RedirToURL);
            AV63GAMDictionary.set("isOK", AV28isOK);
            AV63GAMDictionary.set("Errors", AV19Errors);
            new SdtLog(context).write("End_Method", "$genexus.security.api."+AV64Pgmname, 5, AV63GAMDictionary.tojsonstring());
         }
      }
      cleanup();
   }

   /// <summary>
   /// Finds the cache entry whose name matches the session's authentication type name, ignoring
   /// case and surrounding spaces, then asks the OAuth 2.0 handler for a sign-out redirect.
   /// </summary>
   protected void S111( )
   {
      /* 'LOGOUTOAUTH20' Routine */
      returnInSub = false;
      AV65GXV1 = 1;
      while ( AV65GXV1 <= AV15CacheRepository.gxTpr_Authentications.Count )
      {
         // If no name matches, AV13AuthenticationType keeps the last item visited, or the empty
         // instance from initialize when the list is empty, and is still passed on below.
         AV13AuthenticationType = AV15CacheRepository.gxTpr_Authentications.Item(AV65GXV1);
         if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV13AuthenticationType.gxTpr_Name)), StringUtil.Trim( StringUtil.Lower( AV41SessionPar.gxTpr_Authenticationtypename))) == 0 )
         {
            if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
            {
               if (new SdtLog(context).isdebugenabled())
               {
                  AV63GAMDictionary = new SdtGAMDictionary(context);
                  AV63GAMDictionary.set("AuthenticationType.Name", AV13AuthenticationType.gxTpr_Name);
                  new SdtLog(context).write("Start_Sub-LogoutOAuth20", "$genexus.security.api."+AV64Pgmname, 5, AV63GAMDictionary.tojsonstring());
               }
            }
            if (true) break;
         }
         AV65GXV1 = AV65GXV1+1;
      }
      new gamgetcacheapplicationdata(context ).execute( AV15CacheRepository,  AV41SessionPar.gxTpr_Applicationid,  AV11AppGUID,  "", ref  AV12Application) ;
      AV50GAMExternalAuthenticatinInputSDT.gxTpr_Application = AV12Application;
      // The handler writes RedirToURL directly; its errors go to AV59SgnoutErrors, not to the
      // caller's list.
      new gamexternalauthenticationoauth20(context ).execute( 9,  AV15CacheRepository,  AV13AuthenticationType, ref  AV54APIStateClientPar, ref  AV50GAMExternalAuthenticatinInputSDT, ref  AV61ValidRequiredDataParSDT, ref  AV60User, ref  AV49FinishSession, out  AV56RedirToURL, out  AV51GAMExternalAuthenticationOutput, out  AV59SgnoutErrors) ;
      // A non-blank URL from the provider takes precedence over the application logout object.
      if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV56RedirToURL)) )
      {
         AV55RedirectApplicationLogoutObject = false;
      }
   }

   /// <summary>
   /// Same steps as S111, with the SAML 2.0 handler; the name match again ignores case and
   /// surrounding spaces.
   /// </summary>
   protected void S121( )
   {
      /* 'LOGOUTSAML20' Routine */
      returnInSub = false;
      AV66GXV2 = 1;
      while ( AV66GXV2 <= AV15CacheRepository.gxTpr_Authentications.Count )
      {
         AV13AuthenticationType = AV15CacheRepository.gxTpr_Authentications.Item(AV66GXV2);
         if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV13AuthenticationType.gxTpr_Name)), StringUtil.Trim( StringUtil.Lower( AV41SessionPar.gxTpr_Authenticationtypename))) == 0 )
         {
            if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
            {
               if (new SdtLog(context).isdebugenabled())
               {
                  AV63GAMDictionary = new SdtGAMDictionary(context);
                  AV63GAMDictionary.set("AuthenticationType.Name", AV13AuthenticationType.gxTpr_Name);
                  new SdtLog(context).write("Start_Sub-LogoutSAML20", "$genexus.security.api."+AV64Pgmname, 5, AV63GAMDictionary.tojsonstring());
               }
            }
            if (true) break;
         }
         AV66GXV2 = AV66GXV2+1;
      }
      new gamgetcacheapplicationdata(context ).execute( AV15CacheRepository,  AV41SessionPar.gxTpr_Applicationid,  AV11AppGUID,  "", ref  AV12Application) ;
      AV50GAMExternalAuthenticatinInputSDT.gxTpr_Application = AV12Application;
      new gamexternalauthenticationsaml20(context ).execute( 9,  AV15CacheRepository,  AV13AuthenticationType, ref  AV54APIStateClientPar, ref  AV50GAMExternalAuthenticatinInputSDT, ref  AV61ValidRequiredDataParSDT, ref  AV60User, ref  AV49FinishSession, out  AV56RedirToURL, out  AV51GAMExternalAuthenticationOutput, out  AV59SgnoutErrors) ;
      if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV56RedirToURL)) )
      {
         AV55RedirectApplicationLogoutObject = false;
      }
   }

   /// <summary>
   /// Builds the redirect to a remote signout endpoint. For logout type 1 the server, client id and
   /// key come from the matching GAMRemote entry and the token is the external one; otherwise the
   /// server is this application's own environment URL, the token is the access token, and a new
   /// state is saved.
   /// </summary>
   protected void S131( )
   {
      /* 'LOGOUTGAMREMOTE' Routine */
      returnInSub = false;
      if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
      {
         if (new SdtLog(context).isdebugenabled())
         {
            new SdtLog(context).write("Start_SubLogoutGAMRemote", "$genexus.security.api."+AV64Pgmname, 5);
         }
      }
      AV46isServerIP = 1;
      AV52isCallIDP = true;
      // A blank state token gets a newly generated one; AV62newState records that so it is saved
      // later.
      if ( String.IsNullOrEmpty(StringUtil.RTrim( AV54APIStateClientPar.gxTpr_Gamtokenstate)) )
      {
         AV62newState = true;
         new generatestates(context ).execute( 1, out  GXt_char2) ;
         AV54APIStateClientPar.gxTpr_Gamtokenstate = GXt_char2;
      }
      if ( AV41SessionPar.gxTpr_Logouttype == 1 )
      {
         AV21first_call = 1;
         // Prefers the session's external token and falls back to the parent's external token.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV41SessionPar.gxTpr_Externaltoken)) )
         {
            AV58SesExtTokenIDP = AV41SessionPar.gxTpr_Externaltoken;
         }
         else
         {
            AV58SesExtTokenIDP = AV41SessionPar.gxTpr_Parentexternaltoken;
         }
         AV29isOKAuthType = false;
         AV67GXV3 = 1;
         while ( AV67GXV3 <= AV15CacheRepository.gxTpr_Authentications.Count )
         {
            AV13AuthenticationType = AV15CacheRepository.gxTpr_Authentications.Item(AV67GXV3);
            // Unlike S111, this match is exact and case-sensitive and also requires type
            // GAMRemote; for example, name 'Remote' does not match 'remote'.
            if ( ( StringUtil.StrCmp(AV13AuthenticationType.gxTpr_Name, AV41SessionPar.gxTpr_Authenticationtypename) == 0 ) && ( StringUtil.StrCmp(AV13AuthenticationType.gxTpr_Type, "GAMRemote") == 0 ) )
            {
               AV29isOKAuthType = true;
               if (true) break;
            }
            AV67GXV3 = AV67GXV3+1;
         }
         if ( AV29isOKAuthType )
         {
            new gamgetcacheapplicationdata(context ).execute( AV15CacheRepository,  AV41SessionPar.gxTpr_Applicationid,  AV11AppGUID,  "", ref  AV12Application) ;
            AV9AppCliID = AV12Application.gxTpr_Clientid;
            // Reads the logout type kept in the state record, not the session parameter's.
            if ( AV54APIStateClientPar.gxTpr_Logouttype == 3 )
            {
               new gambuildapplicationenvironmenturl(context ).execute(ref  AV12Application) ;
               AV34RedirAfterLogoutURL = StringUtil.Format( "%1oauth/gam/signout", AV12Application.gxTpr_Environment.gxTpr_Url, "", "", "", "", "", "", "", "");
            }
            else
            {
               // Otherwise uses the application's logout object, checked by gamvalidapplicationurl
               // as an absolute URL; a blank result falls back to the current URL.
               AV34RedirAfterLogoutURL = StringUtil.Trim( AV12Application.gxTpr_Logoutobject);
               AV12Application.gxTpr_Useabsoluteurlbyenvironment = true;
               new gamvalidapplicationurl(context ).execute( AV15CacheRepository,  AV12Application, ref  AV34RedirAfterLogoutURL) ;
               if ( String.IsNullOrEmpty(StringUtil.RTrim( AV34RedirAfterLogoutURL)) )
               {
                  new gamreturncurrenturl(context ).execute( out  AV34RedirAfterLogoutURL) ;
               }
            }
            // The client id read from the application above is replaced by the GAMRemote entry's
            // client id.
            AV9AppCliID = AV13AuthenticationType.gxTpr_Gamremote.gxTpr_Clientid;
            AV10AppCliSecret = AV13AuthenticationType.gxTpr_Gamremote.gxTpr_Clientsecret;
            AV35Remoteencriptionkey = AV13AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverkey;
            AV37ServerURL = StringUtil.Trim( AV13AuthenticationType.gxTpr_Gamremote.gxTpr_Remoteserverurl);
         }
         else
         {
            // No matching GAMRemote entry: error 240 is added, which blocks building the redirect
            // below.
            AV18Error = new SdtErrorSDT(context);
            AV18Error.gxTpr_Code = 240;
            AV18Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV18Error.gxTpr_Code);
            AV19Errors.Add(AV18Error, 0);
         }
      }
      else
      {
         AV21first_call = 1;
         AV46isServerIP = 2;
         AV58SesExtTokenIDP = AV41SessionPar.gxTpr_Accesstoken;
         // Only this path fills the repository GUID, which adds a repository parameter to the URL.
         AV24GUIDRepServer = AV15CacheRepository.gxTpr_Guid;
         new gamgetcacheapplicationdata(context ).execute( AV15CacheRepository,  AV41SessionPar.gxTpr_Applicationid,  AV11AppGUID,  "", ref  AV12Application) ;
         AV9AppCliID = AV12Application.gxTpr_Clientid;
         if ( StringUtil.StrCmp(StringUtil.Substring( AV12Application.gxTpr_Environment.gxTpr_Url, StringUtil.Len( AV12Application.gxTpr_Environment.gxTpr_Url), 1), "/") == 0 )
         {
            AV37ServerURL = StringUtil.Substring( AV12Application.gxTpr_Environment.gxTpr_Url, 1, StringUtil.Len( AV12Application.gxTpr_Environment.gxTpr_Url)-1);
         }
         else
         {
            AV37ServerURL = AV12Application.gxTpr_Environment.gxTpr_Url;
         }
         AV34RedirAfterLogoutURL = StringUtil.Trim( AV12Application.gxTpr_Logoutobject);
         AV12Application.gxTpr_Useabsoluteurlbyenvironment = true;
         new gamvalidapplicationurl(context ).execute( AV15CacheRepository,  AV12Application, ref  AV34RedirAfterLogoutURL) ;
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV34RedirAfterLogoutURL)) )
         {
            new gamreturncurrenturl(context ).execute( out  AV34RedirAfterLogoutURL) ;
         }
         if ( AV62newState )
         {
            AV54APIStateClientPar.gxTpr_Repositoryguid = AV15CacheRepository.gxTpr_Guid;
            AV54APIStateClientPar.gxTpr_Authenticationtypename = AV41SessionPar.gxTpr_Authenticationtypename;
            AV54APIStateClientPar.gxTpr_Applicationid = AV41SessionPar.gxTpr_Applicationid;
            AV54APIStateClientPar.gxTpr_Sessiontoken = AV41SessionPar.gxTpr_Accesstoken;
            AV54APIStateClientPar.gxTpr_Parenttoken = AV41SessionPar.gxTpr_Parenttoken;
            AV54APIStateClientPar.gxTpr_Logouttype = AV41SessionPar.gxTpr_Logouttype;
            AV54APIStateClientPar.gxTpr_Fromurl = AV34RedirAfterLogoutURL;
            // Stores the state with the session data and return URL; this call replaces
            // AV19Errors, so its errors stop the redirect.
            new gamstateclientapi(context ).execute( "set", ref  AV15CacheRepository, ref  AV54APIStateClientPar, out  AV19Errors) ;
         }
      }
      if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
      {
         if (new SdtLog(context).isdebugenabled())
         {
            AV63GAMDictionary = new SdtGAMDictionary(context);
            AV63GAMDictionary.set("ServerURL", AV37ServerURL);
            AV63GAMDictionary.set("RedirAfterLogoutURL", AV34RedirAfterLogoutURL);
            new SdtLog(context).write("LogoutGAMRemote-After-GAMValidApplicationURL", "$genexus.security.api."+AV64Pgmname, 5, AV63GAMDictionary.tojsonstring());
         }
      }
      // A redirect is built only with no errors and a non-blank token; otherwise only the errors
      // are traced.
      if ( ( AV19Errors.Count == 0 ) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV58SesExtTokenIDP)) )
      {
         // Without a key the return URL is URL-encoded on its own; with a key the whole parameter
         // string is encrypted and encoded instead.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV34RedirAfterLogoutURL)) && String.IsNullOrEmpty(StringUtil.RTrim( AV35Remoteencriptionkey)) )
         {
            new gamurlencode(context ).execute( AV34RedirAfterLogoutURL, out  AV34RedirAfterLogoutURL) ;
         }
         // Example: state S, token T, return R gives
         // 'state=S&token=T&first_call=1&redirect_uri=R'; Str with width 4 pads the 1 and Trim
         // removes the spaces.
         AV22GAMRemoteParam = StringUtil.Format( "state=%1&token=%2&first_call=%3&redirect_uri=%4", AV54APIStateClientPar.gxTpr_Gamtokenstate, StringUtil.Trim( AV58SesExtTokenIDP), StringUtil.Trim( StringUtil.Str( AV21first_call, 4, 0)), AV34RedirAfterLogoutURL, "", "", "", "", "");
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV35Remoteencriptionkey)) )
         {
            // The Encrypt64 output is URL-encoded and sent as the single key parameter.
            AV22GAMRemoteParam = Encrypt64( AV22GAMRemoteParam, AV35Remoteencriptionkey);
            new gamurlencode(context ).execute( AV22GAMRemoteParam, out  AV22GAMRemoteParam) ;
            AV22GAMRemoteParam = "key=" + AV22GAMRemoteParam;
         }
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV24GUIDRepServer)) )
         {
            AV23GAMRemoteServer = StringUtil.Format( "%1/oauth/gam/signout?client_id=%2&server_ip=%3&%4", AV37ServerURL, AV9AppCliID, StringUtil.Trim( StringUtil.Str( AV46isServerIP, 4, 0)), AV22GAMRemoteParam, "", "", "", "", "");
         }
         else
         {
            AV23GAMRemoteServer = StringUtil.Format( "%1/oauth/gam/signout?client_id=%2&repository=%3&server_ip=%4&%5", AV37ServerURL, AV9AppCliID, AV24GUIDRepServer, StringUtil.Trim( StringUtil.Str( AV46isServerIP, 4, 0)), AV22GAMRemoteParam, "", "", "", "");
         }
         if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
         {
            if (new SdtLog(context).isdebugenabled())
            {
               AV63GAMDictionary = new SdtGAMDictionary(context);
               AV63GAMDictionary.set("URL", AV23GAMRemoteServer);
               new SdtLog(context).write("LogoutGAMRemote-GAMRemoteServer", "$genexus.security.api."+AV64Pgmname, 5, AV63GAMDictionary.tojsonstring());
            }
         }
         AV56RedirToURL = AV23GAMRemoteServer;
      }
      else
      {
         if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
         {
            if (new SdtLog(context).isdebugenabled())
            {
               AV63GAMDictionary = new SdtGAMDictionary(context);
               AV63GAMDictionary.set("Errors", AV19Errors);
               new SdtLog(context).write("End_Sub-LogoutGAMRemote", "$genexus.security.api."+AV64Pgmname, 5, AV63GAMDictionary.tojsonstring());
            }
         }
      }
      // Setting a redirect here stops S141 from replacing it.
      if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV56RedirToURL)) )
      {
         AV55RedirectApplicationLogoutObject = false;
      }
   }

   /// <summary>
   /// Fallback redirect to the application's logout object URL; a blank result leaves RedirToURL
   /// unchanged.
   /// </summary>
   protected void S141( )
   {
      /* 'REDIRECTAPPLICATIONLOGOUTOBJECT' Routine */
      returnInSub = false;
      AV8isLogoutOK = true;
      new gamgetapplogoutobjecturl(context ).execute( AV15CacheRepository, out  AV34RedirAfterLogoutURL) ;
      if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
      {
         if (new SdtLog(context).isdebugenabled())
         {
            AV63GAMDictionary = new SdtGAMDictionary(context);
            AV63GAMDictionary.set("URL", AV34RedirAfterLogoutURL);
            new SdtLog(context).write("RedirectApplicationLogoutObject-RedirAfterLogout", "$genexus.security.api."+AV64Pgmname, 5, AV63GAMDictionary.tojsonstring());
         }
      }
      if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV34RedirAfterLogoutURL)) )
      {
         AV56RedirToURL = AV34RedirAfterLogoutURL;
      }
   }

   public override void cleanup( )
   {
      // Closes connections only for a standalone run, since an embedded run shares its caller's
      // context.
      CloseCursors();
      if ( IsMain )
      {
         context.CloseConnections();
      }
      ExitApp();
   }

   /// <summary>
   /// Gives each working variable a fresh value before ExecutePrivate; the input fields set by
   /// execute are left alone.
   /// </summary>
   public override void initialize( )
   {
      AV56RedirToURL = "";
      AV19Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
      AV63GAMDictionary = new SdtGAMDictionary(context);
      AV64Pgmname = "";
      AV41SessionPar = new SdtAPISessionParSDT(context);
      AV39Session = new SdtSessionSDT(context);
      AV54APIStateClientPar = new SdtAPIStateClientParSDT(context);
      AV48Errors2 = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
      AV13AuthenticationType = new SdtCacheRepository_Authentication(context);
      AV12Application = new SdtApplicationSDT(context);
      AV11AppGUID = "";
      AV50GAMExternalAuthenticatinInputSDT = new SdtGAMExternalAuthenticatinInputSDT(context);
      AV61ValidRequiredDataParSDT = new SdtValidRequiredDataParSDT(context);
      AV60User = new SdtUserSDT(context);
      AV51GAMExternalAuthenticationOutput = new SdtGAMExternalAuthenticationOutputSDT(context);
      AV59SgnoutErrors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
      AV58SesExtTokenIDP = "";
      AV9AppCliID = "";
      AV34RedirAfterLogoutURL = "";
      AV10AppCliSecret = "";
      AV35Remoteencriptionkey = "";
      AV37ServerURL = "";
      AV18Error = new SdtErrorSDT(context);
      AV24GUIDRepServer = "";
      AV22GAMRemoteParam = "";
      AV23GAMRemoteServer = "";
      GXt_char2 = "";
      /* GeneXus formulas. */
      AV64Pgmname = "Logout_internal";
      // Program name used in every trace source string, e.g.
      // '$genexus.security.api.Logout_internal'.
      AV64Pgmname = "Logout_internal";
   }

  }
}
