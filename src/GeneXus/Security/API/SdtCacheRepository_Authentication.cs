/*
 * Describes one authentication type of a cached repository: name, type text, two image names, an
 * impersonate string, three flags, and one nested settings object for each of four kinds. All four
 * nested objects are created with the instance, whatever Type holds, so each appears in JSON
 * written from it.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// An authentication type of a cached repository, with the settings of its kind (OAuth 2.0, GAM remote, SAML, one-time password).
   /// </summary>
   [Serializable]
   public class SdtCacheRepository_Authentication : GxUserType
   {
      public SdtCacheRepository_Authentication( )
      {
      }

      /// <summary>
      /// As with the parameterless constructor, the context is not kept.
      /// </summary>
      public SdtCacheRepository_Authentication( IGxContext context )
      {
      }

      [JsonProperty("Name")]
      public string gxTpr_Name { get; set; } = "";

      [JsonProperty("Type")]
      public string gxTpr_Type { get; set; } = "";

      [JsonProperty("Smallimagename")]
      public string gxTpr_Smallimagename { get; set; } = "";

      [JsonProperty("Bigimagename")]
      public string gxTpr_Bigimagename { get; set; } = "";

      [JsonProperty("Impersonate")]
      public string gxTpr_Impersonate { get; set; } = "";

      /// <summary>
      /// Separate from the Redirecttoauthenticate flag on the OAuth 2.0 settings; this code does
      /// not keep the two in step.
      /// </summary>
      [JsonProperty("Redirtoauthenticate")]
      public bool gxTpr_Redirtoauthenticate { get; set; }

      [JsonProperty("Needusername")]
      public bool gxTpr_Needusername { get; set; }

      [JsonProperty("Needuserpassword")]
      public bool gxTpr_Needuserpassword { get; set; }

      /// <summary>
      /// The nested objects below start as fresh instances and so are never null in a new object.
      /// </summary>
      [JsonProperty("Oauth20")]
      public SdtCacheRepository_Authentication_Oauth20 gxTpr_Oauth20 { get; set; } = new SdtCacheRepository_Authentication_Oauth20();

      [JsonProperty("Gamremote")]
      public SdtCacheRepository_Authentication_Gamremote gxTpr_Gamremote { get; set; } = new SdtCacheRepository_Authentication_Gamremote();

      [JsonProperty("Saml")]
      public SdtCacheRepository_Authentication_Saml gxTpr_Saml { get; set; } = new SdtCacheRepository_Authentication_Saml();

      [JsonProperty("Otp")]
      public SdtCacheRepository_Authentication_Otp gxTpr_Otp { get; set; } = new SdtCacheRepository_Authentication_Otp();

   }

}
