/*
 * Reads the GAM general settings, copies their tracing flag onto a new cache repository, and calls
 * gamremovecache twice with that repository: first under "com.genexus.gam.connectionfile", then
 * under "com.genexus.gam.general" with key "GeneralSettings". Both calls pass the additional name
 * that initialize left empty.
 */
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
using GeneXus.Web.Security;
namespace GeneXus.Security.API
{
   public class clearconnectioncache : GeneXus.Procedure.GXProcedure
   {
      public clearconnectioncache( )
      {
         context = new GeneXus.Application.GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Runs inside a caller's context, and IsMain false makes cleanup leave that caller's
      /// connections open.
      /// </summary>
      public clearconnectioncache( IGxContext context )
      {
         this.context = context;	
         IsMain = false;
      }

      /// <summary>
      /// initialize must run first, because ExecutePrivate sets tracing on the repository object
      /// that initialize creates.
      /// </summary>
      public void execute( )
      {
         initialize();
         ExecutePrivate();
      }

      public void executeSubmit( )
      {
         SubmitImpl();
      }

      protected override void ExecutePrivate( )
      {
         new gamgetgamgeneralsetting(context ).execute( out  AV11GAMGeneralSettingSDT) ;
         AV8CacheRepository.gxTpr_Enabletracing = AV11GAMGeneralSettingSDT.gxTpr_Enabletracing;
         new gamremovecache(context ).execute(  AV8CacheRepository,  "com.genexus.gam.connectionfile",  AV10GAMChacheAdditionalName,  AV9GAMCacheKey) ;
         // The key is set only here, so the first removal gets the value initialize left in it.
         AV9GAMCacheKey = "GeneralSettings";
         new gamremovecache(context ).execute(  AV8CacheRepository,  "com.genexus.gam.general",  AV10GAMChacheAdditionalName,  AV9GAMCacheKey) ;
         cleanup();
      }

      public override void cleanup( )
      {
         CloseCursors();
         // Only an instance that created its own context closes its connections.
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      public override void initialize( )
      {
         AV11GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context);
         AV8CacheRepository = new SdtCacheRepository(context);
         AV10GAMChacheAdditionalName = "";
         AV9GAMCacheKey = "";
      }

      private string AV9GAMCacheKey ;
      private string AV10GAMChacheAdditionalName ;
      private SdtGAMGeneralSettingSDT AV11GAMGeneralSettingSDT ;
      private SdtCacheRepository AV8CacheRepository ;
   }

}
