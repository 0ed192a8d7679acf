/*
 * Handles one step of external sign-in against an OAuth 2.0 provider, chosen by a mode number, and
 * only mode 9 (signing out) does any work. execute copies its arguments into fields and runs
 * initialize to create the service and sign-out objects. It then runs ExecutePrivate and hands the
 * fields back through the ref and out parameters. For a sign-out, the provider settings, the
 * client application and the session's token and user are copied into those two objects and passed
 * to gamexternalauthenticationsignout. That call's redirect address and error list become this
 * procedure's results.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
   /// <summary>
   /// External authentication through an OAuth 2.0 provider, by mode. Only the sign-out (mode 9)
   /// is done here: with a sign-out URL in the type's settings, the provider is signed out of
   /// (gamexternalauthenticationsignout) with the session's external token and user, and the
   /// address to send the browser to (GET) is returned.
   /// </summary>
   public class gamexternalauthenticationoauth20 : GXProcedure
   {
      /// <summary>
      /// Standalone use builds its own context and data stores, and IsMain makes cleanup close the
      /// connections when the call ends.
      /// </summary>
      public gamexternalauthenticationoauth20( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Use from another procedure shares the caller's context, and IsMain false leaves its
      /// connections open for the caller.
      /// </summary>
      public gamexternalauthenticationoauth20( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// The five ref parameters come back as the same objects they went in as, since nothing here
      /// reassigns those fields; the session is only read.
      /// </summary>
      public void execute( short aP0_GAMExternalAuthenticationMode ,
                           SdtCacheRepository aP1_CacheRepository ,
                           SdtCacheRepository_Authentication aP2_AuthenticationType ,
                           ref SdtAPIStateClientParSDT aP3_APIStateClientPar ,
                           ref SdtGAMExternalAuthenticatinInputSDT aP4_GAMExternalAuthenticatinInputSDT ,
                           ref SdtValidRequiredDataParSDT aP5_ValidRequiredDataParSDT ,
                           ref SdtUserSDT aP6_User ,
                           ref SdtSessionSDT aP7_Session ,
                           out string aP8_RedirToURL ,
                           out SdtGAMExternalAuthenticationOutputSDT aP9_GAMExternalAuthenticationOutput ,
                           out GXBaseCollection<SdtErrorSDT> aP10_Errors )
      {
         this.AV8Mode = aP0_GAMExternalAuthenticationMode;
         this.AV9CacheRepository = aP1_CacheRepository;
         this.AV10AuthenticationType = aP2_AuthenticationType;
         this.AV11APIStateClientPar = aP3_APIStateClientPar;
         this.AV12GAMExternalAuthenticatinInputSDT = aP4_GAMExternalAuthenticatinInputSDT;
         this.AV13ValidRequiredDataParSDT = aP5_ValidRequiredDataParSDT;
         this.AV14User = aP6_User;
         this.AV15Session = aP7_Session;
         // Results start empty, so any mode other than 9, or a blank sign-out URL, returns an
         // empty address, a new output object and an empty error list.
         this.AV16RedirToURL = "" ;
         this.AV17GAMExternalAuthenticationOutput = new SdtGAMExternalAuthenticationOutputSDT(context) ;
         this.AV18Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         // initialize must run first: it creates AV20Service and AV21ExternalSignout, which
         // ExecutePrivate then fills field by field.
         initialize();
         ExecutePrivate();
         aP3_APIStateClientPar=this.AV11APIStateClientPar;
         aP4_GAMExternalAuthenticatinInputSDT=this.AV12GAMExternalAuthenticatinInputSDT;
         aP5_ValidRequiredDataParSDT=this.AV13ValidRequiredDataParSDT;
         aP6_User=this.AV14User;
         aP7_Session=this.AV15Session;
         aP8_RedirToURL=this.AV16RedirToURL;
         aP9_GAMExternalAuthenticationOutput=this.AV17GAMExternalAuthenticationOutput;
         aP10_Errors=this.AV18Errors;
      }

      protected override void ExecutePrivate( )
      {
         // Mode 9: sign out of the provider.
         if ( ( AV8Mode == 9 ) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV10AuthenticationType.gxTpr_Oauth20.gxTpr_Signout.gxTpr_Url)) )
         {
            // The test uses RTrim, so a URL of only spaces counts as missing and no sign-out call
            // is made; the service object gets the client credentials and redirect URL from the
            // type, and the external token from the session.
            AV19Signout = AV10AuthenticationType.gxTpr_Oauth20.gxTpr_Signout;
            AV20Service.gxTpr_Application = AV12GAMExternalAuthenticatinInputSDT.gxTpr_Application;
            AV20Service.gxTpr_Authenticationtypename = AV10AuthenticationType.gxTpr_Name;
            AV20Service.gxTpr_Clientid = AV10AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_value;
            AV20Service.gxTpr_Clientsecret = AV10AuthenticationType.gxTpr_Oauth20.gxTpr_Clientsecret_value;
            AV20Service.gxTpr_Redirecturl = AV10AuthenticationType.gxTpr_Oauth20.gxTpr_Redirecturl_value;
            AV20Service.gxTpr_Externaltoken = AV15Session.gxTpr_Externaltoken;
            // Needs a session whose User is set, since its external id is read here.
            AV20Service.gxTpr_Userexternalid = AV15Session.gxTpr_User.gxTpr_Externalid;
            // Every sign-out setting is copied as stored; only the URL is trimmed, on both sides,
            // so padding around the stored URL is dropped.
            AV21ExternalSignout.gxTpr_Url = StringUtil.Trim( AV19Signout.gxTpr_Url);
            AV21ExternalSignout.gxTpr_Method = AV19Signout.gxTpr_Method;
            AV21ExternalSignout.gxTpr_Header_key = AV19Signout.gxTpr_Header_key;
            AV21ExternalSignout.gxTpr_Header_value = AV19Signout.gxTpr_Header_value;
            AV21ExternalSignout.gxTpr_Header_authorization_include = AV19Signout.gxTpr_Header_authorization_include;
            AV21ExternalSignout.gxTpr_Header_userid_include = AV19Signout.gxTpr_Header_userid_include;
            AV21ExternalSignout.gxTpr_Uri_userid_include = AV19Signout.gxTpr_Uri_userid_include;
            AV21ExternalSignout.gxTpr_Accesstoken_include = AV19Signout.gxTpr_Accesstoken_include;
            AV21ExternalSignout.gxTpr_Accesstoken_name = AV19Signout.gxTpr_Accesstoken_name;
            AV21ExternalSignout.gxTpr_Clientid_include = AV19Signout.gxTpr_Clientid_include;
            AV21ExternalSignout.gxTpr_Clientid_name = AV19Signout.gxTpr_Clientid_name;
            AV21ExternalSignout.gxTpr_Clientsecret_include = AV19Signout.gxTpr_Clientsecret_include;
            AV21ExternalSignout.gxTpr_Clientsecret_name = AV19Signout.gxTpr_Clientsecret_name;
            AV21ExternalSignout.gxTpr_State_include = AV19Signout.gxTpr_State_include;
            AV21ExternalSignout.gxTpr_State_name = AV19Signout.gxTpr_State_name;
            AV21ExternalSignout.gxTpr_Userid_include = AV19Signout.gxTpr_Userid_include;
            AV21ExternalSignout.gxTpr_Userid_name = AV19Signout.gxTpr_Userid_name;
            AV21ExternalSignout.gxTpr_Redirecturl_include = AV19Signout.gxTpr_Redirecturl_include;
            AV21ExternalSignout.gxTpr_Redirecturl_name = AV19Signout.gxTpr_Redirecturl_name;
            AV21ExternalSignout.gxTpr_Redirecturl_value = AV19Signout.gxTpr_Redirecturl_value;
            AV21ExternalSignout.gxTpr_Additionalparameters = AV19Signout.gxTpr_Additionalparameters;
            AV21ExternalSignout.gxTpr_Responseerrordescription_name = AV19Signout.gxTpr_Responseerrordescription_name;
            // The redirect address and the error list are taken straight from the sign-out call's
            // out parameters, replacing the empty ones made in execute.
            new gamexternalauthenticationsignout(context ).execute(  AV9CacheRepository,  "-OAuth20",  AV11APIStateClientPar,  AV20Service,  AV21ExternalSignout, out  AV16RedirToURL, out  AV18Errors) ;
         }
         // cleanup runs on both paths, after the sign-out call when there is one.
         cleanup();
      }

      /// <summary>
      /// Closes cursors, closes connections only for a standalone run, then ends through ExitApp.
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

      public override void initialize( )
      {
         // Created per call so each run starts from blank service and sign-out objects rather than
         // values left by an earlier call on the same instance.
         AV20Service = new SdtGAMExternalAuthenticationServiceSDT(context);
         AV21ExternalSignout = new SdtAuthenticationExternalSignoutSDT(context);
      }

      private short AV8Mode ;
      private string AV16RedirToURL ;
      private SdtCacheRepository AV9CacheRepository ;
      private SdtCacheRepository_Authentication AV10AuthenticationType ;
      private SdtAPIStateClientParSDT AV11APIStateClientPar ;
      private SdtGAMExternalAuthenticatinInputSDT AV12GAMExternalAuthenticatinInputSDT ;
      private SdtValidRequiredDataParSDT AV13ValidRequiredDataParSDT ;
      private SdtUserSDT AV14User ;
      private SdtSessionSDT AV15Session ;
      private SdtGAMExternalAuthenticationOutputSDT AV17GAMExternalAuthenticationOutput ;
      private GXBaseCollection<SdtErrorSDT> AV18Errors ;
      /// <summary>
      /// Refers to the type's own sign-out settings, not a copy made here; it is only read.
      /// </summary>
      private SdtCacheRepository_Authentication_Oauth20_Signout AV19Signout ;
      private SdtGAMExternalAuthenticationServiceSDT AV20Service ;
      private SdtAuthenticationExternalSignoutSDT AV21ExternalSignout ;
   }

}
