/*
 * Returns the connection list, taking it from the cache unless a reload is asked for or the cache
 * is empty. In those cases gamgetfileconnectiongam supplies the list, and the result is written
 * back under the key that gamgetcache returned.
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
   /// The configured connections: from the cache (area com.genexus.gam.connectionfile), else read by
   /// gamgetfileconnectiongam and then cached. Reload reads them again whatever the cache holds.
   /// </summary>
   public class gamgetcacheconnectiongam : GXProcedure
   {
      public gamgetcacheconnectiongam( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Shares the caller's context, so cleanup does not close its connections.
      /// </summary>
      public gamgetcacheconnectiongam( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtGAMGeneralSettingSDT aP0_GAMGeneralSettingSDT ,
                           bool aP1_Reload ,
                           out GXBaseCollection<SdtErrorSDT> aP2_Errors ,
                           out GXBaseCollection<SdtConnection> aP3_Connections )
      {
         this.AV8GAMGeneralSettingSDT = aP0_GAMGeneralSettingSDT;
         this.AV9Reload = aP1_Reload;
         // This procedure never adds to this list, so callers get it back empty.
         this.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         this.AV11Connections = new GXBaseCollection<SdtConnection>( context, "Connection", "") ;
         initialize();
         ExecutePrivate();
         aP2_Errors=this.AV10Errors;
         aP3_Connections=this.AV11Connections;
      }

      protected override void ExecutePrivate( )
      {
         // The cache repository is a fresh object. Only the tracing level from the general
         // settings is copied into it before the cache calls.
         AV12CacheRepository.gxTpr_Enabletracing = AV8GAMGeneralSettingSDT.gxTpr_Enabletracing;
         // The key starts empty and is passed by ref, so gamgetcache may fill it. gamsetcache
         // below reuses whatever comes back.
         AV13GAMCacheKey = "";
         new gamgetcache(context ).execute( AV12CacheRepository, "com.genexus.gam.connectionfile", "", ref  AV13GAMCacheKey, out  AV14Cache, out  AV15GAMCacheValue) ;
         // Reload skips reading the cache but not writing to it, so a reload also refreshes the
         // cached copy.
         if ( ! AV9Reload && ! String.IsNullOrEmpty(StringUtil.RTrim( AV15GAMCacheValue)) )
         {
            AV11Connections.FromJSonString(AV15GAMCacheValue, null);
         }
         else
         {
            // The out argument replaces the collection made in execute.
            new gamgetfileconnectiongam(context ).execute( out  AV11Connections) ;
            new gamsetcache(context ).execute( AV12CacheRepository, ref  AV14Cache, AV13GAMCacheKey, AV11Connections.ToJSonString(false)) ;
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
         AV12CacheRepository = new SdtCacheRepository(context);
         AV13GAMCacheKey = "";
         AV15GAMCacheValue = "";
      }

      private bool AV9Reload ;
      private string AV13GAMCacheKey ;
      private string AV15GAMCacheValue ;
      private GeneXus.Utils.CacheAPI AV14Cache ;
      private SdtCacheRepository AV12CacheRepository ;
      private SdtGAMGeneralSettingSDT AV8GAMGeneralSettingSDT ;
      private GXBaseCollection<SdtErrorSDT> AV10Errors ;
      private GXBaseCollection<SdtConnection> AV11Connections ;
   }

}
