/*
 * Starts a new GAM session identity. It clears the current web session and cookie, generates a
 * GUID, and stores that GUID both in the GAMSessionGUID cookie and in the web session under the
 * same key, so the two hold one value. The cache repository supplies settings to the helper
 * procedures and the tracing switch. execute runs initialize before ExecutePrivate, and cleanup
 * then closes cursors and, for a standalone instance, connections.
 */
using GeneXus.Application;
using GeneXus.Data.Factory;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Memory;
using GeneXus.Program;
using GeneXus.Metadata;
using GeneXus.Services;
using GeneXus.Configuration;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Security.API
{
   public class gamantifixationinit : GXProcedure
   {
      /// <summary>
      /// For standalone use it builds its own context and sets IsMain, so cleanup also closes
      /// database connections.
      /// </summary>
      public gamantifixationinit( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Shares the caller's context, and IsMain stays false so the caller's connections stay open.
      /// </summary>
      public gamantifixationinit( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           ref bool aP1_isLoginFromGAMRemote )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV20isLoginFromGAMRemote = aP1_isLoginFromGAMRemote;
         initialize();
         ExecutePrivate();
         // ExecutePrivate passes the flag on by value, so the value written back here is the one
         // passed in.
         aP1_isLoginFromGAMRemote=this.AV20isLoginFromGAMRemote;
      }

      public bool executeUdp( SdtCacheRepository aP0_CacheRepository )
      {
         // The field passed here starts false and only ever receives that value back, so this
         // entry point always runs with isLoginFromGAMRemote false.
         this.execute(aP0_CacheRepository, ref aP1_isLoginFromGAMRemote);
         return AV20isLoginFromGAMRemote ;
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 ref bool aP1_isLoginFromGAMRemote )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV20isLoginFromGAMRemote = aP1_isLoginFromGAMRemote;
         SubmitImpl();
         aP1_isLoginFromGAMRemote=this.AV20isLoginFromGAMRemote;
      }

      protected override void ExecutePrivate( )
      {
         // The old session and cookie are removed before the new GUID is written, so the values
         // set below are not cleared by that step.
         new gamdeletewebsessionandcookie(context ).execute(  AV8CacheRepository,  AV20isLoginFromGAMRemote);
         new gamgenerateguid(context ).execute( out  AV10GUIDString) ;
         new getscriptpathtocookie(context ).execute( AV8CacheRepository, ref  AV19ScriptPath) ;
         // The cookie path comes from getscriptpathtocookie, and the Secure flag follows whether
         // the current request is secure. The returned status is kept only for the trace line.
         AV12res = context.SetCookie( "GAMSessionGUID", AV10GUIDString, AV19ScriptPath, DateTime.MinValue, "", AV17HTTPRequest.Secure) ;
         AV11WebSession.Set("GAMSessionGUID", AV10GUIDString);
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-GAMAntiFixationInit - "+StringUtil.Str( AV12res, 4, 0)+context.GetMessage( "   Value:", "")+StringUtil.Trim( AV10GUIDString));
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
         AV10GUIDString = "";
         AV19ScriptPath = "";
         AV17HTTPRequest = new GxHttpRequest( context);
         AV11WebSession = context.GetSession();
      }

      private short AV12res ;
      private string AV10GUIDString ;
      private bool AV20isLoginFromGAMRemote ;
      private string AV19ScriptPath ;
      private GxHttpRequest AV17HTTPRequest ;
      private IGxSession AV11WebSession ;
      private SdtCacheRepository AV8CacheRepository ;
      private bool aP1_isLoginFromGAMRemote ;
   }

}
