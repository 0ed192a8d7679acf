using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// An authentication type as logout needs it: its type, name, single logout and logout URL.
   /// </summary>
   [Serializable]
   public class SdtAuthenticationTypeGenericSDT : GxUserType
   {
      public SdtAuthenticationTypeGenericSDT( )
      {
      }

      public SdtAuthenticationTypeGenericSDT( IGxContext context )
      {
      }

      [JsonProperty("Type")]
      public string gxTpr_Type { get; set; } = "";

      [JsonProperty("Name")]
      public string gxTpr_Name { get; set; } = "";

      [JsonProperty("Sloenable")]
      public bool gxTpr_Sloenable { get; set; }

      [JsonProperty("Logouturl")]
      public string gxTpr_Logouturl { get; set; } = "";

      [JsonProperty("Logoutendpoint")]
      public string gxTpr_Logoutendpoint { get; set; } = "";

   }

}
