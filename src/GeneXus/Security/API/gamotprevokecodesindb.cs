/*
 * Clears the stored one-time password and its expiry on matching session rows of the GAM store.
 * execute receives the cached repository, the authentication type name, the application id and the
 * user GUID and keeps them in fields. initialize then builds the provider, and ExecutePrivate runs
 * the single UPDATE and closes it. The helper class holds that statement, whose parameters are
 * bound by position.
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
   /// Revokes the one-time passwords still stored for the user's sessions of the application and
   /// authentication type in the repository.
   /// </summary>
   public class gamotprevokecodesindb : GXProcedure
   {
      /// <summary>
      /// In the standalone form the procedure creates its own context and loads the data stores, so
      /// cleanup closes the connections afterwards.
      /// </summary>
      public gamotprevokecodesindb( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// This form runs inside the caller's context and leaves the caller's connections open.
      /// </summary>
      public gamotprevokecodesindb( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_AuthenticationTypeName ,
                           long aP2_ApplicationId ,
                           string aP3_UserGUID )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9AuthenticationTypeName = aP1_AuthenticationTypeName;
         this.AV10ApplicationId = aP2_ApplicationId;
         this.AV11UserGUID = aP3_UserGUID;
         initialize();
         ExecutePrivate();
      }

      protected override void ExecutePrivate( )
      {
         // The values go in the order of the ? placeholders and of prmP00O2: repository id taken
         // from the cache, user GUID, application id, then authentication type name. Swapping any
         // two would bind them to the wrong columns.
         pr_default.execute(0, new Object[] {AV8CacheRepository.gxTpr_Id, AV11UserGUID, AV10ApplicationId, AV9AuthenticationTypeName});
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
         pr_default = new DataStoreProvider(context, new gamotprevokecodesindb__default(), new Object[][] {
            new Object[] {}
         }
         );
      }

      private SdtCacheRepository AV8CacheRepository ;
      private string AV9AuthenticationTypeName ;
      private long AV10ApplicationId ;
      private string AV11UserGUID ;
      private IDataStoreProvider pr_default ;
   }

   public class gamotprevokecodesindb__default : DataStoreHelperBase, IDataStoreHelper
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
            Object[] prmP00O2 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("UserGUID",GXType.NChar,40,0) ,
            new ParDef("SesAppId",GXType.Int64,12,0) ,
            new ParDef("SesAutTypeName",GXType.NChar,60,0)
            } ;
            // Only rows whose SesOTP is non-empty are touched, so sessions with no pending code
            // keep their SesOTPExpire. When a user has no such rows, the call changes nothing.
            def = new CursorDef[] {
                new CursorDef("P00O2", "UPDATE \"Session\" SET SesOTP='', SesOTPExpire=NULL WHERE RepId = ? and UserGUID = ? and SesAppId = ? and SesAutTypeName = ? and SesOTP <> ''", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP00O2)
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         // The UPDATE returns no rows, so there is no case to handle.
         switch ( cursor )
         {

         }
      }

      public override string getDataStoreName( )
      {
         return "GAM";
      }
   }

}
