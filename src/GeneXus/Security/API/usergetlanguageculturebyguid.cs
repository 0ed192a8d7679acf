/*
 * Looks up a user row by GUID in gam.[User] and returns its language id, trimmed. The procedure
 * class runs the single cursor defined by the helper class that follows it. initialize creates the
 * one-element buffer and wires it to cursor 0. ExecutePrivate runs that cursor, reads the buffer
 * only when a row was fetched, and closes the cursor before cleanup.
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
   /// The language of the user of the GUID (UserLngId, trimmed), "" when the user is not found.
   /// </summary>
   public class usergetlanguageculturebyguid : GXProcedure
   {
      public usergetlanguageculturebyguid( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public usergetlanguageculturebyguid( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_UserGUID ,
                           out string aP1_LanguageCulture )
      {
         this.AV8UserGUID = aP0_UserGUID;
         this.AV9LanguageCulture = "" ;
         initialize();
         ExecutePrivate();
         aP1_LanguageCulture=this.AV9LanguageCulture;
      }

      protected override void ExecutePrivate( )
      {
         /* Using cursor P00LC2 */
         pr_default.execute(0, new Object[] {AV8UserGUID});
         // A status of 101 means no row was fetched. In that case the empty string set in execute
         // is returned.
         if ( pr_default.getStatus(0) != 101 )
         {
            // Only the first matching row is read; the cursor is not advanced.
            AV9LanguageCulture = StringUtil.Trim( P00LC2_A364UserLngId[0]);
         }
         // The cursor is closed before cleanup closes the others and, for a main call, the
         // connections.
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
         // getResults writes into this array through buf[0], so it must be created before the
         // provider is built.
         P00LC2_A364UserLngId = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new usergetlanguageculturebyguid__default(),
            new Object[][] {
                new Object[] {
               P00LC2_A364UserLngId
               }
            }
         );
      }

      private string AV8UserGUID ;
      private string AV9LanguageCulture ;
      private string[] P00LC2_A364UserLngId ;
      private IDataStoreProvider pr_default ;
   }

   /// <summary>
   /// Defines the one select used above and reads its single column.
   /// </summary>
   public class usergetlanguageculturebyguid__default : DataStoreHelperBase, IDataStoreHelper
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
            Object[] prmP00LC2;
            prmP00LC2 = new Object[] {
            new ParDef("@AV8UserGUID",GXType.NChar,40,0)
            };
            // The GUID binds as 40-character fixed text, and the statement is set to fetch one row
            // at a time.
            def= new CursorDef[] {
                new CursorDef("P00LC2", "SELECT [UserLngId] FROM gam.[User] WHERE [UserGUID] = @AV8UserGUID ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00LC2,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // getString(1, 40) reads the language id limited to 40 characters.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  return;
         }
      }

      /// <summary>
      /// The lookup runs against the store named GAM.
      /// </summary>
      public override string getDataStoreName( )
      {
         return "GAM";
      }

   }

}
