/*
 * Holds three SAML settings as JSON-mapped properties: two URL strings, empty by default, and a
 * flag that stays false until set.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The SAML 2.0 settings of a cached authentication type.
   /// </summary>
   [Serializable]
   public class SdtCacheRepository_Authentication_Saml : GxUserType
   {
      public SdtCacheRepository_Authentication_Saml( )
      {
      }

      public SdtCacheRepository_Authentication_Saml( IGxContext context )
      {
      }

      [JsonProperty("Localsiteurl")]
      public string gxTpr_Localsiteurl { get; set; } = "";

      [JsonProperty("Singlelogoutendpoint")]
      public string gxTpr_Singlelogoutendpoint { get; set; } = "";

      /// <summary>
      /// Sloenable is false unless it is set or read from JSON, whether or not Singlelogoutendpoint
      /// is empty.
      /// </summary>
      [JsonProperty("Sloenable")]
      public bool gxTpr_Sloenable { get; set; }

   }

}
