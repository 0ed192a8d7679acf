using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The PKCE fields of an OAuth 2.0 request: the code challenge and its method (authorize step)
   /// and the code verifier (token step).
   /// </summary>
   [Serializable]
   public class SdtValidApplicationOAuth20ProtocolSDT : GxUserType
   {
      public SdtValidApplicationOAuth20ProtocolSDT( )
      {
      }

      public SdtValidApplicationOAuth20ProtocolSDT( IGxContext context )
      {
      }

      [JsonProperty("Code_method")]
      public string gxTpr_Code_method { get; set; } = "";

      [JsonProperty("Code_challange")]
      public string gxTpr_Code_challange { get; set; } = "";

      [JsonProperty("Code_verifier")]
      public string gxTpr_Code_verifier { get; set; } = "";

   }

}
