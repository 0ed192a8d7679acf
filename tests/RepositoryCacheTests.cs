/*
 * Covers loading a repository into the cache and reading it back, connection settings kept
 * encrypted in the database or in connection files, and system parameters with a few helpers that
 * use them. The instance field gives each test its own GxContext, because xUnit builds a new class
 * instance for every test. CreateRepository seeds repository 7 with values that come back changed
 * on load, and Load wraps gamloadrepositorycache. Tests that set GX_GAMCONNECTIONKEY, redirect the
 * console or write files undo that in finally blocks and clear the connection cache, so no later
 * test reads their settings.
 */
using System;
using System.IO;
using GeneXus.Application;
using GeneXus.Security.API;
using GeneXus.Utils;
using Xunit;

namespace Security.Tests
{
   public class RepositoryCacheTests
   {
      private readonly IGxContext context = new GxContext();

      /// <summary>A repository (version "1", upgrade 2) with properties, an OAuth 2.0 authentication type and a connection whose password is encrypted with the repository key.</summary>
      private void CreateRepository(string guid)
      {
         string key;
         // The key comes from version "1" and upgrade 2, the same as RepVer and RepUpg of the row
         // below. That is why the password encrypted with it decrypts to "pw" on load.
         new gamreturnrepositorykey(context).execute("", "1", "", 2, out key);
         // The space-padded name, the remember-me type 'Odd' and security policy 3, which has no
         // row, come back as "Main", "None" and 0.
         TestDatabase.Create(
            "INSERT INTO Repository(RepId, RepGUID, RepVer, RepUpg, RepName, RepNameSpace, RepUserRemMeType, RepDefSecPolId) VALUES(7, '" + guid + "', '1', 2, ' Main ', 'ns', 'Odd', 3)",
            "INSERT INTO RepositoryProperty VALUES(7, 'CacheTimeout', '*', '5'), (7, 'Email.ServerHost', '*', 'smtp.local'), (7, 'Custom', 'tok', 'v'), (7, 'EnableReusingActiveUserTokens', '*', 'true')",
            "INSERT INTO AuthenticationType(RepId, AutTypeName, AutTypeType) VALUES(7, 'google', 'Oauth20')",
            "INSERT INTO AuthenticationTypeProp VALUES('client_id', 'google', 7, 'ClientId', 'abc')",
            "INSERT INTO RepositoryConnection(RepId, RepConName, RepConUser, RepConPwd) VALUES(7, 'conn', 'admin', '" + Crypto.Encrypt64("pw", key) + "')");
      }

      /// <summary>
      /// Returns the load errors and hands the repository out; saveCache decides whether the loaded
      /// repository is stored for gamgetcacherepository.
      /// </summary>
      private GXBaseCollection<SdtErrorSDT> Load(string guid, bool saveCache, out SdtCacheRepository repository)
      {
         GXBaseCollection<SdtErrorSDT> errors;
         new gamloadrepositorycache(context).execute(guid, saveCache, out repository, out errors);
         return errors;
      }

      [Fact]
      public void RepositoryIsLoadedIntoTheCacheAndReadBack()
      {
         string guid = Guid.NewGuid().ToString();
         CreateRepository(guid);
         SdtCacheRepository repository;
         GXBaseCollection<SdtErrorSDT> errors = Load(guid, true, out repository);
         Assert.Empty(errors);
         Assert.Equal("Main", repository.gxTpr_Name);
         Assert.Equal("None", repository.gxTpr_Userremembermetype);
         Assert.Equal(0, repository.gxTpr_Defaultsecuritypolicyid);
         Assert.Equal("smtp.local", repository.gxTpr_Email.gxTpr_Serverhost);
         // The named properties fill fields such as Email.Serverhost and
         // Enablereusingactiveusertokens, and Custom is the first entry of the Properties list.
         Assert.Equal("Custom", repository.gxTpr_Properties.Item(1).gxTpr_Id);
         Assert.True(repository.gxTpr_Enablereusingactiveusertokens);
         // The AuthenticationTypeProp row is read as a name/value pair: client_id becomes
         // Clientid_name and abc becomes Clientid_value.
         Assert.Equal("client_id", repository.gxTpr_Authentications.Item(1).gxTpr_Oauth20.gxTpr_Clientid_name);
         // Decrypting with the repository key gives back the plain password.
         Assert.Equal("pw", repository.gxTpr_Connections.Item(1).gxTpr_Userpassword);

         SdtCacheRepository cached;
         // Because the load above used saveCache true, gamgetcacherepository finds repository 7 by
         // its GUID.
         new gamgetcacherepository(context).execute(guid, out cached, out errors);
         Assert.Empty(errors);
         Assert.Equal(7, cached.gxTpr_Id);
         Assert.Equal("abc", cached.gxTpr_Authentications.Item(1).gxTpr_Oauth20.gxTpr_Clientid_value);

         // After gamclearcache_internal drops the entry, the next read reloads from the rows and
         // sees the rename.
         new gamclearcache_internal(context).execute(cached);
         TestDatabase.Execute("UPDATE Repository SET RepName = 'Renamed'");
         new gamgetcacherepository(context).execute(guid, out cached, out errors);
         Assert.Empty(errors);
         Assert.Equal("Renamed", cached.gxTpr_Name);
         // An unknown GUID gives the same error 2 that Load returns in
         // MissingRepositoryGivesError2.
         new gamgetcacherepository(context).execute("nowhere", out cached, out errors);
         Assert.Equal(2, errors.Item(1).gxTpr_Code);
      }

