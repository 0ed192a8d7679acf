using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The remembered user read from the cookie: found or not, the kind of remembering and the token.
   /// </summary>
   [Serializable]
   public class SdtGAMGetRememberUser_Out : GxUserType
   {
      public SdtGAMGetRememberUser_Out( )
      {
      }

      public SdtGAMGetRememberUser_Out( IGxContext context )
      {
      }

      [JsonProperty("Isok")]
      public bool gxTpr_Isok { get; set; }

      [JsonProperty("Rememberusertype")]
      public short gxTpr_Rememberusertype { get; set; }

      [JsonProperty("Token")]
      public string gxTpr_Token { get; set; } = "";

   }

}
