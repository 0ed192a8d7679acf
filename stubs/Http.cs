// Stand-in for the runtime's web classes (GeneXus.Http, GeneXus.Http.Server, GeneXus.Http.Client):
// the handler base of the business components, the web session, the current request (read from
// System.Web.HttpContext.Current when there is one) and an HTTP client making real requests.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using GeneXus.Application;

namespace GeneXus.Http
{
   public interface IGxSession
   {
      string Get(string key);
      void Set(string key, string value);
      void Remove(string key);
   }

   public class GXHttpHandler
   {
      public IGxContext context { get; set; }
      public bool IsMain { get; set; }
      public msglist GX_msglist => context.GX_msglist;

      public virtual void webExecute() { }
      protected virtual void createObjects() { }
      public virtual void initialize() { }
      public virtual void cleanup() { }
      protected virtual void CloseCursors() { }

      protected object getParm(object[] parms, int index) => index < parms.Length ? parms[index] : null;
   }
}

namespace GeneXus.Http.Server
{
   /// <summary>The current web request; without one the headers are those the context keeps in
   /// memory and every other value is empty.</summary>
   public class GxHttpRequest
   {
      private readonly HttpRequest request;
      private readonly Dictionary<string, string> headers;

      public GxHttpRequest(IGxContext context)
      {
         request = HttpContext.Current?.Request;
         headers = (context as GxContext)?.RequestHeaders;
      }

      public string GetHeader(string name) => request != null ? request.Headers[name] ?? "" : headers != null && headers.TryGetValue(name, out string value) ? value : "";
      public string GetValue(string name) => request?[name] ?? "";
      public string ServerHost => request?.Url.Host ?? "";
      public int ServerPort => request?.Url.Port ?? 0;
      public short Secure => (short)(request != null && request.IsSecureConnection ? 1 : 0);
      public string ScriptPath => request == null ? "" : request.ApplicationPath.TrimEnd('/') + "/";
      public string BaseURL => request == null ? "" : request.Url.Scheme + "://" + request.Url.Authority + ScriptPath;
   }
}

namespace GeneXus.Http.Client
{
   /// <summary>Makes real HTTP requests: variables go as a form body, headers as given.</summary>
   public class GxHttpClient
   {
      private readonly List<KeyValuePair<string, string>> headers = new List<KeyValuePair<string, string>>();
      private readonly List<KeyValuePair<string, string>> variables = new List<KeyValuePair<string, string>>();
      private string body = "";

      public GxHttpClient(IGxContext context) { }

      public short StatusCode { get; private set; }
      public short ErrCode { get; private set; }
      public string ErrDescription { get; private set; } = "";

      public void AddHeader(string name, string value) => headers.Add(new KeyValuePair<string, string>(name, value ?? ""));
      public void AddVariable(string name, string value) => variables.Add(new KeyValuePair<string, string>(name, value ?? ""));

      public void Execute(string method, string url)
      {
         body = "";
         StatusCode = 0;
         ErrCode = 0;
         ErrDescription = "";
         try
         {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method.ToUpperInvariant();
            foreach (KeyValuePair<string, string> header in headers)
            {
               if (string.Equals(header.Key, "Content-Type", StringComparison.OrdinalIgnoreCase))
                  request.ContentType = header.Value;
               else if (string.Equals(header.Key, "Accept", StringComparison.OrdinalIgnoreCase))
                  request.Accept = header.Value;
               else
                  request.Headers[header.Key] = header.Value;
            }
            if (variables.Count > 0)
            {
               StringBuilder form = new StringBuilder();
               foreach (KeyValuePair<string, string> variable in variables)
                  form.Append(form.Length == 0 ? "" : "&").Append(Uri.EscapeDataString(variable.Key)).Append('=').Append(Uri.EscapeDataString(variable.Value));
               byte[] data = Encoding.UTF8.GetBytes(form.ToString());
               if (request.ContentType == null)
                  request.ContentType = "application/x-www-form-urlencoded";
               using (Stream stream = request.GetRequestStream())
                  stream.Write(data, 0, data.Length);
            }
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
               Read(response);
         }
         catch (WebException e) when (e.Response is HttpWebResponse response)
         {
            using (response)
               Read(response);
         }
         catch (Exception e) when (e is WebException || e is UriFormatException || e is NotSupportedException || e is IOException)
         {
            ErrCode = 1;
            ErrDescription = e.Message;
         }
         finally
         {
            headers.Clear();
            variables.Clear();
         }
      }

      private void Read(HttpWebResponse response)
      {
         StatusCode = (short)response.StatusCode;
         using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            body = reader.ReadToEnd();
      }

      /// <summary>The body of the last response.</summary>
      public override string ToString() => body;
   }
}
