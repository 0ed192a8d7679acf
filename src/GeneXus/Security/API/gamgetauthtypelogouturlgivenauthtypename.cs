/*
 * Searches the cached repository's authentication list for the entry whose name matches a given
 * authentication type name. It returns a generic descriptor holding that entry's type and, for
 * SAML 2.0 entries, the logout URL and single logout endpoint. No database is read: ExecutePrivate
 * walks the in-memory collection, and the result object already exists before the search fills it.
 */
using System;
using GeneXus;
using GeneXus.Application;
using GeneXus.Controls;
using GeneXus.Http;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using GeneXus.Storage;
using GeneXus.WebControls;
using System.Xml.Serialization;
namespace GeneXus.Security.API
{
	public class gamgetauthtypelogouturlgivenauthtypename : GXProcedure
	{
		public gamgetauthtypelogouturlgivenauthtypename( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public gamgetauthtypelogouturlgivenauthtypename( IGxContext context )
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
			// A blank or all-space name returns a fresh empty descriptor without scanning the
			// list.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8UserAutTypeName)) )
			{
				AV9AutType = new SdtAuthenticationTypeGenericSDT();
			}
			else
			{
				// Collection indices start at 1, so the loop runs from 1 to Count inclusive.
				AV13GXV1 = 1;
				while ( AV13GXV1 <= AV11CacheRepository.gxTpr_Authentications.Count )
				{
					AV12AuthenticationType = AV11CacheRepository.gxTpr_Authentications.Item(AV13GXV1);
					// The input is trimmed and lowercased, but the stored Name is compared as it
					// stands, so a match needs the stored name already in that form; e.g. input "
					// MyIdp " matches only a stored "myidp".
					if ( StringUtil.StrCmp(AV12AuthenticationType.gxTpr_Name, StringUtil.Trim( StringUtil.Lower( AV8UserAutTypeName))) == 0 )
					{
						// Type is copied for any matching entry; only a type equal to "Saml20"
						// also gets the logout fields.
						AV9AutType.gxTpr_Type = AV12AuthenticationType.gxTpr_Type;
						if ( StringUtil.StrCmp(AV9AutType.gxTpr_Type, "Saml20") == 0 )
						{
							// The logout URL is the local site URL with "/saml/gam/signout"
							// appended, e.g. a site URL ending in "/app" becomes
							// ".../app/saml/gam/signout".
							AV9AutType.gxTpr_Logouturl = AV12AuthenticationType.gxTpr_Saml.gxTpr_Localsiteurl+"/saml/gam/signout";
							AV9AutType.gxTpr_Logoutendpoint = AV12AuthenticationType.gxTpr_Saml.gxTpr_Singlelogoutendpoint;
						}
						// The first matching entry wins; if none matches, the descriptor keeps its
						// initial empty values.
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
		private SdtAuthenticationTypeGenericSDT aP2_AutType ;
		private SdtCacheRepository AV11CacheRepository ;
		private SdtAuthenticationTypeGenericSDT AV9AutType ;
		private SdtCacheRepository_Authentication AV12AuthenticationType ;
	}

}
