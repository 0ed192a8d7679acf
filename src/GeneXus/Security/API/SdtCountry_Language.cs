using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>The name of a country in one language (level Lng of SdtCountry).</summary>
   [Serializable]
   public class SdtCountry_Language : GxUserType
   {
      public SdtCountry_Language( )
      {
      }

      public SdtCountry_Language( IGxContext context )
      {
      }

      [JsonProperty("Mode")] public string gxTpr_Mode { get; set; } = "";
      /// <summary>1 once a value of the row is set: the business component then saves the row.</summary>
      public short gxTpr_Modified { get; set; }
      [JsonProperty("CountryLngId")] public string gxTpr_Countrylngid { get { return countryLngId ; } set { countryLngId = value; gxTpr_Modified = 1; } }
      [JsonProperty("CountryNameLng")] public string gxTpr_Countrynamelng { get { return countryNameLng ; } set { countryNameLng = value; gxTpr_Modified = 1; } }
      public string gxTpr_Countrylngid_Z { get; set; } = "";
      public string gxTpr_Countrynamelng_Z { get; set; } = "";
      private string countryLngId = "" ;
      private string countryNameLng = "" ;
   }

}
