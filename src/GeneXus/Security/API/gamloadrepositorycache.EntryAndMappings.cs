/*
 * Builds the cached form of a repository: execute creates an empty cache object and errors list,
 * and the subroutines fill the cache object from the database, S111 with the authentication types
 * and their settings, S131 with a checked default security policy, and S141 with the call
 * connections and the token reuse flag. All queries go through pr_default, whose cursor index
 * picks both the query and the buffer set bound at that index in initialize: 2 for authentication
 * types, 3 for connections, 4 for authentication type properties. The subroutines read the cache
 * object's Id, and S141 also its Key and Properties, so those must be set first.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	public partial class gamloadrepositorycache : GXProcedure
	{
		/// <summary>
		/// Owns a new context, loads its data stores and keeps the ones named "GAM" and "Gam";
		/// IsMain true makes cleanup close the connections.
		/// </summary>
		public gamloadrepositorycache( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Shares the caller's context, looks up the same two data stores, and leaves connections
		/// open at cleanup.
		/// </summary>
		public gamloadrepositorycache( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
		}

		/// <summary>
		/// The cache object and errors list are new on every call and returned through the out
		/// parameters; the GUID and the save flag are only stored for the run.
		/// </summary>
		public void execute( string aP0_RepositoryGUID ,
		                     bool aP1_SaveCache ,
		                     out SdtCacheRepository aP2_CacheRepository ,
		                     out GXBaseCollection<SdtErrorSDT> aP3_Errors )
		{
			this.AV30RepositoryGUID = aP0_RepositoryGUID;
			this.AV44SaveCache = aP1_SaveCache;
			this.AV12CacheRepository = new SdtCacheRepository(context) ;
			this.AV15Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			initialize();
			ExecutePrivate();
			aP2_CacheRepository=this.AV12CacheRepository;
			aP3_Errors=this.AV15Errors;
		}

		/// <summary>
		/// 'REMAPPINGPROCEDURES': the repository's authentication types, each with the settings of
		/// its kind; an OAuth 2.0 type is filled by gamloadrepositorycacheauthenticationoauth20, the
		/// others from their properties of token "*".
		/// </summary>
		protected void S111( )
		{
			returnInSub = false;
			/* Using cursor P00CL4 */
			pr_default.execute(2, new Object[] {AV12CacheRepository.gxTpr_Id});
			// Status 101 ends the loop; with no types, Authentications gets no entries here.
			while ( (pr_default.getStatus(2) != 101) )
			{
				// The row is copied to fields first because the type name is also a parameter of
				// the property cursor below.
				A344AutTypeName = P00CL4_A344AutTypeName[0];
				A1209AutTypeType = P00CL4_A1209AutTypeType[0];
				// A new SDT per type, so each entry added to Authentications is a separate object.
				AV53Authentication = new SdtCacheRepository_Authentication(context);
				AV53Authentication.gxTpr_Name = StringUtil.Trim( A344AutTypeName);
				AV53Authentication.gxTpr_Type = StringUtil.Trim( A1209AutTypeType);
				// Only a trimmed type of "Oauth20" takes this branch; the OAuth helper gets the
				// repository Id and token "*" and fills the SDT by reference.
				if ( StringUtil.StrCmp(AV53Authentication.gxTpr_Type, "Oauth20") == 0 )
				{
					new gamloadrepositorycacheauthenticationoauth20(context ).execute( AV12CacheRepository.gxTpr_Id, "*", ref  AV53Authentication) ;
				}
				else
				{
					/* Using cursor P00CL6 */
					pr_default.execute(4, new Object[] {AV12CacheRepository.gxTpr_Id, A344AutTypeName, "*"});
					// Status 101 ends the property loop; a type without matching properties keeps
					// its SDT defaults.
					while ( (pr_default.getStatus(4) != 101) )
					{
						// Ids are trimmed before the match; an Id matching none of the branches is
						// skipped, and when an Id repeats the last row read wins.
						A341AutTypePropId = StringUtil.Trim( P00CL6_A341AutTypePropId[0]);
						A343AutTypePropValue = StringUtil.Trim( P00CL6_A343AutTypePropValue[0]);
						// Each Id feeds one field: Impersonate directly, the Saml-, GAMRemote- and
						// OTP- prefixed Ids their nested SDTs.
						if ( StringUtil.StrCmp(A341AutTypePropId, "Impersonate") == 0 )
						{
							AV53Authentication.gxTpr_Impersonate = A343AutTypePropValue;
						}
						else if ( StringUtil.StrCmp(A341AutTypePropId, "Saml-LocalSiteURL") == 0 )
						{
							AV53Authentication.gxTpr_Saml.gxTpr_Localsiteurl = A343AutTypePropValue;
						}
						else if ( StringUtil.StrCmp(A341AutTypePropId, "Saml-SingleLogoutEndpoint") == 0 )
						{
							AV53Authentication.gxTpr_Saml.gxTpr_Singlelogoutendpoint = A343AutTypePropValue;
						}
						else if ( StringUtil.StrCmp(A341AutTypePropId, "Saml-SLOEnable") == 0 )
						{
							// The two SLO flags are the only values converted, through
							// BooleanUtil.Val; all others are kept as trimmed text.
							AV53Authentication.gxTpr_Saml.gxTpr_Sloenable = BooleanUtil.Val( A343AutTypePropValue);
						}
						else if ( StringUtil.StrCmp(A341AutTypePropId, "GAMRemote-ClientId") == 0 )
						{
							// GAMRemote values, the client secret included, are copied as read,
							// with no decryption, unlike the connection password in S141.
							AV53Authentication.gxTpr_Gamremote.gxTpr_Clientid = A343AutTypePropValue;
						}
						else if ( StringUtil.StrCmp(A341AutTypePropId, "GAMRemote-ClientSecret") == 0 )
						{
							AV53Authentication.gxTpr_Gamremote.gxTpr_Clientsecret = A343AutTypePropValue;
						}
						else if ( StringUtil.StrCmp(A341AutTypePropId, "GAMRemote-RemoteRepositoryGUID") == 0 )
						{
							AV53Authentication.gxTpr_Gamremote.gxTpr_Remoterepositoryguid = A343AutTypePropValue;
						}
						else if ( StringUtil.StrCmp(A341AutTypePropId, "GAMRemote-RemoteServerKey") == 0 )
						{
							AV53Authentication.gxTpr_Gamremote.gxTpr_Remoteserverkey = A343AutTypePropValue;
						}
						else if ( StringUtil.StrCmp(A341AutTypePropId, "GAMRemote-RemoteServerURL") == 0 )
						{
							AV53Authentication.gxTpr_Gamremote.gxTpr_Remoteserverurl = A343AutTypePropValue;
						}
						else if ( StringUtil.StrCmp(A341AutTypePropId, "GAMRemote-SLOEnable") == 0 )
						{
							AV53Authentication.gxTpr_Gamremote.gxTpr_Sloenable = BooleanUtil.Val( A343AutTypePropValue);
						}
						else if ( StringUtil.StrCmp(A341AutTypePropId, "OTP-EventSendCode") == 0 )
						{
							// The OTP values, the HTML mail body included, are stored as trimmed
							// text.
							AV53Authentication.gxTpr_Otp.gxTpr_Eventsendcode = A343AutTypePropValue;
						}
						else if ( StringUtil.StrCmp(A341AutTypePropId, "OTP-MailMessageSubject") == 0 )
						{
							AV53Authentication.gxTpr_Otp.gxTpr_Mailmessagesubject = A343AutTypePropValue;
						}
						else if ( StringUtil.StrCmp(A341AutTypePropId, "OTP-MailMessageBodyHTML") == 0 )
						{
							AV53Authentication.gxTpr_Otp.gxTpr_Mailmessagebodyhtml = A343AutTypePropValue;
						}
						// Advance to the next property row; the loop ends at status 101.
						pr_default.readNext(4);
					}
					// The inner cursor is closed on every outer row so it can be executed again
					// for the next type.
					pr_default.close(4);
				}
				// The entry is added whichever branch filled it, also when no property matched.
				AV12CacheRepository.gxTpr_Authentications.Add(AV53Authentication, 0);
				// Advance to the next authentication type only after the entry is added.
				pr_default.readNext(2);
			}
			pr_default.close(2);
		}

		/// <summary>
		/// 'CHECKPARAMETERS': a default security policy the repository does not hold becomes 0.
		/// </summary>
		protected void S131( )
		{
			returnInSub = false;
			// C# cannot pass a property by ref, so the policy Id goes through GXt_int2 and is
			// written back after the call.
			GXt_int2 = AV12CacheRepository.gxTpr_Defaultsecuritypolicyid;
			new validsecuritypolicyid(context ).execute( AV12CacheRepository.gxTpr_Id, ref  GXt_int2) ;
			AV12CacheRepository.gxTpr_Defaultsecuritypolicyid = GXt_int2;
		}

		/// <summary>
		/// 'GETMANAGERCALLMAPPING': the connections through which the repository is called (password
		/// decrypted with the repository key) and the reuse of active user tokens.
		/// </summary>
		protected void S141( )
		{
			returnInSub = false;
			/* Using cursor P00CL5 */
			pr_default.execute(3, new Object[] {AV12CacheRepository.gxTpr_Id});
			// One SDT per connection row, added in the order the cursor returns rows; status 101
			// ends the loop.
			while ( (pr_default.getStatus(3) != 101) )
			{
				A261RepConName = P00CL5_A261RepConName[0];
				A1210RepConUser = P00CL5_A1210RepConUser[0];
				A1211RepConPwd = P00CL5_A1211RepConPwd[0];
				AV54ConnectionSrv = new SdtCacheConnectionSrv(context);
				AV54ConnectionSrv.gxTpr_Name = StringUtil.Trim( A261RepConName);
				AV54ConnectionSrv.gxTpr_Username = StringUtil.Trim( A1210RepConUser);
				// The stored password is trimmed, decrypted with the repository's Key and trimmed
				// again; the Key must be set on the cache object before this runs.
				AV54ConnectionSrv.gxTpr_Userpassword = StringUtil.Trim( this.Decrypt64( StringUtil.Trim( A1211RepConPwd), AV12CacheRepository.gxTpr_Key));
				AV12CacheRepository.gxTpr_Connections.Add(AV54ConnectionSrv, 0);
				pr_default.readNext(3);
			}
			// The cursor is closed before the properties loop, which works only on the cache
			// object in memory.
			pr_default.close(3);
			// Only a property with Id "EnableReusingActiveUserTokens" and token "*" counts; "1" or
			// any casing of "true" gives true and every other value false, for example "TRUE" is
			// lowered to "true" and gives true while "yes" gives false. Without a match the flag
			// keeps its value.
			foreach ( SdtPropertySDT property in AV12CacheRepository.gxTpr_Properties )
			{
				if ( ( StringUtil.StrCmp(property.gxTpr_Id, "EnableReusingActiveUserTokens") == 0 ) && ( StringUtil.StrCmp(property.gxTpr_Token, "*") == 0 ) )
				{
					// Each matching property overwrites the flag, so the last matching entry in
					// the Properties collection decides.
					AV12CacheRepository.gxTpr_Enablereusingactiveusertokens = ( ( StringUtil.StrCmp(property.gxTpr_Value, "1") == 0 ) || ( StringUtil.StrCmp(StringUtil.Lower( property.gxTpr_Value), "true") == 0 ) );
				}
			}
		}

		/// <summary>
		/// Closes the cursors, closes connections only when the context is owned, then ends the
		/// procedure.
		/// </summary>
		public override void cleanup( )
		{
			CloseCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		/// <summary>
		/// Sets empty defaults for the row fields and SDTs and creates one-element buffer arrays,
		/// which each cursor overwrites at element 0.
		/// </summary>
		public override void initialize( )
		{
			// Row-holding strings start empty so none is null before the first read.
			AV28Repkey = "";
			AV14Error = new SdtErrorSDT(context);
			AV34Property = new SdtPropertySDT(context);
			AV53Authentication = new SdtCacheRepository_Authentication(context);
			AV54ConnectionSrv = new SdtCacheConnectionSrv(context);
			A285RepGUID = "";
			A700RepPropToken = "";
			A226RepPropId = "";
			A227RepPropVal = "";
			A344AutTypeName = "";
			A1209AutTypeType = "";
			A341AutTypePropId = "";
			A343AutTypePropValue = "";
			A261RepConName = "";
			A1210RepConUser = "";
			A1211RepConPwd = "";
			// P00CL2 buffers, one element each, for cursor 0.
			P00CL2_A285RepGUID = new string[] {""} ;
			P00CL2_A200RepVer = new string[] {""} ;
			P00CL2_A201RepUpg = new short[1] ;
			P00CL2_A1RepId = new int[1] ;
			P00CL2_A438RepNameSpace = new string[] {""} ;
			P00CL2_A446RepName = new string[] {""} ;
			P00CL2_A225RepDsc = new string[] {""} ;
			P00CL2_n225RepDsc = new bool[] {false} ;
			P00CL2_A202RepDefAutTypeName = new string[] {""} ;
			P00CL2_n202RepDefAutTypeName = new bool[] {false} ;
			P00CL2_A993RepUserIdentification = new string[] {""} ;
			P00CL2_A723RepUserTimeToUnblock = new int[1] ;
			P00CL2_A738RepUserEmailUnique = new bool[] {false} ;
			P00CL2_A908RepAllowOauthAccess = new bool[] {false} ;
			P00CL2_A206RepGenAud = new string[] {""} ;
			P00CL2_A282RepGenSesSta = new string[] {""} ;
			P00CL2_A204RepUserActType = new string[] {""} ;
			P00CL2_A205RepUserActTimeOut = new int[1] ;
			P00CL2_A308RepUserRemMeType = new string[] {""} ;
			P00CL2_A280RepUserRemMeTimeOut = new int[1] ;
			P00CL2_A501RepUserRecPwdKeyTimeOut = new int[1] ;
			P00CL2_A284RepUserChrMinLog = new short[1] ;
			P00CL2_A547RepUserAttLogLockUser = new short[1] ;
			P00CL2_A548RepUserAttLogLockSession = new short[1] ;
			P00CL2_A1038RepUserSessionCacheTimeout = new int[1] ;
			P00CL2_A722RepUserEmailSecAdm = new string[] {""} ;
			P00CL2_n722RepUserEmailSecAdm = new bool[] {false} ;
			P00CL2_A288RepCanRegUser = new bool[] {false} ;
			P00CL2_A309RepGiveAnoSes = new bool[] {false} ;
			P00CL2_A994RepKeepSesOnlyOriIP = new bool[] {false} ;
			P00CL2_A366RepAnoUserGUID = new string[] {""} ;
			P00CL2_n366RepAnoUserGUID = new bool[] {false} ;
			P00CL2_A367RepDefRoleId = new long[1] ;
			P00CL2_n367RepDefRoleId = new bool[] {false} ;
			P00CL2_A208RepDefSecPolId = new int[1] ;
			P00CL2_n208RepDefSecPolId = new bool[] {false} ;
			P00CL2_A519RepUserReqPwd = new bool[] {false} ;
			P00CL2_A520RepUserReqEmail = new bool[] {false} ;
			P00CL2_A521RepUserReqFirstName = new bool[] {false} ;
			P00CL2_A522RepUserReqLastName = new bool[] {false} ;
			P00CL2_A523RepUserReqBir = new bool[] {false} ;
			P00CL2_A524RepUserReqGen = new bool[] {false} ;
			P00CL2_A525RepUserReqPhone = new bool[] {false} ;
			P00CL2_A526RepUserReqAddress = new bool[] {false} ;
			P00CL2_A527RepUserReqCity = new bool[] {false} ;
			P00CL2_A528RepUserReqState = new bool[] {false} ;
			P00CL2_A529RepUserReqCountry = new bool[] {false} ;
			P00CL2_A530RepUserReqPostCode = new bool[] {false} ;
			P00CL2_A531RepUserReqLng = new bool[] {false} ;
			P00CL2_A532RepUserReqTimeZone = new bool[] {false} ;
			P00CL2_A533RepUserReqPhoto = new bool[] {false} ;
			A285RepGUID = "";
			A200RepVer = "";
			A438RepNameSpace = "";
			A446RepName = "";
			A225RepDsc = "";
			A202RepDefAutTypeName = "";
			A993RepUserIdentification = "";
			A206RepGenAud = "";
			A282RepGenSesSta = "";
			A204RepUserActType = "";
			A308RepUserRemMeType = "";
			A722RepUserEmailSecAdm = "";
			A366RepAnoUserGUID = "";
			// Buffers of cursors 1 to 4, for repository properties, authentication types,
			// connections and authentication type properties.
			P00CL3_A1RepId = new int[1] ;
			P00CL3_A700RepPropToken = new string[] {""} ;
			P00CL3_A226RepPropId = new string[] {""} ;
			P00CL3_A227RepPropVal = new string[] {""} ;
			P00CL3_n227RepPropVal = new bool[] {false} ;
			P00CL4_A1RepId = new int[1] ;
			P00CL4_A344AutTypeName = new string[] {""} ;
			P00CL4_A1209AutTypeType = new string[] {""} ;
			P00CL5_A1RepId = new int[1] ;
			P00CL5_A261RepConName = new string[] {""} ;
			P00CL5_A1210RepConUser = new string[] {""} ;
			P00CL5_A1211RepConPwd = new string[] {""} ;
			P00CL6_A1RepId = new int[1] ;
			P00CL6_A344AutTypeName = new string[] {""} ;
			P00CL6_A341AutTypePropId = new string[] {""} ;
			P00CL6_A343AutTypePropValue = new string[] {""} ;
			// The position of each buffer set is the cursor index used with pr_default: 0 P00CL2,
			// 1 P00CL3, 2 P00CL4, 3 P00CL5, 4 P00CL6.
			pr_default = new DataStoreProvider(context, new gamloadrepositorycache__default(),
				new Object[][] {
					new Object[] {
					P00CL2_A285RepGUID, P00CL2_A200RepVer, P00CL2_A201RepUpg, P00CL2_A1RepId, P00CL2_A438RepNameSpace, P00CL2_A446RepName, P00CL2_A225RepDsc, P00CL2_n225RepDsc, P00CL2_A202RepDefAutTypeName, P00CL2_n202RepDefAutTypeName, P00CL2_A993RepUserIdentification, P00CL2_A723RepUserTimeToUnblock, P00CL2_A738RepUserEmailUnique, P00CL2_A908RepAllowOauthAccess, P00CL2_A206RepGenAud, P00CL2_A282RepGenSesSta, P00CL2_A204RepUserActType, P00CL2_A205RepUserActTimeOut, P00CL2_A308RepUserRemMeType, P00CL2_A280RepUserRemMeTimeOut, P00CL2_A501RepUserRecPwdKeyTimeOut, P00CL2_A284RepUserChrMinLog, P00CL2_A547RepUserAttLogLockUser, P00CL2_A548RepUserAttLogLockSession, P00CL2_A1038RepUserSessionCacheTimeout, P00CL2_A722RepUserEmailSecAdm, P00CL2_n722RepUserEmailSecAdm, P00CL2_A288RepCanRegUser, P00CL2_A309RepGiveAnoSes, P00CL2_A994RepKeepSesOnlyOriIP, P00CL2_A366RepAnoUserGUID, P00CL2_n366RepAnoUserGUID, P00CL2_A367RepDefRoleId, P00CL2_n367RepDefRoleId, P00CL2_A208RepDefSecPolId, P00CL2_n208RepDefSecPolId, P00CL2_A519RepUserReqPwd, P00CL2_A520RepUserReqEmail, P00CL2_A521RepUserReqFirstName, P00CL2_A522RepUserReqLastName, P00CL2_A523RepUserReqBir, P00CL2_A524RepUserReqGen, P00CL2_A525RepUserReqPhone, P00CL2_A526RepUserReqAddress, P00CL2_A527RepUserReqCity, P00CL2_A528RepUserReqState, P00CL2_A529RepUserReqCountry, P00CL2_A530RepUserReqPostCode, P00CL2_A531RepUserReqLng, P00CL2_A532RepUserReqTimeZone, P00CL2_A533RepUserReqPhoto
					}
					, new Object[] {
					P00CL3_A1RepId, P00CL3_A700RepPropToken, P00CL3_A226RepPropId, P00CL3_A227RepPropVal, P00CL3_n227RepPropVal
					}
					, new Object[] {
					P00CL4_A1RepId, P00CL4_A344AutTypeName, P00CL4_A1209AutTypeType
					}
					, new Object[] {
					P00CL5_A1RepId, P00CL5_A261RepConName, P00CL5_A1210RepConUser, P00CL5_A1211RepConPwd
					}
					, new Object[] {
					P00CL6_A1RepId, P00CL6_A344AutTypeName, P00CL6_A341AutTypePropId, P00CL6_A343AutTypePropValue
					}
				}
			);
		}

		private short AV51EnvironmentLogLevel ;
		private short AV52GXLvl2 ;
		/// <summary>
		/// Temporary for the policy Id passed by ref in S131.
		/// </summary>
		private int GXt_int2 ;
		private int A1RepId ;
		/// <summary>
		/// Cleared at the start of each subroutine.
		/// </summary>
		private bool returnInSub ;
		private bool AV44SaveCache ;
		private bool n227RepPropVal ;
		private string AV30RepositoryGUID ;
		private string AV28Repkey ;
		private string A700RepPropToken ;
		private string A226RepPropId ;
		private string A227RepPropVal ;
		private string A344AutTypeName ;
		private string A1209AutTypeType ;
		private string A341AutTypePropId ;
		private string A343AutTypePropValue ;
		private string A261RepConName ;
		private string A1210RepConUser ;
		private string A1211RepConPwd ;
		/// <summary>
		/// Buffer arrays of cursor 0, one element each, bound in initialize.
		/// </summary>
		private string[] P00CL2_A285RepGUID ;
		private string[] P00CL2_A200RepVer ;
		private short[] P00CL2_A201RepUpg ;
		private int[] P00CL2_A1RepId ;
		private string[] P00CL2_A438RepNameSpace ;
		private string[] P00CL2_A446RepName ;
		private string[] P00CL2_A225RepDsc ;
		private bool[] P00CL2_n225RepDsc ;
		private string[] P00CL2_A202RepDefAutTypeName ;
		private bool[] P00CL2_n202RepDefAutTypeName ;
		private string[] P00CL2_A993RepUserIdentification ;
		private int[] P00CL2_A723RepUserTimeToUnblock ;
		private bool[] P00CL2_A738RepUserEmailUnique ;
		private bool[] P00CL2_A908RepAllowOauthAccess ;
		private string[] P00CL2_A206RepGenAud ;
		private string[] P00CL2_A282RepGenSesSta ;
		private string[] P00CL2_A204RepUserActType ;
		private int[] P00CL2_A205RepUserActTimeOut ;
		private string[] P00CL2_A308RepUserRemMeType ;
		private int[] P00CL2_A280RepUserRemMeTimeOut ;
		private int[] P00CL2_A501RepUserRecPwdKeyTimeOut ;
		private short[] P00CL2_A284RepUserChrMinLog ;
		private short[] P00CL2_A547RepUserAttLogLockUser ;
		private short[] P00CL2_A548RepUserAttLogLockSession ;
		private int[] P00CL2_A1038RepUserSessionCacheTimeout ;
		private string[] P00CL2_A722RepUserEmailSecAdm ;
		private bool[] P00CL2_n722RepUserEmailSecAdm ;
		private bool[] P00CL2_A288RepCanRegUser ;
		private bool[] P00CL2_A309RepGiveAnoSes ;
		private bool[] P00CL2_A994RepKeepSesOnlyOriIP ;
		private string[] P00CL2_A366RepAnoUserGUID ;
		private bool[] P00CL2_n366RepAnoUserGUID ;
		private long[] P00CL2_A367RepDefRoleId ;
		private bool[] P00CL2_n367RepDefRoleId ;
		private int[] P00CL2_A208RepDefSecPolId ;
		private bool[] P00CL2_n208RepDefSecPolId ;
		private bool[] P00CL2_A519RepUserReqPwd ;
		private bool[] P00CL2_A520RepUserReqEmail ;
		private bool[] P00CL2_A521RepUserReqFirstName ;
		private bool[] P00CL2_A522RepUserReqLastName ;
		private bool[] P00CL2_A523RepUserReqBir ;
		private bool[] P00CL2_A524RepUserReqGen ;
		private bool[] P00CL2_A525RepUserReqPhone ;
		private bool[] P00CL2_A526RepUserReqAddress ;
		private bool[] P00CL2_A527RepUserReqCity ;
		private bool[] P00CL2_A528RepUserReqState ;
		private bool[] P00CL2_A529RepUserReqCountry ;
		private bool[] P00CL2_A530RepUserReqPostCode ;
		private bool[] P00CL2_A531RepUserReqLng ;
		private bool[] P00CL2_A532RepUserReqTimeZone ;
		private bool[] P00CL2_A533RepUserReqPhoto ;
		private string A285RepGUID ;
		private string A200RepVer ;
		private short A201RepUpg ;
		private string A438RepNameSpace ;
		private string A446RepName ;
		private string A225RepDsc ;
		private bool n225RepDsc ;
		private string A202RepDefAutTypeName ;
		private bool n202RepDefAutTypeName ;
		private string A993RepUserIdentification ;
		private int A723RepUserTimeToUnblock ;
		private bool A738RepUserEmailUnique ;
		private bool A908RepAllowOauthAccess ;
		private string A206RepGenAud ;
		private string A282RepGenSesSta ;
		private string A204RepUserActType ;
		private int A205RepUserActTimeOut ;
		private string A308RepUserRemMeType ;
		private int A280RepUserRemMeTimeOut ;
		private int A501RepUserRecPwdKeyTimeOut ;
		private short A284RepUserChrMinLog ;
		private short A547RepUserAttLogLockUser ;
		private short A548RepUserAttLogLockSession ;
		private int A1038RepUserSessionCacheTimeout ;
		private string A722RepUserEmailSecAdm ;
		private bool n722RepUserEmailSecAdm ;
		private bool A288RepCanRegUser ;
		private bool A309RepGiveAnoSes ;
		private bool A994RepKeepSesOnlyOriIP ;
		private string A366RepAnoUserGUID ;
		private bool n366RepAnoUserGUID ;
		private long A367RepDefRoleId ;
		private bool n367RepDefRoleId ;
		private int A208RepDefSecPolId ;
		private bool n208RepDefSecPolId ;
		private bool A519RepUserReqPwd ;
		private bool A520RepUserReqEmail ;
		private bool A521RepUserReqFirstName ;
		private bool A522RepUserReqLastName ;
		private bool A523RepUserReqBir ;
		private bool A524RepUserReqGen ;
		private bool A525RepUserReqPhone ;
		private bool A526RepUserReqAddress ;
		private bool A527RepUserReqCity ;
		private bool A528RepUserReqState ;
		private bool A529RepUserReqCountry ;
		private bool A530RepUserReqPostCode ;
		private bool A531RepUserReqLng ;
		private bool A532RepUserReqTimeZone ;
		private bool A533RepUserReqPhoto ;
		private int[] P00CL3_A1RepId ;
		private string[] P00CL3_A700RepPropToken ;
		private string[] P00CL3_A226RepPropId ;
		private string[] P00CL3_A227RepPropVal ;
		private bool[] P00CL3_n227RepPropVal ;
		private int[] P00CL4_A1RepId ;
		private string[] P00CL4_A344AutTypeName ;
		private string[] P00CL4_A1209AutTypeType ;
		private int[] P00CL5_A1RepId ;
		private string[] P00CL5_A261RepConName ;
		private string[] P00CL5_A1210RepConUser ;
		private string[] P00CL5_A1211RepConPwd ;
		private int[] P00CL6_A1RepId ;
		private string[] P00CL6_A344AutTypeName ;
		private string[] P00CL6_A341AutTypePropId ;
		private string[] P00CL6_A343AutTypePropValue ;
		/// <summary>
		/// Data stores looked up by name in the constructors, "GAM" and "Gam".
		/// </summary>
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		/// <summary>
		/// Runs every query of this class; its cursor index selects both query and buffer set.
		/// </summary>
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// The cache object being built, filled in place by the subroutines and returned by
		/// execute.
		/// </summary>
		private SdtCacheRepository AV12CacheRepository ;
		private SdtErrorSDT AV14Error ;
		private SdtPropertySDT AV34Property ;
		private SdtCacheRepository_Authentication AV53Authentication ;
		private SdtCacheConnectionSrv AV54ConnectionSrv ;
		/// <summary>
		/// Errors returned by execute; new on every call.
		/// </summary>
		private GXBaseCollection<SdtErrorSDT> AV15Errors ;
	}

}
