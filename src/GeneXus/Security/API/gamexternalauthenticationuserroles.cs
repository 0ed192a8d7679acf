/*
 * Fetches a user's roles from an external identity provider over HTTP and turns the JSON reply
 * into a collection of role SDTs, each holding an external id and optional properties. The execute
 * entry points copy their arguments into fields. ExecutePrivate then builds the request from the
 * AuthenticationExternalUserRolesSDT settings (headers, a URL placeholder, and form variables for
 * POST or a query string for other methods), sends it and parses the answer. S111 and S121 share
 * state with ExecutePrivate through fields: S111 looks for an error label in the response and
 * leaves its value for S121, which turns it into an ErrorSDT. Debug traces are written only when
 * the cache repository enables tracing and the log is at debug level.
 */
using System;
using GeneXus.Application;
using GeneXus.Core.genexus.common;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.PreparedStatement;
using GeneXus.Http.Client;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
   /// <summary>
   /// Procedure whose working state lives entirely in instance fields, so the request settings,
   /// HTTP client, response text and results are shared by ExecutePrivate and its subroutines
   /// instead of being passed between them.
   /// </summary>
   public class gamexternalauthenticationuserroles : GXProcedure
   {
      /// <summary>
      /// Standalone use: creates and owns a new context and loads its data stores. IsMain = true
      /// makes cleanup close that context's connections when the run ends.
      /// </summary>
      public gamexternalauthenticationuserroles( )
			{
            context = new GxContext( );
            DataStoreUtil.LoadDataStores( context);
            IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Nested use: runs inside the caller's context. IsMain = false keeps cleanup from closing
		/// connections the caller still needs.
		/// </summary>
		public gamexternalauthenticationuserroles( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// Synchronous entry point. The roles collection is passed by ref because it is handed back
		/// changed. On a successful, error-free reply it is replaced by a new collection. On an
		/// error path the collection the caller passed in comes back as it was, and the reasons are
		/// returned in aP5_Errors.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_TraceTXT ,
                           SdtGAMExternalAuthenticationServiceSDT aP2_GAMExternalAuthenticationService ,
                           SdtAuthenticationExternalUserRolesSDT aP3_AuthenticationExternalUserRoles ,
                           ref GXBaseCollection<SdtGAMExternalAuthenticationUserRoleSDT> aP4_GAMExternalAuthenticationUserRoles ,
                           out GXBaseCollection<SdtErrorSDT> aP5_Errors )
		{
			this.AV9CacheRepository = aP0_CacheRepository;
			this.AV30TraceTXT = aP1_TraceTXT;
			this.AV14GAMExternalAuthenticationService = aP2_GAMExternalAuthenticationService;
			this.AV8AuthenticationExternalUserRoles = aP3_AuthenticationExternalUserRoles;
			this.AV15GAMExternalAuthenticationUserRoles = aP4_GAMExternalAuthenticationUserRoles;
			// A fresh error list per call, so errors from an earlier run on the same instance are
			// not returned again.
			this.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			// initialize resets every working field (URL, parameters, authorization tag, response)
			// to empty before ExecutePrivate starts appending to them.
			initialize();
			ExecutePrivate();
			// Copies the results back after ExecutePrivate, because that method may have swapped
			// the roles field for a new collection.
			aP4_GAMExternalAuthenticationUserRoles=this.AV15GAMExternalAuthenticationUserRoles;
			aP5_Errors=this.AV12Errors;
		}

		/// <summary>
		/// Convenience form that returns the error list instead of using an out parameter. The out
		/// argument of execute is bound to the aP5_Errors field, and the same list is then returned
		/// through AV12Errors.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                        string aP1_TraceTXT ,
                                                        SdtGAMExternalAuthenticationServiceSDT aP2_GAMExternalAuthenticationService ,
                                                        SdtAuthenticationExternalUserRolesSDT aP3_AuthenticationExternalUserRoles ,
                                                        ref GXBaseCollection<SdtGAMExternalAuthenticationUserRoleSDT> aP4_GAMExternalAuthenticationUserRoles )
		{
			execute(aP0_CacheRepository, aP1_TraceTXT, aP2_GAMExternalAuthenticationService, aP3_AuthenticationExternalUserRoles, ref aP4_GAMExternalAuthenticationUserRoles, out aP5_Errors);
			return AV12Errors ;
		}

      /// <summary>
      /// Submit variant: it stores the arguments like execute but hands the run to SubmitImpl, and
      /// copies the fields back into the ref and out parameters once SubmitImpl returns.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 string aP1_TraceTXT ,
                                 SdtGAMExternalAuthenticationServiceSDT aP2_GAMExternalAuthenticationService ,
                                 SdtAuthenticationExternalUserRolesSDT aP3_AuthenticationExternalUserRoles ,
                                 ref GXBaseCollection<SdtGAMExternalAuthenticationUserRoleSDT> aP4_GAMExternalAuthenticationUserRoles ,
                                 out GXBaseCollection<SdtErrorSDT> aP5_Errors )
      {
         this.AV9CacheRepository = aP0_CacheRepository;
         this.AV30TraceTXT = aP1_TraceTXT;
         this.AV14GAMExternalAuthenticationService = aP2_GAMExternalAuthenticationService;
         this.AV8AuthenticationExternalUserRoles = aP3_AuthenticationExternalUserRoles;
         this.AV15GAMExternalAuthenticationUserRoles = aP4_GAMExternalAuthenticationUserRoles;
         this.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         SubmitImpl();
         aP4_GAMExternalAuthenticationUserRoles=this.AV15GAMExternalAuthenticationUserRoles;
         aP5_Errors=this.AV12Errors;
      }

		/// <summary>
		/// Builds, sends and parses the role request. Tracing is gated twice, first by the
		/// repository's Enabletracing flag and then by the logger's debug level, so
		/// SdtGAMDictionary snapshots are built only when they will actually be written.
		/// </summary>
		protected override void ExecutePrivate( )
		{
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            if ( new SdtLog(context).isdebugenabled( ) )
            {
               AV33GAMDictionary = new SdtGAMDictionary(context);
               AV33GAMDictionary.set("GAMExternalAuthenticationService", AV14GAMExternalAuthenticationService);
               AV33GAMDictionary.set("AuthenticationExternalUserRoles", AV8AuthenticationExternalUserRoles);
               new SdtLog(context).write( "Start_Method", "$genexus.security.api."+AV34Pgmname, 5, AV33GAMDictionary.tojsonstring());
            }
         }
         AV17httpClient = new GxHttpClient( context);
         // The URL is copied into a working field because the user-id placeholder and the query
         // string are applied to the copy, leaving the configuration SDT unchanged.
         AV19IDPUserRolesURL = AV8AuthenticationExternalUserRoles.gxTpr_Url;
         // A custom header is added only when its value is non-blank after right-trimming. A key
         // with an empty value is skipped entirely.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV8AuthenticationExternalUserRoles.gxTpr_Header_value)) )
         {
            if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
            {
               if ( new SdtLog(context).isdebugenabled( ) )
               {
                  AV33GAMDictionary = new SdtGAMDictionary(context);
                  AV33GAMDictionary.set(AV8AuthenticationExternalUserRoles.gxTpr_Header_key, AV8AuthenticationExternalUserRoles.gxTpr_Header_value);
                  new SdtLog(context).write( "Add-Header"+AV30TraceTXT, "$genexus.security.api."+AV34Pgmname, 5, AV33GAMDictionary.tojsonstring());
               }
            }
            AV17httpClient.AddHeader(AV8AuthenticationExternalUserRoles.gxTpr_Header_key, AV8AuthenticationExternalUserRoles.gxTpr_Header_value);
         }
         // AV29TagAuthorization starts empty after initialize, so the Authorization header carries
         // the trimmed external token alone, with no scheme prefix added here. The trace masks it
         // as asterisks.
         if ( AV8AuthenticationExternalUserRoles.gxTpr_Header_authorization_include )
         {
            AV29TagAuthorization += StringUtil.Trim( AV14GAMExternalAuthenticationService.gxTpr_Externaltoken);
            if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
            {
               if ( new SdtLog(context).isdebugenabled( ) )
               {
                  AV33GAMDictionary = new SdtGAMDictionary(context);
                  AV33GAMDictionary.set("Authorization", "********");
                  new SdtLog(context).write( "Add-Authorization"+AV30TraceTXT, "$genexus.security.api."+AV34Pgmname, 5, AV33GAMDictionary.tojsonstring());
               }
            }
            AV17httpClient.AddHeader("Authorization", AV29TagAuthorization);
         }
         if ( AV8AuthenticationExternalUserRoles.gxTpr_Header_userid_include )
         {
            if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
            {
               if ( new SdtLog(context).isdebugenabled( ) )
               {
                  AV33GAMDictionary = new SdtGAMDictionary(context);
                  AV33GAMDictionary.set(AV8AuthenticationExternalUserRoles.gxTpr_Userid_name, AV14GAMExternalAuthenticationService.gxTpr_Userexternalid);
                  new SdtLog(context).write( "Add-Header"+AV30TraceTXT, "$genexus.security.api."+AV34Pgmname, 5, AV33GAMDictionary.tojsonstring());
               }
            }
            AV17httpClient.AddHeader(AV8AuthenticationExternalUserRoles.gxTpr_Userid_name, AV14GAMExternalAuthenticationService.gxTpr_Userexternalid);
         }
         // Placeholder substitution in the URL. For example, if Userid_name is "user", the URL
         // "api/$user/roles" becomes "api/42/roles" for external id 42. If "$user" does not occur
         // in the URL, it is left unchanged. StringSearch returns a position greater than zero
         // only when the text is found.
         if ( AV8AuthenticationExternalUserRoles.gxTpr_Uri_userid_include )
         {
            AV32VarUserID = "$" + AV8AuthenticationExternalUserRoles.gxTpr_Userid_name;
            if ( StringUtil.StringSearch( AV19IDPUserRolesURL, AV32VarUserID, 1) > 0 )
            {
               AV19IDPUserRolesURL = StringUtil.StringReplace( AV19IDPUserRolesURL, AV32VarUserID, AV14GAMExternalAuthenticationService.gxTpr_Userexternalid);
            }
         }
         // The method string is compared exactly, so only "POST" sends the values as form
         // variables. Any other value, including a lower-case "post", takes the query-string
         // branch.
         if ( StringUtil.StrCmp(AV8AuthenticationExternalUserRoles.gxTpr_Method, "POST") == 0 )
         {
            // For POST, each enabled value goes into the body under its configured name. The
            // traces mask the access token and the client secret, but show the client id and the
            // user id.
            if ( AV8AuthenticationExternalUserRoles.gxTpr_Accesstoken_include )
            {
               if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  if ( new SdtLog(context).isdebugenabled( ) )
                  {
                     AV33GAMDictionary = new SdtGAMDictionary(context);
                     AV33GAMDictionary.set(AV8AuthenticationExternalUserRoles.gxTpr_Accesstoken_name, "********");
                     new SdtLog(context).write( "Add-AccessToken"+AV30TraceTXT, "$genexus.security.api."+AV34Pgmname, 5, AV33GAMDictionary.tojsonstring());
                  }
               }
               AV17httpClient.AddVariable(AV8AuthenticationExternalUserRoles.gxTpr_Accesstoken_name, AV14GAMExternalAuthenticationService.gxTpr_Externaltoken);
            }
            if ( AV8AuthenticationExternalUserRoles.gxTpr_Clientid_include )
            {
               if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  if ( new SdtLog(context).isdebugenabled( ) )
                  {
                     AV33GAMDictionary = new SdtGAMDictionary(context);
                     AV33GAMDictionary.set(AV8AuthenticationExternalUserRoles.gxTpr_Clientid_name, AV14GAMExternalAuthenticationService.gxTpr_Clientid);
                     new SdtLog(context).write( "Add-ClientID"+AV30TraceTXT, "$genexus.security.api."+AV34Pgmname, 5, AV33GAMDictionary.tojsonstring());
                  }
               }
               AV17httpClient.AddVariable(AV8AuthenticationExternalUserRoles.gxTpr_Clientid_name, AV14GAMExternalAuthenticationService.gxTpr_Clientid);
            }
            if ( AV8AuthenticationExternalUserRoles.gxTpr_Clientsecret_include )
            {
               if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  if ( new SdtLog(context).isdebugenabled( ) )
                  {
                     AV33GAMDictionary = new SdtGAMDictionary(context);
                     AV33GAMDictionary.set(AV8AuthenticationExternalUserRoles.gxTpr_Clientsecret_name, "********");
                     new SdtLog(context).write( "Add-ClientSecret"+AV30TraceTXT, "$genexus.security.api."+AV34Pgmname, 5, AV33GAMDictionary.tojsonstring());
                  }
               }
               AV17httpClient.AddVariable(AV8AuthenticationExternalUserRoles.gxTpr_Clientsecret_name, AV14GAMExternalAuthenticationService.gxTpr_Clientsecret);
            }
            if ( AV8AuthenticationExternalUserRoles.gxTpr_Userid_include )
            {
               if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  if ( new SdtLog(context).isdebugenabled( ) )
                  {
                     AV33GAMDictionary = new SdtGAMDictionary(context);
                     AV33GAMDictionary.set(AV8AuthenticationExternalUserRoles.gxTpr_Userid_name, AV14GAMExternalAuthenticationService.gxTpr_Userexternalid);
                     new SdtLog(context).write( "Add-UserID"+AV30TraceTXT, "$genexus.security.api."+AV34Pgmname, 5, AV33GAMDictionary.tojsonstring());
                  }
               }
               AV17httpClient.AddVariable(AV8AuthenticationExternalUserRoles.gxTpr_Userid_name, AV14GAMExternalAuthenticationService.gxTpr_Userexternalid);
            }
         }
         else
         {
            // The query string is built in a fixed order: access token, client id, client secret,
            // user id, then the additional parameters. An "&" is added only when something
            // precedes the next item. For example, with only the token ("tok=abc") and user id
            // ("uid=42") enabled and Additionalparameters "x=1", the result is
            // "tok=abc&uid=42&x=1".
            AV31URLParameters = "";
            if ( AV8AuthenticationExternalUserRoles.gxTpr_Accesstoken_include )
            {
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV31URLParameters)) )
               {
                  AV31URLParameters += "&";
               }
               AV31URLParameters = AV31URLParameters + AV8AuthenticationExternalUserRoles.gxTpr_Accesstoken_name + "=" + AV14GAMExternalAuthenticationService.gxTpr_Externaltoken;
            }
            if ( AV8AuthenticationExternalUserRoles.gxTpr_Clientid_include )
            {
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV31URLParameters)) )
               {
                  AV31URLParameters += "&";
               }
               AV31URLParameters = AV31URLParameters + AV8AuthenticationExternalUserRoles.gxTpr_Clientid_name + "=" + AV14GAMExternalAuthenticationService.gxTpr_Clientid;
            }
            if ( AV8AuthenticationExternalUserRoles.gxTpr_Clientsecret_include )
            {
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV31URLParameters)) )
               {
                  AV31URLParameters += "&";
               }
               AV31URLParameters = AV31URLParameters + AV8AuthenticationExternalUserRoles.gxTpr_Clientsecret_name + "=" + AV14GAMExternalAuthenticationService.gxTpr_Clientsecret;
            }
            if ( AV8AuthenticationExternalUserRoles.gxTpr_Userid_include )
            {
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV31URLParameters)) )
               {
                  AV31URLParameters += "&";
               }
               AV31URLParameters = AV31URLParameters + AV8AuthenticationExternalUserRoles.gxTpr_Userid_name + "=" + AV14GAMExternalAuthenticationService.gxTpr_Userexternalid;
            }
            // Additionalparameters are appended verbatim, without a name, so they must already be
            // in name=value form and may contain several pairs joined by "&".
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV8AuthenticationExternalUserRoles.gxTpr_Additionalparameters)) )
            {
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV31URLParameters)) )
               {
                  AV31URLParameters += "&";
               }
               AV31URLParameters += AV8AuthenticationExternalUserRoles.gxTpr_Additionalparameters;
            }
            // This trace writes the query string in clear, credentials included, unlike the POST
            // branch, which masks the token and secret.
            if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
            {
               if ( new SdtLog(context).isdebugenabled( ) )
               {
                  AV33GAMDictionary = new SdtGAMDictionary(context);
                  AV33GAMDictionary.set("Parms", AV31URLParameters);
                  new SdtLog(context).write( "Get-URLParms"+AV30TraceTXT, "$genexus.security.api."+AV34Pgmname, 5, AV33GAMDictionary.tojsonstring());
               }
            }
            // The query string is joined with "?" unless the URL already contains one, in which
            // case "&" is used. For example, "api/roles" becomes "api/roles?tok=abc", while
            // "api/roles?v=2" becomes "api/roles?v=2&tok=abc".
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV31URLParameters)) )
            {
               if ( StringUtil.StringSearch( AV19IDPUserRolesURL, "?", 1) > 0 )
               {
                  AV19IDPUserRolesURL = AV19IDPUserRolesURL + "&" + AV31URLParameters;
               }
               else
               {
                  AV19IDPUserRolesURL = AV19IDPUserRolesURL + "?" + AV31URLParameters;
               }
            }
         }
         // The configured method string is passed straight to the client. The response body is
         // read as text for both tracing and parsing.
         AV17httpClient.Execute(AV8AuthenticationExternalUserRoles.gxTpr_Method, AV19IDPUserRolesURL);
         AV25ResultHttpC = AV17httpClient.ToString();
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            if ( new SdtLog(context).isdebugenabled( ) )
            {
               AV33GAMDictionary = new SdtGAMDictionary(context);
               AV33GAMDictionary.set("IDPUserRolesURL", AV19IDPUserRolesURL);
               AV33GAMDictionary.set("ResultHttpC", AV25ResultHttpC);
               new SdtLog(context).write( "Response"+AV30TraceTXT, "$genexus.security.api."+AV34Pgmname, 5, AV33GAMDictionary.tojsonstring());
            }
         }
         // Only status 200 is treated as a usable reply. Every other status, including other 2xx
         // codes, goes to the error branch.
         if ( AV17httpClient.StatusCode == 200 )
         {
            // Turns the JSON escape sequence for "@" back into the character itself, so that label
            // values such as e-mail-like role ids match and are stored unescaped.
            AV25ResultHttpC = StringUtil.StringReplace( AV25ResultHttpC, "\\u0040", "@");
            if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
            {
               if ( new SdtLog(context).isdebugenabled( ) )
               {
                  AV33GAMDictionary = new SdtGAMDictionary(context);
                  AV33GAMDictionary.set("ResultHttpC", AV25ResultHttpC);
                  new SdtLog(context).write( "Status-200"+AV30TraceTXT, "$genexus.security.api."+AV34Pgmname, 5, AV33GAMDictionary.tojsonstring());
               }
            }
            /* Execute user subroutine: 'CHECK FOR RESPONSE ERROR' */
            S111 ();
            // Any return after a subroutine goes through cleanup, so cursors are closed and, for a
            // standalone run, the connections too.
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
            if ( AV20isResponseError )
            {
               new gamgenerategenerallog(context ).execute(  AV34Pgmname,  AV30TraceTXT+"-GetUserRoles-Error-1:"+StringUtil.Trim( AV25ResultHttpC)) ;
               /* Execute user subroutine: 'INITIALIZE ERROR RETURN MESSAGE' */
               S121 ();
               if ( returnInSub )
               {
                  cleanup();
                  if (true) return;
               }
            }
            else
            {
               // The caller's collection is replaced here, not added to. If the external-id label
               // is not found, the caller gets back an empty collection.
               AV15GAMExternalAuthenticationUserRoles = new GXBaseCollection<SdtGAMExternalAuthenticationUserRoleSDT>( context, "GAMExternalAuthenticationUserRoleSDT", "genexus.security");
               // gamsearchjsonlabelcollection returns whether the label was found and, through the
               // out parameter, every value found under it. Each value becomes one role in
               // response order, and the collections are 1-based, which is why the loop runs from
               // 1 to Count inclusive.
               if ( new gamsearchjsonlabelcollection(context).executeUdp(  AV9CacheRepository,  AV30TraceTXT,  AV25ResultHttpC,  AV8AuthenticationExternalUserRoles.gxTpr_Responserole_externalid_name, out  AV23jsonValues) )
               {
                  AV35GXV1 = 1;
                  while ( AV35GXV1 <= AV23jsonValues.Count )
                  {
                     AV13ExternalRoleId = AV23jsonValues.Item(AV35GXV1);
                     AV16GAMExternalAuthenticationUserRoleSDT = new SdtGAMExternalAuthenticationUserRoleSDT(context);
                     AV16GAMExternalAuthenticationUserRoleSDT.gxTpr_External_id = AV13ExternalRoleId;
                     AV15GAMExternalAuthenticationUserRoles.Add(AV16GAMExternalAuthenticationUserRoleSDT, 0);
                     AV35GXV1 = AV35GXV1+1;
                  }
                  // The role count is stored as a short and used as the upper bound when
                  // properties are matched to roles by position.
                  AV10CountExternalRoles = (short)(AV15GAMExternalAuthenticationUserRoles.Count);
                  // Property values are matched only when at least one role was found. Otherwise
                  // there is nothing to attach them to.
                  if ( AV10CountExternalRoles > 0 )
                  {
                     AV36GXV2 = 1;
                     // Each configured property names a JSON label in its Value field and is
                     // stored on the roles under its Id. Properties whose label name is blank are
                     // skipped.
                     while ( AV36GXV2 <= AV8AuthenticationExternalUserRoles.gxTpr_Responseroleproperties.Count )
                     {
                        AV24PropertySimpleSDT = AV8AuthenticationExternalUserRoles.gxTpr_Responseroleproperties.Item(AV36GXV2);
                        if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV24PropertySimpleSDT.gxTpr_Value)) )
                        {
                           if ( new gamsearchjsonlabelcollection(context).executeUdp(  AV9CacheRepository,  AV30TraceTXT,  AV25ResultHttpC,  AV24PropertySimpleSDT.gxTpr_Value, out  AV23jsonValues) )
                           {
                              // The position counter restarts at 0 for every property, so the n-th
                              // value found for a label goes to the n-th role.
                              AV18i = 0;
                              AV37GXV3 = 1;
                              while ( AV37GXV3 <= AV23jsonValues.Count )
                              {
                                 AV27RolePropValue = AV23jsonValues.Item(AV37GXV3);
                                 AV18i = (short)(AV18i+1);
                                 if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
                                 {
                                    if ( new SdtLog(context).isdebugenabled( ) )
                                    {
                                       AV33GAMDictionary = new SdtGAMDictionary(context);
                                       AV33GAMDictionary.set("GetUserRoles-Property", AV24PropertySimpleSDT.gxTpr_Value);
                                       AV33GAMDictionary.set("Value", AV27RolePropValue);
                                       new SdtLog(context).write( "Role"+AV30TraceTXT, "$genexus.security.api."+AV34Pgmname, 5, AV33GAMDictionary.tojsonstring());
                                    }
                                 }
                                 // Values beyond the number of roles are dropped. For example,
                                 // with 3 roles, a label that yields 4 values fills roles 1 to 3
                                 // and ignores the fourth, while a label that yields 2 values
                                 // leaves role 3 without that property.
                                 if ( AV18i <= AV10CountExternalRoles )
                                 {
                                    AV26RolePropertySimpleSDT = new SdtPropertySimpleSDT(context);
                                    AV26RolePropertySimpleSDT.gxTpr_Id = AV24PropertySimpleSDT.gxTpr_Id;
                                    AV26RolePropertySimpleSDT.gxTpr_Value = AV27RolePropValue;
                                    AV15GAMExternalAuthenticationUserRoles.Item(AV18i).gxTpr_Properties.Add(AV26RolePropertySimpleSDT, 0);
                                 }
                                 AV37GXV3 = AV37GXV3+1;
                              }
                           }
                        }
                        AV36GXV2 = AV36GXV2+1;
                     }
                     if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
                     {
                        // The role summary is traced only when property mapping was configured.
                        // Otherwise the external ids alone were already visible in the Response
                        // trace.
                        if ( new SdtLog(context).isdebugenabled( ) && ( AV8AuthenticationExternalUserRoles.gxTpr_Responseroleproperties.Count > 0 ) )
                        {
                           AV33GAMDictionary = new SdtGAMDictionary(context);
                           AV33GAMDictionary.set("Roles", AV15GAMExternalAuthenticationUserRoles);
                           new SdtLog(context).write( "GetUserRoles"+AV30TraceTXT, "$genexus.security.api."+AV34Pgmname, 5, AV33GAMDictionary.tojsonstring());
                        }
                     }
                  }
               }
            }
         }
         else
         {
            // A non-200 reply is logged with its body and then always produces an ErrorSDT. S111
            // still runs first, so that a provider error description in the body can be used as
            // the message.
            new gamgenerategenerallog(context ).execute(  AV34Pgmname,  AV30TraceTXT+"-GetUserRoles-Error-2:"+StringUtil.Trim( AV25ResultHttpC)) ;
            /* Execute user subroutine: 'CHECK FOR RESPONSE ERROR' */
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
            /* Execute user subroutine: 'INITIALIZE ERROR RETURN MESSAGE' */
            S121 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         // The normal exit also ends in cleanup, matching the early returns above.
         cleanup();
      }

      /// <summary>
      /// Sets AV20isResponseError when the configured error-description label is present in
      /// AV25ResultHttpC. The found value is left in AV22jsonValueResponse for S121, so S111 must
      /// run before S121 on every error path.
      /// </summary>
      protected void S111( )
      {
         /* 'CHECK FOR RESPONSE ERROR' Routine */
         returnInSub = false;
         AV20isResponseError = false;
         AV21jsonLabelName = AV8AuthenticationExternalUserRoles.gxTpr_Responseerrordescription_name;
         // gamsearchjsonlabel reports whether the label exists, and finding it is what marks an
         // error, whatever the value is. The out value is read later by S121.
         if ( new gamsearchjsonlabel(context).executeUdp(  AV9CacheRepository,  AV30TraceTXT,  AV25ResultHttpC,  AV21jsonLabelName, out  AV22jsonValueResponse) )
         {
            AV20isResponseError = true;
         }
      }

      /// <summary>
      /// Builds one ErrorSDT with code 280, whose message template comes from the GAM error-message
      /// domain. The template's first argument is the authentication type name, and the second is
      /// the error detail.
      /// </summary>
      protected void S121( )
      {
         /* 'INITIALIZE ERROR RETURN MESSAGE' Routine */
         returnInSub = false;
         AV28String = "";
         // Relies on AV22jsonValueResponse from the preceding S111. It is empty when the label was
         // missing, which selects the HTTP-based message below.
         AV28String = StringUtil.Trim( AV22jsonValueResponse);
         AV11Error = new SdtErrorSDT(context);
         AV11Error.gxTpr_Code = 280;
         // Without a provider description, the detail is built from the client's error fields. For
         // example, ErrCode 1 with description "Timeout" and status 0 gives "HTTP 1.00-Timeout -
         // StatusCode:", followed by the status formatted to width 10 with no decimals and not
         // trimmed.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV28String)) )
         {
            AV11Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code), AV14GAMExternalAuthenticationService.gxTpr_Authenticationtypename, "HTTP "+StringUtil.Trim( StringUtil.Str( AV17httpClient.ErrCode, 10, 2))+"-"+StringUtil.Trim( AV17httpClient.ErrDescription)+" - StatusCode:"+StringUtil.Str( NumberUtil.Trunc( AV17httpClient.StatusCode, 0), 10, 0), "", "", "", "", "", "", "");
         }
         else
         {
            // With a provider description, the trimmed label value is the detail, and the HTTP
            // error fields are not included.
            AV11Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code), AV14GAMExternalAuthenticationService.gxTpr_Authenticationtypename, StringUtil.Trim( AV28String), "", "", "", "", "", "", "");
         }
         // Appended to the list created for this call, so one run adds a single error here on
         // either error path.
         AV12Errors.Add(AV11Error, 0);
      }

		/// <summary>
		/// Closes cursors every time, but closes connections only when this procedure created its
		/// own context (IsMain). A nested run leaves the caller's connections open. ExitApp then
		/// ends the program run.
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
      /// Gives every working field a non-null starting value, so the string concatenations and
      /// collection reads in ExecutePrivate never meet null. AV34Pgmname is the program name used
      /// in every trace's source tag and in the general log calls.
      /// </summary>
      public override void initialize( )
      {
         AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV33GAMDictionary = new SdtGAMDictionary(context);
         AV34Pgmname = "";
         AV17httpClient = new GxHttpClient( context);
         AV19IDPUserRolesURL = "";
         AV29TagAuthorization = "";
         AV32VarUserID = "";
         AV31URLParameters = "";
         AV25ResultHttpC = "";
         AV23jsonValues = new GxSimpleCollection<string>();
         AV13ExternalRoleId = "";
         AV16GAMExternalAuthenticationUserRoleSDT = new SdtGAMExternalAuthenticationUserRoleSDT(context);
         AV24PropertySimpleSDT = new SdtPropertySimpleSDT(context);
         AV27RolePropValue = "";
         AV26RolePropertySimpleSDT = new SdtPropertySimpleSDT(context);
         AV21jsonLabelName = "";
         AV22jsonValueResponse = "";
         AV28String = "";
         AV11Error = new SdtErrorSDT(context);
         /* GeneXus formulas. */
         AV34Pgmname = "GAMExternalAuthenticationUserRoles";
         AV34Pgmname = "GAMExternalAuthenticationUserRoles";
      }

      /// <summary>
      /// Number of roles parsed from the response, the upper bound for matching property values to
      /// roles by position.
      /// </summary>
      private short AV10CountExternalRoles ;
      /// <summary>
      /// 1-based position of the current property value, reset for each property label.
      /// </summary>
      private short AV18i ;
      private int AV35GXV1 ;
      private int AV36GXV2 ;
      private int AV37GXV3 ;
      private string AV34Pgmname ;
      private string AV31URLParameters ;
      /// <summary>
      /// Checked after each subroutine call to decide whether to stop early. S111 and S121 both
      /// clear it when they start.
      /// </summary>
      private bool returnInSub ;
      /// <summary>
      /// Set by S111 when the error-description label is found in a 200 reply, and read right after
      /// to pick the error path over role parsing.
      /// </summary>
      private bool AV20isResponseError ;
      /// <summary>
      /// Accumulates the Authorization header value. It relies on initialize having emptied it,
      /// since the token is appended with +=.
      /// </summary>
      private string AV29TagAuthorization ;
      private string AV30TraceTXT ;
      /// <summary>
      /// Working copy of the configured URL that receives the user-id substitution and the query
      /// string.
      /// </summary>
      private string AV19IDPUserRolesURL ;
      private string AV32VarUserID ;
      /// <summary>
      /// Raw response body, after the "@" unescaping on status 200. It is the JSON that all label
      /// searches run against.
      /// </summary>
      private string AV25ResultHttpC ;
      private string AV13ExternalRoleId ;
      private string AV27RolePropValue ;
      private string AV21jsonLabelName ;
      /// <summary>
      /// Value of the error-description label found by S111 and consumed by S121.
      /// </summary>
      private string AV22jsonValueResponse ;
      private string AV28String ;
      /// <summary>
      /// One client per run. Headers and variables are added to it before Execute, and S121 reads
      /// its ErrCode, ErrDescription and StatusCode after the call.
      /// </summary>
      private GxHttpClient AV17httpClient ;
      private SdtCacheRepository AV9CacheRepository ;
      private SdtGAMExternalAuthenticationServiceSDT AV14GAMExternalAuthenticationService ;
      private SdtAuthenticationExternalUserRolesSDT AV8AuthenticationExternalUserRoles ;
      /// <summary>
      /// Role results returned to the caller. It starts as the caller's collection and is replaced
      /// only on the successful parse path.
      /// </summary>
      private GXBaseCollection<SdtGAMExternalAuthenticationUserRoleSDT> AV15GAMExternalAuthenticationUserRoles ;
      private GXBaseCollection<SdtGAMExternalAuthenticationUserRoleSDT> aP4_GAMExternalAuthenticationUserRoles ;
      private GXBaseCollection<SdtErrorSDT> AV12Errors ;
      /// <summary>
      /// Scratch map rebuilt before each trace and serialized to JSON as the log payload.
      /// </summary>
      private SdtGAMDictionary AV33GAMDictionary ;
      /// <summary>
      /// Receives the values from each label-collection search, reused first for the role ids and
      /// then for each property label.
      /// </summary>
      private GxSimpleCollection<string> AV23jsonValues ;
      private SdtGAMExternalAuthenticationUserRoleSDT AV16GAMExternalAuthenticationUserRoleSDT ;
      private SdtPropertySimpleSDT AV24PropertySimpleSDT ;
      private SdtPropertySimpleSDT AV26RolePropertySimpleSDT ;
      private SdtErrorSDT AV11Error ;
      private GXBaseCollection<SdtErrorSDT> aP5_Errors ;
   }

}
