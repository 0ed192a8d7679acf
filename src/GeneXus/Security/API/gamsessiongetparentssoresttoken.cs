/*
 * Three procedures over GAM session data follow, and each is built the same way. A constructor
 * binds a context, and execute copies the arguments into fields. It then calls initialize to build
 * the buffers and the data store provider, runs ExecutePrivate and copies the output fields back.
 * gamsessiongetparentssoresttoken reads one Session row by repository and token and passes its
 * external tokens and JSON to gamgeneratetokenssorestsession, which produces an SSO REST token.
 * getuserguidlogged returns the GUID of the user in the current web session, and
 * gamcheckkilloldusersessions closes a user's other open sessions with one UPDATE chosen by a mode
 * argument.
 */
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.WebControls;
using System;
using System.Xml.Serialization;
using GeneXus.Programs;
using GeneXus.Security.API;
namespace GeneXus.Security.API
{
	/// <summary>
	/// Looks up the stored session for a token and returns a derived SSO REST token; when the input
	/// token is blank the output stays empty.
	/// </summary>
	public class gamsessiongetparentssoresttoken : GXProcedure
	{
		/// <summary>
		/// Standalone constructor that creates and owns its own context, so IsMain is true and
		/// cleanup closes the connections.
		/// </summary>
		public gamsessiongetparentssoresttoken( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Constructor used when another procedure calls this one; it shares the caller's context,
		/// and cleanup leaves those connections open.
		/// </summary>
		public gamsessiongetparentssoresttoken( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
		}

		/// <summary>
		/// Fields are set before initialize, which resets the output and working fields but not the
		/// repository or the token, so the inputs survive into ExecutePrivate.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_Token ,
                           out string aP2_SSORestToken )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV13Token = aP1_Token;
			this.AV12SSORestToken = "" ;
			initialize();
			ExecutePrivate();
			aP2_SSORestToken=this.AV12SSORestToken;
		}

