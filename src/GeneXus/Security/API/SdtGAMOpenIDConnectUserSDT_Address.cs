/*
 * Holds the parts of the address claim, each mapped by JsonProperty to its claim key:
 * street_address, locality, region and postal_code. All parts start as empty strings, so an absent
 * part reads as "" rather than null.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The address claim of an OpenID Connect ID token.
   /// </summary>
   [Serializable]
   public class SdtGAMOpenIDConnectUserSDT_Address : GxUserType
   {
      public SdtGAMOpenIDConnectUserSDT_Address( )
      {
      }

      public SdtGAMOpenIDConnectUserSDT_Address( IGxContext context )
      {
      }

      [JsonProperty("street_address")]
      public string gxTpr_Street_address { get; set; } = "";

      [JsonProperty("locality")]
      public string gxTpr_Locality { get; set; } = "";

      [JsonProperty("region")]
      public string gxTpr_Region { get; set; } = "";

      /// <summary>
      /// postal_code stays a string, so leading zeros are kept.
      /// </summary>
      [JsonProperty("postal_code")]
      public string gxTpr_Postal_code { get; set; } = "";

   }

}
