/*
 * Writes the session token into a "GAMIntegratedSecurity" cookie when the repository enables
 * integrated security by domain in "server" mode, and otherwise does nothing.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// With integrated security by domain in server mode, shares the session with the applications
   /// of the domain: its token is set in the "GAMIntegratedSecurity" cookie on the repository's domain.
   /// </summary>
   public class gamintegratedsecuritybydomaingenerate : GXProcedure
   {
      public gamintegratedsecuritybydomaingenerate( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamintegratedsecuritybydomaingenerate( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtSessionSDT aP1_Session ,
                           out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         // The session SDT is only read here; the errors collection is created on each call.
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV11Session = aP1_Session;
         this.AV9Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "GeneXus.Security.API");
         initialize();
         ExecutePrivate();
         aP2_Errors=this.AV9Errors;
      }

      protected override void ExecutePrivate( )
      {
         // Both conditions are needed: the flag must be set and the mode must compare equal to
         // "server", so any other mode, an empty one included, sets no cookie.
         if ( AV8CacheRepository.gxTpr_Integratedsecuritybydomainenable && ( StringUtil.StrCmp(AV8CacheRepository.gxTpr_Integratedsecuritybydomainmode, "server") == 0 ) )
         {
            // The cookie holds the trimmed token, has path "/" and the repository's domain name,
            // and gets DateTime.MinValue as its expiry argument.
            context.SetCookie( "GAMIntegratedSecurity", StringUtil.Trim( AV11Session.gxTpr_Token), "/", DateTime.MinValue, AV8CacheRepository.gxTpr_Integratedsecuritybydomainname, 0) ;
         }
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

      public override void initialize( )
      {
      }

      private SdtCacheRepository AV8CacheRepository ;
      private SdtSessionSDT AV11Session ;
      private GXBaseCollection<SdtErrorSDT> AV9Errors ;
   }

}