		/// <summary>
		/// Function form: the out argument goes into the private aP2_SSORestToken field, and the
		/// returned value is the same AV12SSORestToken that execute filled.
		/// </summary>
		public string executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                  string aP1_Token )
		{
			execute(aP0_CacheRepository, aP1_Token, out aP2_SSORestToken);
			return AV12SSORestToken ;
		}

		/// <summary>
		/// Sets the inputs and the output the way execute does, but runs through SubmitImpl instead
		/// of calling initialize and ExecutePrivate directly.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                   string aP1_Token ,
                                   out string aP2_SSORestToken )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV13Token = aP1_Token;
			this.AV12SSORestToken = "" ;
			SubmitImpl();
			aP2_SSORestToken=this.AV12SSORestToken;
		}

		protected override void ExecutePrivate( )
		{
			// Tracing only: when the repository has tracing enabled and the log is at debug level,
			// writes a Start_Method entry with the repository id and the token as JSON parameters.
			if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
			{
				if ( new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled())
				{
					AV14GAMDictionary = new SdtGAMDictionary(context);
					AV14GAMDictionary.set("Parm1", AV8CacheRepository.gxTpr_Id);
					AV14GAMDictionary.set("Parm2", AV13Token);
					new GeneXus.Core.genexus.common.SdtLog(context).write("Start_Method", "$genexus.security.api."+AV15Pgmname, 5, AV14GAMDictionary.tojsonstring());
				}
			}
			// RTrim runs first, so a token of only spaces counts as empty; for example "   " trims
			// to "" with length 0, and the output stays "".
			if ( StringUtil.Len( StringUtil.RTrim( AV13Token)) > 0 )
			{
				// Copies the inputs into the cursor parameters; the repository id binds as Int32
				// and the token as NChar of length 120.
				AV17Sessions_1_repositoryid = AV8CacheRepository.gxTpr_Id;
				AV18Sessions_2_token = AV13Token;
				/* Using cursor P00VL2 */
				pr_default.execute(0, new Object[] {AV17Sessions_1_repositoryid, AV18Sessions_2_token});
				// The query already has TOP 1 and the loop breaks after its first pass, so at most
				// one row is read. If no row matches, the parent token and the external token keep
				// their empty values from initialize, and the session JSON object stays as
				// initialize created it.
				while ( (pr_default.getStatus(0) != 101) )
				{
					// The provider has already filled the single-element buffer arrays for this
					// row through getResults; these lines take element 0 of each.
					A276SesToken = P00VL2_A276SesToken[0];
					A1RepId = P00VL2_A1RepId[0];
					A534SesExtToken = P00VL2_A534SesExtToken[0];
					A1067SesExtToken2 = P00VL2_A1067SesExtToken2[0];
					n1067SesExtToken2 = P00VL2_n1067SesExtToken2[0];
					A1127SesExtToken3 = P00VL2_A1127SesExtToken3[0];
					n1127SesExtToken3 = P00VL2_n1127SesExtToken3[0];
					A1138SesJson = P00VL2_A1138SesJson[0];
					n1138SesJson = P00VL2_n1138SesJson[0];
					// Trim strips the padding of the fixed-length column.
					AV11ParentToken = StringUtil.Trim( A534SesExtToken);
					// Combines the second and third external token columns into one external token
					// string; the null flags read just above are not passed on.
					new gamexternaltokencompose(context ).execute( A1067SesExtToken2, A1127SesExtToken3, out  AV9ExternalToken) ;
					// Parses the stored session JSON so that its Tokenssorest value can be passed
					// to the generator below.
					AV10GAMSessionJSON_SDT.FromJSonString(A1138SesJson, null);
					break;
				}
				// The cursor is closed before the generation call, whether or not a row was found.
				pr_default.close(0);
				// This call runs even when no row matched; in that case it receives empty parent
				// and external tokens.
				new gamgeneratetokenssorestsession(context ).execute(  AV8CacheRepository,  AV13Token,  AV11ParentToken,  AV10GAMSessionJSON_SDT.gxTpr_Tokenssorest,  AV9ExternalToken, out  AV12SSORestToken) ;
			}
			// Calling cleanup here means ExecutePrivate itself ends with closing the cursors and
			// ExitApp.
			this.cleanup();
		}

		public override void cleanup( )
		{
			// Connections are closed only when this instance created its own context.
			CloseCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		/// <summary>
		/// Must run before ExecutePrivate because it creates pr_default, and the buffer arrays
		/// handed to it are the ones getResults writes into.
		/// </summary>
		public override void initialize( )
		{
			AV12SSORestToken = "";
			AV14GAMDictionary = new SdtGAMDictionary(context);
			AV15Pgmname = "";
			AV18Sessions_2_token = "";
			P00VL2_A276SesToken = new string[] {""} ;
			P00VL2_A1RepId = new int[1] ;
			P00VL2_A534SesExtToken = new string[] {""} ;
			P00VL2_A1067SesExtToken2 = new string[] {""} ;
			P00VL2_n1067SesExtToken2 = new bool[] {false} ;
			P00VL2_A1127SesExtToken3 = new string[] {""} ;
			P00VL2_n1127SesExtToken3 = new bool[] {false} ;
			P00VL2_A1138SesJson = new string[] {""} ;
			P00VL2_n1138SesJson = new bool[] {false} ;
			A276SesToken = "";
			A534SesExtToken = "";
			A1067SesExtToken2 = "";
			A1127SesExtToken3 = "";
			A1138SesJson = "";
			AV11ParentToken = "";
			AV9ExternalToken = "";
			AV10GAMSessionJSON_SDT = new SdtGAMSessionJSON_SDT(context);
			// The order of the inner array is the buffer order getResults fills. Index 0 is the
			// token, 1 the repository id and 2 the external token, followed by value and null-flag
			// pairs for the second and third external tokens and the JSON.
			pr_default = new DataStoreProvider(context, new gamsessiongetparentssoresttoken__default(),
				new Object[][] {
					new Object[] {
					P00VL2_A276SesToken, P00VL2_A1RepId, P00VL2_A534SesExtToken, P00VL2_A1067SesExtToken2, P00VL2_n1067SesExtToken2, P00VL2_A1127SesExtToken3, P00VL2_n1127SesExtToken3, P00VL2_A1138SesJson, P00VL2_n1138SesJson
					}
				}
			);
			/* GeneXus formulas. */
			AV15Pgmname = "GAMSessionGetParentSSORestToken";
			AV15Pgmname = "GAMSessionGetParentSSORestToken";
		}

		private int AV17Sessions_1_repositoryid ;
		private int A1RepId ;
		private string AV13Token ;
		private string AV15Pgmname ;
		private string AV18Sessions_2_token ;
		private string A276SesToken ;
		private string A534SesExtToken ;
		private string AV11ParentToken ;
		private bool n1067SesExtToken2 ;
		private bool n1127SesExtToken3 ;
		private bool n1138SesJson ;
		private string A1127SesExtToken3 ;
		private string A1138SesJson ;
		private string AV9ExternalToken ;
		private string AV12SSORestToken ;
		private string A1067SesExtToken2 ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private string[] P00VL2_A276SesToken ;
		private int[] P00VL2_A1RepId ;
		private string[] P00VL2_A534SesExtToken ;
		private string[] P00VL2_A1067SesExtToken2 ;
		private bool[] P00VL2_n1067SesExtToken2 ;
		private string[] P00VL2_A1127SesExtToken3 ;
		private bool[] P00VL2_n1127SesExtToken3 ;
		private string[] P00VL2_A1138SesJson ;
		private bool[] P00VL2_n1138SesJson ;
		private SdtCacheRepository AV8CacheRepository ;
		private SdtGAMDictionary AV14GAMDictionary ;
		private SdtGAMSessionJSON_SDT AV10GAMSessionJSON_SDT ;
		private string aP2_SSORestToken ;
	}

	/// <summary>
	/// SQL side of the lookup: defines the single read cursor and maps its columns into the
	/// caller's buffers.
	/// </summary>
	public class gamsessiongetparentssoresttoken__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Cursor index 0 here is the index used by pr_default.execute(0, ...) and close(0).
		/// </summary>
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
			 };
		}

		/// <summary>
		/// Static and built on first use, so all instances share one definition array.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP00VL2;
				 prmP00VL2 = new Object[] {
				new ParDef("@AV17Sessions_1_repositoryid",GXType.Int32,9,0) ,
				new ParDef("@AV18Sessions_2_token",GXType.NChar,120,0)
				} ;
				// Reads with NOLOCK, and TOP 1 together with the ORDER BY on the key columns
				// limits the result to one row.
				def= new CursorDef[] {
					 new CursorDef("P00VL2", "SELECT TOP 1 [SesToken], [RepId], [SesExtToken], [SesExtToken2], [SesExtToken3], [SesJson] FROM gam.[Session] WITH (NOLOCK) WHERE [RepId] = @AV17Sessions_1_repositoryid and [SesToken] = @AV18Sessions_2_token ORDER BY [RepId], [SesToken] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00VL2,1, GxCacheFrequency.OFF ,true,true )
				};
			}
		}

		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
			switch ( cursor )
			{
				// Result columns are numbered from 1 while buffer slots start at 0; each nullable
				// column writes its value and then its wasNull flag into the next slot.
				case 0 :
					((string[]) buf[0])[0] = rslt.getString(1, 120);
					((int[]) buf[1])[0] = rslt.getInt(2);
					((string[]) buf[2])[0] = rslt.getString(3, 120);
					((string[]) buf[3])[0] = rslt.getVarchar(4);
					((bool[]) buf[4])[0] = rslt.wasNull(4);
					((string[]) buf[5])[0] = rslt.getLongVarchar(5);
					((bool[]) buf[6])[0] = rslt.wasNull(5);
					((string[]) buf[7])[0] = rslt.getLongVarchar(6);
					((bool[]) buf[8])[0] = rslt.wasNull(6);
					return;
			}
		}

		/// <summary>
		/// "GAM" matches the data store that the procedure fetches as dsGAM.
		/// </summary>
		public override string getDataStoreName( )
		{
			return "GAM";
		}

	}

	/// <summary>
	/// Returns the GUID of the user in the current web session, or an empty string when that
	/// session has no token.
	/// </summary>
	public class getuserguidlogged : GXProcedure
	{
		public getuserguidlogged( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Shares the caller's context; unlike the standalone constructor, it does not load data
		/// stores.
		/// </summary>
		public getuserguidlogged( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( out string aP0_UserLogin )
		{
			this.AV8UserLogin = "" ;
			initialize();
			ExecutePrivate();
			aP0_UserLogin=this.AV8UserLogin;
		}

		public string executeUdp( )
		{
			execute(out aP0_UserLogin);
			return AV8UserLogin ;
		}

		public void executeSubmit( out string aP0_UserLogin )
		{
			this.AV8UserLogin = "" ;
			SubmitImpl();
			aP0_UserLogin=this.AV8UserLogin;
		}

		protected override void ExecutePrivate( )
		{
			// Reset first so that the result stays empty unless the token check below passes.
			AV8UserLogin = "";
			new gamreadwebsessionsession(context ).execute( out  AV13Session) ;
			// A token that is empty or all spaces skips reading the user, so the GUID is not read.
			if ( StringUtil.Len( StringUtil.RTrim( AV13Session.gxTpr_Token)) > 0 )
			{
				AV8UserLogin = AV13Session.gxTpr_User.gxTpr_Guid;
			}
			this.cleanup();
		}

		public override void cleanup( )
		{
			CloseCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		public override void initialize( )
		{
			AV8UserLogin = "";
			AV13Session = new SdtSessionSDT(context);
		}

		private string AV8UserLogin ;
		private SdtSessionSDT AV13Session ;
		private string aP0_UserLogin ;
	}

	/// <summary>
	/// Ends the other open sessions of one user in one repository, in a way that depends on the
	/// concurrency mode passed in.
	/// </summary>
	public class gamcheckkilloldusersessions : GXProcedure
	{
		public gamcheckkilloldusersessions( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamcheckkilloldusersessions( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
		}

		/// <summary>
		/// Returns nothing; the effect is the database update, which is committed in cleanup.
		/// </summary>
		public void execute( int aP0_RepositoryId ,
                           DateTime aP1_Now ,
                           short aP2_AllowMultipleConcurrentWebSessions ,
                           string aP3_UserGUID ,
                           string aP4_InitialIPAddress ,
                           string aP5_CurrentToken )
		{
			this.AV9RepositoryId = aP0_RepositoryId;
			this.AV11Now = aP1_Now;
			this.AV12AllowMultipleConcurrentWebSessions = aP2_AllowMultipleConcurrentWebSessions;
			this.AV8UserGUID = aP3_UserGUID;
			this.AV10InitialIPAddress = aP4_InitialIPAddress;
			this.AV13CurrentToken = aP5_CurrentToken;
			initialize();
			ExecutePrivate();
		}

		public void executeSubmit( int aP0_RepositoryId ,
                                   DateTime aP1_Now ,
                                   short aP2_AllowMultipleConcurrentWebSessions ,
                                   string aP3_UserGUID ,
                                   string aP4_InitialIPAddress ,
                                   string aP5_CurrentToken )
		{
			this.AV9RepositoryId = aP0_RepositoryId;
			this.AV11Now = aP1_Now;
			this.AV12AllowMultipleConcurrentWebSessions = aP2_AllowMultipleConcurrentWebSessions;
			this.AV8UserGUID = aP3_UserGUID;
			this.AV10InitialIPAddress = aP4_InitialIPAddress;
			this.AV13CurrentToken = aP5_CurrentToken;
			SubmitImpl();
		}

		protected override void ExecutePrivate( )
		{
			// An unset DateTime argument (MinValue) is replaced by the context's current time,
			// which then becomes the end date written to the closed sessions.
			if ( (DateTime.MinValue==AV11Now) )
			{
				AV11Now = DateTimeUtil.Now( context);
			}
			// Nothing is updated unless the repository id and the mode are non-zero and both the
			// user GUID and the current token are non-blank.
			if ( AV9RepositoryId != 0 && AV12AllowMultipleConcurrentWebSessions != 0 && StringUtil.Len( StringUtil.RTrim( AV8UserGUID)) > 0 && StringUtil.Len( StringUtil.RTrim( AV13CurrentToken)) > 0 )
			{
				// Mode 1 updates nothing, and so does any mode other than 2 or 3.
				if ( AV12AllowMultipleConcurrentWebSessions == 1 )
				{
				}
				else if ( AV12AllowMultipleConcurrentWebSessions == 2 )
				{
					// Mode 2 needs an initial IP address. It closes the user's open type-1
					// sessions from a different IP address, so sessions from the same address stay
					// open. When the address is blank, nothing is closed.
					if ( StringUtil.Len( StringUtil.RTrim( AV10InitialIPAddress)) > 0 )
					{
						// Clears the null flag of the ended-by-other-login field before the
						// update.
						n1139SesEndedByOtherLogin = false;
						/* Using cursor P00VO2 */
						pr_default.execute(0, new Object[] {AV11Now, AV8UserGUID, AV9RepositoryId, AV10InitialIPAddress});
						pr_default.close(0);
						// Marks the Session table as updated in the smart cache after the rows
						// change.
						pr_default.SmartCacheProvider.SetUpdated("Session") ;
					}
				}
				else if ( AV12AllowMultipleConcurrentWebSessions == 3 )
				{
					// Mode 3 needs no IP address and closes every open type-1 session of the user
					// except the one holding the current token.
					n1139SesEndedByOtherLogin = false;
					/* Using cursor P00VO3 */
					pr_default.execute(1, new Object[] {AV11Now, AV8UserGUID, AV9RepositoryId, AV13CurrentToken});
					pr_default.close(1);
					pr_default.SmartCacheProvider.SetUpdated("Session") ;
				}
			}
			// Reads the tracing flag from the repository object created in initialize, not from an
			// argument.
			if ( AV15CacheRepository.gxTpr_Enabletracing > 0 )
			{
				if ( new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled())
				{
					AV16GAMDictionary = new SdtGAMDictionary(context);
					// Str with length 1 formats the mode as a single digit before trimming.
					AV16GAMDictionary.set("AllowMultipleConcurrentWebSessions", StringUtil.Trim( StringUtil.Str( AV12AllowMultipleConcurrentWebSessions, 1, 0)));
					new GeneXus.Core.genexus.common.SdtLog(context).write("End_Method", "$genexus.security.api."+AV19Pgmname, 5, AV16GAMDictionary.tojsonstring());
				}
			}
			this.cleanup();
		}

		public override void cleanup( )
		{
			// The commit happens here, after either update has run and before the cursors are
			// closed.
			context.CommitDataStores("gamcheckkilloldusersessions",pr_default);
			CloseCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		public override void initialize( )
		{
			A94SesEndDate = DateTime.MinValue;
			AV15CacheRepository = new SdtCacheRepository(context);
			AV16GAMDictionary = new SdtGAMDictionary(context);
			AV19Pgmname = "";
			// Both inner arrays are empty because the two cursors are updates with no result
			// columns.
			pr_default = new DataStoreProvider(context, new gamcheckkilloldusersessions__default(),
				new Object[][] {
					new Object[] {
					}
					, new Object[] {
					}
				}
			);
			/* GeneXus formulas. */
			AV19Pgmname = "GAMCheckKillOldUserSessions";
			AV19Pgmname = "GAMCheckKillOldUserSessions";
		}

		private short AV12AllowMultipleConcurrentWebSessions ;
		private int AV9RepositoryId ;
		private string AV8UserGUID ;
		private string AV10InitialIPAddress ;
		private string AV13CurrentToken ;
		private string AV19Pgmname ;
		private DateTime AV11Now ;
		private DateTime A94SesEndDate ;
		private bool n1139SesEndedByOtherLogin ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private SdtCacheRepository AV15CacheRepository ;
		private SdtGAMDictionary AV16GAMDictionary ;
	}

	/// <summary>
	/// Holds the two UPDATE statements: index 0 is the close by IP address and index 1 the close by
	/// token, matching execute(0, ...) and execute(1, ...).
	/// </summary>
	public class gamcheckkilloldusersessions__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new UpdateCursor(def[0])
				, new UpdateCursor(def[1])
			 };
		}

		/// <summary>
		/// Static, built once and shared by all instances.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP00VO2;
				 prmP00VO2 = new Object[] {
				new ParDef("@SesEndDate",GXType.DateTime,10,5) ,
				new ParDef("@AV8UserGUID",GXType.NChar,40,0) ,
				new ParDef("@AV9RepositoryId",GXType.Int32,9,0) ,
				new ParDef("@AV10InitialIPAddress",GXType.NVarChar,60,0)
				} ;
				Object[] prmP00VO3;
				 prmP00VO3 = new Object[] {
				new ParDef("@SesEndDate",GXType.DateTime,10,5) ,
				new ParDef("@AV8UserGUID",GXType.NChar,40,0) ,
				new ParDef("@AV9RepositoryId",GXType.Int32,9,0) ,
				new ParDef("@AV13CurrentToken",GXType.NVarChar,120,0)
				} ;
				// Both statements set SesEndedByOtherLogin to 1, SesSts to 'F' and SesEndDate to
				// the passed time. They touch only rows whose SesEndDate still equals the literal
				// date in the WHERE clause and whose SesType is 1.
				def= new CursorDef[] {
					new CursorDef("P00VO2", "UPDATE gam.[Session] SET [SesEndedByOtherLogin]=CONVERT(BIT, 1), [SesSts]='F', [SesEndDate]=@SesEndDate  WHERE ([UserGUID] = @AV8UserGUID and [RepId] = @AV9RepositoryId) AND (([SesEndDate] = convert( DATETIME, '17530101', 112 ))) AND ([SesIPAdd] <> @AV10InitialIPAddress) AND ([SesType] = 1)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP00VO2)
					,new CursorDef("P00VO3", "UPDATE gam.[Session] SET [SesEndedByOtherLogin]=CONVERT(BIT, 1), [SesSts]='F', [SesEndDate]=@SesEndDate  WHERE ([UserGUID] = @AV8UserGUID and [RepId] = @AV9RepositoryId) AND (([SesEndDate] = convert( DATETIME, '17530101', 112 ))) AND ([SesToken] <> @AV13CurrentToken) AND ([SesType] = 1)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP00VO3)
				};
			}
		}

		/// <summary>
		/// Empty because neither update returns rows.
		/// </summary>
		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
		}

		public override string getDataStoreName( )
		{
			return "GAM";
		}

	}

}
