/*
 * One AppMenu row, which holds nothing but its key: RepId, AppId and AppMnuId.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>A row of AppMenu (see SdtTableRow).</summary>
   [Serializable]
   public class SdtAppMenu : SdtTableRow
   {
      public SdtAppMenu( )
      {
      }

      /// <summary>
      /// The context constructor forwards the context to the SdtTableRow base, while the
      /// parameterless one uses the base's default constructor.
      /// </summary>
      public SdtAppMenu( IGxContext context ) : base(context)
      {
      }

      [JsonProperty("RepId")] public int gxTpr_Repid { get; set; }
      [JsonProperty("AppId")] public long gxTpr_Appid { get; set; }
      [JsonProperty("AppMnuId")] public long gxTpr_Appmnuid { get; set; }

      public void Load( int RepId, long AppId, long AppMnuId )
      {
         LoadRow("AppMenu", RepId, AppId, AppMnuId);
      }

   }

}
