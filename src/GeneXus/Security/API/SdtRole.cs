/*
 * Holds one Role row, keyed by the int RepId and the long RoleId, which Load hands to LoadRow.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>A row of Role (see SdtTableRow).</summary>
   [Serializable]
   public class SdtRole : SdtTableRow
   {
      public SdtRole( )
      {
      }

      public SdtRole( IGxContext context ) : base(context)
      {
      }

      [JsonProperty("RepId")] public int gxTpr_Repid { get; set; }
      /// <summary>
      /// RoleId is a long, matching the role ids in SdtRoleAppPrm, SdtRoleMemRole and SdtRoleSDT.
      /// </summary>
      [JsonProperty("RoleId")] public long gxTpr_Roleid { get; set; }
      [JsonProperty("RoleGUID")] public string gxTpr_Roleguid { get; set; } = "";
      [JsonProperty("RoleExtId")] public string gxTpr_Roleextid { get; set; } = "";
      [JsonProperty("RoleName")] public string gxTpr_Rolename { get; set; } = "";
      [JsonProperty("RoleDsc")] public string gxTpr_Roledsc { get; set; } = "";
      /// <summary>
      /// RoleSecPolId is an int, the same type as SdtSecurityPolicy.gxTpr_Secpolid.
      /// </summary>
      [JsonProperty("RoleSecPolId")] public int gxTpr_Rolesecpolid { get; set; }

      public void Load( int RepId, long RoleId )
      {
         LoadRow("Role", RepId, RoleId);
      }

   }

}
