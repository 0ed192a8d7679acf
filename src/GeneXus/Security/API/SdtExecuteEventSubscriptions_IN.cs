using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// An event to hand to the repository's event subscriptions, with its input as JSON.
   /// </summary>
   [Serializable]
   public class SdtExecuteEventSubscriptions_IN : GxUserType
   {
      public SdtExecuteEventSubscriptions_IN( )
      {
      }

      public SdtExecuteEventSubscriptions_IN( IGxContext context )
      {
      }

      [JsonProperty("Event")]
      public string gxTpr_Event { get; set; } = "";

      [JsonProperty("Input_json")]
      public string gxTpr_Input_json { get; set; } = "";

      [JsonProperty("Guid")]
      public string gxTpr_Guid { get; set; } = "";
      [JsonProperty("Onlycheck")]
      public bool gxTpr_Onlycheck { get; set; }

   }

}
