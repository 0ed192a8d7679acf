/*
 * URL-encodes one string. execute sets the output to empty and runs ExecutePrivate, which fills it
 * from GXUtil.UrlEncode; execute then returns it.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API {
	/// <summary>
	/// Encodes one string for a URL through GXUtil.UrlEncode (the counterpart of gamurldecode).
	/// </summary>
	public class gamurlencode : GXProcedure
	{
		/// <summary>
		/// Builds its own context and data stores; IsMain makes cleanup close the connections.
		/// </summary>
		public gamurlencode( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Shares the caller's context, so cleanup leaves its connections open.
		/// </summary>
		public gamurlencode( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( string aP0_ValueURL ,
                             out string aP1_EncodeURL )
		{
			this.AV8ValueURL = aP0_ValueURL;
			this.AV9EncodeURL = "" ;
			initialize();
			ExecutePrivate();
			aP1_EncodeURL=this.AV9EncodeURL;
		}

		protected override void ExecutePrivate( )
		{
			AV9EncodeURL = GXUtil.UrlEncode( AV8ValueURL);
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
			// Resets the output so each call starts from an empty result.
			AV9EncodeURL = "" ;
		}

		private string AV8ValueURL ;
		private string AV9EncodeURL ;
	}

}
