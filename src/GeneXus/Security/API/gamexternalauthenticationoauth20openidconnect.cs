/*
 * Verifies an OpenID Connect ID token and, when its signature checks out, copies the token's
 * claims onto the caller's user record. execute copies the arguments into fields, resets the
 * working fields with initialize, runs ExecutePrivate, and then writes the ref and out values
 * back. ExecutePrivate chooses the verification key: a local certificate file used before its
 * expiry day, or else a public key fetched from the discovery document's jwks_uri and matched by
 * the token's kid. S121 loads the expected sub, iss and aud claims into the shared JWT options,
 * S131 checks alg and the signature, and S111 maps claims onto the user. Each failure shown adds a
 * numbered error to the returned collection.
 */
using System;
using GeneXus;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Security.API
{
	public class gamexternalauthenticationoauth20openidconnect : GXProcedure
	{
		/// <summary>
		/// Closes connections only when IsMain is true, meaning this instance built its own context
		/// through the parameterless constructor. ExecutePrivate calls this both at its normal end
		/// and before every early return.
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
		/// Gives each working field a fresh empty value. It leaves the argument fields set by
		/// execute untouched, but it does replace AV12Errors, so errors must not be added before
		/// this runs.
		/// </summary>
		public override void initialize( )
		{
			AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV26TraceTXT = "";
			AV10CertificateFile = new GxFile(context.GetPhysicalPath());
			AV45Now = DateTime.MinValue;
			AV23OIDCServerCertificate = new GeneXus.Programs.securityapicommons.SdtCertificate(context);
			AV46CertificateFileValidUntil = DateTime.MinValue;
			AV36DiscoveryURL = "";
			AV17jsonIDTokenHeader = "";
			AV21JWTCreator = new GeneXus.Programs.genexusjwt.SdtJWTCreator(context);
			AV18jsonIDTokenPayload = "";
			AV20jsonValueResponse = "";
			AV19jsonSignatureKID = "";
			AV35HttpClient = new GeneXus.Http.Client.GxHttpClient( context);
			AV37DiscoveryOpenIDConnectSDT = new SdtDiscoveryOpenIDConnectSDT(context);
			AV47jwks_uri = "";
			AV43JWKSjson = "";
			AV48FixedJWKS = "";
			AV31b64 = "";
			AV32PublicKey = new GeneXus.Programs.securityapicommons.SdtPublicKey(context);
			AV22JWTOptions = new GeneXus.Programs.genexusjwt.SdtJWTOptions(context);
			AV11Error = new SdtErrorSDT(context);
			AV13GAMOpenIDConnectUserSDT = new SdtGAMOpenIDConnectUserSDT(context);
			GXt_char1 = "";
			AV30EmailErrors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV28FullName = "";
			AV24RegexColl = new GxUnknownObjectCollection();
			AV15IDTokenAlgorithm = "";
		}

		/// <summary>
		/// Runs inside a caller's context, so IsMain is false and cleanup leaves the shared
		/// connections open.
		/// </summary>
		public gamexternalauthenticationoauth20openidconnect( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// Standalone entry point. It creates and owns its context, so cleanup will close its
		/// connections.
		/// </summary>
		public gamexternalauthenticationoauth20openidconnect()
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// The result is signalled through aP6_Errors. On the paths shown, a fully verified token
		/// whose claims were loaded ends with the collection empty, and every rejection adds at
		/// least one numbered error.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
                             SdtCacheRepository_Authentication aP1_AuthenticationType ,
                             string aP2_IDToken ,
                             ref SdtValidRequiredDataParSDT aP3_ValidRequiredDataPar ,
                             ref SdtUserSDT aP4_User ,
                             ref SdtSessionSDT aP5_Session ,
                             out GXBaseCollection<SdtErrorSDT> aP6_Errors )
		{
			this.AV9CacheRepository = aP0_CacheRepository;
			this.AV8AuthenticationType = aP1_AuthenticationType;
			this.AV14IDToken = aP2_IDToken;
			this.AV29ValidRequiredDataPar = aP3_ValidRequiredDataPar;
			this.AV27User = aP4_User;
			this.AV25Session = aP5_Session;
			this.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			initialize();
			ExecutePrivate();
			// The ref arguments receive whatever objects the fields hold after the run, so callers
			// see any replacement as well as any in-place changes.
			aP3_ValidRequiredDataPar=this.AV29ValidRequiredDataPar;
			aP4_User=this.AV27User;
			aP5_Session=this.AV25Session;
			aP6_Errors=this.AV12Errors;
		}

		public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                         SdtCacheRepository_Authentication aP1_AuthenticationType ,
                                                         string aP2_IDToken ,
                                                         ref SdtValidRequiredDataParSDT aP3_ValidRequiredDataPar ,
                                                         ref SdtUserSDT aP4_User ,
                                                         ref SdtSessionSDT aP5_Session )
		{
			// The out target is the field aP6_Errors. The value returned is the same AV12Errors
			// collection.
			execute(aP0_CacheRepository, aP1_AuthenticationType, aP2_IDToken, ref aP3_ValidRequiredDataPar, ref aP4_User, ref aP5_Session, out aP6_Errors);
			return AV12Errors ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                   SdtCacheRepository_Authentication aP1_AuthenticationType ,
                                   string aP2_IDToken ,
                                   ref SdtValidRequiredDataParSDT aP3_ValidRequiredDataPar ,
                                   ref SdtUserSDT aP4_User ,
                                   ref SdtSessionSDT aP5_Session ,
                                   out GXBaseCollection<SdtErrorSDT> aP6_Errors )
		{
			this.AV9CacheRepository = aP0_CacheRepository;
			this.AV8AuthenticationType = aP1_AuthenticationType;
			this.AV14IDToken = aP2_IDToken;
			this.AV29ValidRequiredDataPar = aP3_ValidRequiredDataPar;
			this.AV27User = aP4_User;
			this.AV25Session = aP5_Session;
			this.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			// Unlike execute, this does not call initialize itself. It hands the run to the base
			// class's SubmitImpl after the same argument copying.
			SubmitImpl();
			aP3_ValidRequiredDataPar=this.AV29ValidRequiredDataPar;
			aP4_User=this.AV27User;
			aP5_Session=this.AV25Session;
			aP6_Errors=this.AV12Errors;
		}

		protected override void ExecutePrivate( )
		{
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+++GAMExternalAuthenticationOauth20OpenIdConnect ====== START ---") ;
				context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Str( AV9CacheRepository.gxTpr_Id, 9, 0)) ;
				context.StatusMessage( "GAMTrace-Parm2:"+AV8AuthenticationType.ToJSonString(false, true)) ;
				// Only the presence of the ID token is traced, masked as "***", so the token never
				// reaches the status messages.
				context.StatusMessage( "GAMTrace-Parm3:"+(String.IsNullOrEmpty(AV14IDToken) ? "" : "***")) ;
				context.StatusMessage( "GAMTrace-Parm4:"+AV27User.ToJSonString(false, true)) ;
			}
			AV26TraceTXT = "OIDC";
			AV10CertificateFile = new GxFile(context.GetPhysicalPath());
			AV10CertificateFile.Source = AV8AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Openidconnectauthentication.gxTpr_Certificatepathfilename;
			AV45Now = DateTimeUtil.Now( context);
			AV44IsCertificateValid = false;
			if ( AV10CertificateFile.Exists() )
			{
				AV23OIDCServerCertificate.load(AV8AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Openidconnectauthentication.gxTpr_Certificatepathfilename);
				// NotAfter is truncated to midnight, so the certificate counts as expired for all
				// of its last day. For example, a NotAfter of 15:30 becomes 00:00 that day, and at
				// 09:00 that day Now is not less than it, so the certificate is rejected.
				AV46CertificateFileValidUntil = DateTimeUtil.ResetTime( DateTimeUtil.ResetTime( AV23OIDCServerCertificate.gxTpr_Notafter ));
				if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-OIDC - &CertificateFileValidUntil: "+AV46CertificateFileValidUntil) ;
				}
				// This is a strict comparison. A missing file leaves the flag false, which forces
				// the discovery path or error 510.
				AV44IsCertificateValid = AV45Now<AV46CertificateFileValidUntil;
				if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-OIDC - &IsCertificateValid: "+StringUtil.BoolToStr( AV44IsCertificateValid)) ;
				}
			}
			AV36DiscoveryURL = AV8AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Openidconnectauthentication.gxTpr_Discoveryurl;
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-OIDC - &DiscoveryURLL: "+AV36DiscoveryURL) ;
			}
			// The header and payload are kept as JSON text. Later lookups search them for kid, alg
			// and sub by label.
			AV17jsonIDTokenHeader = AV21JWTCreator.getheader(AV14IDToken);
			AV18jsonIDTokenPayload = AV21JWTCreator.getpayload(AV14IDToken);
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-OIDC - &IDTokenHeader: "+AV17jsonIDTokenHeader) ;
				context.StatusMessage( "GAMTrace-OIDC - &IDTokenPayload: "+AV18jsonIDTokenPayload) ;
			}
			// If the header has no kid, AV19jsonSignatureKID keeps the empty string set by
			// initialize, and that empty value is passed to the key lookup.
			if ( new gamsearchjsonlabel(context).executeUdp( AV9CacheRepository,  AV26TraceTXT,  AV17jsonIDTokenHeader,  "kid", out  AV20jsonValueResponse) )
			{
				AV19jsonSignatureKID = AV20jsonValueResponse;
			}
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-OIDC - &jsonSignatureKID: "+AV19jsonSignatureKID) ;
			}
			// A valid certificate always wins over a discovery URL. Discovery is used only when a
			// URL is set and no valid certificate exists.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV36DiscoveryURL)) && ! AV44IsCertificateValid )
			{
				AV35HttpClient.Execute("GET", AV36DiscoveryURL);
				// The response body is read through ToString. The discovery JSON only has to
				// provide jwks_uri.
				AV37DiscoveryOpenIDConnectSDT.FromJSonString( AV35HttpClient.ToString(), null);
				AV47jwks_uri = AV37DiscoveryOpenIDConnectSDT.gxTpr_Jwks_uri;
				if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-OIDC - jwks_uri: "+AV47jwks_uri) ;
				}
				AV35HttpClient.Execute("GET", AV47jwks_uri);
				AV43JWKSjson = AV35HttpClient.ToString();
				if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-OIDC - &JWKSjson: "+StringUtil.Trim( AV43JWKSjson)) ;
				}
				// Collapses at most one whitespace character on each side of a colon that follows
				// a quote. For example, "kid" : "a" becomes "kid":"a". The next line turns escaped
				// slashes \/ into /, so the key lookup receives normalised JSON text.
				AV48FixedJWKS = GxRegex.Replace(AV43JWKSjson, "\"\\s?:\\s?", "\":");
				AV48FixedJWKS = StringUtil.StringReplace( AV48FixedJWKS, "\\/", "/");
				if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-OIDC - &FixedJWKS: "+StringUtil.Trim( AV48FixedJWKS)) ;
				}
				// Extracts, as base64, the key whose kid matches the one found in the token
				// header.
				AV31b64 = new SdtCryptographicHash(context).getbase64publickeyfromjson( StringUtil.Trim( AV48FixedJWKS), AV19jsonSignatureKID);
				AV32PublicKey.frombase64(AV31b64);
				// A key that fails to load ends this path with error 519. In that case no claims
				// are checked and the user is not filled.
				if ( ! AV32PublicKey.haserror() )
				{
					AV22JWTOptions.setpublickey(AV32PublicKey);
					/* Execute user subroutine: 'TOKENREGISTEREDCLAIM' */
					S121 ();
					// The returnInSub checks let a subroutine end the whole procedure, with
					// cleanup still running first.
					if ( returnInSub )
					{
						cleanup();
						if (true) return;
					}
					/* Execute user subroutine: 'CHECKIDTOKENANDLOADUSER' */
					S131 ();
					if ( returnInSub )
					{
						cleanup();
						if (true) return;
					}
				}
				else
				{
					if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-OIDC - PublicKey - ErrorCode: "+AV32PublicKey.geterrorcode()+context.GetMessage( " -ErrorDescription: ", "")+AV32PublicKey.geterrordescription()) ;
					}
					AV11Error = new SdtErrorSDT(context);
					AV11Error.gxTpr_Code = 519;
					AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
					AV12Errors.Add(AV11Error, 0);
				}
			}
			else
			{
				if ( AV44IsCertificateValid )
				{
					// Here the loaded certificate, not a JWKS key, is what doverifysignature uses.
					AV22JWTOptions.setcertificate(AV23OIDCServerCertificate);
					if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-OIDC - Certificate PathName: "+AV8AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Openidconnectauthentication.gxTpr_Certificatepathfilename) ;
						context.StatusMessage( "GAMTrace-OIDC - Certificate Loaded: "+AV23OIDCServerCertificate.tobase64()) ;
					}
					// A certificate that loaded with an error is reported as 511, even though its
					// expiry date was readable.
					if ( ! AV23OIDCServerCertificate.haserror() )
					{
						/* Execute user subroutine: 'TOKENREGISTEREDCLAIM' */
						S121 ();
						if ( returnInSub )
						{
							cleanup();
							if (true) return;
						}
						/* Execute user subroutine: 'CHECKIDTOKENANDLOADUSER' */
						S131 ();
						if ( returnInSub )
						{
							cleanup();
							if (true) return;
						}
					}
					else
					{
						if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
						{
							context.StatusMessage( "GAMTrace-OIDC - Error when load server certificate, Code: "+AV23OIDCServerCertificate.geterrorcode()+" Description: "+AV23OIDCServerCertificate.geterrordescription()) ;
						}
						AV11Error = new SdtErrorSDT(context);
						AV11Error.gxTpr_Code = 511;
						AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
						AV12Errors.Add(AV11Error, 0);
					}
				}
				else
				{
					// Error 510 covers the case where no discovery URL is set and no certificate
					// is valid, whether the file is missing or expired.
					AV11Error = new SdtErrorSDT(context);
					AV11Error.gxTpr_Code = 510;
					AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
					AV12Errors.Add(AV11Error, 0);
				}
			}
			cleanup();
		}

		/// <summary>
		/// Maps the parsed OpenID Connect claims onto AV27User. For each value that is present it
		/// sets the matching Has flag in AV29ValidRequiredDataPar, so callers can tell which
		/// required data arrived.
		/// </summary>
		protected void S111( )
		{
			returnInSub = false;
			AV27User.gxTpr_Email = AV13GAMOpenIDConnectUserSDT.gxTpr_Email;
			GXt_char1 = AV27User.gxTpr_Email;
			// The validator receives the email by ref through the temporary GXt_char1 and may
			// rewrite it. The possibly changed value is copied back on the next line.
			new gamvalidemailsyntax_internal(context ).execute( ref  GXt_char1, out  AV30EmailErrors) ;
			AV27User.gxTpr_Email = GXt_char1;
			if ( AV30EmailErrors.Count > 0 )
			{
				AV27User.gxTpr_Email = StringUtil.Trim( AV27User.gxTpr_Email) + "@nomail.com";
			}
			AV29ValidRequiredDataPar.gxTpr_Hasemail = true;
			AV27User.gxTpr_Firstname = AV13GAMOpenIDConnectUserSDT.gxTpr_Given_name;
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV13GAMOpenIDConnectUserSDT.gxTpr_Middle_name)) )
			{
				// A middle name is appended to the given name with a space, for example "Ana" plus
				// "Maria" gives "Ana Maria".
				AV27User.gxTpr_Firstname = AV27User.gxTpr_Firstname + " " + AV13GAMOpenIDConnectUserSDT.gxTpr_Middle_name;
			}
			AV27User.gxTpr_Lastname = AV13GAMOpenIDConnectUserSDT.gxTpr_Family_name;
			// The single name claim is used only when both first and last names are blank.
			// gamdeterminateusernames then splits it into the user record and flags.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV27User.gxTpr_Firstname)) && String.IsNullOrEmpty(StringUtil.RTrim( AV27User.gxTpr_Lastname)) )
			{
				AV28FullName = AV13GAMOpenIDConnectUserSDT.gxTpr_Name;
				new gamdeterminateusernames(context ).execute(  AV28FullName, ref  AV27User, ref  AV29ValidRequiredDataPar ) ;
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV27User.gxTpr_Firstname)) )
			{
				AV29ValidRequiredDataPar.gxTpr_Hasfirstname = true;
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV27User.gxTpr_Lastname)) )
			{
				AV29ValidRequiredDataPar.gxTpr_Haslastname = true;
			}
			// A blank gender leaves the user's gender and its flag unchanged. "female" maps to F,
			// "male" maps to M, and any other non-blank value maps to N. The comparison is exact,
			// so "Female" gives N.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV13GAMOpenIDConnectUserSDT.gxTpr_Gender)) )
			{
				if ( StringUtil.StrCmp(AV13GAMOpenIDConnectUserSDT.gxTpr_Gender, "female") == 0 )
				{
					AV27User.gxTpr_Gender = "F";
				}
				else
				{
					if ( StringUtil.StrCmp(AV13GAMOpenIDConnectUserSDT.gxTpr_Gender, "male") == 0 )
					{
						AV27User.gxTpr_Gender = "M";
					}
					else
					{
						AV27User.gxTpr_Gender = "N";
					}
				}
				AV29ValidRequiredDataPar.gxTpr_Hasgender = true;
			}
			AV27User.gxTpr_Name = AV13GAMOpenIDConnectUserSDT.gxTpr_Nickname;
			// Falls back to the email for the user name when no nickname is present.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV27User.gxTpr_Name)) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV27User.gxTpr_Email)) )
			{
				AV27User.gxTpr_Name = AV27User.gxTpr_Email;
			}
			AV27User.gxTpr_Language = AV13GAMOpenIDConnectUserSDT.gxTpr_Locale;
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV27User.gxTpr_Language)) )
			{
				AV29ValidRequiredDataPar.gxTpr_Haslanguage = true;
			}
			AV27User.gxTpr_Timezone = AV13GAMOpenIDConnectUserSDT.gxTpr_Zoneinfo;
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV27User.gxTpr_Timezone)) )
			{
				AV29ValidRequiredDataPar.gxTpr_Hastimezone = true;
			}
			AV27User.gxTpr_Urlprofile = AV13GAMOpenIDConnectUserSDT.gxTpr_Profile;
			AV27User.gxTpr_Urlimage = AV13GAMOpenIDConnectUserSDT.gxTpr_Picture;
			// Birthdate is split into runs of digits and accepted only when there are exactly
			// three, read in year, month, day order. For example, "1990-07-04" gives YMDToD(1990,
			// 7, 4), while "1990" yields one match and sets no birthday. The matches are taken as
			// items 1 to 3.
			AV24RegexColl = GxRegex.Matches(AV13GAMOpenIDConnectUserSDT.gxTpr_Birthdate,"\\d+");
			if ( AV24RegexColl.Count == 3 )
			{
				AV27User.gxTpr_Birthday = context.localUtil.YMDToD((int)(NumberUtil.Val( ((GxRegexMatch)(AV24RegexColl.Item(1))).Value, ".")), (int)(NumberUtil.Val( ((GxRegexMatch)(AV24RegexColl.Item(2))).Value, ".")), (int)(NumberUtil.Val( ((GxRegexMatch)(AV24RegexColl.Item(3))).Value, ".")));
				AV29ValidRequiredDataPar.gxTpr_Hasbirthday = true;
			}
			AV27User.gxTpr_Phone = AV13GAMOpenIDConnectUserSDT.gxTpr_Phone_number;
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV27User.gxTpr_Phone)) )
			{
				AV29ValidRequiredDataPar.gxTpr_Hasphone = true;
			}
			// The address fields come from the nested address object of the claims.
			AV27User.gxTpr_Address = AV13GAMOpenIDConnectUserSDT.gxTpr_Address.gxTpr_Street_address;
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV27User.gxTpr_Address)) )
			{
				AV29ValidRequiredDataPar.gxTpr_Hasaddress = true;
			}
			AV27User.gxTpr_City = AV13GAMOpenIDConnectUserSDT.gxTpr_Address.gxTpr_Locality;
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV27User.gxTpr_City)) )
			{
				AV29ValidRequiredDataPar.gxTpr_Hascity = true;
			}
			AV27User.gxTpr_State = AV13GAMOpenIDConnectUserSDT.gxTpr_Address.gxTpr_Region;
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV27User.gxTpr_State)) )
			{
				AV29ValidRequiredDataPar.gxTpr_Hasstate = true;
			}
			AV27User.gxTpr_Postcode = AV13GAMOpenIDConnectUserSDT.gxTpr_Address.gxTpr_Postal_code;
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV27User.gxTpr_Postcode)) )
			{
				AV29ValidRequiredDataPar.gxTpr_Haspostcode = true;
			}
		}

		/// <summary>
		/// Records the expected registered claims in AV22JWTOptions for later signature
		/// verification. A missing sub claim leaves Externalid unchanged and adds no sub check. The
		/// issuer URL and client id are always added from configuration, even when empty.
		/// </summary>
		protected void S121( )
		{
			returnInSub = false;
			if ( new gamsearchjsonlabel(context).executeUdp( AV9CacheRepository,  AV26TraceTXT,  AV18jsonIDTokenPayload,  "sub", out  AV20jsonValueResponse) )
			{
				AV22JWTOptions.addregisteredclaim("sub", AV20jsonValueResponse);
				// The subject identifier, trimmed, becomes the user's external id.
				AV27User.gxTpr_Externalid = StringUtil.Trim( AV20jsonValueResponse);
			}
			AV22JWTOptions.addregisteredclaim("iss", AV8AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Openidconnectauthentication.gxTpr_Issuerurl);
			AV22JWTOptions.addregisteredclaim("aud", AV8AuthenticationType.gxTpr_Oauth20.gxTpr_Clientid_value);
		}

		/// <summary>
		/// Checks the token's algorithm and signature, then loads the user. Error codes used here:
		/// 512 when alg is missing, 513 when alg is not RS256, 514 when the verifier reports an
		/// error, 515 when the signature does not verify, and 516 when a verified email is required
		/// but email_verified is false.
		/// </summary>
		protected void S131( )
		{
			returnInSub = false;
			if ( ! new gamsearchjsonlabel(context).executeUdp( AV9CacheRepository,  AV26TraceTXT,  AV17jsonIDTokenHeader,  "alg", out  AV20jsonValueResponse) )
			{
				AV11Error = new SdtErrorSDT(context);
				AV11Error.gxTpr_Code = 512;
				AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
				AV12Errors.Add(AV11Error, 0);
			}
			else
			{
				// RS256 is the only algorithm accepted by name. AV15IDTokenAlgorithm is set only
				// on this branch.
				if ( StringUtil.StrCmp(AV20jsonValueResponse, "RS256") == 0 )
				{
					AV15IDTokenAlgorithm = "RS256";
				}
				else
				{
					AV11Error = new SdtErrorSDT(context);
					AV11Error.gxTpr_Code = 513;
					AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
					AV12Errors.Add(AV11Error, 0);
				}
				AV16IDTokenVerification = AV21JWTCreator.doverifysignature(AV14IDToken, AV15IDTokenAlgorithm, AV22JWTOptions);
				// The verifier's own error state takes precedence over its boolean result.
				if ( AV21JWTCreator.haserror() )
				{
					if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-OIDC - Error when on JWT verification: Code: "+AV21JWTCreator.geterrorcode()+" Description: "+AV21JWTCreator.geterrordescription()) ;
					}
					AV11Error = new SdtErrorSDT(context);
					AV11Error.gxTpr_Code = 514;
					AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
					AV12Errors.Add(AV11Error, 0);
				}
				else
				{
					if ( ! AV16IDTokenVerification )
					{
						AV11Error = new SdtErrorSDT(context);
						AV11Error.gxTpr_Code = 515;
						AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
						AV12Errors.Add(AV11Error, 0);
					}
					else
					{
						if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
						{
							context.StatusMessage( "GAMTrace-OIDC - ID Token correctly verified.") ;
						}
						// The payload is parsed into the claims object only after the signature
						// has verified, so S111 never sees unverified claims.
						AV13GAMOpenIDConnectUserSDT.FromJSonString(AV18jsonIDTokenPayload, null);
						// When the configuration requires verified emails, a user with
						// email_verified false is rejected with 516 and no user data is loaded.
						if ( AV8AuthenticationType.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Openidconnectauthentication.gxTpr_Allowonlyuseremailverified )
						{
							if ( AV13GAMOpenIDConnectUserSDT.gxTpr_Email_verified )
							{
								/* Execute user subroutine: 'LOADUSERDATA' */
								S111 ();
								if (returnInSub) return;
							}
							else
							{
								AV11Error = new SdtErrorSDT(context);
								AV11Error.gxTpr_Code = 516;
								AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
								AV12Errors.Add(AV11Error, 0);
							}
						}
						else
						{
							/* Execute user subroutine: 'LOADUSERDATA' */
							S111 ();
							if (returnInSub) return;
						}
					}
				}
			}
		}

		/// <summary>
		/// Temporary holder for the email, passed by ref to the syntax validator in S111.
		/// </summary>
		private string GXt_char1 ;
		private string AV28FullName ;
		private string AV15IDTokenAlgorithm ;
		private DateTime AV45Now ;
		private DateTime AV46CertificateFileValidUntil ;
		/// <summary>
		/// True only when the certificate file exists and Now is before the start of its NotAfter
		/// day.
		/// </summary>
		private bool AV44IsCertificateValid ;
		/// <summary>
		/// Set to false at the start of each subroutine and checked after each call, so a
		/// subroutine can end the procedure early.
		/// </summary>
		private bool returnInSub ;
		private bool AV16IDTokenVerification ;
		private string AV43JWKSjson ;
		private string AV48FixedJWKS ;
		private string AV31b64 ;
		private string AV14IDToken ;
		private string AV26TraceTXT ;
		private string AV36DiscoveryURL ;
		private string AV17jsonIDTokenHeader ;
		private string AV18jsonIDTokenPayload ;
		/// <summary>
		/// A single output slot reused by every label lookup, which is why each result is copied or
		/// used right after the lookup that filled it.
		/// </summary>
		private string AV20jsonValueResponse ;
		private string AV19jsonSignatureKID ;
		private string AV47jwks_uri ;
		private GeneXus.Http.Client.GxHttpClient AV35HttpClient ;
		private GxFile AV10CertificateFile ;
		private GxUnknownObjectCollection AV24RegexColl ;
		private SdtCacheRepository AV9CacheRepository ;
		private SdtCacheRepository_Authentication AV8AuthenticationType ;
		private SdtValidRequiredDataParSDT AV29ValidRequiredDataPar ;
		private SdtValidRequiredDataParSDT aP3_ValidRequiredDataPar ;
		private SdtUserSDT AV27User ;
		private SdtUserSDT aP4_User ;
		private SdtSessionSDT AV25Session ;
		private SdtSessionSDT aP5_Session ;
		private GXBaseCollection<SdtErrorSDT> AV12Errors ;
		private GeneXus.Programs.securityapicommons.SdtCertificate AV23OIDCServerCertificate ;
		private GeneXus.Programs.genexusjwt.SdtJWTCreator AV21JWTCreator ;
		private SdtDiscoveryOpenIDConnectSDT AV37DiscoveryOpenIDConnectSDT ;
		private GeneXus.Programs.securityapicommons.SdtPublicKey AV32PublicKey ;
		/// <summary>
		/// Gathers the verification key or certificate and the registered claims before
		/// doverifysignature reads them in S131.
		/// </summary>
		private GeneXus.Programs.genexusjwt.SdtJWTOptions AV22JWTOptions ;
		private SdtErrorSDT AV11Error ;
		private SdtGAMOpenIDConnectUserSDT AV13GAMOpenIDConnectUserSDT ;
		private GXBaseCollection<SdtErrorSDT> AV30EmailErrors ;
		/// <summary>
		/// Out target used by executeUdp. That method returns AV12Errors directly, which is the
		/// same collection written here.
		/// </summary>
		private GXBaseCollection<SdtErrorSDT> aP6_Errors ;
	}

}
