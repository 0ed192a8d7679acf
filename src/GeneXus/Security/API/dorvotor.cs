/*
 * Entry points for running an export job from the command line or as a serviced component,
 * forwarding eight arguments to dp_exportgamdatainternal. Main and ExecuteCmdLine map positional
 * arguments onto execute, defaulting missing ones to empty strings or false. execute stores them,
 * and ExecutePrivate passes them on together with two further flags that nothing here assigns, so
 * they stay false. dorvotorQC wraps the same call, catching any exception instead of rethrowing
 * it.
 */
using GeneXus.Application;
using GeneXus.Cryptography;
using System;


using System.EnterpriseServices;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;


using GeneXus.Utils;
using GeneXus.Procedure;
using GX;
namespace GeneXus.Security.API
{
	/// <summary>
	/// Transactions are not supported for this component; an exception is written to the event log
	/// with a fixed source label and to the console, and the caller receives none.
	/// </summary>
	[Transaction(TransactionOption.NotSupported)]
	public class dorvotorQC : ServicedComponent, IdorvotorQC
	{
		public void execute( string aP0_pAdminUser ,
							 string aP1_pAdminPass ,
							 string aP2_TargetDir ,
							 bool aP3_ExportUser ,
							 bool aP4_ExportRoles ,
							 string aP5_RepositoryId ,
							 string aP6_AppsList ,
							 string aP7_pCustomRoleListJson )
		{
			try
			{
				new dorvotor().execute(aP0_pAdminUser,aP1_pAdminPass,aP2_TargetDir,aP3_ExportUser,aP4_ExportRoles,aP5_RepositoryId,aP6_AppsList,aP7_pCustomRoleListJson );
			}
			catch(Exception e)
			{
				GXUtil.SaveToEventLog("GeneXus 18 U10 - Trunk", e);
				System.Console.WriteLine(e.ToString());
			}
		}
	}

	public class dorvotor : GXProcedure
	{
		/// <summary>
		/// The process exit code is whatever MainImplEx returns after running the procedure.
		/// </summary>
		public static int Main( string[] args )
		{
			return new dorvotor().MainImplEx(args);
		}

		public int executeCmdLine( string[] args )
		{
			return ExecuteCmdLine(args);
		}

		protected override int ExecuteCmdLine( string[] args )
		{
			string aP0_pAdminUser = "" ;
			string aP1_pAdminPass = "" ;
			string aP2_TargetDir = "" ;
			bool aP3_ExportUser = false ;
			bool aP4_ExportRoles = false ;
			string aP5_RepositoryId = "" ;
			string aP6_AppsList = "" ;
			string aP7_pCustomRoleListJson = "" ;
			// Arguments are optional by position; with three arguments, only the user, password
			// and directory are set, and BooleanUtil.Val converts the two flag arguments.
			if ( 0 < args.Length )
				aP0_pAdminUser = args[0];
			else
				aP0_pAdminUser = "";
			if ( 1 < args.Length )
				aP1_pAdminPass = args[1];
			else
				aP1_pAdminPass = "";
			if ( 2 < args.Length )
				aP2_TargetDir = args[2];
			else
				aP2_TargetDir = "";
			if ( 3 < args.Length )
				aP3_ExportUser = BooleanUtil.Val(args[3]);
			else
				aP3_ExportUser = false ;
			if ( 4 < args.Length )
				aP4_ExportRoles = BooleanUtil.Val(args[4]);
			else
				aP4_ExportRoles = false ;
			if ( 5 < args.Length )
				aP5_RepositoryId = args[5];
			else
				aP5_RepositoryId = "";
			if ( 6 < args.Length )
				aP6_AppsList = args[6];
			else
				aP6_AppsList = "";
			if ( 7 < args.Length )
				aP7_pCustomRoleListJson = args[7];
			else
				aP7_pCustomRoleListJson = "";
			execute(aP0_pAdminUser,aP1_pAdminPass,aP2_TargetDir,aP3_ExportUser,aP4_ExportRoles,aP5_RepositoryId,aP6_AppsList,aP7_pCustomRoleListJson);
			// Reports the runtime exit code rather than a value computed in this method.
			return GXRuntime.ExitCode ;
		}

		public dorvotor( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Reuses the caller's context; IsMain false keeps its connections open during cleanup.
		/// </summary>
		public dorvotor(IGxContext context)
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( string aP0_pAdminUser ,
							 string aP1_pAdminPass ,
							 string aP2_TargetDir ,
							 bool aP3_ExportUser ,
							 bool aP4_ExportRoles ,
							 string aP5_RepositoryId ,
							 string aP6_AppsList ,
							 string aP7_pCustomRoleListJson )
		{
			this.AV76pAdminUser = aP0_pAdminUser;
			this.AV77pAdminPass = aP1_pAdminPass;
			this.AV66TargetDir = aP2_TargetDir;
			this.AV38ExportUser = aP3_ExportUser;
			this.AV37ExportRoles = aP4_ExportRoles;
			this.AV54RepositoryId = aP5_RepositoryId;
			this.AV23AppsList = aP6_AppsList;
			this.AV84pCustomRoleListJson = aP7_pCustomRoleListJson;
			initialize();
			ExecutePrivate();
		}

		protected override void ExecutePrivate( )
		{
			// AV86ExportEventSubscriptions and AV87pVerbose are never assigned here, so both are
			// passed as false.
			new dp_exportgamdatainternal(context ).execute(  AV76pAdminUser,  AV77pAdminPass,  AV66TargetDir,  AV38ExportUser,  AV37ExportRoles,  AV54RepositoryId,  AV23AppsList,  AV84pCustomRoleListJson,  AV86ExportEventSubscriptions,  AV87pVerbose) ;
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
		/// Nothing to reset, since every field is assigned in execute before this runs.
		/// </summary>
		public override void initialize( )
		{
		}

		private string AV77pAdminPass ;
		private string AV66TargetDir ;
		private string AV54RepositoryId ;
		private string AV23AppsList ;
		private string AV84pCustomRoleListJson ;
		private bool AV38ExportUser ;
		private bool AV37ExportRoles ;
		private bool AV86ExportEventSubscriptions ;
		private bool AV87pVerbose ;
		private string AV76pAdminUser ;
	}

}
