/*
 * Looks up the text of a one-time-password email (subject and body) for a named authentication
 * type and language in the current repository. The caller supplies email type, language and
 * authentication type name and gets back subject, body and an error collection. The procedure
 * first resolves the repository through gamgetrepositoryconnection and stops at once if that
 * reports errors. For the "OTP" type it runs two cursors over authentication type properties, one
 * for the subject and one for the body. Any other type yields error 472. Cursor buffers are
 * created in initialize and wired to the data store provider there.
 */
using System;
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
	public class authenticationtypegetemailtext : GXProcedure
	{
		/// <summary>
		/// Standalone entry: builds its own context and loads the data stores; IsMain = true later
		/// makes cleanup close this context's connections.
		/// </summary>
		public authenticationtypegetemailtext( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Nested entry that shares the caller's context; IsMain = false leaves the caller's
		/// connections open on cleanup.
		/// </summary>
		public authenticationtypegetemailtext( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
		}

		/// <summary>
		/// Resets the outputs to empty values, runs the lookup synchronously, then copies the
		/// fields into the out parameters; subject and body stay "" when no matching property row
		/// exists.
		/// </summary>
		public void execute( string aP0_EmailType ,
							 string aP1_Language ,
							 string aP2_AuthTypeName ,
							 out string aP3_EmailSubject ,
							 out string aP4_EmailBody ,
							 out GXBaseCollection<SdtErrorSDT> aP5_Errors )
		{
			this.AV12EmailType = aP0_EmailType;
			this.AV15Language = aP1_Language;
			this.AV16AuthTypeName = aP2_AuthTypeName;
			this.AV11EmailSubject = "" ;
			this.AV10EmailBody = "" ;
			this.AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			initialize();
			ExecutePrivate();
			aP3_EmailSubject=this.AV11EmailSubject;
			aP4_EmailBody=this.AV10EmailBody;
			aP5_Errors=this.AV14Errors;
		}

		/// <summary>
		/// Same as execute, but the error collection is the return value; subject and body still
		/// come back through out parameters.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp( string aP0_EmailType ,
														 string aP1_Language ,
														 string aP2_AuthTypeName ,
														 out string aP3_EmailSubject ,
														 out string aP4_EmailBody )
		{
			execute(aP0_EmailType, aP1_Language, aP2_AuthTypeName, out aP3_EmailSubject, out aP4_EmailBody, out aP5_Errors);
			return AV14Errors ;
		}

		/// <summary>
		/// Sets the same fields as execute but runs through SubmitImpl instead of calling
		/// initialize and ExecutePrivate directly.
		/// </summary>
		public void executeSubmit( string aP0_EmailType ,
								   string aP1_Language ,
								   string aP2_AuthTypeName ,
								   out string aP3_EmailSubject ,
								   out string aP4_EmailBody ,
								   out GXBaseCollection<SdtErrorSDT> aP5_Errors )
		{
			this.AV12EmailType = aP0_EmailType;
			this.AV15Language = aP1_Language;
			this.AV16AuthTypeName = aP2_AuthTypeName;
			this.AV11EmailSubject = "" ;
			this.AV10EmailBody = "" ;
			this.AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			SubmitImpl();
			aP3_EmailSubject=this.AV11EmailSubject;
			aP4_EmailBody=this.AV10EmailBody;
			aP5_Errors=this.AV14Errors;
		}

		protected override void ExecutePrivate( )
		{
			// The repository lookup replaces AV14Errors with its own collection, so any error it
			// reports ends the procedure before tracing or querying.
			new gamgetrepositoryconnection(context ).execute( ref  AV9CacheRepository, out  AV8CacheConnectionCli, out  AV14Errors) ;
			if ( AV14Errors.Count > 0 )
			{
				cleanup();
				return  ;
			}
			// Tracing is on for any positive Enabletracing value and writes the parameters and the
			// repository as JSON to status messages.
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+++AuthenticationTypeGetEmailText ====== START ---");
				context.StatusMessage( "GAMTrace-Parm1:" + AV12EmailType);
				context.StatusMessage( "GAMTrace-Parm2:" + AV15Language);
				context.StatusMessage( "GAMTrace-Parm3:" + AV16AuthTypeName);
				context.StatusMessage( "GAMTrace-&CacheRepository:" + AV9CacheRepository.ToJSonString(false, true));
				new gamgetstacktrace(context ).execute( ) ;
			}
			// StrCmp is a plain comparison with "OTP", so other spellings such as "otp" fall
			// through to the error branch.
			if ( StringUtil.StrCmp(AV12EmailType, "OTP") == 0 )
			{
				/* Using cursor P00ST2 */
				pr_default.execute(0, new Object[] {AV9CacheRepository.gxTpr_Id, AV16AuthTypeName, AV15Language});
				// Reads every row for repository id, type name and language until the cursor
				// status is 101; each row's values arrive in element 0 of the P00ST2 buffers.
				while ( (pr_default.getStatus(0) != 101) )
				{
					A752AutTypePropToken = P00ST2_A752AutTypePropToken[0];
					A341AutTypePropId = P00ST2_A341AutTypePropId[0];
					A344AutTypeName = P00ST2_A344AutTypeName[0];
					A1RepId = P00ST2_A1RepId[0];
					A343AutTypePropValue = P00ST2_A343AutTypePropValue[0];
					n343AutTypePropValue = P00ST2_n343AutTypePropValue[0];
					// Only the property whose id equals the localized
					// "Email.SubjectForOneTimePassword" message sets the subject; if several rows
					// match, the last one read wins.
					if ( StringUtil.StrCmp(A341AutTypePropId, context.GetMessage( "Email.SubjectForOneTimePassword", "")) == 0 )
					{
						AV11EmailSubject = StringUtil.Trim( A343AutTypePropValue);
					}
					pr_default.readNext(0);
				}
				// The cursor must be closed before cursor 1 runs, because both share the same
				// provider.
				pr_default.close(0);
				/* Using cursor P00ST3 */
				pr_default.execute(1, new Object[] {AV9CacheRepository.gxTpr_Id, AV16AuthTypeName, AV15Language});
				// Same scan as above over cursor 1, this time for the body property.
				while ( (pr_default.getStatus(1) != 101) )
				{
					A752AutTypePropToken = P00ST3_A752AutTypePropToken[0];
					A341AutTypePropId = P00ST3_A341AutTypePropId[0];
					A344AutTypeName = P00ST3_A344AutTypeName[0];
					A1RepId = P00ST3_A1RepId[0];
					A343AutTypePropValue = P00ST3_A343AutTypePropValue[0];
					n343AutTypePropValue = P00ST3_n343AutTypePropValue[0];
					if ( StringUtil.StrCmp(A341AutTypePropId, context.GetMessage( "Email.BodyForOneTimePassword", "")) == 0 )
					{
						AV10EmailBody = StringUtil.Trim( A343AutTypePropValue);
					}
					pr_default.readNext(1);
				}
				pr_default.close(1);
			}
			else
			{
				// Any email type other than "OTP" produces error 472, with its text taken from the
				// GAM error-message domain; subject and body remain "".
				AV13Error = new SdtErrorSDT(context);
				AV13Error.gxTpr_Code = 472;
				AV13Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(short)(AV13Error.gxTpr_Code));
				AV14Errors.Add(AV13Error, 0);
			}
			// Closing trace: logs the resulting subject, body and errors even when error 472 was
			// added.
			if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-&EmailSubject:" + AV11EmailSubject);
				context.StatusMessage( "GAMTrace-&EmailBody:" + AV10EmailBody);
				context.StatusMessage( "GAMTrace-&Errors:" + AV14Errors.ToJSonString(false));
				context.StatusMessage( "GAMTrace-==++-AuthenticationTypeGetEmailText ====== END !!!");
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
		/// Sets every field to an empty default so a run never reads a value left over from a
		/// previous call.
		/// </summary>
		public override void initialize( )
		{
			AV11EmailSubject = "" ;
			AV10EmailBody = "" ;
			AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV9CacheRepository = new SdtCacheRepository(context);
			AV8CacheConnectionCli = new SdtCacheConnectionCli(context);
			// One-element arrays act as per-row buffers: after each execute or readNext the
			// current row is read from index 0.
			P00ST2_A752AutTypePropToken = new string[] {""} ;
			P00ST2_A341AutTypePropId = new string[] {""} ;
			P00ST2_A344AutTypeName = new string[] {""} ;
			P00ST2_A1RepId = new int[1] ;
			P00ST2_A343AutTypePropValue = new string[] {""} ;
			P00ST2_n343AutTypePropValue = new bool[] {false} ;
			A752AutTypePropToken = "";
			A341AutTypePropId = "";
			A344AutTypeName = "";
			A343AutTypePropValue = "";
			P00ST3_A752AutTypePropToken = new string[] {""} ;
			P00ST3_A341AutTypePropId = new string[] {""} ;
			P00ST3_A344AutTypeName = new string[] {""} ;
			P00ST3_A1RepId = new int[1] ;
			P00ST3_A343AutTypePropValue = new string[] {""} ;
			P00ST3_n343AutTypePropValue = new bool[] {false} ;
			AV13Error = new SdtErrorSDT(context);
			// Buffer groups are passed in cursor order: index 0 gets the P00ST2 arrays (subject
			// query) and index 1 the P00ST3 arrays (body query).
			pr_default = new DataStoreProvider(context, new authenticationtypegetemailtext__default(),
				new Object[][] {
					new Object[] {
					P00ST2_A752AutTypePropToken, P00ST2_A341AutTypePropId, P00ST2_A344AutTypeName, P00ST2_A1RepId, P00ST2_A343AutTypePropValue, P00ST2_n343AutTypePropValue
					}
					, new Object[] {
					P00ST3_A752AutTypePropToken, P00ST3_A341AutTypePropId, P00ST3_A344AutTypeName, P00ST3_A1RepId, P00ST3_A343AutTypePropValue, P00ST3_n343AutTypePropValue
					}
				}
			);
		}

		private int A1RepId ;
		private string AV12EmailType ;
		private string AV15Language ;
		private string AV16AuthTypeName ;
		private string AV11EmailSubject ;
		private string A752AutTypePropToken ;
		private string A341AutTypePropId ;
		private string A344AutTypeName ;
		private bool n343AutTypePropValue ;
		private string AV10EmailBody ;
		private string A343AutTypePropValue ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private GXBaseCollection<SdtErrorSDT> AV14Errors ;
		private SdtCacheRepository AV9CacheRepository ;
		private SdtCacheConnectionCli AV8CacheConnectionCli ;
		private IDataStoreProvider pr_default ;
		private string[] P00ST2_A752AutTypePropToken ;
		private string[] P00ST2_A341AutTypePropId ;
		private string[] P00ST2_A344AutTypeName ;
		private int[] P00ST2_A1RepId ;
		private string[] P00ST2_A343AutTypePropValue ;
		private bool[] P00ST2_n343AutTypePropValue ;
		private string[] P00ST3_A752AutTypePropToken ;
		private string[] P00ST3_A341AutTypePropId ;
		private string[] P00ST3_A344AutTypeName ;
		private int[] P00ST3_A1RepId ;
		private string[] P00ST3_A343AutTypePropValue ;
		private bool[] P00ST3_n343AutTypePropValue ;
		private SdtErrorSDT AV13Error ;
		private string aP3_EmailSubject ;
		private string aP4_EmailBody ;
		private GXBaseCollection<SdtErrorSDT> aP5_Errors ;
	}

}
