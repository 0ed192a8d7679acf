/*
 * Reads the client login redirect URL from a header of the current HTTP request, but only when
 * gamiswebapplication reports a web application; otherwise the result stays empty. The header name
 * is not fixed in code but is looked up through context.GetMessage.
 */
using GeneXus.Application;
using GeneXus.Configuration;
using GeneXus.Data.NTier;
using GeneXus.Http.Server;
using GeneXus.Procedure;

namespace GeneXus.Security.API {
	public class gamgetredirect_clientloginurl : GXProcedure {
		public gamgetredirect_clientloginurl() {
			/* Constructor for GX objects called from other programs. */
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamgetredirect_clientloginurl( IGxContext context )
			{
				this.context = context;
				IsMain = false;
			}

		public void execute( out string aP0_redirect_clientURL )
		{
			this.AV9redirect_clientURL = "" ;
			initialize();
			ExecutePrivate();
			aP0_redirect_clientURL=this.AV9redirect_clientURL;
		}

		public string executeUdp()
		{
			execute(out aP0_redirect_clientURL);
			return AV9redirect_clientURL ;
		}

		public void executeSubmit( out string aP0_redirect_clientURL )
		{
			this.AV9redirect_clientURL = "" ;
			SubmitImpl();
			aP0_redirect_clientURL=this.AV9redirect_clientURL;
		}

		protected override void ExecutePrivate()
		{
			// Example: outside a web application the header is never read, and execute returns an
			// empty string.
			if ( new gamiswebapplication(context).executeUdp() )
			{
				AV9redirect_clientURL = AV8HttpRequest.GetHeader( context.GetMessage( "redirect_clientloginurl", ""));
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
			AV9redirect_clientURL = "" ;
			// The request wrapper is created here, so initialize must run before ExecutePrivate or
			// the header read would have no request object.
			AV8HttpRequest = new GxHttpRequest( context) ;
		}

		private string AV9redirect_clientURL ;
		private GxHttpRequest AV8HttpRequest ;
		private string aP0_redirect_clientURL ;
	}
}
