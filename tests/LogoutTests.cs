/*
 * Exercises the logout paths of the security API against a small seeded database: local logout,
 * GAMRemote single logout, OAuth 2.0 provider sign-out and the choice of a logout type. Most tests
 * seed rows with TestDatabase.Create and get repository 1 through Repository(). Repository()
 * empties the cache, so every call reloads the rows, and each test then runs its procedures with a
 * new GxContext. Rep, App and Remote are seed statements that the tests combine as needed. App's
 * JSON supplies the logout object, the environment URL and the allowed redirect after single
 * logout. Several tests close their context's connections before reading rows back.
 */
using System.Linq;
using GeneXus.Application;
using GeneXus.Security.API;
using GeneXus.Utils;
using Xunit;

namespace Security.Tests
{
   public class LogoutTests
   {
      /// <summary>
      /// Application 3 of repository 1. Its AppJson holds Logoutobject, the Environment URL that
      /// the logout object is appended to, and the one redirect URL accepted after single logout.
      /// </summary>
      private const string App = "INSERT INTO Application(RepId, AppId, AppGUID, AppName, AppClientId, AppJson) VALUES(1, 3, 'g3', 'Web', 'c3', '{\"Logoutobject\":\"bye\",\"Clientsinglelogoutvalidurlsafterslo\":\"http://app.example/done\",\"Environment\":{\"Url\":\"http://app.example/\"}}')";

      /// <summary>
      /// Repository 1 with version "1", upgrade 2 and the anonymous user GUID; every test in this
      /// class seeds it.
      /// </summary>
      private const string Rep = "INSERT INTO Repository(RepId, RepGUID, RepVer, RepUpg, RepName, RepAnoUserGUID) VALUES(1, 'r0000000000000000000000000000001', '1', 2, 'Main', 'anonymous')";

      /// <summary>The GAMRemote authentication type "remote" of repository 1 and its settings.</summary>
      private static readonly string[] Remote = {
         "INSERT INTO AuthenticationType(RepId, AutTypeName, AutTypeType) VALUES(1, 'remote', 'GAMRemote')",
         "INSERT INTO AuthenticationTypeProp VALUES('*', 'remote', 1, 'GAMRemote-ClientId', 'cli'), ('*', 'remote', 1, 'GAMRemote-RemoteServerURL', 'http://idp.example/idp'), ('*', 'remote', 1, 'GAMRemote-SLOEnable', 'true')" };

      /// <summary>Repository 1 as a fresh process gets it: not cached yet, loaded from its rows.</summary>
      private static SdtCacheRepository Repository(params SdtCacheRepository_Authentication[] authentications)
      {
         // Clearing first makes gamgetcacherepository read the rows the test just seeded, not a
         // repository cached by an earlier test. It also lets a test change rows and see the
         // change by calling Repository() again.
         new CacheAPI().Clear();
         new gamgetcacherepository(new GxContext()).execute("r0000000000000000000000000000001", out SdtCacheRepository repository, out GXBaseCollection<SdtErrorSDT> errors);
         Assert.Empty(errors);
         // The extra authentication types exist only in the returned object, not in any row, so
         // the next Repository() call no longer has them.
         foreach (SdtCacheRepository_Authentication authentication in authentications)
            repository.gxTpr_Authentications.Add(authentication, 0);
         return repository;
      }

      [Fact]
      public void CurrentApplicationOfTheWebRequest()
      {
         TestDatabase.Create(Rep, App);
         IGxContext context = new GxContext();
         // Application 3 is the only application seeded, and getcurrentapplication resolves the
         // request to it.
         new getcurrentapplication(context).execute(Repository(), out SdtApplicationSDT application);
         Assert.Equal(3, application.gxTpr_Id);
         Assert.Equal("c3", application.gxTpr_Clientid);
         // The logout URL is the application's environment URL followed by its Logoutobject value.
         Assert.Equal("http://app.example/bye", new gamgetapplogoutobjecturl(context).executeUdp(Repository()));
      }

