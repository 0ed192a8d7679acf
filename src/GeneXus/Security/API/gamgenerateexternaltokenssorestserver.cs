/*
 * Produces a session's SSO-REST token on the server side by delegating entirely to
 * gamgeneratetokenssorestsession. The repository, token, parent token and SSO-REST server part are
 * passed through unchanged.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// The SSO-REST token a server hands out for a session: the token (or the parent token when
   /// there is one) followed by "@" and the SSO-REST part; empty when there is no SSO-REST part.
   /// </summary>
   public class gamgenerateexternaltokenssorestserver : GXProcedure
   {
      /// <summary>
      /// Standalone use creates its own context and closes its connections in cleanup; the
      /// IGxContext constructor shares the caller's context and leaves its connections open.
      /// </summary>
      public gamgenerateexternaltokenssorestserver( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamgenerateexternaltokenssorestserver( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_Token ,
                           string aP2_ParentToken ,
                           string aP3_TokenSSORestServer ,
                           out string aP4_SSORestToken )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9Token = aP1_Token;
         this.AV10ParentToken = aP2_ParentToken;
         this.AV11TokenSSORestServer = aP3_TokenSSORestServer;
         // Starts empty, but the delegated call's out parameter always overwrites it.
         this.AV12SSORestToken = "";
         initialize();
         ExecutePrivate();
         aP4_SSORestToken=this.AV12SSORestToken;
      }

      protected override void ExecutePrivate( )
      {
         // The fifth argument is always the empty string here. The result is whatever the call
         // returns in its out parameter, with no checking or change, and cleanup runs once it
         // returns.
         new gamgeneratetokenssorestsession(context ).execute(  AV8CacheRepository,  AV9Token,  AV10ParentToken,  AV11TokenSSORestServer,  "", out  AV12SSORestToken) ;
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
      private string AV9Token ;
      private string AV10ParentToken ;
      private string AV11TokenSSORestServer ;
      private string AV12SSORestToken ;
   }

}
