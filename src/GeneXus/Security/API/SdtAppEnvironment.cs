/*
 * One AppEnvironment row, keyed by RepId, AppId and AppEnvId, plus one string column.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>A row of AppEnvironment (see SdtTableRow).</summary>
   [Serializable]
   public class SdtAppEnvironment : SdtTableRow
   {
      public SdtAppEnvironment( )
      {
      }

      public SdtAppEnvironment( IGxContext context ) : base(context)
      {
      }

      [JsonProperty("RepId")] public int gxTpr_Repid { get; set; }
      [JsonProperty("AppId")] public long gxTpr_Appid { get; set; }
      [JsonProperty("AppEnvId")] public long gxTpr_Appenvid { get; set; }
      [JsonProperty("AppEnvSrvPgmPac")] public string gxTpr_Appenvsrvpgmpac { get; set; } = "";

      /// <summary>
      /// Passes the table name, then the three keys, to the inherited LoadRow, in the same order
      /// the properties are declared.
      /// </summary>
      public void Load( int RepId, long AppId, long AppEnvId )
      {
         LoadRow("AppEnvironment", RepId, AppId, AppEnvId);
      }

   }

}
