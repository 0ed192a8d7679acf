/*
 * Builds the GAM general settings and serves them from the cache once they are stored there. On a
 * cache miss it walks the SysPar rows, picks out three known parameters, marks the object as
 * loaded and caches it as JSON. The environment log level is then applied on both paths, after any
 * caching.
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
   /// The general settings of GAM: from the cache (area com.genexus.gam.general, key GeneralSettings),
   /// else from the SysPar rows enabletracing, emailregexp and defaultrepository, which are then cached.
   /// A positive environment log level overrides the tracing level.
   /// </summary>
   public class gamgetgamgeneralsetting : GXProcedure
   {
      public gamgetgamgeneralsetting( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamgetgamgeneralsetting( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( out SdtGAMGeneralSettingSDT aP0_GAMGeneralSettingSDT )
      {
         this.AV8GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context) ;
         initialize();
         ExecutePrivate();
         aP0_GAMGeneralSettingSDT=this.AV8GAMGeneralSettingSDT;
      }

      protected override void ExecutePrivate( )
      {
         // The key is fixed, so all general settings sit in one cache entry.
         AV10GAMCacheKey = "GeneralSettings";
         new gamgetcache(context ).execute( AV9CacheRepository, "com.genexus.gam.general", "", ref  AV10GAMCacheKey, out  AV11Cache, out  AV12GAMCacheValue) ;
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV12GAMCacheValue)) )
         {
            AV8GAMGeneralSettingSDT.FromJSonString(AV12GAMCacheValue, null);
         }
         else
         {
            /* Using cursor P00GS2 */
            pr_default.execute(0);
            // Rows are read one at a time, with readNext at the bottom of the loop advancing until
            // the status becomes 101.
            while ( (pr_default.getStatus(0) != 101) )
            {
               A36SysParId = P00GS2_A36SysParId[0];
               A37SysParVal = P00GS2_A37SysParVal[0];
               // Ids are trimmed and lowercased before the compare, so " EnableTracing" matches.
               // Ids not listed here are ignored, and a repeated id keeps the last row's value.
               if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A36SysParId)), "enabletracing") == 0 )
               {
                  // Val parses with "." as the decimal separator, and the cast to short drops the
                  // fraction, so "2.7" gives 2.
                  AV8GAMGeneralSettingSDT.gxTpr_Enabletracing = (short)(Math.Round(NumberUtil.Val( A37SysParVal, "."), 18, MidpointRounding.ToEven));
               }
               else if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A36SysParId)), "emailregexp") == 0 )
               {
                  AV8GAMGeneralSettingSDT.gxTpr_Emailregularexpression = StringUtil.Trim( A37SysParVal);
               }
               else if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A36SysParId)), "defaultrepository") == 0 )
               {
                  AV8GAMGeneralSettingSDT.gxTpr_Defaultrepository = StringUtil.Trim( A37SysParVal);
               }
               pr_default.readNext(0);
            }
            pr_default.close(0);
            // Set before caching, so the cached JSON carries the loaded flag too.
            AV8GAMGeneralSettingSDT.gxTpr_Issdtloaded = true;
            new gamsetcache(context ).execute( AV9CacheRepository, ref  AV11Cache, AV10GAMCacheKey, AV8GAMGeneralSettingSDT.ToJSonString(false, true)) ;
         }
         new getenvironmentloglevel(context ).execute( out  GXt_int1) ;
         if ( GXt_int1 > 0 )
         {
            // Applied after gamsetcache, so the override is never cached and is reapplied on every
            // call. A level of zero or less keeps the stored value.
            AV8GAMGeneralSettingSDT.gxTpr_Enabletracing = GXt_int1;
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
         AV9CacheRepository = new SdtCacheRepository(context);
         AV10GAMCacheKey = "";
         AV12GAMCacheValue = "";
         A36SysParId = "";
         A37SysParVal = "";
         P00GS2_A36SysParId = new string[] {""} ;
         P00GS2_A37SysParVal = new string[] {""} ;
         // One buffer set serves the single cursor, and slot 0 holds the current row's id and
         // value.
         pr_default = new DataStoreProvider(context, new gamgetgamgeneralsetting__default(), new Object[][] { new Object[] { P00GS2_A36SysParId, P00GS2_A37SysParVal } });
      }

      private short GXt_int1 ;
      private string AV10GAMCacheKey ;
      private string AV12GAMCacheValue ;
      private string A36SysParId ;
      private string A37SysParVal ;
      private string[] P00GS2_A36SysParId ;
      private string[] P00GS2_A37SysParVal ;
      private GeneXus.Utils.CacheAPI AV11Cache ;
      private SdtCacheRepository AV9CacheRepository ;
      private SdtGAMGeneralSettingSDT AV8GAMGeneralSettingSDT ;
      private IDataStoreProvider pr_default ;
   }

}
