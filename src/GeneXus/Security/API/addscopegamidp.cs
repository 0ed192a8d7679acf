/*
 * Appends the token gam_idp to a scope string when the caller is an identity provider, otherwise
 * leaving the scope unchanged. The scope travels in and back out through the ref parameter, and no
 * data store is read.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using com.genexus;

namespace GeneXus.Security.API {
	public class addscopegamidp : GXProcedure
	{
		public addscopegamidp( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Shares the caller's context; IsMain false makes cleanup leave that context's connections
		/// open.
		/// </summary>
		public addscopegamidp( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( bool aP0_isIdentityProvider ,
		                     ref string aP1_scope )
		{
			this.AV8isIdentityProvider = aP0_isIdentityProvider;
			this.AV9scope = aP1_scope;
			initialize();
			ExecutePrivate();
			aP1_scope=this.AV9scope;
		}

		public string executeUdp( bool aP0_isIdentityProvider )
		{
			execute(aP0_isIdentityProvider, ref aP1_scope);
			return AV9scope ;
		}

		public void executeSubmit( bool aP0_isIdentityProvider ,
		                           ref string aP1_scope )
		{
			this.AV8isIdentityProvider = aP0_isIdentityProvider;
			this.AV9scope = aP1_scope;
			SubmitImpl();
			aP1_scope=this.AV9scope;
		}

		protected override void ExecutePrivate( )
		{
			// A plus sign is added only when the scope already has non-blank text. For example,
			// "openid" becomes "openid+gam_idp" and "" becomes "gam_idp". The blank test trims,
			// but the value does not, so "  " becomes "  gam_idp".
			if ( AV8isIdentityProvider )
			{
				AV9scope += (String.IsNullOrEmpty(StringUtil.RTrim( AV9scope)) ? "" : "+");
				AV9scope += "gam_idp";
			}
			cleanup();
		}

		public override void cleanup( )
		{
			this.CloseCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		public override void initialize( )
		{
		}

		private bool AV8isIdentityProvider ;
		private string AV9scope ;
		private string aP1_scope ;
	}

}
