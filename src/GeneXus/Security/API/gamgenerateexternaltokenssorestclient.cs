/*
 * Decides whether an external token is an SSO-REST token by asking gamspecialtokenisssorest, and
 * returns the token itself when it is. Only the yes/no answer of that call is used. The server
 * token, SSO-REST part and special-token array it also returns are discarded.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// The SSO-REST token of a client session: its external token when that is an SSO-REST
   /// token, else empty.
   /// </summary>
   public class gamgenerateexternaltokenssorestclient : GXProcedure
   {
      public gamgenerateexternaltokenssorestclient( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamgenerateexternaltokenssorestclient( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_ExternalToken ,
                           out string aP2_SSORestToken )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9ExternalToken = aP1_ExternalToken;
         this.AV10SSORestToken = "";
         initialize();
         ExecutePrivate();
         aP2_SSORestToken=this.AV10SSORestToken;
      }

      protected override void ExecutePrivate( )
      {
         // The cache repository is not passed on, so the check depends on the token alone.
         new gamspecialtokenisssorest(context ).execute(  AV9ExternalToken, out  AV11ServerToken, out  AV12TokenSSORest, out  AV13GAMArraySpecialToken, out  AV14isSSORest) ;
         if ( AV14isSSORest )
         {
            // The whole external token is returned unchanged, not the SSO-REST part the check also
            // gives back; otherwise the result stays empty.
            AV10SSORestToken = AV9ExternalToken;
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

      /// <summary>
      /// Resets the fields that receive the check's outputs before each call.
      /// </summary>
      public override void initialize( )
      {
         AV11ServerToken = "";
         AV12TokenSSORest = "";
         AV13GAMArraySpecialToken = new GxSimpleCollection<string>();
      }

      private SdtCacheRepository AV8CacheRepository ;
      private string AV9ExternalToken ;
      private string AV10SSORestToken ;
      private string AV11ServerToken ;
      private string AV12TokenSSORest ;
      private GxSimpleCollection<string> AV13GAMArraySpecialToken ;
      private bool AV14isSSORest ;
   }

}
