/*
 * A row keyed by RepId and EveSusId that fills itself through the base class's LoadRow.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>A row of EventSuscription (see SdtTableRow).</summary>
   [Serializable]
   public class SdtEventSuscription : SdtTableRow
   {
      public SdtEventSuscription( )
      {
      }

      public SdtEventSuscription( IGxContext context ) : base(context)
      {
      }

      [JsonProperty("RepId")] public int gxTpr_Repid { get; set; }
      [JsonProperty("EveSusId")] public string gxTpr_Evesusid { get; set; } = "";

      public void Load( int RepId, string EveSusId )
      {
         // Passes the table name as a literal and the key values in the order RepId then EveSusId,
         // matching the Load parameters.
         LoadRow("EventSuscription", RepId, EveSusId);
      }

   }

}
