/*
 * Holds the standard OpenID Connect user claims as a serializable structure. Each property is
 * bound by JsonProperty to its lower-case claim key, so Newtonsoft.Json reads and writes the
 * token's own names. Strings start empty and the address starts as a fresh
 * SdtGAMOpenIDConnectUserSDT_Address, so a new instance has no null members.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The standard claims of an OpenID Connect ID token.
   /// </summary>
   [Serializable]
   public class SdtGAMOpenIDConnectUserSDT : GxUserType
   {
      public SdtGAMOpenIDConnectUserSDT( )
      {
      }

      public SdtGAMOpenIDConnectUserSDT( IGxContext context )
      {
      }

      [JsonProperty("email")]
      public string gxTpr_Email { get; set; } = "";

      /// <summary>
      /// email_verified is a bool, so it reads false until a claim sets it true.
      /// </summary>
      [JsonProperty("email_verified")]
      public bool gxTpr_Email_verified { get; set; }

      [JsonProperty("name")]
      public string gxTpr_Name { get; set; } = "";

      [JsonProperty("given_name")]
      public string gxTpr_Given_name { get; set; } = "";

      [JsonProperty("middle_name")]
      public string gxTpr_Middle_name { get; set; } = "";

      [JsonProperty("family_name")]
      public string gxTpr_Family_name { get; set; } = "";

      [JsonProperty("nickname")]
      public string gxTpr_Nickname { get; set; } = "";

      [JsonProperty("gender")]
      public string gxTpr_Gender { get; set; } = "";

      /// <summary>
      /// birthdate is kept as the raw claim text and is not parsed into a DateTime.
      /// </summary>
      [JsonProperty("birthdate")]
      public string gxTpr_Birthdate { get; set; } = "";

      [JsonProperty("locale")]
      public string gxTpr_Locale { get; set; } = "";

      [JsonProperty("zoneinfo")]
      public string gxTpr_Zoneinfo { get; set; } = "";

      [JsonProperty("profile")]
      public string gxTpr_Profile { get; set; } = "";

      [JsonProperty("picture")]
      public string gxTpr_Picture { get; set; } = "";

      [JsonProperty("phone_number")]
      public string gxTpr_Phone_number { get; set; } = "";

      /// <summary>
      /// The nested object mirrors the JSON object under "address" rather than a single flat
      /// string.
      /// </summary>
      [JsonProperty("address")]
      public SdtGAMOpenIDConnectUserSDT_Address gxTpr_Address { get; set; } = new SdtGAMOpenIDConnectUserSDT_Address();

   }

}
