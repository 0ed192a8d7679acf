/*
 * Describes one application as a single JSON-serializable object: its identity, its client
 * settings for remote sign-in and single logout, its SSO REST settings and, in a nested object,
 * its environment. Strings start empty, flags false and numbers zero, and Environment starts as a
 * new instance, so a freshly built object has no null members.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// An application of a repository as it is kept in the cache.
   /// </summary>
   [Serializable]
   public class SdtApplicationSDT : GxUserType
   {
      public SdtApplicationSDT( )
      {
      }

      public SdtApplicationSDT( IGxContext context )
      {
      }

      /// <summary>
      /// Id is a long, like AppId in the table rows and Applicationid in the session parameters.
      /// </summary>
      [JsonProperty("Id")]
      public long gxTpr_Id { get; set; }

      [JsonProperty("Guid")]
      public string gxTpr_Guid { get; set; } = "";

      [JsonProperty("Name")]
      public string gxTpr_Name { get; set; } = "";

      [JsonProperty("Type")]
      public short gxTpr_Type { get; set; }

      [JsonProperty("Clientid")]
      public string gxTpr_Clientid { get; set; } = "";

      [JsonProperty("Clientcallbackurl")]
      public string gxTpr_Clientcallbackurl { get; set; } = "";

      /// <summary>
      /// Each boolean here has no initializer, so it starts false.
      /// </summary>
      [JsonProperty("Clientcallbackurliscustom")]
      public bool gxTpr_Clientcallbackurliscustom { get; set; }

      [JsonProperty("Clientrepositoryguid")]
      public string gxTpr_Clientrepositoryguid { get; set; } = "";

      [JsonProperty("Clientsinglelogoutdisableslo")]
      public bool gxTpr_Clientsinglelogoutdisableslo { get; set; }

      [JsonProperty("Clientsinglelogoutcustomurlsslo")]
      public string gxTpr_Clientsinglelogoutcustomurlsslo { get; set; } = "";

      [JsonProperty("Clientlocalloginurl")]
      public string gxTpr_Clientlocalloginurl { get; set; } = "";

      [JsonProperty("Clientallowremoteauthenticationoauth20option")]
      public string gxTpr_Clientallowremoteauthenticationoauth20option { get; set; } = "";

      [JsonProperty("Logoutobject")]
      public string gxTpr_Logoutobject { get; set; } = "";

      [JsonProperty("Useabsoluteurlbyenvironment")]
      public bool gxTpr_Useabsoluteurlbyenvironment { get; set; }

      /// <summary>
      /// The Ssorest group runs from here to Ssorestserverurl_slo. Ssorestenable is a plain bool,
      /// so JSON that lacks it deserializes as false.
      /// </summary>
      [JsonProperty("Ssorestenable")]
      public bool gxTpr_Ssorestenable { get; set; }

      [JsonProperty("Ssorestmode")]
      public string gxTpr_Ssorestmode { get; set; } = "";

      [JsonProperty("Ssorestserverkey")]
      public string gxTpr_Ssorestserverkey { get; set; } = "";

      [JsonProperty("Ssorestserverrepositoryguid")]
      public string gxTpr_Ssorestserverrepositoryguid { get; set; } = "";

      [JsonProperty("Ssorestserverurl")]
      public string gxTpr_Ssorestserverurl { get; set; } = "";

      [JsonProperty("Ssorestserverurl_iscustom")]
      public bool gxTpr_Ssorestserverurl_iscustom { get; set; }

      [JsonProperty("Ssorestserverurl_slo")]
      public string gxTpr_Ssorestserverurl_slo { get; set; } = "";

      [JsonProperty("Clientsinglelogoutvalidurlsafterslo")]
      public string gxTpr_Clientsinglelogoutvalidurlsafterslo { get; set; } = "";

      /// <summary>
      /// Nested rather than flat, so its JSON appears as an object under the Environment name.
      /// </summary>
      [JsonProperty("Environment")]
      public SdtApplicationSDT_Environment gxTpr_Environment { get; set; } = new SdtApplicationSDT_Environment();

   }

}
