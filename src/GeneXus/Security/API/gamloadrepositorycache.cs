/*
 * Builds a cache object for one repository, looked up by its GUID, and leaves it in
 * AV12CacheRepository with any errors in AV15Errors. The main repository row is read first; if
 * none matches, the object is replaced by a fresh one and error code 2 is recorded. Otherwise a
 * few settings are normalized and subroutines run that may end the procedure early. Then the
 * repository's property rows are read: known ids with token "*" fill typed fields, and the rest
 * are kept in a generic list. The key derived from the main row decrypts the stored mail password,
 * so the main row must be read before the properties; fixed defaults and optional trace output
 * come last.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Programs.genexussecuritycommon;
namespace GeneXus.Security.API
{
	public partial class gamloadrepositorycache : GXProcedure
	{
		/// <summary>
		/// Every exit path calls cleanup() before returning: the three early returns after the
		/// subroutines and the normal end alike, so any new exit should do the same.
		/// </summary>
		protected override void ExecutePrivate()
		{
			// The environment log level is read first so that, together with the repository's own
			// EnableTracing property, it can gate the trace messages written after the properties
			// load and at the end.
			new getenvironmentloglevel(context ).execute( out  AV51EnvironmentLogLevel) ;
			// AV52GXLvl2 records whether cursor 0 returned a row; it stays 0 when the GUID matches
			// nothing, which selects the not-found branch below.
			AV52GXLvl2 = 0;
			/* Using cursor P00CL2 */
			pr_default.execute(0, new Object[] {AV30RepositoryGUID});
			// Status 101 marks the end of the result set. The body ends with an unconditional
			// break, so only the first matching row is copied, even if several rows share the
			// GUID.
			while ( (pr_default.getStatus(0) != 101) )
			{
				// Column values are copied from the cursor buffers at index 0 into the A-prefixed
				// fields; the n-prefixed fields receive the null indicators of the nullable
				// columns.
				A285RepGUID = P00CL2_A285RepGUID[0];
				A200RepVer = P00CL2_A200RepVer[0];
				A201RepUpg = P00CL2_A201RepUpg[0];
				A1RepId = P00CL2_A1RepId[0];
				A438RepNameSpace = P00CL2_A438RepNameSpace[0];
				A446RepName = P00CL2_A446RepName[0];
				A225RepDsc = P00CL2_A225RepDsc[0];
				n225RepDsc = P00CL2_n225RepDsc[0];
				A202RepDefAutTypeName = P00CL2_A202RepDefAutTypeName[0];
				n202RepDefAutTypeName = P00CL2_n202RepDefAutTypeName[0];
				A993RepUserIdentification = P00CL2_A993RepUserIdentification[0];
				A723RepUserTimeToUnblock = P00CL2_A723RepUserTimeToUnblock[0];
				A738RepUserEmailUnique = P00CL2_A738RepUserEmailUnique[0];
				A908RepAllowOauthAccess = P00CL2_A908RepAllowOauthAccess[0];
				A206RepGenAud = P00CL2_A206RepGenAud[0];
				A282RepGenSesSta = P00CL2_A282RepGenSesSta[0];
				A204RepUserActType = P00CL2_A204RepUserActType[0];
				A205RepUserActTimeOut = P00CL2_A205RepUserActTimeOut[0];
				A308RepUserRemMeType = P00CL2_A308RepUserRemMeType[0];
				A280RepUserRemMeTimeOut = P00CL2_A280RepUserRemMeTimeOut[0];
				A501RepUserRecPwdKeyTimeOut = P00CL2_A501RepUserRecPwdKeyTimeOut[0];
				A284RepUserChrMinLog = P00CL2_A284RepUserChrMinLog[0];
				A547RepUserAttLogLockUser = P00CL2_A547RepUserAttLogLockUser[0];
				A548RepUserAttLogLockSession = P00CL2_A548RepUserAttLogLockSession[0];
				A1038RepUserSessionCacheTimeout = P00CL2_A1038RepUserSessionCacheTimeout[0];
				A722RepUserEmailSecAdm = P00CL2_A722RepUserEmailSecAdm[0];
				n722RepUserEmailSecAdm = P00CL2_n722RepUserEmailSecAdm[0];
				A288RepCanRegUser = P00CL2_A288RepCanRegUser[0];
				A309RepGiveAnoSes = P00CL2_A309RepGiveAnoSes[0];
				A994RepKeepSesOnlyOriIP = P00CL2_A994RepKeepSesOnlyOriIP[0];
				A366RepAnoUserGUID = P00CL2_A366RepAnoUserGUID[0];
				n366RepAnoUserGUID = P00CL2_n366RepAnoUserGUID[0];
				A367RepDefRoleId = P00CL2_A367RepDefRoleId[0];
				n367RepDefRoleId = P00CL2_n367RepDefRoleId[0];
				A208RepDefSecPolId = P00CL2_A208RepDefSecPolId[0];
				n208RepDefSecPolId = P00CL2_n208RepDefSecPolId[0];
				A519RepUserReqPwd = P00CL2_A519RepUserReqPwd[0];
				A520RepUserReqEmail = P00CL2_A520RepUserReqEmail[0];
				A521RepUserReqFirstName = P00CL2_A521RepUserReqFirstName[0];
				A522RepUserReqLastName = P00CL2_A522RepUserReqLastName[0];
				A523RepUserReqBir = P00CL2_A523RepUserReqBir[0];
				A524RepUserReqGen = P00CL2_A524RepUserReqGen[0];
				A525RepUserReqPhone = P00CL2_A525RepUserReqPhone[0];
				A526RepUserReqAddress = P00CL2_A526RepUserReqAddress[0];
				A527RepUserReqCity = P00CL2_A527RepUserReqCity[0];
				A528RepUserReqState = P00CL2_A528RepUserReqState[0];
				A529RepUserReqCountry = P00CL2_A529RepUserReqCountry[0];
				A530RepUserReqPostCode = P00CL2_A530RepUserReqPostCode[0];
				A531RepUserReqLng = P00CL2_A531RepUserReqLng[0];
				A532RepUserReqTimeZone = P00CL2_A532RepUserReqTimeZone[0];
				A533RepUserReqPhoto = P00CL2_A533RepUserReqPhoto[0];
				// Setting the flag as soon as a row is seen is what keeps the not-found branch
				// from running.
				AV52GXLvl2 = 1;
				// The repository key is derived from the row's RepVer and RepUpg values and stored
				// in Key. The property loop later passes Key to Decrypt64 for the mail password,
				// so this step must come before cursor 1 is read.
				new gamreturnrepositorykey(context ).execute( "", A200RepVer, "", A201RepUpg, out  AV28Repkey) ;
				// String columns are trimmed as they are copied, so surrounding blanks from the
				// stored values do not reach the cache object or the exact string comparisons made
				// later.
				AV12CacheRepository.gxTpr_Key = StringUtil.Trim( AV28Repkey);
				AV12CacheRepository.gxTpr_Id = A1RepId;
				AV12CacheRepository.gxTpr_Guid = StringUtil.Trim( A285RepGUID);
				AV12CacheRepository.gxTpr_Namespace = StringUtil.Trim( A438RepNameSpace);
				AV12CacheRepository.gxTpr_Name = StringUtil.Trim( A446RepName);
				AV12CacheRepository.gxTpr_Description = StringUtil.Trim( A225RepDsc);
				// The default authentication type name is lower-cased as well as trimmed, so a
				// stored "Local " becomes "local".
				AV12CacheRepository.gxTpr_Defaultauthenticationtypename = StringUtil.Trim( StringUtil.Lower( A202RepDefAutTypeName));
				// Numeric and boolean columns are copied unchanged; range checks for some of them
				// follow once the row has been read.
				AV12CacheRepository.gxTpr_Useridentification = A993RepUserIdentification;
				AV12CacheRepository.gxTpr_Gamunblockusertimeout = A723RepUserTimeToUnblock;
				AV12CacheRepository.gxTpr_Useremailisunique = A738RepUserEmailUnique;
				AV12CacheRepository.gxTpr_Allowoauthaccess = A908RepAllowOauthAccess;
				AV12CacheRepository.gxTpr_Generateauditory = StringUtil.Trim( A206RepGenAud);
				AV12CacheRepository.gxTpr_Generatesessionstatistics = StringUtil.Trim( A282RepGenSesSta);
				AV12CacheRepository.gxTpr_Useractivationmethod = A204RepUserActType;
				AV12CacheRepository.gxTpr_Userautomaticactivationtimeout = A205RepUserActTimeOut;
				// Trimming here keeps surrounding blanks from defeating the exact match against
				// the four allowed values further down.
				AV12CacheRepository.gxTpr_Userremembermetype = StringUtil.Trim( A308RepUserRemMeType);
				AV12CacheRepository.gxTpr_Userremembermetimeout = A280RepUserRemMeTimeOut;
				AV12CacheRepository.gxTpr_Userrecoverypasswordkeytimeout = A501RepUserRecPwdKeyTimeOut;
				AV12CacheRepository.gxTpr_Minimumamountcharactersinlogin = A284RepUserChrMinLog;
				AV12CacheRepository.gxTpr_Loginattemptstolockuser = A547RepUserAttLogLockUser;
				AV12CacheRepository.gxTpr_Loginattemptstolocksession = A548RepUserAttLogLockSession;
				AV12CacheRepository.gxTpr_Usersessioncachetimeout = A1038RepUserSessionCacheTimeout;
				AV12CacheRepository.gxTpr_Securityadministratoremail = StringUtil.Trim( A722RepUserEmailSecAdm);
				AV12CacheRepository.gxTpr_Canregisterusers = A288RepCanRegUser;
				AV12CacheRepository.gxTpr_Giveanonymoussession = A309RepGiveAnoSes;
				AV12CacheRepository.gxTpr_Sessionexpiresonipchange = A994RepKeepSesOnlyOriIP;
				AV12CacheRepository.gxTpr_Anonymoususerguid = StringUtil.Trim( A366RepAnoUserGUID);
				AV12CacheRepository.gxTpr_Defaultroleid = A367RepDefRoleId;
				AV12CacheRepository.gxTpr_Defaultsecuritypolicyid = A208RepDefSecPolId;
				AV12CacheRepository.gxTpr_Requiredpassword = A519RepUserReqPwd;
				AV12CacheRepository.gxTpr_Requiredemail = A520RepUserReqEmail;
				AV12CacheRepository.gxTpr_Requiredfirstname = A521RepUserReqFirstName;
				AV12CacheRepository.gxTpr_Requiredlastname = A522RepUserReqLastName;
				AV12CacheRepository.gxTpr_Requiredbirthday = A523RepUserReqBir;
				AV12CacheRepository.gxTpr_Requiredgender = A524RepUserReqGen;
				AV12CacheRepository.gxTpr_Requiredphone = A525RepUserReqPhone;
				AV12CacheRepository.gxTpr_Requiredaddress = A526RepUserReqAddress;
				AV12CacheRepository.gxTpr_Requiredcity = A527RepUserReqCity;
				AV12CacheRepository.gxTpr_Requiredstate = A528RepUserReqState;
				AV12CacheRepository.gxTpr_Requiredcountry = A529RepUserReqCountry;
				AV12CacheRepository.gxTpr_Requiredpostcode = A530RepUserReqPostCode;
				AV12CacheRepository.gxTpr_Requiredlanguage = A531RepUserReqLng;
				AV12CacheRepository.gxTpr_Requiredtimezone = A532RepUserReqTimeZone;
				AV12CacheRepository.gxTpr_Requiredphoto = A533RepUserReqPhoto;
				/* Exiting from a For First loop. */
				if (true) break;
			}
			// Cursor 0 is closed whether or not a row was found, before the result is evaluated.
			pr_default.close(0);
			// When no row matched, the cache object is replaced by a new instance and an error is
			// added, so callers get an empty repository plus one error rather than partial data.
			if ( AV52GXLvl2 == 0 )
			{
				AV12CacheRepository = new SdtCacheRepository(context);
				AV14Error = new SdtErrorSDT(context);
				AV14Error.gxTpr_Code = 2;
				// The message text comes from the error-message domain for code 2. The requested
				// GUID fills the first placeholder, and the remaining eight arguments are empty
				// strings.
				AV14Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code), AV30RepositoryGUID, "", "", "", "", "", "", "", "");
				AV15Errors.Add(AV14Error, 0);
			}
			// Any error in AV15Errors, the not-found error included, skips normalization, the
			// subroutines, the property load and the save. The defaults applied after this block
			// still run.
			if ( AV15Errors.Count == 0 )
			{
				// Only "None", "Auth", "Login" and "Both" are accepted; any other stored value,
				// such as an empty string or "always", is replaced by "None".
				if ( ! ( ( StringUtil.StrCmp(AV12CacheRepository.gxTpr_Userremembermetype, "None") == 0 ) || ( StringUtil.StrCmp(AV12CacheRepository.gxTpr_Userremembermetype, "Auth") == 0 ) || ( StringUtil.StrCmp(AV12CacheRepository.gxTpr_Userremembermetype, "Login") == 0 ) || ( StringUtil.StrCmp(AV12CacheRepository.gxTpr_Userremembermetype, "Both") == 0 ) ) )
				{
					AV12CacheRepository.gxTpr_Userremembermetype = "None";
				}
				// A remember-me timeout of zero or less falls back to 30: a stored 0 becomes 30,
				// while 45 is kept.
				if ( ! ( AV12CacheRepository.gxTpr_Userremembermetimeout > 0 ) )
				{
					AV12CacheRepository.gxTpr_Userremembermetimeout = 30;
				}
				// Likewise, a minimum login length of 0 or less becomes 2.
				if ( ! ( AV12CacheRepository.gxTpr_Minimumamountcharactersinlogin > 0 ) )
				{
					AV12CacheRepository.gxTpr_Minimumamountcharactersinlogin = 2;
				}
				/* Execute user subroutine: 'CHECKPARAMETERS' */
				S131 ();
				// If the subroutine sets returnInSub, the procedure cleans up and returns at once.
				// The object keeps what has been filled so far, without properties, save or the
				// final defaults.
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				// These five settings are reset before the property rows are read. A repository
				// with no matching row for them ends with timeout 0, tracing 0 and the three flags
				// false, not with whatever the object held before.
				AV12CacheRepository.gxTpr_Cachetimeout = 0;
				AV12CacheRepository.gxTpr_Enablessorestaccessforundefinedclientids = false;
				AV12CacheRepository.gxTpr_Canbedeletedbyanyuser = false;
				AV12CacheRepository.gxTpr_Enableworkingasgammanagerrepository = false;
				AV12CacheRepository.gxTpr_Enabletracing = 0;
				/* Using cursor P00CL3 */
				pr_default.execute(1, new Object[] {AV12CacheRepository.gxTpr_Id});
				while ( (pr_default.getStatus(1) != 101) )
				{
					A1RepId = P00CL3_A1RepId[0];
					A700RepPropToken = P00CL3_A700RepPropToken[0];
					A226RepPropId = P00CL3_A226RepPropId[0];
					A227RepPropVal = P00CL3_A227RepPropVal[0];
					n227RepPropVal = P00CL3_n227RepPropVal[0];
					// Most branches require the token "*" as well as the id. A row with such an id
					// but another token matches no branch, falls through to the final else and is
					// kept as a generic property.
					if ( ( StringUtil.StrCmp(A226RepPropId, "IntegratedSecurityByDomainEnable") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						// Boolean properties follow one rule: a trimmed "1" or a trimmed,
						// lower-cased "true" sets the flag, so " TRUE " counts. Any other value,
						// such as "0" or "yes", leaves the flag as it was instead of setting it
						// false.
						if ( ( StringUtil.StrCmp(StringUtil.Trim( A227RepPropVal), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A227RepPropVal)), "true") == 0 ) )
						{
							AV12CacheRepository.gxTpr_Integratedsecuritybydomainenable = true;
						}
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "IntegratedSecurityByDomainMode") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						// String properties are stored trimmed. Rows are applied in cursor order,
						// so a later row with the same id and token overwrites an earlier one.
						AV12CacheRepository.gxTpr_Integratedsecuritybydomainmode = StringUtil.Trim( A227RepPropVal);
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "IntegratedSecurityByDomainName") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						AV12CacheRepository.gxTpr_Integratedsecuritybydomainname = StringUtil.Trim( A227RepPropVal);
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "IntegratedSecurityByDomainJWTSecret") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						AV12CacheRepository.gxTpr_Integratedsecuritybydomainjwtsecret = StringUtil.Trim( A227RepPropVal);
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "IntegratedSecurityByDomainEncryptionKey") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						AV12CacheRepository.gxTpr_Integratedsecuritybydomainencryptionkey = StringUtil.Trim( A227RepPropVal);
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "ApplicationsListGroupBy") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						// Numeric properties are parsed with "." as the decimal separator and then
						// cast to the field's integer type, which drops any fraction, so "15.7"
						// yields 15.
						AV12CacheRepository.gxTpr_Applicationslistgroupby = (short)(Math.Round(NumberUtil.Val( A227RepPropVal, "."), 18, MidpointRounding.ToEven));
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "GAMRemoteLogoutBehavior") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						AV12CacheRepository.gxTpr_Gamremotelogoutbehavior = StringUtil.Trim( A227RepPropVal);
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "CacheTimeout") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						// CacheTimeout was reset to 0 above, so it stays 0 unless this row is
						// present.
						AV12CacheRepository.gxTpr_Cachetimeout = (int)(Math.Round(NumberUtil.Val( A227RepPropVal, "."), 18, MidpointRounding.ToEven));
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "TimeoutToResetCountFailedOAuthLogins") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						AV12CacheRepository.gxTpr_Timeouttoresetcountfailedoauthlogins = (int)(Math.Round(NumberUtil.Val( A227RepPropVal, "."), 18, MidpointRounding.ToEven));
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "TimeoutToCompleteRequiredUserDataAfterLogin") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						AV12CacheRepository.gxTpr_Timeouttocompleterequireduserdataafterlogin = (int)(Math.Round(NumberUtil.Val( A227RepPropVal, "."), 18, MidpointRounding.ToEven));
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "TimeoutForUserChangePasswordAfterLogin") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						AV12CacheRepository.gxTpr_Timeoutforuserchangepasswordafterlogin = (int)(Math.Round(NumberUtil.Val( A227RepPropVal, "."), 18, MidpointRounding.ToEven));
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "TimeoutToFinishOAuthAuthenticationUsingIDP") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						AV12CacheRepository.gxTpr_Timeouttofinishoauthauthenticationusingidp = (int)(Math.Round(NumberUtil.Val( A227RepPropVal, "."), 18, MidpointRounding.ToEven));
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "EnableSSORESTAccessForUndefinedClientIDs") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						if ( ( StringUtil.StrCmp(StringUtil.Trim( A227RepPropVal), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A227RepPropVal)), "true") == 0 ) )
						{
							AV12CacheRepository.gxTpr_Enablessorestaccessforundefinedclientids = true;
						}
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "EnableTracing") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						// EnableTracing is parsed like the other numbers; any value above 0 turns
						// on the trace output further down.
						AV12CacheRepository.gxTpr_Enabletracing = (short)(Math.Round(NumberUtil.Val( A227RepPropVal, "."), 18, MidpointRounding.ToEven));
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "CanBeDeletedByAnyUser") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						// Unlike the other flags, this one takes whatever BooleanUtil.Val returns
						// for the raw value, so a present row can also set it to false.
						AV12CacheRepository.gxTpr_Canbedeletedbyanyuser = BooleanUtil.Val( A227RepPropVal);
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "EnableWorkingAsGAMManagerRepository") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						if ( ( StringUtil.StrCmp(StringUtil.Trim( A227RepPropVal), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A227RepPropVal)), "true") == 0 ) )
						{
							AV12CacheRepository.gxTpr_Enableworkingasgammanagerrepository = true;
						}
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "AuthenticationMasterRepositoryId") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						AV12CacheRepository.gxTpr_Authenticationmasterrepositoryid = (int)(Math.Round(NumberUtil.Val( A227RepPropVal, "."), 18, MidpointRounding.ToEven));
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "TemplateRepositoryId") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						AV12CacheRepository.gxTpr_Templaterepositoryid = (int)(Math.Round(NumberUtil.Val( A227RepPropVal, "."), 18, MidpointRounding.ToEven));
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "UseExternalTokenInMobileApps") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						if ( ( StringUtil.StrCmp(StringUtil.Trim( A227RepPropVal), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A227RepPropVal)), "true") == 0 ) )
						{
							AV12CacheRepository.gxTpr_Useexternaltokeninmobileapps = true;
						}
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "TOTPSecretKeyLength") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						// The TOTP key length is read as a long; a result below 10 is replaced by
						// 16 after the block.
						AV12CacheRepository.gxTpr_Totpsecretkeylength = (long)(Math.Round(NumberUtil.Val( A227RepPropVal, "."), 18, MidpointRounding.ToEven));
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "UserRecoveryPasswordKeyDailyMaximum") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						// A zero result here, including from a missing row, is replaced after the
						// block by 4 for the daily maximum and 10 for the monthly one.
						AV12CacheRepository.gxTpr_Userrecoverypasswordkeydailymaximum = (short)(Math.Round(NumberUtil.Val( A227RepPropVal, "."), 18, MidpointRounding.ToEven));
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "UserRecoveryPasswordKeyMonthlyMaximum") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						AV12CacheRepository.gxTpr_Userrecoverypasswordkeymonthlymaximum = (short)(Math.Round(NumberUtil.Val( A227RepPropVal, "."), 18, MidpointRounding.ToEven));
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.ServerHost") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						// Mail settings go into the nested Email object rather than the top level
						// of the cache repository.
						AV12CacheRepository.gxTpr_Email.gxTpr_Serverhost = StringUtil.Trim( A227RepPropVal);
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.ServerPort") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						AV12CacheRepository.gxTpr_Email.gxTpr_Serverport = (short)(Math.Round(NumberUtil.Val( A227RepPropVal, "."), 18, MidpointRounding.ToEven));
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.ServerSecure") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						if ( ( StringUtil.StrCmp(StringUtil.Trim( A227RepPropVal), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A227RepPropVal)), "true") == 0 ) )
						{
							AV12CacheRepository.gxTpr_Email.gxTpr_Serversecure = true;
						}
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.ServerTimeout") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						AV12CacheRepository.gxTpr_Email.gxTpr_Servertimeout = (short)(Math.Round(NumberUtil.Val( A227RepPropVal, "."), 18, MidpointRounding.ToEven));
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.ServerSenderAddress") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						AV12CacheRepository.gxTpr_Email.gxTpr_Serversenderaddress = StringUtil.Trim( A227RepPropVal);
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.ServerSenderName") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						AV12CacheRepository.gxTpr_Email.gxTpr_Serversendername = StringUtil.Trim( A227RepPropVal);
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.ServerUsesAuthentication") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						if ( ( StringUtil.StrCmp(StringUtil.Trim( A227RepPropVal), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A227RepPropVal)), "true") == 0 ) )
						{
							AV12CacheRepository.gxTpr_Email.gxTpr_Serverusesauthentication = true;
						}
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.ServerAuthenticationUserName") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						AV12CacheRepository.gxTpr_Email.gxTpr_Serverauthenticationusername = StringUtil.Trim( A227RepPropVal);
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.ServerAuthenticationUserPassword") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						// The stored password is decrypted only when its value is not blank after
						// trailing spaces are removed, and a blank value leaves the field
						// untouched. Decryption uses the Key computed from the repository row
						// before this loop.
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A227RepPropVal)) )
						{
							AV12CacheRepository.gxTpr_Email.gxTpr_Serverauthenticationuserpassword = StringUtil.Trim( this.Decrypt64( StringUtil.Trim( A227RepPropVal), AV12CacheRepository.gxTpr_Key));
						}
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.SendEmailWhenUserActivateAccount") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						if ( ( StringUtil.StrCmp(StringUtil.Trim( A227RepPropVal), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A227RepPropVal)), "true") == 0 ) )
						{
							AV12CacheRepository.gxTpr_Email.gxTpr_Sendemailwhenuseractivateaccount = true;
						}
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.SubjectWhenUserActivateAccount") == 0 ) )
					{
						// For the subject and body ids, the id alone selects the branch and the
						// token is tested inside it. A row with one of these ids and a token other
						// than "*" is therefore dropped, not added to the generic property list.
						if ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 )
						{
							AV12CacheRepository.gxTpr_Email.gxTpr_Subjectwhenuseractivateaccount = StringUtil.Trim( A227RepPropVal);
						}
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.BodyWhenUserActivateAccount") == 0 ) )
					{
						if ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 )
						{
							AV12CacheRepository.gxTpr_Email.gxTpr_Bodywhenuseractivateaccount = StringUtil.Trim( A227RepPropVal);
						}
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.SendEmailWhenUserChangePassword") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						if ( ( StringUtil.StrCmp(StringUtil.Trim( A227RepPropVal), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A227RepPropVal)), "true") == 0 ) )
						{
							AV12CacheRepository.gxTpr_Email.gxTpr_Sendemailwhenuserchangepassword = true;
						}
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.SubjectWhenUserChangePassword") == 0 ) )
					{
						if ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 )
						{
							AV12CacheRepository.gxTpr_Email.gxTpr_Subjectwhenuserchangepassword = StringUtil.Trim( A227RepPropVal);
						}
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.BodyWhenUserChangePassword") == 0 ) )
					{
						if ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 )
						{
							AV12CacheRepository.gxTpr_Email.gxTpr_Bodywhenuserchangepassword = StringUtil.Trim( A227RepPropVal);
						}
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.SendEmailToRecoverUserPassword") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						// Lower-casing before the "1" comparison has no effect on it, so the
						// accepted values match those of the other flags.
						if ( ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A227RepPropVal)), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A227RepPropVal)), "true") == 0 ) )
						{
							AV12CacheRepository.gxTpr_Email.gxTpr_Sendemailtorecoveruserpassword = true;
						}
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.SubjectToRecoverUserPassword") == 0 ) )
					{
						if ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 )
						{
							AV12CacheRepository.gxTpr_Email.gxTpr_Subjecttorecoveruserpassword = StringUtil.Trim( A227RepPropVal);
						}
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.BodyToRecoverUserPassword") == 0 ) )
					{
						if ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 )
						{
							AV12CacheRepository.gxTpr_Email.gxTpr_Bodytorecoveruserpassword = StringUtil.Trim( A227RepPropVal);
						}
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.SendEmailWhenUserChangeEmail") == 0 ) && ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 ) )
					{
						if ( ( StringUtil.StrCmp(StringUtil.Trim( A227RepPropVal), "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( A227RepPropVal)), "true") == 0 ) )
						{
							AV12CacheRepository.gxTpr_Email.gxTpr_Sendemailwhenuserchangeemail = true;
						}
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.SubjectWhenUserChangeEmail") == 0 ) )
					{
						if ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 )
						{
							AV12CacheRepository.gxTpr_Email.gxTpr_Subjectwhenuserchangeemail = StringUtil.Trim( A227RepPropVal);
						}
					}
					else if ( ( StringUtil.StrCmp(A226RepPropId, "Email.BodyWhenUserChangeEmail") == 0 ) )
					{
						if ( StringUtil.StrCmp(A700RepPropToken, "*") == 0 )
						{
							AV12CacheRepository.gxTpr_Email.gxTpr_Bodywhenuserchangeemail = StringUtil.Trim( A227RepPropVal);
						}
					}
					else
					{
						// A row not taken by any branch above becomes a PropertySDT with trimmed
						// id, token and value, added to Properties. This keeps ids this procedure
						// does not know, and known ids with another token (except subject and body
						// ids), available to callers.
						AV34Property = new SdtPropertySDT(context);
						AV34Property.gxTpr_Id = StringUtil.Trim( A226RepPropId);
						AV34Property.gxTpr_Token = StringUtil.Trim( A700RepPropToken);
						AV34Property.gxTpr_Value = StringUtil.Trim( A227RepPropVal);
						AV12CacheRepository.gxTpr_Properties.Add(AV34Property, 0);
					}
					// Advancing cursor 1; the loop ends when its status becomes 101.
					pr_default.readNext(1);
				}
				pr_default.close(1);
				// The start trace is written only now because EnableTracing comes from the
				// property rows just read; a positive environment log level enables it as well.
				if ( ( AV12CacheRepository.gxTpr_Enabletracing > 0 ) || ( AV51EnvironmentLogLevel > 0 ) )
				{
					context.StatusMessage( "GAMTrace-==+++GAMLoadRepositoryCache ====== START  ---");
				}
				/* Execute user subroutine: 'REMAPPINGPROCEDURES' */
				S111 ();
				// As with the earlier subroutine, a set returnInSub ends the procedure here
				// through cleanup.
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				/* Execute user subroutine: 'GETMANAGERCALLMAPPING' */
				S141 ();
				// The same early exit applies after this subroutine; the save below is then
				// skipped as well.
				if ( returnInSub )
				{
					cleanup();
					return  ;
				}
				// When AV44SaveCache is set, the object is passed by reference to
				// gamapirepositorycache with "SET". The errors that call returns replace
				// AV15Errors, so they are what the final trace reports.
				if ( AV44SaveCache )
				{
					new gamapirepositorycache(context ).execute(  "SET", ref  AV12CacheRepository, out  AV15Errors) ;
				}
			}
			// The defaults below run on every path that reaches this point, including the
			// not-found case with its fresh object, and they run after the save call. For example,
			// a TOTP key length of 8 or 0 becomes 16, while 32 is kept.
			if ( AV12CacheRepository.gxTpr_Totpsecretkeylength < 10 )
			{
				AV12CacheRepository.gxTpr_Totpsecretkeylength = 16;
			}
			// A blank remote logout behavior becomes "clionl".
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV12CacheRepository.gxTpr_Gamremotelogoutbehavior)) )
			{
				AV12CacheRepository.gxTpr_Gamremotelogoutbehavior = "clionl";
			}
			// Zero is treated as unset for these limits and timeouts: the daily recovery-key
			// maximum becomes 4, the monthly one 10, and each of the three timeouts 15. Nonzero
			// values, negative ones included, are kept.
			if ( 0 == AV12CacheRepository.gxTpr_Userrecoverypasswordkeydailymaximum )
			{
				AV12CacheRepository.gxTpr_Userrecoverypasswordkeydailymaximum = 4;
			}
			if ( 0 == AV12CacheRepository.gxTpr_Userrecoverypasswordkeymonthlymaximum )
			{
				AV12CacheRepository.gxTpr_Userrecoverypasswordkeymonthlymaximum = 10;
			}
			if ( 0 == AV12CacheRepository.gxTpr_Timeouttocompleterequireduserdataafterlogin )
			{
				AV12CacheRepository.gxTpr_Timeouttocompleterequireduserdataafterlogin = 15;
			}
			if ( 0 == AV12CacheRepository.gxTpr_Timeoutforuserchangepasswordafterlogin )
			{
				AV12CacheRepository.gxTpr_Timeoutforuserchangepasswordafterlogin = 15;
			}
			if ( 0 == AV12CacheRepository.gxTpr_Timeouttofinishoauthauthenticationusingidp )
			{
				AV12CacheRepository.gxTpr_Timeouttofinishoauthauthenticationusingidp = 15;
			}
			// The closing trace uses the same condition as the start trace. It serializes the
			// whole cache object and the error list to JSON before the end marker.
			if ( ( AV12CacheRepository.gxTpr_Enabletracing > 0 ) || ( AV51EnvironmentLogLevel > 0 ) )
			{
				context.StatusMessage( "GAMTrace-&CacheRepository:"+AV12CacheRepository.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-&Errors:"+AV15Errors.ToJSonString(false));
				context.StatusMessage( "GAMTrace-==++-GAMLoadRepositoryCache ====== END  ---");
			}
			// Normal exit; the early returns above call cleanup() the same way.
			cleanup();
		}

	}

}
