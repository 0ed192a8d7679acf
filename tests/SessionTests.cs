/*
 * Drives gamsessionapi through its modes and checks the Session rows it leaves by their status
 * letter. Repository() builds repository 1 in memory, CreateDatabase seeds user u1 and security
 * policy 1, and Run fills a parameter for local user u1 and application 5 before calling the API.
 * Run keeps that parameter in the static par field, so a test can read what the API wrote into it,
 * such as the logout type, or pass it to another procedure. Modes that read the web session, such
 * as GET, READ and VALID, depend on running in the same GxContext as the earlier login.
 */
using System;
using GeneXus.Application;
using GeneXus.Security.API;
using GeneXus.Utils;
using Xunit;

namespace Security.Tests
{
   public class SessionTests
   {
      /// <summary>
      /// Built in memory, not loaded, so most tests need no Repository row; OAuth access is allowed
      /// and the remember-me type is "None".
      /// </summary>
      private static SdtCacheRepository Repository()
      {
         SdtCacheRepository repository = new SdtCacheRepository();
         repository.gxTpr_Id = 1;
         repository.gxTpr_Guid = "r0000000000000000000000000000001";
         repository.gxTpr_Anonymoususerguid = "anonymous";
         repository.gxTpr_Userremembermetype = "None";
         repository.gxTpr_Allowoauthaccess = true;
         return repository;
      }

      private static void CreateDatabase()
      {
         // Policy 1 sets a web session timeout of 30 and allows several concurrent web sessions.
         // Its OAuth columns give token and refresh expiries of 60 and a renewal limit of 2.
         TestDatabase.Create(
            "INSERT INTO \"User\"(UserGUID, UserName, UserAutTypeName, UserNameSpace, UserIsAct, UserIsBlk, UserIsDlt, UserIsDevice) VALUES('u1', 'alice', 'local', '', 1, 0, 0, 0)",
            "INSERT INTO SecurityPolicy(RepId, SecPolId, SecPolWebSesTimeout, SecPolAllowMultConcurrentWebSes, SecPolOauthTknExp, SecPolOauthTknMaxRenew, SecPolOauthRefreshTknExp) VALUES(1, 1, 30, 1, 60, 2, 60)");
      }

      /// <summary>
      /// Replaced on every Run call; it holds only the latest call's parameter after the API has
      /// updated it.
      /// </summary>
      private static SdtAPISessionParSDT par;

      private static GXBaseCollection<SdtErrorSDT> Run(IGxContext context, SdtCacheRepository repository, string mode, ref SdtSessionSDT session, string accessToken = "", short type = 1, Action<SdtAPISessionParSDT> set = null)
      {
         par = new SdtAPISessionParSDT();
         par.gxTpr_Mode = mode;
         par.gxTpr_Type = type;
         par.gxTpr_Accesstoken = accessToken;
         par.gxTpr_Applicationid = 5;
         par.gxTpr_Authenticationtypename = "local";
         par.gxTpr_User.gxTpr_Guid = "u1";
         par.gxTpr_User.gxTpr_Name = "alice";
         par.gxTpr_User.gxTpr_Login = "alice";
         par.gxTpr_User.gxTpr_Authenticationtypename = "local";
         // set runs after the defaults, so it can override any of them, even replace the whole
         // User object.
         set?.Invoke(par);
         new gamsessionapi(context).execute(repository, ref par, ref session, out GXBaseCollection<SdtErrorSDT> errors);
         return errors;
      }

      /// <summary>
      /// Returns null when no row has the token, which the refresh test uses to show that the old
      /// row is gone.
      /// </summary>
      private static string Status(string token) => (string)TestDatabase.Scalar("SELECT SesSts FROM \"Session\" WHERE SesToken = '" + token + "'");

