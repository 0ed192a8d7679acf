/*
 * One AppRole row, pairing an application with a role inside a repository and carrying a token
 * type GUID.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>A row of AppRole (see SdtTableRow).</summary>
   [Serializable]
   public class SdtAppRole : SdtTableRow
   {
      public SdtAppRole( )
      {
      }

      public SdtAppRole( IGxContext context ) : base(context)
      {
      }

      [JsonProperty("RepId")] public int gxTpr_Repid { get; set; }
      [JsonProperty("AppRoleAppId")] public long gxTpr_Approleappid { get; set; }
      [JsonProperty("AppRoleRoleId")] public long gxTpr_Approleroleid { get; set; }
      [JsonProperty("AppRoleTokenTypeGUID")] public string gxTpr_Approletokentypeguid { get; set; } = "";

      /// <summary>
      /// The key properties carry an AppRole prefix but fill the same positions as in the other
      /// rows: repository first, then application, then role.
      /// </summary>
      public void Load( int RepId, long AppRoleAppId, long AppRoleRoleId )
      {
         LoadRow("AppRole", RepId, AppRoleAppId, AppRoleRoleId);
      }

   }

}
