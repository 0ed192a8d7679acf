/*
 * Four general settings as JSON-mapped properties: a short tracing value, a loaded flag, a default
 * repository name and an e-mail pattern, each at its type's default until set.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The general settings of GAM (not of one repository).
   /// </summary>
   [Serializable]
   public class SdtGAMGeneralSettingSDT : GxUserType
   {
      public SdtGAMGeneralSettingSDT( )
      {
      }

      public SdtGAMGeneralSettingSDT( IGxContext context )
      {
      }

      /// <summary>
      /// Enabletracing is a short rather than a flag, so it can hold more than two values.
      /// </summary>
      [JsonProperty("Enabletracing")]
      public short gxTpr_Enabletracing { get; set; }

      [JsonProperty("Issdtloaded")]
      public bool gxTpr_Issdtloaded { get; set; }

      [JsonProperty("Defaultrepository")]
      public string gxTpr_Defaultrepository { get; set; } = "";

      [JsonProperty("Emailregularexpression")]
      public string gxTpr_Emailregularexpression { get; set; } = "";

   }

}
