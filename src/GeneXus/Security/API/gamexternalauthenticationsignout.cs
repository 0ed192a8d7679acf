/*
 * Signs a user out of an external identity provider, either by sending a POST to the provider's
 * sign-out endpoint or by building a GET sign-out URL that is handed back to the caller in
 * RedirToURL. ExecutePrivate first picks the callback URL and, when the caller has no state token
 * yet, creates one and saves it through gamstateclientapi. It then adds the configured headers and
 * puts the access token, client id, secret, state, user id and redirect URL either into POST
 * variables or into a query string, in that fixed order. For a POST, any status other than 200
 * runs S112, which searches the response for an error description, and then S122, which turns the
 * result into an ErrorSDT. When repository tracing and debug logging are both on, each step is
 * logged, with tokens and secrets masked by generatelogmaskkeys.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Security.API
{
   /// <summary>
   /// All working state lives in instance fields that every call overwrites, so one instance should
   /// run only one sign-out at a time.
   /// </summary>
   public class gamexternalauthenticationsignout : GXProcedure
   {
      /// <summary>
      /// Standalone use: builds its own context and loads the data stores; IsMain set to true makes
      /// cleanup close this context's connections when the run ends.
      /// </summary>
      public gamexternalauthenticationsignout( )
      {
         context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Nested use: shares the caller's context, and IsMain set to false keeps cleanup from
      /// closing connections the caller still owns.
      /// </summary>
      public gamexternalauthenticationsignout( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// The inputs are stored in fields before anything runs, and RedirToURL starts as "" with an
      /// empty error list, so a run that sets neither returns "" and no errors.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           String aP1_TraceTXT ,
                           SdtAPIStateClientParSDT aP2_APIStateClientPar ,
                           SdtGAMExternalAuthenticationServiceSDT aP3_GAMExternalAuthenticationService ,
                           SdtAuthenticationExternalSignoutSDT aP4_AuthenticationExternalSignout ,
                           out String aP5_RedirToURL ,
                           out GXBaseCollection<SdtErrorSDT> aP6_Errors )
      {
         this.AV35CacheRepository = aP0_CacheRepository;
         this.AV16TraceTXT = aP1_TraceTXT;
         this.AV12APIStateClientPar = aP2_APIStateClientPar;
         this.AV13GAMExternalAuthenticationService = aP3_GAMExternalAuthenticationService;
         this.AV9AuthenticationExternalSignout = aP4_AuthenticationExternalSignout;
         this.AV21RedirToURL = "" ;
         this.AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         // initialize resets only the working fields, not the five inputs just stored, so it has
         // to run after them and before ExecutePrivate.
         initialize();
         ExecutePrivate();
         aP5_RedirToURL=this.AV21RedirToURL;
         aP6_Errors=this.AV13Errors;
      }

      /// <summary>
      /// Runs execute and returns the error list; the list's out copy lands in the private
      /// aP6_Errors field, so callers get it only through the return value.
      /// </summary>
      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       String aP1_TraceTXT ,
                                                       SdtAPIStateClientParSDT aP2_APIStateClientPar ,
                                                       SdtGAMExternalAuthenticationServiceSDT aP3_GAMExternalAuthenticationService ,
                                                       SdtAuthenticationExternalSignoutSDT aP4_AuthenticationExternalSignout ,
                                                       out String aP5_RedirToURL )
      {
         execute(aP0_CacheRepository, aP1_TraceTXT, aP2_APIStateClientPar, aP3_GAMExternalAuthenticationService, aP4_AuthenticationExternalSignout, out aP5_RedirToURL, out aP6_Errors);
         return AV13Errors ;
      }

      /// <summary>
      /// Stores the inputs like execute but hands off to SubmitImpl instead of calling initialize
      /// and ExecutePrivate itself; both outputs are read from the fields as soon as SubmitImpl
      /// returns.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 String aP1_TraceTXT ,
                                 SdtAPIStateClientParSDT aP2_APIStateClientPar ,
                                 SdtGAMExternalAuthenticationServiceSDT aP3_GAMExternalAuthenticationService ,
                                 SdtAuthenticationExternalSignoutSDT aP4_AuthenticationExternalSignout ,
                                 out String aP5_RedirToURL ,
                                 out GXBaseCollection<SdtErrorSDT> aP6_Errors )
      {
         this.AV35CacheRepository = aP0_CacheRepository;
         this.AV16TraceTXT = aP1_TraceTXT;
         this.AV12APIStateClientPar = aP2_APIStateClientPar;
         this.AV13GAMExternalAuthenticationService = aP3_GAMExternalAuthenticationService;
         this.AV9AuthenticationExternalSignout = aP4_AuthenticationExternalSignout;
         this.AV21RedirToURL = "" ;
         this.AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         SubmitImpl();
         aP5_RedirToURL=this.AV21RedirToURL;
         aP6_Errors=this.AV13Errors;
      }

      /// <summary>
      /// Steps run in this order: trace the inputs, choose the callback URL, create and store a
      /// state token if needed, add headers, substitute the user id into the URL, add parameters
      /// for the chosen method, then either send the POST or return the GET URL.
      /// </summary>
      protected override void ExecutePrivate( )
      {
         // This guard recurs before every trace entry: it logs only when the repository's
         // Enabletracing is above zero and the log's debug level is enabled.
         if ( ( AV35CacheRepository.gxTpr_Enabletracing > 0 ) && ( new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled()) )
         {
            AV34GAMDictionary = new SdtGAMDictionary(context);
            AV34GAMDictionary.set("Parm1", AV13GAMExternalAuthenticationService);
            AV34GAMDictionary.set("Parm2", AV9AuthenticationExternalSignout);
            // Every log entry is filed under "$genexus.security.api." plus the program name that
            // initialize sets.
            new GeneXus.Core.genexus.common.SdtLog(context).write("Start_Method", "$genexus.security.api."+AV14Pgmname, 5, AV34GAMDictionary.tojsonstring());
         }
         // A fresh client replaces the one made in initialize, so headers and variables from an
         // earlier run never carry over.
         AV27httpClient = new GxHttpClient( context);
         AV29IDPSigoutURL = AV9AuthenticationExternalSignout.gxTpr_Url;
         // A Redirecturl_value that is blank after RTrim, for example "   ", falls back to the
         // service's own Redirecturl; any other value wins.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationExternalSignout.gxTpr_Redirecturl_value)) )
         {
            AV11callbackURL = AV13GAMExternalAuthenticationService.gxTpr_Redirecturl;
         }
         else
         {
            AV11callbackURL = AV9AuthenticationExternalSignout.gxTpr_Redirecturl_value;
         }
         // A new state is made only when the caller's state token is blank, State_include is set
         // and State_name is not blank; otherwise any existing token is sent as it is.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV12APIStateClientPar.gxTpr_Gamtokenstate)) )
         {
            if ( AV9AuthenticationExternalSignout.gxTpr_State_include )
            {
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationExternalSignout.gxTpr_State_name)) )
               {
                  // The return address defaults to the current URL and is replaced only when the
                  // application has a logout object that validates to a non-blank URL.
                  AV10EndedURL = new gamreturncurrenturl(context).executeUdp( );
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV13GAMExternalAuthenticationService.gxTpr_Application.gxTpr_Logoutobject)) )
                  {
                     // The flag is set on the caller's application object before
                     // gamvalidapplicationurl receives it, and it stays set after this procedure
                     // ends.
                     AV13GAMExternalAuthenticationService.gxTpr_Application.gxTpr_Useabsoluteurlbyenvironment = true;
                     AV31URL = StringUtil.Trim( AV13GAMExternalAuthenticationService.gxTpr_Application.gxTpr_Logoutobject);
                     // AV31URL is passed by ref, so a blank result here leaves the current URL as
                     // the return address.
                     new gamvalidapplicationurl(context ).execute(  AV35CacheRepository,  AV13GAMExternalAuthenticationService.gxTpr_Application, ref  AV31URL) ;
                     if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV31URL)) )
                     {
                        AV10EndedURL = AV31URL;
                     }
                  }
                  AV30GAMToken = new generatestates(context).executeUdp( 2);
                  // The token, repository GUID, return URL and application id are written into the
                  // caller's state object so gamstateclientapi can save them together under this
                  // state.
                  AV12APIStateClientPar.gxTpr_Gamtokenstate = AV30GAMToken;
                  AV12APIStateClientPar.gxTpr_Repositoryguid = AV35CacheRepository.gxTpr_Guid;
                  AV12APIStateClientPar.gxTpr_Fromurl = AV10EndedURL;
                  AV12APIStateClientPar.gxTpr_Applicationid = AV13GAMExternalAuthenticationService.gxTpr_Application.gxTpr_Id;
                  // The out parameter replaces the error collection, so errors from saving the
                  // state become the start of the returned list and S122 later adds to that list.
                  new gamstateclientapi(context ).execute( "set", ref AV35CacheRepository, ref AV12APIStateClientPar, out  AV13Errors) ;
               }
            }
         }
         // The custom header is added only when its value is not blank; its key is used as
         // configured.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationExternalSignout.gxTpr_Header_value)) )
         {
            if ( ( AV35CacheRepository.gxTpr_Enabletracing > 0 ) && ( new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled()) )
            {
               AV34GAMDictionary = new SdtGAMDictionary(context);
               AV34GAMDictionary.set("Header_Key", AV9AuthenticationExternalSignout.gxTpr_Header_key);
               AV34GAMDictionary.set("Header_Value", AV9AuthenticationExternalSignout.gxTpr_Header_value);
               new GeneXus.Core.genexus.common.SdtLog(context).write("Content-type"+AV16TraceTXT, "$genexus.security.api."+AV14Pgmname, 5, AV34GAMDictionary.tojsonstring());
            }
            AV27httpClient.AddHeader(AV9AuthenticationExternalSignout.gxTpr_Header_key, AV9AuthenticationExternalSignout.gxTpr_Header_value);
         }
         if ( AV9AuthenticationExternalSignout.gxTpr_Header_authorization_include )
         {
            // AV32TagAuthorization starts as "" from initialize, so the header value is just the
            // trimmed external token; for example " abc " becomes "abc".
            AV32TagAuthorization += StringUtil.Trim( AV13GAMExternalAuthenticationService.gxTpr_Externaltoken);
            if ( ( AV35CacheRepository.gxTpr_Enabletracing > 0 ) && ( new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled()) )
            {
               AV34GAMDictionary = new SdtGAMDictionary(context);
               // The token goes through generatelogmaskkeys so the log shows only its first and
               // last four characters.
               AV34GAMDictionary.set("Authorization", new generatelogmaskkeys(context).executeUdp( AV32TagAuthorization));
               new GeneXus.Core.genexus.common.SdtLog(context).write("Header-Authorization"+AV16TraceTXT, "$genexus.security.api."+AV14Pgmname, 5, AV34GAMDictionary.tojsonstring());
            }
            AV27httpClient.AddHeader("Authorization", AV32TagAuthorization);
         }
         if ( AV9AuthenticationExternalSignout.gxTpr_Header_userid_include )
         {
            if ( ( AV35CacheRepository.gxTpr_Enabletracing > 0 ) && ( new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled()) )
            {
               AV34GAMDictionary = new SdtGAMDictionary(context);
               AV34GAMDictionary.set("UserID_Name", AV9AuthenticationExternalSignout.gxTpr_Userid_name);
               AV34GAMDictionary.set("UserExternalID", AV13GAMExternalAuthenticationService.gxTpr_Userexternalid);
               new GeneXus.Core.genexus.common.SdtLog(context).write("Header-UserID"+AV16TraceTXT, "$genexus.security.api."+AV14Pgmname, 5, AV34GAMDictionary.tojsonstring());
            }
            // The header is named after Userid_name and carries the user's external id.
            AV27httpClient.AddHeader(AV9AuthenticationExternalSignout.gxTpr_Userid_name, AV13GAMExternalAuthenticationService.gxTpr_Userexternalid);
         }
         if ( AV9AuthenticationExternalSignout.gxTpr_Uri_userid_include )
         {
            // The placeholder is "$" plus Userid_name; with name "uid" and external id "12345",
            // "/logout/$uid" becomes "/logout/12345". This runs before the method check, so it
            // affects both POST and GET.
            AV25VarUserID = "$" + AV9AuthenticationExternalSignout.gxTpr_Userid_name;
            if ( StringUtil.StringSearch( AV29IDPSigoutURL, AV25VarUserID, 1) > 0 )
            {
               AV29IDPSigoutURL = StringUtil.StringReplace( AV29IDPSigoutURL, AV25VarUserID, AV13GAMExternalAuthenticationService.gxTpr_Userexternalid);
            }
         }
         // The method is compared with "POST" using StrCmp, and any other value takes the GET path
         // below; in the POST path each value goes into the request body as a form variable.
         if ( StringUtil.StrCmp(AV9AuthenticationExternalSignout.gxTpr_Method, "POST") == 0 )
         {
            if ( AV9AuthenticationExternalSignout.gxTpr_Accesstoken_include )
            {
               if ( ( AV35CacheRepository.gxTpr_Enabletracing > 0 ) && ( new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled()) )
               {
                  AV34GAMDictionary = new SdtGAMDictionary(context);
                  AV34GAMDictionary.set(AV9AuthenticationExternalSignout.gxTpr_Accesstoken_name, new generatelogmaskkeys(context).executeUdp( AV13GAMExternalAuthenticationService.gxTpr_Externaltoken));
                  new GeneXus.Core.genexus.common.SdtLog(context).write("Add-AccessToken"+AV16TraceTXT, "$genexus.security.api."+AV14Pgmname, 5, AV34GAMDictionary.tojsonstring());
               }
               // The access token is trimmed before sending, while the client id and secret below
               // go as stored.
               AV27httpClient.AddVariable(AV9AuthenticationExternalSignout.gxTpr_Accesstoken_name, StringUtil.Trim( AV13GAMExternalAuthenticationService.gxTpr_Externaltoken));
            }
            if ( AV9AuthenticationExternalSignout.gxTpr_Clientid_include )
            {
               if ( ( AV35CacheRepository.gxTpr_Enabletracing > 0 ) && ( new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled()) )
               {
                  AV34GAMDictionary = new SdtGAMDictionary(context);
                  AV34GAMDictionary.set(AV9AuthenticationExternalSignout.gxTpr_Clientid_name, AV13GAMExternalAuthenticationService.gxTpr_Clientid);
                  new GeneXus.Core.genexus.common.SdtLog(context).write("Add-ClientID"+AV16TraceTXT, "$genexus.security.api."+AV14Pgmname, 5, AV34GAMDictionary.tojsonstring());
               }
               AV27httpClient.AddVariable(AV9AuthenticationExternalSignout.gxTpr_Clientid_name, AV13GAMExternalAuthenticationService.gxTpr_Clientid);
            }
            if ( AV9AuthenticationExternalSignout.gxTpr_Clientsecret_include )
            {
               if ( ( AV35CacheRepository.gxTpr_Enabletracing > 0 ) && ( new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled()) )
               {
                  AV34GAMDictionary = new SdtGAMDictionary(context);
                  AV34GAMDictionary.set(AV9AuthenticationExternalSignout.gxTpr_Clientsecret_name, new generatelogmaskkeys(context).executeUdp( AV13GAMExternalAuthenticationService.gxTpr_Clientsecret));
                  new GeneXus.Core.genexus.common.SdtLog(context).write("Add-ClientSecret"+AV16TraceTXT, "$genexus.security.api."+AV14Pgmname, 5, AV34GAMDictionary.tojsonstring());
               }
               AV27httpClient.AddVariable(AV9AuthenticationExternalSignout.gxTpr_Clientsecret_name, AV13GAMExternalAuthenticationService.gxTpr_Clientsecret);
            }
            if ( AV9AuthenticationExternalSignout.gxTpr_State_include )
            {
               if ( ( AV35CacheRepository.gxTpr_Enabletracing > 0 ) && ( new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled()) )
               {
                  AV34GAMDictionary = new SdtGAMDictionary(context);
                  AV34GAMDictionary.set(AV9AuthenticationExternalSignout.gxTpr_State_name, AV12APIStateClientPar.gxTpr_Gamtokenstate);
                  new GeneXus.Core.genexus.common.SdtLog(context).write("Add-State"+AV16TraceTXT, "$genexus.security.api."+AV14Pgmname, 5, AV34GAMDictionary.tojsonstring());
               }
               // The state sent is either the token created above in this run or the one the
               // caller passed in.
               AV27httpClient.AddVariable(AV9AuthenticationExternalSignout.gxTpr_State_name, StringUtil.Trim( AV12APIStateClientPar.gxTpr_Gamtokenstate));
            }
            if ( AV9AuthenticationExternalSignout.gxTpr_Userid_include )
            {
               if ( ( AV35CacheRepository.gxTpr_Enabletracing > 0 ) && ( new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled()) )
               {
                  AV34GAMDictionary = new SdtGAMDictionary(context);
                  AV34GAMDictionary.set(AV9AuthenticationExternalSignout.gxTpr_Userid_name, AV13GAMExternalAuthenticationService.gxTpr_Userexternalid);
                  new GeneXus.Core.genexus.common.SdtLog(context).write("Add-UserID"+AV16TraceTXT, "$genexus.security.api."+AV14Pgmname, 5, AV34GAMDictionary.tojsonstring());
               }
               AV27httpClient.AddVariable(AV9AuthenticationExternalSignout.gxTpr_Userid_name, AV13GAMExternalAuthenticationService.gxTpr_Userexternalid);
            }
            if ( AV9AuthenticationExternalSignout.gxTpr_Redirecturl_include )
            {
               if ( ( AV35CacheRepository.gxTpr_Enabletracing > 0 ) && ( new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled()) )
               {
                  AV34GAMDictionary = new SdtGAMDictionary(context);
                  AV34GAMDictionary.set(AV9AuthenticationExternalSignout.gxTpr_Redirecturl_name, AV11callbackURL);
                  new GeneXus.Core.genexus.common.SdtLog(context).write("Add-RedirectURL-Post"+AV16TraceTXT, "$genexus.security.api."+AV14Pgmname, 5, AV34GAMDictionary.tojsonstring());
               }
               AV27httpClient.AddVariable(AV9AuthenticationExternalSignout.gxTpr_Redirecturl_name, AV11callbackURL);
            }
         }
         else
         {
            // GET parameters are joined in the order access token, client id, secret, state, user
            // id, redirect URL, then Additionalparameters. Each step adds "&" only when something
            // is already there; for example, with only client id "c1" and redirect "r" the string
            // is "cid=c1&redir=r".
            AV28URLParameters = "";
            if ( AV9AuthenticationExternalSignout.gxTpr_Accesstoken_include )
            {
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV28URLParameters)) )
               {
                  AV28URLParameters += "&";
               }
               AV28URLParameters = AV28URLParameters + AV9AuthenticationExternalSignout.gxTpr_Accesstoken_name + "=" + StringUtil.Trim( AV13GAMExternalAuthenticationService.gxTpr_Externaltoken);
            }
            if ( AV9AuthenticationExternalSignout.gxTpr_Clientid_include )
            {
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV28URLParameters)) )
               {
                  AV28URLParameters += "&";
               }
               AV28URLParameters = AV28URLParameters + AV9AuthenticationExternalSignout.gxTpr_Clientid_name + "=" + AV13GAMExternalAuthenticationService.gxTpr_Clientid;
            }
            if ( AV9AuthenticationExternalSignout.gxTpr_Clientsecret_include )
            {
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV28URLParameters)) )
               {
                  AV28URLParameters += "&";
               }
               AV28URLParameters = AV28URLParameters + AV9AuthenticationExternalSignout.gxTpr_Clientsecret_name + "=" + AV13GAMExternalAuthenticationService.gxTpr_Clientsecret;
            }
            if ( AV9AuthenticationExternalSignout.gxTpr_State_include )
            {
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV28URLParameters)) )
               {
                  AV28URLParameters += "&";
               }
               AV28URLParameters = AV28URLParameters + AV9AuthenticationExternalSignout.gxTpr_State_name + "=" + StringUtil.Trim( AV12APIStateClientPar.gxTpr_Gamtokenstate);
            }
            if ( AV9AuthenticationExternalSignout.gxTpr_Userid_include )
            {
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV28URLParameters)) )
               {
                  AV28URLParameters += "&";
               }
               AV28URLParameters = AV28URLParameters + AV9AuthenticationExternalSignout.gxTpr_Userid_name + "=" + AV13GAMExternalAuthenticationService.gxTpr_Userexternalid;
            }
            if ( AV9AuthenticationExternalSignout.gxTpr_Redirecturl_include )
            {
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV28URLParameters)) )
               {
                  AV28URLParameters += "&";
               }
               AV28URLParameters = AV28URLParameters + AV9AuthenticationExternalSignout.gxTpr_Redirecturl_name + "=" + AV11callbackURL;
            }
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationExternalSignout.gxTpr_Additionalparameters)) )
            {
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV28URLParameters)) )
               {
                  AV28URLParameters += "&";
               }
               // Additional parameters are appended as given, so they must already be in
               // name=value form joined by "&".
               AV28URLParameters += AV9AuthenticationExternalSignout.gxTpr_Additionalparameters;
            }
            // This trace entry records the sign-out URL before the query string is attached to it.
            if ( ( AV35CacheRepository.gxTpr_Enabletracing > 0 ) && ( new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled()) )
            {
               AV34GAMDictionary = new SdtGAMDictionary(context);
               AV34GAMDictionary.set("URL", AV29IDPSigoutURL);
               AV34GAMDictionary.set("Response", AV23ResultHttpC);
               new GeneXus.Core.genexus.common.SdtLog(context).write("Signout"+AV16TraceTXT, "$genexus.security.api."+AV14Pgmname, 5, AV34GAMDictionary.tojsonstring());
            }
            // The parameters go after "&" when the URL already has a "?" and after "?" otherwise;
            // "/logout?x=1" becomes "/logout?x=1&a=b", and "/logout" becomes "/logout?a=b".
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV28URLParameters)) )
            {
               if ( StringUtil.StringSearch( AV29IDPSigoutURL, "?", 1) > 0 )
               {
                  AV29IDPSigoutURL = AV29IDPSigoutURL + "&" + AV28URLParameters;
               }
               else
               {
                  AV29IDPSigoutURL = AV29IDPSigoutURL + "?" + AV28URLParameters;
               }
            }
         }
         if ( StringUtil.StrCmp(AV9AuthenticationExternalSignout.gxTpr_Method, "POST") == 0 )
         {
            // The POST goes to the URL after any user id substitution, carrying the variables
            // added above; the response body is then read back as a string for logging and error
            // checks.
            AV27httpClient.Execute(AV9AuthenticationExternalSignout.gxTpr_Method, AV29IDPSigoutURL);
            AV23ResultHttpC = AV27httpClient.ToString();
            if ( ( AV35CacheRepository.gxTpr_Enabletracing > 0 ) && ( new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled()) )
            {
               AV34GAMDictionary = new SdtGAMDictionary(context);
               AV34GAMDictionary.set("URL", AV29IDPSigoutURL);
               AV34GAMDictionary.set("Response", AV23ResultHttpC);
               new GeneXus.Core.genexus.common.SdtLog(context).write("Signout-POST"+AV16TraceTXT, "$genexus.security.api."+AV14Pgmname, 5, AV34GAMDictionary.tojsonstring());
            }
            // Only status 200 counts as success and leaves no redirect; any other status,
            // including 204, is logged and turned into an error.
            if ( AV27httpClient.StatusCode == 200 )
            {
               AV21RedirToURL = "";
            }
            else
            {
               // The general log gets the URL and the trimmed response body whatever tracing is
               // set to.
               new gamgenerategenerallog(context ).execute(  AV14Pgmname,  "SignOut-POST-"+AV29IDPSigoutURL+context.GetMessage( "-Service:", "")+StringUtil.Trim( AV23ResultHttpC)) ;
               /* Execute user subroutine: S112 */
               S112 ();
               // Each subroutine resets returnInSub, and these checks end the run with cleanup if
               // a subroutine asks to stop.
               if ( returnInSub )
               {
                  cleanup();
                  return;
               }
               /* Execute user subroutine: S122 */
               S122 ();
               if ( returnInSub )
               {
                  cleanup();
                  return;
               }
            }
         }
         else
         {
            if ( ( AV35CacheRepository.gxTpr_Enabletracing > 0 ) && ( new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled()) )
            {
               AV34GAMDictionary = new SdtGAMDictionary(context);
               AV34GAMDictionary.set("URL", AV29IDPSigoutURL);
               new GeneXus.Core.genexus.common.SdtLog(context).write("Signout-GET"+GeneXus.Programs.genexussecuritycommon.gxdomaingamaccessmethod.getDescription(context,AV9AuthenticationExternalSignout.gxTpr_Method)+AV16TraceTXT, "$genexus.security.api."+AV14Pgmname, 5, AV34GAMDictionary.tojsonstring());
            }
            // For GET this procedure sends no request; the caller redirects to this URL, and the
            // error list keeps only what state saving reported.
            AV21RedirToURL = AV29IDPSigoutURL;
         }
         // cleanup also ends the run with ExitApp, so it has to be the last step.
         cleanup();
      }

      /// <summary>
      /// Looks up the configured error-description label in the response body through
      /// gamsearchjsonlabel; a found value is left in AV38jsonValueResponse for S122 and sets
      /// AV39isResponseError.
      /// </summary>
      protected void S112( )
      {
         /* 'CHECKRESPONSEERROR' Routine */
         returnInSub = false;
         AV39isResponseError = false;
         AV37jsonLabelName = AV9AuthenticationExternalSignout.gxTpr_Responseerrordescription_name;
         if ( new gamsearchjsonlabel(context ).executeUdp(  AV35CacheRepository,  AV16TraceTXT,  AV23ResultHttpC,  AV37jsonLabelName, out  AV38jsonValueResponse) )
         {
            AV39isResponseError = true;
         }
      }

      /// <summary>
      /// Builds an error with code 280, whose message template comes from the GAM error messages
      /// domain and is filled with the authentication type name and a detail text. When no
      /// description was found, the detail comes from the HTTP client; ErrCode 0 with status 500
      /// reads "HTTP 0.00-" followed by the error description and the status code as a whole
      /// number.
      /// </summary>
      protected void S122( )
      {
         /* 'SETRESPONSEERROR' Routine */
         returnInSub = false;
         AV24String = "";
         AV24String = StringUtil.Trim( AV38jsonValueResponse);
         AV15Error = new SdtErrorSDT(context);
         AV15Error.gxTpr_Code = 280;
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV24String)) )
         {
            AV15Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code), AV13GAMExternalAuthenticationService.gxTpr_Authenticationtypename, "HTTP "+StringUtil.Trim( StringUtil.Str( AV27httpClient.ErrCode, 10, 2))+"-"+StringUtil.Trim( AV27httpClient.ErrDescription)+" - StatusCode:"+StringUtil.Str( NumberUtil.Trunc( AV27httpClient.StatusCode, 0), 10, 0), "", "", "", "", "", "", "");
         }
         else
         {
            AV15Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code), AV13GAMExternalAuthenticationService.gxTpr_Authenticationtypename, StringUtil.Trim( AV24String), "", "", "", "", "", "", "");
         }
         // The error is added to a list that may already hold errors from saving the state.
         AV13Errors.Add(AV15Error, 0);
      }

      /// <summary>
      /// Cursors are always closed, but connections only for a standalone run, so a caller's shared
      /// context stays usable.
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

      /// <summary>
      /// Clears the working fields to empty strings and new objects; the program name set here is
      /// used in every log name and in the general log.
      /// </summary>
      public override void initialize( )
      {
         AV21RedirToURL = "";
         AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV34GAMDictionary = new SdtGAMDictionary(context);
         AV14Pgmname = "";
         AV27httpClient = new GxHttpClient( context);
         AV29IDPSigoutURL = "";
         AV11callbackURL = "";
         AV10EndedURL = "";
         AV31URL = "";
         AV30GAMToken = "";
         AV32TagAuthorization = "";
         AV25VarUserID = "";
         AV28URLParameters = "";
         AV23ResultHttpC = "";
         AV37jsonLabelName = "";
         AV38jsonValueResponse = "";
         AV24String = "";
         AV15Error = new SdtErrorSDT(context);
         AV14Pgmname = "GAMExternalAuthenticationSignout";
         /* GeneXus formulas. */
         AV14Pgmname = "GAMExternalAuthenticationSignout";
      }

      /// <summary>
      /// Program name used in log category names and in the general log entry.
      /// </summary>
      private string AV14Pgmname ;
      /// <summary>
      /// Stop flag from the subroutines; ExecutePrivate checks it after each call.
      /// </summary>
      private bool returnInSub ;
      private bool AV39isResponseError ;
      /// <summary>
      /// Sign-out endpoint, changed by user id substitution and, for GET, by the query string; it
      /// becomes RedirToURL on the GET path.
      /// </summary>
      private string AV29IDPSigoutURL ;
      private string AV32TagAuthorization ;
      private string AV16TraceTXT ;
      private string AV21RedirToURL ;
      private string AV11callbackURL ;
      private string AV10EndedURL ;
      private string AV31URL ;
      private string AV30GAMToken ;
      private string AV25VarUserID ;
      private string AV28URLParameters ;
      /// <summary>
      /// Response body of the POST, read by the error search and used in logs.
      /// </summary>
      private string AV23ResultHttpC ;
      private string AV37jsonLabelName ;
      private string AV38jsonValueResponse ;
      private string AV24String ;
      private GxHttpClient AV27httpClient ;
      private string aP5_RedirToURL ;
      /// <summary>
      /// Receives the error list's out copy when executeUdp calls execute.
      /// </summary>
      private GXBaseCollection<SdtErrorSDT> aP6_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV13Errors ;
      private SdtCacheRepository AV35CacheRepository ;
      private SdtAPIStateClientParSDT AV12APIStateClientPar ;
      private SdtGAMExternalAuthenticationServiceSDT AV13GAMExternalAuthenticationService ;
      private SdtAuthenticationExternalSignoutSDT AV9AuthenticationExternalSignout ;
      private SdtGAMDictionary AV34GAMDictionary ;
      private SdtErrorSDT AV15Error ;
   }

}
