/*
 * One AppPermission row, keyed by RepId, AppId and a GUID string, with a name, a description and a
 * token type GUID.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>A row of AppPermission (see SdtTableRow).</summary>
   [Serializable]
   public class SdtAppPermission : SdtTableRow
   {
      public SdtAppPermission( )
      {
      }

      public SdtAppPermission( IGxContext context ) : base(context)
      {
      }

      [JsonProperty("RepId")] public int gxTpr_Repid { get; set; }
      [JsonProperty("AppId")] public long gxTpr_Appid { get; set; }
      [JsonProperty("AppPrmGUID")] public string gxTpr_Appprmguid { get; set; } = "";
      [JsonProperty("AppPrmName")] public string gxTpr_Appprmname { get; set; } = "";
      [JsonProperty("AppPrmDsc")] public string gxTpr_Appprmdsc { get; set; } = "";
      /// <summary>
      /// Holds a GUID string of the kind that keys SdtAppPrmTokenType, together with RepId and
      /// AppId.
      /// </summary>
      [JsonProperty("AppPrmTokenTypeGUID")] public string gxTpr_Appprmtokentypeguid { get; set; } = "";

      /// <summary>
      /// Unlike most rows here, the last key is a string rather than a number.
      /// </summary>
      public void Load( int RepId, long AppId, string AppPrmGUID )
      {
         LoadRow("AppPermission", RepId, AppId, AppPrmGUID);
      }

   }

}
