using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// Runs the repository's subscriptions to the event. The schema keeps no event or program of a
   /// subscription, so there is none to run: the event is accepted with no output.
   /// </summary>
   public class executeeventsubscriptions : GXProcedure
   {
      public executeeventsubscriptions( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public executeeventsubscriptions( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtExecuteEventSubscriptions_IN aP1_Input ,
                           out string aP2_EventOutput ,
                           out bool aP3_isEventOK )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV11Input = aP1_Input;
         this.AV12EventOutput = "";
         this.AV13isEventOK = false;
         initialize();
         ExecutePrivate();
         aP2_EventOutput=this.AV12EventOutput;
         aP3_isEventOK=this.AV13isEventOK;
      }

      protected override void ExecutePrivate( )
      {
         AV13isEventOK = true;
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
      private SdtExecuteEventSubscriptions_IN AV11Input ;
      private string AV12EventOutput ;
      private bool AV13isEventOK ;
   }

}
