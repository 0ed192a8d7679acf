/*
 * Maps one row of UserRepository, keyed by user and repository, onto members that
 * SdtTableRow.LoadRow fills by reflection.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>A row of UserRepository (see SdtTableRow).</summary>
   [Serializable]
   public class SdtUserRepository : SdtTableRow
   {
      public SdtUserRepository( )
      {
      }

      public SdtUserRepository( IGxContext context ) : base(context)
      {
      }

      [JsonProperty("UserGUID")] public string gxTpr_Userguid { get; set; } = "";
      [JsonProperty("RepId")] public int gxTpr_Repid { get; set; }
      [JsonProperty("UserRepMainRoleId")] public long gxTpr_Userrepmainroleid { get; set; }
      [JsonProperty("UserRepSecPolId")] public int gxTpr_Userrepsecpolid { get; set; }
      [JsonProperty("UserRepUpdDate")] public DateTime gxTpr_Userrepupddate { get; set; }
      [JsonProperty("UserRepUpdUser")] public string gxTpr_Userrepupduser { get; set; } = "";
      [JsonProperty("UserRepCreDate")] public DateTime gxTpr_Userrepcredate { get; set; }
      [JsonProperty("UserRepQstUserId")] public int gxTpr_Userrepqstuserid { get; set; }

      /// <summary>
      /// Runs SELECT "UserGUID", "RepId", … "UserRepQstUserId" FROM "UserRepository" WHERE
      /// "UserGUID" = ? AND "RepId" = ?, so the two key members must stay first. A missing row
      /// leaves the other six members at their defaults.
      /// </summary>
      public void Load( string UserGUID, int RepId )
      {
         LoadRow("UserRepository", UserGUID, RepId);
      }

   }

}
