using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The input of the user-otp-sendcode event: the application, the user and the one-time code to send.
   /// </summary>
   [Serializable]
   public class SdtOTPEventSubscriptionSDT : GxUserType
   {
      public SdtOTPEventSubscriptionSDT( )
      {
      }

      public SdtOTPEventSubscriptionSDT( IGxContext context )
      {
      }

      [JsonProperty("applicationid")]
      public long gxTpr_Applicationid { get; set; }

      [JsonProperty("userguid")]
      public string gxTpr_Userguid { get; set; } = "";

      [JsonProperty("otpcode")]
      public string gxTpr_Otpcode { get; set; } = "";

   }

}
