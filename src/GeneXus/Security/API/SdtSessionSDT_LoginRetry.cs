using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The failed logins counted in a session for one user login.
   /// </summary>
   [Serializable]
   public class SdtSessionSDT_LoginRetry : GxUserType
   {
      public SdtSessionSDT_LoginRetry( )
      {
      }

      public SdtSessionSDT_LoginRetry( IGxContext context )
      {
      }

      [JsonProperty("Userlogin")]
      public string gxTpr_Userlogin { get; set; } = "";

      [JsonProperty("Number")]
      public short gxTpr_Number { get; set; }

   }

}
