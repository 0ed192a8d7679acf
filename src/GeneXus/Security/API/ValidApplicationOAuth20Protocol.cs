/*
 * Checks that the PKCE fields of an OAuth 2.0 request agree with the application's
 * remote-authentication option and the given access value, and decides whether PKCE must be
 * validated later. execute sets fields and runs initialize then ExecutePrivate, which branches
 * first on the option string "basic", "pkce" or "bas&pkce" and then on access 1, 2 or 3. Each
 * mismatch adds one SdtErrorSDT whose message is looked up from gxdomaingamerrormessages by its
 * code, and no branch adds more than one. An option other than these three leaves the errors empty
 * and the flag false. executeUdp returns only the flag.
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
using GeneXus.Programs.genexussecuritycommon;
namespace GeneXus.Security.API
{
	public class validapplicationoauth20protocol : GXProcedure
	{
		public validapplicationoauth20protocol( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Shares the caller's context; IsMain false keeps cleanup from closing the caller's
		/// connections.
		/// </summary>
		public validapplicationoauth20protocol( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// Each call starts with a new error collection and a false flag; both are copied to the
		/// out parameters after ExecutePrivate.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 SdtApplicationSDT aP1_Application ,
							 short aP2_GAMOAuth20Access ,
							 SdtValidApplicationOAuth20ProtocolSDT aP3_ValidApplicationOAuth20ProtocolSDT ,
							 out GeneXus.Utils.GXBaseCollection<SdtErrorSDT> aP4_Errors ,
							 out bool aP5_MustValidPKCE )
		{
			this.AV9CacheRepository = aP0_CacheRepository;
			this.AV8Application = aP1_Application;
			this.AV10GAMOAuth20Access = aP2_GAMOAuth20Access;
			this.AV13ValidApplicationOAuth20ProtocolSDT = aP3_ValidApplicationOAuth20ProtocolSDT;
			this.AV12Errors = new GeneXus.Utils.GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			this.AV14MustValidPKCE = false ;
			// initialize must run first because it creates the dictionary and error object that
			// ExecutePrivate uses.
			initialize();
			ExecutePrivate();
			aP4_Errors=this.AV12Errors;
			aP5_MustValidPKCE=this.AV14MustValidPKCE;
		}

		public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
								SdtApplicationSDT aP1_Application ,
								short aP2_GAMOAuth20Access ,
								SdtValidApplicationOAuth20ProtocolSDT aP3_ValidApplicationOAuth20ProtocolSDT ,
								out GeneXus.Utils.GXBaseCollection<SdtErrorSDT> aP4_Errors )
		{
			// Routes the flag out parameter into the aP5_MustValidPKCE field and returns the flag.
			execute(aP0_CacheRepository, aP1_Application, aP2_GAMOAuth20Access, aP3_ValidApplicationOAuth20ProtocolSDT, out aP4_Errors, out aP5_MustValidPKCE);
			return AV14MustValidPKCE ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   SdtApplicationSDT aP1_Application ,
								   short aP2_GAMOAuth20Access ,
								   SdtValidApplicationOAuth20ProtocolSDT aP3_ValidApplicationOAuth20ProtocolSDT ,
								   out GeneXus.Utils.GXBaseCollection<SdtErrorSDT> aP4_Errors ,
								   out bool aP5_MustValidPKCE )
		{
			this.AV9CacheRepository = aP0_CacheRepository;
			this.AV8Application = aP1_Application;
			this.AV10GAMOAuth20Access = aP2_GAMOAuth20Access;
			this.AV13ValidApplicationOAuth20ProtocolSDT = aP3_ValidApplicationOAuth20ProtocolSDT;
			this.AV12Errors = new GeneXus.Utils.GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			this.AV14MustValidPKCE = false ;
			// Hands the run to SubmitImpl rather than calling initialize and ExecutePrivate here.
			SubmitImpl();
			aP4_Errors=this.AV12Errors;
			aP5_MustValidPKCE=this.AV14MustValidPKCE;
		}

		protected override void ExecutePrivate()
		{
			// Start trace records the repository id, the application's option, the description of
			// the access value and the request SDT.
			if ( ( AV9CacheRepository.gxTpr_Enabletracing > 0 ) && new SdtLog(context).isdebugenabled() )
			{
				AV15GAMDictionary = new SdtGAMDictionary(context);
				AV15GAMDictionary.set("Parm1", AV9CacheRepository.gxTpr_Id);
				AV15GAMDictionary.set("Parm2", AV8Application.gxTpr_Clientallowremoteauthenticationoauth20option);
				AV15GAMDictionary.set("Parm3", gxdomaingamoauth20access.getDescription(context,AV10GAMOAuth20Access));
				AV15GAMDictionary.set("Parm4", AV13ValidApplicationOAuth20ProtocolSDT);
				new SdtLog(context).write("Start_Method", "$genexus.security.api."+AV16Pgmname, 5, AV15GAMDictionary.tojsonstring());
			}
			// Reset so any option or access value not matched below returns false.
			AV14MustValidPKCE = false;
			if ( StringUtil.StrCmp(AV8Application.gxTpr_Clientallowremoteauthenticationoauth20option, "basic") == 0 )
			{
				// "basic" with access 1: PKCE is never required, and sending either a method or a
				// challenge is error 525.
				if ( AV10GAMOAuth20Access == 1 )
				{
					AV14MustValidPKCE = false;
					if ( ( StringUtil.Len( StringUtil.RTrim( AV13ValidApplicationOAuth20ProtocolSDT.gxTpr_Code_method)) > 0 ) || ( StringUtil.Len( StringUtil.RTrim( AV13ValidApplicationOAuth20ProtocolSDT.gxTpr_Code_challange)) > 0 ) )
					{
						AV11Error = new SdtErrorSDT(context);
						AV11Error.gxTpr_Code = 525;
						AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
						AV12Errors.Add(AV11Error, 0);
					}
				}
				else if ( AV10GAMOAuth20Access == 2 )
				{
					// "basic" with access 2: a non-blank verifier is error 525.
					AV14MustValidPKCE = false;
					if ( StringUtil.Len( StringUtil.RTrim( AV13ValidApplicationOAuth20ProtocolSDT.gxTpr_Code_verifier)) > 0 )
					{
						AV11Error = new SdtErrorSDT(context);
						AV11Error.gxTpr_Code = 525;
						AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
						AV12Errors.Add(AV11Error, 0);
					}
				}
				else if ( AV10GAMOAuth20Access == 3 )
				{
					// Access 3 performs no PKCE check under "basic".
					AV14MustValidPKCE = false;
				}
			}
			else if ( StringUtil.StrCmp(AV8Application.gxTpr_Clientallowremoteauthenticationoauth20option, "pkce") == 0 )
			{
				// "pkce" with access 1: the flag is set before checking, so it stays true even on
				// error; for example, method present but challenge blank gives error 527 with the
				// flag true.
				if ( AV10GAMOAuth20Access == 1 )
				{
					AV14MustValidPKCE = true;
					if ( ( StringUtil.Len( StringUtil.RTrim( AV13ValidApplicationOAuth20ProtocolSDT.gxTpr_Code_method)) == 0 ) || ( StringUtil.Len( StringUtil.RTrim( AV13ValidApplicationOAuth20ProtocolSDT.gxTpr_Code_challange)) == 0 ) )
					{
						AV11Error = new SdtErrorSDT(context);
						AV11Error.gxTpr_Code = 527;
						AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
						AV12Errors.Add(AV11Error, 0);
					}
				}
				else if ( AV10GAMOAuth20Access == 2 )
				{
					// "pkce" with access 2: a blank verifier gives error 528, again with the flag
					// left true.
					AV14MustValidPKCE = true;
					if ( ( StringUtil.Len( StringUtil.RTrim( AV13ValidApplicationOAuth20ProtocolSDT.gxTpr_Code_verifier)) == 0 ) )
					{
						AV11Error = new SdtErrorSDT(context);
						AV11Error.gxTpr_Code = 528;
						AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
						AV12Errors.Add(AV11Error, 0);
					}
				}
				else if ( AV10GAMOAuth20Access == 3 )
				{
					// Access 3 never requires PKCE, even under "pkce".
					AV14MustValidPKCE = false;
				}
			}
			else if ( StringUtil.StrCmp(AV8Application.gxTpr_Clientallowremoteauthenticationoauth20option, "bas&pkce") == 0 )
			{
				if ( AV10GAMOAuth20Access == 1 )
				{
					// "bas&pkce" with access 1: PKCE becomes required only if the client sent a
					// method or a challenge, and then both must be present. Challenge set with
					// method blank gives flag true and error 527; both blank gives no error and
					// flag false.
					if ( ( StringUtil.Len( StringUtil.RTrim( AV13ValidApplicationOAuth20ProtocolSDT.gxTpr_Code_method)) > 0 ) || ( StringUtil.Len( StringUtil.RTrim( AV13ValidApplicationOAuth20ProtocolSDT.gxTpr_Code_challange)) > 0 ) )
					{
						AV14MustValidPKCE = true;
					}
					if ( ( AV14MustValidPKCE ) && ( ( StringUtil.Len( StringUtil.RTrim( AV13ValidApplicationOAuth20ProtocolSDT.gxTpr_Code_method)) == 0 ) || ( StringUtil.Len( StringUtil.RTrim( AV13ValidApplicationOAuth20ProtocolSDT.gxTpr_Code_challange)) == 0 ) ) )
					{
						AV11Error = new SdtErrorSDT(context);
						AV11Error.gxTpr_Code = 527;
						AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
						AV12Errors.Add(AV11Error, 0);
					}
				}
				else if ( AV10GAMOAuth20Access == 2 )
				{
					// "bas&pkce" with access 2: the verifier is checked only when both method and
					// challenge are present. A blank verifier then gives error 528 with the flag
					// false; otherwise the flag becomes true. If either is missing, nothing is
					// added and the flag stays false.
					if ( ( StringUtil.Len( StringUtil.RTrim( AV13ValidApplicationOAuth20ProtocolSDT.gxTpr_Code_method)) > 0 ) && ( StringUtil.Len( StringUtil.RTrim( AV13ValidApplicationOAuth20ProtocolSDT.gxTpr_Code_challange)) > 0 ) )
					{
						if ( StringUtil.Len( StringUtil.RTrim( AV13ValidApplicationOAuth20ProtocolSDT.gxTpr_Code_verifier)) == 0 )
						{
							AV11Error = new SdtErrorSDT(context);
							AV11Error.gxTpr_Code = 528;
							AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV11Error.gxTpr_Code);
							AV12Errors.Add(AV11Error, 0);
						}
						else
						{
							AV14MustValidPKCE = true;
						}
					}
				}
				else if ( AV10GAMOAuth20Access == 3 )
				{
					// Access 3 never requires PKCE under "bas&pkce" either.
					AV14MustValidPKCE = false;
				}
			}
			// End trace records the flag and the collected errors.
			if ( ( AV9CacheRepository.gxTpr_Enabletracing > 0 ) && new SdtLog(context).isdebugenabled() )
			{
				AV15GAMDictionary = new SdtGAMDictionary(context);
				AV15GAMDictionary.set("MustValidPKCE", AV14MustValidPKCE);
				AV15GAMDictionary.set("Errors", AV12Errors);
				new SdtLog(context).write("End_Method", "$genexus.security.api."+AV16Pgmname, 5, AV15GAMDictionary.tojsonstring());
			}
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
		/// Resets the error collection, dictionary and error object for this run.
		/// </summary>
		public override void initialize( )
		{
			AV12Errors = new GeneXus.Utils.GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV15GAMDictionary = new SdtGAMDictionary(context);
			AV16Pgmname = "";
			AV11Error = new SdtErrorSDT(context);
			/* GeneXus formulas */
			AV16Pgmname = "ValidApplicationOAuth20Protocol";
			AV16Pgmname = "ValidApplicationOAuth20Protocol";
		}

		private short AV10GAMOAuth20Access ;
		private string AV16Pgmname ;
		/// <summary>
		/// Tells the caller whether the PKCE values must still be validated; it is also what
		/// executeUdp returns.
		/// </summary>
		private bool AV14MustValidPKCE ;
		private GeneXus.Utils.GXBaseCollection<SdtErrorSDT> aP4_Errors ;
		private bool aP5_MustValidPKCE ;
		private SdtCacheRepository AV9CacheRepository ;
		private SdtApplicationSDT AV8Application ;
		private SdtValidApplicationOAuth20ProtocolSDT AV13ValidApplicationOAuth20ProtocolSDT ;
		private GeneXus.Utils.GXBaseCollection<SdtErrorSDT> AV12Errors ;
		private SdtGAMDictionary AV15GAMDictionary ;
		private SdtErrorSDT AV11Error ;
	}

}