      [Fact]
      public void MissingRepositoryGivesError2()
      {
         TestDatabase.Create();
         SdtCacheRepository repository;
         GXBaseCollection<SdtErrorSDT> errors = Load("nowhere", true, out repository);
         Assert.Equal(2, errors.Item(1).gxTpr_Code);
         Assert.Equal("Repository nowhere not found.", errors.Item(1).gxTpr_Message);
         // Even on failure the out repository is set, with Id 0.
         Assert.Equal(0, repository.gxTpr_Id);
      }

      [Fact]
      public void ConnectionWithWrongUserOrPasswordIsRefused()
      {
         string guid = Guid.NewGuid().ToString();
         CreateRepository(guid);
         SdtCacheRepository repository;
         // With saveCache false the repository is used only as the object passed below.
         Load(guid, false, out repository);
         SdtCacheConnectionCli client = new SdtCacheConnectionCli(context) { gxTpr_Name = "CONN", gxTpr_Repository = guid, gxTpr_Username = "admin", gxTpr_Userpassword = "pw" };
         // "CONN" matches the stored 'conn', so this check compares connection names without
         // regard to case.
         Assert.Empty(new gamvalidconnecioninrepository(context).executeUdp(repository, client));
         // The changes pile up one at a time: a bad password gives 33, then a different user gives
         // 32, then an unknown name gives 30.
         client.gxTpr_Userpassword = "bad";
         Assert.Equal(33, new gamvalidconnecioninrepository(context).executeUdp(repository, client).Item(1).gxTpr_Code);
         client.gxTpr_Username = "other";
         Assert.Equal(32, new gamvalidconnecioninrepository(context).executeUdp(repository, client).Item(1).gxTpr_Code);
         client.gxTpr_Name = "none";
         Assert.Equal(30, new gamvalidconnecioninrepository(context).executeUdp(repository, client).Item(1).gxTpr_Code);
      }

      [Fact]
      public void ConnectionSettingsAreSavedAndReadBack()
      {
         string guid = Guid.NewGuid().ToString();
         CreateRepository(guid);
         // A random connection key for this test only. The finally block resets the variable and
         // clears the connection cache.
         Environment.SetEnvironmentVariable("GX_GAMCONNECTIONKEY", Guid.NewGuid().ToString());
         try
         {
            SdtSysConnectionConfigSDT config = new SdtSysConnectionConfigSDT(context) { gxTpr_Repository = guid, gxTpr_Name = "conn", gxTpr_Username = "admin", gxTpr_Userpassword = "pw" };
            config.gxTpr_Json.gxTpr_Language = "eng";
            bool isOK;
            GXBaseCollection<SdtErrorSDT> errors = new savesysconnectionconfigs(context).executeUdp(new GXBaseCollection<SdtSysConnectionConfigSDT> { config }, out isOK);
            Assert.True(isOK);
            // The stored password differs from the plain text, yet the reads below return "pw".
            Assert.NotEqual("pw", TestDatabase.Scalar("SELECT SysConnCfgPwd FROM SysConnectionConfig"));

            // The saved connection comes back with its decrypted password and the language from
            // the config's JSON.
            SdtConnection connection = new gamgetfileconnectiongam(context).executeUdp().Item(1);
            Assert.Equal("pw", connection.gxTpr_Userpassword);
            Assert.Equal("eng", connection.gxTpr_Language);

            SdtCacheRepository repository;
            Load(guid, true, out repository);
            string name;
            // The saved config links connection "conn" to this repository's GUID.
            new gamgetconnectionnamebyrepositoryguid(context).execute(repository, true, out name, out errors);
            Assert.Equal("conn", name);
            SdtCacheConnectionCli client;
            // Taken by ref; the client returned is the saved connection with its user name.
            new gamgetrepositoryconnection(context).execute(ref repository, out client, out errors);
            Assert.Empty(errors);
            Assert.Equal("admin", client.gxTpr_Username);
         }
         finally
         {
            Environment.SetEnvironmentVariable("GX_GAMCONNECTIONKEY", null);
            new clearconnectioncache(context).execute();
         }
      }

