using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>A restriction token of a user application role (level Rest of SdtUserMemAppRole).</summary>
   [Serializable]
   public class SdtUserMemAppRole_Rest : GxUserType
   {
      public SdtUserMemAppRole_Rest( )
      {
      }

      public SdtUserMemAppRole_Rest( IGxContext context )
      {
      }

      [JsonProperty("Mode")] public string gxTpr_Mode { get; set; } = "";
      /// <summary>1 once a value of the row is set: the business component then saves the row.</summary>
      public short gxTpr_Modified { get; set; }
      [JsonProperty("UserMemAppRoleRestToken")] public string gxTpr_Usermemapproleresttoken { get { return userMemAppRoleRestToken ; } set { userMemAppRoleRestToken = value; gxTpr_Modified = 1; } }
      public string gxTpr_Usermemapproleresttoken_Z { get; set; } = "";
      private string userMemAppRoleRestToken = "" ;
   }

}
