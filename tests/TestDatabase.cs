/*
 * Rebuilds one SQLite database file from scratch for each test and runs SQL against it. Create
 * deletes the file and its journal files, creates an empty file, loads the schema script copied
 * beside the test binaries, then runs the given statements in order. Execute and Scalar each open
 * and close their own WAL-mode connection per call. Parallel test runs are turned off because
 * every test shares this one file.
 */
using System.IO;
using GeneXus.Data;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Security.Tests
{
   /// <summary>A new database made from src/gam.sql at the file that tests/App.config names, with the given rows.</summary>
   public static class TestDatabase
   {
      public static string FileName => Path.GetFullPath(GxDataStore.DatabaseFile("GAM"));

      public static void Create(params string[] statements)
      {
         // A leftover -wal or -shm file from an earlier run would be read together with the new
         // empty file, so all three are removed. File.Delete does nothing when a file is absent.
         foreach (string suffix in new[] { "", "-wal", "-shm" })
            File.Delete(FileName + suffix);
         SqliteConnection.CreateFile(FileName);
         // The schema goes in before the extra statements, which insert into its tables.
         Execute(File.ReadAllText(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "gam.sql")));
         foreach (string statement in statements)
            Execute(statement);
      }

      public static void Execute(string sql)
      {
         using (SqliteConnection connection = new SqliteConnection("Data Source=" + FileName + ";Version=3;Journal Mode=WAL;"))
         {
            connection.Open();
            using (SqliteCommand command = connection.CreateCommand())
            {
               command.CommandText = sql;
               command.ExecuteNonQuery();
            }
         }
      }

      public static object Scalar(string sql)
      {
         using (SqliteConnection connection = new SqliteConnection("Data Source=" + FileName + ";Version=3;Journal Mode=WAL;"))
         {
            connection.Open();
            using (SqliteCommand command = connection.CreateCommand())
            {
               command.CommandText = sql;
               return command.ExecuteScalar();
            }
         }
      }
   }
}
