// Stand-in for the runtime's utility classes (GeneXus.Utils): strings with 1-based positions,
// numbers, dates, booleans, regular expressions, files, the cache, the standard messages SDT, the
// cryptographic hash (with the public key of a JWKS document) and the GAM utility object's SHA-256.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using GeneXus.Application;

namespace GeneXus.Utils
{
   public static class StringUtil
   {
      /// <summary>Compares two strings, ignoring trailing blanks: -1, 0 or 1.</summary>
      public static int StrCmp(string a, string b)
      {
         int result = string.CompareOrdinal((a ?? "").TrimEnd(' '), (b ?? "").TrimEnd(' '));
         return Math.Sign(result);
      }

      public static string RTrim(string s) => (s ?? "").TrimEnd(' ');
      public static string LTrim(string s) => (s ?? "").TrimStart(' ');
      public static string Trim(string s) => (s ?? "").Trim(' ');
      public static string Lower(string s) => (s ?? "").ToLowerInvariant();
      public static string Upper(string s) => (s ?? "").ToUpperInvariant();
      public static int Len(string s) => (s ?? "").Length;
      public static string Chr(int code) => ((char)code).ToString();
      public static string NewLine() => Environment.NewLine;
      public static string BoolToStr(bool value) => value ? "true" : "false";
      public static bool StartsWith(string s, string prefix) => (s ?? "").StartsWith(prefix ?? "", StringComparison.Ordinal);

      public static string StringReplace(string s, string oldValue, string newValue)
      {
         if (string.IsNullOrEmpty(s) || string.IsNullOrEmpty(oldValue))
            return s ?? "";
         return s.Replace(oldValue, newValue ?? "");
      }

      /// <summary>Replaces %1 … %9 by the parameters.</summary>
      public static string Format(string format, string p1, string p2, string p3, string p4, string p5, string p6, string p7, string p8, string p9)
      {
         string[] values = { p1, p2, p3, p4, p5, p6, p7, p8, p9 };
         StringBuilder result = new StringBuilder();
         string text = format ?? "";
         for (int i = 0; i < text.Length; i++)
         {
            if (text[i] == '%' && i + 1 < text.Length && text[i + 1] >= '1' && text[i + 1] <= '9')
            {
               result.Append(values[text[i + 1] - '1'] ?? "");
               i++;
            }
            else
               result.Append(text[i]);
         }
         return result.ToString();
      }

      /// <summary>The number right-aligned in a field of the given length, or asterisks when it does not fit.</summary>
      public static string Str(decimal value, int length, int decimals)
      {
         string text = Math.Round(value, decimals, MidpointRounding.AwayFromZero).ToString("F" + decimals, CultureInfo.InvariantCulture);
         if (text.Length > length)
            return new string('*', length);
         return text.PadLeft(length);
      }

      public static string LTrimStr(decimal value, int length, int decimals) => Str(value, length, decimals).TrimStart(' ');

      /// <summary>The part of s from the 1-based position start, length characters long (to the end when length is negative).</summary>
      public static string Substring(string s, int start, int length)
      {
         s = s ?? "";
         if (start < 1)
            start = 1;
         if (start > s.Length)
            return "";
         int available = s.Length - start + 1;
         if (length < 0 || length > available)
            length = available;
         return s.Substring(start - 1, length);
      }

      /// <summary>The 1-based position of search in s from the position start, or 0.</summary>
      public static int StringSearch(string s, string search, int start)
      {
         s = s ?? "";
         if (string.IsNullOrEmpty(search))
            return 0;
         if (start < 1)
            start = 1;
         if (start > s.Length)
            return 0;
         return s.IndexOf(search, start - 1, StringComparison.Ordinal) + 1;
      }

      public static string PadL(string s, int length, string pad)
      {
         s = s ?? "";
         char c = string.IsNullOrEmpty(pad) ? ' ' : pad[0];
         return s.Length >= length ? s : s.PadLeft(length, c);
      }
   }

