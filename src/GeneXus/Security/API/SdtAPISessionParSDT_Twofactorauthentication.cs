using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The two-factor settings of a session call: on, forced for all users, and how long the first factor stays valid (seconds).
   /// </summary>
   [Serializable]
   public class SdtAPISessionParSDT_Twofactorauthentication : GxUserType
   {
      public SdtAPISessionParSDT_Twofactorauthentication( )
      {
      }

      public SdtAPISessionParSDT_Twofactorauthentication( IGxContext context )
      {
      }

      [JsonProperty("Enable")]
      public bool gxTpr_Enable { get; set; }

      [JsonProperty("Forceforallusers")]
      public bool gxTpr_Forceforallusers { get; set; }

      [JsonProperty("Firstauthenticationfactorexpiration")]
      public int gxTpr_Firstauthenticationfactorexpiration { get; set; }

   }

}