      [Fact]
      public void LoginGetCheckFinish()
      {
         CreateDatabase();
         IGxContext context = new GxContext();
         SdtCacheRepository repository = Repository();
         SdtSessionSDT session = new SdtSessionSDT();
         // LOGIN stores the row in status A under u1 and keeps the session in this context's web
         // session.
         Assert.Empty(Run(context, repository, "LOGIN", ref session));
         string token = session.gxTpr_Token;
         Assert.Equal("r0000000000000000000000000000001", new gamgetrepositoryguidgiventoken(context).executeUdp(token));
         Assert.Equal("A", TestDatabase.Scalar("SELECT SesSts FROM \"Session\" WHERE SesToken = '" + token + "' AND UserGUID = 'u1'"));

         session = new SdtSessionSDT();
         // GET, given an empty session object, finds the same token through the web session.
         Assert.Empty(Run(context, repository, "GET", ref session));
         Assert.Equal(token, session.gxTpr_Token);
         Assert.Equal("u1", session.gxTpr_User.gxTpr_Guid);

         // Past the session cache window CHECK validates the web session against its stored row.
         repository.gxTpr_Usersessioncachetimeout = 0;
         session = new SdtSessionSDT();
         Assert.Empty(Run(context, repository, "CHECK", ref session));
         Assert.Equal(token, session.gxTpr_Token);

         session = new SdtSessionSDT();
         // CHKGIVTOKEN validates the token passed as the access token, not the one in the web
         // session.
         Assert.Empty(Run(context, repository, "CHKGIVTOKEN", ref session, token));
         Assert.Equal(token, session.gxTpr_Token);

         // FINISH ends the session returned by the previous call; it reports logout type 0 and
         // sets the row to F.
         Assert.Empty(Run(context, repository, "FINISH", ref session));
         Assert.Equal(0, par.gxTpr_Logouttype);
         Assert.Equal("F", Status(token));
      }

      [Fact]
      public void ExternalTokenOfTheSessionIsStored()
      {
         CreateDatabase();
         IGxContext context = new GxContext();
         SdtSessionSDT session = new SdtSessionSDT();
         Run(context, Repository(), "LOGIN", ref session);
         session.gxTpr_Externalrefreshtoken = "refresh-1";
         // The session's external refresh token is written to SesExtTokenRefresh of its row.
         new gamupdateexternaltoken(context).executeUdp(Repository(), session);
         Assert.Equal("refresh-1", TestDatabase.Scalar("SELECT SesExtTokenRefresh FROM \"Session\" WHERE SesToken = '" + session.gxTpr_Token + "'"));
      }

      [Fact]
      public void FinishOfASessionWithAClientSessionAsksForTheRemoteSignOut()
      {
         CreateDatabase();
         IGxContext context = new GxContext();
         SdtSessionSDT session = new SdtSessionSDT();
         Run(context, Repository(), "LOGIN", ref session);
         string token = session.gxTpr_Token;
         // A type-3 row whose SesExtToken is the logged-in token links a client session to it.
         TestDatabase.Execute("INSERT INTO \"Session\"(RepId, SesToken, SesSts, SesType, UserGUID, SesExtToken) VALUES(1, 'child', 'A', 3, 'u1', '" + token + "')");
         // FINISH now reports logout type 2 and finishes only the parent row; the client row stays
         // A.
         Assert.Empty(Run(context, Repository(), "FINISH", ref session));
         Assert.Equal(2, par.gxTpr_Logouttype);
         Assert.Equal("F", Status(token));
         Assert.Equal("A", Status("child"));
      }

      [Fact]
      public void NewSessionIsReadAndValidatedAndAnAnonymousOneGiven()
      {
         CreateDatabase();
         IGxContext context = new GxContext();
         SdtCacheRepository repository = Repository();
         repository.gxTpr_Generatesessionstatistics = "Minimum";
         SdtSessionSDT session = new SdtSessionSDT();
         // NEW stores an active row, and READ and VALID then find it through the web session.
         Assert.Empty(Run(context, repository, "NEW", ref session));
         string token = session.gxTpr_Token;
         Assert.Equal("A", Status(token));
         session = new SdtSessionSDT();
         Assert.Empty(Run(context, repository, "READ", ref session));
         Assert.Equal(token, session.gxTpr_Token);
         session = new SdtSessionSDT();
         Assert.Empty(Run(context, repository, "VALID", ref session));
         Assert.Equal("u1", session.gxTpr_User.gxTpr_Guid);
         session = new SdtSessionSDT();
         // A new GxContext has no web session, so GETANOSES gives an anonymous session for the
         // repository's anonymous user GUID.
         Assert.Empty(Run(new GxContext(), repository, "GETANOSES", ref session));
         Assert.True(session.gxTpr_Isanonymous);
         Assert.Equal("anonymous", session.gxTpr_User.gxTpr_Guid);
      }

