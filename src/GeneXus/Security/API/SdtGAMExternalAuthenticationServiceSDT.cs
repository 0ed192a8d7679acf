using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// What a call to an external authentication service sends: the application, the client
   /// credentials, the external token and the user's external id.
   /// </summary>
   [Serializable]
   public class SdtGAMExternalAuthenticationServiceSDT : GxUserType
   {
      public SdtGAMExternalAuthenticationServiceSDT( )
      {
      }

      public SdtGAMExternalAuthenticationServiceSDT( IGxContext context )
      {
      }

      [JsonProperty("Application")]
      public SdtApplicationSDT gxTpr_Application { get; set; } = new SdtApplicationSDT();

      [JsonProperty("Authenticationtypename")]
      public string gxTpr_Authenticationtypename { get; set; } = "";

      [JsonProperty("Clientid")]
      public string gxTpr_Clientid { get; set; } = "";

      [JsonProperty("Clientsecret")]
      public string gxTpr_Clientsecret { get; set; } = "";

      [JsonProperty("Externaltoken")]
      public string gxTpr_Externaltoken { get; set; } = "";

      [JsonProperty("Redirecturl")]
      public string gxTpr_Redirecturl { get; set; } = "";

      [JsonProperty("Userexternalid")]
      public string gxTpr_Userexternalid { get; set; } = "";

   }

}
