/*
 * Holds one RepositoryQuestionUser row. Its two int columns, RepId and RepQstUserId, together form
 * the key that Load passes to LoadRow.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>A row of RepositoryQuestionUser (see SdtTableRow).</summary>
   [Serializable]
   public class SdtRepositoryQuestionUser : SdtTableRow
   {
      public SdtRepositoryQuestionUser( )
      {
      }

      public SdtRepositoryQuestionUser( IGxContext context ) : base(context)
      {
      }

      [JsonProperty("RepId")] public int gxTpr_Repid { get; set; }
      [JsonProperty("RepQstUserId")] public int gxTpr_Repqstuserid { get; set; }

      /// <summary>
      /// Both arguments are ints, so only their order tells them apart.
      /// </summary>
      public void Load( int RepId, int RepQstUserId )
      {
         LoadRow("RepositoryQuestionUser", RepId, RepQstUserId);
      }

   }

}
