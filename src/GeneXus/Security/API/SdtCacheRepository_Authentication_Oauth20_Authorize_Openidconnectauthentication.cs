/*
 * Keeps the OpenID Connect options of the authorize step: an enable flag, issuer and discovery
 * URLs with a switch between them, a certificate path and file name, and two further flags on ID
 * tokens and e-mail verification.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The OAuth 2.0 settings of a cached authentication type: part Oauth20.Authorize.Openidconnectauthentication.
   /// </summary>
   [Serializable]
   public class SdtCacheRepository_Authentication_Oauth20_Authorize_Openidconnectauthentication : GxUserType
   {
      public SdtCacheRepository_Authentication_Oauth20_Authorize_Openidconnectauthentication( )
      {
      }

      public SdtCacheRepository_Authentication_Oauth20_Authorize_Openidconnectauthentication( IGxContext context )
      {
      }

      [JsonProperty("Allowonlyuseremailverified")]
      public bool gxTpr_Allowonlyuseremailverified { get; set; }

      [JsonProperty("Certificatepathfilename")]
      public string gxTpr_Certificatepathfilename { get; set; } = "";

      [JsonProperty("Discoveryurl")]
      public string gxTpr_Discoveryurl { get; set; } = "";

      [JsonProperty("Enable")]
      public bool gxTpr_Enable { get; set; }

      [JsonProperty("Issuerurl")]
      public string gxTpr_Issuerurl { get; set; } = "";

      /// <summary>
      /// The switch and the two URLs are independent properties; both URL strings are kept whatever
      /// the flag holds.
      /// </summary>
      [JsonProperty("Usediscoveryurl")]
      public bool gxTpr_Usediscoveryurl { get; set; }

      [JsonProperty("Valididtoken")]
      public bool gxTpr_Valididtoken { get; set; }

   }

}
