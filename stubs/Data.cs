// Stand-in for the runtime's data layer (GeneXus.Data, GeneXus.Data.NTier, GeneXus.Data.NTier.ADO,
// GeneXus.Data.ADO). Every data store is one SQLite database file (setting "DataStore.<name>",
// name matched without regard to case), opened through Mono.Data.Sqlite with the same file
// attached as "gam". The given SQL runs as written, after only the vendor clauses that SQLite
// lacks are rewritten (lock hints, TOP n, rownum, FOR UPDATE, FETCH FIRST, N'..', CONVERT, TO_DATE).
// Statements commit one by one (the two names of the one file can't share a write transaction).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using GeneXus.Application;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using Mono.Data.Sqlite;

namespace GeneXus.Data
{
   public interface IGxDataStore
   {
      string Name { get; }
   }

   public static class GxErrorMask
   {
      public const int GX_NOMASK = 0;
      public const int GX_MASKNOTFOUND = 1;
      public const int GX_MASKLOOPLOCK = 4;
   }

   /// <summary>A data store of the context: the SQLite file named for it in the settings.</summary>
   public class GxDataStore : IGxDataStore
   {
      internal const string EmptyDate = "1753-01-01 00:00:00";
      private readonly Dictionary<string, SqliteConnection> connections;
      private SqliteConnection connection;

      /// <summary>A store of a context, sharing the context's connection to each file.</summary>
      public GxDataStore(string name, Dictionary<string, SqliteConnection> connections)
      {
         Name = name;
         this.connections = connections;
      }

      public string Name { get; }

      public static string DatabaseFile(string storeName)
      {
         foreach (string key in ConfigurationManager.AppSettings.AllKeys)
         {
            if (string.Equals(key, "DataStore." + storeName, StringComparison.OrdinalIgnoreCase))
            {
               string file = ConfigurationManager.AppSettings[key];
               return Path.IsPathRooted(file) ? file : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
            }
         }
         throw new InvalidOperationException("No database file is set for the data store " + storeName + " (setting DataStore." + storeName + ")");
      }

      internal SqliteConnection Connection
      {
         get
         {
            if (connection != null)
               return connection;
            string file = Path.GetFullPath(DatabaseFile(Name));
            if (!connections.TryGetValue(file, out connection))
            {
               if (!File.Exists(file))
                  throw new FileNotFoundException("The database file of the data store " + Name + " does not exist", file);
               connection = new SqliteConnection("Data Source=" + file + ";Version=3;Journal Mode=WAL;");
               connection.Open();
               Run("PRAGMA busy_timeout=10000");
               Run("ATTACH DATABASE '" + file.Replace("'", "''") + "' AS gam");
               connections[file] = connection;
            }
            return connection;
         }
      }

      private void Run(string sql)
      {
         using (SqliteCommand command = connection.CreateCommand())
         {
            command.CommandText = sql;
            command.ExecuteNonQuery();
         }
      }

      /// <summary>
      /// Commit and Rollback do nothing in this stub, since each statement is committed as it runs,
      /// so a Rollback cannot undo earlier writes; in the runtime, Rollback discards the work done
      /// since the last Commit.
      /// </summary>
      public void Commit() { }
      public void Rollback() { }

      private static readonly Regex lockHint = new Regex(@"\s+WITH\s*\(\s*(NOLOCK|UPDLOCK|ROWLOCK|HOLDLOCK|READPAST)(\s*,\s*\w+)*\s*\)", RegexOptions.IgnoreCase);
      private static readonly Regex top = new Regex(@"^\s*SELECT\s+TOP\s*\(?\s*(\d+)\s*\)?\s+", RegexOptions.IgnoreCase);
      private static readonly Regex rownum = new Regex(@"\brownum\s*<=\s*(\d+)", RegexOptions.IgnoreCase);
      private static readonly Regex fetchFirst = new Regex(@"\s+FETCH\s+FIRST\s+(\d+)\s+ROWS?\s+ONLY", RegexOptions.IgnoreCase);
      private static readonly Regex forUpdate = new Regex(@"\s+FOR\s+UPDATE(\s+OF\s+[\w"".\[\]]+(\s*,\s*[\w"".\[\]]+)*)?(\s+NOWAIT)?", RegexOptions.IgnoreCase);
      private static readonly Regex forFetchOnly = new Regex(@"\s+FOR\s+FETCH\s+ONLY|\s+OPTIMIZE\s+FOR\s+\d+\s+ROWS", RegexOptions.IgnoreCase);
      private static readonly Regex nationalLiteral = new Regex(@"(?<![\w'])N'", RegexOptions.None);
      private static readonly Regex convertDate = new Regex(@"convert\(\s*DATETIME\s*,\s*'(\d{4})(\d{2})(\d{2})'\s*,\s*112\s*\)", RegexOptions.IgnoreCase);
      private static readonly Regex toDate = new Regex(@"TO_DATE\(\s*'(\d{4})-(\d{2})-(\d{2})'\s*,\s*'YYYY-MM-DD'\s*\)", RegexOptions.IgnoreCase);
      private static readonly Regex convertBit = new Regex(@"CONVERT\(\s*BIT\s*,\s*(\d)\s*\)", RegexOptions.IgnoreCase);

