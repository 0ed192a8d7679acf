/*
 * Sends the process's current stack trace, prefixed with "GAMTrace-StackTrace:", to the context as
 * a status message, then closes cursors and ends the procedure.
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
   /// Writes the current call stack to the trace output.
   /// </summary>
   public class gamgetstacktrace : GXProcedure
   {
      /// <summary>
      /// Builds its own context, so IsMain is true and cleanup also closes that context's
      /// connections.
      /// </summary>
      public gamgetstacktrace( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Runs inside the caller's context; IsMain false leaves its connections open for the caller.
      /// </summary>
      public gamgetstacktrace( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute(  )
      {
         initialize();
         ExecutePrivate();
      }

      protected override void ExecutePrivate( )
      {
         context.StatusMessage( "GAMTrace-StackTrace:"+Environment.StackTrace);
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

   }

}