      [Fact]
      public void OldConnectionFileIsMigratedUnderANewKey()
      {
         TestDatabase.Create();
         // connection.gam is written in the physical path with a plain-text password and no key
         // file beside it. The finally block removes both files and the cache.
         string folder = context.GetPhysicalPath();
         File.WriteAllText(Path.Combine(folder, "connection.gam"), "[{\"Name\":\"conn\",\"Repository\":\"r\",\"Username\":\"u\",\"Userpassword\":\"p\"}]");
         try
         {
            // getconnectionkey yields a non-empty key that getfileconnectionkey then reports too,
            // and the password still reads back as "p".
            string key = new getconnectionkey(context).executeUdp();
            Assert.NotEqual("", key);
            Assert.Equal(key, new getfileconnectionkey(context).executeUdp());
            Assert.Equal("p", new gamgetfileconnectiongam(context).executeUdp().Item(1).gxTpr_Userpassword);
         }
         finally
         {
            File.Delete(Path.Combine(folder, "connection.gam"));
            File.Delete(Path.Combine(folder, "connectionkey.gam"));
            new clearconnectioncache(context).execute();
         }
      }

      [Fact]
      public void GeneralSettingsComeFromSystemParameters()
      {
         // The expression is anchored at both ends, so only names made wholly of lower-case
         // letters at x.org match.
         TestDatabase.Create("INSERT INTO SysPar VALUES('DefaultRepository', 'rep-1'), ('EnableTracing', '0'), ('EmailRegExp', '^[a-z]+@x\\.org$')");
         // Clearing before and after keeps these SysPar values apart from settings cached by other
         // tests.
         new clearconnectioncache(context).execute();
         string guid;
         bool isOK;
         new gamgetpropertytodefaultrepository(context).execute(out guid, out isOK);
         Assert.True(isOK);
         Assert.Equal("rep-1", guid);
         SdtGAMGeneralSettingSDT settings = new SdtGAMGeneralSettingSDT(context);
         // Issdtloaded shows that the general settings were loaded into the SDT.
         new getgeneralsettingenabletracing(context).execute(ref settings);
         Assert.True(settings.gxTpr_Issdtloaded);
         Assert.True(new gamisemailregexp(context).executeUdp("ann@x.org"));
         Assert.False(new gamisemailregexp(context).executeUdp("ann@y.org"));
         new clearconnectioncache(context).execute();
      }

      [Fact]
      public void TracingWritesTheGeneralLogAndTheErrorPageIsTakenFromTheWebSession()
      {
         TestDatabase.Create("INSERT INTO SysPar VALUES('EnableTracing', '1')");
         new clearconnectioncache(context).execute();
         // Console output goes to a StringWriter and is restored in finally. With EnableTracing 1,
         // the log lines reach it and can be checked.
         StringWriter output = new StringWriter();
         TextWriter console = Console.Out;
         Console.SetOut(output);
         try
         {
            new gamgenerategenerallog(context).execute("pgm", "went wrong");
         }
         finally
         {
            Console.SetOut(console);
            new clearconnectioncache(context).execute();
         }
         Assert.Contains("pgm", output.ToString());
         Assert.Contains("went wrong", output.ToString());

         // The first read returns the URL stored in the web session, and the second returns empty,
         // so reading removes it.
         context.GetSession().Set("GAMErrorURL", "https://host/error");
         Assert.Equal("https://host/error", new repositorygetlasterrorsurl_internal(context).executeUdp(0, true));
         Assert.Equal("", new repositorygetlasterrorsurl_internal(context).executeUdp(0, true));
         string url = "https://host/oauth/path";
         // With a blank repository the URL comes back unchanged.
         new Jalnora.Security.API.changeurltocurrentvirtualdir(context).execute(new SdtCacheRepository(context), ref url);
         Assert.Equal("https://host/oauth/path", url);
      }

      [Fact]
      public void EmailSyntaxIsCheckedAfterTrimmingAndLowering()
      {
         TestDatabase.Create();
         new clearconnectioncache(context).execute();
         // The ref parameter returns the address trimmed and lowered. "not-an-email" fails the
         // syntax check with error 62.
         string email = "  Ann@Example.COM ";
         GXBaseCollection<SdtErrorSDT> errors;
         new gamvalidemailsyntax_internal(context).execute(ref email, out errors);
         Assert.Empty(errors);
         Assert.Equal("ann@example.com", email);
         email = "not-an-email";
         new gamvalidemailsyntax_internal(context).execute(ref email, out errors);
         Assert.Equal(62, errors.Item(1).gxTpr_Code);
      }
   }
}
