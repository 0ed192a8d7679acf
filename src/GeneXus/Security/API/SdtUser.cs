/*
 * Maps one row of the User table onto typed members so that Load can read it through
 * SdtTableRow.LoadRow, which builds its SELECT from these members by reflection. Every member here
 * has a JsonProperty name that doubles as the column name, and every one is a string, bool, long
 * or DateTime, so all 53 of them enter the query. The inherited Mode is not selected, because only
 * members declared on this class are gathered. After Load, Mode tells a caller whether the row was
 * there (UPD) or the object holds defaults for a new one (INS).
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>A row of User (see SdtTableRow).</summary>
   [Serializable]
   public class SdtUser : SdtTableRow
   {
      public SdtUser( )
      {
      }

      /// <summary>
      /// The context passed here is the one LoadRow hands to the data store provider when it runs
      /// the query.
      /// </summary>
      public SdtUser( IGxContext context ) : base(context)
      {
      }

      /// <summary>
      /// UserGUID must stay the first column member: LoadRow pairs its single key with the first
      /// member it gathers, both in the WHERE clause and for the value kept when no row matches.
      /// </summary>
      [JsonProperty("UserGUID")] public string gxTpr_Userguid { get; set; } = "";
      /// <summary>
      /// A member added with a type other than a primitive, string or DateTime (a decimal or a
      /// collection, for instance) would be left out of the SELECT and never loaded.
      /// </summary>
      [JsonProperty("UserIsAct")] public bool gxTpr_Userisact { get; set; }
      [JsonProperty("UserIsBlk")] public bool gxTpr_Userisblk { get; set; }
      /// <summary>
      /// When no row is found, DateTime members get default(DateTime), bools get false and longs
      /// get 0, while strings get the empty string.
      /// </summary>
      [JsonProperty("UserBlkLastDate")] public DateTime gxTpr_Userblklastdate { get; set; }
      [JsonProperty("UserEMail")] public string gxTpr_Useremail { get; set; } = "";
      [JsonProperty("UserExtId")] public string gxTpr_Userextid { get; set; } = "";
      [JsonProperty("UserFirstName")] public string gxTpr_Userfirstname { get; set; } = "";
      [JsonProperty("UserLastName")] public string gxTpr_Userlastname { get; set; } = "";
      [JsonProperty("UserBirthday")] public DateTime gxTpr_Userbirthday { get; set; }
      [JsonProperty("UserGender")] public string gxTpr_Usergender { get; set; } = "";
      [JsonProperty("UserURLImage")] public string gxTpr_Userurlimage { get; set; } = "";
      [JsonProperty("UserURLProf")] public string gxTpr_Userurlprof { get; set; } = "";
      [JsonProperty("UserPhone")] public string gxTpr_Userphone { get; set; } = "";
      [JsonProperty("UserAddress")] public string gxTpr_Useraddress { get; set; } = "";
      [JsonProperty("UserAddress2")] public string gxTpr_Useraddress2 { get; set; } = "";
      [JsonProperty("UserCity")] public string gxTpr_Usercity { get; set; } = "";
      [JsonProperty("UserState")] public string gxTpr_Userstate { get; set; } = "";
      [JsonProperty("CountryId")] public string gxTpr_Countryid { get; set; } = "";
      [JsonProperty("UserPostCode")] public string gxTpr_Userpostcode { get; set; } = "";
      [JsonProperty("UserLngId")] public string gxTpr_Userlngid { get; set; } = "";
      [JsonProperty("UserTimeZone")] public string gxTpr_Usertimezone { get; set; } = "";
      [JsonProperty("UserNotRcvInf")] public bool gxTpr_Usernotrcvinf { get; set; }
      [JsonProperty("UserActDate")] public DateTime gxTpr_Useractdate { get; set; }
      [JsonProperty("UserNotChgPwd")] public bool gxTpr_Usernotchgpwd { get; set; }
      [JsonProperty("UserChgPwdNexLog")] public bool gxTpr_Userchgpwdnexlog { get; set; }
      [JsonProperty("UserPwdNevExp")] public bool gxTpr_Userpwdnevexp { get; set; }
      [JsonProperty("UserRecPwdKeyDailyNumber")] public long gxTpr_Userrecpwdkeydailynumber { get; set; }
      [JsonProperty("UserRecPwdKeyMonthNumber")] public long gxTpr_Userrecpwdkeymonthnumber { get; set; }
      [JsonProperty("UserRecPwdKeyLastDate")] public DateTime gxTpr_Userrecpwdkeylastdate { get; set; }
      [JsonProperty("UserDateLastChgPwd")] public DateTime gxTpr_Userdatelastchgpwd { get; set; }
      [JsonProperty("UserDateLastAuth")] public DateTime gxTpr_Userdatelastauth { get; set; }
      [JsonProperty("UserIsDlt")] public bool gxTpr_Userisdlt { get; set; }
      [JsonProperty("UserEnableTwoFactorAuth")] public bool gxTpr_Userenabletwofactorauth { get; set; }
      [JsonProperty("UserOTPNumberLocked")] public long gxTpr_Userotpnumberlocked { get; set; }
      [JsonProperty("UserOTPLastLockedDate")] public DateTime gxTpr_Userotplastlockeddate { get; set; }
      [JsonProperty("UserOTPDailyNumberCodes")] public long gxTpr_Userotpdailynumbercodes { get; set; }
      [JsonProperty("UserOTPLastDateRequestCode")] public DateTime gxTpr_Userotplastdaterequestcode { get; set; }
      [JsonProperty("UserOTPFailedAttempts")] public long gxTpr_Userotpfailedattempts { get; set; }
      [JsonProperty("UserTOTPEnable")] public bool gxTpr_Usertotpenable { get; set; }
      [JsonProperty("UserIsDevice")] public bool gxTpr_Userisdevice { get; set; }
      [JsonProperty("UserCreDate")] public DateTime gxTpr_Usercredate { get; set; }
      [JsonProperty("UserCreUser")] public string gxTpr_Usercreuser { get; set; } = "";
      [JsonProperty("UserUpdDate")] public DateTime gxTpr_Userupddate { get; set; }
      [JsonProperty("UserUpdUser")] public string gxTpr_Userupduser { get; set; } = "";
      [JsonProperty("UserName")] public string gxTpr_Username { get; set; } = "";
      [JsonProperty("UserAutTypeName")] public string gxTpr_Userauttypename { get; set; } = "";
      [JsonProperty("UserNameSpace")] public string gxTpr_Usernamespace { get; set; } = "";
      [JsonProperty("UserDataReqCompleteKey")] public string gxTpr_Userdatareqcompletekey { get; set; } = "";
      [JsonProperty("UserDataReqComplete")] public bool gxTpr_Userdatareqcomplete { get; set; }
      [JsonProperty("UserLastFailedLoginAttempt")] public DateTime gxTpr_Userlastfailedloginattempt { get; set; }
      [JsonProperty("UserFailedLoginAttempts")] public long gxTpr_Userfailedloginattempts { get; set; }
      [JsonProperty("UserPwd")] public string gxTpr_Userpwd { get; set; } = "";
      [JsonProperty("UserPwdEncryption")] public string gxTpr_Userpwdencryption { get; set; } = "";

      /// <summary>
      /// Runs SELECT "UserGUID", "UserIsAct", … FROM "User" WHERE "UserGUID" = ?. For UserGUID
      /// "abc" with no matching row, gxTpr_Userguid becomes "abc", every other member takes its
      /// default and Mode becomes INS.
      /// </summary>
      public void Load( string UserGUID )
      {
         LoadRow("User", UserGUID);
      }

   }

}
