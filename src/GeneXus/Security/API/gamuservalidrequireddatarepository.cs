/*
 * Checks a user's data against the repository's required-field settings and reports each required
 * field that is missing. For each field the repository marks required and the parameter reports
 * absent, one error with code 60 is added. Its message is that code's description, formatted with
 * the localized field label. CompleteUserDataOK is true only when no error was added. No data
 * store is used; all inputs arrive as parameters.
 */
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web.Security;
using SecurityAPICommons.Authentication;
using SecurityAPICommons.Authentication.Google;
using SecurityAPICommons.Config;
using SecurityAPICommons.Encryption;
using SecurityAPICommons.Utils;
namespace GeneXus.Security.API
{
	public class gamuservalidrequireddatarepository : GXProcedure
	{
		/// <summary>
		/// Standalone entry with its own context; IsMain = true makes cleanup close the context's
		/// connections.
		/// </summary>
		public gamuservalidrequireddatarepository( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Nested entry that shares the caller's context and leaves its connections open.
		/// </summary>
		public gamuservalidrequireddatarepository( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// The repository object is taken as given and not copied; errors start empty and
		/// CompleteUserDataOK starts false until ExecutePrivate sets it.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 SdtValidRequiredDataParSDT aP1_ValidRequiredDataPar ,
							 out GXBaseCollection<SdtErrorSDT> aP2_Errors ,
							 out bool aP3_CompleteUserDataOK )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV14ValidRequiredDataPar = aP1_ValidRequiredDataPar;
			this.AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			this.AV9CompleteUserDataOK = false ;
			initialize();
			ExecutePrivate();
			aP2_Errors=this.AV11Errors;
			aP3_CompleteUserDataOK=this.AV9CompleteUserDataOK;
		}

		/// <summary>
		/// Wraps execute and returns the completeness flag, with errors still delivered through the
		/// out parameter.
		/// </summary>
		public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
								SdtValidRequiredDataParSDT aP1_ValidRequiredDataPar ,
								out GXBaseCollection<SdtErrorSDT> aP2_Errors )
		{
			execute(aP0_CacheRepository, aP1_ValidRequiredDataPar, out aP2_Errors, out aP3_CompleteUserDataOK);
			return AV9CompleteUserDataOK ;
		}

