/*
 * Builds, signs in and closes web sessions for a session procedure. The routines pass nothing as
 * parameters: they share instance fields, chiefly AV39Session (the session being shaped),
 * AV43SessionPar (the request), AV15Errors (the error list), AV27Now (the timestamp) and
 * AV64doCommit (raised alongside every session write through gamsavesessiontodb). S121 reuses the
 * current session or creates one through S211. S201 and S141 sign a user in, with S141 handing off
 * to S271 and S281 to activate and persist the session. S241 and S251 close sessions. Each routine
 * clears returnInSub on entry, and each caller checks it after a nested call and returns at once
 * if it is set.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.WebControls;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using GeneXus.Http.Server;
using GeneXus.Services;
using GeneXus.Printer;
using GeneXus.XML;
using GeneXus.Management;
namespace GeneXus.Security.API
{
public partial class gamsessionapi : GXProcedure
{
	protected void S201( )
	{
		/* 'SETINITIALSESSION' Routine */
		returnInSub = false;
		// Trace output is written only when the repository's tracing level is above zero, and it
		// has no effect on the session.
		if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
		{
			context.StatusMessage( "GAMTrace-==GenerateOTPSession ++++++") ;
			context.StatusMessage( "GAMTrace-Type:" + StringUtil.Str( AV66SessionType, 2, 0) + "  AppId:" + StringUtil.Str( AV43SessionPar.gxTpr_Applicationid, 12, 0)) ;
		}
		// The status is set to "T" before S141 runs. S271 checks this value when a remote login
		// sets the expiry from the access-code lifetime.
		AV39Session.gxTpr_Status = "T";
		AV52User = AV43SessionPar.gxTpr_User;
		// The roles are loaded into AV37Roles here because S141 traces them and S271 assigns them
		// to the session.
		new gamgetuserroles(context ).execute(  AV13CacheRepository,  AV52User, out  AV37Roles) ;
		AV39Session.gxTpr_Initialproperties = AV43SessionPar.gxTpr_Sessionjson.gxTpr_Initialproperties;
		// A non-blank Tokenssorest in the session JSON selects the server-side token generator,
		// which also takes the session and parent tokens. Otherwise the client-side generator
		// builds the token from the external token alone.
		if ( ! string.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Sessionjson.gxTpr_Tokenssorest)) )
		{
			new gamgenerateexternaltokenssorestserver(context ).execute(  AV13CacheRepository,  AV39Session.gxTpr_Token,  AV43SessionPar.gxTpr_Parenttoken,  AV43SessionPar.gxTpr_Sessionjson.gxTpr_Tokenssorest, out  GXt_char1) ;
			AV39Session.gxTpr_Ssoresttoken = GXt_char1;
		}
		else
		{
			new gamgenerateexternaltokenssorestclient(context ).execute(  AV13CacheRepository,  AV43SessionPar.gxTpr_Externaltoken, out  GXt_char1) ;
			AV39Session.gxTpr_Ssoresttoken = GXt_char1;
		}
		// S141 does the actual login. The checks below run only if it added no errors.
		S141( ) ;
		if (returnInSub) return;
		if ( AV15Errors.Count == 0 )
		{
			// An OTP authentication type always adds error 400. Otherwise, when two-factor is
			// enabled, error 410 is added if it is forced for all users or turned on for this
			// user. Either error is added after the login state has been set up.
			if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Authenticationtype, "OTP") == 0 )
			{
				AV14Error = new SdtErrorSDT(context);
				AV14Error.gxTpr_Code = 400;
				AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
				AV15Errors.Add(AV14Error, 1);
			}
			else if ( AV43SessionPar.gxTpr_Twofactorauthentication.gxTpr_Enable )
			{
				if ( ( AV43SessionPar.gxTpr_Twofactorauthentication.gxTpr_Forceforallusers ) || ( AV52User.gxTpr_Enabletwofactorauthentication ) )
				{
					AV14Error = new SdtErrorSDT(context);
					AV14Error.gxTpr_Code = 410;
					AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
					AV15Errors.Add(AV14Error, 1);
				}
			}
		}
	}

	protected void S211( )
	{
		/* 'SAVENEWSESSION' Routine */
		returnInSub = false;
		if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
		{
			context.StatusMessage( "GAMTrace-==GenerateNewSession ++++++") ;
			context.StatusMessage( "GAMTrace-Type:" + StringUtil.Str( AV66SessionType, 2, 0) + "  AppId:" + StringUtil.Str( AV43SessionPar.gxTpr_Applicationid, 12, 0)) ;
		}
		// Only type 1 sessions run the cookie check in S221, which can add error 25. Other types
		// clear the current URL instead.
		if ( AV66SessionType == 1 )
		{
			S221 ();
			if (returnInSub) return;
		}
		else
		{
			AV8CurrentURL = "";
		}
		if ( AV15Errors.Count == 0 )
		{
			// A user with a blank GUID is replaced by a fresh user object that carries the
			// repository's anonymous GUID, so a user GUID is in place before the security policy
			// is looked up.
			if ( string.IsNullOrEmpty(StringUtil.RTrim( AV52User.gxTpr_Guid)) )
			{
				AV52User = new SdtUserSDT(context);
				AV52User.gxTpr_Guid = AV13CacheRepository.gxTpr_Anonymoususerguid;
			}
			// gamgeneratetoken takes AV27Now by ref, so the timestamp it returns is the one
			// stamped on Date, Lastaccess and Logindate below.
			new gamgeneratetoken(context ).execute(  AV13CacheRepository, 115, ref  AV27Now, out  AV49Token) ;
			AV39Session.gxTpr_Isended = false;
			AV39Session.gxTpr_Token = AV49Token;
			AV39Session.gxTpr_Date = AV27Now;
			AV39Session.gxTpr_Type = AV66SessionType;
			AV39Session.gxTpr_Initialurl = AV8CurrentURL;
			AV39Session.gxTpr_Initialipaddress = AV20IPAddress;
			AV39Session.gxTpr_Initialdeviceid = AV71DeviceId;
			AV39Session.gxTpr_Initialproperties = AV43SessionPar.gxTpr_Sessionjson.gxTpr_Initialproperties;
			AV39Session.gxTpr_Browserid = AV12BrowserId;
			AV39Session.gxTpr_Lasturl = AV8CurrentURL;
			AV39Session.gxTpr_Operatingsystemid = AV29OpeSystemId;
			AV39Session.gxTpr_User = AV52User;
			AV39Session.gxTpr_Authenticationtype = AV43SessionPar.gxTpr_Authenticationtype;
			AV39Session.gxTpr_Authenticationtypename = AV43SessionPar.gxTpr_Authenticationtypename;
			AV39Session.gxTpr_Sessionindb = false;
			// The policy lookup fills a separate list, AV16Errors2, which is then appended to
			// AV15Errors rather than replacing it.
			new gamgetsecuritypolicy(context ).execute(  AV13CacheRepository,  AV52User.gxTpr_Guid, out  AV38SecurityPolicy, out  AV16Errors2) ;
			new gamconcaterrors(context ).execute( ref  AV15Errors,  AV16Errors2) ;
			AV39Session.gxTpr_Securitypolicy = AV38SecurityPolicy;
			// A session counts as anonymous when the user has the anonymous GUID, is
			// auto-registered, or has a blank GUID.
			if ( ( StringUtil.StrCmp(AV52User.gxTpr_Guid, AV13CacheRepository.gxTpr_Anonymoususerguid) == 0 ) || AV52User.gxTpr_Isautoregistereduser || string.IsNullOrEmpty(StringUtil.RTrim( AV52User.gxTpr_Guid)) )
			{
				AV39Session.gxTpr_Isanonymous = true;
			}
			else
			{
				AV39Session.gxTpr_Isanonymous = false;
			}
			AV39Session.gxTpr_Lastaccess = AV27Now;
			AV39Session.gxTpr_Lasturl = AV8CurrentURL;
			AV39Session.gxTpr_Loginretrycount = 0;
			// The login date is set only for real users. The anonymous GUID gets
			// DateTime.MinValue, compared after trimming both sides.
			if ( StringUtil.StrCmp(StringUtil.Trim( AV52User.gxTpr_Guid), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid)) == 0 )
			{
				AV39Session.gxTpr_Logindate = DateTime.MinValue;
			}
			else
			{
				AV39Session.gxTpr_Logindate = AV27Now;
			}
			AV39Session.gxTpr_Externaltoken = AV43SessionPar.gxTpr_Externaltoken;
			AV39Session.gxTpr_Externalrefreshtoken = AV43SessionPar.gxTpr_Externalrefreshtoken;
			AV39Session.gxTpr_Externalexpires = AV43SessionPar.gxTpr_Externalexpires;
			AV39Session.gxTpr_Scope = AV43SessionPar.gxTpr_Scope;
			// The OAuth expiry applies only to type 3 sessions of non-auto-registered users, and
			// only when the policy value is positive. For example, a policy value of 30 passes
			// 1800 to TAdd.
			if ( ! AV52User.gxTpr_Isautoregistereduser && AV66SessionType == 3 )
			{
				if ( AV38SecurityPolicy.gxTpr_Oauthtokenexpire > 0 )
				{
					AV39Session.gxTpr_Expires = DateTimeUtil.TAdd( AV27Now, 60*AV38SecurityPolicy.gxTpr_Oauthtokenexpire);
				}
			}
			S231 ();
			if (returnInSub) return;
			AV39Session.gxTpr_Refreshtoken = StringUtil.Trim( AV73RefreshToken);
			AV39Session.gxTpr_Applicationid = AV43SessionPar.gxTpr_Applicationid;
			// For type 1, whether the session is written to the database depends on the statistics
			// setting. "Detail" or "Full" always writes it. "Minimum" writes it only for
			// non-anonymous sessions. Any other value skips the database write. Every other
			// session type is always written.
			if ( AV66SessionType == 1 )
			{
				if ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Generatesessionstatistics, "Detail") == 0 || StringUtil.StrCmp(AV13CacheRepository.gxTpr_Generatesessionstatistics, "Full") == 0 )
				{
					AV64doCommit = true;
					new gamsavesessiontodb(context ).execute(  AV13CacheRepository, ref  AV39Session,  AV43SessionPar.gxTpr_Logingamremote,  AV139SesSharedData,  AV146OneTimePasswordSDT) ;
				}
				else if ( AV39Session.gxTpr_Isanonymous == false )
				{
					if ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Generatesessionstatistics, "Minimum") == 0 )
					{
						AV64doCommit = true;
						new gamsavesessiontodb(context ).execute(  AV13CacheRepository, ref  AV39Session,  AV43SessionPar.gxTpr_Logingamremote,  AV139SesSharedData,  AV146OneTimePasswordSDT) ;
					}
				}
			}
			else
			{
				AV64doCommit = true;
				new gamsavesessiontodb(context ).execute(  AV13CacheRepository, ref  AV39Session,  AV43SessionPar.gxTpr_Logingamremote,  AV139SesSharedData,  AV146OneTimePasswordSDT) ;
			}
			// The web session is saved in every case. AV15Errors is an out argument here, so the
			// list is replaced by the callee's result.
			new gamsavewebsessionsession(context ).execute(  AV13CacheRepository,  AV137isSaveWebSession,  AV39Session, out  AV15Errors) ;
		}
	}

	protected void S221( )
	{
		/* 'SAVECOOKIES' Routine */
		returnInSub = false;
		if ( AV66SessionType == 1 )
		{
			// The GAMSessionEnded cookie is read into AV47Text. NumberUtil.Val parses it, the
			// result is rounded half-to-even and cast to short, so "1" gives 1.
			new gamcookieapi(context ).execute(  "get", "GAMSessionEnded", ref  AV47Text,  DateTime.MinValue, ref  AV16Errors2) ;
			AV40SessionEnded = (short)(Math.Round(NumberUtil.Val( AV47Text, "."), 18, MidpointRounding.ToEven));
			// A value of 1 adds error 25 and deletes the web session and cookie. The session rows
			// are ended by token with status "R" only if the session is already stored in the
			// database.
			if ( AV40SessionEnded == 1 )
			{
				AV14Error = new SdtErrorSDT(context);
				AV14Error.gxTpr_Code = 25;
				AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
				AV15Errors.Add(AV14Error, 0);
				new gamdeletewebsessionandcookie(context ).execute(  AV13CacheRepository, false) ;
				if ( AV39Session.gxTpr_Sessionindb )
				{
					new gamendsessionsbytoken(context ).execute(  AV13CacheRepository,  AV13CacheRepository.gxTpr_Id,  AV39Session.gxTpr_Token,  AV39Session.gxTpr_Parenttoken,  AV54UserGUID, "R",  AV27Now,  false) ;
				}
			}
		}
	}

	protected void S241( )
	{
		/* 'SAVEASSESSIONFINISHED' Routine */
		returnInSub = false;
		if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
		{
			context.StatusMessage( "GAMTrace-==SaveAsSessionFinished ++++++") ;
			context.StatusMessage( "GAMTrace-&Session:" + AV39Session.ToJSonString(false, true)) ;
		}
		// All outputs are reset first, so a token with no matching row leaves AV79FinishSession
		// false and nothing is ended.
		AV79FinishSession = false;
		AV98SesSts = "";
		AV108SessionRepId = 0;
		AV106ParentToken = "";
		AV54UserGUID = "";
		AV174GXLvl782 = 0;
		/* Using cursor P000A15 */
		pr_default.execute(13, new Object[] {AV49Token});
		while ( (pr_default.getStatus(13) != 101) )
		{
			A276SesToken = P000A15_A276SesToken[0];
			A1040UserIsDevice = P000A15_A1040UserIsDevice[0];
			A82SesSts = P000A15_A82SesSts[0];
			A1RepId = P000A15_A1RepId[0];
			A534SesExtToken = P000A15_A534SesExtToken[0];
			A286UserGUID = P000A15_A286UserGUID[0];
			n286UserGUID = P000A15_n286UserGUID[0];
			A1040UserIsDevice = P000A15_A1040UserIsDevice[0];
			AV174GXLvl782 = 1;
			// Device users only mark the session as auto-registered and are never finished here.
			// For other users, only rows with status A, T, P or D are finished with "F", and their
			// repository, external token and user GUID are captured for the end call.
			if ( A1040UserIsDevice == false )
			{
				AV39Session.gxTpr_User.gxTpr_Isautoregistereduser = false;
				if ( StringUtil.StrCmp(A82SesSts, "A") == 0 || StringUtil.StrCmp(A82SesSts, "T") == 0 || StringUtil.StrCmp(A82SesSts, "P") == 0 || StringUtil.StrCmp(A82SesSts, "D") == 0 )
				{
					AV79FinishSession = true;
					AV98SesSts = "F";
					AV108SessionRepId = A1RepId;
					AV106ParentToken = A534SesExtToken;
					AV54UserGUID = A286UserGUID;
				}
			}
			else
			{
				AV39Session.gxTpr_User.gxTpr_Isautoregistereduser = true;
			}
			break;
		}
		// The cursor is closed on both exits: when no row is found and after the break.
		pr_default.close(13);
		// AV174GXLvl782 is still 0 only when no row matched, which is written to the general log
		// with the token.
		if ( AV174GXLvl782 == 0 )
		{
			new gamgenerategenerallog(context ).execute(  AV175Pgmname, "is ending a session and cannot find the token:" + AV49Token) ;
		}
		if ( AV79FinishSession )
		{
			AV156EndSessionRelated = true;
			// Logout type 2 ends only this session. Any other logout type also ends related
			// sessions.
			if ( AV43SessionPar.gxTpr_Logouttype == 2 )
			{
				AV156EndSessionRelated = false;
			}
			new gamendsessionsbytoken(context ).execute(  AV13CacheRepository,  AV108SessionRepId,  AV49Token,  AV106ParentToken,  AV54UserGUID,  AV98SesSts,  AV27Now,  AV156EndSessionRelated) ;
			AV64doCommit = true;
		}
	}

	protected void S251( )
	{
		/* 'SAVEASSESSIONEXPIRED' Routine */
		returnInSub = false;
		if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
		{
			context.StatusMessage( "GAMTrace-==SaveAsSessionExpired ++++++") ;
		}
		if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
		{
			context.StatusMessage( "GAMTrace-Expired Token:" + AV39Session.gxTpr_Token) ;
		}
		// The database is updated only for a session already stored there. The web session and
		// cookie are deleted either way.
		if ( AV39Session.gxTpr_Sessionindb == true )
		{
			AV39Session.gxTpr_Status = "E";
			AV39Session.gxTpr_Ended = AV27Now;
			new gamendsessionsbytoken(context ).execute(  AV13CacheRepository,  AV35RepositoryId,  AV49Token,  AV39Session.gxTpr_Parenttoken,  AV54UserGUID,  "E",  AV27Now,  true) ;
			AV64doCommit = true;
		}
		new gamdeletewebsessionandcookie(context ).execute(  AV13CacheRepository, false) ;
		// Type 1 sessions get error 13, added only if it is not already in the list. Sessions of
		// any other type always get error 103.
		if ( AV39Session.gxTpr_Type == 1 )
		{
			AV76hasError = false;
			AV176GXV1 = 1;
			// AV15Errors is indexed from 1, and the scan stops at the first error with code 13.
			while ( AV176GXV1 <= AV15Errors.Count )
			{
				AV14Error = AV15Errors.Item(AV176GXV1);
				if ( AV14Error.gxTpr_Code == 13 )
				{
					AV76hasError = true;
					break;
				}
				AV176GXV1 = AV176GXV1+1;
			}
			if ( ! AV76hasError )
			{
				AV14Error = new SdtErrorSDT(context);
				AV14Error.gxTpr_Code = 13;
				AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
				AV15Errors.Add(AV14Error, 0);
			}
		}
		else
		{
			AV14Error = new SdtErrorSDT(context);
			AV14Error.gxTpr_Code = 103;
			AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
			AV15Errors.Add(AV14Error, 0);
		}
	}

	protected void S121( )
	{
		/* 'GETSESSIONCURRENTORNEW' Routine */
		returnInSub = false;
		if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
		{
			context.StatusMessage( "GAMTrace-==GetSessionCurrentOrNew ++++++") ;
		}
		// S261 is expected to load the current session into AV39Session. Everything below runs
		// only if it added no errors.
		S261 ();
		if (returnInSub) return;
		if ( AV15Errors.Count == 0 )
		{
			if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-GetSessionCurrentOrNew &Session:" + AV39Session.ToJSonString(false, true)) ;
			}
			// Modes GET and LOGINFAILED skip the user-change checks and go straight to validation.
			if ( ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "GET") != 0 ) && ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINFAILED") != 0 ) )
			{
				if ( ! ( string.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) ) )
				{
					if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGIN") == 0 || StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "DATACOMPLETE") == 0 || StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "MUSTCHANGEPWD") == 0 )
					{
						// For LOGIN, DATACOMPLETE and MUSTCHANGEPWD, a session already held by a
						// different non-anonymous user is finished (if stored in the database),
						// its web session is deleted and S193 runs. A session held by the
						// anonymous GUID is kept, and only its initial URL is updated. The
						// external token fields are copied in both cases.
						if ( StringUtil.StrCmp(StringUtil.Trim( AV43SessionPar.gxTpr_User.gxTpr_Guid), StringUtil.Trim( AV39Session.gxTpr_User.gxTpr_Guid)) != 0 )
						{
							if ( StringUtil.StrCmp(StringUtil.Trim( AV39Session.gxTpr_User.gxTpr_Guid), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid)) != 0 )
							{
								if ( AV39Session.gxTpr_Sessionindb )
								{
									S241 ();
									if (returnInSub) return;
								}
								new gamdeletewebsessionandcookie(context ).execute(  AV13CacheRepository, false) ;
								S193 ();
								if (returnInSub) return;
							}
							else
							{
								AV39Session.gxTpr_Initialurl = AV8CurrentURL;
							}
						}
						AV39Session.gxTpr_Externaltoken = AV43SessionPar.gxTpr_Externaltoken;
						AV39Session.gxTpr_Externalrefreshtoken = AV43SessionPar.gxTpr_Externalrefreshtoken;
						AV39Session.gxTpr_Externalexpires = AV43SessionPar.gxTpr_Externalexpires;
					}
					else
					{
						// For other modes, a session whose user differs from AV52User is discarded
						// the same way. A matching user in LOGIN mode instead adds error 85.
						if ( StringUtil.StrCmp(AV39Session.gxTpr_User.gxTpr_Guid, AV52User.gxTpr_Guid) != 0 )
						{
							if ( AV39Session.gxTpr_Sessionindb )
							{
								S241 ();
								if (returnInSub) return;
							}
							new gamdeletewebsessionandcookie(context ).execute(  AV13CacheRepository, false) ;
							S193 ();
							if (returnInSub) return;
						}
						else
						{
							if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGIN") == 0 )
							{
								AV14Error = new SdtErrorSDT(context);
								AV14Error.gxTpr_Code = 85;
								AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
								AV15Errors.Add(AV14Error, 0);
							}
						}
					}
				}
			}
			if ( AV15Errors.Count == 0 )
			{
				if ( ! ( string.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) ) )
				{
					// The existing token is validated. The callee replaces AV15Errors and can
					// clear the token, which makes the next check create a new session.
					new gamvalidwebsessionsession(context ).execute(  AV13CacheRepository, false,  AV137isSaveWebSession, ref  AV39Session, out  AV15Errors) ;
				}
				if ( string.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
				{
					// With no token, LOGIN clears any errors collected so far, because a new
					// session is being created. Status is "D" for DATACOMPLETE, "P" for
					// MUSTCHANGEPWD and "A" otherwise.
					if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGIN") == 0 )
					{
						AV15Errors.Clear();
					}
					if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "DATACOMPLETE") == 0 )
					{
						AV39Session.gxTpr_Status = "D";
					}
					else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "MUSTCHANGEPWD") == 0 )
					{
						AV39Session.gxTpr_Status = "P";
					}
					else
					{
						AV39Session.gxTpr_Status = "A";
					}
					S211 ();
					if (returnInSub) return;
				}
			}
		}
	}

	protected void S141( )
	{
		/* 'LOGINUSERINWEBSESSION' Routine */
		returnInSub = false;
		if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
		{
			context.StatusMessage( "GAMTrace-==LoginUserInWebSession ++++++") ;
			context.StatusMessage( "GAMTrace- &Session.Status:"+ AV39Session.gxTpr_Status) ;
			context.StatusMessage( "GAMTrace- &Roles:" + AV37Roles.ToJSonString(false)) ;
		}
		new gamgetsecuritypolicy(context ).execute(  AV13CacheRepository,  AV43SessionPar.gxTpr_User.gxTpr_Guid, out  AV38SecurityPolicy, out  AV16Errors2) ;
		new gamconcaterrors(context ).execute( ref  AV15Errors,  AV16Errors2) ;
		AV39Session.gxTpr_Securitypolicy = AV38SecurityPolicy;
		AV39Session.gxTpr_Lasturl = AV8CurrentURL;
		AV39Session.gxTpr_Lastaccess = AV27Now;
		// The retry count goes up by one on every call, before the lock limit is checked below.
		AV39Session.gxTpr_Loginretrycount = AV39Session.gxTpr_Loginretrycount + 1;
		AV39Session.gxTpr_Isanonymous = true;
		// A blank or anonymous GUID in the request adds error 98 and leaves the session anonymous.
		if ( ! string.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_User.gxTpr_Guid)) && StringUtil.StrCmp(StringUtil.Trim( AV43SessionPar.gxTpr_User.gxTpr_Guid), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid)) != 0 )
		{
			AV62isTrayLogin = false;
			// A limit of 0 means retries never block the login. Otherwise the count, already
			// incremented, must stay below the limit. For example, with a limit of 3 and a prior
			// count of 2, the new count is 3 and the login is not applied. No error is added in
			// that case, so the session is still saved below as anonymous.
			if ( AV13CacheRepository.gxTpr_Loginattemptstolocksession == 0 )
			{
				AV62isTrayLogin = true;
			}
			else
			{
				if ( AV39Session.gxTpr_Loginretrycount < AV13CacheRepository.gxTpr_Loginattemptstolocksession )
				{
					AV62isTrayLogin = true;
				}
			}
			if ( AV62isTrayLogin )
			{
				if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "DATACOMPLETE") == 0 )
				{
					AV39Session.gxTpr_Status = "D";
					AV39Session.gxTpr_Scope = "gam_complete_user_data";
				}
				else if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "MUSTCHANGEPWD") == 0 )
				{
					AV39Session.gxTpr_Status = "P";
					AV39Session.gxTpr_Scope = "gam_change_user_password";
				}
				else
				{
					AV39Session.gxTpr_Scope = AV43SessionPar.gxTpr_Scope;
				}
				AV39Session.gxTpr_Logindate = AV27Now;
				AV39Session.gxTpr_User = AV52User;
				if ( AV52User.gxTpr_Isautoregistereduser )
				{
					AV39Session.gxTpr_Isanonymous = true;
				}
				else
				{
					AV39Session.gxTpr_Isanonymous = false;
				}
				AV39Session.gxTpr_Authenticationtype = AV43SessionPar.gxTpr_Authenticationtype;
				// A blank authentication type name in the request falls back to the user's own
				// name.
				if ( string.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Authenticationtypename)) )
				{
					AV39Session.gxTpr_Authenticationtypename = AV52User.gxTpr_Authenticationtypename;
				}
				else
				{
					AV39Session.gxTpr_Authenticationtypename = AV43SessionPar.gxTpr_Authenticationtypename;
				}
				AV39Session.gxTpr_Applicationid = AV43SessionPar.gxTpr_Applicationid;
				AV39Session.gxTpr_Parenttoken = AV43SessionPar.gxTpr_Parenttoken;
				// OTP logins, and logins where two-factor applies to this user, are not activated
				// here. Their expiry is set only when two-factor is enabled with a positive
				// first-factor expiration, passed to TAdd unchanged. Other logins are activated
				// through S271, except in LOGINFROMADMIN mode.
				if ( ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Authenticationtype, "OTP") == 0 ) || ( ( AV43SessionPar.gxTpr_Twofactorauthentication.gxTpr_Enable ) && ( AV43SessionPar.gxTpr_Twofactorauthentication.gxTpr_Forceforallusers || AV52User.gxTpr_Enabletwofactorauthentication) ) )
				{
					if ( AV43SessionPar.gxTpr_Twofactorauthentication.gxTpr_Enable && AV43SessionPar.gxTpr_Twofactorauthentication.gxTpr_Firstauthenticationfactorexpiration > 0 )
					{
						AV39Session.gxTpr_Expires = DateTimeUtil.TAdd( AV27Now, AV43SessionPar.gxTpr_Twofactorauthentication.gxTpr_Firstauthenticationfactorexpiration);
					}
				}
				else
				{
					if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINFROMADMIN") != 0 )
					{
						S271 ();
						if (returnInSub) return;
					}
				}
			}
		}
		else
		{
			AV14Error = new SdtErrorSDT(context);
			AV14Error.gxTpr_Code = 98;
			AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
			AV15Errors.Add(AV14Error, 0);
		}
		if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
		{
			context.StatusMessage( "GAMTrace-LoginUserInWebSession &Errors:" + AV15Errors.ToJSonString(false)) ;
		}
		if ( AV15Errors.Count == 0 )
		{
			// LOGINFROMADMIN uses the request's roles when it has any. Otherwise it reads the
			// user's roles, and it always writes the session straight to the database and web
			// session. All other modes persist through S281.
			if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINFROMADMIN") == 0 )
			{
				if ( AV43SessionPar.gxTpr_Roles.Count == 0 )
				{
					new gamgetuserroles(context ).execute(  AV13CacheRepository,  AV52User, out  AV37Roles) ;
					new gamassignuserrolestosession(context ).execute(  AV13CacheRepository,  AV37Roles, ref  AV39Session) ;
				}
				else
				{
					AV39Session.gxTpr_Roles = AV43SessionPar.gxTpr_Roles;
				}
				AV39Session.gxTpr_Sessionindb = false;
				AV64doCommit = true;
				new gamsavesessiontodb(context ).execute(  AV13CacheRepository, ref  AV39Session,  AV43SessionPar.gxTpr_Logingamremote,  AV139SesSharedData,  AV146OneTimePasswordSDT) ;
				new gamsavewebsessionsession(context ).execute(  AV13CacheRepository,  AV137isSaveWebSession,  AV39Session, out  AV15Errors) ;
			}
			else
			{
				S281 ();
				if (returnInSub) return;
			}
		}
		if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
		{
			context.StatusMessage( "GAMTrace-LoginUserInWebSession &Session:" + AV39Session.ToJSonString(false, true)) ;
		}
	}

	protected void S271( )
	{
		/* 'ACTIVESESSION' Routine */
		returnInSub = false;
		if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
		{
			context.StatusMessage( "GAMTrace-==ActiveSession ++++++") ;
			context.StatusMessage( "GAMTrace- &Session.Status:"+ AV39Session.gxTpr_Status) ;
		}
		// Roles are assigned only to sessions with status "A". D and P sessions stay without them.
		if ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "A") == 0 )
		{
			new gamassignuserrolestosession(context ).execute(  AV13CacheRepository,  AV37Roles, ref  AV39Session) ;
		}
		// AV73RefreshToken is cleared first, so a remote login, which skips S231, stores an empty
		// refresh token.
		AV73RefreshToken = "";
		if ( AV43SessionPar.gxTpr_Logingamremote )
		{
			if ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "T") == 0 )
			{
				AV39Session.gxTpr_Expires = DateTimeUtil.TAdd( AV27Now, AV39Session.gxTpr_Securitypolicy.gxTpr_Oauthaccesscodeexpire);
			}
		}
		else
		{
			// DATACOMPLETE and MUSTCHANGEPWD for non-anonymous sessions both expire after the
			// repository's post-login timeout, multiplied by 60. In all other cases the OAuth
			// expiry is used under the same conditions as S211; otherwise the expiry is
			// DateTime.MinValue.
			if ( ! ( AV39Session.gxTpr_Isanonymous ) && StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "DATACOMPLETE") == 0 )
			{
				AV39Session.gxTpr_Expires = DateTimeUtil.TAdd( AV27Now, 60*AV13CacheRepository.gxTpr_Timeoutforuserchangepasswordafterlogin);
			}
			else if ( ! ( AV39Session.gxTpr_Isanonymous ) && StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "MUSTCHANGEPWD") == 0 )
			{
				AV39Session.gxTpr_Expires = DateTimeUtil.TAdd( AV27Now, 60*AV13CacheRepository.gxTpr_Timeoutforuserchangepasswordafterlogin);
			}
			else
			{
				if ( ! AV52User.gxTpr_Isautoregistereduser && AV66SessionType == 3 && AV38SecurityPolicy.gxTpr_Oauthtokenexpire > 0 )
				{
					AV39Session.gxTpr_Expires = DateTimeUtil.TAdd( AV27Now, 60*AV38SecurityPolicy.gxTpr_Oauthtokenexpire);
				}
				else
				{
					AV39Session.gxTpr_Expires = DateTime.MinValue;
				}
			}
			S231 ();
			if (returnInSub) return;
		}
		AV39Session.gxTpr_Refreshtoken = StringUtil.Trim( AV73RefreshToken);
	}

	protected void S281( )
	{
		/* 'SAVELOGINSESSION' Routine */
		returnInSub = false;
		if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
		{
			context.StatusMessage( "GAMTrace-==SaveLoginSession ++++++ - &SessionType: "+ AV66SessionType) ;
		}
		if ( AV66SessionType == 1 )
		{
			// A remember-me type of "None" forces Rememberuser to 1, which skips
			// gamsaverememberuser below.
			if ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Userremembermetype, "None") == 0 )
			{
				AV43SessionPar.gxTpr_Rememberuser = 1;
			}
			if ( ! ( AV43SessionPar.gxTpr_Rememberuser == 1 ) )
			{
				new gamsaverememberuser(context ).execute(  AV13CacheRepository,  AV43SessionPar,  AV39Session) ;
			}
			// A type 1 login is written to the database only when statistics or auditing is not
			// "None", or when shared data is present. Other session types are always written.
			if ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Generatesessionstatistics, "None") != 0 || StringUtil.StrCmp(AV13CacheRepository.gxTpr_Generateauditory, "None") != 0 || ! string.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Shareddata)) )
			{
				AV64doCommit = true;
				new gamsavesessiontodb(context ).execute(  AV13CacheRepository, ref  AV39Session,  AV43SessionPar.gxTpr_Logingamremote,  AV139SesSharedData,  AV146OneTimePasswordSDT) ;
			}
		}
		else
		{
			AV64doCommit = true;
			new gamsavesessiontodb(context ).execute(  AV13CacheRepository, ref  AV39Session,  AV43SessionPar.gxTpr_Logingamremote,  AV139SesSharedData,  AV146OneTimePasswordSDT) ;
		}
		// The web session is always saved, and its result replaces AV15Errors.
		new gamsavewebsessionsession(context ).execute(  AV13CacheRepository,  AV137isSaveWebSession,  AV39Session, out  AV15Errors) ;
	}

}
}
