/*
 * Accumulates repository errors across requests in the web session. ExecutePrivate reads the
 * stored JSON list into a fresh collection, adds the given errors one by one and writes the whole
 * list back under the same key. Nothing here removes entries, so the stored list grows with each
 * call.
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
   /// Keeps the errors of the repository in the web session (key "GAMRepositoryErrors", a JSON list),
   /// after the ones already kept there.
   /// </summary>
   public class gamsaverepositoryerror : GXProcedure
   {
      public gamsaverepositoryerror( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamsaverepositoryerror( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( GXBaseCollection<SdtErrorSDT> aP0_Errors )
      {
         this.AV8Errors = aP0_Errors;
         initialize();
         ExecutePrivate();
      }

      protected override void ExecutePrivate( )
      {
         AV10WebSession = context.GetSession();
         // Loads what earlier calls stored. initialize creates the collection anew on each run, so
         // only the session value carries over.
         AV9SavedErrors.FromJSonString(AV10WebSession.Get("GAMRepositoryErrors"), null);
         foreach ( SdtErrorSDT error in AV8Errors )
         {
            AV9SavedErrors.Add(error, 0);
         }
         // Serializes the merged list and overwrites the previous session value.
         AV10WebSession.Set("GAMRepositoryErrors", AV9SavedErrors.ToJSonString(false));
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
         AV9SavedErrors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
      }

      private GXBaseCollection<SdtErrorSDT> AV8Errors ;
      private GXBaseCollection<SdtErrorSDT> AV9SavedErrors ;
      private GeneXus.Http.IGxSession AV10WebSession ;
   }

}
