-- SQLite schema of the GAM/Default stores (tables and columns used by the SQL in src/).
CREATE TABLE "AppEnvironment" (
  "RepId" INTEGER,
  "AppId" INTEGER,
  "AppEnvId" INTEGER,
  "AppEnvSrvPgmPac" TEXT,
  PRIMARY KEY ("RepId", "AppId", "AppEnvId")
);
CREATE TABLE "Application" (
  "RepId" INTEGER,
  "AppId" INTEGER,
  "AppGUID" TEXT,
  "AppName" TEXT,
  "AppClientId" TEXT,
  "AppJson" TEXT,
  PRIMARY KEY ("RepId", "AppId")
);
CREATE TABLE "ApplicationNum" (
  "RepId" INTEGER,
  "AppId" INTEGER,
  "AppNumId" TEXT,
  "AppNumLast" INTEGER,
  "AppNumDate" TEXT,
  PRIMARY KEY ("RepId", "AppId", "AppNumId")
);
CREATE TABLE "AppMenu" (
  "RepId" INTEGER,
  "AppId" INTEGER,
  "AppMnuId" INTEGER,
  PRIMARY KEY ("RepId", "AppId", "AppMnuId")
);
CREATE TABLE "AppMenuOption" (
  "RepId" INTEGER,
  "AppId" INTEGER,
  "AppMnuId" INTEGER,
  "AppMnuOptId" INTEGER,
  PRIMARY KEY ("RepId", "AppId", "AppMnuId", "AppMnuOptId")
);
CREATE TABLE "AppPermission" (
  "RepId" INTEGER,
  "AppId" INTEGER,
  "AppPrmGUID" TEXT,
  "AppPrmName" TEXT,
  "AppPrmDsc" TEXT,
  "AppPrmTokenTypeGUID" TEXT,
  PRIMARY KEY ("RepId", "AppId", "AppPrmGUID")
);
CREATE TABLE "AppPrmMemPrm" (
  "RepId" INTEGER,
  "AppId" INTEGER,
  "AppPrmMemPrmParent" TEXT,
  "AppPrmMemPrmChild" TEXT,
  "AppPrmMemPrmCreDate" TEXT,
  "AppPrmMemPrmCreUser" TEXT,
  "AppPrmMemPrmUpdDate" TEXT,
  "AppPrmMemPrmUpdUser" TEXT,
  PRIMARY KEY ("RepId", "AppId", "AppPrmMemPrmParent", "AppPrmMemPrmChild")
);
CREATE TABLE "AppPrmTokenType" (
  "RepId" INTEGER,
  "AppId" INTEGER,
  "AppPrmTokenTypeGUID" TEXT,
  "AppPrmTokenTypeName" TEXT,
  "AppPrmTokenTypeDsc" TEXT,
  "AppPrmTokenTypeCreDate" TEXT,
  "AppPrmTokenTypeCreUser" TEXT,
  "AppPrmTokenTypeUpdDate" TEXT,
  "AppPrmTokenTypeUpdUser" TEXT,
  PRIMARY KEY ("RepId", "AppId", "AppPrmTokenTypeGUID")
);
CREATE TABLE "AppPrmTokenTypeEle" (
  "RepId" INTEGER,
  "AppId" INTEGER,
  "AppPrmTokenTypeGUID" TEXT,
  "AppPrmTokenEleName" TEXT,
  "AppPrmTokenEleOrder" INTEGER,
  "AppPrmTokenEleDsc" TEXT,
  "AppPrmTokenEleWSHost" TEXT,
  "AppPrmTokenELWSName" TEXT,
  PRIMARY KEY ("RepId", "AppId", "AppPrmTokenTypeGUID", "AppPrmTokenEleName")
);
CREATE TABLE "AppPrmTokenTypeLng" (
  "RepId" INTEGER,
  "AppId" INTEGER,
  "AppPrmTokenTypeGUID" TEXT,
  "AppPrmTokenTypeLngId" TEXT,
  "AppPrmTokenTypeNameLng" TEXT,
  "AppPrmTokenTypeDscLng" TEXT,
  PRIMARY KEY ("RepId", "AppId", "AppPrmTokenTypeGUID", "AppPrmTokenTypeLngId")
);
CREATE TABLE "AppRole" (
  "RepId" INTEGER,
  "AppRoleAppId" INTEGER,
  "AppRoleRoleId" INTEGER,
  "AppRoleTokenTypeGUID" TEXT,
  PRIMARY KEY ("RepId", "AppRoleAppId", "AppRoleRoleId")
);
CREATE TABLE "AuditoryAction" (
  "AudActId" INTEGER,
  "AudActDsc" TEXT
);
CREATE TABLE "AuditoryActionLng" (
  "AudActId" INTEGER,
  "AudActDscLng" TEXT,
  "AudActLngId" TEXT
);
CREATE TABLE "AuthenticationType" (
  "RepId" INTEGER,
  "AutTypeName" TEXT,
  "AutTypeFunc" TEXT,
  "AutTypeType" TEXT,
  PRIMARY KEY ("RepId", "AutTypeName")
);
CREATE TABLE "AuthenticationTypeProp" (
  "AutTypePropToken" TEXT,
  "AutTypeName" TEXT,
  "RepId" INTEGER,
  "AutTypePropId" TEXT,
  "AutTypePropValue" TEXT
);
CREATE TABLE "Browser" (
  "BrwId" INTEGER,
  "BrwDsc" TEXT,
  PRIMARY KEY ("BrwId")
);
CREATE TABLE "Country" (
  "CountryId" TEXT,
  "CountryName" TEXT,
  "Country_ISO_3" TEXT,
  "CountryCreDate" TEXT,
  "CountryCreUser" TEXT,
  "CountryUpdDate" TEXT,
  "CountryUpdUser" TEXT,
  PRIMARY KEY ("CountryId")
);
CREATE TABLE "CountryLng" (
  "CountryId" TEXT,
  "CountryLngId" TEXT,
  "CountryNameLng" TEXT,
  PRIMARY KEY ("CountryId", "CountryLngId")
);
CREATE TABLE "EventSuscription" (
  "RepId" INTEGER,
  "EveSusId" TEXT,
  "EveSusEvent" TEXT,
  "EveSusPgm" TEXT,
  PRIMARY KEY ("RepId", "EveSusId")
);
CREATE TABLE "GAMRepositoryApplication" (
  "RepId" INTEGER,
  "AppId" INTEGER
);
CREATE TABLE "GAMUserSession" (
  "RepId" INTEGER,
  "UserGUID" TEXT,
  "SesToken" TEXT,
  "RepGUID" TEXT
);
CREATE TABLE "LoginTmp" (
  "LoginTmpTokenState" TEXT,
  "LoginTmpDateTime" TEXT,
  "LoginTmpData" TEXT,
  PRIMARY KEY ("LoginTmpTokenState")
);
CREATE TABLE "OperatingSystem" (
  "OpeSysId" INTEGER,
  "OpeSysCreDate" TEXT,
  "OpeSysDsc" TEXT,
  "OpeSysVer" TEXT,
  "OpeSysCreUser" TEXT,
  "OpeSysUpdDate" TEXT,
  "OpeSysUpdUser" TEXT,
  PRIMARY KEY ("OpeSysId")
);
CREATE TABLE "Repository" (
  "RepId" INTEGER,
  "RepGUID" TEXT,
  "RepDefRoleId" INTEGER,
  "RepAnoUserSDRoleId" INTEGER,
  "RepVer" TEXT,
  "RepUpg" INTEGER,
  "RepNameSpace" TEXT,
  "RepName" TEXT,
  "RepDsc" TEXT,
  "RepDefAutTypeName" TEXT,
  "RepUserIdentification" TEXT,
  "RepUserTimeToUnblock" INTEGER,
  "RepUserEmailUnique" INTEGER,
  "RepAllowOauthAccess" INTEGER,
  "RepGenAud" TEXT,
  "RepGenSesSta" TEXT,
  "RepUserActType" TEXT,
  "RepUserActTimeOut" INTEGER,
  "RepUserRemMeType" TEXT,
  "RepUserRemMeTimeOut" INTEGER,
  "RepUserRecPwdKeyTimeOut" INTEGER,
  "RepUserChrMinLog" INTEGER,
  "RepUserAttLogLockUser" INTEGER,
  "RepUserAttLogLockSession" INTEGER,
  "RepUserSessionCacheTimeout" INTEGER,
  "RepUserEmailSecAdm" TEXT,
  "RepCanRegUser" INTEGER,
  "RepGiveAnoSes" INTEGER,
  "RepKeepSesOnlyOriIP" INTEGER,
  "RepAnoUserGUID" TEXT,
  "RepDefSecPolId" INTEGER,
  "RepUserReqPwd" INTEGER,
  "RepUserReqEmail" INTEGER,
  "RepUserReqFirstName" INTEGER,
  "RepUserReqLastName" INTEGER,
  "RepUserReqBir" INTEGER,
  "RepUserReqGen" INTEGER,
  "RepUserReqPhone" INTEGER,
  "RepUserReqAddress" INTEGER,
  "RepUserReqCity" INTEGER,
  "RepUserReqState" INTEGER,
  "RepUserReqCountry" INTEGER,
  "RepUserReqPostCode" INTEGER,
  "RepUserReqLng" INTEGER,
  "RepUserReqTimeZone" INTEGER,
  "RepUserReqPhoto" INTEGER,
  PRIMARY KEY ("RepId")
);
CREATE TABLE "RepositoryConnection" (
  "RepId" INTEGER,
  "RepConName" TEXT,
  "RepConLng" TEXT,
  "RepConUser" TEXT,
  "RepConPwd" TEXT,
  PRIMARY KEY ("RepId", "RepConName")
);
CREATE TABLE "RepositoryProperty" (
  "RepId" INTEGER,
  "RepPropId" TEXT,
  "RepPropToken" TEXT,
  "RepPropVal" TEXT,
  PRIMARY KEY ("RepId", "RepPropId", "RepPropToken")
);
CREATE TABLE "RepositoryCountry" (
  "RepId" INTEGER,
  "CountryId" TEXT,
  "RepCountryCreDate" TEXT,
  PRIMARY KEY ("RepId", "CountryId")
);
CREATE TABLE "RepositoryQuestionUser" (
  "RepId" INTEGER,
  "RepQstUserId" INTEGER,
  PRIMARY KEY ("RepId", "RepQstUserId")
);
CREATE TABLE "Role" (
  "RepId" INTEGER,
  "RoleId" INTEGER,
  "RoleGUID" TEXT,
  "RoleExtId" TEXT,
  "RoleName" TEXT,
  "RoleDsc" TEXT,
  "RoleSecPolId" INTEGER,
  PRIMARY KEY ("RepId", "RoleId")
);
CREATE TABLE "RoleAppPrm" (
  "RepId" INTEGER,
  "RoleId" INTEGER,
  "AppId" INTEGER,
  "AppPrmGUID" TEXT,
  "RoleAppPrmToken" TEXT,
  "AppPrmName" TEXT,
  "RoleAppPrmType" TEXT,
  "RoleAppPrmInh" INTEGER,
  "RoleAppPrmCreDate" TEXT,
  "RoleAppPrmCreUser" TEXT,
  "RoleAppPrmUpdDate" TEXT,
  "RoleAppPrmUpdUser" TEXT,
  PRIMARY KEY ("RepId", "RoleId", "AppId", "AppPrmGUID", "RoleAppPrmToken")
);
CREATE TABLE "RoleAppPrmProp" (
  "RepId" INTEGER,
  "RoleId" INTEGER,
  "AppId" INTEGER,
  "AppPrmGUID" TEXT,
  "RoleAppPrmToken" TEXT,
  "RoleAppPrmPropId" TEXT,
  "RoleAppPrmPropToken" TEXT,
  "RoleAppPrmPropUpdDate" TEXT,
  "RoleAppPrmPropCreUser" TEXT,
  "RoleAppPrmPropCreDate" TEXT,
  "RoleAppPrmPropUpdUser" TEXT,
  "RoleAppPrmPropValue" TEXT,
  PRIMARY KEY ("RepId", "RoleId", "AppId", "AppPrmGUID", "RoleAppPrmToken", "RoleAppPrmPropId", "RoleAppPrmPropToken")
);
CREATE TABLE "RoleMemRole" (
  "RepId" INTEGER,
  "RoleMemRoleParent" INTEGER,
  "RoleMemRoleChild" INTEGER,
  PRIMARY KEY ("RepId", "RoleMemRoleParent", "RoleMemRoleChild")
);
CREATE TABLE "SecurityPolicy" (
  "RepId" INTEGER,
  "SecPolId" INTEGER,
  "SecPolWebSesTimeout" INTEGER,
  "SecPolOauthTknExp" INTEGER,
  "SecPolOauthTknMaxRenew" INTEGER,
  "SecPolOauthRefreshTknExp" INTEGER,
  "SecPolOauthAccessCodeExp" INTEGER,
  "SecPolPeriodChgPwd" INTEGER,
  "SecPolAllowMultConcurrentWebSes" INTEGER,
  PRIMARY KEY ("RepId", "SecPolId")
);
CREATE TABLE "Session" (
  "RepId" INTEGER,
  "SesToken" TEXT,
  "SesDate" TEXT,
  "SesSts" TEXT,
  "SesType" INTEGER,
  "SesURL" TEXT,
  "SesIPAdd" TEXT,
  "OpeSysId" INTEGER,
  "SesLastAcc" TEXT,
  "SesTimeOut" INTEGER,
  "SesLogAtt" INTEGER,
  "SesLogDate" TEXT,
  "SesSharedData" TEXT,
  "SesEndDate" TEXT,
  "SesReload" INTEGER,
  "BrwId" INTEGER,
  "SesLastURL" TEXT,
  "SesLogin" TEXT,
  "SesExtToken" TEXT,
  "UserGUID" TEXT,
  "SesAppTokenExp" TEXT,
  "SesRefreshToken" TEXT,
  "SesAppId" INTEGER,
  "SesDeviceId" TEXT,
  "SesExtToken2" TEXT,
  "SesAutTypeName" TEXT,
  "SesOauthTokenMaxRenew" INTEGER,
  "SesOauthTokenExpires" INTEGER,
  "SesOauthScope" TEXT,
  "SesExtToken3" TEXT,
  "SesExtTokenExpires" TEXT,
  "SesExtTokenRefresh" TEXT,
  "SesJson" TEXT,
  "SesIdToken" TEXT,
  "SesOTP" TEXT,
  "SesOTPExpire" TEXT,
  "SesEndedByOtherLogin" INTEGER,
  PRIMARY KEY ("RepId", "SesToken")
);
CREATE TABLE "SessionLog" (
  "RepId" INTEGER,
  "SesToken" TEXT,
  "SesLogGuid" TEXT,
  "SesLogDateTime" TEXT,
  "SesLogType" TEXT,
  "SesLogDetail" TEXT,
  PRIMARY KEY ("RepId", "SesToken", "SesLogGuid")
);
CREATE TABLE "SessionHistory" (
  "RepId" INTEGER,
  "SesHisToken" TEXT,
  "OpeSysId" INTEGER,
  PRIMARY KEY ("RepId", "SesHisToken")
);
CREATE TABLE "SessionLogAtt" (
  "RepId" INTEGER,
  "SesToken" TEXT,
  "SesAttUserLog" TEXT,
  "SesAttQtyLog" INTEGER,
  PRIMARY KEY ("RepId", "SesToken", "SesAttUserLog")
);
CREATE TABLE "SysConnectionConfig" (
  "SysConnCfgJson" TEXT,
  "SysConnCfgKey" TEXT,
  "SysConnCfgRep" TEXT,
  "SysConnCfgName" TEXT,
  "SysConnCfgUser" TEXT,
  "SysConnCfgPwd" TEXT
);
CREATE TABLE "SysPar" (
  "SysParId" TEXT,
  "SysParVal" TEXT,
  PRIMARY KEY ("SysParId")
);
CREATE TABLE "User" (
  "UserGUID" TEXT,
  "UserIsAct" INTEGER,
  "UserIsBlk" INTEGER,
  "UserBlkLastDate" TEXT,
  "UserEMail" TEXT,
  "UserExtId" TEXT,
  "UserFirstName" TEXT,
  "UserLastName" TEXT,
  "UserBirthday" TEXT,
  "UserGender" TEXT,
  "UserURLImage" TEXT,
  "UserURLProf" TEXT,
  "UserPhone" TEXT,
  "UserAddress" TEXT,
  "UserAddress2" TEXT,
  "UserCity" TEXT,
  "UserState" TEXT,
  "CountryId" TEXT,
  "UserPostCode" TEXT,
  "UserLngId" TEXT,
  "UserTimeZone" TEXT,
  "UserNotRcvInf" INTEGER,
  "UserActDate" TEXT,
  "UserNotChgPwd" INTEGER,
  "UserChgPwdNexLog" INTEGER,
  "UserPwdNevExp" INTEGER,
  "UserRecPwdKeyDailyNumber" INTEGER,
  "UserRecPwdKeyMonthNumber" INTEGER,
  "UserRecPwdKeyLastDate" TEXT,
  "UserDateLastChgPwd" TEXT,
  "UserDateLastAuth" TEXT,
  "UserIsDlt" INTEGER,
  "UserEnableTwoFactorAuth" INTEGER,
  "UserOTPNumberLocked" INTEGER,
  "UserOTPLastLockedDate" TEXT,
  "UserOTPDailyNumberCodes" INTEGER,
  "UserOTPLastDateRequestCode" TEXT,
  "UserOTPFailedAttempts" INTEGER,
  "UserTOTPEnable" INTEGER,
  "UserIsDevice" INTEGER,
  "UserCreDate" TEXT,
  "UserCreUser" TEXT,
  "UserUpdDate" TEXT,
  "UserUpdUser" TEXT,
  "UserName" TEXT,
  "UserAutTypeName" TEXT,
  "UserNameSpace" TEXT,
  "UserDataReqCompleteKey" TEXT,
  "UserDataReqComplete" INTEGER,
  "UserLastFailedLoginAttempt" TEXT,
  "UserFailedLoginAttempts" INTEGER,
  "UserPwd" TEXT,
  "UserPwdEncryption" TEXT,
  PRIMARY KEY ("UserGUID")
);
CREATE TABLE "UserApp" (
  "UserAppApiKeyStatus" INTEGER,
  "UserAppApiKey" TEXT,
  "UserAppAppId" INTEGER,
  "RepId" INTEGER,
  "UserGUID" TEXT,
  "UserAppApiKeyExpirationDate" TEXT
);
CREATE TABLE "UserAppPrm" (
  "RepId" INTEGER,
  "UserGUID" TEXT,
  "AppId" INTEGER,
  "AppPrmGUID" TEXT,
  "UserAppPrmToken" TEXT,
  "AppPrmName" TEXT,
  "UserAppPrmType" TEXT,
  "UserAppPrmInh" INTEGER,
  "UserAppPrmCreDate" TEXT,
  "UserAppPrmCreUser" TEXT,
  "UserAppPrmUpdDate" TEXT,
  "UserAppPrmUpdUser" TEXT,
  PRIMARY KEY ("RepId", "UserGUID", "AppId", "AppPrmGUID", "UserAppPrmToken")
);
CREATE TABLE "UserAppPrmProp" (
  "RepId" INTEGER,
  "UserGUID" TEXT,
  "AppId" INTEGER,
  "AppPrmGUID" TEXT,
  "UserAppPrmToken" TEXT,
  "UserAppPrmPropId" TEXT,
  "UserAppPrmPropToken" TEXT,
  "UserAppPrmPropCreUser" TEXT,
  "UserAppPrmPropCreDate" TEXT,
  "UserAppPrmPropUpdUser" TEXT,
  "UserAppPrmPropUpdDate" TEXT,
  "UserAppPrmPropValue" TEXT,
  PRIMARY KEY ("RepId", "UserGUID", "AppId", "AppPrmGUID", "UserAppPrmToken", "UserAppPrmPropId", "UserAppPrmPropToken")
);
CREATE TABLE "UserAppProp" (
  "UserAppPropToken" TEXT,
  "UserAppPropId" TEXT,
  "UserAppAppId" INTEGER,
  "RepId" INTEGER,
  "UserGUID" TEXT,
  "UserAppPropValue" TEXT
);
CREATE TABLE "UserMemAppRole" (
  "UserGUID" TEXT,
  "RepId" INTEGER,
  "UserMemAppRoleAppId" INTEGER,
  "UserMemAppRoleRoleId" INTEGER,
  "UserMemAppRoleCreDate" TEXT,
  "UserMemAppRoleCreUser" TEXT,
  "UserMemAppRoleUpdDate" TEXT,
  "UserMemAppRoleUpdUser" TEXT,
  PRIMARY KEY ("UserGUID", "RepId", "UserMemAppRoleAppId", "UserMemAppRoleRoleId")
);
CREATE TABLE "UserMemAppRoleProp" (
  "UserGUID" TEXT,
  "RepId" INTEGER,
  "UserMemAppRoleAppId" INTEGER,
  "UserMemAppRoleRoleId" INTEGER,
  "UserMemAppRolePropId" TEXT,
  "UserMemAppRolePropToken" TEXT,
  "UserMemAppRolePropValue" TEXT,
  PRIMARY KEY ("UserGUID", "RepId", "UserMemAppRoleAppId", "UserMemAppRoleRoleId", "UserMemAppRolePropId", "UserMemAppRolePropToken")
);
CREATE TABLE "UserMemAppRoleRest" (
  "UserGUID" TEXT,
  "RepId" INTEGER,
  "UserMemAppRoleAppId" INTEGER,
  "UserMemAppRoleRoleId" INTEGER,
  "UserMemAppRoleRestToken" TEXT,
  PRIMARY KEY ("UserGUID", "RepId", "UserMemAppRoleAppId", "UserMemAppRoleRoleId", "UserMemAppRoleRestToken")
);
CREATE TABLE "UserMemRole" (
  "UserGUID" TEXT,
  "RepId" INTEGER,
  "UserMemRoleRoleId" INTEGER,
  "UserMemRoleCreUser" TEXT,
  PRIMARY KEY ("UserGUID", "RepId", "UserMemRoleRoleId")
);
CREATE TABLE "UserRepository" (
  "UserGUID" TEXT,
  "RepId" INTEGER,
  "UserRepMainRoleId" INTEGER,
  "UserRepSecPolId" INTEGER,
  "UserRepUpdDate" TEXT,
  "UserRepUpdUser" TEXT,
  "UserRepCreDate" TEXT,
  "UserRepQstUserId" INTEGER,
  PRIMARY KEY ("UserGUID", "RepId")
);
