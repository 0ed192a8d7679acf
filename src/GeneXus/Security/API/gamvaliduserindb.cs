/*
 * Passes the GUID to gamgetuserdata with its deleted, active and blocked checks turned on. That
 * procedure's error collection becomes this procedure's result. The user record it loads stays in
 * a private field and is not returned.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// The user of the GUID must exist, be active, not deleted and not blocked (errors of gamgetuserdata).
   /// </summary>
   public class gamvaliduserindb : GXProcedure
   {
      public gamvaliduserindb( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamvaliduserindb( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_UserGUID ,
                           out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV11UserGUID = aP1_UserGUID;
         // Replaced by the out collection of gamgetuserdata, so the result is whatever that call
         // reports.
         this.AV9Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "GeneXus.Security.API");
         initialize();
         ExecutePrivate();
         aP2_Errors=this.AV9Errors;
      }

      protected override void ExecutePrivate( )
      {
         // Setting these three to true is what asks gamgetuserdata to run the matching checks.
         AV12Valid.gxTpr_Isdeleted = true;
         AV12Valid.gxTpr_Isactive = true;
         AV12Valid.gxTpr_Isblocked = true;
         new gamgetuserdata(context ).execute(  AV8CacheRepository,  AV11UserGUID,  AV12Valid, ref  AV13User, out  AV9Errors) ;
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
         // A fresh user for each call is passed by ref and filled by gamgetuserdata.
         AV12Valid = new SdtGAMGetUserDataValid_SDT(context);
         AV13User = new SdtUserSDT(context);
      }

      private SdtCacheRepository AV8CacheRepository ;
      private string AV11UserGUID ;
      private GXBaseCollection<SdtErrorSDT> AV9Errors ;
      private SdtGAMGetUserDataValid_SDT AV12Valid ;
      private SdtUserSDT AV13User ;
   }

}
