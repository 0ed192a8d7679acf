/*
 * Tests the external-authentication parts of the security API against a local fake identity
 * provider: OpenID Connect ID-token checks, reading a user's roles from a provider endpoint, the
 * sign-in state kept in the LoginTmp table, PKCE option checks and the repository login event.
 * IdentityProvider answers HTTP calls from a table of canned responses on a loopback port, serving
 * them from a background thread and recording each request. Tokens are signed with Sign using an
 * RSA key whose public part is served as a JWKS document or written as a self-signed certificate
 * file. Small helpers wrap each API call so that tests compare the returned error codes, and each
 * test recreates the test database first.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using GeneXus.Application;
using GeneXus.Security.API;
using GeneXus.Utils;
using Xunit;

namespace Security.Tests
{
   /// <summary>An identity provider's answers (path → status and body) served on 127.0.0.1.</summary>
   public sealed class IdentityProvider : IDisposable
   {
      private readonly HttpListener listener = new HttpListener();
      /// <summary>
      /// Keys are the path plus query string exactly as a request arrives; each value is the status
      /// code and the UTF-8 body to send back.
      /// </summary>
      public readonly Dictionary<string, Tuple<int, string>> Answers = new Dictionary<string, Tuple<int, string>>();
      /// <summary>
      /// Filled on the serving thread, under a lock on the list, in arrival order, so tests can
      /// inspect headers of earlier calls.
      /// </summary>
      public readonly List<HttpListenerRequest> Requests = new List<HttpListenerRequest>();
      public string Url { get; }

      public IdentityProvider()
      {
         // Binding to port 0 lets the system pick a free port; the probe is stopped again so that
         // HttpListener can take that port through its prefix.
         TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
         probe.Start();
         int port = ((IPEndPoint)probe.LocalEndpoint).Port;
         probe.Stop();
         Url = "http://127.0.0.1:" + port;
         listener.Prefixes.Add(Url + "/");
         listener.Start();
         // Serving on a background thread lets the constructor return at once, and the thread does
         // not keep the test process alive.
         new Thread(Serve) { IsBackground = true }.Start();
      }

      private void Serve()
      {
         while (listener.IsListening)
         {
            HttpListenerContext call;
            // Closing the listener in Dispose makes GetContext throw, which ends the loop and the
            // thread.
            try { call = listener.GetContext(); } catch (Exception) { return; }
            lock (Requests)
               Requests.Add(call.Request);
            // Any path without a registered answer gets a 404 with an empty body.
            Tuple<int, string> answer = Answers.TryGetValue(call.Request.Url.PathAndQuery, out Tuple<int, string> a) ? a : Tuple.Create(404, "");
            byte[] body = Encoding.UTF8.GetBytes(answer.Item2);
            call.Response.StatusCode = answer.Item1;
            call.Response.OutputStream.Write(body, 0, body.Length);
            call.Response.Close();
         }
      }

      public void Dispose() => listener.Close();
   }

   /// <summary>A subscriber of the login event: it rejects the login of user "mallory".</summary>
   public class RejectMallory
   {
      /// <summary>
      /// The context is accepted and ignored; the login event test's subscription row names this
      /// class by its full type name.
      /// </summary>
      public RejectMallory(IGxContext context) { }

      /// <summary>
      /// Input containing the quoted rejected name gets back an error object with code 99 and a
      /// message, and any other input gets an empty string, which the login event test treats as
      /// acceptance.
      /// </summary>
      public void execute(string inputJson, out string outputJson)
      {
         outputJson = inputJson.Contains("\"mallory\"") ? "{\"Code\":99,\"Message\":\"Not today\"}" : "";
      }
   }

   public class ExternalAuthenticationTests
   {
      /// <summary>
      /// Base64url without padding, as JWT segments use it: for example, text that encodes to
      /// "ab+/cd==" becomes "ab-_cd".
      /// </summary>
      private static string B64Url(byte[] data) => Convert.ToBase64String(data).TrimEnd('=').Replace('+', '-').Replace('/', '_');

      private static string Sign(RSACryptoServiceProvider key, string header, string payload)
      {
         string signed = B64Url(Encoding.UTF8.GetBytes(header)) + "." + B64Url(Encoding.UTF8.GetBytes(payload));
         // The signature covers the ASCII bytes of the base64url header and payload joined by a
         // dot, using RSA with SHA-256 and PKCS#1 v1.5 padding, which is what RS256 means.
         return signed + "." + B64Url(key.SignData(Encoding.ASCII.GetBytes(signed), "SHA256"));
      }

      private static string Jwks(RSACryptoServiceProvider key)
      {
         // Only the public modulus and exponent are exported, base64url-encoded into a JWK under
         // key id k1, the same kid that Header carries.
         RSAParameters p = key.ExportParameters(false);
         return "{\"keys\" : [{\"kty\":\"RSA\",\"kid\":\"k1\",\"use\":\"sig\",\"n\":\"" + B64Url(p.Modulus) + "\",\"e\":\"" + B64Url(p.Exponent) + "\"}]}";
      }

      /// <summary>
      /// The default audience client1 matches the client id set in OpenIdConnect, the email has
      /// mixed case and email_verified is false, so tests can check lower-casing and the
      /// verified-email option.
      /// </summary>
      private static string Claims(long exp, string aud = "client1") =>
         "{\"sub\":\"sub-42\",\"iss\":\"https://idp.test\",\"aud\":\"" + aud + "\",\"exp\":" + exp + ",\"email\":\"Ann.Lee@Example.org\",\"email_verified\":false," +
         "\"given_name\":\"Ann\",\"family_name\":\"Lee\",\"gender\":\"female\",\"birthdate\":\"1990-04-23\",\"locale\":\"es\",\"address\":{\"locality\":\"Rivera\"}}";

      /// <summary>
      /// Unix seconds offset from now, used for the exp claim: In(300) is five minutes ahead and
      /// In(-60) is one minute in the past.
      /// </summary>
      private static long In(int seconds) => DateTimeOffset.UtcNow.ToUnixTimeSeconds() + seconds;

      private const string Header = "{\"alg\":\"RS256\",\"kid\":\"k1\",\"typ\":\"JWT\"}";

      private static SdtCacheRepository Repository() => new SdtCacheRepository { gxTpr_Id = 1, gxTpr_Guid = "rep-1" };

      private static SdtCacheRepository_Authentication OpenIdConnect(IdentityProvider idp)
      {
         SdtCacheRepository_Authentication auth = new SdtCacheRepository_Authentication { gxTpr_Name = "oidc", gxTpr_Type = "Oauth20" };
         auth.gxTpr_Oauth20.gxTpr_Clientid_value = "client1";
         // Without a provider the discovery URL stays empty, so a certificate file is the only
         // remaining source of the key.
         auth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Openidconnectauthentication.gxTpr_Discoveryurl = idp == null ? "" : idp.Url + "/.well-known/openid-configuration";
         auth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Openidconnectauthentication.gxTpr_Issuerurl = "https://idp.test";
         return auth;
      }

      /// <summary>
      /// Fresh user, required-data and session objects go in by ref; user and required come back as
      /// out parameters so tests can inspect what the claims filled, and the returned collection
      /// holds any errors.
      /// </summary>
      private static GXBaseCollection<SdtErrorSDT> CheckIdToken(SdtCacheRepository_Authentication auth, string token, out SdtUserSDT user, out SdtValidRequiredDataParSDT required)
      {
         user = new SdtUserSDT();
         required = new SdtValidRequiredDataParSDT();
         SdtSessionSDT session = new SdtSessionSDT();
         new gamexternalauthenticationoauth20openidconnect(new GxContext()).execute(Repository(), auth, token, ref required, ref user, ref session, out GXBaseCollection<SdtErrorSDT> errors);
         return errors;
      }

      /// <summary>
      /// Turns an error collection into its codes in order, so a test can compare the whole list at
      /// once.
      /// </summary>
      private static long[] Codes(GXBaseCollection<SdtErrorSDT> errors) => errors.ConvertAll(e => e.gxTpr_Code).ToArray();

      [Fact]
      public void ValidIdTokenFillsTheUserFromItsClaims()
      {
         TestDatabase.Create();
         using (RSACryptoServiceProvider key = new RSACryptoServiceProvider(2048))
         using (IdentityProvider idp = new IdentityProvider())
         {
            // This discovery answer carries the issuer and escapes its slashes, while the next
            // test's answer has neither, so both forms get exercised.
            idp.Answers["/.well-known/openid-configuration"] = Tuple.Create(200, "{\"issuer\":\"https://idp.test\",\"jwks_uri\":\"" + idp.Url.Replace("/", "\\/") + "\\/jwks\"}");
            idp.Answers["/jwks"] = Tuple.Create(200, Jwks(key));
            Assert.Empty(CheckIdToken(OpenIdConnect(idp), Sign(key, Header, Claims(In(300))), out SdtUserSDT user, out SdtValidRequiredDataParSDT required));
            Assert.Equal("sub-42", user.gxTpr_Externalid);
            // The email claim comes back lower-cased and also becomes the user name.
            Assert.Equal("ann.lee@example.org", user.gxTpr_Email);
            Assert.Equal("ann.lee@example.org", user.gxTpr_Name);
            Assert.Equal("Ann", user.gxTpr_Firstname);
            Assert.Equal("Lee", user.gxTpr_Lastname);
            // The gender claim is mapped to a single letter.
            Assert.Equal("F", user.gxTpr_Gender);
            Assert.Equal(new DateTime(1990, 4, 23), user.gxTpr_Birthday);
            Assert.Equal("Rivera", user.gxTpr_City);
            // Claims present in the token set the matching flags; no phone claim is sent, so that
            // flag stays false.
            Assert.True(required.gxTpr_Hasbirthday && required.gxTpr_Hascity && required.gxTpr_Haslanguage);
            Assert.False(required.gxTpr_Hasphone);
         }
      }

      [Fact]
      public void IdTokensThatDoNotVerifyAreRefusedWithTheirCode()
      {
         TestDatabase.Create();
         using (RSACryptoServiceProvider key = new RSACryptoServiceProvider(2048))
         using (RSACryptoServiceProvider otherKey = new RSACryptoServiceProvider(2048))
         using (IdentityProvider idp = new IdentityProvider())
         {
            idp.Answers["/.well-known/openid-configuration"] = Tuple.Create(200, "{\"jwks_uri\":\"" + idp.Url + "/jwks\"}");
            idp.Answers["/jwks"] = Tuple.Create(200, Jwks(key));
            SdtCacheRepository_Authentication auth = OpenIdConnect(idp);
            // An expired token, one signed by a key the provider does not publish and one for
            // another audience are each refused with code 515 alone.
            Assert.Equal(new long[] { 515 }, Codes(CheckIdToken(auth, Sign(key, Header, Claims(In(-60))), out _, out _)));
            Assert.Equal(new long[] { 515 }, Codes(CheckIdToken(auth, Sign(otherKey, Header, Claims(In(300))), out _, out _)));
            Assert.Equal(new long[] { 515 }, Codes(CheckIdToken(auth, Sign(key, Header, Claims(In(300), "someone-else")), out SdtUserSDT user, out _)));
            // A refused token leaves the user's email empty.
            Assert.Equal("", user.gxTpr_Email);
            // An HS256 header over an RSA signature is expected to yield two codes, 513 then 514.
            Assert.Equal(new long[] { 513, 514 }, Codes(CheckIdToken(auth, Sign(key, "{\"alg\":\"HS256\",\"kid\":\"k1\"}", Claims(In(300))), out _, out _)));
            // With the verified-email option on, the otherwise valid token fails with 516, because
            // its email_verified claim is false.
            auth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Openidconnectauthentication.gxTpr_Allowonlyuseremailverified = true;
            Assert.Equal(new long[] { 516 }, Codes(CheckIdToken(auth, Sign(key, Header, Claims(In(300))), out _, out _)));
            // An empty key set makes an otherwise valid token fail with 519.
            idp.Answers["/jwks"] = Tuple.Create(200, "{\"keys\":[]}");
            Assert.Equal(new long[] { 519 }, Codes(CheckIdToken(auth, Sign(key, Header, Claims(In(300))), out _, out _)));
         }
         // With no discovery URL and no certificate file, even a token of three dummy segments
         // gives 510.
         Assert.Equal(new long[] { 510 }, Codes(CheckIdToken(OpenIdConnect(null), "a.b.c", out _, out _)));
      }

      /// <summary>A self-signed certificate of the key, valid between the given days from now (DER).</summary>
      private static byte[] Certificate(RSACryptoServiceProvider key, int fromDay, int toDay)
      {
         // The key pair is read from the .NET key, so the certificate carries the public key and
         // is signed by the matching private key.
         Org.BouncyCastle.Crypto.AsymmetricCipherKeyPair pair = Org.BouncyCastle.Security.DotNetUtilities.GetRsaKeyPair(key);
         Org.BouncyCastle.X509.X509V3CertificateGenerator generator = new Org.BouncyCastle.X509.X509V3CertificateGenerator();
         Org.BouncyCastle.Asn1.X509.X509Name name = new Org.BouncyCastle.Asn1.X509.X509Name("CN=idp.test");
         generator.SetSerialNumber(Org.BouncyCastle.Math.BigInteger.One);
         generator.SetIssuerDN(name);
         generator.SetSubjectDN(name);
         // Validity is set in days relative to now: -1 to 30 covers the present moment, while -30
         // to -1 gives a certificate that is already expired.
         generator.SetNotBefore(DateTime.UtcNow.AddDays(fromDay));
         generator.SetNotAfter(DateTime.UtcNow.AddDays(toDay));
         generator.SetPublicKey(pair.Public);
         return generator.Generate(new Org.BouncyCastle.Crypto.Operators.Asn1SignatureFactory("SHA256WITHRSA", pair.Private)).GetEncoded();
      }

      [Fact]
      public void IdTokenIsCheckedWithTheCertificateFileWhileItIsValid()
      {
         TestDatabase.Create();
         // GetTempFileName creates an empty file, and each certificate overwrites it before the
         // check that reads it.
         string file = System.IO.Path.GetTempFileName();
         using (RSACryptoServiceProvider key = new RSACryptoServiceProvider(2048))
         {
            SdtCacheRepository_Authentication auth = OpenIdConnect(null);
            auth.gxTpr_Oauth20.gxTpr_Authorize.gxTpr_Openidconnectauthentication.gxTpr_Certificatepathfilename = file;
            System.IO.File.WriteAllBytes(file, Certificate(key, -1, 30));
            // While the certificate is valid, the token verifies and its subject fills the
            // external id.
            Assert.Empty(CheckIdToken(auth, Sign(key, Header, Claims(In(300))), out SdtUserSDT user, out _));
            Assert.Equal("sub-42", user.gxTpr_Externalid);
            // A certificate that expired a day ago makes the same token fail with 510.
            System.IO.File.WriteAllBytes(file, Certificate(key, -30, -1));
            Assert.Equal(new long[] { 510 }, Codes(CheckIdToken(auth, Sign(key, Header, Claims(In(300))), out _, out _)));
         }
         System.IO.File.Delete(file);
      }

      private static SdtAuthenticationExternalUserRolesSDT RolesEndpoint(IdentityProvider idp)
      {
         // With Uri_userid_include set, the $uid placeholder is replaced by the user's external
         // id, and client_id goes into the query. With the values in UserRoles, this yields the
         // registered path /users/sub-42/roles?client_id=client1.
         SdtAuthenticationExternalUserRolesSDT roles = new SdtAuthenticationExternalUserRolesSDT
         {
            gxTpr_Url = idp.Url + "/users/$uid/roles", gxTpr_Method = "GET", gxTpr_Uri_userid_include = true, gxTpr_Userid_name = "uid",
            gxTpr_Header_authorization_include = true, gxTpr_Clientid_include = true, gxTpr_Clientid_name = "client_id",
            gxTpr_Responserole_externalid_name = "id", gxTpr_Responseerrordescription_name = "error_description",
         };
         // Each returned role gets a property with id RoleName whose value comes from the response
         // field name.
         roles.gxTpr_Responseroleproperties.Add(new SdtPropertySimpleSDT { gxTpr_Id = "RoleName", gxTpr_Value = "name" }, 0);
         return roles;
      }

      private static GXBaseCollection<SdtErrorSDT> UserRoles(IdentityProvider idp, out GXBaseCollection<SdtGAMExternalAuthenticationUserRoleSDT> roles)
      {
         // The external token is the value the provider later receives as the Authorization
         // header, as the roles test asserts.
         SdtGAMExternalAuthenticationServiceSDT service = new SdtGAMExternalAuthenticationServiceSDT { gxTpr_Authenticationtypename = "idp", gxTpr_Clientid = "client1", gxTpr_Externaltoken = "tok-1", gxTpr_Userexternalid = "sub-42" };
         roles = new GXBaseCollection<SdtGAMExternalAuthenticationUserRoleSDT>();
         new gamexternalauthenticationuserroles(new GxContext()).execute(Repository(), "Roles", service, RolesEndpoint(idp), ref roles, out GXBaseCollection<SdtErrorSDT> errors);
         return errors;
      }

      [Fact]
      public void UserRolesAreReadFromTheProvider()
      {
         TestDatabase.Create();
         using (IdentityProvider idp = new IdentityProvider())
         {
            idp.Answers["/users/sub-42/roles?client_id=client1"] = Tuple.Create(200, "{\"roles\":[{\"id\":\"admin\",\"name\":\"Administrators\"},{\"id\":\"dev\",\"name\":\"Developers\"}]}");
            Assert.Empty(UserRoles(idp, out GXBaseCollection<SdtGAMExternalAuthenticationUserRoleSDT> roles));
            // Roles keep the order of the provider's array, and each external id comes from its id
            // field.
            Assert.Equal(new[] { "admin", "dev" }, roles.ConvertAll(r => r.gxTpr_External_id).ToArray());
            Assert.Equal("Developers", roles.Item(2).gxTpr_Properties.Item(1).gxTpr_Value);
            Assert.Equal("RoleName", roles.Item(2).gxTpr_Properties.Item(1).gxTpr_Id);
            Assert.Equal("tok-1", idp.Requests[0].Headers["Authorization"]);

            // A 500 answer with an error description yields error 280, whose message names the
            // authentication type and includes the provider's description.
            idp.Answers["/users/sub-42/roles?client_id=client1"] = Tuple.Create(500, "{\"error_description\":\"no such user\"}");
            GXBaseCollection<SdtErrorSDT> errors = UserRoles(idp, out roles);
            Assert.Equal(280, errors.Item(1).gxTpr_Code);
            Assert.Contains("idp", errors.Item(1).gxTpr_Message);
            Assert.Contains("no such user", errors.Item(1).gxTpr_Message);
         }
      }

      private static SdtGAMExternalAuthenticatinInputSDT SignInRequest(string option, string method, string challenge)
      {
         // The scope mixes case, a space after a plus sign and a repeated entry, and reads back as
         // "gam_user_data+gam_user_roles+openid": trimmed, lower-cased and without the duplicate.
         SdtGAMExternalAuthenticatinInputSDT input = new SdtGAMExternalAuthenticatinInputSDT
         {
            gxTpr_Parm_state = "st-1", gxTpr_Parm_clientid = "client1", gxTpr_Parm_redirecturi = "https://app.test/cb",
            gxTpr_Parm_scope = "gam_user_data+ GAM_USER_ROLES+openid+gam_user_data", gxTpr_Parm_pkce_method = method, gxTpr_Parm_pkce_challenge = challenge,
            gxTpr_Parm_initialproperties = "[{\"Id\":\"lang\",\"Value\":\"es\"}]", gxTpr_Isidentityprovider = true,
         };
         input.gxTpr_Application.gxTpr_Id = 5;
         // The application's remote authentication option decides which PKCE fields the request
         // must carry, as the PKCE test checks.
         input.gxTpr_Application.gxTpr_Clientallowremoteauthenticationoauth20option = option;
         return input;
      }

      private static GXBaseCollection<SdtErrorSDT> State(IGxContext context, string mode, ref SdtAPIStateIDPParSDT state)
      {
         // The state object is passed by ref, so that a get or gem fills it from the stored row.
         new gamstateidpapi(context).execute(Repository(), mode, ref state, out GXBaseCollection<SdtErrorSDT> errors);
         return errors;
      }

      [Fact]
      public void IdentityProviderStateIsSetReadAndRemoved()
      {
         TestDatabase.Create();
         IGxContext context = new GxContext();
         SdtGAMExternalAuthenticatinInputSDT input = SignInRequest("pkce", "S256", "chal");
         // executeUdp builds the state from the request; the sign-in call then stores it as one
         // LoginTmp row or reports errors.
         SdtAPIStateIDPParSDT state = new setapistateidppar(context).executeUdp(input);
         new setapistateidpparsignin(context).execute(Repository(), input, ref state, out GXBaseCollection<SdtErrorSDT> errors);
         Assert.Empty(errors);
         Assert.Equal(1L, TestDatabase.Scalar("SELECT COUNT(*) FROM LoginTmp"));

         SdtAPIStateIDPParSDT read = new SdtAPIStateIDPParSDT { gxTpr_State = "st-1" };
         Assert.Empty(State(context, "get", ref read));
         Assert.Equal("https://app.test/cb", read.gxTpr_Clienturl);
         Assert.Equal("S256", read.gxTpr_Pkce_method);
         Assert.Equal("gam_user_data+gam_user_roles+openid", read.gxTpr_Scopeslist);
         Assert.True(read.gxTpr_Scopeallow.gxTpr_Gam_user_roles && !read.gxTpr_Scopeallow.gxTpr_Session_app_data);
         Assert.Equal(1, read.gxTpr_Idptype);
         Assert.Equal("es", read.gxTpr_Initialproperties.Item(1).gxTpr_Value);

         // gem reads the same state, including the application id. The 530 from the next get and
         // the empty table show that the row is gone after that read.
         read = new SdtAPIStateIDPParSDT { gxTpr_State = "st-1" };
         Assert.Empty(State(context, "gem", ref read));
         Assert.Equal(5, read.gxTpr_Applicationid);
         read = new SdtAPIStateIDPParSDT { gxTpr_State = "st-1" };
         Assert.Equal(530, State(context, "get", ref read).Item(1).gxTpr_Code);
         Assert.Equal(0L, TestDatabase.Scalar("SELECT COUNT(*) FROM LoginTmp"));
      }

      [Fact]
      public void StateRules()
      {
         TestDatabase.Create();
         IGxContext context = new GxContext();
         SdtAPIStateIDPParSDT state = new SdtAPIStateIDPParSDT { gxTpr_State = "st-2" };
         Assert.Empty(State(context, "set", ref state));
         // A second set of the same state is refused with 532. The 530 from the get that follows,
         // and the successful set after it, show that no st-2 row is left at that point.
         Assert.Equal(532, State(context, "set", ref state).Item(1).gxTpr_Code);
         Assert.Equal(530, State(context, "get", ref state).Item(1).gxTpr_Code);

         Assert.Empty(State(context, "set", ref state));
         // Moving the row's timestamp far into the past makes the get fail with 533.
         TestDatabase.Execute("UPDATE LoginTmp SET LoginTmpDateTime = '2000-01-01 00:00:00'");
         Assert.Equal(533, State(context, "get", ref state).Item(1).gxTpr_Code);
         // Replacing the state text inside the stored data, so that it no longer matches the
         // requested state, gives 534.
         TestDatabase.Execute("UPDATE LoginTmp SET LoginTmpData = replace(LoginTmpData, 'st-2', 'st-3')");
         Assert.Equal(534, State(context, "get", ref state).Item(1).gxTpr_Code);
         state.gxTpr_State = "st-2";
         Assert.Empty(State(context, "rem", ref state));
         Assert.Equal(0L, TestDatabase.Scalar("SELECT COUNT(*) FROM LoginTmp"));

         // The purge of old states runs from a "set" an hour after the first one.
         TestDatabase.Execute("INSERT INTO LoginTmp VALUES('old', '2000-01-01 00:00:00', '{}')");
         // Moving the LastRunDemon cache entry two hours back makes the next set find the last
         // purge older than an hour.
         string cacheKey = "LastRunDemon";
         new gamgetcache(context).execute(Repository(), "com.genexus.gam.general", "", ref cacheKey, out CacheAPI cache, out string _);
         new gamsetcache(context).execute(Repository(), ref cache, cacheKey, context.localUtil.TToC(DateTime.Now.AddHours(-2), 8, 5, 0, 1, "/", ":", " "));
         Assert.Empty(State(context, "set", ref state));
         // Before the set, the table holds only the old row; the set adds st-2 and the purge
         // removes the old row, leaving a count of one.
         Assert.Equal(1L, TestDatabase.Scalar("SELECT COUNT(*) FROM LoginTmp"));
      }

      [Fact]
      public void PkceFieldsMustMatchTheApplicationOption()
      {
         TestDatabase.Create();
         IGxContext context = new GxContext();
         // Each case gives an option, a PKCE method and challenge, and the expected first error:
         // basic with PKCE fields gives 525, pkce without them gives 527, and the combined option
         // with a method but no challenge also gives 527.
         foreach (var c in new[] { Tuple.Create("basic", "S256", "chal", 525L), Tuple.Create("pkce", "", "", 527L), Tuple.Create("bas&pkce", "S256", "", 527L) })
         {
            SdtGAMExternalAuthenticatinInputSDT input = SignInRequest(c.Item1, c.Item2, c.Item3);
            SdtAPIStateIDPParSDT state = new setapistateidppar(context).executeUdp(input);
            new setapistateidpparsignin(context).execute(Repository(), input, ref state, out GXBaseCollection<SdtErrorSDT> errors);
            Assert.Equal(c.Item4, errors.Item(1).gxTpr_Code);
         }
         // None of the failing sign-ins stores a state row.
         Assert.Equal(0L, TestDatabase.Scalar("SELECT COUNT(*) FROM LoginTmp"));
         SdtValidApplicationOAuth20ProtocolSDT verifier = new SdtValidApplicationOAuth20ProtocolSDT { gxTpr_Code_method = "S256", gxTpr_Code_challange = "chal" };
         SdtApplicationSDT app = new SdtApplicationSDT { gxTpr_Clientallowremoteauthenticationoauth20option = "pkce" };
         // The check is expected to return true with 528 as its first error; a false return yields
         // 0 and fails the assertion.
         Assert.Equal(528, new validapplicationoauth20protocol(context).executeUdp(Repository(), app, 2, verifier, out GXBaseCollection<SdtErrorSDT> pkceErrors) ? pkceErrors.Item(1).gxTpr_Code : 0);
      }

      private static bool LoginEvent(string userName, out SdtSessionSDT session, out GXBaseCollection<SdtErrorSDT> errors)
      {
         // Each call recreates the database with one login-event subscription naming RejectMallory
         // and one active session row whose token matches the session object.
         TestDatabase.Create(
            "INSERT INTO EventSuscription(RepId, EveSusId, EveSusEvent, EveSusPgm) VALUES(1, 'e1', 'repository-login', 'Security.Tests.RejectMallory')",
            "INSERT INTO \"Session\"(RepId, SesToken, SesSts) VALUES(1, 'tok-9', 'A')");
         session = new SdtSessionSDT { gxTpr_Token = "tok-9", gxTpr_Status = "A" };
         session.gxTpr_User.gxTpr_Name = userName;
         IGxContext context = new GxContext();
         // The returned flag tells whether the login was accepted, and errors holds what the
         // subscriber answered.
         bool accepted = new gamexecuteeventrepositoryloginsuccess(context).executeUdp(Repository(), ref session, "web", out errors);
         return accepted;
      }

      [Fact]
      public void LoginEventRejectsALoginWhenASubscriberAnswersAnError()
      {
         Assert.False(LoginEvent("mallory", out SdtSessionSDT session, out GXBaseCollection<SdtErrorSDT> errors));
         Assert.Equal(99, errors.Item(1).gxTpr_Code);
         Assert.Equal("Not today", errors.Item(1).gxTpr_Message);
         // A rejected login sets status R on the session object and in the Session table.
         Assert.Equal("R", session.gxTpr_Status);
         Assert.Equal("R", TestDatabase.Scalar("SELECT SesSts FROM \"Session\" WHERE SesToken = 'tok-9'"));

         // Any other name gets an empty answer from the subscriber, so the login is accepted and
         // the stored status stays A.
         Assert.True(LoginEvent("alice", out session, out errors));
         Assert.Empty(errors);
         Assert.Equal("A", TestDatabase.Scalar("SELECT SesSts FROM \"Session\" WHERE SesToken = 'tok-9'"));
      }
   }
}
