/*
 * Stores one string value under a key in a cache, using the timeout from the repository settings,
 * and can report the write as a trace message. execute and executeSubmit copy their arguments into
 * fields, run the write, and hand the cache back through the ref parameter.
 */
using System;
using GeneXus;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API {
	public class gamsetcache : GXProcedure
	{
		/// <summary>
		/// Standalone use: builds its own context and loads the data stores, so IsMain is true and
		/// cleanup closes the connections.
		/// </summary>
		public gamsetcache( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Runs inside a caller's context; IsMain is false, so cleanup leaves the caller's
		/// connections open.
		/// </summary>
		public gamsetcache( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
                             ref GeneXus.Utils.CacheAPI aP1_Cache ,
                             String aP2_GAMCacheKey ,
                             String aP3_GAMCacheValue )
		{
			this.AV14CacheRepository = aP0_CacheRepository;
			this.AV8Cache = aP1_Cache;
			this.AV10GAMCacheKey = aP2_GAMCacheKey;
			this.AV12GAMCacheValue = aP3_GAMCacheValue;
			initialize();
			ExecutePrivate();
			aP1_Cache=this.AV8Cache;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                   ref GeneXus.Utils.CacheAPI aP1_Cache ,
                                   String aP2_GAMCacheKey ,
                                   String aP3_GAMCacheValue )
		{
			this.AV14CacheRepository = aP0_CacheRepository;
			this.AV8Cache = aP1_Cache;
			this.AV10GAMCacheKey = aP2_GAMCacheKey;
			this.AV12GAMCacheValue = aP3_GAMCacheValue;
			SubmitImpl();
			aP1_Cache=this.AV8Cache;
		}

		protected override void ExecutePrivate( )
		{
			// A non-zero timeout is passed through as it is, and a zero timeout is passed as 0.
			if ( ! (0==AV14CacheRepository.gxTpr_Cachetimeout) )
			{
				AV8Cache.Set(AV10GAMCacheKey, AV12GAMCacheValue, AV14CacheRepository.gxTpr_Cachetimeout);
			}
			else
			{
				AV8Cache.Set(AV10GAMCacheKey, AV12GAMCacheValue, 0);
			}
			// Tracing is on for any value above zero. The message labels the trimmed, lower-cased
			// repository name as RepId and ends each field with a colon.
			if ( AV14CacheRepository.gxTpr_Enabletracing > 0 )
			{
				this.context.StatusMessage( "GAMTrace-GAMSetCache - RepId:"+StringUtil.Trim( StringUtil.Lower( AV14CacheRepository.gxTpr_Name))+":   Key:"+AV10GAMCacheKey+":   Value:"+AV12GAMCacheValue+":");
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
		}

		private string AV10GAMCacheKey ;
		private string AV12GAMCacheValue ;
		private GeneXus.Utils.CacheAPI AV8Cache ;
		private SdtCacheRepository AV14CacheRepository ;
		private GeneXus.Utils.CacheAPI aP1_Cache ;
	}

}
