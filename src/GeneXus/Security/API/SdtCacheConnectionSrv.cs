using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// A connection of a cached repository as the server knows it (name, user and password).
   /// </summary>
   [Serializable]
   public class SdtCacheConnectionSrv : GxUserType
   {
      public SdtCacheConnectionSrv( )
      {
      }

      public SdtCacheConnectionSrv( IGxContext context )
      {
      }

      [JsonProperty("Name")]
      public string gxTpr_Name { get; set; } = "";

      [JsonProperty("Username")]
      public string gxTpr_Username { get; set; } = "";

      [JsonProperty("Userpassword")]
      public string gxTpr_Userpassword { get; set; } = "";

   }

}
