using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// What gamgetsessionfromdbandcompletews found besides the session: the repository of the session.
   /// </summary>
   [Serializable]
   public class SdtGAMGetSessionFromDBOutput_SDT : GxUserType
   {
      public SdtGAMGetSessionFromDBOutput_SDT( )
      {
      }

      public SdtGAMGetSessionFromDBOutput_SDT( IGxContext context )
      {
      }

      [JsonProperty("Repositoryid")]
      public int gxTpr_Repositoryid { get; set; }

      [JsonProperty("Applicationdata")]
      public string gxTpr_Applicationdata { get; set; } = "";

   }

}
