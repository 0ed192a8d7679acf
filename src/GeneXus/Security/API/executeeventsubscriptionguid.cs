/*
 * Looks up one event subscription of a repository and runs the program it names through
 * reflection. execute stores the inputs, and initialize binds a single-row result buffer to a
 * DataStoreProvider over the helper class below. ExecutePrivate then runs the query, loads and
 * invokes the program, and calls cleanup. The helper holds the one select and copies its program
 * column into that buffer.
 */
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
   /// Runs the one event subscription of the repository whose id is Input.Guid: its program
   /// ("Namespace.Class", column EveSusPgm) is called as execute(string InputJson, out string
   /// OutputJson) with the event's input, and its output is returned. isEventOK is false when no
   /// such subscription exists or its program could not be run.
   /// </summary>
   public class executeeventsubscriptionguid : GXProcedure
   {
      /// <summary>
      /// Used standalone: it builds its own context and loads the data stores, and IsMain makes
      /// cleanup close the connections.
      /// </summary>
      public executeeventsubscriptionguid( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Used when called from another procedure, as executeeventsubscriptions does. The caller's
      /// context is shared, and cleanup leaves its connections open.
      /// </summary>
      public executeeventsubscriptionguid( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// The outputs start as an empty string and false, and they stay that way when no
      /// subscription row matches.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtExecuteEventSubscriptions_IN aP1_Input ,
                           out string aP2_EventOutput ,
                           out bool aP3_isEventOK )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9Input = aP1_Input;
         this.AV10EventOutput = "";
         this.AV11isEventOK = false;
         initialize();
         ExecutePrivate();
         aP2_EventOutput=this.AV10EventOutput;
         aP3_isEventOK=this.AV11isEventOK;
      }

      protected override void ExecutePrivate( )
      {
         /* Using cursor P00EG2 */
         pr_default.execute(0, new Object[] {AV8CacheRepository.gxTpr_Id, AV9Input.gxTpr_Guid});
         // A status of 101 means the select found no row, so the output stays empty and isEventOK
         // stays false.
         if ( pr_default.getStatus(0) != 101 )
         {
            AV12Program = StringUtil.Trim( P00EG2_A1180EveSusPgm[0]);
            // StringUtil.Substring counts from 1 while LastIndexOf counts from 0, hence the +2.
            // For "App.Events.OnLogin" the last dot is at index 10, so the class name starts at
            // position 12, runs to the end and is "OnLogin".
            AV13ClassName = StringUtil.Substring( AV12Program, AV12Program.LastIndexOf('.')+2, -1);
            // This takes the first LastIndexOf characters, which gives "App.Events" in the same
            // example. With no dot, LastIndexOf gives -1, so the namespace is empty and the whole
            // text becomes the class name.
            AV14NameSpace = StringUtil.Substring( AV12Program, 1, Math.Max( AV12Program.LastIndexOf('.'), 0));
            // The second slot stands for the program's out parameter. After the call it holds the
            // value the program wrote.
            AV15Parms = new Object[] {AV9Input.gxTpr_Input_json, ""};
            try
            {
               // The program's constructor receives this procedure's context, and the namespace is
               // passed as both of the first two arguments.
               ClassLoader.Execute( AV14NameSpace, AV14NameSpace, AV13ClassName, new Object[] {context}, "execute", AV15Parms);
               // A null out value becomes an empty string, so callers always get a string back.
               AV10EventOutput = (string)(AV15Parms[1]) ?? "";
               AV11isEventOK = true;
            }
            catch ( Exception e ) when ( e is TypeLoadException || e is MissingMethodException || e is System.Reflection.TargetInvocationException )
            {
               // Only a missing type or method, or an exception thrown inside the called program,
               // is logged here and leaves isEventOK false. Any other exception propagates.
               GXUtil.SaveToEventLog( "executeeventsubscriptionguid", e);
            }
         }
         // The close sits after the if, so the cursor is released whether or not a row was found.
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
      /// The provider fills this buffer array through getResults, so the array must exist before
      /// ExecutePrivate runs the cursor.
      /// </summary>
      public override void initialize( )
      {
         AV12Program = "";
         AV13ClassName = "";
         AV14NameSpace = "";
         P00EG2_A1180EveSusPgm = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new executeeventsubscriptionguid__default(),
            new Object[][] {
                new Object[] {
               P00EG2_A1180EveSusPgm
               }
            }
         );
      }

      private SdtCacheRepository AV8CacheRepository ;
      private SdtExecuteEventSubscriptions_IN AV9Input ;
      private string AV10EventOutput ;
      private bool AV11isEventOK ;
      private string AV12Program ;
      private string AV13ClassName ;
      private string AV14NameSpace ;
      private Object[] AV15Parms ;
      private string[] P00EG2_A1180EveSusPgm ;
      private IDataStoreProvider pr_default ;
   }

   public class executeeventsubscriptionguid__default : DataStoreHelperBase, IDataStoreHelper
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
            Object[] prmP00EG2;
            prmP00EG2 = new Object[] {
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@EveSusId",GXType.NChar,40,0)
            };
            // Selects the program of the subscription identified by both the repository id and the
            // subscription id.
            def= new CursorDef[] {
                new CursorDef("P00EG2", "SELECT [EveSusPgm] FROM gam.[EventSuscription] WHERE [RepId] = @RepId and [EveSusId] = @EveSusId ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00EG2,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      /// <summary>
      /// Copies the program column of the current row into slot 0 of the buffer bound in
      /// initialize.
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
