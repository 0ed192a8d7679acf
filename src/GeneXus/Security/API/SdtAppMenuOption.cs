/*
 * One AppMenuOption row. Its key extends the AppMenu key (RepId, AppId, AppMnuId) with
 * AppMnuOptId, and it has no other columns.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>A row of AppMenuOption (see SdtTableRow).</summary>
   [Serializable]
   public class SdtAppMenuOption : SdtTableRow
   {
      public SdtAppMenuOption( )
      {
      }

      public SdtAppMenuOption( IGxContext context ) : base(context)
      {
      }

      [JsonProperty("RepId")] public int gxTpr_Repid { get; set; }
      [JsonProperty("AppId")] public long gxTpr_Appid { get; set; }
      [JsonProperty("AppMnuId")] public long gxTpr_Appmnuid { get; set; }
      [JsonProperty("AppMnuOptId")] public long gxTpr_Appmnuoptid { get; set; }

      /// <summary>
      /// All four keys go to LoadRow after the table name, in declaration order, with the menu id
      /// before the option id.
      /// </summary>
      public void Load( int RepId, long AppId, long AppMnuId, long AppMnuOptId )
      {
         LoadRow("AppMenuOption", RepId, AppId, AppMnuId, AppMnuOptId);
      }

   }

}
