/*
 * Holds one RepositoryCountry row, keyed by RepId and the string CountryId, which Load hands to
 * LoadRow in that order.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>A row of RepositoryCountry (see SdtTableRow).</summary>
   [Serializable]
   public class SdtRepositoryCountry : SdtTableRow
   {
      public SdtRepositoryCountry( )
      {
      }

      public SdtRepositoryCountry( IGxContext context ) : base(context)
      {
      }

      [JsonProperty("RepId")] public int gxTpr_Repid { get; set; }
      [JsonProperty("CountryId")] public string gxTpr_Countryid { get; set; } = "";
      /// <summary>
      /// Before a load, the creation date is DateTime.MinValue, the default of the struct.
      /// </summary>
      [JsonProperty("RepCountryCreDate")] public DateTime gxTpr_Repcountrycredate { get; set; }

      public void Load( int RepId, string CountryId )
      {
         LoadRow("RepositoryCountry", RepId, CountryId);
      }

   }

}
