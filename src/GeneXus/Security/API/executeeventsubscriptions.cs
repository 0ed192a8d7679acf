using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Metadata;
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
         // A check only tells whether the event has subscriptions, without running them.
         AV13isEventOK = ! AV11Input.gxTpr_Onlycheck;
         /* Using cursor P00ES2 */
         pr_default.execute(0, new Object[] {AV8CacheRepository.gxTpr_Id, AV11Input.gxTpr_Event});
         while ( (pr_default.getStatus(0) != 101) )
         {
            if ( AV11Input.gxTpr_Onlycheck )
            {
               AV13isEventOK = true;
               if (true) break;
            }
            A1180EveSusPgm = P00ES2_A1180EveSusPgm[0];
            AV14Dot = A1180EveSusPgm.Trim().LastIndexOf('.');
            AV15Args = new Object[] {AV11Input.gxTpr_Input_json, ""};
            try
            {
               ClassLoader.Execute(A1180EveSusPgm.Trim().Substring(0, Math.Max(AV14Dot, 0)), A1180EveSusPgm.Trim().Substring(0, Math.Max(AV14Dot, 0)), A1180EveSusPgm.Trim().Substring(AV14Dot+1), new Object[] {context}, "execute", AV15Args);
            }
            catch ( Exception e ) when ( e is TypeLoadException || e is MissingMethodException || e is System.Reflection.TargetInvocationException )
            {
               GXUtil.SaveToEventLog( "executeeventsubscriptions", e);
               AV13isEventOK = false;
               if (true) break;
            }
            AV12EventOutput = (string)(AV15Args[1]) ?? "";
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV12EventOutput)) )
            {
               if (true) break;
            }
            pr_default.readNext(0);
         }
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

      public override void initialize( )
      {
         A1180EveSusPgm = "";
         P00ES2_A1180EveSusPgm = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new executeeventsubscriptions__default(),
            new Object[][] {
                new Object[] {
               P00ES2_A1180EveSusPgm
               }
            }
         );
      }

      private int AV14Dot ;
      private Object[] AV15Args ;
      private string A1180EveSusPgm ;
      private string[] P00ES2_A1180EveSusPgm ;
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
            def= new CursorDef[] {
                new CursorDef("P00ES2", "SELECT [EveSusPgm] FROM gam.[EventSuscription] WHERE [RepId] = @RepId and [EveSusEvent] = @EveSusEvent ORDER BY [EveSusId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00ES2,100, GxCacheFrequency.OFF ,false,false )
            };
         }
      }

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
