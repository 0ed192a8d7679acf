/*
 * Returns the value of the GX_GAMCONNECTIONKEY environment variable, read through the context's
 * runtime object.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Metadata;
using GeneXus.Utils;

namespace GeneXus.Security.API
{
	public class getenvironmentconnectionkey : GXProcedure
	{
		/// <summary>
		/// Standalone entry point with its own context; IsMain set to true makes cleanup close the
		/// connections.
		/// </summary>
		public getenvironmentconnectionkey( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public getenvironmentconnectionkey(IGxContext context)
		{
			this.context = context;	
			IsMain = false;
		}

		public void execute( out string aP0_SysConnCfgKey )
		{
			this.AV8SysConnCfgKey = "" ;
			initialize();
			ExecutePrivate();
			aP0_SysConnCfgKey=this.AV8SysConnCfgKey;
		}

		/// <summary>
		/// Returns the same value that execute writes to its out parameter.
		/// </summary>
		public string executeUdp( )
		{
			execute(out aP0_SysConnCfgKey);
			return AV8SysConnCfgKey ;
		}

		public void executeSubmit( out string aP0_SysConnCfgKey )
		{
			this.AV8SysConnCfgKey = "" ;
			SubmitImpl();
			aP0_SysConnCfgKey=this.AV8SysConnCfgKey;
		}

		protected override void ExecutePrivate( )
		{
			// The value is neither checked nor trimmed before it becomes the result.
			AV8SysConnCfgKey = new GeneXus.Core.genexus.common.SdtRuntime(context).getenvironmentvariable("GX_GAMCONNECTIONKEY");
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
			AV8SysConnCfgKey = "";
		}

		private string AV8SysConnCfgKey ;
		private string aP0_SysConnCfgKey ;
	}

}
