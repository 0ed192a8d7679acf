using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// Parameters of a temporary login: the session type it asks for.
   /// </summary>
   [Serializable]
   public class SdtLoginTmpParSDT : GxUserType
   {
      public SdtLoginTmpParSDT( )
      {
      }

      public SdtLoginTmpParSDT( IGxContext context )
      {
      }

      [JsonProperty("Sessiontype")]
      public short gxTpr_Sessiontype { get; set; }

   }

}
