/*
 * Checks a client's cached connection against the server's cached repository and returns any
 * failure as a list of error entries. First the repository GUID must equal the client's
 * repository. Then a server connection with the same name, compared case-insensitively, must
 * exist. Then its user name and password must equal the client's, compared exactly. Each step runs
 * only if the earlier ones passed. So the returned list holds either no entries (valid) or one
 * entry with code 2, 30, 32 or 33.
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
	public class gamvalidconnecioninrepository : GXProcedure
	{
		/// <summary>
		/// Standalone use: it owns a new context, and cleanup will close its connections.
		/// </summary>
		public gamvalidconnecioninrepository( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Nested use: it shares the caller's context and leaves its connections open.
		/// </summary>
		public gamvalidconnecioninrepository( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// An empty returned collection means the connection is valid.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
		                     SdtCacheConnectionCli aP1_CacheConnectionCli ,
		                     out GXBaseCollection<SdtErrorSDT> aP2_Errors )
		{
			this.AV19CacheRepository = aP0_CacheRepository;
			this.AV17CacheConnectionCli = aP1_CacheConnectionCli;
			this.AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			initialize();
			ExecutePrivate();
			aP2_Errors=this.AV14Errors;
		}

		public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
		                                                 SdtCacheConnectionCli aP1_CacheConnectionCli )
		{
			execute(aP0_CacheRepository, aP1_CacheConnectionCli, out aP2_Errors);
			return AV14Errors ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
		                           SdtCacheConnectionCli aP1_CacheConnectionCli ,
		                           out GXBaseCollection<SdtErrorSDT> aP2_Errors )
		{
			this.AV19CacheRepository = aP0_CacheRepository;
			this.AV17CacheConnectionCli = aP1_CacheConnectionCli;
			this.AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			SubmitImpl();
			aP2_Errors=this.AV14Errors;
		}

		/// <summary>
		/// Error texts come from gxdomaingamerrormessages by code. StringUtil.Format fills the
		/// first argument with the GUID or user name and passes blanks for the rest.
		/// </summary>
		protected override void ExecutePrivate( )
		{
			if ( StringUtil.StrCmp(AV19CacheRepository.gxTpr_Guid, AV17CacheConnectionCli.gxTpr_Repository) == 0 )
			{
				// 1-based scan that stops at the first name match, so with duplicate names the
				// earliest connection wins. Example: server names "Main" and "Backup" with client
				// name "MAIN" select index 1.
				AV20GXV1 = 1;
				while ( AV20GXV1 <= AV19CacheRepository.gxTpr_Connections.Count )
				{
					AV18ConnectionSrv = AV19CacheRepository.gxTpr_Connections.Item(AV20GXV1);
					if ( StringUtil.StrCmp(StringUtil.Lower( AV18ConnectionSrv.gxTpr_Name), StringUtil.Lower( AV17CacheConnectionCli.gxTpr_Name)) == 0 )
					{
						AV16CacheConnectionSrv = AV18ConnectionSrv;
						if (true) break;
					}
					AV20GXV1 = AV20GXV1+1;
				}
				// initialize leaves AV16CacheConnectionSrv with a blank name, so "not found" shows
				// up as a blank name. An empty Connections list, or a match on a blank-named
				// server connection, also gives code 30.
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV16CacheConnectionSrv.gxTpr_Name)) )
				{
					AV8Error = new SdtErrorSDT(context);
					AV8Error.gxTpr_Code = 30;
					AV8Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV8Error.gxTpr_Code);
					AV14Errors.Add(AV8Error, 0);
				}
			}
			else
			{
				AV8Error = new SdtErrorSDT(context);
				AV8Error.gxTpr_Code = 2;
				AV8Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV8Error.gxTpr_Code), AV19CacheRepository.gxTpr_Guid, "", "", "", "", "", "", "", "");
				AV14Errors.Add(AV8Error, 0);
			}
			// Credentials are checked only when the repository and connection checks passed, which
			// keeps the list to at most one entry.
			if ( AV14Errors.Count == 0 )
			{
				if ( StringUtil.StrCmp(AV16CacheConnectionSrv.gxTpr_Username, AV17CacheConnectionCli.gxTpr_Username) == 0 )
				{
					// An exact, case-sensitive match needs no action; only a mismatch adds code
					// 33.
					if ( StringUtil.StrCmp(AV16CacheConnectionSrv.gxTpr_Userpassword, AV17CacheConnectionCli.gxTpr_Userpassword) == 0 )
					{
					}
					else
					{
						AV8Error = new SdtErrorSDT(context);
						AV8Error.gxTpr_Code = 33;
						AV8Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV8Error.gxTpr_Code), AV17CacheConnectionCli.gxTpr_Username, "", "", "", "", "", "", "", "");
						AV14Errors.Add(AV8Error, 0);
					}
				}
				else
				{
					AV8Error = new SdtErrorSDT(context);
					AV8Error.gxTpr_Code = 32;
					AV8Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV8Error.gxTpr_Code), AV17CacheConnectionCli.gxTpr_Username, "", "", "", "", "", "", "", "");
					AV14Errors.Add(AV8Error, 0);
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

		/// <summary>
		/// Also replaces the error collection set by execute, so every call starts with an empty
		/// list and a blank server connection.
		/// </summary>
		public override void initialize( )
		{
			AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV18ConnectionSrv = new SdtCacheConnectionSrv(context);
			AV16CacheConnectionSrv = new SdtCacheConnectionSrv(context);
			AV8Error = new SdtErrorSDT(context);
		}

		private int AV20GXV1 ;
		private SdtCacheRepository AV19CacheRepository ;
		private SdtCacheConnectionCli AV17CacheConnectionCli ;
		private GXBaseCollection<SdtErrorSDT> AV14Errors ;
		private SdtCacheConnectionSrv AV18ConnectionSrv ;
		private SdtCacheConnectionSrv AV16CacheConnectionSrv ;
		private SdtErrorSDT AV8Error ;
		private GXBaseCollection<SdtErrorSDT> aP2_Errors ;
	}

}
