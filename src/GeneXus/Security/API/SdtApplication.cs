/*
 * One Application row, keyed by RepId and AppId, with the application GUID and a Num collection.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>A row of Application (see SdtTableRow).</summary>
   [Serializable]
   public class SdtApplication : SdtTableRow
   {
      public SdtApplication( )
      {
      }

      public SdtApplication( IGxContext context ) : base(context)
      {
      }

      [JsonProperty("RepId")] public int gxTpr_Repid { get; set; }
      [JsonProperty("AppId")] public long gxTpr_Appid { get; set; }
      [JsonProperty("AppGUID")] public string gxTpr_Appguid { get; set; } = "";
      /// <summary>
      /// Num is not part of the key and is not passed to LoadRow. It starts as a new empty
      /// collection.
      /// </summary>
      [JsonProperty("Num")] public GxUnknownObjectCollection gxTpr_Num { get; set; } = new GxUnknownObjectCollection();

      public void Load( int RepId, long AppId )
      {
         LoadRow("Application", RepId, AppId);
      }

   }

}
