/*
 * Looks up a security user by login name within an authentication type and returns the user's data
 * plus a collection of error entries. `execute` stores the inputs, resets state through
 * `initialize` and runs `ExecutePrivate`. That method loads the cached repository, checks the name
 * and the authentication type, and picks which repository's settings drive the search. It then
 * runs one dynamic SQL query, built by `usergetbylogin__default`, to find a user GUID. A found
 * GUID is passed on to `gamgetuserdata`; every failure path adds a coded `SdtErrorSDT` instead.
 */
using System;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	public class usergetbylogin : GXProcedure
	{
		/// <summary>
		/// Creates and owns its own context and loads the data stores; IsMain = true makes cleanup
		/// close that context's connections.
		/// </summary>
		public usergetbylogin( )
		{
			context = new GeneXus.Application.GxContext( );
			DataStoreUtil.LoadDataStores(context);
			dsGAM=context.GetDataStore("GAM");
			dsDefault=context.GetDataStore("Gam");
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Runs inside a caller's context; IsMain = false keeps cleanup from closing connections
		/// the caller still owns.
		/// </summary>
		public usergetbylogin( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM=context.GetDataStore("GAM");
			dsDefault=context.GetDataStore("Gam");
		}

		/// <summary>
		/// Synchronous entry point: initialize re-creates every working variable, including User
		/// and Errors, before ExecutePrivate runs, so earlier results never leak into a new call.
		/// </summary>
		public void execute( string aP0_AutTypeName ,
							 string aP1_Name ,
							 out SdtUserSDT aP2_User ,
							 out GXBaseCollection<SdtErrorSDT> aP3_Errors )
		{
			this.AV21AutTypeName = aP0_AutTypeName;
			this.AV22Name = aP1_Name;
			this.AV18User = new SdtUserSDT(context) ;
			this.AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			initialize();
			ExecutePrivate();
			aP2_User=this.AV18User;
			aP3_Errors=this.AV13Errors;
		}

		/// <summary>
		/// Returns the error collection directly, so callers can test its Count instead of reading
		/// an out parameter.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp( string aP0_AutTypeName ,
														 string aP1_Name ,
														 out SdtUserSDT aP2_User )
		{
			execute(aP0_AutTypeName, aP1_Name, out aP2_User, out aP3_Errors);
			return AV13Errors ;
		}

		/// <summary>
		/// Same inputs and outputs as execute, but runs through the base class's SubmitImpl instead
		/// of calling initialize and ExecutePrivate directly.
		/// </summary>
		public void executeSubmit( string aP0_AutTypeName ,
								   string aP1_Name ,
								   out SdtUserSDT aP2_User ,
								   out GXBaseCollection<SdtErrorSDT> aP3_Errors )
		{
			this.AV21AutTypeName = aP0_AutTypeName;
			this.AV22Name = aP1_Name;
			this.AV18User = new SdtUserSDT(context) ;
			this.AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			SubmitImpl();
			aP2_User=this.AV18User;
			aP3_Errors=this.AV13Errors;
		}

		protected override void ExecutePrivate( )
		{
			// Fills the cached repository and replaces AV13Errors wholesale, so any error found
			// here ends the call with an empty user.
			new GeneXus.Security.API.gamgetrepositoryconnection(context ).execute(  ref AV11CacheRepository, out  AV10CacheConnectionCli, out  AV13Errors) ;
			if ( AV13Errors.Count > 0 )
			{
				cleanup();
				return  ;
			}
			if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+UserGetByLogin ====== START ---");
				context.StatusMessage( "GAMTrace-Parm1:" + AV21AutTypeName);
				context.StatusMessage( "GAMTrace-Parm1:" + AV22Name);
				context.StatusMessage( "GAMTrace-&CacheRepository:" + AV11CacheRepository.ToJSonString(false, true));
			}
			// The name is lower-cased and trimmed before matching, e.g. " Alice " becomes "alice";
			// a blank or all-space name yields error code 79 and an empty user.
			AV17UserName = StringUtil.Trim( StringUtil.Lower( AV22Name));
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV17UserName)) )
			{
				AV18User = new SdtUserSDT(context);
				AV12Error = new SdtErrorSDT(context);
				AV12Error.gxTpr_Code = 79;
				AV12Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV12Error.gxTpr_Code);
				AV13Errors.Add(AV12Error, 0);
				cleanup();
				return  ;
			}
			AV23UserAuthTypeName = AV21AutTypeName;
			// The authentication type name is passed by ref, so the validator can rewrite it; it
			// also returns the master repository GUID and the matching authentication definition.
			new GeneXus.Security.API.gamvalidrepositoryauthenticationtype(context ).execute(  AV11CacheRepository,  true, out  AV27MasterRepositoryGUID, ref  AV23UserAuthTypeName, out  AV25AuthenticationType, out  AV24isValidAuthType) ;
			if ( AV24isValidAuthType )
			{
				// A non-blank Impersonate value takes precedence over the type's own Name as the
				// type searched for.
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV25AuthenticationType.gxTpr_Impersonate)) )
				{
					AV26AuthenticationTypeName = AV25AuthenticationType.gxTpr_Impersonate;
				}
				else
				{
					AV26AuthenticationTypeName = AV25AuthenticationType.gxTpr_Name;
				}
				// When a master repository GUID exists, its cache repository supplies the
				// namespace, identification mode and anonymous GUID for the search; this call also
				// replaces AV13Errors. Otherwise the current repository is used.
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV27MasterRepositoryGUID)) )
				{
					new GeneXus.Security.API.gamgetcacherepository(context ).execute(  AV27MasterRepositoryGUID, out  AV28CacheMasterRepository, out  AV13Errors) ;
				}
				else
				{
					AV28CacheMasterRepository = AV11CacheRepository;
				}
				AV30Userlogin_1_cacherepository = AV28CacheMasterRepository;
				AV31Userlogin_2_auttypename = AV26AuthenticationTypeName;
				AV32Userlogin_3_username = AV17UserName;
				// The email-format check decides, in "namema" identification mode, whether the
				// login is matched against UserEMail (true) or UserName (false).
				AV33Udparg4 = new GeneXus.Security.API.gamisemailregexp(context).executeUdp(  AV32Userlogin_3_username);
				AV33Udparg4 = new GeneXus.Security.API.gamisemailregexp(context).executeUdp(  AV32Userlogin_3_username);
				// These 13 values reach conditional_P00552 through getDynamicStatement in exactly
				// this order; reordering them breaks the casts there.
				pr_default.dynParam(0, new Object[]{ new Object[]{
													 AV30Userlogin_1_cacherepository.gxTpr_Namespace ,
													 AV30Userlogin_1_cacherepository.gxTpr_Useridentification ,
													 AV33Udparg4 ,
													 A437UserNameSpace ,
													 A40UserName ,
													 AV32Userlogin_3_username ,
													 A41UserEMail ,
													 A358UserAutTypeName ,
													 AV31Userlogin_2_auttypename ,
													 A1040UserIsDevice ,
													 A39UserIsDlt ,
													 A286UserGUID ,
													 AV30Userlogin_1_cacherepository.gxTpr_Anonymoususerguid } ,
													 new int[]{
													 10, 10, 10
													 }
				});
				/* Using cursor P00552 */
				pr_default.execute(0, new Object[] {AV31Userlogin_2_auttypename, AV30Userlogin_1_cacherepository.gxTpr_Anonymoususerguid, AV30Userlogin_1_cacherepository.gxTpr_Namespace, AV32Userlogin_3_username, AV32Userlogin_3_username, AV32Userlogin_3_username, AV32Userlogin_3_username});
				// Only the first row is read before the loop breaks, so the ORDER BY in the SQL
				// decides which user wins when several match.
				while ( (pr_default.getStatus(0) != 101) )
				{
					A286UserGUID = P00552_A286UserGUID[0];
					A39UserIsDlt = P00552_A39UserIsDlt[0];
					A1040UserIsDevice = P00552_A1040UserIsDevice[0];
					A41UserEMail = P00552_A41UserEMail[0];
					A40UserName = P00552_A40UserName[0];
					A358UserAutTypeName = P00552_A358UserAutTypeName[0];
					A437UserNameSpace = P00552_A437UserNameSpace[0];
					AV15UserGUID = A286UserGUID;
					/* Exit For each command. Update data (if necessary), close cursors & exit. */
					if (true) break;
				}
				pr_default.close(0);
				if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-UserGUID:" + AV15UserGUID);
				}
				// A found GUID is resolved against the current repository (AV11CacheRepository),
				// even when the search used the master repository's settings; AV18User is filled
				// by ref and AV13Errors is replaced.
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV15UserGUID)) )
				{
					AV20GAMGetUserDataValid_SDT.gxTpr_Issamenamespace = true;
					new GeneXus.Security.API.gamgetuserdata(context ).execute(  AV11CacheRepository,  AV15UserGUID,  AV20GAMGetUserDataValid_SDT, ref  AV18User, out  AV13Errors) ;
				}
				else
				{
					// No matching row gives error code 7 and an empty user.
					AV18User = new SdtUserSDT(context);
					AV12Error = new SdtErrorSDT(context);
					AV12Error.gxTpr_Code = 7;
					AV12Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV12Error.gxTpr_Code);
					AV13Errors.Add(AV12Error, 0);
				}
			}
			else
			{
				// An invalid authentication type gives error code 3; AV18User keeps the empty
				// instance from initialize.
				AV12Error = new SdtErrorSDT(context);
				AV12Error.gxTpr_Code = 3;
				AV12Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV12Error.gxTpr_Code);
				AV13Errors.Add(AV12Error, 0);
			}
			// Tracing output is written only when the repository's Enabletracing is positive,
			// matching the start trace.
			if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-&User:" + AV18User.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-&Errors:" + AV13Errors.ToJSonString(false));
				context.StatusMessage( "GAMTrace-==++-UserGetByLogin ====== END !!!");
			}
			cleanup();
		}

		/// <summary>
		/// Shared exit for every path in ExecutePrivate; connections are closed only when this
		/// instance created the context.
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
		/// Builds fresh instances and empty strings. The P00552_ single-element arrays are passed
		/// to the DataStoreProvider as the buffers that getResults fills, in the same column order.
		/// </summary>
		public override void initialize( )
		{
			AV18User = new SdtUserSDT(context);
			AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV11CacheRepository = new SdtCacheRepository(context);
			AV10CacheConnectionCli = new SdtCacheConnectionCli(context);
			AV17UserName = "";
			AV12Error = new SdtErrorSDT(context);
			AV23UserAuthTypeName = "";
			AV27MasterRepositoryGUID = "";
			AV25AuthenticationType = new SdtCacheRepository_Authentication(context);
			AV26AuthenticationTypeName = "";
			AV28CacheMasterRepository = new SdtCacheRepository(context);
			AV30Userlogin_1_cacherepository = new SdtCacheRepository(context);
			AV31Userlogin_2_auttypename = "";
			AV32Userlogin_3_username = "";
			A437UserNameSpace = "";
			A40UserName = "";
			A41UserEMail = "";
			A358UserAutTypeName = "";
			A286UserGUID = "";
			P00552_A286UserGUID = new string[] {""} ;
			P00552_A39UserIsDlt = new bool[] {false} ;
			P00552_A1040UserIsDevice = new bool[] {false} ;
			P00552_A41UserEMail = new string[] {""} ;
			P00552_A40UserName = new string[] {""} ;
			P00552_A358UserAutTypeName = new string[] {""} ;
			P00552_A437UserNameSpace = new string[] {""} ;
			AV15UserGUID = "";
			AV20GAMGetUserDataValid_SDT = new SdtGAMGetUserDataValid_SDT(context);
			pr_default = new DataStoreProvider(context, new usergetbylogin__default(),
				new Object[][] {
					new Object[] {
					P00552_A286UserGUID, P00552_A39UserIsDlt, P00552_A1040UserIsDevice, P00552_A41UserEMail, P00552_A40UserName, P00552_A358UserAutTypeName, P00552_A437UserNameSpace
					}
				}
			);
		}

		private string AV21AutTypeName ;
		private string AV23UserAuthTypeName ;
		private string AV27MasterRepositoryGUID ;
		private string AV26AuthenticationTypeName ;
		private string AV31Userlogin_2_auttypename ;
		private string AV30Userlogin_1_cacherepository_gxTpr_Namespace ;
		private string AV30Userlogin_1_cacherepository_gxTpr_Useridentification ;
		private string AV30Userlogin_1_cacherepository_gxTpr_Anonymoususerguid ;
		/// <summary>
		/// A-prefixed fields hold the current row's column values, copied from the P00552_ buffers
		/// in the read loop.
		/// </summary>
		private string A437UserNameSpace ;
		private string A358UserAutTypeName ;
		private string A286UserGUID ;
		private string AV15UserGUID ;
		private bool AV24isValidAuthType ;
		private bool AV33Udparg4 ;
		private bool A1040UserIsDevice ;
		private bool A39UserIsDlt ;
		private string AV22Name ;
		private string AV17UserName ;
		private string AV32Userlogin_3_username ;
		private string A40UserName ;
		private string A41UserEMail ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private SdtUserSDT AV18User ;
		private GXBaseCollection<SdtErrorSDT> AV13Errors ;
		private SdtCacheRepository AV11CacheRepository ;
		private SdtCacheConnectionCli AV10CacheConnectionCli ;
		private SdtErrorSDT AV12Error ;
		private SdtCacheRepository_Authentication AV25AuthenticationType ;
		private SdtCacheRepository AV28CacheMasterRepository ;
		private SdtCacheRepository AV30Userlogin_1_cacherepository ;
		private IDataStoreProvider pr_default ;
		private string[] P00552_A286UserGUID ;
		private bool[] P00552_A39UserIsDlt ;
		private bool[] P00552_A1040UserIsDevice ;
		private string[] P00552_A41UserEMail ;
		private string[] P00552_A40UserName ;
		private string[] P00552_A358UserAutTypeName ;
		private string[] P00552_A437UserNameSpace ;
		private SdtGAMGetUserDataValid_SDT AV20GAMGetUserDataValid_SDT ;
		private SdtUserSDT aP2_User ;
		private GXBaseCollection<SdtErrorSDT> aP3_Errors ;
	}

	/// <summary>
	/// Supplies the SQL text, parameter definitions and result mapping for cursor 0, run against
	/// the "GAM" data store.
	/// </summary>
	public class usergetbylogin__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Builds the WHERE clause at run time. GXv_int1[i] is set to 1 exactly when the clause
		/// that uses the i-th parameter in prmP00552 is left out, keeping the seven bound values
		/// aligned with the statement. Example: identification "namema" with an email-like login
		/// adds only "UserEMail = :AV32Userlogin_3_username", leaving index 6 at 0 and setting
		/// indexes 3, 4 and 5.
		/// </summary>
		protected Object[] conditional_P00552(IGxContext context, string AV30Userlogin_1_cacherepository_gxTpr_Namespace ,
		string AV30Userlogin_1_cacherepository_gxTpr_Useridentification ,
		bool AV33Udparg4 ,
		string A437UserNameSpace ,
		string A40UserName ,
		string AV32Userlogin_3_username ,
		string A41UserEMail ,
		string A358UserAutTypeName ,
		string AV31Userlogin_2_auttypename ,
		bool A1040UserIsDevice ,
		bool A39UserIsDlt ,
		string A286UserGUID ,
		string AV30Userlogin_1_cacherepository_gxTpr_Anonymoususerguid )
		{
			System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
			String scmdbuf;
			short[] GXv_int1 = new short[7]{0,0,0,0,0,0,0}  ;
			Object[] GXv_Object2 = new Object[2] ;
			 scmdbuf = "SELECT UserGUID, UserIsDlt, UserIsDevice, UserEMail, UserName, UserAutTypeName, UserNameSpace FROM \"User\"";
			// LOWER is applied to the parameter only, so stored type names must already be
			// lower-case to match.
			AddWhere(sWhereString, "(UserAutTypeName = LOWER(:AV31Userlogin_2_auttypename))");
			// Device users and deleted users are always excluded.
			AddWhere(sWhereString, "(Not UserIsDevice = 1)");
			AddWhere(sWhereString, "(Not UserIsDlt = 1)");
			// Excludes rows whose UserName is non-null yet rtrims to NULL.
			AddWhere(sWhereString, "(Not (rtrim(UserName) IS NULL AND NOT(UserName IS NULL)))");
			// The repository's anonymous user can never be returned.
			AddWhere(sWhereString, "(UserGUID <> :AV30User_1Anonymoususerguid)");
			// A blank repository namespace drops the namespace filter, so users from any namespace
			// can match.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV30Userlogin_1_cacherepository_gxTpr_Namespace)) )
			{
				AddWhere(sWhereString, "(UserNameSpace = :AV30User_2Namespace)");
			}
			else
			{
				GXv_int1[2] = 1;
			}
			// At most one of the next four identity clauses is added; an identification value
			// other than "name", "email" or "namema" adds none, leaving only the fixed filters.
			if ( StringUtil.StrCmp(AV30Userlogin_1_cacherepository_gxTpr_Useridentification, "name") == 0 )
			{
				AddWhere(sWhereString, "(UserName = :AV32Userlogin_3_username)");
			}
			else
			{
				GXv_int1[3] = 1;
			}
			if ( StringUtil.StrCmp(AV30Userlogin_1_cacherepository_gxTpr_Useridentification, "email") == 0 )
			{
				AddWhere(sWhereString, "(UserEMail = :AV32Userlogin_3_username)");
			}
			else
			{
				GXv_int1[4] = 1;
			}
			if ( StringUtil.StrCmp(AV30Userlogin_1_cacherepository_gxTpr_Useridentification, "namema") == 0 && ! AV33Udparg4 )
			{
				AddWhere(sWhereString, "(UserName = :AV32Userlogin_3_username)");
			}
			else
			{
				GXv_int1[5] = 1;
			}
			if ( ( StringUtil.StrCmp(AV30Userlogin_1_cacherepository_gxTpr_Useridentification, "namema") == 0 ) && ( AV33Udparg4 ) )
			{
				AddWhere(sWhereString, "(UserEMail = :AV32Userlogin_3_username)");
			}
			else
			{
				GXv_int1[6] = 1;
			}
			scmdbuf = scmdbuf + sWhereString;
			// Sort order fixes which row the caller's single-row read receives.
			scmdbuf = scmdbuf + " ORDER BY UserNameSpace, UserAutTypeName, UserName, UserIsDlt";
			GXv_Object2[0] = scmdbuf;
			GXv_Object2[1] = GXv_int1;
			return GXv_Object2 ;
		}

		/// <summary>
		/// Unpacks the constraint array built by dynParam in usergetbylogin.ExecutePrivate; casts
		/// follow that array's positions.
		/// </summary>
		public override Object [] getDynamicStatement( int cursor ,
													   IGxContext context ,
													   Object [] dynConstraints )
		{
			switch ( cursor )
			{
				case 0 :
					return conditional_P00552(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (bool)dynConstraints[2] , (string)dynConstraints[3] , (string)dynConstraints[4] , (string)dynConstraints[5] , (string)dynConstraints[6] , (string)dynConstraints[7] , (string)dynConstraints[8] , (bool)dynConstraints[9] , (bool)dynConstraints[10] , (string)dynConstraints[11] , (string)dynConstraints[12] );
			}
			return base.getDynamicStatement(cursor, context, dynConstraints);
		}

		/// <summary>
		/// Defines one forward-reading cursor over the single statement definition.
		/// </summary>
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			Cursor[] cursors = new Cursor[1]{
					 new ForEachCursor(def[0])
				 };
			return cursors;
		}

		private static CursorDef[] def;
		/// <summary>
		/// The definitions are static and built once on first use, then shared by every instance.
		/// The seven ParDefs follow the placeholder order: authentication type, anonymous GUID,
		/// namespace, then four uses of the user name.
		/// </summary>
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP00552 ;
				 prmP00552 = new Object[] {
				new ParDef("AV31Userlogin_2_auttypename",GXType.VarChar,60,0){ChkEmpty=true} ,
				new ParDef("AV30User_1Anonymoususerguid",GXType.Char,40,0){ChkEmpty=true} ,
				new ParDef("AV30User_2Namespace",GXType.Char,60,0){ChkEmpty=true} ,
				new ParDef("AV32Userlogin_3_username",GXType.NVarChar,100,60){ChkEmpty=true} ,
				new ParDef("AV32Userlogin_3_username",GXType.NVarChar,100,60){ChkEmpty=true} ,
				new ParDef("AV32Userlogin_3_username",GXType.NVarChar,100,60){ChkEmpty=true} ,
				new ParDef("AV32Userlogin_3_username",GXType.NVarChar,100,60){ChkEmpty=true}
				} ;
				 def= new CursorDef[] {
					new CursorDef("P00552", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00552,100, GxCacheFrequency.OFF ,false,false )
				 };
			}
		}

		/// <summary>
		/// Copies columns 1 to 7 into element 0 of each buffer, in the order of the SELECT list;
		/// fixed-length columns are read with lengths 40 and 60.
		/// </summary>
		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
				case 0 :
					((string[]) buf[0])[0] = rslt.getString(1, 40);
					((bool[]) buf[1])[0] = rslt.getBool(2);
					((bool[]) buf[2])[0] = rslt.getBool(3);
					((string[]) buf[3])[0] = rslt.getVarchar(4);
					((string[]) buf[4])[0] = rslt.getVarchar(5);
					((string[]) buf[5])[0] = rslt.getString(6, 60);
					((string[]) buf[6])[0] = rslt.getString(7, 60);
					return;
			}
		}

		public override string getDataStoreName( )
		{
			return "GAM";
		}

	}

}
