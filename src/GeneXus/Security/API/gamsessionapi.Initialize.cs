/*
 * Resets every field of the gamsessionapi procedure to a known starting value and wires up the
 * data stores it reads through. Scalars get empty strings, DateTime.MinValue, false or zero, and
 * SDT and collection fields get fresh instances bound to the current context. Single-slot arrays
 * are then created and handed, grouped and in a fixed order, to the pr_default DataStoreProvider,
 * which fills them as rows are read. Last, the program name and today's date are set, so later
 * code can rely on both being populated once initialize has run.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Core.genexus.client;

namespace GeneXus.Security.API {
	public partial class gamsessionapi : GeneXus.Procedure.GXProcedure
	{
		/// <summary>
		/// Must run before any cursor on pr_default or pr_gam is opened, because the providers take
		/// their output arrays from the fields assigned here. A field missed here would stay null
		/// until some other code sets it.
		/// </summary>
		public override void initialize( )
		{
			// Both error collections are built with the item type name "ErrorSDT" and the
			// namespace "genexus.security", so items added to either share one serialized shape.
			AV15Errors = new GXBaseCollection<GeneXus.Security.API.SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			// Empty string and DateTime.MinValue are the starting values for text and dates
			// throughout this method. Code that tests whether a value has been set must compare
			// against these, not against null.
			AV20IPAddress = "";
			// AV27Now starts at DateTime.MinValue rather than the current time, so nothing here
			// captures a timestamp. Any later use needs an explicit assignment first.
			AV27Now = DateTime.MinValue;
			AV8CurrentURL = "";
			AV78OauthToken = "";
			AV132AppClientID = "";
			AV71DeviceId = "";
			// Each SDT constructor receives context, so every structure created here is tied to
			// the same request context as the procedure.
			AV70ClientInformation = new SdtClientInformation(context);
			AV16Errors2 = new GXBaseCollection<GeneXus.Security.API.SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV95ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
			AV105EventOutput = "";
			AV14Error = new GeneXus.Security.API.SdtErrorSDT(context);
			AV164Sessions_2_token = "";
			A94SesEndDate = DateTime.MinValue;
			A87SesLastAcc = DateTime.MinValue;
			AV52User = new GeneXus.Security.API.SdtUserSDT(context);
			AV49Token = "";
			AV139SesSharedData = "";
			// The role collection is given an empty namespace, unlike the error collections above,
			// so its items carry the "RoleSDT" name with no namespace.
			AV37Roles = new GXBaseCollection<GeneXus.Security.API.SdtRoleSDT>( context, "RoleSDT", "");
			AV54UserGUID = "";
			AV75SesRefreshToken = "";
			// Each P000A3_ array has exactly one element. The provider writes the current row's
			// column value into index 0, and the matching A-prefixed scalar is filled from there
			// by code outside this method.
			P000A3_A1138SesJson = new string[] {""} ;
			// n-prefixed bool arrays are allocated next to the value array of the same column and
			// appear beside it in the provider's buffer list.
			P000A3_n1138SesJson = new bool[] {false} ;
			P000A3_A1127SesExtToken3 = new string[] {""} ;
			P000A3_n1127SesExtToken3 = new bool[] {false} ;
			P000A3_A93SesSharedData = new string[] {""} ;
			P000A3_A1030SesRefreshToken = new string[] {""} ;
			P000A3_n1030SesRefreshToken = new bool[] {false} ;
			P000A3_A892SesAppTokenExp = new DateTime[] {DateTime.MinValue} ;
			P000A3_n892SesAppTokenExp = new bool[] {false} ;
			P000A3_A339SesLastURL = new string[] {""} ;
			P000A3_A287SesReload = new bool[] {false} ;
			P000A3_A94SesEndDate = new DateTime[] {DateTime.MinValue} ;
			P000A3_A87SesLastAcc = new DateTime[] {DateTime.MinValue} ;
			P000A3_A82SesSts = new string[] {""} ;
			P000A3_A276SesToken = new string[] {""} ;
			P000A3_A1139SesEndedByOtherLogin = new bool[] {false} ;
			P000A3_n1139SesEndedByOtherLogin = new bool[] {false} ;
			P000A3_A1152SesOTPExpire = new DateTime[] {DateTime.MinValue} ;
			P000A3_n1152SesOTPExpire = new bool[] {false} ;
			P000A3_A1150SesOTP = new string[] {""} ;
			P000A3_n1150SesOTP = new bool[] {false} ;
			P000A3_A1151SesIdToken = new string[] {""} ;
			P000A3_n1151SesIdToken = new bool[] {false} ;
			P000A3_A1129SesExtTokenRefresh = new string[] {""} ;
			P000A3_n1129SesExtTokenRefresh = new bool[] {false} ;
			P000A3_A1128SesExtTokenExpires = new DateTime[] {DateTime.MinValue} ;
			P000A3_n1128SesExtTokenExpires = new bool[] {false} ;
			P000A3_A1085SesOauthScope = new string[] {""} ;
			P000A3_n1085SesOauthScope = new bool[] {false} ;
			// Numeric buffers are created with new T[1] and no initializer, which leaves their
			// single element at 0, the same default the text buffers get explicitly as "".
			P000A3_A1084SesOauthTokenExpires = new int[1] ;
			P000A3_n1084SesOauthTokenExpires = new bool[] {false} ;
			P000A3_A1083SesOauthTokenMaxRenew = new short[1] ;
			P000A3_n1083SesOauthTokenMaxRenew = new bool[] {false} ;
			P000A3_A1093SesAutTypeName = new string[] {""} ;
			P000A3_n1093SesAutTypeName = new bool[] {false} ;
			P000A3_A1067SesExtToken2 = new string[] {""} ;
			P000A3_n1067SesExtToken2 = new bool[] {false} ;
			P000A3_A1043SesDeviceId = new string[] {""} ;
			P000A3_n1043SesDeviceId = new bool[] {false} ;
			P000A3_A1031SesAppId = new long[1] ;
			P000A3_n1031SesAppId = new bool[] {false} ;
			P000A3_A286UserGUID = new string[] {""} ;
			P000A3_n286UserGUID = new bool[] {false} ;
			P000A3_A534SesExtToken = new string[] {""} ;
			P000A3_A502SesLogin = new string[] {""} ;
			P000A3_A85BrwId = new short[1] ;
			P000A3_n85BrwId = new bool[] {false} ;
			P000A3_A91SesLogDate = new DateTime[] {DateTime.MinValue} ;
			P000A3_A90SesLogAtt = new int[1] ;
			P000A3_A275SesTimeOut = new short[1] ;
			P000A3_A86OpeSysId = new short[1] ;
			P000A3_n86OpeSysId = new bool[] {false} ;
			P000A3_A84SesIPAdd = new string[] {""} ;
			P000A3_A83SesURL = new string[] {""} ;
			P000A3_A259SesType = new short[1] ;
			P000A3_A80SesDate = new DateTime[] {DateTime.MinValue} ;
			P000A3_A1RepId = new int[1] ;
			// These A-prefixed scalars use the same names as the P000A3_ columns and start empty,
			// so a value left over from an earlier run cannot appear before a row is read.
			A1138SesJson = "";
			A1127SesExtToken3 = "";
			A93SesSharedData = "";
			A1030SesRefreshToken = "";
			A892SesAppTokenExp = DateTime.MinValue;
			A339SesLastURL = "";
			A82SesSts = "";
			A276SesToken = "";
			A1152SesOTPExpire = DateTime.MinValue;
			A1150SesOTP = "";
			A1151SesIdToken = "";
			A1129SesExtTokenRefresh = "";
			A1128SesExtTokenExpires = DateTime.MinValue;
			A1085SesOauthScope = "";
			A1093SesAutTypeName = "";
			A1067SesExtToken2 = "";
			A1043SesDeviceId = "";
			A286UserGUID = "";
			A534SesExtToken = "";
			A502SesLogin = "";
			A91SesLogDate = DateTime.MinValue;
			A84SesIPAdd = "";
			A83SesURL = "";
			A80SesDate = DateTime.MinValue;
			AV111SesToken = "";
			// The security policy structure is created empty here. Its settings are only present
			// after later code loads them.
			AV38SecurityPolicy = new GeneXus.Security.API.SdtSecurityPolicySDT(context);
			// W-prefixed fields get the same empty or MinValue defaults as the A-prefixed fields
			// of the same names.
			W276SesToken = "";
			W502SesLogin = "";
			W80SesDate = DateTime.MinValue;
			W82SesSts = "";
			W83SesURL = "";
			W84SesIPAdd = "";
			W1043SesDeviceId = "";
			W286UserGUID = "";
			W87SesLastAcc = DateTime.MinValue;
			W93SesSharedData = "";
			W339SesLastURL = "";
			W91SesLogDate = DateTime.MinValue;
			W534SesExtToken = "";
			W1067SesExtToken2 = "";
			W1030SesRefreshToken = "";
			W892SesAppTokenExp = DateTime.MinValue;
			W1085SesOauthScope = "";
			W94SesEndDate = DateTime.MinValue;
			AV135GAMSessionJSON_SDT = new SdtGAMSessionJSON_SDT(context);
			AV154MasterAuthRepositoryGUID = "";
			AV113AuthenticationType = new SdtCacheRepository_Authentication(context);
			P000A3_n94SesEndDate = new bool[] {false} ;
			Gx_emsg = "";
			// P000A5_ holds four columns. In the provider list it is the group at index 3.
			P000A5_A1RepId = new int[1] ;
			P000A5_A276SesToken = new string[] {""} ;
			P000A5_A96SesAttQtyLog = new short[1] ;
			P000A5_A95SesAttUserLog = new string[] {""} ;
			A95SesAttUserLog = "";
			W95SesAttUserLog = "";
			// P000A7_ holds seven buffers, and its first value column is followed by its
			// n-prefixed bool companion in the list as well.
			P000A7_A1119SesLogDetail = new string[] {""} ;
			P000A7_n1119SesLogDetail = new bool[] {false} ;
			P000A7_A1RepId = new int[1] ;
			P000A7_A276SesToken = new string[] {""} ;
			P000A7_A1118SesLogType = new string[] {""} ;
			P000A7_A1122SesLogDateTime = new DateTime[] {DateTime.MinValue} ;
			P000A7_A1114SesLogGuid = new string[] {""} ;
			A1119SesLogDetail = "";
			A1118SesLogType = "";
			A1122SesLogDateTime = DateTime.MinValue;
			A1114SesLogGuid = "";
			W1114SesLogGuid = "";
			W1122SesLogDateTime = DateTime.MinValue;
			W1118SesLogType = "";
			W1119SesLogDetail = "";
			// P000A9_ has only two buffers, SesToken and RepId. It sits at index 7 of the provider
			// list.
			P000A9_A276SesToken = new string[] {""} ;
			P000A9_A1RepId = new int[1] ;
			AV73RefreshToken = "";
			AV146OneTimePasswordSDT = new SdtOneTimePasswordSDT(context);
			AV47Text = "";
			// Gx_date is cleared here and given a real value at the end of the method, so any use
			// before initialize finishes would see DateTime.MinValue.
			Gx_date = DateTime.MinValue;
			AV98SesSts = "";
			AV106ParentToken = "";
			// P000A15_ starts a run of user and session buffer groups. In the list it sits at
			// index 13, directly before P000A16_ at 14.
			P000A15_A276SesToken = new string[] {""} ;
			P000A15_A1040UserIsDevice = new bool[] {false} ;
			P000A15_A82SesSts = new string[] {""} ;
			P000A15_A1RepId = new int[1] ;
			P000A15_A534SesExtToken = new string[] {""} ;
			P000A15_A286UserGUID = new string[] {""} ;
			P000A15_n286UserGUID = new bool[] {false} ;
			// AV175Pgmname starts empty but is overwritten with the program name at the end of
			// this method.
			AV175Pgmname = "";
			AV25LoginAttempt = new SdtSessionSDT_LoginRetry(context);
			AV180Userlogin_3_cacherepository = new SdtCacheRepository(context);
			AV181Userlogin_4_auttypename = "";
			AV182Userlogin_5_username = "";
			A437UserNameSpace = "";
			A40UserName = "";
			A41UserEMail = "";
			A358UserAutTypeName = "";
			// P000A16_ and P000A18_ share the same first nine columns in the same order. They
			// differ only in their tail: P000A16_ ends with the block date, while P000A18_ ends
			// with the failed-attempt count and last failed-attempt time.
			P000A16_A59UserIsBlk = new bool[] {false} ;
			P000A16_A53UserIsAct = new bool[] {false} ;
			P000A16_A286UserGUID = new string[] {""} ;
			P000A16_n286UserGUID = new bool[] {false} ;
			P000A16_A39UserIsDlt = new bool[] {false} ;
			P000A16_A1040UserIsDevice = new bool[] {false} ;
			P000A16_A41UserEMail = new string[] {""} ;
			P000A16_A40UserName = new string[] {""} ;
			P000A16_A358UserAutTypeName = new string[] {""} ;
			P000A16_A437UserNameSpace = new string[] {""} ;
			P000A16_A546UserBlkLastDate = new DateTime[] {DateTime.MinValue} ;
			P000A16_n546UserBlkLastDate = new bool[] {false} ;
			A546UserBlkLastDate = DateTime.MinValue;
			// The web session is fetched from the context once, during initialization, and kept in
			// a field for the rest of the run.
			AV59WebSession = context.GetSession();
			P000A18_A59UserIsBlk = new bool[] {false} ;
			P000A18_A53UserIsAct = new bool[] {false} ;
			P000A18_A286UserGUID = new string[] {""} ;
			P000A18_n286UserGUID = new bool[] {false} ;
			P000A18_A39UserIsDlt = new bool[] {false} ;
			P000A18_A1040UserIsDevice = new bool[] {false} ;
			P000A18_A41UserEMail = new string[] {""} ;
			P000A18_A40UserName = new string[] {""} ;
			P000A18_A358UserAutTypeName = new string[] {""} ;
			P000A18_A437UserNameSpace = new string[] {""} ;
			P000A18_A1141UserFailedLoginAttempts = new short[1] ;
			P000A18_n1141UserFailedLoginAttempts = new bool[] {false} ;
			P000A18_A1155UserLastFailedLoginAttempt = new DateTime[] {DateTime.MinValue} ;
			P000A18_n1155UserLastFailedLoginAttempt = new bool[] {false} ;
			// The failed-login tracking values start at MinValue and false, so "no failed attempt
			// recorded" and "not blocked" are the starting state.
			A1155UserLastFailedLoginAttempt = DateTime.MinValue;
			AV157UserLastFailedLoginAttempt = DateTime.MinValue;
			AV159UserIsBlk = false;
			AV158UserBlkLastDate = DateTime.MinValue;
			AV104PasswordTimeOut = DateTime.MinValue;
			// These GAMGetSessionFromDB and GAMGetUserData structures are created empty and bound
			// to context before any session lookup fills them.
			AV149GAMGetSessionFromDBValid_SDT = new SdtGAMGetSessionFromDBValid_SDT(context);
			AV148GAMGetSessionFromDBForeach_SDT = new SdtGAMGetSessionFromDBForeach_SDT(context);
			AV150GAMGetSessionFromDBOutput_SDT = new SdtGAMGetSessionFromDBOutput_SDT(context);
			AV134GAMGetUserDataValid_SDT = new SdtGAMGetUserDataValid_SDT(context);
			AV144AccessToken = "";
			AV130AuthType = new SdtAuthenticationTypeGenericSDT(context);
			// P000A21_ and P000A22_ list the same seven columns in the same order, and they take
			// adjacent slots 19 and 20 in the provider list.
			P000A21_A259SesType = new short[1] ;
			P000A21_A82SesSts = new string[] {""} ;
			P000A21_A286UserGUID = new string[] {""} ;
			P000A21_n286UserGUID = new bool[] {false} ;
			P000A21_A534SesExtToken = new string[] {""} ;
			P000A21_A1RepId = new int[1] ;
			P000A21_A276SesToken = new string[] {""} ;
			AV94GAMGetRememberUser_Out = new SdtGAMGetRememberUser_Out(context);
			AV46String = "";
			P000A22_A259SesType = new short[1] ;
			P000A22_A82SesSts = new string[] {""} ;
			P000A22_A286UserGUID = new string[] {""} ;
			P000A22_n286UserGUID = new bool[] {false} ;
			P000A22_A534SesExtToken = new string[] {""} ;
			P000A22_A1RepId = new int[1] ;
			P000A22_A276SesToken = new string[] {""} ;
			AV34RepositoryGUID = "";
			// GXt_SdtUserSDT5 is created with SdtUserSDT from the using directives, whereas
			// AV52User uses the fully qualified GeneXus.Security.API type name.
			GXt_SdtUserSDT5 = new SdtUserSDT(context);
			AV133Application = new GeneXus.Security.API.SdtApplicationSDT(context);
			AV107SessionTmp = new GeneXus.Security.API.SdtSessionSDT(context);
			// P000A26_ and P000A28_ hold the same nine session columns plus the n-prefixed
			// companion, and P000A26_ also carries SesIPAdd. Their column orders differ: P000A26_
			// puts SesToken last and P000A28_ puts it first.
			P000A26_A84SesIPAdd = new string[] {""} ;
			P000A26_A94SesEndDate = new DateTime[] {DateTime.MinValue} ;
			P000A26_A259SesType = new short[1] ;
			P000A26_A286UserGUID = new string[] {""} ;
			P000A26_n286UserGUID = new bool[] {false} ;
			P000A26_A1RepId = new int[1] ;
			P000A26_A82SesSts = new string[] {""} ;
			P000A26_A1139SesEndedByOtherLogin = new bool[] {false} ;
			P000A26_n1139SesEndedByOtherLogin = new bool[] {false} ;
			P000A26_A276SesToken = new string[] {""} ;
			P000A28_A276SesToken = new string[] {""} ;
			P000A28_A94SesEndDate = new DateTime[] {DateTime.MinValue} ;
			P000A28_A259SesType = new short[1] ;
			P000A28_A286UserGUID = new string[] {""} ;
			P000A28_n286UserGUID = new bool[] {false} ;
			P000A28_A1RepId = new int[1] ;
			P000A28_A82SesSts = new string[] {""} ;
			P000A28_A1139SesEndedByOtherLogin = new bool[] {false} ;
			P000A28_n1139SesEndedByOtherLogin = new bool[] {false} ;
			// GXt_char1 starts empty so it holds a string, not null, before its first assignment.
			GXt_char1 = "";
			// P000A30_ is the final buffer group, taking the last slot (index 28) of the provider
			// list.
			P000A30_A287SesReload = new bool[] {false} ;
			P000A30_A82SesSts = new string[] {""} ;
			P000A30_A276SesToken = new string[] {""} ;
			P000A30_A1RepId = new int[1] ;
			// pr_gam is given an empty buffer list, so no single-slot arrays are registered with
			// it here.
			pr_gam = new DataStoreProvider(context, new gamsessionapi__gam(), new Object[][] {}) ;
			// The outer array has 29 entries. A group's position in it is what ties it to a cursor
			// of gamsessionapi__default, so inserting or removing an entry, even an empty one,
			// shifts every later group. In the shown list each P000A<n> group sits at index n
			// minus 2: P000A3 at 1, P000A16 at 14, P000A30 at 28. Within a group the order must
			// match the column order that cursor returns. For example, P000A3 lists 57 arrays,
			// ending with SesDate and RepId.
			this.pr_default = new DataStoreProvider(this.context, new gamsessionapi__default(),
				new Object[][] {
					new Object[] {
					}
					, new Object[] {
					P000A3_A1138SesJson, P000A3_n1138SesJson, P000A3_A1127SesExtToken3, P000A3_n1127SesExtToken3, P000A3_A93SesSharedData, P000A3_A1030SesRefreshToken, P000A3_n1030SesRefreshToken, P000A3_A892SesAppTokenExp, P000A3_n892SesAppTokenExp, P000A3_A339SesLastURL,
					P000A3_A287SesReload, P000A3_A94SesEndDate, P000A3_A87SesLastAcc, P000A3_A82SesSts, P000A3_A276SesToken, P000A3_A1139SesEndedByOtherLogin, P000A3_n1139SesEndedByOtherLogin, P000A3_A1152SesOTPExpire, P000A3_n1152SesOTPExpire, P000A3_A1150SesOTP,
					P000A3_n1150SesOTP, P000A3_A1151SesIdToken, P000A3_n1151SesIdToken, P000A3_A1129SesExtTokenRefresh, P000A3_n1129SesExtTokenRefresh, P000A3_A1128SesExtTokenExpires, P000A3_n1128SesExtTokenExpires, P000A3_A1085SesOauthScope, P000A3_n1085SesOauthScope, P000A3_A1084SesOauthTokenExpires,
					P000A3_n1084SesOauthTokenExpires, P000A3_A1083SesOauthTokenMaxRenew, P000A3_n1083SesOauthTokenMaxRenew, P000A3_A1093SesAutTypeName, P000A3_n1093SesAutTypeName, P000A3_A1067SesExtToken2, P000A3_n1067SesExtToken2, P000A3_A1043SesDeviceId, P000A3_n1043SesDeviceId, P000A3_A1031SesAppId,
					P000A3_n1031SesAppId, P000A3_A286UserGUID, P000A3_n286UserGUID, P000A3_A534SesExtToken, P000A3_A502SesLogin, P000A3_A85BrwId, P000A3_n85BrwId, P000A3_A91SesLogDate, P000A3_A90SesLogAtt, P000A3_A275SesTimeOut,
					P000A3_A86OpeSysId, P000A3_n86OpeSysId, P000A3_A84SesIPAdd, P000A3_A83SesURL, P000A3_A259SesType, P000A3_A80SesDate, P000A3_A1RepId
					}
					, new Object[] {
					}
					, new Object[] {
					P000A5_A1RepId, P000A5_A276SesToken, P000A5_A96SesAttQtyLog, P000A5_A95SesAttUserLog
					}
					, new Object[] {
					}
					, new Object[] {
					P000A7_A1119SesLogDetail, P000A7_n1119SesLogDetail, P000A7_A1RepId, P000A7_A276SesToken, P000A7_A1118SesLogType, P000A7_A1122SesLogDateTime, P000A7_A1114SesLogGuid
					}
					, new Object[] {
					}
					, new Object[] {
					P000A9_A276SesToken, P000A9_A1RepId
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					P000A15_A276SesToken, P000A15_A1040UserIsDevice, P000A15_A82SesSts, P000A15_A1RepId, P000A15_A534SesExtToken, P000A15_A286UserGUID, P000A15_n286UserGUID
					}
					, new Object[] {
					P000A16_A59UserIsBlk, P000A16_A53UserIsAct, P000A16_A286UserGUID, P000A16_A39UserIsDlt, P000A16_A1040UserIsDevice, P000A16_A41UserEMail, P000A16_A40UserName, P000A16_A358UserAutTypeName, P000A16_A437UserNameSpace, P000A16_A546UserBlkLastDate,
					P000A16_n546UserBlkLastDate
					}
					, new Object[] {
					}
					, new Object[] {
					P000A18_A59UserIsBlk, P000A18_A53UserIsAct, P000A18_A286UserGUID, P000A18_A39UserIsDlt, P000A18_A1040UserIsDevice, P000A18_A41UserEMail, P000A18_A40UserName, P000A18_A358UserAutTypeName, P000A18_A437UserNameSpace, P000A18_A1141UserFailedLoginAttempts,
					P000A18_n1141UserFailedLoginAttempts, P000A18_A1155UserLastFailedLoginAttempt, P000A18_n1155UserLastFailedLoginAttempt
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					P000A21_A259SesType, P000A21_A82SesSts, P000A21_A286UserGUID, P000A21_n286UserGUID, P000A21_A534SesExtToken, P000A21_A1RepId, P000A21_A276SesToken
					}
					, new Object[] {
					P000A22_A259SesType, P000A22_A82SesSts, P000A22_A286UserGUID, P000A22_n286UserGUID, P000A22_A534SesExtToken, P000A22_A1RepId, P000A22_A276SesToken
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					P000A26_A84SesIPAdd, P000A26_A94SesEndDate, P000A26_A259SesType, P000A26_A286UserGUID, P000A26_n286UserGUID, P000A26_A1RepId, P000A26_A82SesSts, P000A26_A1139SesEndedByOtherLogin, P000A26_n1139SesEndedByOtherLogin, P000A26_A276SesToken
					}
					, new Object[] {
					}
					, new Object[] {
					P000A28_A276SesToken, P000A28_A94SesEndDate, P000A28_A259SesType, P000A28_A286UserGUID, P000A28_n286UserGUID, P000A28_A1RepId, P000A28_A82SesSts, P000A28_A1139SesEndedByOtherLogin, P000A28_n1139SesEndedByOtherLogin
					}
					, new Object[] {
					}
					, new Object[] {
					P000A30_A287SesReload, P000A30_A82SesSts, P000A30_A276SesToken, P000A30_A1RepId
					}
				}
			);
			// The program name literal is the value AV175Pgmname holds for the rest of the run.
			AV175Pgmname = "GAMSessionAPI";
			// DateTimeUtil.Today is evaluated once here, so Gx_date keeps this date even if the
			// procedure runs past midnight.
			Gx_date = DateTimeUtil.Today( context);
			/* GeneXus formulas. */
			AV175Pgmname = "GAMSessionAPI";
			// The formulas block assigns the same name and date again. Gx_date is taken from
			// DateTimeUtil.Today a second time, so it matches the first call unless the day
			// changes between the two calls.
			Gx_date = DateTimeUtil.Today( context);
		}
	}

}
