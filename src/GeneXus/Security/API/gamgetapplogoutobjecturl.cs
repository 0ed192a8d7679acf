/*
 * Returns the logout object URL of the current application. It loads the application for the
 * repository, trims its logout object, and passes the result to gamvalidapplicationurl, which may
 * rewrite it through the ref parameter.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using com.genexus;

namespace GeneXus.Security.API {
	public class gamgetapplogoutobjecturl : GXProcedure
	{
		public gamgetapplogoutobjecturl( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("Modern", false);
		}

		public gamgetapplogoutobjecturl( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// The URL starts empty, and initialize replaces the application object before
		/// ExecutePrivate fills it.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
		                     out string aP1_URL )
		{
			this.AV10CacheRepository = aP0_CacheRepository;
			this.AV8URL = "" ;
			initialize();
			ExecutePrivate();
			aP1_URL=this.AV8URL;
		}

		public string executeUdp( SdtCacheRepository aP0_CacheRepository )
		{
			execute(aP0_CacheRepository, out aP1_URL);
			return AV8URL ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
		                           out string aP1_URL )
		{
			this.AV10CacheRepository = aP0_CacheRepository;
			this.AV8URL = "" ;
			SubmitImpl();
			aP1_URL=this.AV8URL;
		}

		protected override void ExecutePrivate( )
		{
			new getcurrentapplication(context ).execute(  AV10CacheRepository, out  AV9Application) ;
			// Set before gamvalidapplicationurl receives the application, so that call sees the
			// flag as true.
			AV9Application.gxTpr_Useabsoluteurlbyenvironment = true;
			// Trimmed on both sides before validation.
			AV8URL = StringUtil.Trim( AV9Application.gxTpr_Logoutobject);
			new gamvalidapplicationurl(context ).execute(  AV10CacheRepository,  AV9Application, ref  AV8URL) ;
			cleanup();
		}

		public override void cleanup( )
		{
			this.CloseCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		public override void initialize( )
		{
			AV8URL = "";
			AV9Application = new SdtApplicationSDT(context);
		}

		private string AV8URL ;
		private SdtCacheRepository AV10CacheRepository ;
		private SdtApplicationSDT AV9Application ;
		private string aP1_URL ;
	}

}
