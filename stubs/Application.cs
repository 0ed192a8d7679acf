// Stand-in for the runtime's application context (GeneXus.Application): the context that every
// procedure carries, its message list, data stores, web session, cookies and local formatting.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Web;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using Mono.Data.Sqlite;

namespace GeneXus.Application
{
   public interface IGxContext
   {
      msglist GX_msglist { get; set; }
      int Gx_err { get; set; }
      string wjLoc { get; set; }
      int nUserReturn { get; set; }
      LocalUtil localUtil { get; }
      void StatusMessage(string message);
      string GetMessage(string id, string language);
      string GetMessage(string id, object[] args);
      IGxDataStore GetDataStore(string name);
      void CloseConnections();
      void SetDefaultTheme(string theme);
      void SetDefaultTheme(string theme, bool isDefault);
      void CommitDataStores(string callerName, IDataStoreProvider provider);
      void RollbackDataStores(string callerName, IDataStoreProvider provider);
      IGxSession GetSession();
      string GetLanguageProperty(string property);
      string GetPhysicalPath();
      IGxContext UtlClone();
      void SetSubmitInitialConfig(IGxContext context);
      short SetCookie(string name, string value, string path, DateTime expires, string domain, int secure);
      string GetCookie(string name);
      string GetRemoteAddress();
   }

   public class GxContext : IGxContext
   {
      private Dictionary<string, GxDataStore> stores = new Dictionary<string, GxDataStore>(StringComparer.OrdinalIgnoreCase);
      private Dictionary<string, SqliteConnection> connections = new Dictionary<string, SqliteConnection>();
      private InMemorySession memorySession = new InMemorySession();
      private Dictionary<string, string> cookies = new Dictionary<string, string>();

      /// <summary>The headers of the request when there is no web request, kept in memory.</summary>
      public Dictionary<string, string> RequestHeaders { get; private set; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

      public GxContext()
      {
         GX_msglist = new msglist();
         localUtil = new LocalUtil();
      }

      public static bool IsHttpContext => HttpContext.Current != null;

      public msglist GX_msglist { get; set; }
      public int Gx_err { get; set; }
      public string wjLoc { get; set; }
      public int nUserReturn { get; set; }
      public LocalUtil localUtil { get; }

      public void StatusMessage(string message) => Console.WriteLine(message);

      /// <summary>
      /// This stub returns the id itself and ignores the language, unlike the GeneXus runtime,
      /// which looks the id up in the messages of that language.
      /// </summary>
      public string GetMessage(string id, string language) => id;

      public string GetMessage(string id, object[] args)
      {
         string text = id;
         for (int i = args.Length; i >= 1; i--)
            text = text.Replace("%" + i, Convert.ToString(args[i - 1], CultureInfo.InvariantCulture));
         return text;
      }

      public IGxDataStore GetDataStore(string name)
      {
         if (!stores.TryGetValue(name, out GxDataStore store))
         {
            store = new GxDataStore(name, connections);
            stores[name] = store;
         }
         return store;
      }

      public void CloseConnections()
      {
         foreach (SqliteConnection connection in connections.Values)
            connection.Dispose();
         connections.Clear();
         stores.Clear();
      }

      public void SetDefaultTheme(string theme) { }
      public void SetDefaultTheme(string theme, bool isDefault) { }

      public void CommitDataStores(string callerName, IDataStoreProvider provider)
      {
         foreach (GxDataStore store in stores.Values)
            store.Commit();
      }

      public void RollbackDataStores(string callerName, IDataStoreProvider provider)
      {
         foreach (GxDataStore store in stores.Values)
            store.Rollback();
      }

      public IGxSession GetSession()
      {
         if (HttpContext.Current != null && HttpContext.Current.Session != null)
            return new WebSession(HttpContext.Current.Session);
         return memorySession;
      }

      public string GetLanguageProperty(string property)
      {
         switch (property)
         {
            // This stub gives fixed values for three properties and an empty string for any other,
            // whatever language is in use, unlike the GeneXus runtime, which takes them from the
            // configured language.
            case "date_fmt": return "ENG";
            case "time_fmt": return "24";
            case "culture": return "en-US";
            default: return "";
         }
      }

      public string GetPhysicalPath()
      {
         if (HttpContext.Current != null)
            return HttpContext.Current.Request.PhysicalApplicationPath;
         return AppDomain.CurrentDomain.BaseDirectory;
      }

      public IGxContext UtlClone()
      {
         GxContext clone = new GxContext();
         // A clone serves the same request: it shares the data stores, web session, cookies and
         // request headers of its original.
         clone.stores = stores;
         clone.connections = connections;
         clone.memorySession = memorySession;
         clone.cookies = cookies;
         clone.RequestHeaders = RequestHeaders;
         return clone;
      }

      public void SetSubmitInitialConfig(IGxContext context) { }

      public short SetCookie(string name, string value, string path, DateTime expires, string domain, int secure)
      {
         if (HttpContext.Current != null)
         {
            HttpCookie cookie = new HttpCookie(name, value) { Path = path, Secure = secure == 1 };
            if (expires > DateTime.MinValue)
               cookie.Expires = expires;
            if (!string.IsNullOrEmpty(domain))
               cookie.Domain = domain;
            HttpContext.Current.Response.Cookies.Set(cookie);
         }
         cookies[name] = value;
         return 0;
      }

      public string GetCookie(string name)
      {
         if (cookies.TryGetValue(name, out string value))
            return value;
         if (HttpContext.Current != null)
            return HttpContext.Current.Request.Cookies[name]?.Value ?? "";
         return "";
      }

      public string GetRemoteAddress()
      {
         if (HttpContext.Current != null)
            return HttpContext.Current.Request.UserHostAddress ?? "";
         return "";
      }

      private sealed class WebSession : IGxSession
      {
         private readonly System.Web.SessionState.HttpSessionState session;
         public WebSession(System.Web.SessionState.HttpSessionState session) { this.session = session; }
         public string Get(string key) => session[key] as string ?? "";
         public void Set(string key, string value) => session[key] = value;
         public void Remove(string key) => session.Remove(key);
      }

      private sealed class InMemorySession : IGxSession
      {
         private readonly Dictionary<string, string> values = new Dictionary<string, string>();
         public string Get(string key) => values.TryGetValue(key, out string value) ? value : "";
         public void Set(string key, string value) => values[key] = value ?? "";
         public void Remove(string key) => values.Remove(key);
      }
   }

