/*
 * Maps a numeric service type to the HTTP header name and value a caller should send. Type 0 gives
 * empty strings, types 1 and 2 give the same header name with different values, and any other
 * number also leaves both empty. Both execute and executeUdp run initialize and then
 * ExecutePrivate, which sets the outputs and ends with cleanup; executeUdp returns the value and
 * passes the name back through out.
 */
using GeneXus.Application;
using GeneXus.Configuration;
using GeneXus.Data.NTier;
using GeneXus.Procedure;

namespace GeneXus.Security.API {
	public class gamgetagentserviceheader : GXProcedure {
		/// <summary>
		/// Standalone construction creates its own context, so IsMain is true and cleanup closes
		/// that context's connections.
		/// </summary>
		public gamgetagentserviceheader() {
			/* Constructor for GX objects called from other programs. */
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Shares the caller's context, and IsMain is false so cleanup leaves the caller's
		/// connections open.
		/// </summary>
		public gamgetagentserviceheader( IGxContext context )
			{
				this.context = context;
				IsMain = false;
			}

		public void execute( short aP0_ServiceType,
							 out string aP1_HeaderName ,
							 out string aP2_HeaderValue )
		{
			this.AV9ServiceType = aP0_ServiceType;
			this.AV10HeaderName = "" ;
			this.AV8HeaderValue = "" ;
			initialize();
			ExecutePrivate();
			aP1_HeaderName=this.AV10HeaderName;
			aP2_HeaderValue=this.AV8HeaderValue;
		}

		public string executeUdp( short aP0_ServiceType ,
								  out string aP1_HeaderName )
		{
			execute(aP0_ServiceType, out aP1_HeaderName, out aP2_HeaderValue);
			return AV8HeaderValue ;
		}

		public void executeSubmit( short aP0_ServiceType,
								   out string aP1_HeaderName ,
								   out string aP2_HeaderValue )
		{
			this.AV9ServiceType = aP0_ServiceType;
			this.AV10HeaderName = "" ;
			this.AV8HeaderValue = "" ;
			SubmitImpl();
			aP1_HeaderName=this.AV10HeaderName;
			aP2_HeaderValue=this.AV8HeaderValue;
		}

		protected override void ExecutePrivate()
		{
			AV11isOK = false;
			if ( AV9ServiceType == 0 )
			{
				AV11isOK = true;
				AV10HeaderName = "";
				AV8HeaderValue = "";
			}
			else if ( AV9ServiceType == 1 )
			{
				AV11isOK = true;
				AV10HeaderName = "GeneXus-Agent";
				AV8HeaderValue = "SmartDevice Application";
			}
			else if ( AV9ServiceType == 2 )
			{
				AV11isOK = true;
				AV10HeaderName = "GeneXus-Agent";
				AV8HeaderValue = "STSOAuth Application";
			}
			// Every branch falls through to here, so the outputs are set before cleanup runs; a
			// type other than 0, 1 or 2 keeps the empty strings from initialize.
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
			AV10HeaderName = "" ;
			AV8HeaderValue = "" ;
		}

		private short AV9ServiceType ;
		private string AV10HeaderName ;
		private string AV8HeaderValue ;
		private bool AV11isOK ;
		private string aP1_HeaderName ;
		private string aP2_HeaderValue ;
	}
}
