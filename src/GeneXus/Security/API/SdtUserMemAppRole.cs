/*
 * Holds a user's role in an application, with two child levels, and hands loading and saving to a
 * usermemapprole_bc business component instead of using SdtTableRow's query. getTransaction
 * creates that component once per instance and binds it to this object, so Load fills this
 * object's members through it and Save writes them back. UpdateDirties merges the non-default
 * values of another instance into this one. A caller can therefore load the stored role, apply
 * only the fields it set on a fresh instance, and then save.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>A role of a user in an application, with its restrictions and properties (business component usermemapprole_bc).</summary>
   [Serializable]
   public class SdtUserMemAppRole : GxSilentTrnSdt
   {
      public SdtUserMemAppRole( )
      {
      }

      public SdtUserMemAppRole( IGxContext context )
      {
         this.context = context;
      }

      /// <summary>
      /// Mode has a JsonProperty like the columns, but CopySetValues skips it by name, so
      /// UpdateDirties never changes it.
      /// </summary>
      [JsonProperty("Mode")] public string gxTpr_Mode { get; set; } = "";
      [JsonProperty("UserGUID")] public string gxTpr_Userguid { get; set; } = "";
      [JsonProperty("RepId")] public int gxTpr_Repid { get; set; }
      [JsonProperty("UserMemAppRoleAppId")] public long gxTpr_Usermemapproleappid { get; set; }
      [JsonProperty("UserMemAppRoleRoleId")] public long gxTpr_Usermemapproleroleid { get; set; }
      [JsonProperty("UserMemAppRoleRoleGUID")] public string gxTpr_Usermemapproleroleguid { get; set; } = "";
      [JsonProperty("UserMemAppRoleRoleExtId")] public string gxTpr_Usermemapproleroleextid { get; set; } = "";
      [JsonProperty("UserMemAppRoleRoleName")] public string gxTpr_Usermemapprolerolename { get; set; } = "";
      [JsonProperty("UserMemAppRoleRoleDsc")] public string gxTpr_Usermemapproleroledsc { get; set; } = "";
      [JsonProperty("UserMemAppRoleRoleSecPolId")] public int gxTpr_Usermemapprolerolesecpolid { get; set; }
      [JsonProperty("UserMemAppRoleCreDate")] public DateTime gxTpr_Usermemapprolecredate { get; set; }
      [JsonProperty("UserMemAppRoleCreUser")] public string gxTpr_Usermemapprolecreuser { get; set; } = "";
      [JsonProperty("UserMemAppRoleUpdDate")] public DateTime gxTpr_Usermemapproleupddate { get; set; }
      [JsonProperty("UserMemAppRoleUpdUser")] public string gxTpr_Usermemapproleupduser { get; set; } = "";
      /// <summary>
      /// The _Z and _N members have no JsonProperty, so CopySetValues ignores them and
      /// UpdateDirties leaves them as they are.
      /// </summary>
      public string gxTpr_Userguid_Z { get; set; } = "";
      public int gxTpr_Repid_Z { get; set; }
      public long gxTpr_Usermemapproleappid_Z { get; set; }
      public long gxTpr_Usermemapproleroleid_Z { get; set; }
      public string gxTpr_Usermemapproleroleguid_Z { get; set; } = "";
      public string gxTpr_Usermemapproleroleextid_Z { get; set; } = "";
      public string gxTpr_Usermemapprolerolename_Z { get; set; } = "";
      public string gxTpr_Usermemapproleroledsc_Z { get; set; } = "";
      public int gxTpr_Usermemapprolerolesecpolid_Z { get; set; }
      public DateTime gxTpr_Usermemapprolecredate_Z { get; set; }
      public string gxTpr_Usermemapprolecreuser_Z { get; set; } = "";
      public DateTime gxTpr_Usermemapproleupddate_Z { get; set; }
      public string gxTpr_Usermemapproleupduser_Z { get; set; } = "";
      public short gxTpr_Usermemapproleroleextid_N { get; set; }
      public short gxTpr_Usermemapprolerolename_N { get; set; }
      public short gxTpr_Usermemapproleroledsc_N { get; set; }
      public short gxTpr_Usermemapprolerolesecpolid_N { get; set; }
      public short gxTpr_Usermemapprolecredate_N { get; set; }
      public short gxTpr_Usermemapprolecreuser_N { get; set; }
      public short gxTpr_Usermemapproleupddate_N { get; set; }
      public short gxTpr_Usermemapproleupduser_N { get; set; }
      /// <summary>
      /// UpdateDirties copies a child collection only when it is not an empty ICollection. When it
      /// is copied, the source's collection object itself replaces this one's.
      /// </summary>
      [JsonProperty("Rest")] public GXBaseCollection<SdtUserMemAppRole_Rest> gxTpr_Rest { get; set; } = new GXBaseCollection<SdtUserMemAppRole_Rest>();
      [JsonProperty("Prop")] public GXBaseCollection<SdtUserMemAppRole_Property> gxTpr_Prop { get; set; } = new GXBaseCollection<SdtUserMemAppRole_Property>();

      /// <summary>The business component that loads and saves this SDT (made once, on first use).</summary>
      public IGxSilentTrn getTransaction( )
      {
         // The component is built on the first call only; later calls return the same one, already
         // bound to this SDT.
         if ( trn == null )
         {
            trn = new usermemapprole_bc(context);
            trn.initialize();
            // SetSDT binds this instance to the component, so the component's LoadKey and Save act
            // on this object's members.
            trn.SetSDT(this, 0);
         }
         return trn ;
      }

      /// <summary>
      /// The four arguments form the key passed to LoadKey, in this order: UserGUID, RepId,
      /// application id, role id.
      /// </summary>
      public void Load( string UserGUID, int RepId, long UserMemAppRoleAppId, long UserMemAppRoleRoleId )
      {
         getTransaction();
         trn.LoadKey(new Object[] {UserGUID, RepId, UserMemAppRoleAppId, UserMemAppRoleRoleId});
      }

      public void Save( )
      {
         getTransaction();
         trn.Save();
      }

      /// <summary>Applies the values set on sdt (those not at their default) to this SDT.</summary>
      public void UpdateDirties( SdtUserMemAppRole sdt )
      {
         // A value equal to its type's default (empty string, 0, false, default DateTime) is never
         // copied. UpdateDirties therefore cannot clear a field or set a flag back to false; such
         // changes must be made on this object directly.
         SdtTableRow.CopySetValues(sdt, this);
      }

      private IGxContext context ;
      private usermemapprole_bc trn ;
   }

}
