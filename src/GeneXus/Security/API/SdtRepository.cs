/*
 * Holds one row of the Repository table. Each property carries a column and is mapped to the JSON
 * key named in its JsonProperty. Load fills the row by passing the table name and RepId to the
 * base class's LoadRow. Numeric settings are longs and text settings are strings that start empty,
 * so a new instance reads 0 and "" until it is loaded.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>A row of Repository (see SdtTableRow).</summary>
   [Serializable]
   public class SdtRepository : SdtTableRow
   {
      public SdtRepository( )
      {
      }

      public SdtRepository( IGxContext context ) : base(context)
      {
      }

      /// <summary>
      /// RepId is an int, the same type every table row in these files uses for RepId, and it is
      /// the only argument Load takes.
      /// </summary>
      [JsonProperty("RepId")] public int gxTpr_Repid { get; set; }
      /// <summary>
      /// GUIDs are held as strings, not System.Guid, so their text is kept exactly as read.
      /// </summary>
      [JsonProperty("RepGUID")] public string gxTpr_Repguid { get; set; } = "";
      /// <summary>
      /// This is held as a long, the same type as SdtRole.gxTpr_Roleid.
      /// </summary>
      [JsonProperty("RepDefRoleId")] public long gxTpr_Repdefroleid { get; set; }
      [JsonProperty("RepAnoUserSDRoleId")] public long gxTpr_Repanousersdroleid { get; set; }
      /// <summary>
      /// RepVer is text, while RepUpg next to it is a number.
      /// </summary>
      [JsonProperty("RepVer")] public string gxTpr_Repver { get; set; } = "";
      [JsonProperty("RepUpg")] public long gxTpr_Repupg { get; set; }
      [JsonProperty("RepNameSpace")] public string gxTpr_Repnamespace { get; set; } = "";
      [JsonProperty("RepName")] public string gxTpr_Repname { get; set; } = "";
      [JsonProperty("RepDsc")] public string gxTpr_Repdsc { get; set; } = "";
      [JsonProperty("RepDefAutTypeName")] public string gxTpr_Repdefauttypename { get; set; } = "";
      [JsonProperty("RepUserIdentification")] public string gxTpr_Repuseridentification { get; set; } = "";
      [JsonProperty("RepUserTimeToUnblock")] public long gxTpr_Repusertimetounblock { get; set; }
      [JsonProperty("RepUserEmailUnique")] public long gxTpr_Repuseremailunique { get; set; }
      [JsonProperty("RepAllowOauthAccess")] public long gxTpr_Repallowoauthaccess { get; set; }
      [JsonProperty("RepGenAud")] public string gxTpr_Repgenaud { get; set; } = "";
      [JsonProperty("RepGenSesSta")] public string gxTpr_Repgensessta { get; set; } = "";
      [JsonProperty("RepUserActType")] public string gxTpr_Repuseracttype { get; set; } = "";
      [JsonProperty("RepUserActTimeOut")] public long gxTpr_Repuseracttimeout { get; set; }
      [JsonProperty("RepUserRemMeType")] public string gxTpr_Repuserremmetype { get; set; } = "";
      [JsonProperty("RepUserRemMeTimeOut")] public long gxTpr_Repuserremmetimeout { get; set; }
      [JsonProperty("RepUserRecPwdKeyTimeOut")] public long gxTpr_Repuserrecpwdkeytimeout { get; set; }
      [JsonProperty("RepUserChrMinLog")] public long gxTpr_Repuserchrminlog { get; set; }
      [JsonProperty("RepUserAttLogLockUser")] public long gxTpr_Repuserattloglockuser { get; set; }
      [JsonProperty("RepUserAttLogLockSession")] public long gxTpr_Repuserattloglocksession { get; set; }
      [JsonProperty("RepUserSessionCacheTimeout")] public long gxTpr_Repusersessioncachetimeout { get; set; }
      [JsonProperty("RepUserEmailSecAdm")] public string gxTpr_Repuseremailsecadm { get; set; } = "";
      /// <summary>
      /// RepCanRegUser, RepGiveAnoSes and RepKeepSesOnlyOriIP are longs, not bools, so they can
      /// hold any whole number.
      /// </summary>
      [JsonProperty("RepCanRegUser")] public long gxTpr_Repcanreguser { get; set; }
      [JsonProperty("RepGiveAnoSes")] public long gxTpr_Repgiveanoses { get; set; }
      [JsonProperty("RepKeepSesOnlyOriIP")] public long gxTpr_Repkeepsesonlyoriip { get; set; }
      [JsonProperty("RepAnoUserGUID")] public string gxTpr_Repanouserguid { get; set; } = "";
      /// <summary>
      /// This is a long here, while SdtSecurityPolicy.gxTpr_Secpolid is an int.
      /// </summary>
      [JsonProperty("RepDefSecPolId")] public long gxTpr_Repdefsecpolid { get; set; }
      /// <summary>
      /// The RepUserReq properties, from RepUserReqPwd through RepUserReqPhoto, are fifteen longs
      /// of the same shape, each mapped to its own JSON key.
      /// </summary>
      [JsonProperty("RepUserReqPwd")] public long gxTpr_Repuserreqpwd { get; set; }
      [JsonProperty("RepUserReqEmail")] public long gxTpr_Repuserreqemail { get; set; }
      [JsonProperty("RepUserReqFirstName")] public long gxTpr_Repuserreqfirstname { get; set; }
      [JsonProperty("RepUserReqLastName")] public long gxTpr_Repuserreqlastname { get; set; }
      [JsonProperty("RepUserReqBir")] public long gxTpr_Repuserreqbir { get; set; }
      [JsonProperty("RepUserReqGen")] public long gxTpr_Repuserreqgen { get; set; }
      [JsonProperty("RepUserReqPhone")] public long gxTpr_Repuserreqphone { get; set; }
      [JsonProperty("RepUserReqAddress")] public long gxTpr_Repuserreqaddress { get; set; }
      [JsonProperty("RepUserReqCity")] public long gxTpr_Repuserreqcity { get; set; }
      [JsonProperty("RepUserReqState")] public long gxTpr_Repuserreqstate { get; set; }
      [JsonProperty("RepUserReqCountry")] public long gxTpr_Repuserreqcountry { get; set; }
      [JsonProperty("RepUserReqPostCode")] public long gxTpr_Repuserreqpostcode { get; set; }
      [JsonProperty("RepUserReqLng")] public long gxTpr_Repuserreqlng { get; set; }
      [JsonProperty("RepUserReqTimeZone")] public long gxTpr_Repuserreqtimezone { get; set; }
      [JsonProperty("RepUserReqPhoto")] public long gxTpr_Repuserreqphoto { get; set; }
      /// <summary>
      /// Num starts as an empty GxUnknownObjectCollection, so it is not null on a new instance.
      /// </summary>
      [JsonProperty("Num")] public GxUnknownObjectCollection gxTpr_Num { get; set; } = new GxUnknownObjectCollection();

      public void Load( int RepId )
      {
         // The table name is passed as the literal "Repository", and the key is RepId alone.
         LoadRow("Repository", RepId);
      }

   }

}
