/*
 * Holds one connection entry: the key, repository, name, user name and password as strings, plus a
 * nested Json structure. The structure is created with the instance, so it is not null on a new
 * object.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// A connection to save as one SysConnectionConfig row (user and password given in clear).
   /// </summary>
   [Serializable]
   public class SdtSysConnectionConfigSDT : GxUserType
   {
      public SdtSysConnectionConfigSDT( )
      {
      }

      public SdtSysConnectionConfigSDT( IGxContext context )
      {
      }

      [JsonProperty("Key")]
      public string gxTpr_Key { get; set; } = "";

      [JsonProperty("Repository")]
      public string gxTpr_Repository { get; set; } = "";

      [JsonProperty("Name")]
      public string gxTpr_Name { get; set; } = "";

      [JsonProperty("Username")]
      public string gxTpr_Username { get; set; } = "";

      /// <summary>
      /// This is a plain string property, so its text is included whenever this object is
      /// serialized.
      /// </summary>
      [JsonProperty("Userpassword")]
      public string gxTpr_Userpassword { get; set; } = "";

      [JsonProperty("Json")]
      public SdtSysConnCfgJsonStructureSDT gxTpr_Json { get; set; } = new SdtSysConnCfgJsonStructureSDT();

   }

}
