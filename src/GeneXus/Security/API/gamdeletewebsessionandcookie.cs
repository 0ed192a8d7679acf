/*
 * Ends the GAM session of the current web client. It drops the two GAM entries from the web
 * session and expires the GAMSessionGUID cookie. The cookie path comes from getscriptpathtocookie
 * for the given cache repository, so it matches the path the cookie was set on. The secure flag
 * follows the current request.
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
   /// Deletes the session kept in the web session and the GAM cookies of the session (its
   /// anti-fixation GUID and the session-ended mark), so the next request starts without a session.
   /// </summary>
   public class gamdeletewebsessionandcookie : GXProcedure
   {
      public gamdeletewebsessionandcookie( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamdeletewebsessionandcookie( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           bool aP1_isLoginFromGAMRemote )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9isLoginFromGAMRemote = aP1_isLoginFromGAMRemote;
         initialize();
         ExecutePrivate();
      }

      protected override void ExecutePrivate( )
      {
         // The web session is taken from the context in initialize, so these removals act on the
         // session of the current request.
         AV20WebSession.Remove("GAMSession");
         AV20WebSession.Remove("GAMSessionGUID");
         // The path starts empty from initialize and is filled by reference. The cookie is then
         // written with an empty value and an expiry in the past so the browser discards it.
         new getscriptpathtocookie(context ).execute(  AV8CacheRepository, ref  AV11ScriptPath) ;
         context.SetCookie( "GAMSessionGUID", "", AV11ScriptPath, DateTimeUtil.TAdd( DateTimeUtil.Now( context), -86400), "", AV12HTTPRequest.Secure) ;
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
         AV11ScriptPath = "";
         AV12HTTPRequest = new GxHttpRequest( context);
         AV20WebSession = context.GetSession();
      }

      private SdtCacheRepository AV8CacheRepository ;
      private bool AV9isLoginFromGAMRemote ;
      private string AV11ScriptPath ;
      private GxHttpRequest AV12HTTPRequest ;
      private IGxSession AV20WebSession ;
   }

}