      /// <summary>Rewrites the vendor clauses that SQLite lacks; everything else stays as written.</summary>
      public static string ToSqlite(string sql)
      {
         string limit = null;
         sql = lockHint.Replace(sql, "");
         sql = top.Replace(sql, m => { limit = m.Groups[1].Value; return "SELECT "; });
         sql = rownum.Replace(sql, m => { limit = m.Groups[1].Value; return "1=1"; });
         sql = fetchFirst.Replace(sql, m => { limit = m.Groups[1].Value; return ""; });
         sql = forUpdate.Replace(sql, "");
         sql = forFetchOnly.Replace(sql, "");
         sql = nationalLiteral.Replace(sql, "'");
         sql = convertDate.Replace(sql, m => "'" + m.Groups[1].Value + "-" + m.Groups[2].Value + "-" + m.Groups[3].Value + " 00:00:00'");
         sql = convertBit.Replace(sql, m => m.Groups[1].Value);
         // Oracle's empty date (year 1) is the stored empty date here.
         sql = toDate.Replace(sql, m => string.CompareOrdinal(m.Groups[1].Value, "1753") < 0 ? "'1753-01-01 00:00:00'" : "'" + m.Groups[1].Value + "-" + m.Groups[2].Value + "-" + m.Groups[3].Value + " 00:00:00'");
         if (limit != null)
            sql = sql.TrimEnd() + " LIMIT " + limit;
         return sql;
      }
   }

   public class GxDbms
   {
      internal virtual string Quote(string value) => "'" + value.Replace("'", "''") + "'";
   }

   public class GxSqlServer : GxDbms
   {
      internal override string Quote(string value) => "N'" + value.Replace("'", "''") + "'";
   }

   public class GxOracle : GxDbms { }
   public class GxDb2 : GxDbms { }
   public class GxPostgreSql : GxDbms { }

   public class GxDbmsUtils
   {
      private readonly GxDbms dbms;

      public GxDbmsUtils(GxDbms dbms) { this.dbms = dbms; }

      /// <summary>The values of a collection as a literal list: prefix v1, v2, … suffix ("1=0" when empty).</summary>
      public string ValueList(IEnumerable values, string prefix, string suffix)
      {
         List<string> items = new List<string>();
         foreach (object value in values)
         {
            if (value is string text)
               items.Add(dbms.Quote(text));
            else
               items.Add(Convert.ToString(value, CultureInfo.InvariantCulture));
         }
         if (items.Count == 0)
            return "1=0";
         return prefix + string.Join(", ", items) + suffix;
      }
   }
}

namespace GeneXus.Data.ADO
{
   public class ParDef
   {
      /// <summary>
      /// This stub keeps only the name and the type, and drops the length and the decimals, which
      /// the runtime's parameter definition keeps.
      /// </summary>
      public ParDef(string name, GeneXus.Data.NTier.GXType type, int length, int decimals)
      {
         Name = name;
         Type = type;
      }

      public string Name { get; }
      public GeneXus.Data.NTier.GXType Type { get; }
      public bool Nullable { get; set; }
      public bool ChkEmpty { get; set; }
      public bool Optional { get; set; }
   }
}

namespace GeneXus.Data.NTier.ADO
{
   public static class GxCacheFrequency
   {
      public const int OFF = 0;
      public const int TIME_TO_TIME = 1;
      public const int HARDLY_EVER = 2;
   }

   public class CursorDef
   {
      /// <summary>
      /// This stub keeps only the name, the SQL and the parameter definitions. The error mask, the
      /// for-update flag, the fetch size, the cache frequency and the other flags have no effect
      /// here, while the runtime's cursor definition uses them.
      /// </summary>
      public CursorDef(string name, string sql, bool forUpdate, int errorMask, bool hasNested, IDataStoreHelper helper, object[] parms, int fetchSize, int cacheFrequency, bool isForFirst, bool isUnique)
      {
         Name = name;
         Sql = sql;
         Parms = parms ?? new object[0];
      }

