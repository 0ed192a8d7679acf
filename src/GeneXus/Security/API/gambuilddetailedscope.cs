/*
 * Builds a scope string by joining fixed tokens for each requested kind of user or session data,
 * plus an optional extra scope, with "+" between them. The public entry points copy their
 * arguments into fields, run ExecutePrivate and copy the scope and success flag back out.
 * ExecutePrivate first loads the cached repository through gamgetrepositoryconnection. If that
 * reports any error, it stops early, and the caller gets an empty scope and false. The
 * repository's tracing setting decides whether the result is also written as a status message.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NXCommands;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Mock;
using GeneXus.Mock.Context;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	/// <summary>
	/// Each call works on the instance's fields, so one instance should not run two calls at once.
	/// </summary>
	public class gambuilddetailedscope : GXProcedure
	{
		/// <summary>
		/// Standalone use: it creates and owns its context and loads the data stores, and IsMain
		/// makes cleanup close that context's connections.
		/// </summary>
		public gambuilddetailedscope( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Nested use: it shares the caller's context, and IsMain false leaves the caller's
		/// connections open at cleanup.
		/// </summary>
		public gambuilddetailedscope( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// The output defaults are set before running, so an early return still hands back an empty
		/// scope and false.
		/// </summary>
		public void execute( bool aP0_UserData ,
		                     bool aP1_UserAdditionalData ,
		                     bool aP2_UserRoles ,
		                     bool aP3_SessionInitialProperties ,
		                     bool aP4_SessionApplicationData ,
		                     string aP5_AdditionalScope ,
		                     out string aP6_DetailedScope ,
		                     out bool aP7_isOK )
		{
			this.AV13UserData = aP0_UserData;
			this.AV12UserAdditionalData = aP1_UserAdditionalData;
			this.AV14UserRoles = aP2_UserRoles;
			this.AV11SessionInitialProperties = aP3_SessionInitialProperties;
			this.AV10SessionApplicationData = aP4_SessionApplicationData;
			this.AV8AdditionalScope = aP5_AdditionalScope;
			this.AV9DetailedScope = "" ;
			this.AV18isOK = false ;
			// initialize must run before ExecutePrivate, because it creates the repository,
			// connection and error objects that ExecutePrivate passes by ref or reads.
			initialize();
			ExecutePrivate();
			aP6_DetailedScope=this.AV9DetailedScope;
			aP7_isOK=this.AV18isOK;
		}

		/// <summary>
		/// Same as execute, but returns the success flag; the isOK out value lands in the class
		/// field aP7_isOK and is not used further.
		/// </summary>
		public bool executeUdp( bool aP0_UserData ,
		                        bool aP1_UserAdditionalData ,
		                        bool aP2_UserRoles ,
		                        bool aP3_SessionInitialProperties ,
		                        bool aP4_SessionApplicationData ,
		                        string aP5_AdditionalScope ,
		                        out string aP6_DetailedScope )
		{
			execute(aP0_UserData, aP1_UserAdditionalData, aP2_UserRoles, aP3_SessionInitialProperties, aP4_SessionApplicationData, aP5_AdditionalScope, out aP6_DetailedScope, out aP7_isOK);
			return AV18isOK ;
		}

		/// <summary>
		/// Like execute, but it runs through SubmitImpl and does not call initialize here.
		/// </summary>
		public void executeSubmit( bool aP0_UserData ,
		                           bool aP1_UserAdditionalData ,
		                           bool aP2_UserRoles ,
		                           bool aP3_SessionInitialProperties ,
		                           bool aP4_SessionApplicationData ,
		                           string aP5_AdditionalScope ,
		                           out string aP6_DetailedScope ,
		                           out bool aP7_isOK )
		{
			this.AV13UserData = aP0_UserData;
			this.AV12UserAdditionalData = aP1_UserAdditionalData;
			this.AV14UserRoles = aP2_UserRoles;
			this.AV11SessionInitialProperties = aP3_SessionInitialProperties;
			this.AV10SessionApplicationData = aP4_SessionApplicationData;
			this.AV8AdditionalScope = aP5_AdditionalScope;
			this.AV9DetailedScope = "" ;
			this.AV18isOK = false ;
			SubmitImpl();
			aP6_DetailedScope=this.AV9DetailedScope;
			aP7_isOK=this.AV18isOK;
		}

		protected override void ExecutePrivate( )
		{
			// Loads the cached repository and fills AV17Errors; AV15CacheRepository is later read
			// for the tracing flag.
			new GeneXus.Security.API.gamgetrepositoryconnection(context).execute( ref  AV15CacheRepository, out  AV16CacheConnectionCli, out  AV17Errors) ;
			// Any repository error ends the call with isOK still false and the scope still empty.
			if ( AV17Errors.Count > 0 )
			{
				cleanup();
				return  ;
			}
			// Success depends only on the repository lookup: all flags false and no extra scope
			// still gives true with an empty scope.
			this.AV18isOK = true;
			if ( AV13UserData )
			{
				// The first token can be assigned directly because the scope is still empty at
				// this point.
				AV9DetailedScope = "gam_user_data";
			}
			if ( AV12UserAdditionalData )
			{
				// Each later token gets a "+" prefix only if something is already in the scope
				// (whitespace-only counts as empty). Example: UserRoles and SessionApplicationData
				// set, extra scope " openid " gives "gam_user_roles+session_app_data+openid".
				AV9DetailedScope += (String.IsNullOrEmpty(StringUtil.RTrim( AV9DetailedScope)) ? "gam_user_additional_data" : "+gam_user_additional_data");
			}
			if ( AV14UserRoles )
			{
				AV9DetailedScope += (String.IsNullOrEmpty(StringUtil.RTrim( AV9DetailedScope)) ? "gam_user_roles" : "+gam_user_roles");
			}
			if ( AV11SessionInitialProperties )
			{
				AV9DetailedScope += (String.IsNullOrEmpty(StringUtil.RTrim( AV9DetailedScope)) ? "session_initial_prop" : "+session_initial_prop");
			}
			if ( AV10SessionApplicationData )
			{
				AV9DetailedScope += (String.IsNullOrEmpty(StringUtil.RTrim( AV9DetailedScope)) ? "session_app_data" : "+session_app_data");
			}
			// A whitespace-only extra scope is skipped; otherwise it is appended trimmed, in the
			// same way as the fixed tokens.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV8AdditionalScope)) )
			{
				AV9DetailedScope += (String.IsNullOrEmpty(StringUtil.RTrim( AV9DetailedScope)) ? StringUtil.Trim( AV8AdditionalScope) : "+"+StringUtil.Trim( AV8AdditionalScope));
			}
			// Tracing is on for any positive Enabletracing value, and then the final scope is
			// reported through the context.
			if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-GAMBuildDetailedScope - &DetailedScope:" + AV9DetailedScope) ;
			}
			cleanup();
		}

		/// <summary>
		/// Shared exit path for normal and early returns; it closes cursors, closes connections
		/// only for a standalone instance, then calls ExitApp.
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
			AV9DetailedScope = "";
			AV15CacheRepository = new SdtCacheRepository(context);
			AV16CacheConnectionCli = new SdtCacheConnectionCli(context);
			AV17Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
		}

		private bool AV13UserData ;
		private bool AV12UserAdditionalData ;
		private bool AV14UserRoles ;
		private bool AV11SessionInitialProperties ;
		private bool AV10SessionApplicationData ;
		private bool AV18isOK ;
		private string AV8AdditionalScope ;
		private string AV9DetailedScope ;
		private SdtCacheRepository AV15CacheRepository ;
		private SdtCacheConnectionCli AV16CacheConnectionCli ;
		private GXBaseCollection<SdtErrorSDT> AV17Errors ;
		private string aP6_DetailedScope ;
		private bool aP7_isOK ;
	}

}