      [Fact]
      public void AnonymousSessionGetsTheApplicationThatApplicationGamNames()
      {
         // Besides setting RepGiveAnoSes, this seeds a second application, 4, which is the one
         // application.gam names.
         TestDatabase.Create(Rep, App, "UPDATE Repository SET RepGiveAnoSes = 1",
            "INSERT INTO Application(RepId, AppId, AppGUID, AppName, AppClientId) VALUES(1, 4, 'g4', 'Other', 'c4')");
         // The file lives in the base directory and names application 4 by its GUID. The finally
         // block deletes it so later tests resolve the application without it.
         string file = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "application.gam");
         System.IO.File.WriteAllText(file, "{\"Guid\":\"g4\"}");
         try
         {
            SdtAPISessionParSDT par = new SdtAPISessionParSDT { gxTpr_Mode = "GETANOSES", gxTpr_Type = 1 };
            SdtSessionSDT session = new SdtSessionSDT();
            IGxContext context = new GxContext();
            new gamsessionapi(context).execute(Repository(), ref par, ref session, out GXBaseCollection<SdtErrorSDT> errors);
            context.CloseConnections();
            // The anonymous session takes application 4 from the file instead of application 3.
            Assert.Equal(4, session.gxTpr_Applicationid);
         }
         finally
         {
            System.IO.File.Delete(file);
         }
      }

      [Fact]
      public void LocalLogoutEndsTheSessionAndGivesTheApplicationLogoutURL()
      {
         TestDatabase.Create(Rep, App,
            "INSERT INTO \"User\"(UserGUID, UserName, UserAutTypeName, UserNameSpace, UserIsAct, UserIsBlk, UserIsDlt, UserIsDevice) VALUES('u1', 'alice', 'local', '', 1, 0, 0, 0)",
            "INSERT INTO SecurityPolicy(RepId, SecPolId, SecPolWebSesTimeout, SecPolAllowMultConcurrentWebSes) VALUES(1, 1, 30, 1)");
         IGxContext context = new GxContext();
         SdtCacheRepository repository = Repository();
         SdtAPISessionParSDT par = new SdtAPISessionParSDT();
         par.gxTpr_Mode = "LOGIN";
         par.gxTpr_Type = 1;
         par.gxTpr_User.gxTpr_Guid = "u1";
         par.gxTpr_User.gxTpr_Name = "alice";
         par.gxTpr_User.gxTpr_Authenticationtypename = "local";
         SdtSessionSDT session = new SdtSessionSDT();
         new gamsessionapi(context).execute(repository, ref par, ref session, out GXBaseCollection<SdtErrorSDT> errors);
         Assert.Empty(errors);

         // No session object is passed in, yet the call ends the session that LOGIN left in this
         // context and returns application 3's logout URL.
         new logout_internal(context).execute(repository, true, 1, new SdtSessionSDT(), "", out string url, out bool isOK, out errors);
         context.CloseConnections();
         Assert.True(isOK);
         Assert.Equal("http://app.example/bye", url);
         // Status F marks the logged-in row as finished; the row itself still exists.
         Assert.Equal("F", TestDatabase.Scalar("SELECT SesSts FROM \"Session\" WHERE SesToken = '" + session.gxTpr_Token + "'"));
      }

