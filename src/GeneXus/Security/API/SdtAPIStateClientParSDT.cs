using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The state a client keeps while it signs out through a remote identity provider:
   /// the session it came from and the URL to return to.
   /// </summary>
   [Serializable]
   public class SdtAPIStateClientParSDT : GxUserType
   {
      public SdtAPIStateClientParSDT( )
      {
      }

      public SdtAPIStateClientParSDT( IGxContext context )
      {
      }

      [JsonProperty("Gamtokenstate")]
      public string gxTpr_Gamtokenstate { get; set; } = "";

      [JsonProperty("Repositoryguid")]
      public string gxTpr_Repositoryguid { get; set; } = "";

      [JsonProperty("Authenticationtypename")]
      public string gxTpr_Authenticationtypename { get; set; } = "";

      [JsonProperty("Applicationid")]
      public long gxTpr_Applicationid { get; set; }

      [JsonProperty("Sessiontoken")]
      public string gxTpr_Sessiontoken { get; set; } = "";

      [JsonProperty("Parenttoken")]
      public string gxTpr_Parenttoken { get; set; } = "";

      [JsonProperty("Logouttype")]
      public short gxTpr_Logouttype { get; set; }

      [JsonProperty("Fromurl")]
      public string gxTpr_Fromurl { get; set; } = "";

   }

}
