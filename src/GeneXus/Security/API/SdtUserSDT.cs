using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// A user as a session and the login procedures see it.
   /// </summary>
   [Serializable]
   public class SdtUserSDT : GxUserType
   {
      public SdtUserSDT( )
      {
      }

      public SdtUserSDT( IGxContext context )
      {
      }

      [JsonProperty("Guid")]
      public string gxTpr_Guid { get; set; } = "";

      [JsonProperty("Login")]
      public string gxTpr_Login { get; set; } = "";

      [JsonProperty("Name")]
      public string gxTpr_Name { get; set; } = "";

      [JsonProperty("Namespace")]
      public string gxTpr_Namespace { get; set; } = "";

      [JsonProperty("Authenticationtypename")]
      public string gxTpr_Authenticationtypename { get; set; } = "";

      [JsonProperty("Isautoregistereduser")]
      public bool gxTpr_Isautoregistereduser { get; set; }

      [JsonProperty("Enabletwofactorauthentication")]
      public bool gxTpr_Enabletwofactorauthentication { get; set; }

      [JsonProperty("Mustchangepassword")]
      public bool gxTpr_Mustchangepassword { get; set; }

      [JsonProperty("Passwordneverexpires")]
      public bool gxTpr_Passwordneverexpires { get; set; }

      [JsonProperty("Datelastchangepassword")]
      public DateTime gxTpr_Datelastchangepassword { get; set; }

   }

}
