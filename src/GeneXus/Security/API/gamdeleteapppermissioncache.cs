/*
 * Builds the cache key for one application's permission and passes it to gamremovecache under the
 * application-permission cache name. An application id of 0 leaves the key empty, and the removal
 * receives that empty key as it is.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
   /// <summary>
   /// Removes the cached permissions of an application (key "AppId.Permission"); application 0
   /// removes those of every application.
   /// </summary>
   public class gamdeleteapppermissioncache : GXProcedure
   {
      public gamdeleteapppermissioncache( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamdeleteapppermissioncache( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           long aP1_ApplicationId ,
                           string aP2_PermissionName )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9ApplicationId = aP1_ApplicationId;
         this.AV10PermissionName = aP2_PermissionName;
         initialize();
         ExecutePrivate();
      }

      protected override void ExecutePrivate( )
      {
         AV11Key = "";
         // Example: id 15 and permission " Edit " give "15.Edit"; the id is formatted with up to
         // 12 digits and trimmed, and the permission name is trimmed.
         if ( AV9ApplicationId != 0 )
         {
            AV11Key = StringUtil.Trim( StringUtil.Str( AV9ApplicationId, 12, 0)) + "." + StringUtil.Trim( AV10PermissionName);
         }
         // When the id is 0 the permission name is ignored, because only the empty key is passed.
         new gamremovecache(context ).execute( AV8CacheRepository, "com.genexus.gam.apppermission", "", AV11Key) ;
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
         AV11Key = "";
      }

      private long AV9ApplicationId ;
      private string AV10PermissionName ;
      private string AV11Key ;
      private SdtCacheRepository AV8CacheRepository ;
   }

}
