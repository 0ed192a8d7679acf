/*
 * Holds one Browser row, a short id and a description, and fills itself through the base class's
 * LoadRow.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>A row of Browser (see SdtTableRow).</summary>
   [Serializable]
   public class SdtBrowser : SdtTableRow
   {
      public SdtBrowser( )
      {
      }

      public SdtBrowser( IGxContext context ) : base(context)
      {
      }

      [JsonProperty("BrwId")] public short gxTpr_Brwid { get; set; }
      [JsonProperty("BrwDsc")] public string gxTpr_Brwdsc { get; set; } = "";

      /// <summary>
      /// The short id is the only value passed to LoadRow along with the table name.
      /// </summary>
      public void Load( short BrwId )
      {
         LoadRow("Browser", BrwId);
      }

   }

}