   public static class DateTimeUtil
   {
      public static DateTime Now(IGxContext context)
      {
         DateTime now = DateTime.Now;
         return new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);
      }

      public static DateTime Today(IGxContext context) => DateTime.Today;
      public static DateTime ResetTime(DateTime value) => value.Date;

      /// <summary>Adds seconds to a date-time; the empty date stays empty.</summary>
      public static DateTime TAdd(DateTime value, long seconds)
      {
         if (value == DateTime.MinValue)
            return value;
         try
         {
            return value.AddSeconds(seconds);
         }
         catch (ArgumentOutOfRangeException)
         {
            return seconds < 0 ? DateTime.MinValue : DateTime.MaxValue;
         }
      }
   }

   public static class NumberUtil
   {
      /// <summary>The number at the start of the text (0 when there is none).</summary>
      public static decimal Val(string s, string decimalPoint)
      {
         Match m = Regex.Match((s ?? "").Trim(), @"^[+-]?\d*(\.\d*)?");
         if (decimal.TryParse(m.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal value))
            return value;
         return 0;
      }

      public static decimal Val(string s) => Val(s, ".");

      public static decimal Trunc(decimal value, int decimals)
      {
         decimal factor = (decimal)Math.Pow(10, decimals);
         return Math.Truncate(value * factor) / factor;
      }

      public static decimal Int(decimal value) => Math.Truncate(value);
   }

   public static class BooleanUtil
   {
      public static bool Val(string s)
      {
         string text = (s ?? "").Trim().ToLowerInvariant();
         return text == "true" || text == "1";
      }
   }

   public static class GXUtil
   {
      public static void SaveToEventLog(string source, Exception e) => Console.Error.WriteLine(source + ": " + e);
      public static string UrlDecode(string s) => System.Web.HttpUtility.UrlDecode(s ?? "");
      // WebUtility, not HttpUtility: under Mono HttpUtility.UrlEncode loads the web configuration,
      // which then hides the program's own settings.
      public static string UrlEncode(string s) => System.Net.WebUtility.UrlEncode(s ?? "");
   }

   public static class GxRegex
   {
      public static bool IsMatch(string s, string pattern) => Regex.IsMatch(s ?? "", pattern ?? "");
      public static string Replace(string s, string pattern, string replacement) => Regex.Replace(s ?? "", pattern ?? "", replacement ?? "");

      public static GxSimpleCollection<string> Split(string s, string pattern)
      {
         GxSimpleCollection<string> parts = new GxSimpleCollection<string>();
         foreach (string part in Regex.Split(s ?? "", pattern ?? ""))
            parts.Add(part, 0);
         return parts;
      }

      public static GxUnknownObjectCollection Matches(string s, string pattern)
      {
         GxUnknownObjectCollection matches = new GxUnknownObjectCollection();
         foreach (Match m in Regex.Matches(s ?? "", pattern ?? ""))
            matches.Add(new GxRegexMatch { Value = m.Value });
         return matches;
      }
   }

   public class GxRegexMatch
   {
      public string Value { get; set; } = "";
   }

   /// <summary>A file named by Source, relative to the base folder given at creation.</summary>
   public class GxFile
   {
      private readonly string baseDirectory;
      private string source = "";

      public GxFile(string baseDirectory) { this.baseDirectory = baseDirectory ?? ""; }

      public string Source
      {
         get => source;
         set => source = value ?? "";
      }

      public int ErrCode { get; private set; }
      public string ErrDescription { get; private set; } = "";

      private string FullName => Path.IsPathRooted(source) ? source : Path.Combine(baseDirectory, source);

      public string GetPath() => Path.GetDirectoryName(Path.GetFullPath(FullName));
      public bool Exists() => File.Exists(FullName);

      public void AppendAllText(string text, string encoding)
      {
         try
         {
            File.AppendAllText(FullName, text ?? "", new UTF8Encoding(false));
            ErrCode = 0;
            ErrDescription = "";
         }
         catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
         {
            ErrCode = 1;
            ErrDescription = e.Message;
         }
      }
   }

   /// <summary>An in-memory cache shared by the whole process; entries expire after the given minutes (0: never).</summary>
   public class CacheAPI
   {
      private static readonly ConcurrentDictionary<string, Tuple<string, DateTime>> entries = new ConcurrentDictionary<string, Tuple<string, DateTime>>();

      public void Set(string key, string value, int minutes)
      {
         DateTime expires = minutes > 0 ? DateTime.UtcNow.AddMinutes(minutes) : DateTime.MaxValue;
         entries[key] = Tuple.Create(value ?? "", expires);
      }

      public string Get(string key) => entries.TryGetValue(key, out Tuple<string, DateTime> entry) && entry.Item2 > DateTime.UtcNow ? entry.Item1 : "";

      public void Remove(string key) => entries.TryRemove(key, out _);

      public void Clear() => entries.Clear();
   }

   /// <summary>The standard message SDT: type (0 information, 1 error), id and description.</summary>
   public class SdtMessages_Message : GxUserType
   {
      public SdtMessages_Message() { }
      public SdtMessages_Message(IGxContext context) { }
      public string gxTpr_Id { get; set; } = "";
      public short gxTpr_Type { get; set; }
      public string gxTpr_Description { get; set; } = "";
   }

   public class GxContentInfo
   {
   }
}

