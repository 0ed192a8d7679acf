/*
 * Fills an in-memory OAuth 2.0 authentication configuration object from the stored
 * authentication-type property rows of one repository. The caller supplies a repository id, a
 * token string and a configuration object. That object's Name, together with the other two inputs,
 * parameterizes two cursors that are read one after the other. The first cursor maps each property
 * id to a setting taken from the row's value column. The second maps ids to names taken from the
 * row's token column, sometimes with a value or flag beside them. Once both passes finish,
 * defaults are applied and include flags are derived by searching the collected parameter lists.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus;
using GeneXus.Application;
namespace GeneXus.Security.API
{
   /// <summary>
   /// One instance holds the inputs, row buffers and flags for a single load. ExecutePrivate
   /// mutates the shared AV13RepositoryAuth object throughout rather than building a new one, so
   /// every branch writes straight into the caller's configuration.
   /// </summary>
   public class gamloadrepositorycacheauthenticationoauth20 : GXProcedure
   {
      /// <summary>
      /// Repository id, passed as the first parameter of both cursors.
      /// </summary>
      private int AV14RepositoryID ;
      private int A1RepId ;
      /// <summary>
      /// Token string from the caller, passed as the third parameter of both cursors; nothing else
      /// reads it.
      /// </summary>
      private string AV8RepAutTypePropToken ;
      /// <summary>
      /// Copies of the current row's columns, refreshed from the one-element buffers on each
      /// iteration. The token column supplies parameter names in the second pass and is not used by
      /// the first pass.
      /// </summary>
      private string A752AutTypePropToken ;
      private string A344AutTypeName ;
      private string A341AutTypePropId ;
      private bool n343AutTypePropValue ;
      /// <summary>
      /// These flags record whether a row with the matching property id was read, so the
      /// post-processing can tell a missing row from one whose value is false. initialize leaves
      /// these flags untouched, so only a new instance is sure to start with them false.
      /// </summary>
      private bool AV10isAuthorizeOIDCUseDiscoveryURL ;
      private bool AV11isUserInfoHeader_Authorization_Include ;
      private bool AV19isUserInfoIncludeParameters ;
      private bool AV21isTokenRefreshToken_ClientSecret_Name ;
      private string A343AutTypePropValue ;
      /// <summary>
      /// Raw parameter lists from the Authorize-Parameters, Token-Parameters and
      /// UserInfo-Parameters rows. They are only searched for substrings after both cursors close,
      /// and initialize resets each to an empty string.
      /// </summary>
      private string AV9AuthorizeIncludeParameters ;
      private string AV15TokenIncludeParameters ;
      private string AV16UserInfoIncludeParameters ;
      /// <summary>
      /// Data stores looked up by name from the context in both constructors; the cursors in
      /// ExecutePrivate run through pr_default.
      /// </summary>
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// The configuration being filled. It is the caller's own instance, not a copy, so each
      /// assignment below is already visible to the caller before the reference is written back.
      /// </summary>
      private SdtCacheRepository_Authentication AV13RepositoryAuth ;
      /// <summary>
      /// Holder for the new object that executeUdp creates, so that it can be passed by ref to
      /// execute.
      /// </summary>
      private SdtCacheRepository_Authentication aP2_RepositoryAuth ;
      /// <summary>
      /// Provider built in initialize that runs cursor 0 and cursor 1 and writes each fetched row
      /// into the matching buffer arrays.
      /// </summary>
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// One-element buffers bound to cursor 0 in initialize; slot 0 holds the current row after
      /// execute or readNext.
      /// </summary>
      private string[] P00UK2_A752AutTypePropToken ;
      private string[] P00UK2_A344AutTypeName ;
      private int[] P00UK2_A1RepId ;
      private string[] P00UK2_A341AutTypePropId ;
      private string[] P00UK2_A343AutTypePropValue ;
      private bool[] P00UK2_n343AutTypePropValue ;
      /// <summary>
      /// One-element buffers bound to cursor 1, used the same way as the cursor 0 buffers above.
      /// </summary>
      private string[] P00UK3_A752AutTypePropToken ;
      private string[] P00UK3_A344AutTypeName ;
      private int[] P00UK3_A1RepId ;
      private string[] P00UK3_A341AutTypePropId ;
      private string[] P00UK3_A343AutTypePropValue ;
      private bool[] P00UK3_n343AutTypePropValue ;
      /// <summary>
      /// Scratch element for the user and role property lists. A fresh instance is created for
      /// every property row before it is added, so no two list entries share one object.
      /// </summary>
      private SdtPropertySimpleSDT AV12PropertySimpleSDT ;

      /// <summary>
      /// Standalone entry point: builds its own context, loads its data stores and sets IsMain, so
      /// that cleanup also closes this context's connections.
      /// </summary>
      public gamloadrepositorycacheauthenticationoauth20( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
         IsMain = true ;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Nested entry point that reuses the caller's context. IsMain is false, so cleanup leaves
      /// the shared connections open for the caller.
      /// </summary>
      public gamloadrepositorycacheauthenticationoauth20( IGxContext context )
      {
         this.context = context;
         IsMain = false ;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
      }

      /// <summary>
      /// Copies the inputs to fields, prepares the buffers and provider in initialize, then runs
      /// ExecutePrivate. The passed object must not be null, because ExecutePrivate reads its Name
      /// before any row is fetched and then writes into its Oauth20 parts. The same reference is
      /// written back to the ref argument afterward.
      /// </summary>
      public void execute( int aP0_RepositoryID ,
                           string aP1_RepAutTypePropToken ,
                           ref SdtCacheRepository_Authentication aP2_RepositoryAuth )
      {
         this.AV14RepositoryID = aP0_RepositoryID;
         this.AV8RepAutTypePropToken = aP1_RepAutTypePropToken;
         this.AV13RepositoryAuth = aP2_RepositoryAuth;
         // initialize must run before ExecutePrivate, because it creates pr_default and the row
         // buffers that both loops read.
         initialize();
         ExecutePrivate();
         aP2_RepositoryAuth=this.AV13RepositoryAuth;
      }

      /// <summary>
      /// Function-style wrapper: it passes a freshly constructed configuration object, so whatever
      /// Name that object starts with becomes the cursor parameter, and returns the filled object.
      /// </summary>
      public SdtCacheRepository_Authentication executeUdp( int aP0_RepositoryID ,
                                                           string aP1_RepAutTypePropToken )
      {
         aP2_RepositoryAuth = new SdtCacheRepository_Authentication(context);
         execute(aP0_RepositoryID, aP1_RepAutTypePropToken, ref aP2_RepositoryAuth);
         return AV13RepositoryAuth ;
      }

      /// <summary>
      /// Copies the inputs the same way execute does, but hands off to SubmitImpl instead of
      /// calling initialize and ExecutePrivate directly, then writes the reference back.
      /// </summary>
      public void executeSubmit( int aP0_RepositoryID ,
                                 string aP1_RepAutTypePropToken ,
                                 ref SdtCacheRepository_Authentication aP2_RepositoryAuth )
      {
         this.AV14RepositoryID = aP0_RepositoryID;
         this.AV8RepAutTypePropToken = aP1_RepAutTypePropToken;
         this.AV13RepositoryAuth = aP2_RepositoryAuth;
         SubmitImpl();
         aP2_RepositoryAuth=this.AV13RepositoryAuth;
      }

      /// <summary>
      /// Runs in three stages whose order matters. The first cursor sets direct values, the second
      /// sets names and paired values, and the final block derives defaults and include flags from
      /// what both left on the object. Within a cursor, a later row with the same id overwrites an
      /// earlier one. Where both cursors write the same setting, the second cursor's value stays.
      /// Rows whose id matches no branch are skipped.
      /// </summary>
      protected override void ExecutePrivate( )
      {
         /* Using cursor P00UK2 */
         pr_default.execute(0, new Object[] {AV14RepositoryID, AV13RepositoryAuth.gxTpr_Name, AV8RepAutTypePropToken});
         // Cursor 0 was opened just above with the repository id, the object's current Name and
         // the token; rows are read until its status becomes 101.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // Copy the current row out of the bound buffers. The branches below pick the target
            // setting by StrCmp equality on the property id.
            A752AutTypePropToken = P00UK2_A752AutTypePropToken[0];
            A344AutTypeName = P00UK2_A344AutTypeName[0];
            A1RepId = P00UK2_A1RepId[0];
            A341AutTypePropId = P00UK2_A341AutTypePropId[0];
            A343AutTypePropValue = P00UK2_A343AutTypePropValue[0];
            n343AutTypePropValue = P00UK2_n343AutTypePropValue[0];
            // Each branch matches one property id and writes the row's value. Flags are converted
            // with BooleanUtil.Val and numbers with NumberUtil.Val; strings are stored as read,
            // without trimming.
            if ( StringUtil.StrCmp(A341AutTypePropId, "SmallImageName") == 0 )
            {
               // Image names and Impersonate are settings on the top-level object, not on its
               // Oauth20 part.
               AV13RepositoryAuth.gxTpr_Smallimagename = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "BigImageName") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Bigimagename = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Impersonate") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Impersonate = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "RedirectURL_isCustom") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Redirecturl_iscustom = BooleanUtil.Val( A343AutTypePropValue);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "RedirectURL_AutocompleteVirtualDirectory") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Redirecturl_autocompletevirtualdirectory = BooleanUtil.Val( A343AutTypePropValue);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "RedirectToAuthenticate") == 0 )
            {
               // The flag is mirrored to the top-level object, and the need-username and
               // need-password flags are set to its opposite. A true value means no credentials
               // are asked for; a false value asks for both.
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Redirecttoauthenticate = BooleanUtil.Val( A343AutTypePropValue);
               if ( AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Redirecttoauthenticate )
               {
                  AV13RepositoryAuth.gxTpr_Redirtoauthenticate = AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Redirecttoauthenticate;
                  AV13RepositoryAuth.gxTpr_Needusername = false;
                  AV13RepositoryAuth.gxTpr_Needuserpassword = false;
               }
               else
               {
                  AV13RepositoryAuth.gxTpr_Redirtoauthenticate = AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Redirecttoauthenticate;
                  AV13RepositoryAuth.gxTpr_Needusername = true;
                  AV13RepositoryAuth.gxTpr_Needuserpassword = true;
               }
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Authorize-URL") == 0 )
            {
               // Authorize endpoint settings begin here; the URL and additional-parameter strings
               // are stored without trimming.
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Url = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Authorize-AdditionalParameters") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Additionalparameters = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Authorize-AdditionalParametersNativeSD") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Additionalparametersnativesd = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Authorize-PKCEEnable") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Pkceauthentication.gxTpr_Enable = BooleanUtil.Val( A343AutTypePropValue);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Authorize-PKCELenghtChallenge") == 0 )
            {
               // Parsed with '.' as the decimal separator, rounded to 18 places with banker's
               // rounding, then cast to short, which drops any fraction toward zero: '43.9' gives
               // 43. A value outside the short range makes the decimal-to-short cast throw
               // OverflowException. A result of 0 is replaced with 40 after both cursors.
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Pkceauthentication.gxTpr_Lenghtchallenge = (short)(Math.Round(NumberUtil.Val( A343AutTypePropValue, "."), 18, MidpointRounding.ToEven));
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Authorize-PKCEMethod") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Pkceauthentication.gxTpr_Method = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Authorize-OIDCProtocolEnable") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Openidconnectauthentication.gxTpr_Enable = BooleanUtil.Val( A343AutTypePropValue);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Authorize-OIDCValidIDToken") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Openidconnectauthentication.gxTpr_Valididtoken = BooleanUtil.Val( A343AutTypePropValue);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Authorize-OIDCIssuerURL") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Openidconnectauthentication.gxTpr_Issuerurl = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Authorize-OIDCUseDiscoveryURL") == 0 )
            {
               // Marks that the row existed, so that the discovery-URL default applied after the
               // loops does not override an explicit false.
               AV10isAuthorizeOIDCUseDiscoveryURL = true;
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Openidconnectauthentication.gxTpr_Usediscoveryurl = BooleanUtil.Val( A343AutTypePropValue);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Authorize-OIDCDiscoveryURL") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Openidconnectauthentication.gxTpr_Discoveryurl = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Authorize-OIDCCertificatePathFileName") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Openidconnectauthentication.gxTpr_Certificatepathfilename = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Authorize-OIDCAllowOnlyUserEmailVerified") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Openidconnectauthentication.gxTpr_Allowonlyuseremailverified = BooleanUtil.Val( A343AutTypePropValue);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Authorize-Parameters") == 0 )
            {
               // Kept only as a raw list. It is searched later for the client id, client secret,
               // redirect URL, response type, scope and state names to set the Authorize include
               // flags.
               AV9AuthorizeIncludeParameters = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Token-URL") == 0 )
            {
               // Token endpoint settings begin here; the URL and method strings are stored as
               // read.
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Url = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Token-Method") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Method = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Token-HeaderAuthenticationMethod") == 0 )
            {
               // Same numeric parsing as the PKCE challenge length. The second cursor can set this
               // setting again from its token column, and that later value stays.
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_authentication_method = (short)(Math.Round(NumberUtil.Val( A343AutTypePropValue, "."), 18, MidpointRounding.ToEven));
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Token-HeaderAuthenticationRealm") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_authentication_realm = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Token-AdditionalParameters") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Additionalparameters = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Token-Parameters") == 0 )
            {
               // Raw list, searched later for the words HeaderAuthentication and
               // AuthorizationBasic and for several parameter names to set the Token include
               // flags.
               AV15TokenIncludeParameters = A343AutTypePropValue;
            }
            else if ( ( StringUtil.StrCmp(A341AutTypePropId, "Token-AutovalidateExternalTokenAndRefresh") == 0 ) || ( StringUtil.StrCmp(A341AutTypePropId, "Token-AutovalidateExternalTokenAndRefres") == 0 ) )
            {
               // The condition above accepts either the full id or the same id without its final
               // letter; both set this one setting.
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Autovalidateexternaltokenandrefresh = BooleanUtil.Val( A343AutTypePropValue);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Token-RefreshToken_URL") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Refreshtoken_url = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfo-URL") == 0 )
            {
               // UserInfo endpoint settings begin here. Most of them can be refined later by the
               // second cursor or by the UserInfo-Parameters block.
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Url = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfo-Method") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Method = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfo-Header_Authorization_Include") == 0 )
            {
               // Recorded so that the post-processing default of true applies only when no such
               // row exists.
               AV11isUserInfoHeader_Authorization_Include = true;
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Header_authorization_include = BooleanUtil.Val( A343AutTypePropValue);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfo-URI_UserID_Include") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Uri_userid_include = BooleanUtil.Val( A343AutTypePropValue);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfo-Header_UserID_Include") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Header_userid_include = BooleanUtil.Val( A343AutTypePropValue);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfo-AdditionalParameters") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Additionalparameters = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserEmail_Name") == 0 )
            {
               // The second cursor's UserInfoRes-UserEmail row writes this same setting from its
               // token column and, being read later, wins. The same holds for the other
               // UserInfoRes _Name ids in this pass.
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuseremail_name = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserVerifiedEmail_Name") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserverifiedemail_name = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserExternalId_Name") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserexternalid_name = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserName_Name") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseusername_name = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserFirstName_Name") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserfirstname_name = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserGender_Name") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseusergender_name = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserGender_Values") == 0 )
            {
               // The second cursor's UserInfoRes-UserGender row also writes the gender values, and
               // its value then stays.
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseusergender_values = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserBirthday_Name") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserbirthday_name = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserURLImage_Name") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserurlimage_name = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserURLProfile_Name") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserurlprofile_name = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserLanguage_Name") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserlanguage_name = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserTimeZone_Name") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseusertimezone_name = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-ErrorDescription_Name") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseerrordescription_name = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfo-Parameters") == 0 )
            {
               // This flag gates the whole UserInfo include block after the loops; without this
               // row, none of those flags is touched there.
               AV19isUserInfoIncludeParameters = true;
               AV16UserInfoIncludeParameters = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserRoles-URL") == 0 )
            {
               // Role endpoint settings. Unlike UserInfo, none of these receive defaults or
               // derived flags after the loops.
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Roles.gxTpr_Url = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserRoles-Method") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Roles.gxTpr_Method = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserRoles-Header_Authorization_Include") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Roles.gxTpr_Header_authorization_include = BooleanUtil.Val( A343AutTypePropValue);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserRoles-URI_UserID_Include") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Roles.gxTpr_Uri_userid_include = BooleanUtil.Val( A343AutTypePropValue);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserRoles-Header_UserID_Include") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Roles.gxTpr_Header_userid_include = BooleanUtil.Val( A343AutTypePropValue);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserRoles-AdditionalParameters") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Roles.gxTpr_Additionalparameters = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserRolesRes-ErrorDescription_Name") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Roles.gxTpr_Responseerrordescription_name = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserRolesRes-RoleExternalID_Name") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Roles.gxTpr_Responserole_externalid_name = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Signout-SLOEnable") == 0 )
            {
               // Sign-out settings: this pass sets the URL, method, flags and redirect value,
               // while the second pass sets the header and the parameter names.
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Signout.gxTpr_Sloenable = BooleanUtil.Val( A343AutTypePropValue);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Signout-URL") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Signout.gxTpr_Url = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Signout-Method") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Signout.gxTpr_Method = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Signout-Header_Authorization_Include") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Signout.gxTpr_Header_authorization_include = BooleanUtil.Val( A343AutTypePropValue);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Signout-URI_UserID_Include") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Signout.gxTpr_Uri_userid_include = BooleanUtil.Val( A343AutTypePropValue);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Signout-Header_UserID_Include") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Signout.gxTpr_Header_userid_include = BooleanUtil.Val( A343AutTypePropValue);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Signout-RedirectURL_Value") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Signout.gxTpr_Redirecturl_value = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Signout-AdditionalParameters") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Signout.gxTpr_Additionalparameters = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "SignoutRes-ErrorDescription_Name") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Signout.gxTpr_Responseerrordescription_name = A343AutTypePropValue;
            }
            // Advance to the next row; the buffers at slot 0 are overwritten.
            pr_default.readNext(0);
         }
         // Cursor 0 is closed before cursor 1 opens; both run through the same provider.
         pr_default.close(0);
         /* Using cursor P00UK3 */
         pr_default.execute(1, new Object[] {AV14RepositoryID, AV13RepositoryAuth.gxTpr_Name, AV8RepAutTypePropToken});
         // Second pass, cursor 1, with the same three parameters. Here the token column usually
         // carries a parameter name and the value column carries its value.
         while ( (pr_default.getStatus(1) != 101) )
         {
            A752AutTypePropToken = P00UK3_A752AutTypePropToken[0];
            A344AutTypeName = P00UK3_A344AutTypeName[0];
            A1RepId = P00UK3_A1RepId[0];
            A341AutTypePropId = P00UK3_A341AutTypePropId[0];
            A343AutTypePropValue = P00UK3_A343AutTypePropValue[0];
            n343AutTypePropValue = P00UK3_n343AutTypePropValue[0];
            // Names are trimmed with StringUtil.Trim, while values are stored untouched. The
            // trimmed names are what the include-flag searches look for after the loops.
            if ( StringUtil.StrCmp(A341AutTypePropId, "ClientId") == 0 )
            {
               // The ClientId, ClientSecret and RedirectURL names set here are tested against the
               // Authorize, Token and UserInfo parameter lists at the end.
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientid_name = StringUtil.Trim( A752AutTypePropToken);
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientid_value = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "ClientSecret") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientsecret_name = StringUtil.Trim( A752AutTypePropToken);
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientsecret_value = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "RedirectURL") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Redirecturl_name = StringUtil.Trim( A752AutTypePropToken);
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Redirecturl_value = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Authorize-ResponseType") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responsetype_name = StringUtil.Trim( A752AutTypePropToken);
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responsetype_value = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Authorize-Scope") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_name = StringUtil.Trim( A752AutTypePropToken);
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_value = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Authorize-State") == 0 )
            {
               // For state and the two Authorize response ids, only the name is taken and the
               // row's value is ignored.
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_State_name = StringUtil.Trim( A752AutTypePropToken);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "AuthorizeResp-AccessCode") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responseaccesscode_name = StringUtil.Trim( A752AutTypePropToken);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "AuthorizeResp-ErrorDescription") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responseerrordescription_name = StringUtil.Trim( A752AutTypePropToken);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Token-Header") == 0 )
            {
               // Token-Header stores a header key and value as a pair; the UserInfo, UserRoles and
               // Signout headers follow the same pattern.
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_key = StringUtil.Trim( A752AutTypePropToken);
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_value = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Token-HeaderAuthenticationMethod") == 0 )
            {
               // Here the number is parsed from the token column rather than the value column,
               // with the same rounding and short cast as in the first pass.
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_authentication_method = (short)(Math.Round(NumberUtil.Val( A752AutTypePropToken, "."), 18, MidpointRounding.ToEven));
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Token-HeaderAuthenticationRealm") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_authentication_realm = StringUtil.Trim( A752AutTypePropToken);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Token-GrantType") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_name = StringUtil.Trim( A752AutTypePropToken);
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_value = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Token-RefreshToken_ClientSecret_Name") == 0 )
            {
               // Recorded so that the post-processing copy from the Token client-secret flag does
               // not override this explicit setting.
               AV21isTokenRefreshToken_ClientSecret_Name = true;
               // The flag comes from the trimmed token column, not from the value.
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Refreshtoken_clientsecret_include = BooleanUtil.Val( StringUtil.Trim( A752AutTypePropToken));
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "TokenRes-AccessToken") == 0 )
            {
               // Response field names for the token call. The access token and user id names are
               // reused later in the UserInfo include tests and in the user-id fallback.
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseaccesstoken_name = StringUtil.Trim( A752AutTypePropToken);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "TokenRes-TokenType") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responsetokentype_name = StringUtil.Trim( A752AutTypePropToken);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "TokenRes-ExpiresIn") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseexpiresin_name = StringUtil.Trim( A752AutTypePropToken);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "TokenRes-Scope") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responsescope_name = StringUtil.Trim( A752AutTypePropToken);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "TokenRes-ErrorDescription") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseerrordescription_name = StringUtil.Trim( A752AutTypePropToken);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "TokenRes-UserId") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseuserid_name = StringUtil.Trim( A752AutTypePropToken);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "TokenRes-RefreshToken") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responserefreshtoken_name = StringUtil.Trim( A752AutTypePropToken);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfo-Header") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Header_key = StringUtil.Trim( A752AutTypePropToken);
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Header_value = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfo-AccessToken_Name") == 0 )
            {
               // For these _Name ids the columns swap roles: the token column holds the include
               // flag and the value column the parameter name. The UserInfo-Parameters block at
               // the end can later force these flags to true, never to false.
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Accesstoken_include = BooleanUtil.Val( StringUtil.Trim( A752AutTypePropToken));
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Accesstoken_name = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfo-ClientId_Name") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Clientid_include = BooleanUtil.Val( StringUtil.Trim( A752AutTypePropToken));
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Clientid_name = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfo-ClientSecret_Name") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Clientsecret_include = BooleanUtil.Val( StringUtil.Trim( A752AutTypePropToken));
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Clientsecret_name = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfo-UserID_Name") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Userid_include = BooleanUtil.Val( StringUtil.Trim( A752AutTypePropToken));
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Userid_name = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserLastName_Name") == 0 )
            {
               // UserLastName_Name reads the flag from the token and the name from the value,
               // while UserLastName below does the reverse; whichever row the cursor returns later
               // wins.
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserlastname_generateautomatic = BooleanUtil.Val( StringUtil.Trim( A752AutTypePropToken));
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserlastname_name = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserProperty") == 0 )
            {
               // A new element is created for each row. The id is lowercased and then trimmed, so
               // a token ' Phone ' is stored as 'phone'. Rows with duplicate ids are all appended,
               // not merged.
               AV12PropertySimpleSDT = new SdtPropertySimpleSDT(context);
               AV12PropertySimpleSDT.gxTpr_Id = StringUtil.Trim( StringUtil.Lower( A752AutTypePropToken));
               AV12PropertySimpleSDT.gxTpr_Value = A343AutTypePropValue;
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserproperties.Add(AV12PropertySimpleSDT, 0);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserEmail") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuseremail_name = StringUtil.Trim( A752AutTypePropToken);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserVerifiedEmail") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserverifiedemail_name = StringUtil.Trim( A752AutTypePropToken);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserExternalId") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserexternalid_name = StringUtil.Trim( A752AutTypePropToken);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserName") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseusername_name = StringUtil.Trim( A752AutTypePropToken);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserFirstName") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserfirstname_name = StringUtil.Trim( A752AutTypePropToken);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserLastName") == 0 )
            {
               // Reverse of the _Name variant: the flag comes from the value column and the name
               // from the trimmed token.
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserlastname_generateautomatic = BooleanUtil.Val( A343AutTypePropValue);
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserlastname_name = StringUtil.Trim( A752AutTypePropToken);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserGender") == 0 )
            {
               // Sets both the gender name and its values, overwriting what the first cursor's
               // UserInfoRes-UserGender_Values row stored.
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseusergender_name = StringUtil.Trim( A752AutTypePropToken);
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseusergender_values = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserBirthday") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserbirthday_name = StringUtil.Trim( A752AutTypePropToken);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserURLImage") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserurlimage_name = StringUtil.Trim( A752AutTypePropToken);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserURLProfile") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserurlprofile_name = StringUtil.Trim( A752AutTypePropToken);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserLanguage") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseuserlanguage_name = StringUtil.Trim( A752AutTypePropToken);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-UserTimeZone") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseusertimezone_name = StringUtil.Trim( A752AutTypePropToken);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserInfoRes-ErrorDescription") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Responseerrordescription_name = StringUtil.Trim( A752AutTypePropToken);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserRoles-Header") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Roles.gxTpr_Header_key = StringUtil.Trim( A752AutTypePropToken);
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Roles.gxTpr_Header_value = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserRoles-AccessToken_Name") == 0 )
            {
               // Same column swap as the UserInfo _Name ids: the flag comes from the token and the
               // name from the value.
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Roles.gxTpr_Accesstoken_include = BooleanUtil.Val( StringUtil.Trim( A752AutTypePropToken));
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Roles.gxTpr_Accesstoken_name = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserRoles-ClientId_Name") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Roles.gxTpr_Clientid_include = BooleanUtil.Val( StringUtil.Trim( A752AutTypePropToken));
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Roles.gxTpr_Clientid_name = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserRoles-ClientSecret_Name") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Roles.gxTpr_Clientsecret_include = BooleanUtil.Val( StringUtil.Trim( A752AutTypePropToken));
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Roles.gxTpr_Clientsecret_name = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserRoles-UserID_Name") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Roles.gxTpr_Userid_include = BooleanUtil.Val( StringUtil.Trim( A752AutTypePropToken));
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Roles.gxTpr_Userid_name = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "UserRolesRes-RoleProperty") == 0 )
            {
               // Built the same way as the user property entries, but appended to the roles'
               // response property list.
               AV12PropertySimpleSDT = new SdtPropertySimpleSDT(context);
               AV12PropertySimpleSDT.gxTpr_Id = StringUtil.Trim( StringUtil.Lower( A752AutTypePropToken));
               AV12PropertySimpleSDT.gxTpr_Value = A343AutTypePropValue;
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Roles.gxTpr_Responseroleproperties.Add(AV12PropertySimpleSDT, 0);
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Signout-Header") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Signout.gxTpr_Header_key = StringUtil.Trim( A752AutTypePropToken);
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Signout.gxTpr_Header_value = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Signout-AccessToken_Name") == 0 )
            {
               // The Signout include flags come only from these rows; no step after the loops
               // changes them.
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Signout.gxTpr_Accesstoken_include = BooleanUtil.Val( StringUtil.Trim( A752AutTypePropToken));
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Signout.gxTpr_Accesstoken_name = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Signout-ClientId_Name") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Signout.gxTpr_Clientid_include = BooleanUtil.Val( StringUtil.Trim( A752AutTypePropToken));
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Signout.gxTpr_Clientid_name = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Signout-ClientSecret_Name") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Signout.gxTpr_Clientsecret_include = BooleanUtil.Val( StringUtil.Trim( A752AutTypePropToken));
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Signout.gxTpr_Clientsecret_name = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Signout-State_Name") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Signout.gxTpr_State_include = BooleanUtil.Val( StringUtil.Trim( A752AutTypePropToken));
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Signout.gxTpr_State_name = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Signout-UserID_Name") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Signout.gxTpr_Userid_include = BooleanUtil.Val( StringUtil.Trim( A752AutTypePropToken));
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Signout.gxTpr_Userid_name = A343AutTypePropValue;
            }
            else if ( StringUtil.StrCmp(A341AutTypePropId, "Signout-RedirectURL_Name") == 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Signout.gxTpr_Redirecturl_include = BooleanUtil.Val( StringUtil.Trim( A752AutTypePropToken));
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Signout.gxTpr_Redirecturl_name = A343AutTypePropValue;
            }
            // Advance cursor 1; slot 0 of its buffers now holds the next row.
            pr_default.readNext(1);
         }
         // Both cursors are closed at this point, so everything below works only on the filled
         // object and the collected lists.
         pr_default.close(1);
         // Default: include the Authorization header for user info when no
         // UserInfo-Header_Authorization_Include row was read. An explicit false from such a row
         // is kept.
         if ( ! AV11isUserInfoHeader_Authorization_Include )
         {
            AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Header_authorization_include = true;
         }
         // Fallback: an empty or blank UserInfo user-id name takes the token response user-id
         // name, so both passes must have finished before this check.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Userid_name)) )
         {
            AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Userid_name = AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseuserid_name;
         }
         // Each Authorize include flag is set only when its name is non-blank, using a plain
         // substring test against the Authorize list; a StringSearch result above 0 means found.
         // For example, the list 'client_id,scope' with scope name 'scope' gives true. A name
         // contained in a longer listed name also counts as found, and a blank name leaves the
         // flag unchanged.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responsetype_name)) )
         {
            if ( StringUtil.StringSearch( AV9AuthorizeIncludeParameters, AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responsetype_name, 1) > 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responsetype_include = true;
            }
            else
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responsetype_include = false;
            }
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_name)) )
         {
            if ( StringUtil.StringSearch( AV9AuthorizeIncludeParameters, AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_name, 1) > 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_include = true;
            }
            else
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Scope_include = false;
            }
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_State_name)) )
         {
            if ( StringUtil.StringSearch( AV9AuthorizeIncludeParameters, AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_State_name, 1) > 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_State_include = true;
            }
            else
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_State_include = false;
            }
         }
         // The client id, client secret and redirect names live on the Oauth20 part itself, but
         // the flags set from them here are the Authorize copies. The Token and UserInfo blocks
         // below test the same names against their own lists.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientid_name)) )
         {
            if ( StringUtil.StringSearch( AV9AuthorizeIncludeParameters, AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientid_name, 1) > 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Clientid_include = true;
            }
            else
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Clientid_include = false;
            }
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientsecret_name)) )
         {
            if ( StringUtil.StringSearch( AV9AuthorizeIncludeParameters, AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientsecret_name, 1) > 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Clientsecret_include = true;
            }
            else
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Clientsecret_include = false;
            }
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Redirecturl_name)) )
         {
            if ( StringUtil.StringSearch( AV9AuthorizeIncludeParameters, AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Redirecturl_name, 1) > 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Redirecturl_include = true;
            }
            else
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Redirecturl_include = false;
            }
         }
         // PKCE defaults: a challenge length of 0, whether the row was absent or parsed as 0,
         // becomes 40, and a blank method becomes 'S256'.
         if ( 0 == AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Pkceauthentication.gxTpr_Lenghtchallenge )
         {
            AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Pkceauthentication.gxTpr_Lenghtchallenge = 40;
         }
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Pkceauthentication.gxTpr_Method)) )
         {
            AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Pkceauthentication.gxTpr_Method = "S256";
         }
         // Turn discovery on when a discovery URL is present but no UseDiscoveryURL row was read.
         // If that row was read, its value is kept even when false.
         if ( ! AV10isAuthorizeOIDCUseDiscoveryURL && ! String.IsNullOrEmpty(StringUtil.RTrim( AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Openidconnectauthentication.gxTpr_Discoveryurl)) )
         {
            AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Openidconnectauthentication.gxTpr_Usediscoveryurl = true;
         }
         // These two flags depend only on fixed words in the Token list and are always
         // overwritten, unlike the name-based flags. An empty list sets both to false.
         if ( StringUtil.StringSearch( AV15TokenIncludeParameters, "HeaderAuthentication", 1) > 0 )
         {
            AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_authentication_include = true;
         }
         else
         {
            AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_authentication_include = false;
         }
         if ( StringUtil.StringSearch( AV15TokenIncludeParameters, "AuthorizationBasic", 1) > 0 )
         {
            AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_authorizationbasic_include = true;
         }
         else
         {
            AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Header_authorizationbasic_include = false;
         }
         // The grant type and access code flags follow the same non-blank-name rule. The access
         // code name comes from the Authorize response settings but is looked up in the Token
         // list.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_name)) )
         {
            if ( StringUtil.StringSearch( AV15TokenIncludeParameters, AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_name, 1) > 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_include = true;
            }
            else
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Granttype_include = false;
            }
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responseaccesscode_name)) )
         {
            if ( StringUtil.StringSearch( AV15TokenIncludeParameters, AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Responseaccesscode_name, 1) > 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Accesscode_include = true;
            }
            else
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Accesscode_include = false;
            }
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientid_name)) )
         {
            if ( StringUtil.StringSearch( AV15TokenIncludeParameters, AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientid_name, 1) > 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Clientid_include = true;
            }
            else
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Clientid_include = false;
            }
         }
         // When the client secret name is blank, the refresh-token flag is forced to false, even
         // if a RefreshToken_ClientSecret_Name row set it. Otherwise the flag copies the Token
         // client-secret flag, unless such a row was read.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientsecret_name)) )
         {
            if ( StringUtil.StringSearch( AV15TokenIncludeParameters, AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientsecret_name, 1) > 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Clientsecret_include = true;
            }
            else
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Clientsecret_include = false;
            }
            if ( ! AV21isTokenRefreshToken_ClientSecret_Name )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Refreshtoken_clientsecret_include = AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Clientsecret_include;
            }
         }
         else
         {
            AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Refreshtoken_clientsecret_include = false;
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Redirecturl_name)) )
         {
            if ( StringUtil.StringSearch( AV15TokenIncludeParameters, AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Redirecturl_name, 1) > 0 )
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Redirecturl_include = true;
            }
            else
            {
               AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Redirecturl_include = false;
            }
         }
         // The UserInfo flags are only ever raised to true here, never cleared, so a flag set true
         // by the second cursor stays true even when its name is missing from the list. For
         // example, the list 'access_token' with access token name 'access_token' sets the access
         // token flag.
         if ( AV19isUserInfoIncludeParameters )
         {
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseaccesstoken_name)) )
            {
               if ( StringUtil.StringSearch( AV16UserInfoIncludeParameters, AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseaccesstoken_name, 1) > 0 )
               {
                  AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Accesstoken_include = true;
               }
            }
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientid_name)) )
            {
               if ( StringUtil.StringSearch( AV16UserInfoIncludeParameters, AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientid_name, 1) > 0 )
               {
                  AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Clientid_include = true;
               }
            }
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientsecret_name)) )
            {
               if ( StringUtil.StringSearch( AV16UserInfoIncludeParameters, AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Clientsecret_name, 1) > 0 )
               {
                  AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Clientsecret_include = true;
               }
            }
            // Tested with the token response user-id name, not with the UserInfo user-id name that
            // the fallback above may have filled.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseuserid_name)) )
            {
               if ( StringUtil.StringSearch( AV16UserInfoIncludeParameters, AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Token.gxTpr_Responseuserid_name, 1) > 0 )
               {
                  AV13RepositoryAuth.gxTpr_Oauth20.gxTpr_Userinfo.gxTpr_Userid_include = true;
               }
            }
         }
         // The object is fully filled at this point; the cursors are closed and the procedure is
         // ended.
         cleanup();
      }

      /// <summary>
      /// Closes the cursors, closes the context's connections only for a standalone instance, then
      /// calls ExitApp.
      /// </summary>
      public override void cleanup( )
      {
         CloseCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      /// <summary>
      /// Creates the one-element row buffers and resets the row copies and the three parameter
      /// lists to empty strings. It then builds pr_default with the cursor 0 buffers first and the
      /// cursor 1 buffers second, so that the indexes 0 and 1 used in ExecutePrivate reach the
      /// matching buffers.
      /// </summary>
      public override void initialize( )
      {
         P00UK2_A752AutTypePropToken = new string[] {""} ;
         P00UK2_A344AutTypeName = new string[] {""} ;
         P00UK2_A1RepId = new int[1] ;
         P00UK2_A341AutTypePropId = new string[] {""} ;
         P00UK2_A343AutTypePropValue = new string[] {""} ;
         P00UK2_n343AutTypePropValue = new bool[] {false} ;
         A752AutTypePropToken = "";
         A344AutTypeName = "";
         A341AutTypePropId = "";
         A343AutTypePropValue = "";
         AV9AuthorizeIncludeParameters = "";
         AV15TokenIncludeParameters = "";
         AV16UserInfoIncludeParameters = "";
         P00UK3_A752AutTypePropToken = new string[] {""} ;
         P00UK3_A344AutTypeName = new string[] {""} ;
         P00UK3_A1RepId = new int[1] ;
         P00UK3_A341AutTypePropId = new string[] {""} ;
         P00UK3_A343AutTypePropValue = new string[] {""} ;
         P00UK3_n343AutTypePropValue = new bool[] {false} ;
         AV12PropertySimpleSDT = new SdtPropertySimpleSDT(context);
         // Each inner array lists one cursor's output buffers; the provider fills them on execute
         // and readNext, and the loops read slot 0 of each.
         pr_default = new DataStoreProvider(context, new gamloadrepositorycacheauthenticationoauth20__default(),
            new Object[][] {
                new Object[] {
               P00UK2_A752AutTypePropToken, P00UK2_A344AutTypeName, P00UK2_A1RepId, P00UK2_A341AutTypePropId, P00UK2_A343AutTypePropValue, P00UK2_n343AutTypePropValue
               }
               , new Object[] {
               P00UK3_A752AutTypePropToken, P00UK3_A344AutTypeName, P00UK3_A1RepId, P00UK3_A341AutTypePropId, P00UK3_A343AutTypePropValue, P00UK3_n343AutTypePropValue
               }
            }
         );
      }

   }

}
