/*
 * Groups the URL, program package and program extension of an application's environment, and
 * appears as the Environment member of SdtApplicationSDT.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The environment of an application: where its programs are found.
   /// </summary>
   [Serializable]
   public class SdtApplicationSDT_Environment : GxUserType
   {
      public SdtApplicationSDT_Environment( )
      {
      }

      public SdtApplicationSDT_Environment( IGxContext context )
      {
      }

      /// <summary>
      /// All three values start as empty strings, never null.
      /// </summary>
      [JsonProperty("Url")]
      public string gxTpr_Url { get; set; } = "";

      [JsonProperty("Programpackage")]
      public string gxTpr_Programpackage { get; set; } = "";

      [JsonProperty("Programextension")]
      public string gxTpr_Programextension { get; set; } = "";

   }

}
