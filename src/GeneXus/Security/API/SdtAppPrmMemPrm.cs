/*
 * One AppPrmMemPrm row. It links a parent string key to a child string key within one RepId and
 * AppId, and carries creation and update dates and users.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>A row of AppPrmMemPrm (see SdtTableRow).</summary>
   [Serializable]
   public class SdtAppPrmMemPrm : SdtTableRow
   {
      public SdtAppPrmMemPrm( )
      {
      }

      public SdtAppPrmMemPrm( IGxContext context ) : base(context)
      {
      }

      [JsonProperty("RepId")] public int gxTpr_Repid { get; set; }
      [JsonProperty("AppId")] public long gxTpr_Appid { get; set; }
      [JsonProperty("AppPrmMemPrmParent")] public string gxTpr_Appprmmemprmparent { get; set; } = "";
      [JsonProperty("AppPrmMemPrmChild")] public string gxTpr_Appprmmemprmchild { get; set; } = "";
      /// <summary>
      /// The date columns have no initializer, so an unset date reads as DateTime.MinValue, while
      /// the user columns read as empty strings.
      /// </summary>
      [JsonProperty("AppPrmMemPrmCreDate")] public DateTime gxTpr_Appprmmemprmcredate { get; set; }
      [JsonProperty("AppPrmMemPrmCreUser")] public string gxTpr_Appprmmemprmcreuser { get; set; } = "";
      [JsonProperty("AppPrmMemPrmUpdDate")] public DateTime gxTpr_Appprmmemprmupddate { get; set; }
      [JsonProperty("AppPrmMemPrmUpdUser")] public string gxTpr_Appprmmemprmupduser { get; set; } = "";

      /// <summary>
      /// The key has four parts, so both parent and child must be given. Swapping them names a
      /// different row.
      /// </summary>
      public void Load( int RepId, long AppId, string AppPrmMemPrmParent, string AppPrmMemPrmChild )
      {
         LoadRow("AppPrmMemPrm", RepId, AppId, AppPrmMemPrmParent, AppPrmMemPrmChild);
      }

   }

}
