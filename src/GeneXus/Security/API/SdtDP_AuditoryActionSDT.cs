/*
 * One auditory action: a long id, a description and a collection of per-language description
 * items, all mapped to JSON keys.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>An auditory action with its descriptions by language, as the export writes it.</summary>
   [Serializable]
   public class SdtDP_AuditoryActionSDT : GxUserType
   {
      public SdtDP_AuditoryActionSDT( )
      {
      }

      public SdtDP_AuditoryActionSDT( IGxContext context )
      {
      }

      [JsonProperty("AudActId")] public long gxTpr_Audactid { get; set; }
      [JsonProperty("AudActDsc")] public string gxTpr_Audactdsc { get; set; } = "";
      /// <summary>
      /// Lng starts as an empty collection, so it is not null after construction.
      /// </summary>
      [JsonProperty("Lng")] public GXBaseCollection<SdtDP_AuditoryActionSDT_Item> gxTpr_Lng { get; set; } = new GXBaseCollection<SdtDP_AuditoryActionSDT_Item>();
   }

}
