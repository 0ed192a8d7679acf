/*
 * Decides whether an existing session's token can be handed back instead of creating a new
 * session, and revokes stored one-time-password codes when it cannot. execute copies the inputs
 * into fields, initialize resets state and builds the data store provider over the P00VU2 buffer
 * arrays, and ExecutePrivate runs the lookup. The lookup queries the default data store by
 * repository, application, authentication type name, user GUID and session type. It then checks
 * the first match for expiry with gamvalidsessionexpired_internal, and either ends that session
 * through gamendsessionsbytoken or returns its token. executeUdp returns only the reuse flag, and
 * tracing writes a start and an end entry when the repository enables it and debug logging is on.
 */
using GeneXus.Application;
using GeneXus.Core;
using GeneXus.Core.genexus.common;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Services;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.WebControls;
using GeneXus.Http;
using GeneXus.Mail;
using GeneXus.Metadata;
using GeneXus.Encryption;
using GeneXus.Cryptography;
using System;
namespace GeneXus.Security.API
{
	public class gamsessionvalidtokenreuse : GXProcedure
	{
		/// <summary>
		/// Standalone constructor: creates its own context and loads the data stores, and sets
		/// IsMain so cleanup closes the connections.
		/// </summary>
		public gamsessionvalidtokenreuse( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Constructor for calls from another procedure: it shares the caller's context, and IsMain
		/// stays false so cleanup leaves the caller's connections open.
		/// </summary>
		public gamsessionvalidtokenreuse( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
		}

		/// <summary>
		/// Outputs start as DateTime.MinValue, "" and false, so a caller gets these when no session
		/// is reused; aP2_SessionPar is copied back after the run.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 short aP1_SessionType ,
							 ref SdtAPISessionParSDT aP2_SessionPar ,
							 out DateTime aP3_SesAppTokenExp ,
							 out string aP4_TokenReuse ,
							 out bool aP5_isReusedToken )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV18SessionType = aP1_SessionType;
			this.AV17SessionPar = aP2_SessionPar;
			this.AV14SesAppTokenExp = DateTime.MinValue ;
			this.AV23TokenReuse = "" ;
			this.AV9isReusedToken = false ;
			// initialize must come before ExecutePrivate because it creates pr_default and the
			// one-element arrays the cursor fills.
			initialize();
			ExecutePrivate();
			aP2_SessionPar=this.AV17SessionPar;
			aP3_SesAppTokenExp=this.AV14SesAppTokenExp;
			aP4_TokenReuse=this.AV23TokenReuse;
			aP5_isReusedToken=this.AV9isReusedToken;
		}

