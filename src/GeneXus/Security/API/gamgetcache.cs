using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
   /// <summary>
   /// Opens a cache area (CacheName plus AdditionalName) and reads Key from it ("" when missing). The key
   /// comes back qualified by the area and its generation, as gamsetcache and gamremovecache take it;
   /// removing the whole area starts a new generation, so what was stored before is no longer found.
   /// </summary>
   public class gamgetcache : GXProcedure
   {
      public gamgetcache( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamgetcache( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_CacheName ,
                           string aP2_AdditionalName ,
                           ref string aP3_Key ,
                           out GeneXus.Utils.CacheAPI aP4_Cache ,
                           out string aP5_Value )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9CacheName = aP1_CacheName;
         this.AV10AdditionalName = aP2_AdditionalName;
         this.AV11Key = aP3_Key;
         this.AV12Cache = new GeneXus.Utils.CacheAPI() ;
         this.AV13Value = "" ;
         initialize();
         ExecutePrivate();
         aP3_Key=this.AV11Key;
         aP4_Cache=this.AV12Cache;
         aP5_Value=this.AV13Value;
      }

      protected override void ExecutePrivate( )
      {
         AV14AreaKey = StringUtil.Trim( AV9CacheName) + StringUtil.Trim( AV10AdditionalName);
         AV15Generation = AV12Cache.Get(AV14AreaKey);
         AV11Key = AV14AreaKey + "#" + StringUtil.Trim( AV15Generation) + ":" + AV11Key;
         AV13Value = AV12Cache.Get(AV11Key);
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
         AV14AreaKey = "";
         AV15Generation = "";
      }

      private string AV9CacheName ;
      private string AV10AdditionalName ;
      private string AV11Key ;
      private string AV13Value ;
      private string AV14AreaKey ;
      private string AV15Generation ;
      private GeneXus.Utils.CacheAPI AV12Cache ;
      private SdtCacheRepository AV8CacheRepository ;
   }

}
