using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The OpenID Connect discovery document of a provider (only the members used).
   /// </summary>
   [Serializable]
   public class SdtDiscoveryOpenIDConnectSDT : GxUserType
   {
      public SdtDiscoveryOpenIDConnectSDT( )
      {
      }

      public SdtDiscoveryOpenIDConnectSDT( IGxContext context )
      {
      }

      [JsonProperty("jwks_uri")]
      public string gxTpr_Jwks_uri { get; set; } = "";

   }

}