      /// <summary>
      /// As with the longer constructor, the error mask is dropped in this stub, so it cannot
      /// change how a missing row or a lock is reported.
      /// </summary>
      public CursorDef(string name, string sql, int errorMask, object[] parms)
      {
         Name = name;
         Sql = sql;
         Parms = parms ?? new object[0];
      }

      public string Name { get; }
      public string Sql { get; }
      public object[] Parms { get; }
   }

   public abstract class Cursor : ICursor
   {
      protected Cursor(CursorDef def) { Def = def; }
      public CursorDef Def { get; }
   }

   public class ForEachCursor : Cursor
   {
      public ForEachCursor(CursorDef def) : base(def) { }
   }

   public class UpdateCursor : Cursor
   {
      public UpdateCursor(CursorDef def) : base(def) { }
   }
}

namespace GeneXus.Data.NTier
{
   public enum GXType
   {
      Boolean, Byte, Char, Clob, Date, DateTime, Decimal, Int16, Int32, Int64, LongVarChar, NChar, NClob, NVarChar, Number, VarChar
   }

   public interface ICursor
   {
   }

   public interface IFieldGetter
   {
      string getString(int column, int length);
      string getVarchar(int column);
      string getLongVarchar(int column);
      int getInt(int column);
      long getLong(int column);
      short getShort(int column);
      bool getBool(int column);
      DateTime getGXDateTime(int column);
      DateTime getGXDate(int column);
      decimal getDecimal(int column);
      bool wasNull(int column);
   }

   public interface IFieldSetter
   {
      void SetParameter(int ordinal, object value);
      void SetParameterDatetime(int ordinal, DateTime value);
      void setNull(int ordinal, SqlDbType type);
   }

   public interface IDataStoreHelper
   {
      ICursor[] getCursors();
      void getResults(int cursor, IFieldGetter rslt, object[] buf);
      void setParameters(int cursor, IFieldSetter stmt, object[] parms);
      string getDataStoreName();
      object[] getDynamicStatement(int cursor, IGxContext context, object[] dynConstraints);
   }

   public class DataStoreHelperBase
   {
      public virtual string getDataStoreName() => "DEFAULT";
      public virtual ICursor[] getCursors() => new ICursor[0];
      public virtual void getResults(int cursor, IFieldGetter rslt, object[] buf) { }

      /// <summary>Binds the values in the order of the cursor's parameter definitions: a nullable
      /// parameter takes two values, its null flag and then the value.</summary>
      public void setParameters(int cursor, IFieldSetter stmt, object[] parms) => ((FieldSetter)stmt).BindInOrder(parms);

      public virtual object[] getDynamicStatement(int cursor, IGxContext context, object[] dynConstraints) => new object[] { "", new short[0] };

      protected void AddWhere(StringBuilder where, string condition)
      {
         where.Append(where.Length == 0 ? " WHERE " : " and ");
         where.Append(condition);
      }
   }

   public static class DataStoreUtil
   {
      /// <summary>The stores are opened on first use by the context; nothing to load beforehand.</summary>
      public static void LoadDataStores(IGxContext context) { }
   }

   public interface IDataStoreProvider
   {
      void execute(int cursor);
      void execute(int cursor, object[] parms);
      void dynParam(int cursor, object[] dynConstraints);
      int getStatus(int cursor);
      void readNext(int cursor);
      void close(int cursor);
      SmartCacheProvider SmartCacheProvider { get; }
   }

   /// <summary>The query cache: nothing is cached, so there is nothing to invalidate.</summary>
   public class SmartCacheProvider
   {
      public void SetUpdated(string table) { }
   }

   public class DataStoreProvider : IDataStoreProvider
   {
      private const int EndOfCursor = 101;
      private const int DuplicateKey = 1;
      private readonly IGxContext context;
      private readonly IDataStoreHelper helper;
      private readonly object[][] buffers;
      private readonly ICursor[] cursors;
      private readonly Dictionary<int, Queue<object[]>> rows = new Dictionary<int, Queue<object[]>>();
      private readonly Dictionary<int, object[]> dynConstraints = new Dictionary<int, object[]>();
      private readonly Dictionary<int, int> status = new Dictionary<int, int>();

      public DataStoreProvider(IGxContext context, IDataStoreHelper helper, object[][] buffers)
      {
         this.context = context;
         this.helper = helper;
         this.buffers = buffers;
         cursors = helper.getCursors();
      }

