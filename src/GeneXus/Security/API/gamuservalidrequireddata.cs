/*
 * Answers whether a user's required data is complete by reading one flag from the User table.
 * execute sets isOK to false and creates an Errors collection, then runs ExecutePrivate.
 * ExecutePrivate presets isOK to true and runs the SELECT defined in the __default helper.
 * getResults copies the flag into the buffer that initialize registers, and ExecutePrivate takes
 * that value when a row is found.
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
   /// Whether the user has completed the data the repository requires: not when the user is
   /// marked as having incomplete required data (UserDataReqComplete = 0).
   /// </summary>
   public class gamuservalidrequireddata : GXProcedure
   {
      public gamuservalidrequireddata( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamuservalidrequireddata( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_UserGUID ,
                           out GXBaseCollection<SdtErrorSDT> aP2_Errors ,
                           out bool aP3_isOK )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV11UserGUID = aP1_UserGUID;
         this.AV9Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "GeneXus.Security.API");
         this.AV12isOK = false;
         initialize();
         ExecutePrivate();
         aP2_Errors=this.AV9Errors;
         aP3_isOK=this.AV12isOK;
      }

      protected override void ExecutePrivate( )
      {
         // This is the default when no row matches, so an unknown GUID yields true.
         AV12isOK = true;
         pr_default.execute(0, new Object[] {AV11UserGUID});
         // Status 101 means no row was found; otherwise the value read sits in slot 0 of the
         // buffer.
         if ( pr_default.getStatus(0) != 101 )
         {
            // Worked cases: a stored 0 gives false, a stored 1 gives true, and NULL becomes 1
            // through COALESCE and gives true.
            AV12isOK = P00D2_UserDataReqComplete[0];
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
         // One-slot buffer that getResults fills for cursor 0 and ExecutePrivate reads.
         P00D2_UserDataReqComplete = new bool[] {false};
         pr_default = new DataStoreProvider(context, new gamuservalidrequireddata__default(), new Object[][] {
            new Object[] {P00D2_UserDataReqComplete}
         }
         );
      }

      private SdtCacheRepository AV8CacheRepository ;
      private string AV11UserGUID ;
      private GXBaseCollection<SdtErrorSDT> AV9Errors ;
      private bool AV12isOK ;
      private bool[] P00D2_UserDataReqComplete ;
      private IDataStoreProvider pr_default ;
   }

   public class gamuservalidrequireddata__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
       };
      }

      /// <summary>
      /// The field is static, so it is built once on the first getCursors call and shared across
      /// instances.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00D2 = new Object[] {
            new ParDef("UserGUID",GXType.NChar,40,0)
            } ;
            // COALESCE makes a NULL flag read as complete; the GUID is bound as NChar(40).
            def = new CursorDef[] {
                new CursorDef("P00D2", "SELECT COALESCE(UserDataReqComplete, 1) FROM \"User\" WHERE UserGUID = ?",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00D2,100, GxCacheFrequency.OFF ,false,false )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Column 1 is the coalesced flag, read as a boolean into the single slot.
               case 0 :
                  ((bool[]) buf[0])[0] = rslt.getBool(1);
                  return;
         }
      }

      public override string getDataStoreName( )
      {
         return "GAM";
      }
   }

}
