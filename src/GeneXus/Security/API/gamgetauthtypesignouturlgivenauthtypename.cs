/*
 * Looks up an authentication type by name in a cached repository and returns a generic description
 * of it: its type, its name and whether single logout is enabled. Each entry point stores the
 * inputs in fields. ExecutePrivate then scans the repository's Authentications collection and
 * fills AV9AutType, which is handed back to the caller.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Mail;
using GeneXus.XML;
using GeneXus.Encryption;
using GeneXus.Http.Client;
using GeneXus.Data.NTier;
using System.Web;
using System.Web.SessionState;
namespace GeneXus.Security.API
{
	public class gamgetauthtypesignouturlgivenauthtypename : GXProcedure
	{
		/// <summary>
		/// Standalone use: creates and owns a new context, so IsMain is true and cleanup closes its
		/// connections.
		/// </summary>
		public gamgetauthtypesignouturlgivenauthtypename( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Nested use: shares the caller's context, and cleanup leaves its connections open.
		/// </summary>
		public gamgetauthtypesignouturlgivenauthtypename( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_UserAutTypeName ,
                           out SdtAuthenticationTypeGenericSDT aP2_AutType )
		{
			this.AV11CacheRepository = aP0_CacheRepository;
			this.AV8UserAutTypeName = aP1_UserAutTypeName;
			this.AV9AutType = new SdtAuthenticationTypeGenericSDT(context) ;
			initialize();
			ExecutePrivate();
			aP2_AutType=this.AV9AutType;
		}

		public SdtAuthenticationTypeGenericSDT executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                           string aP1_UserAutTypeName )
		{
			// The aP2_AutType field only serves as the out target; the returned value is the same
			// AV9AutType object.
			execute(aP0_CacheRepository, aP1_UserAutTypeName, out aP2_AutType);
			return AV9AutType ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                   string aP1_UserAutTypeName ,
                                   out SdtAuthenticationTypeGenericSDT aP2_AutType )
		{
			this.AV11CacheRepository = aP0_CacheRepository;
			this.AV8UserAutTypeName = aP1_UserAutTypeName;
			this.AV9AutType = new SdtAuthenticationTypeGenericSDT(context) ;
			SubmitImpl();
			aP2_AutType=this.AV9AutType;
		}

		protected override void ExecutePrivate( )
		{
			// A null, empty or all-blank name skips the search and returns a new empty
			// description.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8UserAutTypeName)) )
			{
				AV9AutType = new SdtAuthenticationTypeGenericSDT();
			}
			else
			{
				AV13GXV1 = 1;
				// The collection is 1-based, so the index runs from 1 to Count inclusive.
				while ( AV13GXV1 <= AV11CacheRepository.gxTpr_Authentications.Count )
				{
					AV12AuthenticationType = AV11CacheRepository.gxTpr_Authentications.Item(AV13GXV1);
					// Stored names are compared exactly against the input after it is lowercased
					// and trimmed, so an input of "  MyAuth " matches a stored "myauth" but not a
					// stored "MyAuth". With no match, the description keeps the empty values set
					// by initialize.
					if ( StringUtil.StrCmp(AV12AuthenticationType.gxTpr_Name, StringUtil.Trim( StringUtil.Lower( AV8UserAutTypeName))) == 0 )
					{
						AV9AutType.gxTpr_Type = AV12AuthenticationType.gxTpr_Type;
						AV9AutType.gxTpr_Name = AV12AuthenticationType.gxTpr_Name;
						// Defaults to false, so any type other than the four handled below reports
						// single logout as disabled.
						AV9AutType.gxTpr_Sloenable = false;
						if ( StringUtil.StrCmp(AV9AutType.gxTpr_Type, "GAMRemote") == 0 )
						{
							AV9AutType.gxTpr_Sloenable = AV12AuthenticationType.gxTpr_Gamremote.gxTpr_Sloenable;
						}
						else if ( StringUtil.StrCmp(AV9AutType.gxTpr_Type, "Oauth20") == 0 )
						{
							AV9AutType.gxTpr_Sloenable = AV12AuthenticationType.gxTpr_Oauth20.gxTpr_Signout.gxTpr_Sloenable;
						}
						else if ( StringUtil.StrCmp(AV9AutType.gxTpr_Type, "Saml20") == 0 )
						{
							AV9AutType.gxTpr_Sloenable = AV12AuthenticationType.gxTpr_Saml.gxTpr_Sloenable;
						}
						else if ( StringUtil.StrCmp(AV9AutType.gxTpr_Type, "Twitter") == 0 )
						{
							// Twitter entries take their flag from the Oauth20 sign-out settings,
							// the same place Oauth20 entries use.
							AV9AutType.gxTpr_Sloenable = AV12AuthenticationType.gxTpr_Oauth20.gxTpr_Signout.gxTpr_Sloenable;
						}
						// Stops at the first matching entry; later entries with the same name are
						// ignored.
						if (true) break;
					}
					AV13GXV1 = AV13GXV1+1;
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
			AV9AutType = new SdtAuthenticationTypeGenericSDT(context);
			AV12AuthenticationType = new SdtCacheRepository_Authentication(context);
		}

		private int AV13GXV1 ;
		private string AV8UserAutTypeName ;
		private SdtCacheRepository AV11CacheRepository ;
		private SdtAuthenticationTypeGenericSDT AV9AutType ;
		private SdtCacheRepository_Authentication AV12AuthenticationType ;
		private SdtAuthenticationTypeGenericSDT aP2_AutType ;
	}

}
