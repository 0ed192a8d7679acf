/*
 * One AppPrmTokenType row, keyed by RepId, AppId and a GUID string, with a name, a description,
 * and creation and update dates and users.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>A row of AppPrmTokenType (see SdtTableRow).</summary>
   [Serializable]
   public class SdtAppPrmTokenType : SdtTableRow
   {
      public SdtAppPrmTokenType( )
      {
      }

      public SdtAppPrmTokenType( IGxContext context ) : base(context)
      {
      }

      [JsonProperty("RepId")] public int gxTpr_Repid { get; set; }
      [JsonProperty("AppId")] public long gxTpr_Appid { get; set; }
      /// <summary>
      /// This GUID string is the same kind of value that SdtAppPermission stores in
      /// AppPrmTokenTypeGUID, so the two rows can be matched on RepId, AppId and that value.
      /// </summary>
      [JsonProperty("AppPrmTokenTypeGUID")] public string gxTpr_Appprmtokentypeguid { get; set; } = "";
      [JsonProperty("AppPrmTokenTypeName")] public string gxTpr_Appprmtokentypename { get; set; } = "";
      [JsonProperty("AppPrmTokenTypeDsc")] public string gxTpr_Appprmtokentypedsc { get; set; } = "";
      /// <summary>
      /// The dates read DateTime.MinValue until set.
      /// </summary>
      [JsonProperty("AppPrmTokenTypeCreDate")] public DateTime gxTpr_Appprmtokentypecredate { get; set; }
      [JsonProperty("AppPrmTokenTypeCreUser")] public string gxTpr_Appprmtokentypecreuser { get; set; } = "";
      [JsonProperty("AppPrmTokenTypeUpdDate")] public DateTime gxTpr_Appprmtokentypeupddate { get; set; }
      [JsonProperty("AppPrmTokenTypeUpdUser")] public string gxTpr_Appprmtokentypeupduser { get; set; } = "";

      /// <summary>
      /// Hands the table name and the three key values to LoadRow in declaration order.
      /// </summary>
      public void Load( int RepId, long AppId, string AppPrmTokenTypeGUID )
      {
         LoadRow("AppPrmTokenType", RepId, AppId, AppPrmTokenTypeGUID);
      }

   }

}
