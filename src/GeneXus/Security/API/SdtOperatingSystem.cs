/*
 * Wraps one record of the operatingsystem_bc business component. The typed properties carry the
 * current values, and both Load and Save go through getTransaction. That method builds the
 * component on first use, initializes it and hands it this instance. Each field has _Z companions,
 * and some have _N companions; these sit beside the field without JsonProperty names.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>An operating system (business component operatingsystem_bc).</summary>
   [Serializable]
   public class SdtOperatingSystem : GxSilentTrnSdt
   {
      public SdtOperatingSystem( )
      {
      }

      public SdtOperatingSystem( IGxContext context )
      {
         // Only this constructor stores a context, and it is the one later passed to
         // operatingsystem_bc.
         this.context = context;
      }

      [JsonProperty("Mode")] public string gxTpr_Mode { get; set; } = "";
      [JsonProperty("OpeSysId")] public short gxTpr_Opesysid { get; set; }
      [JsonProperty("OpeSysDsc")] public string gxTpr_Opesysdsc { get; set; } = "";
      [JsonProperty("OpeSysVer")] public string gxTpr_Opesysver { get; set; } = "";
      [JsonProperty("OpeSysCreDate")] public DateTime gxTpr_Opesyscredate { get; set; }
      [JsonProperty("OpeSysCreUser")] public string gxTpr_Opesyscreuser { get; set; } = "";
      [JsonProperty("OpeSysUpdDate")] public DateTime gxTpr_Opesysupddate { get; set; }
      [JsonProperty("OpeSysUpdUser")] public string gxTpr_Opesysupduser { get; set; } = "";
      /// <summary>
      /// The _Z companions repeat each field's type one to one: short, string or DateTime.
      /// </summary>
      public short gxTpr_Opesysid_Z { get; set; }
      public string gxTpr_Opesysdsc_Z { get; set; } = "";
      public string gxTpr_Opesysver_Z { get; set; } = "";
      public DateTime gxTpr_Opesyscredate_Z { get; set; }
      public string gxTpr_Opesyscreuser_Z { get; set; } = "";
      public DateTime gxTpr_Opesysupddate_Z { get; set; }
      public string gxTpr_Opesysupduser_Z { get; set; } = "";
      /// <summary>
      /// _N companions exist only for the id, the two dates and the two user fields, not for
      /// OpeSysDsc or OpeSysVer.
      /// </summary>
      public short gxTpr_Opesysid_N { get; set; }
      public short gxTpr_Opesyscredate_N { get; set; }
      public short gxTpr_Opesyscreuser_N { get; set; }
      public short gxTpr_Opesysupddate_N { get; set; }
      public short gxTpr_Opesysupduser_N { get; set; }

      /// <summary>The business component that loads and saves this SDT (made once, on first use).</summary>
      public IGxSilentTrn getTransaction( )
      {
         // The component is made at most once per instance, and later calls return the same trn.
         if ( trn == null )
         {
            trn = new operatingsystem_bc(context);
            // initialize runs before SetSDT, so the component is set up before this instance is
            // attached to it.
            trn.initialize();
            trn.SetSDT(this, 0);
         }
         return trn ;
      }

      public void Load( short OpeSysId )
      {
         // Calling getTransaction first is what makes trn non-null here, because on a new instance
         // the field starts out null.
         getTransaction();
         // The short key goes into a one-element object array.
         trn.LoadKey(new Object[] {OpeSysId});
      }

      public void Save( )
      {
         getTransaction();
         // Save uses the same component that Load used, so both act on the one instance attached
         // in getTransaction.
         trn.Save();
      }

      /// <summary>Applies the values set on sdt (those not at their default) to this SDT.</summary>
      public void UpdateDirties( SdtOperatingSystem sdt )
      {
         SdtTableRow.CopySetValues(sdt, this);
      }

      private IGxContext context ;
      private operatingsystem_bc trn ;
   }

}
