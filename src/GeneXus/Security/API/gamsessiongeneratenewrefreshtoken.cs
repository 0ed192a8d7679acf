/*
 * Decides whether a new session gets a refresh token and, if so, obtains one. A caller loads the
 * input fields through execute, executeUdp or executeSubmit. ExecutePrivate then either leaves the
 * token empty or asks gamgeneraterefreshtoken for one and trims it. cleanup releases cursors, and
 * it closes connections only when this procedure created its own context.
 */
using System;
using System.Web;
using System.Web.Security;
using GeneXus;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Mail;
using GeneXus.Metadata;
using GeneXus.Notifications;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Search;
using GeneXus.Security;
using GeneXus.Security.API.Widgets;
using GeneXus.Services;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Web.Security;
namespace GeneXus.Security.API
{
	public class gamsessiongeneratenewrefreshtoken : GXProcedure
	{
		/// <summary>
		/// Standalone use creates and owns a context, so IsMain is true and cleanup later closes
		/// that context's connections.
		/// </summary>
		public gamsessiongeneratenewrefreshtoken( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Nested use borrows the caller's context, and IsMain stays false so the caller's
		/// connections stay open after cleanup.
		/// </summary>
		public gamsessiongeneratenewrefreshtoken( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 bool aP1_IsAutoRegisteredUser ,
							 short aP2_SessionType ,
							 short aP3_OAuthTokenMaximumRenovations ,
							 out string aP4_RefreshToken )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV10IsAutoRegisteredUser = aP1_IsAutoRegisteredUser;
			this.AV9SessionType = aP2_SessionType;
			this.AV11OAuthTokenMaximumRenovations = aP3_OAuthTokenMaximumRenovations;
			this.AV12RefreshToken = "" ;
			initialize();
			ExecutePrivate();
			aP4_RefreshToken=this.AV12RefreshToken;
		}

		public string executeUdp( SdtCacheRepository aP0_CacheRepository ,
								  bool aP1_IsAutoRegisteredUser ,
								  short aP2_SessionType ,
								  short aP3_OAuthTokenMaximumRenovations )
		{
			// The aP4_RefreshToken field serves only as the out target; the result comes back from
			// AV12RefreshToken, which execute has already set.
			execute(aP0_CacheRepository, aP1_IsAutoRegisteredUser, aP2_SessionType, aP3_OAuthTokenMaximumRenovations, out aP4_RefreshToken);
			return AV12RefreshToken ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
									bool aP1_IsAutoRegisteredUser ,
									short aP2_SessionType ,
									short aP3_OAuthTokenMaximumRenovations ,
									out string aP4_RefreshToken )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV10IsAutoRegisteredUser = aP1_IsAutoRegisteredUser;
			this.AV9SessionType = aP2_SessionType;
			this.AV11OAuthTokenMaximumRenovations = aP3_OAuthTokenMaximumRenovations;
			this.AV12RefreshToken = "" ;
			SubmitImpl();
			aP4_RefreshToken=this.AV12RefreshToken;
		}

		protected override void ExecutePrivate( )
		{
			// Only a user who was not auto-registered and whose session type is 3 can receive a
			// token. For example, type 3 with IsAutoRegisteredUser true yields "".
			if ( AV10IsAutoRegisteredUser || ( AV9SessionType != 3 ) )
			{
				AV12RefreshToken = "";
			}
			else
			{
				// A renovation limit of zero or less means no refresh token, even for an eligible
				// session.
				if ( AV11OAuthTokenMaximumRenovations > 0 )
				{
					new GeneXus.Security.API.gamgeneraterefreshtoken(context ).execute( AV8CacheRepository, 1, out  AV12RefreshToken) ;
					// Trim strips surrounding blanks from the generated value, so callers store
					// and compare it without padding.
					AV12RefreshToken = StringUtil.Trim( AV12RefreshToken);
				}
				else
				{
					AV12RefreshToken = "";
				}
			}
			// Runs on every path, so the token is settled before any connections close.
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
			AV12RefreshToken = "";
		}

		private short AV9SessionType ;
		private short AV11OAuthTokenMaximumRenovations ;
		private string AV12RefreshToken ;
		private bool AV10IsAutoRegisteredUser ;
		private SdtCacheRepository AV8CacheRepository ;
		private string aP4_RefreshToken ;
	}

}
