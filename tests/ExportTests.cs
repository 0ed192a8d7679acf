/*
 * Exercises the repository export program against a small seeded repository, calling it both
 * through its command-line entry point and through its class with typed arguments. NewRepository
 * resets the test database with one repository, system parameters, auditory actions with
 * languages, countries, applications, roles with one hierarchy link, two users and the
 * administrator's role memberships. It then returns a fresh empty folder, and each test reads back
 * the JSON-lines files written there through Records. The tests check which rows are exported, the
 * insert mode they carry, that bad credentials write nothing, and how application and role filters
 * narrow the output.
 */
using System;
using System.IO;
using System.Linq;
using GeneXus.Security.API;
using Xunit;

namespace Security.Tests
{
   /// <summary>The export program (dorvotor) on a small repository.</summary>
   public class ExportTests
   {
      // SHA-512 of "secret" in Base64: the stored password of the administrator (algorithm sh5).
      private const string SecretHash = "vSsas0888Dig9Xwz8TXIC20Gwo7wZDNhglMQFuNmyFbu5WzFUNwpEEwufgleO6teU374YV4fYwoAUwtypY/uys==";

      private static string NewRepository()
      {
         TestDatabase.Create(
            "INSERT INTO Repository(RepId,RepGUID) VALUES (1,'rep-1')",
            "INSERT INTO SysPar(SysParId,SysParVal) VALUES ('Version','1.0'),('Lang','eng')",
            "INSERT INTO AuditoryAction(AudActId,AudActDsc) VALUES (1,'Login'),(2,'Logout')",
            "INSERT INTO AuditoryActionLng(AudActId,AudActDscLng,AudActLngId) VALUES (1,'Entrar','spa'),(2,'Salir','spa')",
            "INSERT INTO Country(CountryId,CountryName) VALUES ('UY','Uruguay'),('AR','Argentina')",
            "INSERT INTO Application(RepId,AppId,AppGUID) VALUES (1,5,'app-5'),(1,6,'app-6')",
            "INSERT INTO Role(RepId,RoleId,RoleGUID) VALUES (1,10,'role-10'),(1,11,'role-11'),(1,12,'role-12')",
            "INSERT INTO RoleMemRole(RepId,RoleMemRoleParent,RoleMemRoleChild) VALUES (1,10,11)",
            "INSERT INTO User(UserGUID,UserName,UserPwd,UserPwdEncryption,CountryId) VALUES ('u-admin','admin','" + SecretHash + "','sh5','AR'),('u-bob','bob','','','UY')",
            "INSERT INTO UserRepository(UserGUID,RepId) VALUES ('u-admin',1),('u-bob',1)",
            "INSERT INTO UserMemAppRole(UserGUID,RepId,UserMemAppRoleAppId,UserMemAppRoleRoleId) VALUES ('u-admin',1,5,10),('u-admin',1,6,10)");
         // A GUID-named folder under the temp path keeps each run's output apart, so file counts
         // and the empty-folder check see only this test's files.
         string dir = Path.Combine(Path.GetTempPath(), "export-" + Guid.NewGuid().ToString("N"));
         Directory.CreateDirectory(dir);
         return dir;
      }

      /// <summary>
      /// Blank lines are dropped so that a trailing newline is not counted as a record; each
      /// remaining line is one JSON object.
      /// </summary>
      private static string[] Records(string dir, string file) =>
         File.ReadAllLines(Path.Combine(dir, file)).Where(line => line.Length > 0).ToArray();

