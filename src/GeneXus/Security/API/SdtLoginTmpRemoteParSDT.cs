using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// Parameters of a remote login or logout: the client, its URL and the state.
   /// </summary>
   [Serializable]
   public class SdtLoginTmpRemoteParSDT : GxUserType
   {
      public SdtLoginTmpRemoteParSDT( )
      {
      }

      public SdtLoginTmpRemoteParSDT( IGxContext context )
      {
      }

      [JsonProperty("Clientid")]
      public string gxTpr_Clientid { get; set; } = "";

      [JsonProperty("Clienturl")]
      public string gxTpr_Clienturl { get; set; } = "";

      [JsonProperty("State")]
      public string gxTpr_State { get; set; } = "";

   }

}
