using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The parts of an SSO-REST token: the token, the repository and the client id.
   /// </summary>
   [Serializable]
   public class SdtGAMGenerateSSORestToken_SDT : GxUserType
   {
      public SdtGAMGenerateSSORestToken_SDT( )
      {
      }

      public SdtGAMGenerateSSORestToken_SDT( IGxContext context )
      {
      }

      [JsonProperty("Token")]
      public string gxTpr_Token { get; set; } = "";

      [JsonProperty("Repositoryssorest")]
      public string gxTpr_Repositoryssorest { get; set; } = "";

      [JsonProperty("Clientidssorest")]
      public string gxTpr_Clientidssorest { get; set; } = "";

   }

}
