/*
 * Describes the sign-out request of an OAuth 2.0 authentication type: URL and method, include
 * flags with parameter names, a redirect URL with its own value, state, a custom header and a
 * single-logout flag. It repeats the roles part's fields except the two role response fields, and
 * adds the Redirecturl_ and State_ groups and Sloenable.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The OAuth 2.0 settings of a cached authentication type: part Oauth20.Signout.
   /// </summary>
   [Serializable]
   public class SdtCacheRepository_Authentication_Oauth20_Signout : GxUserType
   {
      public SdtCacheRepository_Authentication_Oauth20_Signout( )
      {
      }

      public SdtCacheRepository_Authentication_Oauth20_Signout( IGxContext context )
      {
      }

      [JsonProperty("Accesstoken_include")]
      public bool gxTpr_Accesstoken_include { get; set; }

      [JsonProperty("Accesstoken_name")]
      public string gxTpr_Accesstoken_name { get; set; } = "";

      [JsonProperty("Additionalparameters")]
      public string gxTpr_Additionalparameters { get; set; } = "";

      [JsonProperty("Clientid_include")]
      public bool gxTpr_Clientid_include { get; set; }

      [JsonProperty("Clientid_name")]
      public string gxTpr_Clientid_name { get; set; } = "";

      [JsonProperty("Clientsecret_include")]
      public bool gxTpr_Clientsecret_include { get; set; }

      [JsonProperty("Clientsecret_name")]
      public string gxTpr_Clientsecret_name { get; set; } = "";

      [JsonProperty("Header_authorization_include")]
      public bool gxTpr_Header_authorization_include { get; set; }

      [JsonProperty("Header_key")]
      public string gxTpr_Header_key { get; set; } = "";

      [JsonProperty("Header_userid_include")]
      public bool gxTpr_Header_userid_include { get; set; }

      [JsonProperty("Header_value")]
      public string gxTpr_Header_value { get; set; } = "";

      [JsonProperty("Method")]
      public string gxTpr_Method { get; set; } = "";

      /// <summary>
      /// Unlike the parent's redirect settings, this group has its own include flag and value, so
      /// the sign-out redirect is kept apart from the parent's Redirecturl_value.
      /// </summary>
      [JsonProperty("Redirecturl_include")]
      public bool gxTpr_Redirecturl_include { get; set; }

      [JsonProperty("Redirecturl_name")]
      public string gxTpr_Redirecturl_name { get; set; } = "";

      [JsonProperty("Redirecturl_value")]
      public string gxTpr_Redirecturl_value { get; set; } = "";

      [JsonProperty("Responseerrordescription_name")]
      public string gxTpr_Responseerrordescription_name { get; set; } = "";

      /// <summary>
      /// Also present on the GAM remote settings and the logout object; these are separate
      /// properties and this code does not keep them in step.
      /// </summary>
      [JsonProperty("Sloenable")]
      public bool gxTpr_Sloenable { get; set; }

      /// <summary>
      /// State has a flag and a name but no stored value, as in the authorize part.
      /// </summary>
      [JsonProperty("State_include")]
      public bool gxTpr_State_include { get; set; }

      [JsonProperty("State_name")]
      public string gxTpr_State_name { get; set; } = "";

      [JsonProperty("Uri_userid_include")]
      public bool gxTpr_Uri_userid_include { get; set; }

      [JsonProperty("Url")]
      public string gxTpr_Url { get; set; } = "";

      [JsonProperty("Userid_include")]
      public bool gxTpr_Userid_include { get; set; }

      [JsonProperty("Userid_name")]
      public string gxTpr_Userid_name { get; set; } = "";

   }

}
