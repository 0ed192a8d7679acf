/*
 * Resolves which security repository to use, loads its cached settings and opens the matching
 * database connection, returning the repository GUID, the cached repository and any errors. The
 * repository comes from the GUID the caller passes, else from the default-repository property,
 * else from the stored repository connection. The first two sources go through S111, which runs
 * three steps in turn and stops at the first step that reports an error. The general settings read
 * at the start control the start and end trace entries, and AV13Errors holds the error list of the
 * most recent step.
 */
using GeneXus.Application;
using GeneXus.Core.genexus.common;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Security.API {
	/// <summary>
	/// Each public entry point copies its arguments into fields, runs the procedure, and copies the
	/// fields back into the ref and out parameters.
	/// </summary>
	public class gamgetrepositoryandsetconnection : GXProcedure
	{
		/// <summary>
		/// Shares the caller's context, so IsMain stays false and cleanup leaves the caller's
		/// connections open.
		/// </summary>
		public gamgetrepositoryandsetconnection( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// Builds its own context and data stores, so IsMain is true and cleanup closes the
		/// connections it opened.
		/// </summary>
		public gamgetrepositoryandsetconnection( )
		{
			context = new GxContext();
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public void execute( bool aP0_ValidCurrentSession ,
							 bool aP1_GenerateLog ,
							 ref String aP2_GUIDRepServer ,
							 out SdtCacheRepository aP3_CacheRepository ,
							 out GXBaseCollection<SdtErrorSDT> aP4_Errors )
		{
			this.AV18ValidCurrentSession = aP0_ValidCurrentSession;
			this.AV19GenerateLog = aP1_GenerateLog;
			this.AV8GUIDRepServer = aP2_GUIDRepServer;
			this.AV9CacheRepository = new SdtCacheRepository(context) ;
			this.AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			// initialize runs after the inputs are copied in and recreates the output objects, so
			// it must never reset AV8GUIDRepServer or the two flags.
			initialize();
			ExecutePrivate();
			// The GUID is returned by ref because ExecutePrivate may replace a blank input with
			// the GUID of the default or stored repository.
			aP2_GUIDRepServer=this.AV8GUIDRepServer;
			aP3_CacheRepository=this.AV9CacheRepository;
			aP4_Errors=this.AV13Errors;
		}

		/// <summary>
		/// Returns the same error collection that the full execute hands back through its out
		/// parameter.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp( bool aP0_ValidCurrentSession ,
													bool aP1_GenerateLog ,
													ref String aP2_GUIDRepServer ,
													out SdtCacheRepository aP3_CacheRepository )
		{
			execute(aP0_ValidCurrentSession, aP1_GenerateLog, ref aP2_GUIDRepServer, out aP3_CacheRepository, out aP4_Errors);
			return AV13Errors ;
		}

		/// <summary>
		/// Same argument handling as execute, but the work goes through SubmitImpl instead of a
		/// direct initialize and ExecutePrivate.
		/// </summary>
		public void executeSubmit( bool aP0_ValidCurrentSession ,
								   bool aP1_GenerateLog ,
								   ref String aP2_GUIDRepServer ,
								   out SdtCacheRepository aP3_CacheRepository ,
								   out GXBaseCollection<SdtErrorSDT> aP4_Errors )
		{
			this.AV18ValidCurrentSession = aP0_ValidCurrentSession;
			this.AV19GenerateLog = aP1_GenerateLog;
			this.AV8GUIDRepServer = aP2_GUIDRepServer;
			this.AV9CacheRepository = new SdtCacheRepository(context) ;
			this.AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			SubmitImpl();
			aP2_GUIDRepServer=this.AV8GUIDRepServer;
			aP3_CacheRepository=this.AV9CacheRepository;
			aP4_Errors=this.AV13Errors;
		}

		protected override void ExecutePrivate( )
		{
			new GeneXus.Security.API.gamgetgamgeneralsetting(context ).execute( out  AV16GAMGeneralSettingSDT) ;
			// Any Enabletracing value above zero in the general settings turns on the start and
			// end trace entries, whether or not debug logging is enabled.
			if ( AV16GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 )
			{
				AV20GAMDictionary = new SdtGAMDictionary(context);
				AV20GAMDictionary.set("Parm1", AV8GUIDRepServer);
				new GeneXus.Core.genexus.common.SdtLog(context).write("Start_Method", "$genexus.security.api."+AV21Pgmname, 5, AV20GAMDictionary.tojsonstring());
			}
			// A GUID that is blank after right-trimming counts as absent, so "   " falls through
			// to the default-repository lookup.
			if ( StringUtil.StrCmp(StringUtil.RTrim( AV8GUIDRepServer), "") != 0 )
			{
				/* Execute user subroutine: 'LOADREPOSITORYCONNECTION' */
				S111 ();
				if ( returnInSub )
				{
					 cleanup();
					 return;
				}
				// A general log entry is written only when the caller asked for one and the load
				// left errors.
				if ( ( AV19GenerateLog ) && ( AV13Errors.Count > 0 ) )
				{
					new GeneXus.Security.API.gamgenerategenerallog(context ).execute(  AV21Pgmname, "Trying-to-Set-Connection-by-RepositoryGUID") ;
				}
			}
			else
			{
				// The call returns true when a default repository is configured, and it fills
				// AV8GUIDRepServer with that repository's GUID.
				if ( new GeneXus.Security.API.gamgetpropertytodefaultrepository(context).executeUdp( out  AV8GUIDRepServer) )
				{
					if ( AV16GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 )
					{
						AV20GAMDictionary = new SdtGAMDictionary(context);
						AV20GAMDictionary.set("Repository:", AV8GUIDRepServer);
						new GeneXus.Core.genexus.common.SdtLog(context).write("Load-Default-Repository", "$genexus.security.api."+AV21Pgmname, 5, AV20GAMDictionary.tojsonstring());
					}
					/* Execute user subroutine: 'LOADREPOSITORYCONNECTION' */
					S111 ();
					if ( returnInSub )
					{
						 cleanup();
						 return;
					}
					if ( ( AV19GenerateLog ) && ( AV13Errors.Count > 0 ) )
					{
						new GeneXus.Security.API.gamgenerategenerallog(context ).execute(  AV21Pgmname, "Trying-to-Set-Connection-by-DefaultRepository") ;
					}
				}
				else
				{
					// Last resort: the stored connection fills the cache repository and the
					// connection client, and the GUID returned to the caller comes from that
					// repository.
					new GeneXus.Security.API.gamgetrepositoryconnection(context ).execute( ref  AV9CacheRepository, out  AV12CacheConnectionCli, out  AV13Errors ) ;
					AV10GAMConnectionName = AV12CacheConnectionCli.gxTpr_Name;
					AV8GUIDRepServer = AV9CacheRepository.gxTpr_Guid;
					if ( ( AV19GenerateLog ) && ( AV13Errors.Count > 0 ) )
					{
						new GeneXus.Security.API.gamgenerategenerallog(context ).execute(  AV21Pgmname, "Trying-to-Set-Connection-by-connection.gam") ;
					}
				}
			}
			// The end entry is written if the repository has tracing on and debug logging is
			// enabled, or if the general settings have tracing on.
			if ( ( ( AV9CacheRepository.gxTpr_Enabletracing > 0 ) && new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled() ) || ( AV16GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 ) )
			{
				AV20GAMDictionary = new SdtGAMDictionary(context);
				AV20GAMDictionary.set("GAMConnectionName", AV10GAMConnectionName);
				AV20GAMDictionary.set("CacheRepository", AV9CacheRepository.gxTpr_Guid);
				AV20GAMDictionary.set("Errors", AV13Errors);
				new GeneXus.Core.genexus.common.SdtLog(context).write("End_Method", "$genexus.security.api."+AV21Pgmname, 5, AV20GAMDictionary.tojsonstring());
			}
			 cleanup();
		}

		/// <summary>
		/// Each call here replaces AV13Errors with its own out list, so a later step runs only when
		/// the step before it returned no errors.
		/// </summary>
		protected void S111( )
		{
			/* 'LOADREPOSITORYCONNECTION' Routine */
			returnInSub = false;
			if ( ( AV9CacheRepository.gxTpr_Enabletracing > 0 ) && new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled() )
			{
				new GeneXus.Core.genexus.common.SdtLog(context).write("Start_Sub-LoadRepositoryConnection", "$genexus.security.api."+AV21Pgmname, 5);
			}
			new GeneXus.Security.API.gamgetcacherepository(context ).execute(  AV8GUIDRepServer, out  AV9CacheRepository, out  AV13Errors) ;
			if ( AV13Errors.Count == 0 )
			{
				new GeneXus.Security.API.gamgetconnectionnamebyrepositoryguid(context ).execute(  AV9CacheRepository,  false, out  AV10GAMConnectionName, out  AV13Errors ) ;
				if ( AV13Errors.Count == 0 )
				{
					// Opens the connection named by the previous step, passing the caller's
					// session-validation flag through unchanged.
					new setconnection_internal(context ).execute(  AV18ValidCurrentSession,  AV10GAMConnectionName, out  AV11isOK, out  AV13Errors ) ;
				}
			}
		}

		/// <summary>
		/// Closes cursors on every path; the procedure closes its connections only when it created
		/// its own context.
		/// </summary>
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
			AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV16GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context);
			AV20GAMDictionary = new SdtGAMDictionary(context);
			AV21Pgmname = "";
			AV12CacheConnectionCli = new SdtCacheConnectionCli(context);
			AV10GAMConnectionName = "";
			AV21Pgmname = "GAMGetRepositoryAndSetConnection";
			AV21Pgmname = "GAMGetRepositoryAndSetConnection";
		}

		private bool AV18ValidCurrentSession ;
		private bool AV19GenerateLog ;
		private bool returnInSub ;
		private bool AV11isOK ;
		private String AV8GUIDRepServer ;
		private String AV21Pgmname ;
		private String AV10GAMConnectionName ;
		private String aP2_GUIDRepServer ;
		private SdtCacheRepository AV9CacheRepository ;
		private GXBaseCollection<SdtErrorSDT> AV13Errors ;
		private SdtGAMGeneralSettingSDT AV16GAMGeneralSettingSDT ;
		private SdtGAMDictionary AV20GAMDictionary ;
		private SdtCacheConnectionCli AV12CacheConnectionCli ;
		private SdtCacheRepository aP3_CacheRepository ;
		private GXBaseCollection<SdtErrorSDT> aP4_Errors ;
	}

}
