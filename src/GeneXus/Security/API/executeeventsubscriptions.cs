/*
 * For one repository and one event name, either runs the subscriptions registered in
 * EventSuscription or only checks that some exist. ExecutePrivate walks the subscription ids in id
 * order. It hands each one to executeeventsubscriptionguid on the shared context, with a fresh
 * input carrying the event, the JSON input and that id. The helper class below supplies the select
 * and copies each id into the buffer that initialize binds to the provider.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// Runs the repository's subscriptions to the event (table EventSuscription: the event name
   /// and the program, "Namespace.Class", whose execute(string InputJson, out string OutputJson)
   /// is called with the event's input). The output is that of the first subscriber that answers
   /// something, and the run stops there; isEventOK is false when a subscriber could not be run.
   /// An event with no subscriber is accepted with no output.
   /// </summary>
   public class executeeventsubscriptions : GXProcedure
   {
      /// <summary>
      /// Used standalone: it builds its own context and loads the data stores, so cleanup closes
      /// the connections.
      /// </summary>
      public executeeventsubscriptions( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Shares the caller's context, so cleanup leaves its connections open.
      /// </summary>
      public executeeventsubscriptions( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// The outputs default to an empty string and false until the run sets them.
      /// </summary>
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
         // A check only tells whether the event has subscriptions, without running them.
         AV13isEventOK = ! AV11Input.gxTpr_Onlycheck;
         /* Using cursor P00ES2 */
         pr_default.execute(0, new Object[] {AV8CacheRepository.gxTpr_Id, AV11Input.gxTpr_Event});
         // With no rows the loop never runs, so the result rests on the start value. A check of an
         // event without subscribers returns false, while a real run returns true with no output.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // In check mode the first row is enough: isEventOK becomes true, no subscriber runs,
            // and the output stays empty.
            if ( AV11Input.gxTpr_Onlycheck )
            {
               AV13isEventOK = true;
               if (true) break;
            }
            A1103EveSusId = P00ES2_A1103EveSusId[0];
            // Each subscriber is run as the subscription it is, by its id.
            AV15SubscriptionInput = new SdtExecuteEventSubscriptions_IN(context);
            AV15SubscriptionInput.gxTpr_Event = AV11Input.gxTpr_Event;
            AV15SubscriptionInput.gxTpr_Input_json = AV11Input.gxTpr_Input_json;
            AV15SubscriptionInput.gxTpr_Guid = A1103EveSusId;
            // Every subscriber writes into the same output variable, so a later subscriber
            // replaces an earlier blank answer.
            new executeeventsubscriptionguid(context ).execute(  AV8CacheRepository,  AV15SubscriptionInput, out  AV12EventOutput, out  AV14isSubscriptionOK) ;
            // A subscriber that could not be run stops the loop, and the remaining ones are not
            // tried.
            if ( ! AV14isSubscriptionOK )
            {
               AV13isEventOK = false;
               if (true) break;
            }
            // For example, with subscribers A, B and C in id order: A answers blank and B answers
            // JSON, so the loop stops with B's output and C never runs.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV12EventOutput)) )
            {
               if (true) break;
            }
            // Fetches the next subscription id. Status 101 after the last row ends the loop.
            pr_default.readNext(0);
         }
         // Also reached after a break, so the cursor is closed on every path.
         pr_default.close(0);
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
      /// The id buffer must be bound here, before the cursor is executed.
      /// </summary>
      public override void initialize( )
      {
         A1103EveSusId = "";
         P00ES2_A1103EveSusId = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new executeeventsubscriptions__default(),
            new Object[][] {
                new Object[] {
               P00ES2_A1103EveSusId
               }
            }
         );
      }

      private bool AV14isSubscriptionOK ;
      private SdtExecuteEventSubscriptions_IN AV15SubscriptionInput ;
      private string A1103EveSusId ;
      private string[] P00ES2_A1103EveSusId ;
      private IDataStoreProvider pr_default ;
      private SdtCacheRepository AV8CacheRepository ;
      private SdtExecuteEventSubscriptions_IN AV11Input ;
      private string AV12EventOutput ;
      private bool AV13isEventOK ;
   }

   public class executeeventsubscriptions__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
       };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00ES2;
            prmP00ES2 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@EveSusEvent",GXType.NVarChar,100,0)
            };
            // ORDER BY EveSusId fixes the order in which subscribers run, and so which one answers
            // first.
            def= new CursorDef[] {
                new CursorDef("P00ES2", "SELECT [EveSusId] FROM gam.[EventSuscription] WHERE [RepId] = @RepId and [EveSusEvent] = @EveSusEvent ORDER BY [EveSusId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00ES2,100, GxCacheFrequency.OFF ,false,false )
            };
         }
      }

      /// <summary>
      /// Copies the subscription id of the current row into slot 0 of the bound buffer.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  return;
         }
      }

      public override string getDataStoreName( )
      {
         return "GAM";
      }

   }

}
