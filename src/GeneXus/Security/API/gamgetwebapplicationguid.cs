/*
 * Resolves the web application's GUID in three steps and stops at the first that yields one: the
 * cache, then the application.gam file with the result written back to the cache, then the first
 * row of cursor 0 by AppId. The cursor and its column mapping come from
 * gamgetwebapplication__default.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The GUID of the web application: the "Guid" of the application JSON in the file
   /// application.gam of the application folder, kept in the cache area
   /// com.genexus.gam.applicationfile. Without that file, the repository's first application.
   /// </summary>
   public class gamgetwebapplicationguid : GXProcedure
   {
      public gamgetwebapplicationguid( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamgetwebapplicationguid( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           out string aP1_AppGUID )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9AppGUID = "" ;
         initialize();
         ExecutePrivate();
         aP1_AppGUID=this.AV9AppGUID;
      }

      protected override void ExecutePrivate( )
      {
         AV10GAMCacheKey = "";
         // gamgetcache fills the cache key, the cache object and any stored GUID; the key and
         // cache are needed again by gamsetcache.
         new gamgetcache(context ).execute( AV8CacheRepository, "com.genexus.gam.applicationfile", "", ref  AV10GAMCacheKey, out  AV11Cache, out  AV9AppGUID) ;
         // A value that is empty or only trailing blanks counts as a cache miss.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV9AppGUID)) )
         {
            // The file is looked for directly under the context's physical path.
            AV12FileName = System.IO.Path.Combine(context.GetPhysicalPath(), "application.gam");
            if ( System.IO.File.Exists(AV12FileName) )
            {
               // The whole file is parsed as application JSON and only its GUID is kept, trimmed.
               AV13Application.FromJSonString(System.IO.File.ReadAllText(AV12FileName), null);
               AV9AppGUID = StringUtil.Trim( AV13Application.gxTpr_Guid);
               new gamsetcache(context ).execute( AV8CacheRepository, ref  AV11Cache, AV10GAMCacheKey, AV9AppGUID) ;
            }
            else
            {
               /* Using cursor P00W2 */
               pr_default.execute(0, new Object[] {AV8CacheRepository.gxTpr_Id});
               // Only the first row, the lowest AppId of the repository, is read; with none, the
               // GUID stays empty. A value found here is not written to the cache.
               if ( pr_default.getStatus(0) != 101 )
               {
                  AV9AppGUID = StringUtil.Trim( P00W2_AppGUID[0]);
               }
               pr_default.close(0);
            }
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
         AV10GAMCacheKey = "";
         AV12FileName = "";
         AV13Application = new SdtApplicationSDT(context);
         P00W2_AppId = new long[1];
         P00W2_AppGUID = new string[] {""};
         // Buffers follow the helper's getResults order: AppId first, AppGUID second.
         pr_default = new DataStoreProvider(context, new gamgetwebapplication__default(), new Object[][] {
            new Object[] {P00W2_AppId, P00W2_AppGUID}
         }
         );
      }

      private string AV9AppGUID ;
      private string AV10GAMCacheKey ;
      private string AV12FileName ;
      private SdtCacheRepository AV8CacheRepository ;
      private GeneXus.Utils.CacheAPI AV11Cache ;
      private SdtApplicationSDT AV13Application ;
      private long[] P00W2_AppId ;
      private string[] P00W2_AppGUID ;
      private IDataStoreProvider pr_default ;
   }

}
