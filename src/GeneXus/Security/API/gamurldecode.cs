/*
 * URL-decodes one string through GXUtil.UrlDecode. The result comes back through an out parameter
 * or, with executeUdp, as the return value.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API {
	public class gamurldecode : GXProcedure
	{
		public gamurldecode( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public gamurldecode( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( string aP0_ValueURL ,
                             out string aP1_DecodeURL )
		{
			this.AV8ValueURL = aP0_ValueURL;
			// The result starts as an empty string before decoding runs.
			this.AV9DecodeURL = "" ;
			initialize();
			ExecutePrivate();
			aP1_DecodeURL=this.AV9DecodeURL;
		}

		/// <summary>
		/// Passes the aP1_DecodeURL field as the out target, then returns AV9DecodeURL, which holds
		/// the same decoded string.
		/// </summary>
		public string executeUdp( string aP0_ValueURL )
		{
			execute(aP0_ValueURL, out aP1_DecodeURL);
			return AV9DecodeURL ;
		}

		public void executeSubmit( string aP0_ValueURL ,
                                   out string aP1_DecodeURL )
		{
			this.AV8ValueURL = aP0_ValueURL;
			this.AV9DecodeURL = "" ;
			SubmitImpl();
			aP1_DecodeURL=this.AV9DecodeURL;
		}

		protected override void ExecutePrivate( )
		{
			AV9DecodeURL = GXUtil.UrlDecode( AV8ValueURL);
			cleanup();
		}

		public override void cleanup( )
		{
			CloseCursors();
			// Connections are closed only when this procedure created its own context.
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		public override void initialize( )
		{
			AV9DecodeURL = "" ;
		}

		private string AV8ValueURL ;
		private string AV9DecodeURL ;
		private string aP1_DecodeURL ;
	}

}
