/*
 * Holds the authorize-step settings of an OAuth 2.0 type: include flags, parameter names and
 * values, extra parameters, the endpoint URL and nested OpenID Connect and PKCE settings. Most
 * parameters come as _include, _name and _value groups; booleans default to false, so a fresh
 * instance has every include flag off.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The OAuth 2.0 settings of a cached authentication type: part Oauth20.Authorize.
   /// </summary>
   [Serializable]
   public class SdtCacheRepository_Authentication_Oauth20_Authorize : GxUserType
   {
      public SdtCacheRepository_Authentication_Oauth20_Authorize( )
      {
      }

      public SdtCacheRepository_Authentication_Oauth20_Authorize( IGxContext context )
      {
      }

      [JsonProperty("Additionalparameters")]
      public string gxTpr_Additionalparameters { get; set; } = "";

      /// <summary>
      /// Two separate strings for extra parameters; their format is not fixed by this type.
      /// </summary>
      [JsonProperty("Additionalparametersnativesd")]
      public string gxTpr_Additionalparametersnativesd { get; set; } = "";

      /// <summary>
      /// These two include flags have no name or value in this part; the names and values live on
      /// the parent OAuth 2.0 object.
      /// </summary>
      [JsonProperty("Clientid_include")]
      public bool gxTpr_Clientid_include { get; set; }

      [JsonProperty("Clientsecret_include")]
      public bool gxTpr_Clientsecret_include { get; set; }

      /// <summary>
      /// Both nested objects are created with the instance, so reading their Enable flags on a new
      /// object needs no null check.
      /// </summary>
      [JsonProperty("Openidconnectauthentication")]
      public SdtCacheRepository_Authentication_Oauth20_Authorize_Openidconnectauthentication gxTpr_Openidconnectauthentication { get; set; } = new SdtCacheRepository_Authentication_Oauth20_Authorize_Openidconnectauthentication();

      [JsonProperty("Pkceauthentication")]
      public SdtCacheRepository_Authentication_Oauth20_Authorize_Pkceauthentication gxTpr_Pkceauthentication { get; set; } = new SdtCacheRepository_Authentication_Oauth20_Authorize_Pkceauthentication();

      [JsonProperty("Redirecturl_include")]
      public bool gxTpr_Redirecturl_include { get; set; }

      /// <summary>
      /// The two Response name fields hold names only, with no include flag.
      /// </summary>
      [JsonProperty("Responseaccesscode_name")]
      public string gxTpr_Responseaccesscode_name { get; set; } = "";

      [JsonProperty("Responseerrordescription_name")]
      public string gxTpr_Responseerrordescription_name { get; set; } = "";

      [JsonProperty("Responsetype_include")]
      public bool gxTpr_Responsetype_include { get; set; }

      [JsonProperty("Responsetype_name")]
      public string gxTpr_Responsetype_name { get; set; } = "";

      [JsonProperty("Responsetype_value")]
      public string gxTpr_Responsetype_value { get; set; } = "";

      [JsonProperty("Scope_include")]
      public bool gxTpr_Scope_include { get; set; }

      [JsonProperty("Scope_name")]
      public string gxTpr_Scope_name { get; set; } = "";

      [JsonProperty("Scope_value")]
      public string gxTpr_Scope_value { get; set; } = "";

      /// <summary>
      /// State has an include flag and a name but no value property, unlike Scope and Responsetype.
      /// </summary>
      [JsonProperty("State_include")]
      public bool gxTpr_State_include { get; set; }

      [JsonProperty("State_name")]
      public string gxTpr_State_name { get; set; } = "";

      [JsonProperty("Url")]
      public string gxTpr_Url { get; set; } = "";

   }

}
