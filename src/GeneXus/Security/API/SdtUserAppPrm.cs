/*
 * Maps one row of UserAppPrm, whose key is made of five columns, onto members that
 * SdtTableRow.LoadRow fills by reflection.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>A row of UserAppPrm (see SdtTableRow).</summary>
   [Serializable]
   public class SdtUserAppPrm : SdtTableRow
   {
      public SdtUserAppPrm( )
      {
      }

      public SdtUserAppPrm( IGxContext context ) : base(context)
      {
      }

      /// <summary>
      /// The five key members, RepId through UserAppPrmToken, must stay first and in this order,
      /// because LoadRow pairs the i-th argument of Load with the i-th column member.
      /// </summary>
      [JsonProperty("RepId")] public int gxTpr_Repid { get; set; }
      [JsonProperty("UserGUID")] public string gxTpr_Userguid { get; set; } = "";
      [JsonProperty("AppId")] public long gxTpr_Appid { get; set; }
      [JsonProperty("AppPrmGUID")] public string gxTpr_Appprmguid { get; set; } = "";
      [JsonProperty("UserAppPrmToken")] public string gxTpr_Userappprmtoken { get; set; } = "";
      [JsonProperty("AppPrmName")] public string gxTpr_Appprmname { get; set; } = "";
      [JsonProperty("UserAppPrmType")] public string gxTpr_Userappprmtype { get; set; } = "";
      [JsonProperty("UserAppPrmInh")] public bool gxTpr_Userappprminh { get; set; }
      [JsonProperty("UserAppPrmCreDate")] public DateTime gxTpr_Userappprmcredate { get; set; }
      [JsonProperty("UserAppPrmCreUser")] public string gxTpr_Userappprmcreuser { get; set; } = "";
      [JsonProperty("UserAppPrmUpdDate")] public DateTime gxTpr_Userappprmupddate { get; set; }
      [JsonProperty("UserAppPrmUpdUser")] public string gxTpr_Userappprmupduser { get; set; } = "";

      /// <summary>
      /// For example, Load(1, "g", 7, "p", "t") queries WHERE "RepId" = ? AND "UserGUID" = ? AND
      /// "AppId" = ? AND "AppPrmGUID" = ? AND "UserAppPrmToken" = ?. With no match, those five
      /// members keep the arguments and Mode becomes INS.
      /// </summary>
      public void Load( int RepId, string UserGUID, long AppId, string AppPrmGUID, string UserAppPrmToken )
      {
         LoadRow("UserAppPrm", RepId, UserGUID, AppId, AppPrmGUID, UserAppPrmToken);
      }

   }

}
