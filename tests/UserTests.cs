/*
 * Runs user, role, device, activation, one-time-password and mail-text procedures against a
 * database that each test builds anew. Every test first calls Connect. Connect fills the database
 * with repository 8, a local authentication type, a connection row whose password is encrypted,
 * and user u1. It then stores the matching client credentials in the context's session and loads
 * the repository through gamgetrepositoryconnection. Tests pass that repository to the procedures
 * or rely on the shared context. SmtpListener takes one SMTP session to capture the mail the code
 * sends, and OtpHandler is the program an event subscription names.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using GeneXus.Application;
using GeneXus.Security.API;
using GeneXus.Utils;
using Xunit;

namespace Security.Tests
{
   public class UserTests
   {
      /// <summary>
      /// xUnit creates a new instance of the class for each test, so each test also gets a new
      /// context and session.
      /// </summary>
      private readonly IGxContext context = new GxContext();

      /// <summary>Repository 8 (namespace "ns", login by name or e-mail) with a local authentication type, its connection bound to the
      /// context, and the user u1 (alice, alice@x.org); the repository is loaded through the connection.</summary>
      private SdtCacheRepository Connect(params string[] rows)
      {
         // A new GUID on each call; the session value set below must name the same GUID as the
         // Repository row.
         string guid = Guid.NewGuid().ToString();
         // The returned key encrypts the connection password stored below, so the row holds
         // ciphertext of the same "pw" that the session supplies in plain text.
         new gamreturnrepositorykey(context).execute("", "1", "", 2, out string key);
         // Extra rows run after the fixed ones, so they can refer to repository 8 and user u1 or
         // UPDATE them.
         TestDatabase.Create(new[] {
            "INSERT INTO Repository(RepId, RepGUID, RepVer, RepUpg, RepName, RepNameSpace, RepUserIdentification, RepAnoUserGUID, RepUserReqEmail) VALUES(8, '" + guid + "', '1', 2, 'Main', 'ns', 'namema', 'anon', 1)",
            "INSERT INTO AuthenticationType(RepId, AutTypeName, AutTypeType) VALUES(8, 'local', 'GAMLocal')",
            "INSERT INTO RepositoryConnection(RepId, RepConName, RepConUser, RepConPwd) VALUES(8, 'conn', 'admin', '" + Crypto.Encrypt64("pw", key) + "')",
            "INSERT INTO \"User\"(UserGUID, UserName, UserEMail, UserAutTypeName, UserNameSpace, UserLngId, UserIsAct, UserIsBlk, UserIsDlt, UserIsDevice) VALUES('u1', 'alice', 'alice@x.org', 'local', 'ns', 'English', 1, 0, 0, 0)" }.Concat(rows).ToArray());
         // The client JSON goes into the session under "GAMConCli" before the load call, which
         // receives only the context and the repository.
         context.GetSession().Set("GAMConCli", new SdtCacheConnectionCli(context) { gxTpr_Name = "conn", gxTpr_Repository = guid, gxTpr_Username = "admin", gxTpr_Userpassword = "pw" }.ToJSonString(false, true));
         SdtCacheRepository repository = new SdtCacheRepository(context);
         new gamgetrepositoryconnection(context).execute(ref repository, out SdtCacheConnectionCli client, out GXBaseCollection<SdtErrorSDT> errors);
         // Fails the test at once when the repository cannot be loaded, instead of letting later
         // asserts fail for an unrelated reason.
         Assert.Empty(errors);
         return repository;
      }

      /// <summary>
      /// Always looks up under the "local" authentication type; the user comes back through the out
      /// parameter and the errors as the result.
      /// </summary>
      private GXBaseCollection<SdtErrorSDT> ByLogin(string name, out SdtUserSDT user)
      {
         new usergetbylogin(context).execute("local", name, out user, out GXBaseCollection<SdtErrorSDT> errors);
         return errors;
      }

      [Fact]
      public void UserIsFoundByLoginNameAndByEmail()
      {
         Connect();
         // Surrounding spaces and a capital letter still find alice, so the test expects the name
         // to be trimmed and compared without case.
         Assert.Empty(ByLogin(" Alice ", out SdtUserSDT user));
         Assert.Equal("u1", user.gxTpr_Guid);
         Assert.Equal("alice@x.org", user.gxTpr_Email);
         // The same user is found by e-mail, since repository 8 allows login by name or by e-mail.
         new repositorygetuserbylogin(context).execute("local", "alice@x.org", out user, out GXBaseCollection<SdtErrorSDT> errors);
         Assert.Empty(errors);
         Assert.Equal("u1", user.gxTpr_Guid);
      }

      [Fact]
      public void DeletedOrForeignUserIsNotFound()
      {
         // u2 is marked deleted and u3 lives in namespace "other"; both are expected to give error
         // 7.
         Connect("INSERT INTO \"User\"(UserGUID, UserName, UserEMail, UserAutTypeName, UserNameSpace, UserIsDlt, UserIsDevice) VALUES('u2', 'bob', 'bob@x.org', 'local', 'ns', 1, 0), ('u3', 'carol', 'carol@x.org', 'local', 'other', 0, 0)");
         Assert.Equal(7, ByLogin("bob", out SdtUserSDT user).Item(1).gxTpr_Code);
         Assert.Equal(7, ByLogin("carol@x.org", out user).Item(1).gxTpr_Code);
         // A user that is not found comes back with an empty GUID.
         Assert.Equal("", user.gxTpr_Guid);
         // No authentication type named "google" exists, which gives error 3 instead.
         new usergetbylogin(context).execute("google", "alice", out user, out GXBaseCollection<SdtErrorSDT> errors);
         Assert.Equal(3, errors.Item(1).gxTpr_Code);
      }

      [Fact]
      public void MainRoleIsSetAndRolesAreDeleted()
      {
         // u1 has roles 1 and 2 in repository 8 and role 1 in repository 9, with main role 1.
         SdtCacheRepository repository = Connect("INSERT INTO UserRepository(UserGUID, RepId, UserRepMainRoleId) VALUES('u1', 8, 1)",
            "INSERT INTO UserMemRole(UserGUID, RepId, UserMemRoleRoleId) VALUES('u1', 8, 1), ('u1', 8, 2), ('u1', 9, 1)");
         new gamsetusermainrole(context).execute(repository, "u1", 2, out GXBaseCollection<SdtErrorSDT> errors);
         Assert.Empty(errors);
         // SQLite integers come back as long, hence 2L.
         Assert.Equal(2L, TestDatabase.Scalar("SELECT UserRepMainRoleId FROM UserRepository"));
         // An unknown user gives error 132.
         new gamsetusermainrole(context).execute(repository, "u9", 2, out errors);
         Assert.Equal(132, errors.Item(1).gxTpr_Code);

         // Only repository 8's two role rows are deleted, which leaves the repository 9 row and
         // resets the main role to 0.
         new gamauthenticationdeleteuserroles(context).execute(repository, "u1", out short count);
         // The context's connections are closed before the file is read through a separate
         // connection.
         context.CloseConnections();
         Assert.Equal(2, count);
         Assert.Equal(1L, TestDatabase.Scalar("SELECT COUNT(*) FROM UserMemRole"));
         Assert.Equal(0L, TestDatabase.Scalar("SELECT UserRepMainRoleId FROM UserRepository"));
      }

      [Fact]
      public void ExternalIdDeviceActivationRequiredDataAndKey()
      {
         // Device d1 carries external id ext-1 under the local type.
         SdtCacheRepository repository = Connect("INSERT INTO \"User\"(UserGUID, UserName, UserExtId, UserAutTypeName, UserNameSpace, UserIsDlt, UserIsDevice) VALUES('d1', 'phone', 'ext-1', 'local', 'ns', 0, 1)");
         new gamexistuserexternalid(context).execute(repository, "local", "ext-1", out string guid, out bool exist);
         Assert.True(exist);
         Assert.Equal("d1", guid);
         new gamexistuserexternalid(context).execute(repository, "local", "ext-2", out guid, out exist);
         Assert.False(exist);

         // A session of type 3 for auto-registered user d1 is detected as a device; u1, whose
         // UserIsDevice is 0, is not.
         SdtSessionSDT session = new SdtSessionSDT(context) { gxTpr_Type = 3 };
         session.gxTpr_User.gxTpr_Guid = "d1";
         session.gxTpr_User.gxTpr_Isautoregistereduser = true;
         SdtUserSDT user = new SdtUserSDT(context);
         new gamdetectlogindeviceandautoregister(context).execute(repository, session, ref user, out guid, out exist);
         Assert.True(exist);
         session.gxTpr_User.gxTpr_Guid = "u1";
         new gamdetectlogindeviceandautoregister(context).execute(repository, session, ref user, out guid, out exist);
         Assert.False(exist);

         // With method "U" and timeout 2, a user from one hour ago can still be activated and one
         // from three hours ago cannot, so the test treats the timeout as hours.
         repository.gxTpr_Useractivationmethod = "U";
         repository.gxTpr_Userautomaticactivationtimeout = 2;
         new gamusercanbeactivated(context).execute(repository, DateTime.Now.AddHours(-1), out bool isUserOK);
         Assert.True(isUserOK);
         new gamusercanbeactivated(context).execute(repository, DateTime.Now.AddHours(-3), out isUserOK);
         Assert.False(isUserOK);

         // Empty parameters are incomplete with error 60, while the "Twitter" type counts as
         // complete.
         new gamuservalidrequireddatarepository(context).execute(repository, new SdtValidRequiredDataParSDT(context), out GXBaseCollection<SdtErrorSDT> errors, out bool complete);
         Assert.False(complete);
         Assert.Equal(60, errors.Item(1).gxTpr_Code);
         new gamuservalidrequireddatarepository(context).execute(repository, new SdtValidRequiredDataParSDT(context) { gxTpr_Userauttypetype = "Twitter" }, out errors, out complete);
         Assert.True(complete);

         new gamgeneratekeytocompleteuserdata(context).execute(repository, out string key);
         // The key is a time, a semicolon and 64 lowercase hex characters.
         Assert.Matches(";[0-9a-f]{64}$", key);
         // The time part, parsed with format 1, lies 14 to 15 minutes ahead; it is a little under
         // 15 because DateTime.Now is read after the key is made.
         double minutes = (context.localUtil.CToT(key.Split(';')[0], 1) - DateTime.Now).TotalMinutes;
         Assert.InRange(minutes, 14, 15);
      }

      /// <summary>A one-shot SMTP server on a free port of 127.0.0.1 (below 32768: the repository keeps the port as a short);
      /// Mail gives the DATA it received.</summary>
      private sealed class SmtpListener
      {
         /// <summary>
         /// Set by the constructor to the first loopback port that could be bound.
         /// </summary>
         private TcpListener listener;
         public readonly Task<string> Mail;
         /// <summary>
         /// Read from the bound endpoint, so it is the port actually in use.
         /// </summary>
         public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

         public SmtpListener()
         {
            // Starts at a random port from 20000 to 31999 and tries the next port until Start
            // succeeds. A port already in use throws SocketException, and the null listener keeps
            // the loop going.
            for (int port = new Random().Next(20000, 32000); listener == null; port++)
            {
               try
               {
                  listener = new TcpListener(IPAddress.Loopback, port);
                  listener.Start();
               }
               catch (SocketException)
               {
                  listener = null;
               }
            }
            // Serves one client on a background task. Mail completes with the captured DATA after
            // QUIT or after the client closes the stream.
            Mail = Task.Run(() =>
            {
               using (TcpClient client = listener.AcceptTcpClient())
               using (StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII))
               using (StreamWriter writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
               {
                  StringBuilder data = new StringBuilder();
                  // The 220 greeting has to come first, because an SMTP client waits for it before
                  // sending any command.
                  writer.WriteLine("220 test");
                  for (string line = reader.ReadLine(); line != null && !line.StartsWith("QUIT"); line = reader.ReadLine())
                  {
                     // After DATA, every line up to the lone "." is the message; the "250 ok"
                     // below then answers the end of the data as well as each other command.
                     if (line.StartsWith("DATA"))
                     {
                        writer.WriteLine("354 go");
                        for (line = reader.ReadLine(); line != "."; line = reader.ReadLine())
                           data.AppendLine(line);
                     }
                     writer.WriteLine("250 ok");
                  }
                  writer.WriteLine("221 bye");
                  // The listener stops after its single session.
                  listener.Stop();
                  return data.ToString();
               }
            });
         }
      }

      [Fact]
      public async Task OtpCodeIsMailedWithTheTextsOfTheAuthenticationType()
      {
         // Started before Connect so its port is known when the repository is pointed at it.
         SmtpListener smtp = new SmtpListener();
         // English texts use %1 and %2; the Spanish row goes unused because u1's language is
         // English.
         SdtCacheRepository repository = Connect(
            "INSERT INTO AuthenticationTypeProp VALUES('English', 'local', 8, 'Email.SubjectForOneTimePassword', 'Code for %1'), ('English', 'local', 8, 'Email.BodyForOneTimePassword', 'Hello, your %1 code is %2'), ('Spanish', 'local', 8, 'Email.SubjectForOneTimePassword', 'Codigo')",
            "UPDATE \"User\" SET UserFirstName = 'Alice', UserLastName = 'Smith'");
         repository.gxTpr_Email.gxTpr_Serverhost = "127.0.0.1";
         repository.gxTpr_Email.gxTpr_Serverport = (short)smtp.Port;
         repository.gxTpr_Email.gxTpr_Serversenderaddress = "gam@x.org";
         // GeneXus collections start at 1, so this is the only configured type, "local".
         SdtCacheRepository_Authentication local = repository.gxTpr_Authentications.Item(1);
         SdtUserSDT user;
         // Loads the full user, including the names set above, for the mail's recipient.
         ByLogin("alice", out user);
         new gamotpsendcode(context).execute(repository, local, new SdtApplicationSDT(context) { gxTpr_Name = "Shop" }, user,
            new SdtOneTimePasswordSDT(context) { gxTpr_Code = "493817" }, out GXBaseCollection<SdtErrorSDT> errors, out bool isSendOK);
         Assert.Empty(errors);
         Assert.True(isSendOK);
         // Waits until the session has ended, which also shows the mail was really sent.
         string mail = await smtp.Mail;
         // %1 becomes the application name "Shop" and %2 the code 493817, and the recipient header
         // joins the first and last names.
         Assert.Contains("Subject: Code for Shop", mail);
         Assert.Contains("Hello, your Shop code is 493817", mail);
         Assert.Contains("\"Alice Smith\" <alice@x.org>", mail);
      }

      [Fact]
      public void OtpCodeGoesToTheEventSubscriptionTheAuthenticationTypeNames()
      {
         // Subscription sub-1 handles "user-otp-sendcode" with OtpHandler, and the local type
         // names it for every language through "*".
         SdtCacheRepository repository = Connect("INSERT INTO EventSuscription(RepId, EveSusId, EveSusEvent, EveSusPgm) VALUES(8, 'sub-1', 'user-otp-sendcode', 'Security.Tests.OtpHandler')",
            "INSERT INTO AuthenticationTypeProp VALUES('*', 'local', 8, 'OTP-EventSendCode', 'sub-1')");
         SdtCacheRepository_Authentication local = repository.gxTpr_Authentications.Item(1);
         SdtUserSDT user = new SdtUserSDT(context) { gxTpr_Guid = "u1" };
         SdtOneTimePasswordSDT otp = new SdtOneTimePasswordSDT(context) { gxTpr_Code = "493817" };
         // An empty handler output counts as success; the handler receives the application id,
         // user GUID and code as JSON.
         OtpHandler.Output = "";
         new gamotpsendcode(context).execute(repository, local, new SdtApplicationSDT(context) { gxTpr_Id = 5 }, user, otp, out GXBaseCollection<SdtErrorSDT> errors, out bool isSendOK);
         Assert.True(isSendOK);
         Assert.Equal("{\"applicationid\":5,\"userguid\":\"u1\",\"otpcode\":\"493817\"}", OtpHandler.Input);
         // Any non-empty output is treated as an error and is quoted in the message.
         OtpHandler.Output = "no phone";
         new gamotpsendcode(context).execute(repository, local, new SdtApplicationSDT(context), user, otp, out errors, out isSendOK);
         Assert.False(isSendOK);
         Assert.Equal("The OTP send-code event returned an error: no phone", errors.Item(1).gxTpr_Message);
         // Once the subscription row is gone, sending gives error 445.
         TestDatabase.Execute("DELETE FROM EventSuscription");
         new gamotpsendcode(context).execute(repository, local, new SdtApplicationSDT(context), user, otp, out errors, out isSendOK);
         Assert.Equal(445, errors.Item(1).gxTpr_Code);
      }

      [Fact]
      public void UserOfTheMasterRepositoryIsFoundUnderTheImpersonatedType()
      {
         // Repository 8 names 9 as its master, and the local type impersonates "corp". bob exists
         // only under "corp", yet a lookup under "local" should find him.
         Connect("INSERT INTO RepositoryProperty VALUES(8, 'AuthenticationMasterRepositoryId', '*', '9')",
            "INSERT INTO AuthenticationTypeProp VALUES('*', 'local', 8, 'Impersonate', 'corp')",
            "INSERT INTO Repository(RepId, RepGUID, RepVer, RepUpg, RepName, RepNameSpace, RepUserIdentification, RepAnoUserGUID) VALUES(9, 'master', '1', 2, 'Master', 'ns', 'name', 'anon')",
            "UPDATE Repository SET RepAnoUserGUID = 'u2' WHERE RepId = 8",
            "INSERT INTO \"User\"(UserGUID, UserName, UserAutTypeName, UserNameSpace, UserIsAct, UserIsBlk, UserIsDlt, UserIsDevice) VALUES('u2', 'bob', 'corp', 'ns', 1, 0, 0, 0)");
         Assert.Empty(ByLogin("bob", out SdtUserSDT user));
         Assert.Equal("u2", user.gxTpr_Guid);
      }

      [Fact]
      public void UnknownEmailTypeGivesError472()
      {
         Connect();
         // "WELCOME" is not a known e-mail type, which gives error 472 and leaves the subject
         // empty.
         new authenticationtypegetemailtext(context).execute("WELCOME", "English", "local", out string subject, out string body, out GXBaseCollection<SdtErrorSDT> errors);
         Assert.Equal(472, errors.Item(1).gxTpr_Code);
         Assert.Equal("", subject);
      }
   }

   /// <summary>The program of the test's event subscription: keeps its input and answers Output.</summary>
   public class OtpHandler
   {
      /// <summary>
      /// Static because the procedure creates its own handler instance, and the test can reach the
      /// values only through these fields.
      /// </summary>
      public static string Input, Output;

      /// <summary>
      /// Takes a context and keeps nothing from it.
      /// </summary>
      public OtpHandler(IGxContext context)
      {
      }

      /// <summary>
      /// Keeps the JSON it was given and answers whatever the test put in Output.
      /// </summary>
      public void execute(string input, out string output)
      {
         Input = input;
         output = Output;
      }
   }
}
