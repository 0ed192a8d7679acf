/*
 * Holds a role as a long id, GUID text and a name, mapped to "Id", "Guid" and "Name".
 * SdtSessionSDT keeps a list of these.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// A role of the user of a session.
   /// </summary>
   [Serializable]
   public class SdtRoleSDT : GxUserType
   {
      public SdtRoleSDT( )
      {
      }

      public SdtRoleSDT( IGxContext context )
      {
      }

      /// <summary>
      /// This is a long, like SdtRole.gxTpr_Roleid.
      /// </summary>
      [JsonProperty("Id")]
      public long gxTpr_Id { get; set; }

      [JsonProperty("Guid")]
      public string gxTpr_Guid { get; set; } = "";

      [JsonProperty("Name")]
      public string gxTpr_Name { get; set; } = "";

   }

}
