using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// An error of the GAM API: its code (see gxdomaingamerrormessages) and message.
   /// </summary>
   [Serializable]
   public class SdtErrorSDT : GxUserType
   {
      public SdtErrorSDT( )
      {
      }

      public SdtErrorSDT( IGxContext context )
      {
      }

      [JsonProperty("Code")]
      public long gxTpr_Code { get; set; }

      [JsonProperty("Message")]
      public string gxTpr_Message { get; set; } = "";

   }

}