		public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
								short aP1_SessionType ,
								ref SdtAPISessionParSDT aP2_SessionPar ,
								out DateTime aP3_SesAppTokenExp ,
								out string aP4_TokenReuse )
		{
			// Routes the last out argument into the aP5_isReusedToken field and returns the reuse
			// flag as the result.
			execute(aP0_CacheRepository, aP1_SessionType, ref aP2_SessionPar, out aP3_SesAppTokenExp, out aP4_TokenReuse, out aP5_isReusedToken);
			return AV9isReusedToken ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   short aP1_SessionType ,
								   ref SdtAPISessionParSDT aP2_SessionPar ,
								   out DateTime aP3_SesAppTokenExp ,
								   out string aP4_TokenReuse ,
								   out bool aP5_isReusedToken )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV18SessionType = aP1_SessionType;
			this.AV17SessionPar = aP2_SessionPar;
			this.AV14SesAppTokenExp = DateTime.MinValue ;
			this.AV23TokenReuse = "" ;
			this.AV9isReusedToken = false ;
			// Sets the same fields as execute but hands the run to SubmitImpl instead of calling
			// initialize and ExecutePrivate here.
			SubmitImpl();
			aP2_SessionPar=this.AV17SessionPar;
			aP3_SesAppTokenExp=this.AV14SesAppTokenExp;
			aP4_TokenReuse=this.AV23TokenReuse;
			aP5_isReusedToken=this.AV9isReusedToken;
		}

		protected override void ExecutePrivate()
		{
			// Read once, so the same instant is passed as the end time if a stale session is
			// closed.
			AV10Now = DateTimeUtil.Now( context);
			if ( ( AV8CacheRepository.gxTpr_Enabletracing > 0 ) && new SdtLog(context).isdebugenabled() )
			{
				AV24GAMDictionary = new SdtGAMDictionary(context);
				AV24GAMDictionary.set("CacheRepository", AV8CacheRepository.gxTpr_Enablereusingactiveusertokens);
				AV24GAMDictionary.set("AppId", AV17SessionPar.gxTpr_Applicationid);
				AV24GAMDictionary.set("UserGUID", AV17SessionPar.gxTpr_User.gxTpr_Guid);
				AV24GAMDictionary.set("AuthenticationTypeName", AV17SessionPar.gxTpr_Authenticationtypename);
				// Logs only whether a one-time-password code is present ("true" when its
				// right-trimmed length is above zero), never the code itself.
				AV24GAMDictionary.set("hasOTP:", ( StringUtil.Len( StringUtil.RTrim( AV17SessionPar.gxTpr_Onetimepassword.gxTpr_Code)) == 0 ? "false" : "true" ));
				new SdtLog(context).write("Start_Method", "$genexus.security.api."+AV25Pgmname, 5, AV24GAMDictionary.tojsonstring());
			}
			// The lookup runs only when token reuse is enabled, the user GUID and authentication
			// type name are non-blank after right trimming, and the session type is not zero; for
			// example, session type 0 skips straight to the revocation step.
			if ( ( AV8CacheRepository.gxTpr_Enablereusingactiveusertokens ) && ( StringUtil.Len( StringUtil.RTrim( AV17SessionPar.gxTpr_User.gxTpr_Guid)) > 0 ) && ( StringUtil.Len( StringUtil.RTrim( AV17SessionPar.gxTpr_Authenticationtypename)) > 0 ) && ( AV18SessionType != 0 ) )
			{
				// Registers values for cursor 0's dynamic conditions before it is executed; the
				// one-time-password code and current attribute fields go in with the filter
				// inputs.
				pr_default.dynParam(0, new Object[]{ new Object[]{
													 AV17SessionPar.gxTpr_Onetimepassword.gxTpr_Code ,
													 A82SesSts ,
													 A1150SesOTP ,
													 A259SesType ,
													 AV18SessionType ,
													 AV8CacheRepository.gxTpr_Id ,
													 AV17SessionPar.gxTpr_Applicationid ,
													 AV17SessionPar.gxTpr_Authenticationtypename ,
													 AV17SessionPar.gxTpr_User.gxTpr_Guid ,
													 A1RepId ,
													 A1031SesAppId ,
													 A1093SesAutTypeName ,
													 A286UserGUID } ,
													 new int[]{
													 10, 2, 2, 3, 4, 3, 4, 10, 10, 10
													 }
				});
				/* Using cursor P00VU2 */
				pr_default.execute(0, new Object[] {AV8CacheRepository.gxTpr_Id, AV17SessionPar.gxTpr_Applicationid, AV17SessionPar.gxTpr_Authenticationtypename, AV17SessionPar.gxTpr_User.gxTpr_Guid, AV18SessionType});
				// Copies the fetched row from index 0 of each buffer array into the attribute
				// fields and then into the locals; with no row the loop body never runs and
				// AV22Token stays "".
				while ( (pr_default.getStatus(0) != 101) )
				{
					A259SesType = P00VU2_A259SesType[0];
					A1150SesOTP = P00VU2_A1150SesOTP[0];
					n1150SesOTP = P00VU2_n1150SesOTP[0];
					A82SesSts = P00VU2_A82SesSts[0];
					A286UserGUID = P00VU2_A286UserGUID[0];
					n286UserGUID = P00VU2_n286UserGUID[0];
					A1093SesAutTypeName = P00VU2_A1093SesAutTypeName[0];
					n1093SesAutTypeName = P00VU2_n1093SesAutTypeName[0];
					A1031SesAppId = P00VU2_A1031SesAppId[0];
					n1031SesAppId = P00VU2_n1031SesAppId[0];
					A1RepId = P00VU2_A1RepId[0];
					A276SesToken = P00VU2_A276SesToken[0];
					A534SesExtToken = P00VU2_A534SesExtToken[0];
					A87SesLastAcc = P00VU2_A87SesLastAcc[0];
					A275SesTimeOut = P00VU2_A275SesTimeOut[0];
					A892SesAppTokenExp = P00VU2_A892SesAppTokenExp[0];
					n892SesAppTokenExp = P00VU2_n892SesAppTokenExp[0];
					A1128SesExtTokenExpires = P00VU2_A1128SesExtTokenExpires[0];
					n1128SesExtTokenExpires = P00VU2_n1128SesExtTokenExpires[0];
					A80SesDate = P00VU2_A80SesDate[0];
					// Keeps the previous timeout in OV20SesTimeOut before it is overwritten from
					// the row.
					OV20SesTimeOut = AV20SesTimeOut;
					// Token, user GUID and parent token are trimmed here because they are later
					// passed on to gamendsessionsbytoken.
					AV22Token = StringUtil.Trim( A276SesToken);
					AV21SesType = A259SesType;
					AV13SesAppId = A1031SesAppId;
					AV19SessionUserGUID = StringUtil.Trim( A286UserGUID);
					AV12ParentToken = StringUtil.Trim( A534SesExtToken);
					AV16SesLastAcc = A87SesLastAcc;
					AV20SesTimeOut = A275SesTimeOut;
					AV14SesAppTokenExp = A892SesAppTokenExp;
					AV15SesExtTokenExpires = A1128SesExtTokenExpires;
					/* Only the first matching session is used. */
					break;
				}
				// The cursor is closed before calling other procedures that may use the data
				// store.
				pr_default.close(0);
				// A blank token means no session matched, so nothing is reused and control falls
				// through to the revocation step.
				if ( StringUtil.Len( StringUtil.RTrim( AV22Token)) > 0 )
				{
					// AV14SesAppTokenExp already holds the row's expiry, so the caller receives it
					// whichever branch runs; an expired session is ended using AV10Now and the
					// reuse flag stays false.
					if ( new gamvalidsessionexpired_internal(context).executeUdp(  AV8CacheRepository,  AV21SesType,  AV20SesTimeOut,  AV16SesLastAcc,  AV14SesAppTokenExp) )
					{
						new gamendsessionsbytoken(context ).execute(  AV8CacheRepository,  AV8CacheRepository.gxTpr_Id,  AV22Token,  AV12ParentToken,  AV19SessionUserGUID,  "E",  AV10Now,  true) ;
					}
					else
					{
						// Reuse path: the session's token becomes the output and the flag stops
						// the revocation below.
						AV23TokenReuse = AV22Token;
						AV9isReusedToken = true;
					}
				}
			}
			// Revocation runs whenever no token was reused: lookup skipped, no matching row, or
			// the match had expired.
			if ( ! AV9isReusedToken )
			{
				new gamotprevokecodesindb(context ).execute(  AV8CacheRepository,  AV17SessionPar.gxTpr_Authenticationtypename,  AV17SessionPar.gxTpr_Applicationid,  AV17SessionPar.gxTpr_User.gxTpr_Guid) ;
			}
			// End trace records TokenReuse, which is "" when no token was reused.
			if ( ( AV8CacheRepository.gxTpr_Enabletracing > 0 ) && new SdtLog(context).isdebugenabled() )
			{
				AV24GAMDictionary = new SdtGAMDictionary(context);
				AV24GAMDictionary.set("TokenReuse", AV23TokenReuse);
				new SdtLog(context).write("End_Method", "$genexus.security.api."+AV25Pgmname, 5, AV24GAMDictionary.tojsonstring());
			}
			// cleanup is reached at the end of every run, closing the cursors and, for a
			// standalone instance, the connections.
			cleanup();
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

		/// <summary>
		/// Resets all per-call state; the buffers are one-element arrays because the provider
		/// writes the current row into index 0.
		/// </summary>
		public override void initialize( )
		{
			AV14SesAppTokenExp = DateTime.MinValue;
			AV23TokenReuse = "";
			AV10Now = DateTime.MinValue;
			AV24GAMDictionary = new SdtGAMDictionary(context);
			AV25Pgmname = "";
			A82SesSts = "";
			A1150SesOTP = "";
			A1093SesAutTypeName = "";
			A286UserGUID = "";
			P00VU2_A259SesType = new short[1] ;
			P00VU2_A1150SesOTP = new string[] {""} ;
			P00VU2_n1150SesOTP = new bool[] {false} ;
			P00VU2_A82SesSts = new string[] {""} ;
			P00VU2_A286UserGUID = new string[] {""} ;
			P00VU2_n286UserGUID = new bool[] {false} ;
			P00VU2_A1093SesAutTypeName = new string[] {""} ;
			P00VU2_n1093SesAutTypeName = new bool[] {false} ;
			P00VU2_A1031SesAppId = new long[1] ;
			P00VU2_n1031SesAppId = new bool[] {false} ;
			P00VU2_A1RepId = new int[1] ;
			P00VU2_A276SesToken = new string[] {""} ;
			P00VU2_A534SesExtToken = new string[] {""} ;
			P00VU2_A87SesLastAcc = new DateTime[] {DateTime.MinValue} ;
			P00VU2_A275SesTimeOut = new short[1] ;
			P00VU2_A892SesAppTokenExp = new DateTime[] {DateTime.MinValue} ;
			P00VU2_n892SesAppTokenExp = new bool[] {false} ;
			P00VU2_A1128SesExtTokenExpires = new DateTime[] {DateTime.MinValue} ;
			P00VU2_n1128SesExtTokenExpires = new bool[] {false} ;
			P00VU2_A80SesDate = new DateTime[] {DateTime.MinValue} ;
			A276SesToken = "";
			A534SesExtToken = "";
			A87SesLastAcc = DateTime.MinValue;
			A892SesAppTokenExp = DateTime.MinValue;
			A1128SesExtTokenExpires = DateTime.MinValue;
			A80SesDate = DateTime.MinValue;
			AV20SesTimeOut = 0;
			AV22Token = "";
			AV19SessionUserGUID = "";
			AV12ParentToken = "";
			AV16SesLastAcc = DateTime.MinValue;
			AV15SesExtTokenExpires = DateTime.MinValue;
			AV11ParentExternalToken = "";
			// Array order must match the column order of cursor P00VU2, the same order the read
			// loop copies them in.
			pr_default = new DataStoreProvider(context, new gamsessionvalidtokenreuse__default(),
				new Object[][] {
					new Object[] {
					P00VU2_A259SesType, P00VU2_A1150SesOTP, P00VU2_n1150SesOTP, P00VU2_A82SesSts, P00VU2_A286UserGUID, P00VU2_n286UserGUID, P00VU2_A1093SesAutTypeName, P00VU2_n1093SesAutTypeName, P00VU2_A1031SesAppId, P00VU2_n1031SesAppId,
					P00VU2_A1RepId, P00VU2_A276SesToken, P00VU2_A534SesExtToken, P00VU2_A87SesLastAcc, P00VU2_A275SesTimeOut, P00VU2_A892SesAppTokenExp, P00VU2_n892SesAppTokenExp, P00VU2_A1128SesExtTokenExpires, P00VU2_n1128SesExtTokenExpires, P00VU2_A80SesDate
					}
				}
			);
			/* GeneXus formulas */
			AV25Pgmname = "GAMSessionValidTokenReuse";
			AV25Pgmname = "GAMSessionValidTokenReuse";
		}

		private short AV18SessionType ;
		private short A259SesType ;
		private short A275SesTimeOut ;
		private short OV20SesTimeOut ;
		private short AV20SesTimeOut ;
		private short AV21SesType ;
		private int AV8CacheRepository_gxTpr_Id ;
		private int A1RepId ;
		private long AV17SessionPar_gxTpr_Applicationid ;
		private long A1031SesAppId ;
		private long AV13SesAppId ;
		private string AV23TokenReuse ;
		private string AV25Pgmname ;
		private string AV17SessionPar_gxTpr_Authenticationtypename ;
		private string AV17SessionPar_gxTpr_User_gxTpr_Guid ;
		private string A82SesSts ;
		private string A1093SesAutTypeName ;
		private string A286UserGUID ;
		private string A276SesToken ;
		private string A534SesExtToken ;
		private string AV22Token ;
		private string AV19SessionUserGUID ;
		private string AV12ParentToken ;
		private DateTime AV14SesAppTokenExp ;
		private DateTime AV10Now ;
		private DateTime A87SesLastAcc ;
		private DateTime A892SesAppTokenExp ;
		private DateTime A1128SesExtTokenExpires ;
		private DateTime A80SesDate ;
		private DateTime AV16SesLastAcc ;
		private DateTime AV15SesExtTokenExpires ;
		/// <summary>
		/// Controls both whether OTP codes are revoked and the value executeUdp returns.
		/// </summary>
		private bool AV9isReusedToken ;
		private bool n1150SesOTP ;
		private bool n286UserGUID ;
		private bool n1093SesAutTypeName ;
		private bool n1031SesAppId ;
		private bool n892SesAppTokenExp ;
		private bool n1128SesExtTokenExpires ;
		private string AV11ParentExternalToken ;
		private string AV17SessionPar_gxTpr_Onetimepassword_gxTpr_Code ;
		private string A1150SesOTP ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private DateTime aP3_SesAppTokenExp ;
		private string aP4_TokenReuse ;
		private bool aP5_isReusedToken ;
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// Row buffers for cursor P00VU2; each n-prefixed bool array is paired with the column
		/// array of the same name.
		/// </summary>
		private short[] P00VU2_A259SesType ;
		private string[] P00VU2_A1150SesOTP ;
		private bool[] P00VU2_n1150SesOTP ;
		private string[] P00VU2_A82SesSts ;
		private string[] P00VU2_A286UserGUID ;
		private bool[] P00VU2_n286UserGUID ;
		private string[] P00VU2_A1093SesAutTypeName ;
		private bool[] P00VU2_n1093SesAutTypeName ;
		private long[] P00VU2_A1031SesAppId ;
		private bool[] P00VU2_n1031SesAppId ;
		private int[] P00VU2_A1RepId ;
		private string[] P00VU2_A276SesToken ;
		private string[] P00VU2_A534SesExtToken ;
		private DateTime[] P00VU2_A87SesLastAcc ;
		private short[] P00VU2_A275SesTimeOut ;
		private DateTime[] P00VU2_A892SesAppTokenExp ;
		private bool[] P00VU2_n892SesAppTokenExp ;
		private DateTime[] P00VU2_A1128SesExtTokenExpires ;
		private bool[] P00VU2_n1128SesExtTokenExpires ;
		private DateTime[] P00VU2_A80SesDate ;
		private SdtCacheRepository AV8CacheRepository ;
		private SdtAPISessionParSDT AV17SessionPar ;
		private SdtAPISessionParSDT aP2_SessionPar ;
		private SdtGAMDictionary AV24GAMDictionary ;
	}

}
