/*
 * Keeps the PKCE options of the authorize step: an enable flag, a challenge length and a method
 * name.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The OAuth 2.0 settings of a cached authentication type: part Oauth20.Authorize.Pkceauthentication.
   /// </summary>
   [Serializable]
   public class SdtCacheRepository_Authentication_Oauth20_Authorize_Pkceauthentication : GxUserType
   {
      public SdtCacheRepository_Authentication_Oauth20_Authorize_Pkceauthentication( )
      {
      }

      public SdtCacheRepository_Authentication_Oauth20_Authorize_Pkceauthentication( IGxContext context )
      {
      }

      [JsonProperty("Enable")]
      public bool gxTpr_Enable { get; set; }

      /// <summary>
      /// The JSON key is spelled Lenghtchallenge and input must match it; as a short it holds at
      /// most 32767 and reads 0 until set.
      /// </summary>
      [JsonProperty("Lenghtchallenge")]
      public short gxTpr_Lenghtchallenge { get; set; }

      [JsonProperty("Method")]
      public string gxTpr_Method { get; set; } = "";

   }

}
