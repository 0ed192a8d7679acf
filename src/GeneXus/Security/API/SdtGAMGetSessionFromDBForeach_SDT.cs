/*
 * Carries a lookup request as JSON-mapped properties. It holds a short mode, three lookup strings
 * (token, parent token, user guid), a status string, and a choice between the current repository
 * and one given by id.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// Which session gamgetsessionfromdbandcompletews reads: by token, by parent token or by user, in this or another repository.
   /// </summary>
   [Serializable]
   public class SdtGAMGetSessionFromDBForeach_SDT : GxUserType
   {
      public SdtGAMGetSessionFromDBForeach_SDT( )
      {
      }

      public SdtGAMGetSessionFromDBForeach_SDT( IGxContext context )
      {
      }

      /// <summary>
      /// Sessionfromdbmode defaults to zero, and this class keeps all the strings beside it
      /// whatever the mode, without clearing the unused ones.
      /// </summary>
      [JsonProperty("Sessionfromdbmode")]
      public short gxTpr_Sessionfromdbmode { get; set; }

      [JsonProperty("Token")]
      public string gxTpr_Token { get; set; } = "";

      [JsonProperty("Parenttoken")]
      public string gxTpr_Parenttoken { get; set; } = "";

      [JsonProperty("Userguid")]
      public string gxTpr_Userguid { get; set; } = "";

      [JsonProperty("Sessionstatus")]
      public string gxTpr_Sessionstatus { get; set; } = "";

      [JsonProperty("Usecurrentrepository")]
      public bool gxTpr_Usecurrentrepository { get; set; }

      [JsonProperty("Applicationid")]
      public long gxTpr_Applicationid { get; set; }

      /// <summary>
      /// Usethisrepositoryid is an int, while Applicationid above is a long.
      /// </summary>
      [JsonProperty("Usethisrepositoryid")]
      public int gxTpr_Usethisrepositoryid { get; set; }

   }

}
