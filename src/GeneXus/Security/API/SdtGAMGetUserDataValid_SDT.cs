/*
 * Four flags about a user, each false until set, so a new instance reports the user as neither
 * deleted, active, blocked nor in the same namespace.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The checks gamgetuserdata makes on the user it reads.
   /// </summary>
   [Serializable]
   public class SdtGAMGetUserDataValid_SDT : GxUserType
   {
      public SdtGAMGetUserDataValid_SDT( )
      {
      }

      /// <summary>
      /// The context argument is unused, so construction is the same as without it.
      /// </summary>
      public SdtGAMGetUserDataValid_SDT( IGxContext context )
      {
      }

      [JsonProperty("Isdeleted")]
      public bool gxTpr_Isdeleted { get; set; }

      [JsonProperty("Isactive")]
      public bool gxTpr_Isactive { get; set; }

      [JsonProperty("Isblocked")]
      public bool gxTpr_Isblocked { get; set; }

      [JsonProperty("Issamenamespace")]
      public bool gxTpr_Issamenamespace { get; set; }

   }

}
