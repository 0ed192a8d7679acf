/*
 * Looks up a user by login name and authentication type and returns the full user data or an error
 * list. It first loads the repository from the stored connection, validates the requested
 * authentication type, and picks the repository whose users apply: the master repository when
 * there is one, else the current repository. It then runs one dynamic query for the first active,
 * non-device, non-anonymous user with that type. The query matches on user name or email according
 * to the repository's identification setting. The helper class builds the SQL at run time, adding
 * only the conditions that apply, and copies the first row into the single-element buffers
 * declared here.
 */
using GeneXus.Application;
using GeneXus.Core.genexus.common;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Programs.genexussecuritycommon;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Text;
namespace GeneXus.Security.API {
	/// <summary>
	/// Holds the query buffers and the provider created in initialize, so initialize must run
	/// before ExecutePrivate uses the cursor.
	/// </summary>
	public class repositorygetuserbylogin : GXProcedure
	{
		public repositorygetuserbylogin( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			// Both stores are looked up by name from the context; the query helper reports "GAM"
			// as its data store name.
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
		}

		public repositorygetuserbylogin( )
		{
			this.context = new GxContext();
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Copies the two inputs into fields, runs the lookup, and returns the user and the error
		/// list; on failure the user is an empty object.
		/// </summary>
		public void execute( String aP0_AutTypeName ,
							 String aP1_Name ,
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
		/// Returns the same error collection that the full execute hands back through its out
		/// parameter.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp( String aP0_AutTypeName ,
													String aP1_Name ,
													out SdtUserSDT aP2_User )
		{
			execute(aP0_AutTypeName, aP1_Name, out aP2_User, out aP3_Errors);
			return AV13Errors ;
		}

		/// <summary>
		/// Same argument handling as execute, but the work goes through SubmitImpl instead of a
		/// direct initialize and ExecutePrivate.
		/// </summary>
		public void executeSubmit( String aP0_AutTypeName ,
								   String aP1_Name ,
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
			// When the stored connection cannot be loaded, its errors are returned as they are and
			// no lookup runs.
			new GeneXus.Security.API.gamgetrepositoryconnection(context ).execute( ref  AV11CacheRepository, out  AV10CacheConnectionCli, out  AV13Errors ) ;
			if ( AV13Errors.Count > 0 )
			{
				 cleanup();
				 return  ;
			}
			if ( ( AV11CacheRepository.gxTpr_Enabletracing > 0 ) && new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled() )
			{
				AV29GAMDictionary = new SdtGAMDictionary(context);
				AV29GAMDictionary.set("Parm1", AV21AutTypeName);
				AV29GAMDictionary.set("Parm2", AV22Name);
				AV29GAMDictionary.set("CacheRepository", AV11CacheRepository);
				new GeneXus.Core.genexus.common.SdtLog(context).write("Start_Method", "$genexus.security.api."+AV30Pgmname, 5, AV29GAMDictionary.tojsonstring());
			}
			AV17UserName = StringUtil.Trim( StringUtil.Lower( AV22Name));
			// An empty name skips the query and returns error 79 with an empty user.
			if ( StringUtil.StrCmp(StringUtil.RTrim( AV17UserName), "") == 0 )
			{
				AV18User = new SdtUserSDT(context);
				AV12Error = new SdtErrorSDT(context);
				AV12Error.gxTpr_Code = 79;
				AV12Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV12Error.gxTpr_Code);
				AV13Errors.Add(AV12Error, 0);
				 cleanup();
				 return  ;
			}
			// Copied into a separate variable because the validation call takes it by ref and may
			// rewrite it.
			AV23UserAuthTypeName = AV21AutTypeName;
			new GeneXus.Security.API.gamvalidrepositoryauthenticationtype(context).execute( AV11CacheRepository, true, out  AV27MasterRepositoryGUID, ref  AV23UserAuthTypeName, out  AV25AuthenticationType, out  AV24isValidAuthType) ;
			if ( AV24isValidAuthType )
			{
				// When the authentication type impersonates another type, users are searched under
				// the impersonated type's name rather than the type's own name.
				if ( StringUtil.StrCmp(StringUtil.RTrim( AV25AuthenticationType.gxTpr_Impersonate), "") != 0 )
				{
					AV26AuthenticationTypeName = AV25AuthenticationType.gxTpr_Impersonate;
				}
				else
				{
					AV26AuthenticationTypeName = AV25AuthenticationType.gxTpr_Name;
				}
				// If validation reports a master repository GUID, that repository's namespace,
				// identification mode and anonymous GUID drive the query. Otherwise the current
				// repository does.
				if ( StringUtil.StrCmp(StringUtil.RTrim( AV27MasterRepositoryGUID), "") != 0 )
				{
					new GeneXus.Security.API.gamgetcacherepository(context ).execute(  AV27MasterRepositoryGUID, out  AV28CacheMasterRepository, out  AV13Errors) ;
				}
				else
				{
					AV28CacheMasterRepository = AV11CacheRepository;
				}
				AV32Userlogin_1_cacherepository = AV28CacheMasterRepository;
				AV33Userlogin_2_auttypename = AV26AuthenticationTypeName;
				AV34Userlogin_3_username = AV17UserName;
				// The email check on the login name decides which column is matched when the
				// identification mode is "namema".
				AV35Udparg4 = new GeneXus.Security.API.gamisemailregexp(context).executeUdp(  AV34Userlogin_3_username);
				AV35Udparg4 = new GeneXus.Security.API.gamisemailregexp(context).executeUdp(  AV34Userlogin_3_username);
				/* Using cursor P00552 */
				pr_default.dynParam(0, new Object[]{ new Object[]{
					AV32Userlogin_1_cacherepository.gxTpr_Namespace ,
					AV32Userlogin_1_cacherepository.gxTpr_Useridentification ,
					AV35Udparg4 ,
					A437UserNameSpace ,
					A40UserName ,
					AV34Userlogin_3_username ,
					A41UserEMail ,
					A358UserAutTypeName ,
					AV33Userlogin_2_auttypename ,
					A1040UserIsDevice ,
					A39UserIsDlt ,
					A286UserGUID ,
					AV32Userlogin_1_cacherepository.gxTpr_Anonymoususerguid } ,
					new int[]{
					10, 10, 10
					}
				});
				// The seven values are bound in the order the helper declares its parameters, with
				// the username supplied four times, once for each optional name or email clause.
				pr_default.execute(0, new Object[] {AV33Userlogin_2_auttypename, AV32Userlogin_1_cacherepository.gxTpr_Anonymoususerguid, AV32Userlogin_1_cacherepository.gxTpr_Namespace, AV34Userlogin_3_username, AV34Userlogin_3_username, AV34Userlogin_3_username, AV34Userlogin_3_username});
				// Status 101 ends the loop when there are no rows; otherwise only the first row is
				// used, because of the break and the TOP 1 in the SQL.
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
					/* Exit For each command. */
					break;
				}
				// The cursor is closed right after the single read, whether or not a row came
				// back.
				pr_default.close(0);
				if ( ( AV11CacheRepository.gxTpr_Enabletracing > 0 ) && new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled() )
				{
					AV29GAMDictionary = new SdtGAMDictionary(context);
					AV29GAMDictionary.set("GUID", AV15UserGUID);
					new GeneXus.Core.genexus.common.SdtLog(context).write("User", "$genexus.security.api."+AV30Pgmname, 5, AV29GAMDictionary.tojsonstring());
				}
				// A blank GUID means no matching user was found.
				if ( StringUtil.StrCmp(StringUtil.RTrim( AV15UserGUID), "") != 0 )
				{
					AV20GAMGetUserDataValid_SDT.gxTpr_Issamenamespace = true;
					// The lookup already filtered by namespace, so the user data is loaded with
					// the same-namespace flag set.
					new GeneXus.Security.API.gamgetuserdata(context ).execute(  AV11CacheRepository,  AV15UserGUID,  AV20GAMGetUserDataValid_SDT, ref  AV18User, out  AV13Errors) ;
				}
				else
				{
					// No match returns error 7 with an empty user.
					AV18User = new SdtUserSDT(context);
					AV12Error = new SdtErrorSDT(context);
					AV12Error.gxTpr_Code = 7;
					AV12Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV12Error.gxTpr_Code);
					AV13Errors.Add(AV12Error, 0);
				}
			}
			else
			{
				// An invalid authentication type returns error 3 and skips the query.
				AV12Error = new SdtErrorSDT(context);
				AV12Error.gxTpr_Code = 3;
				AV12Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV12Error.gxTpr_Code);
				AV13Errors.Add(AV12Error, 0);
			}
			if ( ( AV11CacheRepository.gxTpr_Enabletracing > 0 ) && new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled() )
			{
				AV29GAMDictionary = new SdtGAMDictionary(context);
				AV29GAMDictionary.set("User", AV18User);
				AV29GAMDictionary.set("Errors", AV13Errors);
				new GeneXus.Core.genexus.common.SdtLog(context).write("End_Method", "$genexus.security.api."+AV30Pgmname, 5, AV29GAMDictionary.tojsonstring());
			}
			 cleanup();
		}

		/// <summary>
		/// Closes cursors on every path; the procedure closes its connections only when it created
		/// its own context.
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
		/// Recreates the outputs and work variables but leaves the two input fields untouched,
		/// since execute sets them before calling this.
		/// </summary>
		public override void initialize( )
		{
			AV18User = new SdtUserSDT(context);
			AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV11CacheRepository = new SdtCacheRepository(context);
			AV10CacheConnectionCli = new SdtCacheConnectionCli(context);
			AV29GAMDictionary = new SdtGAMDictionary(context);
			AV30Pgmname = "";
			AV17UserName = "";
			AV12Error = new SdtErrorSDT(context);
			AV23UserAuthTypeName = "";
			AV27MasterRepositoryGUID = "";
			AV25AuthenticationType = new SdtCacheRepository_Authentication(context);
			AV26AuthenticationTypeName = "";
			AV28CacheMasterRepository = new SdtCacheRepository(context);
			AV32Userlogin_1_cacherepository = new SdtCacheRepository(context);
			AV33Userlogin_2_auttypename = "";
			AV34Userlogin_3_username = "";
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
			// The buffer arrays are registered in the same order that getResults fills them, so
			// buffer index 0 receives the GUID and index 6 receives the namespace.
			pr_default = new DataStoreProvider(context, new repositorygetuserbylogin__default(),
				new Object[][] {
					new Object[] {
					P00552_A286UserGUID, P00552_A39UserIsDlt, P00552_A1040UserIsDevice, P00552_A41UserEMail, P00552_A40UserName, P00552_A358UserAutTypeName, P00552_A437UserNameSpace
					}
				}
			);
			AV30Pgmname = "RepositoryGetUserByLogin";
			AV30Pgmname = "RepositoryGetUserByLogin";
		}

		private string AV21AutTypeName ;
		private string AV30Pgmname ;
		private string AV23UserAuthTypeName ;
		private string AV27MasterRepositoryGUID ;
		private string AV26AuthenticationTypeName ;
		private string AV33Userlogin_2_auttypename ;
		private string AV32Userlogin_1_cacherepository_gxTpr_Namespace ;
		private string AV32Userlogin_1_cacherepository_gxTpr_Useridentification ;
		private string AV32Userlogin_1_cacherepository_gxTpr_Anonymoususerguid ;
		private string A437UserNameSpace ;
		private string A358UserAutTypeName ;
		private string A286UserGUID ;
		private string AV15UserGUID ;
		private bool AV24isValidAuthType ;
		private bool AV35Udparg4 ;
		private bool A1040UserIsDevice ;
		private bool A39UserIsDlt ;
		private string AV22Name ;
		private string AV17UserName ;
		private string AV34Userlogin_3_username ;
		private string A40UserName ;
		private string A41UserEMail ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private string[] P00552_A286UserGUID ;
		private bool[] P00552_A39UserIsDlt ;
		private bool[] P00552_A1040UserIsDevice ;
		private string[] P00552_A41UserEMail ;
		private string[] P00552_A40UserName ;
		private string[] P00552_A358UserAutTypeName ;
		private string[] P00552_A437UserNameSpace ;
		private SdtGAMGetUserDataValid_SDT AV20GAMGetUserDataValid_SDT ;
		private SdtGAMDictionary AV29GAMDictionary ;
		private SdtCacheRepository AV32Userlogin_1_cacherepository ;
		private SdtCacheRepository_Authentication AV25AuthenticationType ;
		private SdtCacheRepository AV28CacheMasterRepository ;
		private SdtErrorSDT AV12Error ;
		private SdtUserSDT AV18User ;
		private SdtCacheRepository AV11CacheRepository ;
		private SdtCacheConnectionCli AV10CacheConnectionCli ;
		private GXBaseCollection<SdtErrorSDT> AV13Errors ;
		private SdtUserSDT aP2_User ;
		private GXBaseCollection<SdtErrorSDT> aP3_Errors ;
	}

	/// <summary>
	/// Supplies the SQL, parameter declarations and row mapping for the user lookup cursor.
	/// </summary>
	public class repositorygetuserbylogin__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
			};
		}

		/// <summary>
		/// Static, so the definitions are built once and shared by every instance.
		/// </summary>
		private static CursorDef[] def;

		private void cursorDefinitions( )
		{
			if ( def == null ) {
				Object[] prmP00552;
				 // Parameter order here fixes the order of the values passed to execute; the four
				 // username entries match the four optional name or email clauses.
				 prmP00552 = new Object[] {
				new ParDef("@AV33Userlogin_2_auttypename",GXType.NChar,60,0) ,
				new ParDef("@AV32User_1Anonymoususerguid",GXType.Char,40,0) ,
				new ParDef("@AV32User_2Namespace",GXType.NChar,60,0) ,
				new ParDef("@AV34Userlogin_3_username",GXType.NVarChar,100,60) ,
				new ParDef("@AV34Userlogin_3_username",GXType.NVarChar,100,60) ,
				new ParDef("@AV34Userlogin_3_username",GXType.NVarChar,100,60) ,
				new ParDef("@AV34Userlogin_3_username",GXType.NVarChar,100,60)
				} ;
				def= new CursorDef[] {
					new CursorDef("P00552", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00552,1, GxCacheFrequency.OFF ,false,true )
				};
			}
		}

		/// <summary>
		/// Copies the selected columns into the buffers in SELECT order: GUID, deleted flag, device
		/// flag, email, name, authentication type, namespace.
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

		/// <summary>
		/// Builds the WHERE clause from the values and also returns a flag array in which 1 marks
		/// each of the seven parameters whose clause was not added.
		/// </summary>
		protected Object[] conditional_P00552(IGxContext context, string AV32Userlogin_1_cacherepository_gxTpr_Namespace, string AV32Userlogin_1_cacherepository_gxTpr_Useridentification, bool AV35Udparg4, string A437UserNameSpace, string A40UserName, string AV34Userlogin_3_username, string A41UserEMail, string A358UserAutTypeName, string AV33Userlogin_2_auttypename, bool A1040UserIsDevice, bool A39UserIsDlt, string A286UserGUID, string AV32Userlogin_1_cacherepository_gxTpr_Anonymoususerguid)
		{
			StringBuilder sWhereString = new StringBuilder();
			string scmdbuf;
			short[] GXv_int5 = new short[7];
			Object[] GXv_Object6 = new Object[2];
			// TOP 1 together with the ORDER BY below makes the result a single, deterministic row
			// when several users match.
			scmdbuf = "SELECT TOP 1 [UserGUID], [UserIsDlt], [UserIsDevice], [UserEMail], [UserName], [UserAutTypeName], " +
			"[UserNameSpace] FROM gam.[User] WITH (NOLOCK)";
			// These five conditions are always present: same authentication type, not a device,
			// not deleted, a non-empty name, and not the anonymous user.
			AddWhere(sWhereString, "([UserAutTypeName] = LOWER(@AV33Userlogin_2_auttypename))");
			AddWhere(sWhereString, "(Not [UserIsDevice] = 1)");
			AddWhere(sWhereString, "(Not [UserIsDlt] = 1)");
			AddWhere(sWhereString, "(Not ([UserName] = ''))");
			AddWhere(sWhereString, "([UserGUID] <> @AV32User_1Anonymoususerguid)");
			// A blank namespace drops the namespace condition and flags parameter 2 as unused.
			if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV32Userlogin_1_cacherepository_gxTpr_Namespace))) )
			{
				AddWhere(sWhereString, "([UserNameSpace] = @AV32User_2Namespace)");
			}
			else
			{
				GXv_int5[2] = 1;
			}
			// The identification mode picks one clause. "name" matches UserName and "email"
			// matches UserEMail. "namema" matches UserEMail when the login looked like an email,
			// and UserName otherwise. For example, "email" adds only the UserEMail clause and
			// flags parameters 3, 5 and 6. Any other mode adds no name or email clause and flags
			// all four username parameters.
			if ( StringUtil.StrCmp(AV32Userlogin_1_cacherepository_gxTpr_Useridentification, "name") == 0 )
			{
				AddWhere(sWhereString, "([UserName] = @AV34Userlogin_3_username)");
			}
			else
			{
				GXv_int5[3] = 1;
			}
			if ( StringUtil.StrCmp(AV32Userlogin_1_cacherepository_gxTpr_Useridentification, "email") == 0 )
			{
				AddWhere(sWhereString, "([UserEMail] = @AV34Userlogin_3_username)");
			}
			else
			{
				GXv_int5[4] = 1;
			}
			if ( StringUtil.StrCmp(AV32Userlogin_1_cacherepository_gxTpr_Useridentification, "namema") == 0 && ! AV35Udparg4 )
			{
				AddWhere(sWhereString, "([UserName] = @AV34Userlogin_3_username)");
			}
			else
			{
				GXv_int5[5] = 1;
			}
			if ( StringUtil.StrCmp(AV32Userlogin_1_cacherepository_gxTpr_Useridentification, "namema") == 0 && AV35Udparg4 )
			{
				AddWhere(sWhereString, "([UserEMail] = @AV34Userlogin_3_username)");
			}
			else
			{
				GXv_int5[6] = 1;
			}
			scmdbuf = scmdbuf + sWhereString;
			// The ordering keeps the row chosen by TOP 1 the same from one run to the next.
			scmdbuf += " ORDER BY [UserNameSpace], [UserAutTypeName], [UserName], [UserIsDlt]";
			GXv_Object6[0] = scmdbuf;
			GXv_Object6[1] = GXv_int5;
			return GXv_Object6;
		}

		/// <summary>
		/// Maps the thirteen constraint values passed to dynParam, by position, onto the builder's
		/// arguments; any cursor other than 0 goes to the base class.
		/// </summary>
		public override Object[] getDynamicStatement( int cursor ,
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
	}

}
