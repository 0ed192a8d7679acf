/*
 * Replaces the caller's script path with the one reported by an HTTP request object bound to the
 * current context. When that path is blank it falls back to the root path. initialize creates the
 * request object, so it must run before ExecutePrivate reads ScriptPath. The incoming ref value is
 * overwritten in every case.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Server;
namespace GeneXus.Security.API {
   /// <summary>
   /// The path the GAM cookies are set on: the script path of the application ("/" outside a web request).
   /// </summary>
   public class getscriptpathtocookie : GXProcedure
   {
      public getscriptpathtocookie( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public getscriptpathtocookie( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           ref string aP1_ScriptPath )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9ScriptPath = aP1_ScriptPath;
         initialize();
         ExecutePrivate();
         aP1_ScriptPath=this.AV9ScriptPath;
      }

      protected override void ExecutePrivate( )
      {
         AV9ScriptPath = AV10HTTPRequest.ScriptPath;
         // RTrim runs first, so a path made only of spaces also counts as blank and becomes "/".
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV9ScriptPath)) )
         {
            AV9ScriptPath = "/";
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
         // The request wraps the current context, so ScriptPath comes from whatever request that
         // context is serving.
         AV10HTTPRequest = new GxHttpRequest( context);
      }

      private SdtCacheRepository AV8CacheRepository ;
      private string AV9ScriptPath ;
      private GxHttpRequest AV10HTTPRequest ;
   }

}
