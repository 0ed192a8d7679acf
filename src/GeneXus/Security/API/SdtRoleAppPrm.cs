/*
 * Holds one RoleAppPrm row with a five-part key: RepId, RoleId, AppId, AppPrmGUID and
 * RoleAppPrmToken. Load passes these to LoadRow in exactly that order, so two rows that differ
 * only in the token are separate rows. The other columns are a name, a type, the bool
 * RoleAppPrmInh, and creation and update dates and users.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>A row of RoleAppPrm (see SdtTableRow).</summary>
   [Serializable]
   public class SdtRoleAppPrm : SdtTableRow
   {
      public SdtRoleAppPrm( )
      {
      }

      public SdtRoleAppPrm( IGxContext context ) : base(context)
      {
      }

      [JsonProperty("RepId")] public int gxTpr_Repid { get; set; }
      [JsonProperty("RoleId")] public long gxTpr_Roleid { get; set; }
      [JsonProperty("AppId")] public long gxTpr_Appid { get; set; }
      [JsonProperty("AppPrmGUID")] public string gxTpr_Appprmguid { get; set; } = "";
      [JsonProperty("RoleAppPrmToken")] public string gxTpr_Roleappprmtoken { get; set; } = "";
      [JsonProperty("AppPrmName")] public string gxTpr_Appprmname { get; set; } = "";
      [JsonProperty("RoleAppPrmType")] public string gxTpr_Roleappprmtype { get; set; } = "";
      /// <summary>
      /// This is the only bool column among the table rows in these files, and it reads false until
      /// set.
      /// </summary>
      [JsonProperty("RoleAppPrmInh")] public bool gxTpr_Roleappprminh { get; set; }
      [JsonProperty("RoleAppPrmCreDate")] public DateTime gxTpr_Roleappprmcredate { get; set; }
      [JsonProperty("RoleAppPrmCreUser")] public string gxTpr_Roleappprmcreuser { get; set; } = "";
      [JsonProperty("RoleAppPrmUpdDate")] public DateTime gxTpr_Roleappprmupddate { get; set; }
      [JsonProperty("RoleAppPrmUpdUser")] public string gxTpr_Roleappprmupduser { get; set; } = "";

      /// <summary>
      /// AppPrmGUID and RoleAppPrmToken are both strings, so swapping them still compiles but looks
      /// up a different key.
      /// </summary>
      public void Load( int RepId, long RoleId, long AppId, string AppPrmGUID, string RoleAppPrmToken )
      {
         LoadRow("RoleAppPrm", RepId, RoleId, AppId, AppPrmGUID, RoleAppPrmToken);
      }

   }

}