		/// <summary>
		/// Same setup as execute but runs through SubmitImpl instead of calling initialize and
		/// ExecutePrivate directly.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   SdtValidRequiredDataParSDT aP1_ValidRequiredDataPar ,
								   out GXBaseCollection<SdtErrorSDT> aP2_Errors ,
								   out bool aP3_CompleteUserDataOK )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV14ValidRequiredDataPar = aP1_ValidRequiredDataPar;
			this.AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			this.AV9CompleteUserDataOK = false ;
			SubmitImpl();
			aP2_Errors=this.AV11Errors;
			aP3_CompleteUserDataOK=this.AV9CompleteUserDataOK;
		}

		protected override void ExecutePrivate( )
		{
			// With tracing on, the parameter object is logged as JSON before any checks run.
			if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+++GAMUserValidRequiredDataRepository ====== START ---");
				context.StatusMessage( "GAMTrace-Parm2:" + AV14ValidRequiredDataPar.ToJSonString(false, true));
			}
			// Assumed complete until a check fails; the final flag is derived from the error
			// count.
			AV9CompleteUserDataOK = true;
			// Email is the one field with an exception: a missing email is not reported when the
			// user's authentication type is "Twitter" or "AppleID" (exact, case-sensitive
			// comparison).
			if ( !AV14ValidRequiredDataPar.gxTpr_Hasemail && AV8CacheRepository.gxTpr_Requiredemail )
			{
				if ( StringUtil.StrCmp(AV14ValidRequiredDataPar.gxTpr_Userauttypetype, "Twitter") != 0 )
				{
					if ( StringUtil.StrCmp(AV14ValidRequiredDataPar.gxTpr_Userauttypetype, "AppleID") != 0 )
					{
						AV10Error = new SdtErrorSDT(context);
						AV10Error.gxTpr_Code = 60;
						// The code-60 description is formatted with the localized label as its
						// first argument and eight empty strings for the remaining slots.
						AV10Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(short)(AV10Error.gxTpr_Code)), context.GetMessage( "GAM_EMail", ""), "", "", "", "", "", "", "", "");
						AV11Errors.Add(AV10Error, 0);
					}
				}
			}
			// Each remaining check is independent, so every missing required field is reported,
			// not just the first. Example: the repository requires first name and phone and the
			// user has neither, so two code-60 errors are added and CompleteUserDataOK ends false.
			if ( !AV14ValidRequiredDataPar.gxTpr_Hasfirstname && AV8CacheRepository.gxTpr_Requiredfirstname )
			{
				AV10Error = new SdtErrorSDT(context);
				AV10Error.gxTpr_Code = 60;
				AV10Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(short)(AV10Error.gxTpr_Code)), context.GetMessage( "GAM_FirstName", ""), "", "", "", "", "", "", "", "");
				AV11Errors.Add(AV10Error, 0);
			}
			if ( !AV14ValidRequiredDataPar.gxTpr_Haslastname && AV8CacheRepository.gxTpr_Requiredlastname )
			{
				AV10Error = new SdtErrorSDT(context);
				AV10Error.gxTpr_Code = 60;
				AV10Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(short)(AV10Error.gxTpr_Code)), context.GetMessage( "GAM_LastName", ""), "", "", "", "", "", "", "", "");
				AV11Errors.Add(AV10Error, 0);
			}
			if ( !AV14ValidRequiredDataPar.gxTpr_Hasbirthday && AV8CacheRepository.gxTpr_Requiredbirthday )
			{
				AV10Error = new SdtErrorSDT(context);
				AV10Error.gxTpr_Code = 60;
				AV10Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(short)(AV10Error.gxTpr_Code)), context.GetMessage( "GAM_Birthday", ""), "", "", "", "", "", "", "", "");
				AV11Errors.Add(AV10Error, 0);
			}
			if ( !AV14ValidRequiredDataPar.gxTpr_Hasgender && AV8CacheRepository.gxTpr_Requiredgender )
			{
				AV10Error = new SdtErrorSDT(context);
				AV10Error.gxTpr_Code = 60;
				AV10Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(short)(AV10Error.gxTpr_Code)), context.GetMessage( "GAM_Gender", ""), "", "", "", "", "", "", "", "");
				AV11Errors.Add(AV10Error, 0);
			}
			if ( !AV14ValidRequiredDataPar.gxTpr_Hasphone && AV8CacheRepository.gxTpr_Requiredphone )
			{
				AV10Error = new SdtErrorSDT(context);
				AV10Error.gxTpr_Code = 60;
				AV10Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(short)(AV10Error.gxTpr_Code)), context.GetMessage( "GAM_Phone", ""), "", "", "", "", "", "", "", "");
				AV11Errors.Add(AV10Error, 0);
			}
			if ( !AV14ValidRequiredDataPar.gxTpr_Hasaddress && AV8CacheRepository.gxTpr_Requiredaddress )
			{
				AV10Error = new SdtErrorSDT(context);
				AV10Error.gxTpr_Code = 60;
				AV10Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(short)(AV10Error.gxTpr_Code)), context.GetMessage( "GAM_Address", ""), "", "", "", "", "", "", "", "");
				AV11Errors.Add(AV10Error, 0);
			}
			if ( !AV14ValidRequiredDataPar.gxTpr_Hascity && AV8CacheRepository.gxTpr_Requiredcity )
			{
				AV10Error = new SdtErrorSDT(context);
				AV10Error.gxTpr_Code = 60;
				AV10Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(short)(AV10Error.gxTpr_Code)), context.GetMessage( "GAM_City", ""), "", "", "", "", "", "", "", "");
				AV11Errors.Add(AV10Error, 0);
			}
			if ( !AV14ValidRequiredDataPar.gxTpr_Hasstate && AV8CacheRepository.gxTpr_Requiredstate )
			{
				AV10Error = new SdtErrorSDT(context);
				AV10Error.gxTpr_Code = 60;
				AV10Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(short)(AV10Error.gxTpr_Code)), context.GetMessage( "GAM_State", ""), "", "", "", "", "", "", "", "");
				AV11Errors.Add(AV10Error, 0);
			}
			if ( !AV14ValidRequiredDataPar.gxTpr_Haspostcode && AV8CacheRepository.gxTpr_Requiredpostcode )
			{
				AV10Error = new SdtErrorSDT(context);
				AV10Error.gxTpr_Code = 60;
				AV10Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(short)(AV10Error.gxTpr_Code)), context.GetMessage( "GAM_PostCode", ""), "", "", "", "", "", "", "", "");
				AV11Errors.Add(AV10Error, 0);
			}
			if ( !AV14ValidRequiredDataPar.gxTpr_Haslanguage && AV8CacheRepository.gxTpr_Requiredlanguage )
			{
				AV10Error = new SdtErrorSDT(context);
				AV10Error.gxTpr_Code = 60;
				AV10Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(short)(AV10Error.gxTpr_Code)), context.GetMessage( "GAM_Language", ""), "", "", "", "", "", "", "", "");
				AV11Errors.Add(AV10Error, 0);
			}
			if ( !AV14ValidRequiredDataPar.gxTpr_Hastimezone && AV8CacheRepository.gxTpr_Requiredtimezone )
			{
				AV10Error = new SdtErrorSDT(context);
				AV10Error.gxTpr_Code = 60;
				AV10Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(short)(AV10Error.gxTpr_Code)), context.GetMessage( "GAM_Timezone", ""), "", "", "", "", "", "", "", "");
				AV11Errors.Add(AV10Error, 0);
			}
			// The photo check uses the "GAM_URLimage" label in its message.
			if ( !AV14ValidRequiredDataPar.gxTpr_Hasphoto && AV8CacheRepository.gxTpr_Requiredphoto )
			{
				AV10Error = new SdtErrorSDT(context);
				AV10Error.gxTpr_Code = 60;
				AV10Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(short)(AV10Error.gxTpr_Code)), context.GetMessage( "GAM_URLimage", ""), "", "", "", "", "", "", "", "");
				AV11Errors.Add(AV10Error, 0);
			}
			// A single error of any field turns the overall result false; with no errors it stays
			// true from the start of the method.
			if ( AV11Errors.Count > 0 )
			{
				AV9CompleteUserDataOK = false;
			}
			// The closing trace logs the completeness flag and all collected errors.
			if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-&CompleteUserDataOK:" + StringUtil.BoolToStr( AV9CompleteUserDataOK));
				context.StatusMessage( "GAMTrace-&Errors:" + AV11Errors.ToJSonString(false));
				context.StatusMessage( "GAMTrace-==++-GAMUserValidRequiredDataRepository ====== END ---");
			}
			cleanup();
		}

		public override void cleanup()
		{
			// Cursors are always closed; connections are closed only when this procedure created
			// the context.
			CloseCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		/// <summary>
		/// Gives the error collection and the scratch error a fresh value before each synchronous
		/// run.
		/// </summary>
		public override void initialize( )
		{
			AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV10Error = new SdtErrorSDT(context);
		}

		private bool AV9CompleteUserDataOK ;
		private SdtCacheRepository AV8CacheRepository ;
		private SdtValidRequiredDataParSDT AV14ValidRequiredDataPar ;
		private GXBaseCollection<SdtErrorSDT> AV11Errors ;
		private SdtErrorSDT AV10Error ;
		private GXBaseCollection<SdtErrorSDT> aP2_Errors ;
		private bool aP3_CompleteUserDataOK ;
	}

}
