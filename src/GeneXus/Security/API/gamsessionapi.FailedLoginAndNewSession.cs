/*
 * Handles the bookkeeping for failed logins and builds or restores the session record that later
 * requests rely on. A failed standard login counts retries per login name inside the session and
 * persists the session. Once a threshold is reached it marks the matching user rows as blocked, or
 * ends the web session. A failed OAuth login keeps its counter on the user row instead, and that
 * counter resets after a timeout. The other routines create a session with a fresh token, load and
 * validate an existing one, and move a session out of status "D" or "P". All of them share the
 * instance fields for the session, cache repository, error collection, current time and commit
 * flag, reset returnInSub on entry and stop early when a called subroutine sets it.
 */
using System;
using System.Xml.Serialization;
using GeneXus;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	public partial class gamsessionapi : GXProcedure
	{
		/// <summary>
		/// Records one failed standard login against the current session and user, then decides
		/// whether the user or the whole web session must be locked.
		/// </summary>
		protected void S291( )
		{
			/* 'LOGINFAILEDSTANDAR' Routine */
			returnInSub = false;
			if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==LoginFailedStandar ++++++");
			}
			AV39Session.gxTpr_Lasturl = AV8CurrentURL;
			AV39Session.gxTpr_Lastaccess = AV27Now;
			// This session-wide counter grows on every failure whatever login was typed, and it
			// drives the session lock further down; the per-login counters in Loginretries drive
			// the user lock.
			AV39Session.gxTpr_Loginretrycount = (short)(AV39Session.gxTpr_Loginretrycount+1);
			AV19FoundUserLogin = false;
			// Loginretries is walked from index 1 through Count inclusive; the first entry whose
			// Userlogin equals the user's login is incremented and the search stops.
			AV177GXV2 = 1;
			while ( AV177GXV2 <= AV39Session.gxTpr_Loginretries.Count )
			{
				AV25LoginAttempt = AV39Session.gxTpr_Loginretries.Item(AV177GXV2);
				if ( StringUtil.StrCmp(AV25LoginAttempt.gxTpr_Userlogin, AV52User.gxTpr_Login) == 0 )
				{
					AV19FoundUserLogin = true;
					AV25LoginAttempt.gxTpr_Number = (short)(AV25LoginAttempt.gxTpr_Number+1);
					if (true) break;
				}
				AV177GXV2 = AV177GXV2+1;
			}
			// A login with no entry yet starts at 1. Example: two failures as "a" then one as "b"
			// leave entries a=2 and b=1, with Loginretrycount at 3.
			if ( ! AV19FoundUserLogin )
			{
				AV25LoginAttempt = new SdtSessionSDT_LoginRetry(context);
				AV25LoginAttempt.gxTpr_Userlogin = AV52User.gxTpr_Login;
				AV25LoginAttempt.gxTpr_Number = 1;
				AV39Session.gxTpr_Loginretries.Add(AV25LoginAttempt, 0);
			}
			if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-&Session.LoginRetryCount: " + AV39Session.gxTpr_Loginretrycount);
				context.StatusMessage( "GAMTrace-&Session.LoginRetries:" + AV39Session.gxTpr_Loginretries.ToJSonString(false));
				context.StatusMessage( "GAMTrace-&CacheRepository.LoginAttemptsToLockUser: " + AV13CacheRepository.gxTpr_Loginattemptstolockuser);
			}
			// The session is written to the database only when auditing is not "None" or session
			// statistics are "Detail" or "Full"; otherwise only the web session copy below is
			// updated.
			if ( ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Generateauditory, "None") != 0 ) || ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Generatesessionstatistics, "Detail") == 0 ) || ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Generatesessionstatistics, "Full") == 0 ) )
			{
				AV64doCommit = true;
				new gamsavesessiontodb(context ).execute( AV13CacheRepository,  ref  AV39Session,  AV43SessionPar.gxTpr_Logingamremote,  AV139SesSharedData,  AV146OneTimePasswordSDT) ;
			}
			// Saves the updated session on every failure; Errors is an out parameter here, so the
			// collection is replaced and the errors added later in this routine land in the new
			// one.
			new gamsavewebsessionsession(context ).execute( AV13CacheRepository,  AV137isSaveWebSession,  AV39Session, out  AV15Errors) ;
			// A threshold of zero or less turns user locking off entirely.
			if ( AV13CacheRepository.gxTpr_Loginattemptstolockuser > 0 )
			{
				AV11BlockUser = false;
				// Scans again for the current login and blocks when its counter has reached the
				// threshold. Example with threshold 3: the third failure raises Number to 3, and 3
				// >= 3 sets BlockUser.
				AV178GXV3 = 1;
				while ( AV178GXV3 <= AV39Session.gxTpr_Loginretries.Count )
				{
					AV25LoginAttempt = AV39Session.gxTpr_Loginretries.Item(AV178GXV3);
					if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-INTO FOR IN");
						context.StatusMessage( "GAMTrace-&LoginAttempt.UserLogin: " + AV25LoginAttempt.gxTpr_Userlogin);
						context.StatusMessage( "GAMTrace-&User.Login: " + AV52User.gxTpr_Login);
						context.StatusMessage( "GAMTrace-&LoginAttempt.Number: " + AV25LoginAttempt.gxTpr_Number);
						context.StatusMessage( "GAMTrace-&CacheRepository.LoginAttemptsToLockUser: " + AV13CacheRepository.gxTpr_Loginattemptstolockuser);
					}
					if ( StringUtil.StrCmp(AV25LoginAttempt.gxTpr_Userlogin, AV52User.gxTpr_Login) == 0 )
					{
						if ( AV25LoginAttempt.gxTpr_Number >= AV13CacheRepository.gxTpr_Loginattemptstolockuser )
						{
							AV11BlockUser = true;
							if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
							{
								context.StatusMessage( "GAMTrace-BlockUser : " + StringUtil.BoolToStr( AV11BlockUser));
							}
						}
						if (true) break;
					}
					AV178GXV3 = AV178GXV3+1;
				}
				if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-BlockUserOutside : " + StringUtil.BoolToStr( AV11BlockUser));
				}
				// Blocking adds error 10 and then updates every user row that the dynamic cursor
				// below returns for this login.
				if ( AV11BlockUser )
				{
					AV14Error = new SdtErrorSDT(context);
					AV14Error.gxTpr_Code = 10;
					AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
					AV15Errors.Add(AV14Error, 1);
					AV64doCommit = true;
					// Copies the repository, authentication type and user name into the variables
					// that serve as the cursor parameters.
					AV180Userlogin_3_cacherepository = AV13CacheRepository;
					AV181Userlogin_4_auttypename = AV52User.gxTpr_Authenticationtypename;
					AV182Userlogin_5_username = AV52User.gxTpr_Name;
					AV183Udparg6 = new gamisemailregexp(context).executeUdp(  AV182Userlogin_5_username);
					AV183Udparg6 = new gamisemailregexp(context).executeUdp(  AV182Userlogin_5_username);
					// Configures cursor 14's dynamic conditions from the repository namespace, its
					// user-identification setting and the email-pattern result before the cursor
					// is executed.
					pr_default.dynParam(14, new Object[]{ new Object[]{
					                                     AV180Userlogin_3_cacherepository.gxTpr_Namespace ,
					                                     AV180Userlogin_3_cacherepository.gxTpr_Useridentification ,
					                                     AV183Udparg6 ,
					                                     A437UserNameSpace ,
					                                     A40UserName ,
					                                     AV182Userlogin_5_username ,
					                                     A41UserEMail ,
					                                     A358UserAutTypeName ,
					                                     AV181Userlogin_4_auttypename ,
					                                     A1040UserIsDevice ,
					                                     A39UserIsDlt ,
					                                     A286UserGUID ,
					                                     AV180Userlogin_3_cacherepository.gxTpr_Anonymoususerguid ,
					                                     A53UserIsAct ,
					                                     A59UserIsBlk } ,
					                                     new int[]{
					                                     10, 10, 10, 10, 10, 10
					                                     }
					});
					/* Using cursor P000A16 */
					pr_default.execute(14, new Object[] {AV181Userlogin_4_auttypename, AV180Userlogin_3_cacherepository.gxTpr_Anonymoususerguid, AV180Userlogin_3_cacherepository.gxTpr_Namespace, AV182Userlogin_5_username, AV182Userlogin_5_username, AV182Userlogin_5_username, AV182Userlogin_5_username});
					// For each returned row the columns are loaded, the row is flagged as blocked
					// with the current time as block date and written back through cursor 15,
					// keyed by the user GUID.
					while ( (pr_default.getStatus(14) != 101) )
					{
						A59UserIsBlk = P000A16_A59UserIsBlk[0];
						A53UserIsAct = P000A16_A53UserIsAct[0];
						A286UserGUID = P000A16_A286UserGUID[0];
						n286UserGUID = P000A16_n286UserGUID[0];
						A39UserIsDlt = P000A16_A39UserIsDlt[0];
						A1040UserIsDevice = P000A16_A1040UserIsDevice[0];
						A41UserEMail = P000A16_A41UserEMail[0];
						A40UserName = P000A16_A40UserName[0];
						A358UserAutTypeName = P000A16_A358UserAutTypeName[0];
						A437UserNameSpace = P000A16_A437UserNameSpace[0];
						A546UserBlkLastDate = P000A16_A546UserBlkLastDate[0];
						n546UserBlkLastDate = P000A16_n546UserBlkLastDate[0];
						A59UserIsBlk = true;
						A546UserBlkLastDate = AV27Now;
						// Clearing the null indicator makes the block date get stored as a value
						// rather than as null.
						n546UserBlkLastDate = false;
						/* Using cursor P000A17 */
						pr_default.execute(15, new Object[] {A59UserIsBlk, n546UserBlkLastDate, A546UserBlkLastDate, n286UserGUID, A286UserGUID});
						pr_default.close(15);
						// Marks the User table as changed in the smart cache after each row is
						// written.
						pr_default.SmartCacheProvider.SetUpdated("User");
						pr_default.readNext(14);
					}
					pr_default.close(14);
					if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-UserIsBlk: True");
						context.StatusMessage( "GAMTrace-User: " + AV52User.ToJSonString(false, true));
						context.StatusMessage( "GAMTrace-UserBlkLastDate: " + AV27Now);
					}
				}
			}
			// The session lock is applied only when the web session is in use; otherwise the
			// failure is just traced.
			if ( ! AV137isSaveWebSession )
			{
				if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-&WebSession: Do not use websession");
				}
			}
			else if ( ( AV13CacheRepository.gxTpr_Loginattemptstolocksession > 0 ) && ( AV39Session.gxTpr_Loginretrycount >= AV13CacheRepository.gxTpr_Loginattemptstolocksession ) )
			{
				// Reached once the session-wide retry count meets a positive
				// Loginattemptstolocksession. S251 runs, the GAMSessionEnded cookie is set to "1",
				// error 25 is added and S193 runs, in that order.
				S251( ) ;
				if (returnInSub) return;
				GXt_char1 = "1";
				new gamcookieapi(context ).execute( "set",  "GAMSessionEnded", ref  GXt_char1,  DateTime.MinValue, ref  AV16Errors2) ;
				AV14Error = new SdtErrorSDT(context);
				AV14Error.gxTpr_Code = 25;
				AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
				AV15Errors.Add(AV14Error, 0);
				S193( ) ;
				if (returnInSub) return;
				// The session is marked ended and its JSON is stored under the "GAMSession" key so
				// later requests see the ended state.
				AV39Session.gxTpr_Isended = true;
				AV59WebSession.Set("GAMSession", AV39Session.ToJSonString(false, true));
			}
		}

		/// <summary>
		/// Records a failed OAuth login on the user row itself; it acts only when the session
		/// parameters carry error code 11.
		/// </summary>
		protected void S301( )
		{
			/* 'LOGINFAILEDOAUTH' Routine */
			returnInSub = false;
			if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==LoginFailedOauth ++++++");
			}
			if ( AV43SessionPar.gxTpr_Errorcode == 11 )
			{
				// Fills the same parameter variables used by the standard path so that the user
				// lookup matches the same way.
				AV180Userlogin_3_cacherepository = AV13CacheRepository;
				AV181Userlogin_4_auttypename = AV52User.gxTpr_Authenticationtypename;
				AV182Userlogin_5_username = AV52User.gxTpr_Name;
				AV185Udparg7 = new gamisemailregexp(context).executeUdp(  AV182Userlogin_5_username);
				AV185Udparg7 = new gamisemailregexp(context).executeUdp(  AV182Userlogin_5_username);
				pr_default.dynParam(16, new Object[]{ new Object[]{
				                                     AV180Userlogin_3_cacherepository.gxTpr_Namespace ,
				                                     AV180Userlogin_3_cacherepository.gxTpr_Useridentification ,
				                                     AV185Udparg7 ,
				                                     A437UserNameSpace ,
				                                     A40UserName ,
				                                     AV182Userlogin_5_username ,
				                                     A41UserEMail ,
				                                     A358UserAutTypeName ,
				                                     AV181Userlogin_4_auttypename ,
				                                     A1040UserIsDevice ,
				                                     A39UserIsDlt ,
				                                     A286UserGUID ,
				                                     AV180Userlogin_3_cacherepository.gxTpr_Anonymoususerguid ,
				                                     A53UserIsAct ,
				                                     A59UserIsBlk } ,
				                                     new int[]{
				                                     10, 10, 10, 10, 10, 10
				                                     }
				});
				/* Using cursor P000A18 */
				pr_default.execute(16, new Object[] {AV181Userlogin_4_auttypename, AV180Userlogin_3_cacherepository.gxTpr_Anonymoususerguid, AV180Userlogin_3_cacherepository.gxTpr_Namespace, AV182Userlogin_5_username, AV182Userlogin_5_username, AV182Userlogin_5_username, AV182Userlogin_5_username});
				// Each row overwrites the GUID and the failed-attempt fields, so when several rows
				// match, the values of the last one are used.
				while ( (pr_default.getStatus(16) != 101) )
				{
					A59UserIsBlk = P000A18_A59UserIsBlk[0];
					A53UserIsAct = P000A18_A53UserIsAct[0];
					A286UserGUID = P000A18_A286UserGUID[0];
					n286UserGUID = P000A18_n286UserGUID[0];
					A39UserIsDlt = P000A18_A39UserIsDlt[0];
					A1040UserIsDevice = P000A18_A1040UserIsDevice[0];
					A41UserEMail = P000A18_A41UserEMail[0];
					A40UserName = P000A18_A40UserName[0];
					A358UserAutTypeName = P000A18_A358UserAutTypeName[0];
					A437UserNameSpace = P000A18_A437UserNameSpace[0];
					A1141UserFailedLoginAttempts = P000A18_A1141UserFailedLoginAttempts[0];
					n1141UserFailedLoginAttempts = P000A18_n1141UserFailedLoginAttempts[0];
					A1155UserLastFailedLoginAttempt = P000A18_A1155UserLastFailedLoginAttempt[0];
					n1155UserLastFailedLoginAttempt = P000A18_n1155UserLastFailedLoginAttempt[0];
					AV54UserGUID = A286UserGUID;
					AV160UserFailedLoginAttempts = A1141UserFailedLoginAttempts;
					AV157UserLastFailedLoginAttempt = A1155UserLastFailedLoginAttempt;
					pr_default.readNext(16);
				}
				pr_default.close(16);
				if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-&UserGUID:" + AV54UserGUID);
				}
				// Continues only if a user was found and locking is enabled with a positive
				// threshold.
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV54UserGUID)) && ( AV13CacheRepository.gxTpr_Loginattemptstolockuser > 0 ) )
				{
					// The reset timeout is multiplied by 60 and added to the last failure time.
					// Example with timeout 10: a last failure at 09:00 and now at 09:15 gives
					// 09:10 < 09:15, so the count restarts at 1; at 09:05 it increments.
					if ( DateTimeUtil.TAdd(AV157UserLastFailedLoginAttempt, 60*AV13CacheRepository.gxTpr_Timeouttoresetcountfailedoauthlogins) < AV27Now )
					{
						AV160UserFailedLoginAttempts = 1;
					}
					else
					{
						AV160UserFailedLoginAttempts = (short)(AV160UserFailedLoginAttempts+1);
					}
					AV157UserLastFailedLoginAttempt = AV27Now;
					// Reaching the threshold adds error 10, deletes the web session and its
					// cookie, and blocks the user as of now; otherwise the block flag is false and
					// the block date is MinValue.
					if ( AV160UserFailedLoginAttempts >= AV13CacheRepository.gxTpr_Loginattemptstolockuser )
					{
						AV14Error = new SdtErrorSDT(context);
						AV14Error.gxTpr_Code = 10;
						AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
						AV15Errors.Add(AV14Error, 1);
						new gamdeletewebsessionandcookie(context ).execute( AV13CacheRepository,  true) ;
						AV159UserIsBlk = true;
						AV158UserBlkLastDate = AV27Now;
					}
					else
					{
						AV159UserIsBlk = false;
						AV158UserBlkLastDate = DateTime.MinValue;
					}
					// All three null indicators are cleared so cursor 17 writes the block flag,
					// block date, counter and last-failure time for this GUID in one update.
					AV64doCommit = true;
					n546UserBlkLastDate = false;
					n1155UserLastFailedLoginAttempt = false;
					n1141UserFailedLoginAttempts = false;
					/* Using cursor P000A19 */
					pr_default.execute(17, new Object[] {n546UserBlkLastDate, AV158UserBlkLastDate, AV159UserIsBlk, n1155UserLastFailedLoginAttempt, AV157UserLastFailedLoginAttempt, n1141UserFailedLoginAttempts, AV160UserFailedLoginAttempts, AV54UserGUID});
					pr_default.close(17);
					pr_default.SmartCacheProvider.SetUpdated("User");
				}
			}
		}

		/// <summary>
		/// Builds a new active session from the session parameters: a fresh token, the retry count
		/// reset to 0, status "A", and the user, application, device and external token fields
		/// copied over.
		/// </summary>
		protected void S311( )
		{
			/* 'CREATESESSION' Routine */
			returnInSub = false;
			// Now is passed by reference, so the token generator can change the time used by the
			// rest of the routine.
			new gamgeneratetoken(context ).execute( AV13CacheRepository,  115, ref  AV27Now, out  AV49Token) ;
			AV39Session.gxTpr_Loginretrycount = 0;
			AV139SesSharedData = AV43SessionPar.gxTpr_Shareddata;
			AV52User = AV43SessionPar.gxTpr_User;
			AV39Session.gxTpr_Status = "A";
			AV39Session.gxTpr_Token = AV49Token;
			AV39Session.gxTpr_Applicationid = AV43SessionPar.gxTpr_Applicationid;
			AV39Session.gxTpr_Initialdeviceid = AV71DeviceId;
			AV39Session.gxTpr_Initialproperties = AV43SessionPar.gxTpr_Sessionjson.gxTpr_Initialproperties;
			AV39Session.gxTpr_Externaltoken = AV43SessionPar.gxTpr_Externaltoken;
			AV39Session.gxTpr_Externalrefreshtoken = AV43SessionPar.gxTpr_Externalrefreshtoken;
			AV39Session.gxTpr_Externalexpires = AV43SessionPar.gxTpr_Externalexpires;
			// When the session JSON carries Tokenssorest, the SSO REST token is produced by the
			// server-side generator from the new and parent tokens; otherwise the client-side
			// generator derives it from the external token.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Sessionjson.gxTpr_Tokenssorest)) )
			{
				new gamgenerateexternaltokenssorestserver(context ).execute( AV13CacheRepository,  AV39Session.gxTpr_Token,  AV43SessionPar.gxTpr_Parenttoken,  AV43SessionPar.gxTpr_Sessionjson.gxTpr_Tokenssorest, out  GXt_char1) ;
				AV39Session.gxTpr_Ssoresttoken = GXt_char1;
			}
			else
			{
				new gamgenerateexternaltokenssorestclient(context ).execute( AV13CacheRepository,  AV43SessionPar.gxTpr_Externaltoken, out  GXt_char1) ;
				AV39Session.gxTpr_Ssoresttoken = GXt_char1;
			}
			// S141 runs only after every session field has been filled.
			S141( ) ;
			if (returnInSub) return;
		}

		/// <summary>
		/// Loads the session that already exists for this request, discards it when it cannot be
		/// reused, and makes sure it ends up with a token.
		/// </summary>
		protected void S321( )
		{
			/* 'INICIALIZESESSION' Routine */
			returnInSub = false;
			// The anti-fixation step may change Isloginfromgamremote through the by-reference
			// argument, and the result is written back to the parameters.
			GXt_boolean3 = AV43SessionPar.gxTpr_Isloginfromgamremote;
			new gamantifixationinit(context ).execute( AV13CacheRepository, ref  GXt_boolean3) ;
			AV43SessionPar.gxTpr_Isloginfromgamremote = GXt_boolean3;
			// For session type 3 the session is read through S171 and is replaced with an empty
			// one when it belongs to another user GUID and its status is not "T", "P" or "D".
			if ( AV66SessionType == 3 )
			{
				/* Execute user subroutine: 'READ.WEBSESSION.OAUTH' */
				S171 ();
				if (returnInSub) return;
				if ( ( StringUtil.StrCmp(AV39Session.gxTpr_User.gxTpr_Guid, AV43SessionPar.gxTpr_User.gxTpr_Guid) != 0 ) && ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "T") != 0 ) && ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "P") != 0 ) && ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "D") != 0 ) )
				{
					AV39Session = new SdtSessionSDT(context);
				}
			}
			else
			{
				// For other session types the web session copy is kept only when its status is
				// "A", "P" or "D".
				new gamreadwebsessionsession(context ).execute( out  AV39Session) ;
				if ( ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "A") != 0 ) && ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "P") != 0 ) && ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "D") != 0 ) )
				{
					AV39Session = new SdtSessionSDT(context);
				}
			}
			// A session without a token gets S193 and then a new token; one that already has a
			// token only refreshes its initial properties.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
			{
				S193( ) ;
				if (returnInSub) return;
				new gamgeneratetoken(context ).execute( AV13CacheRepository,  115, ref  AV27Now, out  AV49Token) ;
				AV39Session.gxTpr_Token = AV49Token;
			}
			else
			{
				AV39Session.gxTpr_Initialproperties = AV43SessionPar.gxTpr_Sessionjson.gxTpr_Initialproperties;
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
			{
				// The current URL is recorded as the initial URL only while the session is held by
				// the repository's anonymous user GUID.
				if ( StringUtil.StrCmp(StringUtil.Trim( AV39Session.gxTpr_User.gxTpr_Guid), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid)) == 0 )
				{
					AV39Session.gxTpr_Initialurl = AV8CurrentURL;
				}
				AV52User = AV43SessionPar.gxTpr_User;
				AV39Session.gxTpr_Initialproperties = AV43SessionPar.gxTpr_Sessionjson.gxTpr_Initialproperties;
				// S141 runs after the user and initial properties have been copied from the
				// parameters.
				S141( ) ;
				if (returnInSub) return;
			}
			// The user's last authentication time is updated only when no step has added an error.
			if ( AV15Errors.Count == 0 )
			{
				new gamupdateuserlastauthentication(context ).execute(  AV52User.gxTpr_Guid,  AV27Now) ;
			}
		}

		/// <summary>
		/// Continues a login from a session left in status "D" or "P", moving it to its next status
		/// and scope; any other status is rejected.
		/// </summary>
		protected void S331( )
		{
			/* 'LOGINFROMTEMPORALSTATUS' Routine */
			returnInSub = false;
			// The token is captured first because the session can be replaced below, and this
			// value later keys the session row update.
			AV49Token = AV39Session.gxTpr_Token;
			if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==Mode-LoginFromTemporalStatus ++++++");
			}
			// From "D", a session needs a password change when the user is flagged for one or when
			// the password period has run out.
			if ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "D") == 0 )
			{
				AV103isMustChangePassword = false;
				if ( AV39Session.gxTpr_User.gxTpr_Mustchangepassword )
				{
					AV103isMustChangePassword = true;
					AV14Error = new SdtErrorSDT(context);
					AV14Error.gxTpr_Code = 23;
					AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
					AV15Errors.Add(AV14Error, 1);
				}
				else
				{
					if ( ( AV39Session.gxTpr_Securitypolicy.gxTpr_Periodchangepassword > 0 ) && ! AV39Session.gxTpr_User.gxTpr_Passwordneverexpires )
					{
						// The deadline is the last change date plus Periodchangepassword days of
						// 86400 seconds each, with the time cleared. Example: a change on the 1st
						// with a 30-day period gives the 31st; the 31st still passes and the 32nd
						// fails.
						AV104PasswordTimeOut = DateTimeUtil.ResetTime( DateTimeUtil.TAdd(AV39Session.gxTpr_User.gxTpr_Datelastchangepassword, 86400*AV39Session.gxTpr_Securitypolicy.gxTpr_Periodchangepassword));
						if ( DateTimeUtil.ResetTime( Gx_date) > DateTimeUtil.ResetTime( AV104PasswordTimeOut) )
						{
							AV103isMustChangePassword = true;
							AV14Error = new SdtErrorSDT(context);
							AV14Error.gxTpr_Code = 24;
							AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
							AV15Errors.Add(AV14Error, 1);
						}
					}
				}
				// A needed change moves the session to "P" with the password-change scope;
				// otherwise it becomes active with the requested scope.
				if ( AV103isMustChangePassword )
				{
					AV39Session.gxTpr_Status = "P";
					AV39Session.gxTpr_Scope = "gam_change_user_password";
				}
				else
				{
					AV39Session.gxTpr_Status = "A";
					AV39Session.gxTpr_Scope = AV43SessionPar.gxTpr_Scope;
				}
			}
			else if ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "P") == 0 )
			{
				// From "P", the user's required data is checked; Errors is an out parameter, so
				// the collection is replaced. Incomplete data sends the session back to "D" with
				// the complete-data scope.
				new gamuservalidrequireddata(context ).execute( AV13CacheRepository,  AV39Session.gxTpr_User.gxTpr_Guid, out  AV15Errors, out  AV102CompleteUserDataOK) ;
				if ( ! AV102CompleteUserDataOK )
				{
					AV39Session.gxTpr_Status = "D";
					AV39Session.gxTpr_Scope = "gam_complete_user_data";
				}
				else
				{
					AV39Session.gxTpr_Status = "A";
					AV39Session.gxTpr_Scope = AV43SessionPar.gxTpr_Scope;
				}
			}
			else
			{
				// Any other status adds error 16 and leaves an empty session in its place.
				AV14Error = new SdtErrorSDT(context);
				AV14Error.gxTpr_Code = 16;
				AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
				AV15Errors.Add(AV14Error, 0);
				AV39Session = new SdtSessionSDT(context);
			}
			// Only an error-free transition updates the access times and sets the commit flag.
			if ( AV15Errors.Count == 0 )
			{
				AV39Session.gxTpr_Lastaccess = AV27Now;
				AV39Session.gxTpr_Lastaccessdb = AV27Now;
				AV64doCommit = true;
				if ( StringUtil.StrCmp(AV39Session.gxTpr_Status, "A") == 0 )
				{
					AV54UserGUID = AV39Session.gxTpr_User.gxTpr_Guid;
					// An active session runs S161 for the user, then fetches the security policy
					// and merges its errors, and continues only while no errors have been added.
					S161( ) ;
					if (returnInSub) return;
					if ( AV15Errors.Count == 0 )
					{
						new gamgetsecuritypolicy(context ).execute( AV13CacheRepository,  AV43SessionPar.gxTpr_User.gxTpr_Guid, out  AV38SecurityPolicy, out  AV16Errors2) ;
						new gamconcaterrors(context ).execute( ref  AV15Errors,  AV16Errors2) ;
						AV39Session.gxTpr_Securitypolicy = AV38SecurityPolicy;
						/* Execute user subroutine: 'RESET.LOGINRESULTAPPLICATION' */
						S271 ();
						if (returnInSub) return;
						new gamsavewebsessionsession(context ).execute( AV13CacheRepository,  AV137isSaveWebSession,  AV39Session, out  AV15Errors) ;
						AV163Sessions_1_repositoryid = AV35RepositoryId;
						AV164Sessions_2_token = AV49Token;
						// Clearing these null indicators makes cursor 18 write the token expiry,
						// renewal limit, refresh token, scope and expiry values for the row
						// matching the repository id and captured token.
						n1084SesOauthTokenExpires = false;
						n1083SesOauthTokenMaxRenew = false;
						n1030SesRefreshToken = false;
						n1085SesOauthScope = false;
						n892SesAppTokenExp = false;
						/* Using cursor P000A20 */
						pr_default.execute(18, new Object[] {n1084SesOauthTokenExpires, AV39Session.gxTpr_Securitypolicy.gxTpr_Oauthtokenexpire, n1083SesOauthTokenMaxRenew, AV39Session.gxTpr_Securitypolicy.gxTpr_Oauthtokenmaximumrenovations, AV39Session.gxTpr_Refreshtoken, n1085SesOauthScope, AV39Session.gxTpr_Scope, n892SesAppTokenExp, AV39Session.gxTpr_Expires, AV39Session.gxTpr_Lastaccess, AV163Sessions_1_repositoryid, AV164Sessions_2_token});
						pr_default.close(18);
						pr_default.SmartCacheProvider.SetUpdated("Session");
					}
				}
				else
				{
					// A session that is still temporary is only saved to the web session; no
					// session row is updated.
					new gamsavewebsessionsession(context ).execute( AV13CacheRepository,  AV137isSaveWebSession,  AV39Session, out  AV15Errors) ;
				}
			}
			if ( AV15Errors.Count == 0 )
			{
				// Integrated security by domain runs in "server" mode only after every earlier
				// step has finished without errors.
				if ( AV13CacheRepository.gxTpr_Integratedsecuritybydomainenable && ( StringUtil.StrCmp(AV13CacheRepository.gxTpr_Integratedsecuritybydomainmode, "server") == 0 ) )
				{
					new gamintegratedsecuritybydomaingenerate(context ).execute( AV13CacheRepository,  AV39Session, out  AV15Errors) ;
				}
			}
		}

	}
}
