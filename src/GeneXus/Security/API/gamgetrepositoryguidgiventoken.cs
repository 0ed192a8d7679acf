/*
 * Extracts the repository GUID embedded in an access token. Tokens that isgamstandartoken accepts
 * are split on the '!' character and the second piece is returned, while any other token yields an
 * empty string. executeUdp wraps execute and returns the GUID directly.
 */
using GeneXus.Application;
using GeneXus.Configuration;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;

namespace GeneXus.Security.API {
	public class gamgetrepositoryguidgiventoken : GXProcedure {
		public gamgetrepositoryguidgiventoken() {
			/* Constructor for GX objects called from other programs. */
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamgetrepositoryguidgiventoken( IGxContext context )
			{
				this.context = context;
				IsMain = false;
			}

		public void execute(string aP0_AccessToken,
							out string aP1_RepositoryGUID )
		{
			this.AV11AccessToken = aP0_AccessToken;
			this.AV8RepositoryGUID = "" ;
			initialize();
			ExecutePrivate();
			aP1_RepositoryGUID=this.AV8RepositoryGUID;
		}

		public string executeUdp( string aP0_AccessToken )
		{
			execute(aP0_AccessToken, out aP1_RepositoryGUID);
			return AV8RepositoryGUID ;
		}

		public void executeSubmit( string aP0_AccessToken,
								   out string aP1_RepositoryGUID )
		{
			this.AV11AccessToken = aP0_AccessToken;
			this.AV8RepositoryGUID = "" ;
			SubmitImpl();
			aP1_RepositoryGUID=this.AV8RepositoryGUID;
		}

		protected override void ExecutePrivate()
		{
			AV8RepositoryGUID = "";
			if (new isgamstandartoken(context).executeUdp( AV11AccessToken)) {
				AV12SplitString = "\\!";
				// The pattern is a regular expression in which the backslash makes '!' match
				// literally, and Trim leaves it unchanged.
				AV13aTokenSplit = GxRegex.Split(AV11AccessToken,StringUtil.Trim( AV12SplitString));
				// The collection is indexed from 1, so Count > 1 means item 2 exists. Example:
				// "abc!1234-guid!xyz" splits into three items and "1234-guid" is returned, while a
				// token with no '!' gives one item and the GUID stays empty.
				if (AV13aTokenSplit.Count>1) {
					AV8RepositoryGUID = AV13aTokenSplit.GetString(2);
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

		public override void initialize( )
		{
			AV8RepositoryGUID = "" ;
			AV12SplitString = "" ;
			AV13aTokenSplit = new GxSimpleCollection<string>();
		}

		private string AV8RepositoryGUID ;
		private string AV12SplitString ;
		private string AV11AccessToken ;
		private GxSimpleCollection<string> AV13aTokenSplit ;
		private string aP1_RepositoryGUID ;
	}
}
