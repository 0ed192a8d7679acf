/*
 * Holds one AuthenticationType row, an int and a name followed by three text columns, and fills
 * itself by handing the table name and both values to the base class's LoadRow.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>A row of AuthenticationType (see SdtTableRow).</summary>
   [Serializable]
   public class SdtAuthenticationType : SdtTableRow
   {
      public SdtAuthenticationType( )
      {
      }

      /// <summary>
      /// Unlike the row-less types here, this constructor passes the context on to the base class.
      /// </summary>
      public SdtAuthenticationType( IGxContext context ) : base(context)
      {
      }

      [JsonProperty("RepId")] public int gxTpr_Repid { get; set; }
      [JsonProperty("AutTypeName")] public string gxTpr_Auttypename { get; set; } = "";
      [JsonProperty("AutTypeFunc")] public string gxTpr_Auttypefunc { get; set; } = "";
      [JsonProperty("AutTypeType")] public string gxTpr_Auttypetype { get; set; } = "";

      /// <summary>
      /// Both arguments go to LoadRow after the literal table name, in the order received.
      /// </summary>
      public void Load( int RepId, string AutTypeName )
      {
         LoadRow("AuthenticationType", RepId, AutTypeName);
      }

   }

}
