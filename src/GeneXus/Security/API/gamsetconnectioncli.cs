/*
 * Saves a client connection object into the current web session under the key "GAMConCli". execute
 * copies the argument into a field and runs ExecutePrivate, which serializes the object to JSON,
 * writes the session entry and then cleans up. execute then returns the error collection it
 * created before the run.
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
   /// Binds a client connection to the web session (key "GAMConCli", the connection as JSON).
   /// </summary>
   public class gamsetconnectioncli : GXProcedure
   {
      /// <summary>
      /// Standalone use: builds its own context and loads its data stores, and IsMain makes cleanup
      /// close the connections that context opened.
      /// </summary>
      public gamsetconnectioncli( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Embedded use inside a caller's context; cleanup then leaves the caller's connections open.
      /// </summary>
      public gamsetconnectioncli( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheConnectionCli aP0_CacheConnectionCli ,
                           out GXBaseCollection<SdtErrorSDT> aP1_Errors )
      {
         this.AV8CacheConnectionCli = aP0_CacheConnectionCli;
         this.AV9Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         ExecutePrivate();
         aP1_Errors=this.AV9Errors;
      }

      protected override void ExecutePrivate( )
      {
         context.GetSession().Set("GAMConCli", AV8CacheConnectionCli.ToJSonString(false, true));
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

      private SdtCacheConnectionCli AV8CacheConnectionCli ;
      private GXBaseCollection<SdtErrorSDT> AV9Errors ;
   }

}
