/*
 * Holds one RoleMemRole row whose three columns, RepId plus a parent and a child role id, are
 * together the whole key.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>A row of RoleMemRole (see SdtTableRow).</summary>
   [Serializable]
   public class SdtRoleMemRole : SdtTableRow
   {
      public SdtRoleMemRole( )
      {
      }

      public SdtRoleMemRole( IGxContext context ) : base(context)
      {
      }

      [JsonProperty("RepId")] public int gxTpr_Repid { get; set; }
      [JsonProperty("RoleMemRoleParent")] public long gxTpr_Rolememroleparent { get; set; }
      [JsonProperty("RoleMemRoleChild")] public long gxTpr_Rolememrolechild { get; set; }

      /// <summary>
      /// Parent and child are both longs, so passing them in the wrong order compiles and looks up
      /// the reverse pair.
      /// </summary>
      public void Load( int RepId, long RoleMemRoleParent, long RoleMemRoleChild )
      {
         LoadRow("RoleMemRole", RepId, RoleMemRoleParent, RoleMemRoleChild);
      }

   }

}