namespace GeneXus.Utils
{
   /// <summary>A cryptographic hash named by its algorithm (SHA1, SHA256, SHA384, SHA512, MD5); the
   /// hash of a text (UTF-8) is given in Base64.</summary>
   public class SdtCryptographicHash
   {
      private string algorithm = "SHA256";

      public SdtCryptographicHash(IGxContext context) { }

      public SdtCryptographicHash create(string algorithmName)
      {
         algorithm = (algorithmName ?? "").Trim().ToUpperInvariant();
         return this;
      }

      public string computehash(string text)
      {
         using (System.Security.Cryptography.HashAlgorithm hash = System.Security.Cryptography.HashAlgorithm.Create(algorithm))
         {
            if (hash == null)
               return "";
            return Convert.ToBase64String(hash.ComputeHash(Encoding.UTF8.GetBytes(text ?? "")));
         }
      }

      /// <summary>The RSA key of a JWKS document with the given "kid" (the first RSA key when kid is
      /// empty), as the Base64 of its DER SubjectPublicKeyInfo; "" when there is none.</summary>
      public string getbase64publickeyfromjson(string jwks, string kid)
      {
         try
         {
            foreach (Newtonsoft.Json.Linq.JToken key in Newtonsoft.Json.Linq.JObject.Parse(jwks ?? "")["keys"] ?? new Newtonsoft.Json.Linq.JArray())
            {
               if ((string)key["kty"] == "RSA" && (string.IsNullOrEmpty(kid) || (string)key["kid"] == kid))
                  return Convert.ToBase64String(GeneXus.Programs.securityapicommons.Der.WritePublicKey(
                     GeneXus.Programs.genexusjwt.SdtJWTCreator.FromBase64Url((string)key["n"]), GeneXus.Programs.genexusjwt.SdtJWTCreator.FromBase64Url((string)key["e"])));
            }
         }
         catch (Exception e) when (e is Newtonsoft.Json.JsonException || e is FormatException || e is ArgumentException)
         {
         }
         return "";
      }
   }

   /// <summary>Stand-in for the GAM utility object: the SHA-256 of a text (UTF-8) in lower-case hex.</summary>
   public class SdtGamUtilsEO
   {
      public SdtGamUtilsEO(IGxContext context) { }

      public string sha256(string text)
      {
         using (System.Security.Cryptography.SHA256 hash = System.Security.Cryptography.SHA256.Create())
            return BitConverter.ToString(hash.ComputeHash(Encoding.UTF8.GetBytes(text ?? ""))).Replace("-", "").ToLowerInvariant();
      }
   }
}