      public SmartCacheProvider SmartCacheProvider { get; } = new SmartCacheProvider();

      public void dynParam(int cursor, object[] constraints) => dynConstraints[cursor] = (object[])constraints[0];

      public void execute(int cursor) => execute(cursor, new object[0]);

      public void execute(int cursor, object[] parms)
      {
         close(cursor);
         Cursor def = (Cursor)cursors[cursor];
         string sql = def.Def.Sql;
         short[] skipped = null;
         if (dynConstraints.TryGetValue(cursor, out object[] constraints))
         {
            object[] statement = helper.getDynamicStatement(cursor, context, constraints);
            sql = (string)statement[0];
            skipped = statement[1] as short[];
         }
         GxDataStore store = (GxDataStore)context.GetDataStore(helper.getDataStoreName());
         SqliteCommand command = store.Connection.CreateCommand();
         FieldSetter setter = new FieldSetter(def.Def.Parms, skipped);
         // A dynamic statement's helper reads its markers' flags (0 = kept) ahead of the values.
         object[] values = parms ?? new object[0];
         if (skipped != null && skipped.Length > 0)
         {
            object[] flagged = new object[skipped.Length + values.Length];
            for (int i = 0; i < skipped.Length; i++)
               flagged[i] = skipped[i];
            values.CopyTo(flagged, skipped.Length);
            values = flagged;
         }
         helper.setParameters(cursor, setter, values);
         command.CommandText = setter.Bind(command, GxDataStore.ToSqlite(sql));
         if (def is ForEachCursor)
         {
            // The rows are read at once, so that no open statement keeps the connection's later
            // writes from committing (SQLite commits a statement only when none is left running).
            Queue<object[]> result = new Queue<object[]>();
            using (command)
            using (SqliteDataReader reader = command.ExecuteReader())
            {
               while (reader.Read())
               {
                  object[] row = new object[reader.FieldCount];
                  reader.GetValues(row);
                  result.Enqueue(row);
               }
            }
            rows[cursor] = result;
            Fetch(cursor);
         }
         else
         {
            try
            {
               // An update or delete that reaches no row ends like a read that finds none.
               status[cursor] = command.ExecuteNonQuery() == 0 ? EndOfCursor : 0;
            }
            catch (SqliteException e) when (e.ErrorCode == SQLiteErrorCode.Constraint)
            {
               status[cursor] = DuplicateKey;
            }
            finally
            {
               command.Dispose();
            }
         }
      }

      private void Fetch(int cursor)
      {
         if (rows.TryGetValue(cursor, out Queue<object[]> result) && result.Count > 0)
         {
            status[cursor] = 0;
            helper.getResults(cursor, new FieldGetter(result.Dequeue()), buffers[cursor]);
         }
         else
         {
            status[cursor] = EndOfCursor;
            close(cursor);
         }
      }

      public int getStatus(int cursor) => status.TryGetValue(cursor, out int value) ? value : EndOfCursor;

      public void readNext(int cursor) => Fetch(cursor);

      public void close(int cursor) => rows.Remove(cursor);
   }

   /// <summary>Reads the columns (numbered from 1) of the current row; null reads as empty.</summary>
   internal class FieldGetter : IFieldGetter
   {
      private readonly object[] row;

      public FieldGetter(object[] row) { this.row = row; }

      private object Value(int column) => row[column - 1] is DBNull ? null : row[column - 1];

      public bool wasNull(int column) => row[column - 1] is DBNull;
      public string getString(int column, int length) => getVarchar(column);
      public string getVarchar(int column) => Convert.ToString(Value(column), CultureInfo.InvariantCulture) ?? "";
      public string getLongVarchar(int column) => getVarchar(column);
      public int getInt(int column) => (int)getDecimal(column);
      public long getLong(int column) => (long)getDecimal(column);
      public short getShort(int column) => (short)getDecimal(column);

      public decimal getDecimal(int column)
      {
         object value = Value(column);
         if (value == null)
            return 0;
         if (value is string text)
            return decimal.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out decimal parsed) ? parsed : 0;
         if (value is bool flag)
            return flag ? 1 : 0;
         return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
      }

