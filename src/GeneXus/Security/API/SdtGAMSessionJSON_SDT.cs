/*
 * Shapes the JSON kept with a session: a list of initial id and value properties plus four
 * strings. Each is mapped to the capitalized key given in its JsonProperty, and all of them start
 * empty rather than null.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The data a session keeps as JSON in its SesJson column.
   /// </summary>
   [Serializable]
   public class SdtGAMSessionJSON_SDT : GxUserType
   {
      public SdtGAMSessionJSON_SDT( )
      {
      }

      public SdtGAMSessionJSON_SDT( IGxContext context )
      {
      }

      /// <summary>
      /// This has the same element type as SdtSessionSDT.gxTpr_Initialproperties, so entries move
      /// between the two without conversion.
      /// </summary>
      [JsonProperty("Initialproperties")]
      public GXBaseCollection<SdtPropertySimpleSDT> gxTpr_Initialproperties { get; set; } = new GXBaseCollection<SdtPropertySimpleSDT>();

      [JsonProperty("Tokenssorest")]
      public string gxTpr_Tokenssorest { get; set; } = "";

      /// <summary>
      /// The key is spelled "Pkce_challange", and JSON written elsewhere must use that spelling to
      /// bind to this property.
      /// </summary>
      [JsonProperty("Pkce_challange")]
      public string gxTpr_Pkce_challange { get; set; } = "";

      [JsonProperty("Pkce_method")]
      public string gxTpr_Pkce_method { get; set; } = "";

      [JsonProperty("Nonce")]
      public string gxTpr_Nonce { get; set; } = "";

   }

}
