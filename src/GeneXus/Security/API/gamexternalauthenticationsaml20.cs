/*
 * Handles one step of external sign-in against a SAML 2.0 identity provider, chosen by a mode
 * number, and only mode 9 (signing out) produces anything. execute copies its arguments into
 * fields, ExecutePrivate sets the redirect address, and the fields are then handed back through
 * the ref and out parameters. Apart from the mode and the type's SAML settings, no argument is
 * read; the others return as they came.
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
   /// External authentication through a SAML 2.0 identity provider, by mode. Only the sign-out
   /// (mode 9) is done here: when the type has a single-logout endpoint, the browser is sent to the
   /// site's SAML sign-out address (Localsiteurl + "/saml/gam/signout", as
   /// gamgetauthtypelogouturlgivenauthtypename gives it), which sends the logout
   /// request to that endpoint.
   /// </summary>
   public class gamexternalauthenticationsaml20 : GXProcedure
   {
      /// <summary>
      /// Standalone use builds its own context and data stores; IsMain makes cleanup close the
      /// connections.
      /// </summary>
      public gamexternalauthenticationsaml20( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Shares the caller's context; IsMain false leaves its connections to the caller.
      /// </summary>
      public gamexternalauthenticationsaml20( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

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
         // Starts empty, so any mode but 9, or a type with no single-logout endpoint, returns an
         // empty address together with a new output object and an empty error list.
         this.AV16RedirToURL = "" ;
         this.AV17GAMExternalAuthenticationOutput = new SdtGAMExternalAuthenticationOutputSDT(context) ;
         this.AV18Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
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
         // Mode 9: sign out of the identity provider.
         if ( ( AV8Mode == 9 ) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV10AuthenticationType.gxTpr_Saml.gxTpr_Singlelogoutendpoint)) )
         {
            // Only the presence of the endpoint is tested; the address itself is built from
            // Localsiteurl, used as stored without trimming, so for a Localsiteurl of S the result
            // is S followed by the fixed path. The endpoint is RTrimmed before the test, so one
            // holding only spaces counts as missing.
            AV16RedirToURL = AV10AuthenticationType.gxTpr_Saml.gxTpr_Localsiteurl + "/saml/gam/signout";
         }
         // cleanup runs on both paths.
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

      /// <summary>
      /// Nothing to prepare: this procedure creates no working objects beyond those made in
      /// execute.
      /// </summary>
      public override void initialize( )
      {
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
   }

}