      public bool getBool(int column)
      {
         object value = Value(column);
         if (value is string text)
            return text == "1" || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase);
         return value != null && Convert.ToDecimal(value, CultureInfo.InvariantCulture) != 0;
      }

      public DateTime getGXDateTime(int column)
      {
         object value = Value(column);
         if (value is DateTime date)
            return date.Year <= 1753 ? DateTime.MinValue : date;
         string text = Convert.ToString(value, CultureInfo.InvariantCulture);
         if (string.IsNullOrEmpty(text) || !DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime parsed) || parsed.Year <= 1753)
            return DateTime.MinValue;
         return parsed;
      }

      public DateTime getGXDate(int column) => getGXDateTime(column).Date;
   }

   /// <summary>Collects the values of a statement's parameters (numbered from 1) and binds them
   /// to its markers: "?" in order, "@name" and ":name" by the name of the parameter definition.</summary>
   internal class FieldSetter : IFieldSetter
   {
      private readonly object[] defs;
      private readonly short[] skipped;
      private readonly SortedDictionary<int, object> values = new SortedDictionary<int, object>();

      public FieldSetter(object[] defs, short[] skipped)
      {
         this.defs = defs;
         this.skipped = skipped;
      }

      public void SetParameter(int ordinal, object value) => values[ordinal] = value;
      public void SetParameterDatetime(int ordinal, DateTime value) => values[ordinal] = value;
      public void setNull(int ordinal, SqlDbType type) => values[ordinal] = null;

      internal void BindInOrder(object[] parms)
      {
         int k = skipped == null ? 0 : skipped.Length;
         for (int i = 0; i < defs.Length && k < parms.Length; i++)
         {
            bool isNull = false;
            if (defs[i] is ParDef def && def.Nullable)
               isNull = (bool)parms[k++];
            object value = parms[k++];
            values[i + 1] = isNull ? null : value;
         }
      }

      private static string DefName(object def)
      {
         string name = def is ParDef parDef ? parDef.Name : def is object[] tuple ? tuple[0] as string : null;
         return (name ?? "").TrimStart('@', ':', '?');
      }

      private object DbValue(int ordinal)
      {
         if (!values.TryGetValue(ordinal, out object value) || value == null)
            return DBNull.Value;
         object def = ordinal - 1 < defs.Length ? defs[ordinal - 1] : null;
         switch (value)
         {
            case DateTime date:
               return date == DateTime.MinValue ? GxDataStore.EmptyDate : date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            case bool flag:
               return flag ? 1L : 0L;
            case decimal number:
               return number == decimal.Truncate(number) && Math.Abs(number) < long.MaxValue ? (object)(long)number : (double)number;
            case string text:
               bool fixedLength = def is ParDef parDef && (parDef.Type == GXType.Char || parDef.Type == GXType.NChar);
               return fixedLength ? text.TrimEnd(' ') : text;
            case byte _:
            case short _:
            case int _:
               return Convert.ToInt64(value, CultureInfo.InvariantCulture);
            default:
               return value;
         }
      }

      /// <summary>Turns the markers of the SQL into named parameters of the command.</summary>
      internal string Bind(SqliteCommand command, string sql)
      {
         StringBuilder result = new StringBuilder();
         HashSet<int> bound = new HashSet<int>();
         int next = 0;
         for (int i = 0; i < sql.Length; i++)
         {
            char c = sql[i];
            if (c == '\'' || c == '"' || c == '[' || c == '`')
            {
               char close = c == '[' ? ']' : c;
               int end = sql.IndexOf(close, i + 1);
               if (end < 0)
                  end = sql.Length - 1;
               result.Append(sql, i, end - i + 1);
               i = end;
               continue;
            }
            int ordinal = 0;
            if (c == '?')
            {
               while (next < defs.Length && skipped != null && next < skipped.Length && skipped[next] != 0)
                  next++;
               ordinal = ++next;
            }
            else if ((c == '@' || c == ':') && i + 1 < sql.Length && (char.IsLetter(sql[i + 1]) || sql[i + 1] == '_') && (i == 0 || sql[i - 1] != ':'))
            {
               int end = i + 1;
               while (end < sql.Length && (char.IsLetterOrDigit(sql[end]) || sql[end] == '_'))
                  end++;
               string name = sql.Substring(i + 1, end - i - 1);
               for (int d = 0; d < defs.Length; d++)
               {
                  if (string.Equals(DefName(defs[d]), name, StringComparison.OrdinalIgnoreCase))
                  {
                     ordinal = d + 1;
                     break;
                  }
               }
               if (ordinal == 0)
               {
                  result.Append(sql, i, end - i);
                  i = end - 1;
                  continue;
               }
               i = end - 1;
            }
            if (ordinal == 0)
            {
               result.Append(c);
               continue;
            }
            result.Append("@p").Append(ordinal);
            if (bound.Add(ordinal))
               command.Parameters.Add(new SqliteParameter("@p" + ordinal, DbValue(ordinal)));
         }
         return result.ToString();
      }
   }
}
