/*
 * Writes a caller-supplied time into the UserDateLastAuth column of the User row with the given
 * GUID. execute stores both arguments and runs ExecutePrivate, which executes the single UPDATE
 * cursor defined by the __default helper, closes it and cleans up. The time is used as given and
 * is not read from a clock here.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API {
   /// <summary>
   /// Stamps the user's last authentication.
   /// </summary>
   public class gamupdateuserlastauthentication : GXProcedure
   {
      public gamupdateuserlastauthentication( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamupdateuserlastauthentication( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_UserGUID ,
                           DateTime aP1_Now )
      {
         this.AV8UserGUID = aP0_UserGUID;
         this.AV9Now = aP1_Now;
         initialize();
         ExecutePrivate();
      }

      protected override void ExecutePrivate( )
      {
         // Values go in placeholder order, time then GUID. A GUID that matches no row updates
         // nothing, and nothing here reports it.
         pr_default.execute(0, new Object[] {AV9Now, AV8UserGUID});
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
         // One empty buffer entry for cursor 0, since the UPDATE returns no columns.
         pr_default = new DataStoreProvider(context, new gamupdateuserlastauthentication__default(), new Object[][] {
            new Object[] {}
         }
         );
      }

      private string AV8UserGUID ;
      private DateTime AV9Now ;
      private IDataStoreProvider pr_default ;
   }

   public class gamupdateuserlastauthentication__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new UpdateCursor(def[0])
       };
      }

      /// <summary>
      /// The static field is built on first use and shared by all instances.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            // The GUID is bound as NChar(40) and the timestamp as DateTime.
            Object[] prmP00A2 = new Object[] {
            new ParDef("UserDateLastAuth",GXType.DateTime,10,8) ,
            new ParDef("UserGUID",GXType.NChar,40,0)
            } ;
            def = new CursorDef[] {
                new CursorDef("P00A2", "UPDATE \"User\" SET UserDateLastAuth=? WHERE UserGUID = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP00A2)
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         // The switch is empty because no cursor here reads results.
         switch ( cursor )
         {

         }
      }

      public override string getDataStoreName( )
      {
         // Selects the GAM data store for this statement.
         return "GAM";
      }
   }

}
