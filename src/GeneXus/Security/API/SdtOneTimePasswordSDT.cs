using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// A one-time password of a login: its code, expiry, whether the user passed the first factor and the session it belongs to.
   /// </summary>
   [Serializable]
   public class SdtOneTimePasswordSDT : GxUserType
   {
      public SdtOneTimePasswordSDT( )
      {
      }

      public SdtOneTimePasswordSDT( IGxContext context )
      {
      }

      [JsonProperty("Code")]
      public string gxTpr_Code { get; set; } = "";

      [JsonProperty("Expired")]
      public DateTime gxTpr_Expired { get; set; }

      [JsonProperty("Isuserok")]
      public bool gxTpr_Isuserok { get; set; }

      [JsonProperty("Sessiontoken")]
      public string gxTpr_Sessiontoken { get; set; } = "";

   }

}
