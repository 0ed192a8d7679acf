/*
 * Seven independent flags, each false until set and serialized under the JSON key in its
 * attribute.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// What gamgetsessionfromdbandcompletews checks and does with the session it reads.
   /// </summary>
   [Serializable]
   public class SdtGAMGetSessionFromDBValid_SDT : GxUserType
   {
      public SdtGAMGetSessionFromDBValid_SDT( )
      {
      }

      public SdtGAMGetSessionFromDBValid_SDT( IGxContext context )
      {
      }

      /// <summary>
      /// Sessionstatus is a boolean here, while the member of the same name in
      /// SdtGAMGetSessionFromDBForeach_SDT is a string.
      /// </summary>
      [JsonProperty("Sessionstatus")]
      public bool gxTpr_Sessionstatus { get; set; }

      [JsonProperty("Sessionexpired")]
      public bool gxTpr_Sessionexpired { get; set; }

      [JsonProperty("Updatesession")]
      public bool gxTpr_Updatesession { get; set; }

      [JsonProperty("Savewebsession")]
      public bool gxTpr_Savewebsession { get; set; }

      [JsonProperty("Uservalid")]
      public bool gxTpr_Uservalid { get; set; }

      [JsonProperty("Loaduserroles")]
      public bool gxTpr_Loaduserroles { get; set; }

      /// <summary>
      /// Nothing in this class ties one flag to another.
      /// </summary>
      [JsonProperty("Ignorevalidusernamespace")]
      public bool gxTpr_Ignorevalidusernamespace { get; set; }

   }

}