      [Fact]
      public void RefreshTokenRenewsTheSessionUpToItsLimit()
      {
         CreateDatabase();
         IGxContext context = new GxContext();
         SdtSessionSDT session = new SdtSessionSDT();
         // LOGIN runs as type 3 with Loginoauthonestep set. The CHECK that follows, given this
         // token, returns the refresh token.
         Assert.Empty(Run(context, Repository(), "LOGIN", ref session, "", 3, p => p.gxTpr_Loginoauthonestep = true));
         string token = session.gxTpr_Token;
         session = new SdtSessionSDT();
         Assert.Empty(Run(context, Repository(), "CHECK", ref session, token, 3));
         string refresh = session.gxTpr_Refreshtoken;
         // GET of a device session takes its user from the session, not from the parameters.
         session = new SdtSessionSDT();
         ((GxContext)context).RequestHeaders["Authorization"] = "Bearer " + token;
         Assert.Empty(Run(context, Repository(), "GET", ref session, "", 3, p => p.gxTpr_User = new SdtUserSDT()));
         Assert.Equal("u1", session.gxTpr_User.gxTpr_Guid);
         // After one renewal the refresh token's prefix moves from 001 to 002.
         Assert.StartsWith("001", refresh);

         session = new SdtSessionSDT();
         // REFRESHTOK deletes the old token's row and stores a new active row with a new refresh
         // token.
         Assert.Empty(Run(context, Repository(), "REFRESHTOK", ref session, "", 3, p => p.gxTpr_Refreshtoken = refresh));
         Assert.Null(Status(token));
         token = session.gxTpr_Token;
         refresh = session.gxTpr_Refreshtoken;
         Assert.Equal("A", Status(token));
         Assert.StartsWith("002", refresh);

         // Two renewals already made, one allowed: the session is revoked.
         TestDatabase.Execute("UPDATE \"Session\" SET SesOauthTokenMaxRenew = 1");
         session = new SdtSessionSDT();
         // With the limit lowered to 1, renewal fails with 168 and the current row is set to R.
         Assert.Equal(168, Run(context, Repository(), "REFRESHTOK", ref session, "", 3, p => p.gxTpr_Refreshtoken = refresh).Item(1).gxTpr_Code);
         Assert.Equal("R", Status(token));
      }

      [Fact]
      public void SessionJsonOfTheLoginIsKeptByTheRenewedSession()
      {
         CreateDatabase();
         IGxContext context = new GxContext();
         SdtSessionSDT session = new SdtSessionSDT();
         // The login stores a session JSON with an SSO REST token and the initial property "shop"
         // = "7".
         Run(context, Repository(), "LOGIN", ref session, "", 3, p =>
         {
            p.gxTpr_Loginoauthonestep = true;
            p.gxTpr_Sessionjson.gxTpr_Tokenssorest = "SSORT!r1!c1";
            p.gxTpr_Sessionjson.gxTpr_Initialproperties.Add(new SdtPropertySimpleSDT { gxTpr_Id = "shop", gxTpr_Value = "7" }, 0);
         });
         string refresh = session.gxTpr_Refreshtoken;
         session = new SdtSessionSDT();
         // The renewed session keeps the initial property. Its SSO REST token is the new token
         // joined to the stored value by "@".
         Assert.Empty(Run(context, Repository(), "REFRESHTOK", ref session, "", 3, p => p.gxTpr_Refreshtoken = refresh));
         Assert.Equal("7", session.gxTpr_Initialproperties.Item(1).gxTpr_Value);
         Assert.Equal(session.gxTpr_Token + "@SSORT!r1!c1", session.gxTpr_Ssoresttoken);
      }

      [Fact]
      public void LoginFromADeviceKeepsTheDeviceIdOfItsRequest()
      {
         CreateDatabase();
         GxContext context = new GxContext();
         // The request carries a bearer token and a DeviceId header.
         context.RequestHeaders["Authorization"] = "Bearer device-token";
         context.RequestHeaders["DeviceId"] = "phone-1";
         SdtSessionSDT session = new SdtSessionSDT();
         Assert.Empty(Run(context, Repository(), "LOGIN", ref session, "", 0, p => p.gxTpr_Loginoauthonestep = true));
         // Even though the parameter type is 0, the row is stored as type 3 and keeps the DeviceId
         // header value.
         Assert.Equal("phone-1", TestDatabase.Scalar("SELECT SesDeviceId FROM \"Session\" WHERE SesType = 3"));
      }

