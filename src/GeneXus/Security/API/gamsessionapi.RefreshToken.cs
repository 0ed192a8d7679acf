/*
 * Exchanges an OAuth refresh token for a new session. It validates the request, finds the stored
 * session by repository, application and refresh token, and checks the refresh-token lifetime and
 * the renewal count. It then writes a copy of the session row and its SessionLogAtt and SessionLog
 * child rows under a newly generated token, and deletes the old rows. On an expiry or renewal
 * failure it updates the old row instead. Errors collect in AV15Errors, and each later stage runs
 * only while that collection is empty. The response session is built in AV39Session and saved
 * through gamsavewebsessionsession.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Programs.genexussecuritycommon;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	public partial class gamsessionapi : GXProcedure
	{
		/// <summary>
		/// Relies on fields set up before it runs (AV13CacheRepository, AV43SessionPar,
		/// AV66SessionType, AV27Now, AV8CurrentURL and AV15Errors) and reports failures by adding
		/// to AV15Errors rather than throwing. returnInSub is cleared on entry so that only S193 or
		/// S161 can make this routine stop early.
		/// </summary>
		protected void S181( )
		{
			/* 'REFRESH TOKEN' Routine */
			returnInSub = false;
			// Tracing is on for any positive EnableTracing value and only writes status messages;
			// it never changes the flow.
			if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==Mode-RefreshToken ++++++");
				context.StatusMessage( "GAMTrace-RefreshToken received  Type:"+StringUtil.Str( AV66SessionType, 2, 0)+"  AppId:"+StringUtil.Str( AV43SessionPar.gxTpr_Applicationid, 12, 0));
			}
			// All three conditions are required: a refresh token that is not blank after
			// right-trimming, session type 3, and a nonzero application id. Any other request
			// skips the database work and gets error 101 in the else branch.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Refreshtoken)) && ( AV66SessionType == 3 ) && ( 0 != AV43SessionPar.gxTpr_Applicationid ) )
			{
				// The repository id and the old token are kept in AV fields because the A fields
				// are overwritten and restored several times before the final delete or update.
				AV35RepositoryId = AV13CacheRepository.gxTpr_Id;
				AV75SesRefreshToken = StringUtil.Trim( AV43SessionPar.gxTpr_Refreshtoken);
				AV109isRevokedSession = false;
				AV161isExpiredSession = false;
				AV110isDeleteSession = false;
				// Stays 0 unless cursor 1 yields a row, which is how the code tells apart "no
				// matching session" (error 101) from the other failures.
				AV165GXLvl390 = 0;
				/* Using cursor P000A3 */
				pr_default.execute(1, new Object[] {AV35RepositoryId, AV43SessionPar.gxTpr_Applicationid, AV75SesRefreshToken});
				// Status 101 marks an exhausted cursor. The loop ends with a break, so at most the
				// first matching session is processed.
				while ( (pr_default.getStatus(1) != 101) )
				{
					A1138SesJson = P000A3_A1138SesJson[0];
					n1138SesJson = P000A3_n1138SesJson[0];
					A1127SesExtToken3 = P000A3_A1127SesExtToken3[0];
					n1127SesExtToken3 = P000A3_n1127SesExtToken3[0];
					A93SesSharedData = P000A3_A93SesSharedData[0];
					A1030SesRefreshToken = P000A3_A1030SesRefreshToken[0];
					n1030SesRefreshToken = P000A3_n1030SesRefreshToken[0];
					A892SesAppTokenExp = P000A3_A892SesAppTokenExp[0];
					n892SesAppTokenExp = P000A3_n892SesAppTokenExp[0];
					A339SesLastURL = P000A3_A339SesLastURL[0];
					A287SesReload = P000A3_A287SesReload[0];
					A94SesEndDate = P000A3_A94SesEndDate[0];
					A87SesLastAcc = P000A3_A87SesLastAcc[0];
					A82SesSts = P000A3_A82SesSts[0];
					A276SesToken = P000A3_A276SesToken[0];
					A1139SesEndedByOtherLogin = P000A3_A1139SesEndedByOtherLogin[0];
					n1139SesEndedByOtherLogin = P000A3_n1139SesEndedByOtherLogin[0];
					A1152SesOTPExpire = P000A3_A1152SesOTPExpire[0];
					n1152SesOTPExpire = P000A3_n1152SesOTPExpire[0];
					A1150SesOTP = P000A3_A1150SesOTP[0];
					n1150SesOTP = P000A3_n1150SesOTP[0];
					A1151SesIdToken = P000A3_A1151SesIdToken[0];
					n1151SesIdToken = P000A3_n1151SesIdToken[0];
					A1129SesExtTokenRefresh = P000A3_A1129SesExtTokenRefresh[0];
					n1129SesExtTokenRefresh = P000A3_n1129SesExtTokenRefresh[0];
					A1128SesExtTokenExpires = P000A3_A1128SesExtTokenExpires[0];
					n1128SesExtTokenExpires = P000A3_n1128SesExtTokenExpires[0];
					A1085SesOauthScope = P000A3_A1085SesOauthScope[0];
					n1085SesOauthScope = P000A3_n1085SesOauthScope[0];
					A1084SesOauthTokenExpires = P000A3_A1084SesOauthTokenExpires[0];
					n1084SesOauthTokenExpires = P000A3_n1084SesOauthTokenExpires[0];
					A1083SesOauthTokenMaxRenew = P000A3_A1083SesOauthTokenMaxRenew[0];
					n1083SesOauthTokenMaxRenew = P000A3_n1083SesOauthTokenMaxRenew[0];
					A1093SesAutTypeName = P000A3_A1093SesAutTypeName[0];
					n1093SesAutTypeName = P000A3_n1093SesAutTypeName[0];
					A1067SesExtToken2 = P000A3_A1067SesExtToken2[0];
					n1067SesExtToken2 = P000A3_n1067SesExtToken2[0];
					A1043SesDeviceId = P000A3_A1043SesDeviceId[0];
					n1043SesDeviceId = P000A3_n1043SesDeviceId[0];
					A1031SesAppId = P000A3_A1031SesAppId[0];
					n1031SesAppId = P000A3_n1031SesAppId[0];
					A286UserGUID = P000A3_A286UserGUID[0];
					n286UserGUID = P000A3_n286UserGUID[0];
					A534SesExtToken = P000A3_A534SesExtToken[0];
					A502SesLogin = P000A3_A502SesLogin[0];
					A85BrwId = P000A3_A85BrwId[0];
					n85BrwId = P000A3_n85BrwId[0];
					A91SesLogDate = P000A3_A91SesLogDate[0];
					A90SesLogAtt = P000A3_A90SesLogAtt[0];
					A275SesTimeOut = P000A3_A275SesTimeOut[0];
					A86OpeSysId = P000A3_A86OpeSysId[0];
					n86OpeSysId = P000A3_n86OpeSysId[0];
					A84SesIPAdd = P000A3_A84SesIPAdd[0];
					A83SesURL = P000A3_A83SesURL[0];
					A259SesType = P000A3_A259SesType[0];
					A80SesDate = P000A3_A80SesDate[0];
					A1RepId = P000A3_A1RepId[0];
					// Saves the repository key so the restore steps after each write can put it
					// back.
					W1RepId = A1RepId;
					AV165GXLvl390 = 1;
					if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-RefreshToken For each OK -  Expire:"+context.localUtil.TToC( A892SesAppTokenExp, 10, 5, (short)(((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0)), 1, "/", ":", " "));
					}
					// Set as soon as a matching row is found, even if the checks below then fail.
					AV64doCommit = true;
					// The old token is needed after A276SesToken has been reused, to find the old
					// session for deletion or for the expired/revoked update.
					AV111SesToken = A276SesToken;
					new gamgetsecuritypolicy(context ).execute(  AV13CacheRepository,  A286UserGUID, out  AV38SecurityPolicy, out  AV15Errors) ;
					// A failed policy lookup does not block the refresh. Its errors are cleared so
					// later checks see an empty list, and the refresh-token lifetime falls back to
					// 43200.
					if ( AV15Errors.Count > 0 )
					{
						AV15Errors.Clear();
						AV38SecurityPolicy.gxTpr_Oauthrefreshtokenexpire = 43200;
					}
					// An unset expiry (DateTime.MinValue) counts as expired. Otherwise the stored
					// expiry plus 60 times the policy value, passed to TAdd, must not be earlier
					// than AV27Now.
					if ( ( DateTime.MinValue == A892SesAppTokenExp ) || ( DateTimeUtil.TAdd( A892SesAppTokenExp, 60*AV38SecurityPolicy.gxTpr_Oauthrefreshtokenexpire) < AV27Now ) )
					{
						AV14Error = new SdtErrorSDT(context);
						AV14Error.gxTpr_Code = 103;
						AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
						AV15Errors.Add(AV14Error, 0);
						AV161isExpiredSession = true;
					}
					else
					{
						AV72CntRefresh = 0;
						// A maximum of 0 or less means the session cannot be renewed, so it falls
						// to the else branch and gets error 103 with the revoked flag.
						if ( A1083SesOauthTokenMaxRenew > 0 )
						{
							// The renewal count is read from the first three characters of the
							// presented refresh token. For example, "004…" gives 4, and with a
							// maximum of 5 that passes and becomes 5. A later "005…" passes and
							// becomes 6, and "006…" fails with error 168.
							AV72CntRefresh = (short)(NumberUtil.Val( StringUtil.Substring( AV75SesRefreshToken, 1, 3), "."));
							if ( AV72CntRefresh > A1083SesOauthTokenMaxRenew )
							{
								AV14Error = new SdtErrorSDT(context);
								AV14Error.gxTpr_Code = 168;
								AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
								AV15Errors.Add(AV14Error, 0);
								AV109isRevokedSession = true;
							}
							else
							{
								AV72CntRefresh = (short)(AV72CntRefresh+1);
							}
						}
						else
						{
							AV14Error = new SdtErrorSDT(context);
							AV14Error.gxTpr_Code = 103;
							AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
							AV15Errors.Add(AV14Error, 0);
							AV109isRevokedSession = true;
						}
						// Only a session that passed both the lifetime and the renewal checks is
						// reissued.
						if ( AV15Errors.Count == 0 )
						{
							// If S193 asks to stop, cursor 1 is closed before returning so it is
							// not left open, and returnInSub stays set for the caller.
							S193( ) ;
							if (returnInSub) 
							{
								pr_default.close(1);
								returnInSub = true;
								if (true) return;
							}
							// Once the incremented count exceeds the maximum, no new refresh token
							// is issued. With a maximum of 5, a count of 6 returns an empty
							// refresh token, so this is the final renewal.
							if ( (AV72CntRefresh>A1083SesOauthTokenMaxRenew) || ( A1083SesOauthTokenMaxRenew == 0 ) )
							{
								AV39Session.gxTpr_Refreshtoken = "";
							}
							else
							{
								GXt_char1 = "";
								// The new refresh token is built from the incremented count, which
								// the next refresh call reads back from its first three
								// characters.
								new gamgeneraterefreshtoken(context ).execute(  AV13CacheRepository,  AV72CntRefresh, out  GXt_char1) ;
								AV39Session.gxTpr_Refreshtoken = GXt_char1;
							}
							// Marks that the old session and its child rows must be deleted once
							// the copy is written and no errors remain.
							AV110isDeleteSession = true;
							// AV27Now is passed by ref, so the last-access and expiry values
							// written below use whatever this call leaves in it.
							new gamgeneratetoken(context ).execute(  AV13CacheRepository,  115, ref  AV27Now, out  AV49Token) ;
							// Snapshot of every column of the old row. The A fields are
							// overwritten for the write and restored afterwards, because the
							// child-row cursors below must still be keyed by the old token.
							W1RepId = A1RepId;
							W276SesToken = A276SesToken;
							W502SesLogin = A502SesLogin;
							W80SesDate = A80SesDate;
							W82SesSts = A82SesSts;
							W259SesType = A259SesType;
							W83SesURL = A83SesURL;
							W84SesIPAdd = A84SesIPAdd;
							W1043SesDeviceId = A1043SesDeviceId;
							n1043SesDeviceId = false;
							W85BrwId = A85BrwId;
							n85BrwId = false;
							W86OpeSysId = A86OpeSysId;
							n86OpeSysId = false;
							W286UserGUID = A286UserGUID;
							n286UserGUID = false;
							W87SesLastAcc = A87SesLastAcc;
							W93SesSharedData = A93SesSharedData;
							W339SesLastURL = A339SesLastURL;
							W275SesTimeOut = A275SesTimeOut;
							W90SesLogAtt = A90SesLogAtt;
							W91SesLogDate = A91SesLogDate;
							W534SesExtToken = A534SesExtToken;
							W1067SesExtToken2 = A1067SesExtToken2;
							n1067SesExtToken2 = false;
							W1030SesRefreshToken = A1030SesRefreshToken;
							n1030SesRefreshToken = false;
							W892SesAppTokenExp = A892SesAppTokenExp;
							n892SesAppTokenExp = false;
							W1083SesOauthTokenMaxRenew = A1083SesOauthTokenMaxRenew;
							n1083SesOauthTokenMaxRenew = false;
							W1084SesOauthTokenExpires = A1084SesOauthTokenExpires;
							n1084SesOauthTokenExpires = false;
							W1031SesAppId = A1031SesAppId;
							n1031SesAppId = false;
							W1085SesOauthScope = A1085SesOauthScope;
							n1085SesOauthScope = false;
							W287SesReload = A287SesReload;
							W94SesEndDate = A94SesEndDate;
							// The copy keeps the old row's values except for the new token, status
							// "A", last access, last URL, refresh token, token expiry, the reload
							// flag and a cleared end date.
							A276SesToken = AV49Token;
							A82SesSts = "A";
							n1043SesDeviceId = false;
							n85BrwId = false;
							n86OpeSysId = false;
							n286UserGUID = false;
							A87SesLastAcc = AV27Now;
							A339SesLastURL = StringUtil.Trim( AV8CurrentURL);
							n1067SesExtToken2 = false;
							A1030SesRefreshToken = StringUtil.Trim( AV39Session.gxTpr_Refreshtoken);
							n1030SesRefreshToken = false;
							// The new access-token expiry is AV27Now plus 60 times the session's
							// stored OAuth token-expire value, passed to TAdd.
							A892SesAppTokenExp = DateTimeUtil.TAdd( AV27Now, 60*A1084SesOauthTokenExpires);
							n892SesAppTokenExp = false;
							n1083SesOauthTokenMaxRenew = false;
							n1084SesOauthTokenExpires = false;
							n1031SesAppId = false;
							n1085SesOauthScope = false;
							A287SesReload = false;
							A94SesEndDate = DateTime.MinValue;
							// The stored session JSON supplies the initial properties and the SSO
							// REST token that decides which external-token generator is used
							// below.
							AV135GAMSessionJSON_SDT.FromJSonString(A1138SesJson, null);
							AV39Session.gxTpr_Token = StringUtil.Trim( A276SesToken);
							AV39Session.gxTpr_Date = A80SesDate;
							AV39Session.gxTpr_Type = A259SesType;
							AV39Session.gxTpr_Status = A82SesSts;
							AV39Session.gxTpr_Initialurl = StringUtil.Trim( A83SesURL);
							AV39Session.gxTpr_Initialipaddress = StringUtil.Trim( A84SesIPAdd);
							AV39Session.gxTpr_Initialdeviceid = StringUtil.Trim( A1043SesDeviceId);
							AV39Session.gxTpr_Initialproperties = AV135GAMSessionJSON_SDT.gxTpr_Initialproperties;
							AV39Session.gxTpr_Browserid = A85BrwId;
							AV39Session.gxTpr_Operatingsystemid = A86OpeSysId;
							AV39Session.gxTpr_Loginretrycount = A90SesLogAtt;
							AV39Session.gxTpr_Logindate = A91SesLogDate;
							AV39Session.gxTpr_Securitypolicy.gxTpr_Websessiontimeout = A275SesTimeOut;
							AV39Session.gxTpr_Authenticatedlogin = StringUtil.Trim( A502SesLogin);
							AV39Session.gxTpr_Authenticationtypename = StringUtil.Trim( A1093SesAutTypeName);
							GXt_char1 = AV39Session.gxTpr_Authenticationtypename;
							// The authentication type name goes in and comes back by ref, so the
							// session may carry a different name than the one stored in the row.
							new gamvalidrepositoryauthenticationtype(context ).execute(  AV13CacheRepository,  true, out  AV154MasterAuthRepositoryGUID, ref  GXt_char1, out  AV113AuthenticationType, out  AV117isValidAuthType) ;
							AV39Session.gxTpr_Authenticationtypename = GXt_char1;
							AV39Session.gxTpr_Authenticationtype = AV113AuthenticationType.gxTpr_Type;
							AV39Session.gxTpr_Parenttoken = StringUtil.Trim( A534SesExtToken);
							new gamexternaltokencompose(context ).execute(  A1067SesExtToken2,  A1127SesExtToken3, out  GXt_char1) ;
							AV39Session.gxTpr_Externaltoken = GXt_char1;
							AV39Session.gxTpr_Externalexpires = A1128SesExtTokenExpires;
							AV39Session.gxTpr_Externalrefreshtoken = StringUtil.Trim( A1129SesExtTokenRefresh);
							AV39Session.gxTpr_Idtoken = A1151SesIdToken;
							// When the stored JSON has an SSO REST token, the server generator
							// builds the token from the new and parent tokens. Otherwise the
							// client generator builds it from the composed external token.
							if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV135GAMSessionJSON_SDT.gxTpr_Tokenssorest)) )
							{
								new gamgenerateexternaltokenssorestserver(context ).execute(  AV13CacheRepository,  AV39Session.gxTpr_Token,  AV39Session.gxTpr_Parenttoken,  AV135GAMSessionJSON_SDT.gxTpr_Tokenssorest, out  GXt_char1) ;
								AV39Session.gxTpr_Ssoresttoken = GXt_char1;
							}
							else
							{
								new gamgenerateexternaltokenssorestclient(context ).execute(  AV13CacheRepository,  AV39Session.gxTpr_Externaltoken, out  GXt_char1) ;
								AV39Session.gxTpr_Ssoresttoken = GXt_char1;
							}
							AV39Session.gxTpr_Refreshtoken = StringUtil.Trim( A1030SesRefreshToken);
							AV39Session.gxTpr_Applicationid = A1031SesAppId;
							AV39Session.gxTpr_Scope = StringUtil.Trim( A1085SesOauthScope);
							AV39Session.gxTpr_Expires = A892SesAppTokenExp;
							AV39Session.gxTpr_Securitypolicy.gxTpr_Oauthtokenmaximumrenovations = A1083SesOauthTokenMaxRenew;
							AV39Session.gxTpr_Securitypolicy.gxTpr_Oauthtokenexpire = A1084SesOauthTokenExpires;
							AV39Session.gxTpr_Ended = A94SesEndDate;
							// The session counts as ended when its end date (just reset for the
							// new row) is set.
							if ( DateTime.MinValue != A94SesEndDate )
							{
								AV39Session.gxTpr_Isended = true;
							}
							else
							{
								AV39Session.gxTpr_Isended = false;
							}
							AV39Session.gxTpr_Lastaccess = A87SesLastAcc;
							AV39Session.gxTpr_Lasturl = StringUtil.Trim( A339SesLastURL);
							// Both last-access fields get the same timestamp, and SessionInDB
							// marks the session as already stored.
							AV39Session.gxTpr_Lastaccessdb = A87SesLastAcc;
							AV39Session.gxTpr_Sessionindb = true;
							AV54UserGUID = StringUtil.Trim( A286UserGUID);
							// Writes the session row under the new token with the values set
							// above. Cursor status 1 afterwards is reported through Gx_err and
							// GXM_noupdate, but processing continues either way.
							pr_default.execute(2, new Object[] {A1RepId, A276SesToken, A80SesDate, A82SesSts, A259SesType, A83SesURL, A84SesIPAdd, n86OpeSysId, A86OpeSysId, A87SesLastAcc, A275SesTimeOut, A90SesLogAtt, A91SesLogDate, A93SesSharedData, A94SesEndDate, A287SesReload, n85BrwId, A85BrwId, A339SesLastURL, A502SesLogin, A534SesExtToken, n286UserGUID, A286UserGUID, n892SesAppTokenExp, A892SesAppTokenExp, n1030SesRefreshToken, A1030SesRefreshToken, n1031SesAppId, A1031SesAppId, n1043SesDeviceId, A1043SesDeviceId, n1067SesExtToken2, A1067SesExtToken2, n1093SesAutTypeName, A1093SesAutTypeName, n1083SesOauthTokenMaxRenew, A1083SesOauthTokenMaxRenew, n1084SesOauthTokenExpires, A1084SesOauthTokenExpires, n1085SesOauthScope, A1085SesOauthScope, n1127SesExtToken3, A1127SesExtToken3, n1128SesExtTokenExpires, A1128SesExtTokenExpires, n1129SesExtTokenRefresh, A1129SesExtTokenRefresh, n1138SesJson, A1138SesJson, n1151SesIdToken, A1151SesIdToken, n1150SesOTP, A1150SesOTP, n1152SesOTPExpire, A1152SesOTPExpire, n1139SesEndedByOtherLogin, A1139SesEndedByOtherLogin});
							pr_default.close(2);
							// Tells the smart cache that the Session table changed, so cached
							// reads of it are refreshed.
							pr_default.SmartCacheProvider.SetUpdated("Session") ;
							if ( (pr_default.getStatus(2) == 1) )
							{
								context.Gx_err = 1;
								Gx_emsg = context.GetMessage( "GXM_noupdate", "");
							}
							else
							{
								context.Gx_err = 0;
								Gx_emsg = "";
							}
							// Restores the old row's values, so A276SesToken again holds the old
							// token for the child-row cursors and for the final delete.
							A1RepId = W1RepId;
							A276SesToken = W276SesToken;
							A502SesLogin = W502SesLogin;
							A80SesDate = W80SesDate;
							A82SesSts = W82SesSts;
							A259SesType = W259SesType;
							A83SesURL = W83SesURL;
							A84SesIPAdd = W84SesIPAdd;
							A1043SesDeviceId = W1043SesDeviceId;
							n1043SesDeviceId = false;
							A85BrwId = W85BrwId;
							n85BrwId = false;
							A86OpeSysId = W86OpeSysId;
							n86OpeSysId = false;
							A286UserGUID = W286UserGUID;
							n286UserGUID = false;
							A87SesLastAcc = W87SesLastAcc;
							A93SesSharedData = W93SesSharedData;
							A339SesLastURL = W339SesLastURL;
							A275SesTimeOut = W275SesTimeOut;
							A90SesLogAtt = W90SesLogAtt;
							A91SesLogDate = W91SesLogDate;
							A534SesExtToken = W534SesExtToken;
							A1067SesExtToken2 = W1067SesExtToken2;
							n1067SesExtToken2 = false;
							A1030SesRefreshToken = W1030SesRefreshToken;
							n1030SesRefreshToken = false;
							A892SesAppTokenExp = W892SesAppTokenExp;
							n892SesAppTokenExp = false;
							A1083SesOauthTokenMaxRenew = W1083SesOauthTokenMaxRenew;
							n1083SesOauthTokenMaxRenew = false;
							A1084SesOauthTokenExpires = W1084SesOauthTokenExpires;
							n1084SesOauthTokenExpires = false;
							A1031SesAppId = W1031SesAppId;
							n1031SesAppId = false;
							A1085SesOauthScope = W1085SesOauthScope;
							n1085SesOauthScope = false;
							A287SesReload = W287SesReload;
							A94SesEndDate = W94SesEndDate;
							// A session whose trimmed user GUID equals the repository's anonymous
							// user GUID is flagged anonymous.
							if ( StringUtil.StrCmp(AV54UserGUID, AV13CacheRepository.gxTpr_Anonymoususerguid) == 0 )
							{
								AV39Session.gxTpr_Isanonymous = true;
							}
							else
							{
								AV39Session.gxTpr_Isanonymous = false;
							}
							/* Using cursor P000A5 */
							pr_default.execute(3, new Object[] {A1RepId, A276SesToken});
							while ( (pr_default.getStatus(3) != 101) )
							{
								A96SesAttQtyLog = P000A5_A96SesAttQtyLog[0];
								A95SesAttUserLog = P000A5_A95SesAttUserLog[0];
								W1RepId = A1RepId;
								W276SesToken = A276SesToken;
								W1RepId = A1RepId;
								W276SesToken = A276SesToken;
								W95SesAttUserLog = A95SesAttUserLog;
								W96SesAttQtyLog = A96SesAttQtyLog;
								// The token is switched only for the write and restored
								// afterwards, so readNext continues on the old session's rows.
								A276SesToken = AV49Token;
								pr_default.execute(4, new Object[] {A1RepId, A276SesToken, A95SesAttUserLog, A96SesAttQtyLog});
								pr_default.close(4);
								pr_default.SmartCacheProvider.SetUpdated("SessionLogAtt") ;
								if ( (pr_default.getStatus(4) == 1) )
								{
									context.Gx_err = 1;
									Gx_emsg = context.GetMessage( "GXM_noupdate", "");
								}
								else
								{
									context.Gx_err = 0;
									Gx_emsg = "";
								}
								A1RepId = W1RepId;
								A276SesToken = W276SesToken;
								A95SesAttUserLog = W95SesAttUserLog;
								A96SesAttQtyLog = W96SesAttQtyLog;
								A1RepId = W1RepId;
								A276SesToken = W276SesToken;
								pr_default.readNext(3);
							}
							pr_default.close(3);
							/* Using cursor P000A7 */
							pr_default.execute(5, new Object[] {A1RepId, A276SesToken});
							while ( (pr_default.getStatus(5) != 101) )
							{
								A1119SesLogDetail = P000A7_A1119SesLogDetail[0];
								n1119SesLogDetail = P000A7_n1119SesLogDetail[0];
								A1118SesLogType = P000A7_A1118SesLogType[0];
								A1122SesLogDateTime = P000A7_A1122SesLogDateTime[0];
								A1114SesLogGuid = P000A7_A1114SesLogGuid[0];
								W1RepId = A1RepId;
								W276SesToken = A276SesToken;
								W1RepId = A1RepId;
								W276SesToken = A276SesToken;
								W1114SesLogGuid = A1114SesLogGuid;
								W1122SesLogDateTime = A1122SesLogDateTime;
								W1118SesLogType = A1118SesLogType;
								W1119SesLogDetail = A1119SesLogDetail;
								n1119SesLogDetail = false;
								A276SesToken = AV49Token;
								n1119SesLogDetail = false;
								pr_default.execute(6, new Object[] {A1RepId, A276SesToken, A1114SesLogGuid, A1122SesLogDateTime, A1118SesLogType, n1119SesLogDetail, A1119SesLogDetail});
								pr_default.close(6);
								pr_default.SmartCacheProvider.SetUpdated("SessionLog") ;
								if ( (pr_default.getStatus(6) == 1) )
								{
									context.Gx_err = 1;
									Gx_emsg = context.GetMessage( "GXM_noupdate", "");
								}
								else
								{
									context.Gx_err = 0;
									Gx_emsg = "";
								}
								A1RepId = W1RepId;
								A276SesToken = W276SesToken;
								A1114SesLogGuid = W1114SesLogGuid;
								A1122SesLogDateTime = W1122SesLogDateTime;
								A1118SesLogType = W1118SesLogType;
								A1119SesLogDetail = W1119SesLogDetail;
								n1119SesLogDetail = false;
								A1RepId = W1RepId;
								A276SesToken = W276SesToken;
								pr_default.readNext(5);
							}
							pr_default.close(5);
						}
					}
					break;
				}
				pr_default.close(1);
				// No stored session matched the repository, application and refresh token, which
				// gives the same error 101 as an invalid request.
				if ( AV165GXLvl390 == 0 )
				{
					AV14Error = new SdtErrorSDT(context);
					AV14Error.gxTpr_Code = 101;
					AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
					AV15Errors.Add(AV14Error, 0);
				}
				if ( AV15Errors.Count == 0 )
				{
					// Removes the old session once its copy exists: first its SessionLogAtt rows,
					// then its SessionLog rows, then the session row itself, all found by the old
					// token. The break limits this to the first match.
					if ( AV110isDeleteSession )
					{
						AV163Sessions_1_repositoryid = AV35RepositoryId;
						AV164Sessions_2_token = AV111SesToken;
						/* Using cursor P000A9 */
						pr_default.execute(7, new Object[] {AV163Sessions_1_repositoryid, AV164Sessions_2_token});
						while ( (pr_default.getStatus(7) != 101) )
						{
							A276SesToken = P000A9_A276SesToken[0];
							A1RepId = P000A9_A1RepId[0];
							pr_default.execute(8, new Object[] {A1RepId, A276SesToken});
							pr_default.close(8);
							pr_default.SmartCacheProvider.SetUpdated("SessionLogAtt") ;
							pr_default.execute(9, new Object[] {A1RepId, A276SesToken});
							pr_default.close(9);
							pr_default.SmartCacheProvider.SetUpdated("SessionLog") ;
							pr_default.execute(10, new Object[] {A1RepId, A276SesToken});
							pr_default.close(10);
							pr_default.SmartCacheProvider.SetUpdated("Session") ;
							break;
						}
						pr_default.close(7);
					}
					// S161 runs before the web session is saved. If it asks to stop, the save is
					// skipped.
					S161( ) ;
					if (returnInSub) return;
					// AV15Errors is an out argument here, so after this call it holds only the
					// errors reported by the save.
					new gamsavewebsessionsession(context ).execute(  AV13CacheRepository,  AV137isSaveWebSession,  AV39Session, out  AV15Errors) ;
				}
				else
				{
					// An expired session is checked before a revoked one. Each failure updates the
					// old session row through its own cursor, passing AV27Now twice along with the
					// repository id and old token.
					if ( AV161isExpiredSession )
					{
						AV163Sessions_1_repositoryid = AV35RepositoryId;
						AV164Sessions_2_token = AV111SesToken;
						n1030SesRefreshToken = false;
						pr_default.execute(11, new Object[] {AV27Now, AV27Now, AV163Sessions_1_repositoryid, AV164Sessions_2_token});
						pr_default.close(11);
						pr_default.SmartCacheProvider.SetUpdated("Session") ;
					}
					else
					{
						if ( AV109isRevokedSession )
						{
							AV163Sessions_1_repositoryid = AV35RepositoryId;
							AV164Sessions_2_token = AV111SesToken;
							n1030SesRefreshToken = false;
							pr_default.execute(12, new Object[] {AV27Now, AV27Now, AV163Sessions_1_repositoryid, AV164Sessions_2_token});
							pr_default.close(12);
							pr_default.SmartCacheProvider.SetUpdated("Session") ;
						}
					}
				}
			}
			else
			{
				// Reached when the refresh token is blank, the session type is not 3 or the
				// application id is 0. No database access happens in this case.
				AV14Error = new SdtErrorSDT(context);
				AV14Error.gxTpr_Code = 101;
				AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
				AV15Errors.Add(AV14Error, 0);
			}
		}
	}
}
