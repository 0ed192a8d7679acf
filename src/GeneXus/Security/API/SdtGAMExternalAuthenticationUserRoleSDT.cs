using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// A role of a user as an external identity provider gives it: its external id and properties.
   /// </summary>
   [Serializable]
   public class SdtGAMExternalAuthenticationUserRoleSDT : GxUserType
   {
      public SdtGAMExternalAuthenticationUserRoleSDT( )
      {
      }

      public SdtGAMExternalAuthenticationUserRoleSDT( IGxContext context )
      {
      }

      [JsonProperty("External_id")]
      public string gxTpr_External_id { get; set; } = "";

      [JsonProperty("Properties")]
      public GXBaseCollection<SdtPropertySimpleSDT> gxTpr_Properties { get; set; } = new GXBaseCollection<SdtPropertySimpleSDT>();

   }

}
