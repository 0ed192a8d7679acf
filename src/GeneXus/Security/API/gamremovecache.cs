/*
 * Invalidates cached values for a repository. execute stores its four arguments in fields and
 * initialize resets the working strings. ExecutePrivate then either raises a counter for a whole
 * area or deletes one entry, writes an optional trace and calls cleanup. A caller's context is
 * reused when passed to the constructor, and only a context the procedure created itself has its
 * connections closed.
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
   /// Removes Key from a cache area; an empty key removes the whole area.
   /// </summary>
   public class gamremovecache : GXProcedure
   {
      /// <summary>
      /// Stand-alone use: builds its own context, loads the data stores and sets IsMain, so cleanup
      /// closes those connections at the end.
      /// </summary>
      public gamremovecache( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Called from another procedure: reuses that context, and IsMain false keeps cleanup from
      /// closing the caller's connections.
      /// </summary>
      public gamremovecache( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_CacheName ,
                           string aP2_AdditionalName ,
                           string aP3_Key )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9CacheName = aP1_CacheName;
         this.AV10AdditionalName = aP2_AdditionalName;
         this.AV11Key = aP3_Key;
         initialize();
         ExecutePrivate();
      }

      protected override void ExecutePrivate( )
      {
         AV12Cache = new GeneXus.Utils.CacheAPI();
         // A key that is empty or only spaces selects the whole area instead of a single entry.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV11Key)) )
         {
            AV13AreaKey = StringUtil.Trim( AV9CacheName) + StringUtil.Trim( AV10AdditionalName);
            // The area entry holds a counter as text. It is parsed with a dot as decimal separator
            // and cast to long, then stored back one higher, so "7" becomes "8".
            AV14Generation = (long)(NumberUtil.Val( AV12Cache.Get(AV13AreaKey), "."));
            // Str with 18 digits and no decimals pads the number, and Trim strips that padding
            // before the value is stored.
            AV12Cache.Set(AV13AreaKey, StringUtil.Trim( StringUtil.Str( AV14Generation+1, 18, 0)), 0);
         }
         else
         {
            // gamgetcache takes the key by ref and may rewrite it. The Remove below and the trace
            // message both use the key it returns, against the cache object it hands back.
            new gamgetcache(context ).execute( AV8CacheRepository, AV9CacheName, AV10AdditionalName, ref  AV11Key, out  AV12Cache, out  AV15Value) ;
            AV12Cache.Remove(AV11Key);
         }
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-GAMRemoveCache - Area:"+StringUtil.Trim( AV9CacheName)+StringUtil.Trim( AV10AdditionalName)+":   Key:"+AV11Key+":");
         }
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
         AV13AreaKey = "";
         AV15Value = "";
      }

      private long AV14Generation ;
      private string AV9CacheName ;
      private string AV10AdditionalName ;
      private string AV11Key ;
      private string AV13AreaKey ;
      private string AV15Value ;
      private GeneXus.Utils.CacheAPI AV12Cache ;
      private SdtCacheRepository AV8CacheRepository ;
   }

}