      [Fact]
      public void TemporaryAndOneTimePasswordSessionsWaitInStatusTUntilConfirmed()
      {
         CreateDatabase();
         IGxContext context = new GxContext();
         SdtSessionSDT session = new SdtSessionSDT();
         // LOGINTEMP leaves its row in T.
         Assert.Empty(Run(context, Repository(), "LOGINTEMP", ref session, "", 3));
         Assert.Equal("T", Status(session.gxTpr_Token));

         session = new SdtSessionSDT();
         // Here OTPGENERATE returns error 400, yet it still sets a token and stores that session
         // in T.
         Assert.Equal(400, Run(context, Repository(), "OTPGENERATE", ref session, "", 1, p => p.gxTpr_Authenticationtype = "OTP").Item(1).gxTpr_Code);
         string token = session.gxTpr_Token;
         Assert.Equal("T", Status(token));
         session = new SdtSessionSDT();
         // OTPVALID, with Isuserok set and the pending token, confirms that session.
         Assert.Empty(Run(context, Repository(), "OTPVALID", ref session, "", 1, p => { p.gxTpr_Onetimepassword.gxTpr_Isuserok = true; p.gxTpr_Onetimepassword.gxTpr_Sessiontoken = token; }));
         Assert.Equal(token, session.gxTpr_Token);
         // The confirmed login is active: stored and in the web session.
         Assert.Equal("A", Status(token));
         session = new SdtSessionSDT();
         Assert.Empty(Run(context, Repository(), "GET", ref session));
         Assert.Equal("u1", session.gxTpr_User.gxTpr_Guid);
      }

      [Fact]
      public void ActiveTokenOfTheUserIsReusedUntilItExpires()
      {
         CreateDatabase();
         IGxContext context = new GxContext();
         SdtCacheRepository repository = Repository();
         repository.gxTpr_Enablereusingactiveusertokens = true;
         SdtSessionSDT session = new SdtSessionSDT();
         Run(context, repository, "LOGIN", ref session, "", 3, p => p.gxTpr_Loginoauthonestep = true);
         // With token reuse on and the parameter left by the last Run, the user's active token is
         // returned again.
         new gamsessionvalidtokenreuse(context).execute(repository, 3, ref par, out DateTime expires, out string reused, out bool isReused);
         Assert.True(isReused);
         Assert.Equal(session.gxTpr_Token, reused);
         // Once the app token expiry lies in the past, the token is not reused and its row becomes
         // E.
         TestDatabase.Execute("UPDATE \"Session\" SET SesAppTokenExp = '2000-01-01 00:00:00'");
         new gamsessionvalidtokenreuse(context).execute(repository, 3, ref par, out expires, out reused, out isReused);
         Assert.False(isReused);
         Assert.Equal("E", Status(session.gxTpr_Token));
      }

      [Fact]
      public void ConnectionIsBoundToTheLoggedInSessionOnly()
      {
         CreateDatabase();
         // Unlike the other tests, repository 1 and its link to u1 are stored as rows here.
         TestDatabase.Execute("INSERT INTO Repository(RepId, RepGUID, RepVer, RepUpg, RepName, RepGenSesSta, RepAnoUserGUID) VALUES(1, 'r0000000000000000000000000000001', '1', 2, 'Main', 'Minimum', 'anonymous')");
         TestDatabase.Execute("INSERT INTO \"UserRepository\"(RepId, UserGUID) VALUES(1, 'u1')");
         // A random connection key lets the config be saved. The finally block resets it and
         // clears the connection and repository caches.
         Environment.SetEnvironmentVariable("GX_GAMCONNECTIONKEY", Guid.NewGuid().ToString());
         IGxContext context = new GxContext();
         try
         {
            SdtSysConnectionConfigSDT config = new SdtSysConnectionConfigSDT(context) { gxTpr_Repository = "r0000000000000000000000000000001", gxTpr_Name = "conn", gxTpr_Username = "admin", gxTpr_Userpassword = "pw" };
            new savesysconnectionconfigs(context).executeUdp(new GXBaseCollection<SdtSysConnectionConfigSDT> { config }, out bool saved);
            SdtSessionSDT session = new SdtSessionSDT();
            Run(context, Repository(), "LOGIN", ref session);
            // With an active login in this context, the call succeeds and records the connection
            // under GAMConCli and the session token under GAMSession.
            new setconnection_internal(context).execute(true, "conn", out bool isOK, out GXBaseCollection<SdtErrorSDT> errors);
            Assert.True(isOK);
            Assert.Contains("conn", context.GetSession().Get("GAMConCli"));
            Assert.Contains(session.gxTpr_Token, context.GetSession().Get("GAMSession"));

            // After the row is finished and GAMConCli is removed, the same call fails and leaves
            // both web session keys empty.
            TestDatabase.Execute("UPDATE \"Session\" SET SesSts = 'F'");
            context.GetSession().Remove("GAMConCli");
            new setconnection_internal(context).execute(true, "conn", out isOK, out errors);
            Assert.False(isOK);
            Assert.Equal("", context.GetSession().Get("GAMConCli") + context.GetSession().Get("GAMSession"));
         }
         finally
         {
            Environment.SetEnvironmentVariable("GX_GAMCONNECTIONKEY", null);
            new clearconnectioncache(context).execute();
            new gamclearcache_internal(context).execute(Repository());
         }
      }

