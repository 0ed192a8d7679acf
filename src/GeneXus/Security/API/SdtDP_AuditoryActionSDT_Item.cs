/*
 * A language id and the description in that language, both strings defaulting to empty and stored
 * under the JSON keys AudActLngId and AudActDscLng.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>The description of an auditory action in one language.</summary>
   [Serializable]
   public class SdtDP_AuditoryActionSDT_Item : GxUserType
   {
      public SdtDP_AuditoryActionSDT_Item( )
      {
      }

      public SdtDP_AuditoryActionSDT_Item( IGxContext context )
      {
      }

      [JsonProperty("AudActLngId")] public string gxTpr_Audactlngid { get; set; } = "";
      [JsonProperty("AudActDscLng")] public string gxTpr_Audactdsclng { get; set; } = "";
   }

}