      [Fact]
      public void ExportWritesEachRowOfTheRepositoryAsAnInsert()
      {
         string dir = NewRepository();
         // The string arguments follow the same order as the typed execute call below: user,
         // password, folder, two flags, repository GUID, comma-separated application GUIDs and a
         // role list, here empty.
         dorvotor.Main(new[] { "admin", "secret", dir, "true", "true", "rep-1", "app-5,app-6", "" });
         Assert.Equal(new[] { "{\"SysParId\":\"Version\",\"SysParVal\":\"1.0\",\"Mode\":\"INS\"}", "{\"SysParId\":\"Lang\",\"SysParVal\":\"eng\",\"Mode\":\"INS\"}" }, Records(dir, "SysPars.json"));
         Assert.Equal(2, Records(dir, "Users.json").Length);
         Assert.Equal(2, Records(dir, "UserMemAppRoles.json").Length);
         Assert.Contains("\"UserMemAppRoleRoleGUID\":\"role-10\"", Records(dir, "UserMemAppRoles.json")[0]);
         Assert.Contains("\"CountryName\":\"Argentina\"", Records(dir, "Countries.json")[0]);
         Assert.Equal(3, Records(dir, "Roles.json").Length);
         Assert.All(Records(dir, "Roles.json"), record => Assert.Contains("\"Mode\":\"INS\"", record));
         // Each auditory action carries only its own languages.
         Assert.Equal("{\"AudActId\":2,\"AudActDsc\":\"Logout\",\"Lng\":[{\"AudActLngId\":\"spa\",\"AudActDscLng\":\"Salir\"}]}", Records(dir, "AuditoryActions.json")[1]);
      }

      /// <summary>
      /// Each case fails the administrator login in a different way: a wrong password, an unknown
      /// user name, and a user with an empty stored password and no role memberships.
      /// </summary>
      [Theory]
      [InlineData("admin", "wrong")]
      [InlineData("nobody", "secret")]
      [InlineData("bob", "")]
      public void WrongAdministratorCredentialsWriteNoFile(string user, string password)
      {
         string dir = NewRepository();
         dorvotor.Main(new[] { user, password, dir, "true", "true", "rep-1", "app-5", "" });
         Assert.Empty(Directory.GetFiles(dir));
      }

      [Fact]
      public void ExportByClassNameKeepsTheListedApplicationsRolesAndTheAdministrator()
      {
         string dir = NewRepository();
         // Only app-5 and a JSON array holding one role GUID are passed, and the first flag is
         // false, so the output is narrowed to that application, those roles and one user.
         new dp_exportgamdata().execute("admin", "secret", dir, false, true, "rep-1", "app-5", "[\"role-10\"]");
         Assert.Equal(new[] { "{\"RepId\":1,\"AppId\":5,\"AppGUID\":\"app-5\",\"Num\":[],\"Mode\":\"INS\"}" }, Records(dir, "Applications.json"));
         // Of the administrator's two memberships only the one for application 5 belongs to app-5,
         // so a single row remains.
         Assert.Single(Records(dir, "UserMemAppRoles.json"));
         // The custom role list brings role 10 and the roles under it, and no other.
         Assert.Equal(new[] { "role-10", "role-11" }, Records(dir, "Roles.json").Select(r => r.Split(new[] { "\"RoleGUID\":\"" }, StringSplitOptions.None)[1].Split('"')[0]).ToArray());
         // The seed has only the link from role 10 to role 11, so one hierarchy row is written.
         Assert.Single(Records(dir, "RoleMemRoles.json"));
         // Without ExportUser only the administrator's own user is written.
         Assert.Contains("\"UserName\":\"admin\"", Assert.Single(Records(dir, "Users.json")));
      }

      [Fact]
      public void RolesThatListEachOtherAsChildAreExportedOnce()
      {
         string dir = NewRepository();
         // The reverse link from 11 to 10 turns the hierarchy into a cycle; the expected count of
         // two means each role in it is written once.
         TestDatabase.Execute("INSERT INTO RoleMemRole(RepId,RoleMemRoleParent,RoleMemRoleChild) VALUES (1,11,10)");
         new dp_exportgamdata().execute("admin", "secret", dir, false, true, "rep-1", "app-5", "[\"role-10\"]");
         Assert.Equal(2, Records(dir, "Roles.json").Length);
      }
   }
}