      /// <summary>
      /// Runs gamremotelogout for repository 1's first authentication type with client id, client
      /// URL, state and token fixed. It returns the URL produced and passes the errors back.
      /// </summary>
      private static string RemoteLogout(SdtCacheRepository repository, short isServerIP, short firstCall, string redirectUri, out GXBaseCollection<SdtErrorSDT> errors)
      {
         // Item(1) is the "remote" type, the only authentication type the Remote rows define.
         SdtCacheRepository_Authentication authentication = repository.gxTpr_Authentications.Item(1);
         SdtLoginTmpRemoteParSDT remotePar = new SdtLoginTmpRemoteParSDT();
         remotePar.gxTpr_Clientid = "cli";
         remotePar.gxTpr_Clienturl = "http://app.example/cb";
         remotePar.gxTpr_State = "s1";
         SdtLoginTmpParSDT loginPar = new SdtLoginTmpParSDT();
         SdtGAMExternalAuthenticatinInputSDT input = new SdtGAMExternalAuthenticatinInputSDT();
         input.gxTpr_Parm_token = "ext1";
         input.gxTpr_Parm_isserverip = isServerIP;
         input.gxTpr_Parm_firstcall = firstCall;
         input.gxTpr_Parm_redirecturi = redirectUri;
         IGxContext context = new GxContext();
         // C# cannot pass a property by ref, so the application is copied out, filled and assigned
         // back.
         SdtApplicationSDT application = input.gxTpr_Application;
         // Fills the input with application 3's data, including the settings from App's JSON.
         new gamgetcacheapplicationdata(context).execute(repository, 3, "", "", ref application);
         input.gxTpr_Application = application;
         SdtUserSDT user = new SdtUserSDT();
         SdtSessionSDT session = new SdtSessionSDT();
         new gamremotelogout(context).execute(repository, ref authentication, ref remotePar, ref loginPar, ref input, ref user, ref session, out string url, out SdtGAMExternalAuthenticationOutputSDT output, out errors);
         context.CloseConnections();
         return url;
      }

      [Fact]
      public void RemoteLogoutEndsTheLocalSessionAndGivesTheProviderSignOutURL()
      {
         TestDatabase.Create(Remote.Concat(new[] { Rep, App,
            "INSERT INTO \"Session\"(RepId, SesToken, SesSts, SesExtToken2, SesAutTypeName, UserGUID, SesAppId, SesType) VALUES(1, 't1', 'A', 'ext1', 'remote', 'u1', 3, 1)" }).ToArray());
         // The stored row's SesExtToken2 ext1 matches the input token, so that local row is
         // finished as well as a URL returned.
         string url = RemoteLogout(Repository(), 0, 0, "", out GXBaseCollection<SdtErrorSDT> errors);
         // The URL is RemoteServerURL plus the sign-out path. Its query carries the client id, the
         // URL-encoded client URL as redirect_uri, the external token, first_call and state.
         Assert.Equal("http://idp.example/idp/oauth/gam/signout?oauth=signout&client_id=cli&server_ip=1&redirect_uri=http%3A%2F%2Fapp.example%2Fcb&token=ext1&first_call=0&state=s1", url);
         Assert.Equal("F", TestDatabase.Scalar("SELECT SesSts FROM \"Session\" WHERE SesToken = 't1'"));
      }

      [Fact]
      public void SignOutOfAGAMRemoteProviderReturnsToTheWebApplication()
      {
         TestDatabase.Create(Remote.Concat(new[] { Rep, App }).ToArray());
         SdtSessionSDT finish = new SdtSessionSDT();
         finish.gxTpr_Authenticationtype = "GAMRemote";
         finish.gxTpr_Authenticationtypename = "remote";
         finish.gxTpr_Externaltoken = "xt";
         IGxContext context = new GxContext();
         // The finish session names the remote type, so the sign-out URL sends the browser back to
         // application 3's logout URL.
         new logout_internal(context).execute(Repository(), false, 0, finish, "", out string url, out bool isOK, out GXBaseCollection<SdtErrorSDT> errors);
         context.CloseConnections();
         // Only the start and end are asserted; the server_ip value between them is left
         // unchecked.
         Assert.StartsWith("http://idp.example/idp/oauth/gam/signout?client_id=cli&server_ip=", url);
         Assert.EndsWith("&redirect_uri=http%3A%2F%2Fapp.example%2Fbye", url);
      }

      [Fact]
      public void RedirectURLNotInTheAllowedListIsRefused()
      {
         TestDatabase.Create(Remote.Concat(new[] { Rep, App }).ToArray());
         // A redirect URI absent from Clientsinglelogoutvalidurlsafterslo yields an empty URL and
         // error 621.
         string url = RemoteLogout(Repository(), 1, 1, "http://evil.example/", out GXBaseCollection<SdtErrorSDT> errors);
         Assert.Equal("", url);
         Assert.Equal(621, errors.Item(1).gxTpr_Code);
      }