   /// <summary>Date and time conversions of the context (format "ENG": MM/DD/YYYY).</summary>
   public class LocalUtil
   {
      /// <summary>Date-time to text: date digits (8 or 10), time digits (0, 2, 5 or 8).</summary>
      public string TToC(DateTime value, int dateDigits, int timeDigits, short ampm, int dateFormat, string dateSep, string timeSep, string dateTimeSep)
      {
         if (value == DateTime.MinValue)
            return "";
         string date = dateDigits >= 10 ? value.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) : dateDigits > 0 ? value.ToString("MM/dd/yy", CultureInfo.InvariantCulture) : "";
         if (!string.IsNullOrEmpty(dateSep))
            date = date.Replace("/", dateSep);
         string time = timeDigits >= 8 ? value.ToString("HH:mm:ss", CultureInfo.InvariantCulture) : timeDigits >= 5 ? value.ToString("HH:mm", CultureInfo.InvariantCulture) : timeDigits > 0 ? value.ToString("HH", CultureInfo.InvariantCulture) : "";
         if (!string.IsNullOrEmpty(timeSep))
            time = time.Replace(":", timeSep);
         if (date.Length == 0)
            return time;
         return time.Length == 0 ? date : date + (string.IsNullOrEmpty(dateTimeSep) ? " " : dateTimeSep) + time;
      }

      /// <summary>Text in the context's date format (MM/DD/YYYY[ hh:mm[:ss]]) to a date-time.</summary>
      public DateTime CToT(string value, int dateFormat)
      {
         string[] formats = { "MM/dd/yyyy HH:mm:ss", "MM/dd/yyyy HH:mm", "MM/dd/yyyy", "MM/dd/yy HH:mm:ss", "MM/dd/yy HH:mm", "MM/dd/yy" };
         if (DateTime.TryParseExact((value ?? "").Trim(), formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime result))
            return result;
         return DateTime.MinValue;
      }

      public DateTime YMDToD(int year, int month, int day)
      {
         try
         {
            return new DateTime(year, month, day);
         }
         catch (ArgumentOutOfRangeException)
         {
            return DateTime.MinValue;
         }
      }
   }

   /// <summary>The messages of a program: text, id, type (0 information, 1 error) and attribute.</summary>
   public class msglist
   {
      private readonly List<Item> items = new List<Item>();

      public void addItem(string description, int type, string attribute) => items.Add(new Item(description, "", type));
      public void addItem(string description, string id, int type, string attribute) => items.Add(new Item(description, id, type));
      public void addItem(string description, string id, int type, string attribute, bool displayed) => items.Add(new Item(description, id, type));
      public void removeAllItems() => items.Clear();
      /// <summary>The id of the 1-based item i.</summary>
      public string getItemValue(int i) => i >= 1 && i <= items.Count ? items[i - 1].Id : "";

      private sealed class Item
      {
         public Item(string description, string id, int type) { Description = description; Id = id; Type = type; }
         public string Description { get; }
         public string Id { get; }
         public int Type { get; }
      }
   }

   public static class GXRuntime
   {
      public static int ExitCode { get; set; }
   }
}
