/*
 * Holds a connection configuration as a short type code, a language string and a list of id and
 * value properties. These use the JSON keys "Type", "Language" and "Properties", and the list
 * starts empty rather than null.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The JSON document stored in SysConnectionConfig.SysConnCfgJson: connection type, language and properties.
   /// </summary>
   [Serializable]
   public class SdtSysConnCfgJsonStructureSDT : GxUserType
   {
      public SdtSysConnCfgJsonStructureSDT( )
      {
      }

      public SdtSysConnCfgJsonStructureSDT( IGxContext context )
      {
      }

      [JsonProperty("Type")]
      public short gxTpr_Type { get; set; }

      [JsonProperty("Language")]
      public string gxTpr_Language { get; set; } = "";

      /// <summary>
      /// Entries are SdtSysConnCfgJsonStructureSDT_Property, not SdtPropertySimpleSDT.
      /// </summary>
      [JsonProperty("Properties")]
      public GXBaseCollection<SdtSysConnCfgJsonStructureSDT_Property> gxTpr_Properties { get; set; } = new GXBaseCollection<SdtSysConnCfgJsonStructureSDT_Property>();

   }

}