      [Fact]
      public void OAuthLogoutSignsOutOfTheProviderThenGivesTheApplicationLogoutURL()
      {
         TestDatabase.Create(Rep, App);
         // A local HTTP listener receives the sign-out call. Its port is drawn from 20000 to
         // 39999, because Random.Next excludes its upper bound.
         System.Net.HttpListener listener = new System.Net.HttpListener();
         int port = new System.Random().Next(20000, 40000);
         listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
         listener.Start();
         string body = null;
         // The task serves exactly one request, keeps its body and answers 200. GetContext blocks
         // until that request arrives.
         System.Threading.Tasks.Task served = System.Threading.Tasks.Task.Run(() =>
         {
            System.Net.HttpListenerContext request = listener.GetContext();
            body = new System.IO.StreamReader(request.Request.InputStream).ReadToEnd();
            request.Response.StatusCode = 200;
            request.Response.Close();
         });
         // This OAuth 2.0 type exists only in memory, through Repository(oauth). Its sign-out is a
         // POST that includes the access token under the field name "token".
         SdtCacheRepository_Authentication oauth = new SdtCacheRepository_Authentication();
         oauth.gxTpr_Name = "idp";
         oauth.gxTpr_Type = "Oauth20";
         oauth.gxTpr_Oauth20.gxTpr_Signout.gxTpr_Url = "http://127.0.0.1:" + port + "/signout";
         oauth.gxTpr_Oauth20.gxTpr_Signout.gxTpr_Method = "POST";
         oauth.gxTpr_Oauth20.gxTpr_Signout.gxTpr_Accesstoken_include = true;
         oauth.gxTpr_Oauth20.gxTpr_Signout.gxTpr_Accesstoken_name = "token";
         SdtSessionSDT finish = new SdtSessionSDT();
         finish.gxTpr_Authenticationtype = "Oauth20";
         finish.gxTpr_Authenticationtypename = "idp";
         // Application 3 supplies the logout URL returned after the provider sign-out.
         finish.gxTpr_Applicationid = 3;
         finish.gxTpr_Externaltoken = "xt";
         IGxContext context = new GxContext();
         new logout_internal(context).execute(Repository(oauth), false, 0, finish, "", out string url, out bool isOK, out GXBaseCollection<SdtErrorSDT> errors);
         // The wait is bounded to five seconds, so a call that never reaches the listener cannot
         // hang the test; the body assert then fails on null.
         served.Wait(5000);
         listener.Stop();
         // The form body carries the session's external token under the configured field name.
         Assert.Equal("token=xt", body);
         Assert.True(isOK);
         Assert.Equal("http://app.example/bye", url);
      }

      [Fact]
      public void LogoutTypeFollowsSingleLogoutAndDeviceSessions()
      {
         // Device session d1, of type 3 and owned by u1, has the external token srv that the
         // second call below matches.
         TestDatabase.Create(Remote.Concat(new[] { Rep, "INSERT INTO \"Session\"(RepId, SesToken, SesSts, SesExtToken, UserGUID, SesType) VALUES(1, 'd1', 'A', 'srv', 'u1', 3)" }).ToArray());
         IGxContext context = new GxContext();
         short type;
         // "none" matches no stored session. With SLO enabled and external token "ext", the result
         // is 1.
         new gamevallogouttype(context).execute(Repository(), "remote", "none", "", "ext", "u1", out type);
         Assert.Equal(1, type);
         // "srv" equals d1's SesExtToken, which turns the result into 3.
         new gamevallogouttype(context).execute(Repository(), "remote", "srv", "", "ext", "u1", out type);
         Assert.Equal(3, type);
         // Without an external token the result is 0, even with SLO enabled.
         new gamevallogouttype(context).execute(Repository(), "remote", "none", "", "", "u1", out type);
         Assert.Equal(0, type);
         // The UPDATE only changes the row; the next Repository() call reloads it. With SLO off,
         // the first call's arguments now give 0.
         TestDatabase.Execute("UPDATE AuthenticationTypeProp SET AutTypePropValue = 'false' WHERE AutTypePropId = 'GAMRemote-SLOEnable'");
         new gamevallogouttype(context).execute(Repository(), "remote", "none", "", "ext", "u1", out type);
         Assert.Equal(0, type);
         context.CloseConnections();
      }
   }
}
