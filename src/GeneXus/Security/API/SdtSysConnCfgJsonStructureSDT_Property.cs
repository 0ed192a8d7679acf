/*
 * Holds one configuration property as two strings under the JSON keys "Id" and "Value", both
 * starting empty. It has the same shape as SdtPropertySimpleSDT but is a separate type.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// A property of a stored connection configuration.
   /// </summary>
   [Serializable]
   public class SdtSysConnCfgJsonStructureSDT_Property : GxUserType
   {
      public SdtSysConnCfgJsonStructureSDT_Property( )
      {
      }

      public SdtSysConnCfgJsonStructureSDT_Property( IGxContext context )
      {
      }

      [JsonProperty("Id")]
      public string gxTpr_Id { get; set; } = "";

      [JsonProperty("Value")]
      public string gxTpr_Value { get; set; } = "";

   }

}
