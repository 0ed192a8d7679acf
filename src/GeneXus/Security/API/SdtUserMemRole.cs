/*
 * Maps a row of UserMemRole onto members that SdtTableRow.LoadRow fills by reflection.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>A row of UserMemRole (see SdtTableRow).</summary>
   [Serializable]
   public class SdtUserMemRole : SdtTableRow
   {
      public SdtUserMemRole( )
      {
      }

      public SdtUserMemRole( IGxContext context ) : base(context)
      {
      }

      [JsonProperty("UserGUID")] public string gxTpr_Userguid { get; set; } = "";
      [JsonProperty("RepId")] public int gxTpr_Repid { get; set; }
      [JsonProperty("UserMemRoleRoleId")] public long gxTpr_Usermemroleroleid { get; set; }
      [JsonProperty("UserMemRoleCreUser")] public string gxTpr_Usermemrolecreuser { get; set; } = "";

      /// <summary>
      /// The keys UserGUID, RepId and role id match the first three members in order. After the
      /// call, Mode is UPD if the row exists; otherwise it is INS and the keys are kept.
      /// </summary>
      public void Load( string UserGUID, int RepId, long UserMemRoleRoleId )
      {
         LoadRow("UserMemRole", UserGUID, RepId, UserMemRoleRoleId);
      }

   }

}
