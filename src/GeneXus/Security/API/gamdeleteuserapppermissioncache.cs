/*
 * Builds the cache key for one user's permission in one application and passes it to
 * gamremovecache under the user-app-permission cache name. When AllUsers is set, the key stays
 * empty and the GUID, application and permission arguments are not used.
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
   /// Removes the cached permissions of a user in an application (key "UserGUID.AppId.Permission"), or
   /// those of every user when AllUsers is set.
   /// </summary>
   public class gamdeleteuserapppermissioncache : GXProcedure
   {
      public gamdeleteuserapppermissioncache( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamdeleteuserapppermissioncache( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_UserGUID ,
                           long aP2_ApplicationId ,
                           string aP3_PermissionName ,
                           bool aP4_AllUsers )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9UserGUID = aP1_UserGUID;
         this.AV10ApplicationId = aP2_ApplicationId;
         this.AV11PermissionName = aP3_PermissionName;
         this.AV12AllUsers = aP4_AllUsers;
         initialize();
         ExecutePrivate();
      }

      protected override void ExecutePrivate( )
      {
         AV13Key = "";
         // Example: GUID "abc", application 7 and permission "Read" give "abc.7.Read"; every part
         // is trimmed, so padded values produce the same key.
         if ( ! AV12AllUsers )
         {
            AV13Key = StringUtil.Trim( AV9UserGUID) + "." + StringUtil.Trim( StringUtil.Str( AV10ApplicationId, 12, 0)) + "." + StringUtil.Trim( AV11PermissionName);
         }
         // The cache name selects which cached set is cleared, and the key narrows it to one entry
         // or, when empty, leaves it whole.
         new gamremovecache(context ).execute( AV8CacheRepository, "com.genexus.gam.userapppermission", "", AV13Key) ;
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
      /// The key is reset here and again in ExecutePrivate, so a reused instance never carries an
      /// old key into the AllUsers case.
      /// </summary>
      public override void initialize( )
      {
         AV13Key = "";
      }

      private long AV10ApplicationId ;
      private bool AV12AllUsers ;
      private string AV9UserGUID ;
      private string AV11PermissionName ;
      private string AV13Key ;
      private SdtCacheRepository AV8CacheRepository ;
   }

}
