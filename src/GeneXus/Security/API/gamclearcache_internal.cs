/*
 * Clears one repository's cached data by calling removal procedures in a fixed order:
 * application-file, general, repositories, event-subscription, application and app-permission
 * entries, plus a connection-cache clear and two permission-cache deletions. All calls share this
 * procedure's context. Only the repositories entry is removed under a key, the repository's
 * trimmed GUID; the others get an empty key. The execute path resets the key fields before
 * ExecutePrivate, and the run ends with cleanup.
 */
using System;
using GeneXus.Core.genexus.common;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Security.API;
namespace GeneXus.Security.API
{
   public class gamclearcache_internal : GXProcedure
   {
      /// <summary>
      /// Standalone use: creates and owns a context, loads the data stores, and sets IsMain so
      /// cleanup closes the connections.
      /// </summary>
      public gamclearcache_internal( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Nested use: runs in the caller's context, and cleanup leaves that context's connections
      /// open.
      /// </summary>
      public gamclearcache_internal( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         // initialize must run before ExecutePrivate so the key and additional-name fields start
         // empty.
         initialize();
         ExecutePrivate();
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         SubmitImpl();
      }

      protected override void ExecutePrivate( )
      {
         AV12GAMCacheKey = "";
         new gamremovecache(context).execute(   AV8CacheRepository,  "com.genexus.gam.applicationfile",  AV13GAMChacheAdditionalName,  AV12GAMCacheKey) ;
         new clearconnectioncache(context ).execute( ) ;
         new gamremovecache(context).execute(   AV8CacheRepository,  "com.genexus.gam.general",  AV13GAMChacheAdditionalName,  AV12GAMCacheKey) ;
         // The repositories entry is keyed by the repository's trimmed GUID. The key is blanked
         // again right after, so the later removals use an empty key.
         AV12GAMCacheKey = StringUtil.Trim( AV8CacheRepository.gxTpr_Guid);
         new gamremovecache(context).execute(   AV8CacheRepository,  "com.genexus.gam.repositories",  AV13GAMChacheAdditionalName,  AV12GAMCacheKey) ;
         AV12GAMCacheKey = "";
         new gamremovecache(context).execute(   AV8CacheRepository,  "com.genexus.gam.eventsubs",  AV13GAMChacheAdditionalName,  AV12GAMCacheKey) ;
         new gamremovecache(context).execute(   AV8CacheRepository,  "com.genexus.gam.applications",  AV13GAMChacheAdditionalName,  AV12GAMCacheKey) ;
         new gamremovecache(context).execute(   AV8CacheRepository,  "com.genexus.gam.apppermission",  AV13GAMChacheAdditionalName,  AV12GAMCacheKey) ;
         new gamdeleteapppermissioncache(context ).execute(   AV8CacheRepository,  0,  "") ;
         new gamdeleteuserapppermissioncache(context ).execute(   AV8CacheRepository,  "",  0,  "",  true) ;
         cleanup();
      }

      public override void cleanup( )
      {
         // Connections are closed only when this procedure created its own context.
         CloseCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      public override void initialize( )
      {
         AV12GAMCacheKey = "";
         AV13GAMChacheAdditionalName = "";
      }

      private string AV12GAMCacheKey ;
      private string AV13GAMChacheAdditionalName ;
      private SdtCacheRepository AV8CacheRepository ;
   }

}
