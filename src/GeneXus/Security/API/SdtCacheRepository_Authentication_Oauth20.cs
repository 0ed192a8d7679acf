/*
 * Roots the OAuth 2.0 settings of one cached authentication type: client id and secret, each as a
 * name and a value, the redirect URL settings, and five nested objects for the authorize, roles,
 * sign-out, token and user-info steps. Every nested object is created with its parent, so the
 * whole tree is present in new instances and in JSON written from them.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The OAuth 2.0 settings of a cached authentication type: part Oauth20.
   /// </summary>
   [Serializable]
   public class SdtCacheRepository_Authentication_Oauth20 : GxUserType
   {
      public SdtCacheRepository_Authentication_Oauth20( )
      {
      }

      public SdtCacheRepository_Authentication_Oauth20( IGxContext context )
      {
      }

      [JsonProperty("Authorize")]
      public SdtCacheRepository_Authentication_Oauth20_Authorize gxTpr_Authorize { get; set; } = new SdtCacheRepository_Authentication_Oauth20_Authorize();

      /// <summary>
      /// Client id and secret each come as a name and a value in separate properties here; the
      /// nested parts' Clientid_include and Clientsecret_include flags carry no value of their own.
      /// </summary>
      [JsonProperty("Clientid_name")]
      public string gxTpr_Clientid_name { get; set; } = "";

      [JsonProperty("Clientid_value")]
      public string gxTpr_Clientid_value { get; set; } = "";

      [JsonProperty("Clientsecret_name")]
      public string gxTpr_Clientsecret_name { get; set; } = "";

      [JsonProperty("Clientsecret_value")]
      public string gxTpr_Clientsecret_value { get; set; } = "";

      [JsonProperty("Redirecttoauthenticate")]
      public bool gxTpr_Redirecttoauthenticate { get; set; }

      /// <summary>
      /// The two Redirecturl_ flags sit beside the name and value pair; in this code they are plain
      /// booleans with no link to Redirecturl_value.
      /// </summary>
      [JsonProperty("Redirecturl_autocompletevirtualdirectory")]
      public bool gxTpr_Redirecturl_autocompletevirtualdirectory { get; set; }

      [JsonProperty("Redirecturl_iscustom")]
      public bool gxTpr_Redirecturl_iscustom { get; set; }

      [JsonProperty("Redirecturl_name")]
      public string gxTpr_Redirecturl_name { get; set; } = "";

      [JsonProperty("Redirecturl_value")]
      public string gxTpr_Redirecturl_value { get; set; } = "";

      [JsonProperty("Roles")]
      public SdtCacheRepository_Authentication_Oauth20_Roles gxTpr_Roles { get; set; } = new SdtCacheRepository_Authentication_Oauth20_Roles();

      [JsonProperty("Signout")]
      public SdtCacheRepository_Authentication_Oauth20_Signout gxTpr_Signout { get; set; } = new SdtCacheRepository_Authentication_Oauth20_Signout();

      [JsonProperty("Token")]
      public SdtCacheRepository_Authentication_Oauth20_Token gxTpr_Token { get; set; } = new SdtCacheRepository_Authentication_Oauth20_Token();

      [JsonProperty("Userinfo")]
      public SdtCacheRepository_Authentication_Oauth20_Userinfo gxTpr_Userinfo { get; set; } = new SdtCacheRepository_Authentication_Oauth20_Userinfo();

   }

}
