/*
 * Holds one RepositoryConnection row, keyed by RepId and RepConName. Load passes the table name
 * and both key values to LoadRow, in that order.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>A row of RepositoryConnection (see SdtTableRow).</summary>
   [Serializable]
   public class SdtRepositoryConnection : SdtTableRow
   {
      public SdtRepositoryConnection( )
      {
      }

      public SdtRepositoryConnection( IGxContext context ) : base(context)
      {
      }

      [JsonProperty("RepId")] public int gxTpr_Repid { get; set; }
      [JsonProperty("RepConName")] public string gxTpr_Repconname { get; set; } = "";
      [JsonProperty("RepConLng")] public string gxTpr_Repconlng { get; set; } = "";
      [JsonProperty("RepConUser")] public string gxTpr_Repconuser { get; set; } = "";
      /// <summary>
      /// RepConPwd is an ordinary string property mapped to "RepConPwd", so it is written into any
      /// JSON made from this object.
      /// </summary>
      [JsonProperty("RepConPwd")] public string gxTpr_Repconpwd { get; set; } = "";

      public void Load( int RepId, string RepConName )
      {
         LoadRow("RepositoryConnection", RepId, RepConName);
      }

   }

}
