/*
 * Holds a country row and its per-language names, and loads or saves it through a country_bc
 * business component created on first use. Load and Save both go through getTransaction, so one
 * business component instance serves every later call on this object. The _Z and _N members sit
 * beside each value without JSON attributes.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>A country with its names by language (business component country_bc).</summary>
   [Serializable]
   public class SdtCountry : GxSilentTrnSdt
   {
      public SdtCountry( )
      {
      }

      public SdtCountry( IGxContext context )
      {
         // Only this constructor keeps the context, which getTransaction passes to country_bc;
         // after the parameterless constructor the field is still null at that point.
         this.context = context;
      }

      /// <summary>
      /// The JSON keys keep the mixed casing of the column names, such as CountryId and
      /// Country_ISO_3, while the property names are lower-cased.
      /// </summary>
      [JsonProperty("Mode")] public string gxTpr_Mode { get; set; } = "";
      [JsonProperty("CountryId")] public string gxTpr_Countryid { get; set; } = "";
      [JsonProperty("CountryName")] public string gxTpr_Countryname { get; set; } = "";
      [JsonProperty("Country_ISO_3")] public string gxTpr_Country_iso_3 { get; set; } = "";
      [JsonProperty("CountryCreDate")] public DateTime gxTpr_Countrycredate { get; set; }
      [JsonProperty("CountryCreUser")] public string gxTpr_Countrycreuser { get; set; } = "";
      [JsonProperty("CountryUpdDate")] public DateTime gxTpr_Countryupddate { get; set; }
      [JsonProperty("CountryUpdUser")] public string gxTpr_Countryupduser { get; set; } = "";
      /// <summary>
      /// Unlike the members above, these _Z and _N members carry no JsonProperty attribute.
      /// </summary>
      public string gxTpr_Countryid_Z { get; set; } = "";
      public string gxTpr_Countryname_Z { get; set; } = "";
      public string gxTpr_Country_iso_3_Z { get; set; } = "";
      public DateTime gxTpr_Countrycredate_Z { get; set; }
      public string gxTpr_Countrycreuser_Z { get; set; } = "";
      public DateTime gxTpr_Countryupddate_Z { get; set; }
      public string gxTpr_Countryupduser_Z { get; set; } = "";
      public short gxTpr_Countryid_N { get; set; }
      public short gxTpr_Countrycredate_N { get; set; }
      public short gxTpr_Countrycreuser_N { get; set; }
      public short gxTpr_Countryupddate_N { get; set; }
      public short gxTpr_Countryupduser_N { get; set; }
      [JsonProperty("Lng")] public GXBaseCollection<SdtCountry_Language> gxTpr_Lng { get; set; } = new GXBaseCollection<SdtCountry_Language>();

      /// <summary>The business component that loads and saves this SDT (made once, on first use).</summary>
      public IGxSilentTrn getTransaction( )
      {
         // trn is created only once, and later calls return it without calling initialize or
         // SetSDT again.
         if ( trn == null )
         {
            trn = new country_bc(context);
            // initialize runs before SetSDT, so the business component is set up before this
            // instance is handed to it.
            trn.initialize();
            trn.SetSDT(this, 0);
         }
         return trn ;
      }

      public void Load( string CountryId )
      {
         getTransaction();
         // The key is passed as a one-element array that holds CountryId.
         trn.LoadKey(new Object[] {CountryId});
      }

      public void Save( )
      {
         getTransaction();
         // Save works on the business component that getTransaction just made sure exists.
         trn.Save();
      }

      /// <summary>Applies the values set on sdt (those not at their default) to this SDT.</summary>
      public void UpdateDirties( SdtCountry sdt )
      {
         SdtTableRow.CopySetValues(sdt, this);
      }

      private IGxContext context ;
      private country_bc trn ;
   }

}