      [Fact]
      public void ExpiredSessionIsEndedAndRefused()
      {
         CreateDatabase();
         IGxContext context = new GxContext();
         SdtSessionSDT session = new SdtSessionSDT();
         Run(context, Repository(), "LOGIN", ref session);
         string token = session.gxTpr_Token;
         // A last access far in the past exceeds policy 1's web session timeout, so CHKGIVTOKEN
         // returns 13 and sets the row to E.
         TestDatabase.Execute("UPDATE \"Session\" SET SesLastAcc = '2000-01-01 00:00:00'");
         session = new SdtSessionSDT();
         GXBaseCollection<SdtErrorSDT> errors = Run(context, Repository(), "CHKGIVTOKEN", ref session, token);
         Assert.Equal(13, errors.Item(1).gxTpr_Code);
         Assert.Equal("E", TestDatabase.Scalar("SELECT SesSts FROM \"Session\" WHERE SesToken = '" + token + "'"));
      }

      [Fact]
      public void TokenOfAnotherRepositoryIsRefused()
      {
         CreateDatabase();
         IGxContext context = new GxContext();
         SdtSessionSDT session = new SdtSessionSDT();
         SdtCacheRepository other = Repository();
         other.gxTpr_Guid = "r0000000000000000000000000000002";
         // The token is created under a second repository GUID and then checked under repository
         // 1, which gives error 114.
         Run(context, other, "LOGIN", ref session);
         string token = session.gxTpr_Token;
         session = new SdtSessionSDT();
         GXBaseCollection<SdtErrorSDT> errors = Run(context, Repository(), "CHKGIVTOKEN", ref session, token);
         Assert.Equal(114, errors.Item(1).gxTpr_Code);
      }

      [Fact]
      public void SsoRestTokenMadeAndReadBack()
      {
         IGxContext context = new GxContext();
         // No database is needed: the token, repository and client id are assembled into an SSO
         // REST token.
         SdtGAMGenerateSSORestToken_SDT parts = new SdtGAMGenerateSSORestToken_SDT();
         parts.gxTpr_Token = "abc!r0000000000000000000000000000001!xyz";
         parts.gxTpr_Repositoryssorest = "r0000000000000000000000000000001";
         parts.gxTpr_Clientidssorest = "client1";
         string ssoRest = new gamgenerateexternaltokenssorest(context).executeUdp(Repository(), parts);
         // Parsing returns the server token and the client id as item 3 of the special parts, and
         // the verifier accepts the token for the same repository.
         new gamspecialtokenisssorest(context).execute(ssoRest, out string serverToken, out string tokenSSORest, out GxSimpleCollection<string> special, out bool isSSORest);
         Assert.True(isSSORest);
         Assert.Equal(parts.gxTpr_Token, serverToken);
         Assert.Equal("client1", special.GetString(3));
         Assert.True(new verifyssoresttokenorgamtoken(context).executeUdp(Repository(), ssoRest));
      }
      [Fact]
      public void FailedLoginsBlockTheUser()
      {
         CreateDatabase();
         IGxContext context = new GxContext();
         SdtCacheRepository repository = Repository();
         // Users are identified by name, and two failed attempts lock the user.
         repository.gxTpr_Useridentification = "name";
         repository.gxTpr_Loginattemptstolockuser = 2;
         repository.gxTpr_Timeouttoresetcountfailedoauthlogins = 30;
         for (int attempt = 1; attempt <= 2; attempt++)
         {
            // This local par shadows the static field; Errorcode 11 is passed with each failed
            // attempt.
            SdtAPISessionParSDT par = new SdtAPISessionParSDT();
            par.gxTpr_Mode = "LOGINFAILED";
            par.gxTpr_Type = 3;
            par.gxTpr_Errorcode = 11;
            par.gxTpr_User.gxTpr_Name = "alice";
            par.gxTpr_User.gxTpr_Authenticationtypename = "local";
            SdtSessionSDT session = new SdtSessionSDT();
            new gamsessionapi(context).execute(repository, ref par, ref session, out GXBaseCollection<SdtErrorSDT> errors);
            // Error 10 appears only on the second attempt, when the count reaches
            // Loginattemptstolockuser.
            Assert.Equal(attempt == 2, errors.Exists(e => e.gxTpr_Code == 10));
         }
         // The scalar comes back as a long, hence 1L.
         Assert.Equal(1L, TestDatabase.Scalar("SELECT UserIsBlk FROM \"User\" WHERE UserGUID = 'u1'"));
      }
   }
}
