/*
 * Describes the token request of an OAuth 2.0 authentication type and how to read its reply:
 * endpoint and refresh-token URLs, method, include flags, grant type name and value, header
 * authentication settings, extra parameters, and the names of the response fields for access
 * token, refresh token, expiry, scope, token type, user id and error description.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The OAuth 2.0 settings of a cached authentication type: part Oauth20.Token.
   /// </summary>
   [Serializable]
   public class SdtCacheRepository_Authentication_Oauth20_Token : GxUserType
   {
      public SdtCacheRepository_Authentication_Oauth20_Token( )
      {
      }

      public SdtCacheRepository_Authentication_Oauth20_Token( IGxContext context )
      {
      }

      /// <summary>
      /// Has no name field here; the authorize part's Responseaccesscode_name is the only access
      /// code name in these types.
      /// </summary>
      [JsonProperty("Accesscode_include")]
      public bool gxTpr_Accesscode_include { get; set; }

      [JsonProperty("Additionalparameters")]
      public string gxTpr_Additionalparameters { get; set; } = "";

      [JsonProperty("Autovalidateexternaltokenandrefresh")]
      public bool gxTpr_Autovalidateexternaltokenandrefresh { get; set; }

      [JsonProperty("Clientid_include")]
      public bool gxTpr_Clientid_include { get; set; }

      [JsonProperty("Clientsecret_include")]
      public bool gxTpr_Clientsecret_include { get; set; }

      [JsonProperty("Granttype_include")]
      public bool gxTpr_Granttype_include { get; set; }

      [JsonProperty("Granttype_name")]
      public string gxTpr_Granttype_name { get; set; } = "";

      [JsonProperty("Granttype_value")]
      public string gxTpr_Granttype_value { get; set; } = "";

      /// <summary>
      /// The header authentication flag, its method code and realm sit beside the separate
      /// basic-authorization flag; the two include flags are independent.
      /// </summary>
      [JsonProperty("Header_authentication_include")]
      public bool gxTpr_Header_authentication_include { get; set; }

      /// <summary>
      /// A short code, zero until set; the values it may take are not named in this code.
      /// </summary>
      [JsonProperty("Header_authentication_method")]
      public short gxTpr_Header_authentication_method { get; set; }

      [JsonProperty("Header_authentication_realm")]
      public string gxTpr_Header_authentication_realm { get; set; } = "";

      [JsonProperty("Header_authorizationbasic_include")]
      public bool gxTpr_Header_authorizationbasic_include { get; set; }

      [JsonProperty("Header_key")]
      public string gxTpr_Header_key { get; set; } = "";

      [JsonProperty("Header_value")]
      public string gxTpr_Header_value { get; set; } = "";

      [JsonProperty("Method")]
      public string gxTpr_Method { get; set; } = "";

      [JsonProperty("Redirecturl_include")]
      public bool gxTpr_Redirecturl_include { get; set; }

      /// <summary>
      /// The refresh token URL and this client secret flag are the only refresh-specific settings;
      /// the other include flags have no refresh variant.
      /// </summary>
      [JsonProperty("Refreshtoken_clientsecret_include")]
      public bool gxTpr_Refreshtoken_clientsecret_include { get; set; }

      [JsonProperty("Refreshtoken_url")]
      public string gxTpr_Refreshtoken_url { get; set; } = "";

      /// <summary>
      /// The seven Response name strings from here hold names only, each without a matching value
      /// or include flag.
      /// </summary>
      [JsonProperty("Responseaccesstoken_name")]
      public string gxTpr_Responseaccesstoken_name { get; set; } = "";

      [JsonProperty("Responseerrordescription_name")]
      public string gxTpr_Responseerrordescription_name { get; set; } = "";

      [JsonProperty("Responseexpiresin_name")]
      public string gxTpr_Responseexpiresin_name { get; set; } = "";

      [JsonProperty("Responserefreshtoken_name")]
      public string gxTpr_Responserefreshtoken_name { get; set; } = "";

      [JsonProperty("Responsescope_name")]
      public string gxTpr_Responsescope_name { get; set; } = "";

      [JsonProperty("Responsetokentype_name")]
      public string gxTpr_Responsetokentype_name { get; set; } = "";

      [JsonProperty("Responseuserid_name")]
      public string gxTpr_Responseuserid_name { get; set; } = "";

      [JsonProperty("Url")]
      public string gxTpr_Url { get; set; } = "";

   }

}
