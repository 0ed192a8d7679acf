/*
 * Deletes from the GAM store every stored login state whose timestamp is older than one day, then
 * commits the deletion. A caller either runs it in-line through execute, which calls initialize
 * before ExecutePrivate, or hands it to executeSubmit. The helper class supplies the single DELETE
 * statement, which takes the cutoff as a DateTime parameter.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
   /// <summary>
   /// Purges the LoginTmp table: deletes the login states stored more than a day ago. A state
   /// is kept only for minutes (the repository's timeout to finish an authentication through an
   /// identity provider), so such rows are abandoned logins. Submitted by gamstateidpapi at most
   /// once an hour.
   /// </summary>
   public class gamlogintmpdemon : GXProcedure
   {
      /// <summary>
      /// In the standalone form the procedure owns a new context and its data stores, so IsMain
      /// makes cleanup close those connections.
      /// </summary>
      public gamlogintmpdemon( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// This form shares the caller's context, and because IsMain is false, cleanup leaves the
      /// caller's connections open.
      /// </summary>
      public gamlogintmpdemon( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( )
      {
         initialize();
         ExecutePrivate();
      }

      public void executeSubmit( )
      {
         SubmitImpl();
      }

      /// <summary>
      /// Example: run at 12:00, the cutoff is 12:00 the previous day. Rows stamped strictly earlier
      /// are deleted, and a row stamped exactly at the cutoff stays.
      /// </summary>
      protected override void ExecutePrivate( )
      {
         // One day, in seconds, before now.
         AV8OlderThan = DateTimeUtil.TAdd( DateTimeUtil.Now( context), -86400);
         /* Using cursor P00LD2 */
         pr_default.execute(0, new Object[] {AV8OlderThan});
         pr_default.close(0);
         // Marking LoginTmp as updated tells the smart cache that the table changed, and the
         // commit that follows makes the deletion durable.
         pr_default.SmartCacheProvider.SetUpdated("LoginTmp") ;
         context.CommitDataStores("gamlogintmpdemon",pr_default);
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
         AV8OlderThan = DateTime.MinValue;
         // One empty buffer set is enough for the one cursor, since a DELETE returns no rows for
         // getResults to fill.
         pr_default = new DataStoreProvider(context, new gamlogintmpdemon__default(),
            new Object[][] {
                new Object[] {
               }
            }
         );
      }

      private DateTime AV8OlderThan ;
      private IDataStoreProvider pr_default ;
   }

   public class gamlogintmpdemon__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new UpdateCursor(def[0])
       };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00LD2;
            prmP00LD2 = new Object[] {
            new ParDef("@AV8OlderThan",GXType.DateTime,10,5)
            };
            def= new CursorDef[] {
                new CursorDef("P00LD2", "DELETE FROM gam.[LoginTmp]  WHERE [LoginTmpDateTime] < @AV8OlderThan", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00LD2)
            };
         }
      }

      /// <summary>
      /// Left empty because the only cursor is an UpdateCursor and yields no rows.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      public override string getDataStoreName( )
      {
         return "GAM";
      }

   }

}
