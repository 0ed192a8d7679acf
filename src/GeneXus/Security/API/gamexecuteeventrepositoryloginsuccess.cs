/*
 * Runs the "repository-login" event subscriptions for a session that has just signed in, and turns
 * a subscriber's error reply into a rejected session. `execute` copies the arguments into fields,
 * `initialize` builds the data-store providers, and `ExecutePrivate` does the work; the session,
 * errors and flag are then copied back to the caller. On rejection the session object and its
 * `gam.Session` row both get status "R" with end and last-access times set to now, and the change
 * is committed. When repository tracing and debug logging are both on, start and end entries are
 * logged.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
namespace GeneXus.Security.API 
{
	public class gamexecuteeventrepositoryloginsuccess : GXProcedure
	{
		/// <summary>
		/// Standalone use: creates and owns its own context. `IsMain` is true, so `cleanup` closes
		/// the connections.
		/// </summary>
		public gamexecuteeventrepositoryloginsuccess( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Nested use: shares the caller's context. `IsMain` stays false, so `cleanup` leaves the
		/// caller's connections open.
		/// </summary>
		public gamexecuteeventrepositoryloginsuccess( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 ref SdtSessionSDT aP1_Session ,
							 string aP2_GAMOAuthType ,
							 out GXBaseCollection<SdtErrorSDT> aP3_Errors ,
							 out bool aP4_isEventLogin )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV17Session = aP1_Session;
			this.AV18GAMOAuthType = aP2_GAMOAuthType;
			this.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			this.AV13isEventLogin = false ;
			initialize();
			ExecutePrivate();
			aP1_Session=this.AV17Session;
			aP3_Errors=this.AV10Errors;
			aP4_isEventLogin=this.AV13isEventLogin;
		}

		/// <summary>
		/// Returns the login flag directly; errors still come back through the out parameter. The
		/// flag's out target is the `aP4_isEventLogin` field, so its value is discarded.
		/// </summary>
		public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
								ref SdtSessionSDT aP1_Session ,
								string aP2_GAMOAuthType ,
								out GXBaseCollection<SdtErrorSDT> aP3_Errors )
		{
			execute(aP0_CacheRepository, ref aP1_Session, aP2_GAMOAuthType, out aP3_Errors, out aP4_isEventLogin);
			return AV13isEventLogin ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   ref SdtSessionSDT aP1_Session ,
								   string aP2_GAMOAuthType ,
								   out GXBaseCollection<SdtErrorSDT> aP3_Errors ,
								   out bool aP4_isEventLogin )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV17Session = aP1_Session;
			this.AV18GAMOAuthType = aP2_GAMOAuthType;
			this.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			this.AV13isEventLogin = false ;
			SubmitImpl();
			aP1_Session=this.AV17Session;
			aP3_Errors=this.AV10Errors;
			aP4_isEventLogin=this.AV13isEventLogin;
		}

		/// <summary>
		/// The flag starts false and only becomes true when the subscription call succeeds. A
		/// failed call therefore returns false with an empty error list and leaves the session
		/// untouched.
		/// </summary>
		protected override void ExecutePrivate( )
		{
			if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
			{
				if (new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled())
				{
					AV19GAMDictionary = new SdtGAMDictionary(context);
					AV19GAMDictionary.set("Parm1", StringUtil.Str( AV8CacheRepository.gxTpr_Id, 9, 0));
					AV19GAMDictionary.set("Parm2", AV17Session);
					new GeneXus.Core.genexus.common.SdtLog(context).write("Start_Method", "$genexus.security.api."+AV20Pgmname, 5, AV19GAMDictionary.tojsonstring());
				}
			}
			// Captured once, so the session object, the row update and the cursor parameters all
			// carry the same timestamp.
			AV16Now = DateTimeUtil.Now( context);
			AV12ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
			AV12ExecuteEventSubscriptions_IN.gxTpr_Event = "repository-login";
			// Subscribers receive the whole session serialized as JSON.
			AV12ExecuteEventSubscriptions_IN.gxTpr_Input_json = AV17Session.ToJSonString(false, true);
			new executeeventsubscriptions(context ).execute( AV8CacheRepository, AV12ExecuteEventSubscriptions_IN, out  AV11EventOutput, out  AV14isEventOK) ;
			if ( AV14isEventOK )
			{
				context.CommitDataStores("gamexecuteeventrepositoryloginsuccess",pr_default);
				// Output that is empty or only spaces counts as approval: the flag is set true and
				// nothing else happens.
				if ( StringUtil.Len( StringUtil.RTrim( AV11EventOutput)) > 0 )
				{
					AV13isEventLogin = true;
					AV9Error = new SdtErrorSDT(context);
					AV9Error.FromJSonString(AV11EventOutput, null);
					// Output counts as a rejection only when both the code is non-zero and the
					// message is non-blank. For example, code 5 with message "denied" rejects the
					// login. Code 0, or a non-zero code with a blank message, lets the login
					// through.
					if ( ( AV9Error.gxTpr_Code != 0 ) && ( StringUtil.Len( StringUtil.RTrim( AV9Error.gxTpr_Message)) > 0 ) )
					{
						AV13isEventLogin = false;
					}
					if ( ! AV13isEventLogin )
					{
						AV10Errors.Add(AV9Error, 0);
						// The in-memory session is updated here, so the caller sees the rejection
						// through the ref parameter even though the database row is changed
						// separately below.
						AV17Session.gxTpr_Lastaccess = AV16Now;
						AV17Session.gxTpr_Ended = AV16Now;
						AV17Session.gxTpr_Status = "R";
						if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
						{
							if (new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled())
							{
								AV19GAMDictionary = new SdtGAMDictionary(context);
								AV19GAMDictionary.set("Session", AV17Session);
								new GeneXus.Core.genexus.common.SdtLog(context).write("GAMExecuteEventRepositoryLoginSuccess", "$genexus.security.api."+AV20Pgmname, 5, AV19GAMDictionary.tojsonstring());
							}
						}
						// The repository id and token select the row. Cursor 0 receives its
						// parameters in the order end date, last access, repository id, token,
						// matching the parameter definitions of P00VH2.
						AV22Sessions_1_repositoryid = AV8CacheRepository.gxTpr_Id;
						AV23Sessions_2_token = AV17Session.gxTpr_Token;
						/* Using cursor P00VH2 */
						pr_default.execute(0, new Object[] {AV16Now, AV16Now, AV22Sessions_1_repositoryid, AV23Sessions_2_token});
						pr_default.close(0);
						// Flags the Session table as changed in the smart cache, so cached reads
						// of it are not served after this update.
						pr_default.SmartCacheProvider.SetUpdated("Session");
						context.CommitDataStores("gamexecuteeventrepositoryloginsuccess",pr_default);
						// The comparison is exact, so only the OAuth type "web" also clears the
						// web session and its cookie.
						if ( StringUtil.StrCmp(AV18GAMOAuthType, "web") == 0 )
						{
							new gamdeletewebsessionandcookie(context ).execute( AV8CacheRepository,  false) ;
						}
					}
				}
				else
				{
					AV13isEventLogin = true;
				}
			}
			if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
			{
				if (new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled())
				{
					AV19GAMDictionary = new SdtGAMDictionary(context);
					AV19GAMDictionary.set("Errors", AV10Errors);
					AV19GAMDictionary.set("isEventLogin", StringUtil.BoolToStr( AV13isEventLogin));
					new GeneXus.Core.genexus.common.SdtLog(context).write("End_Method", "$genexus.security.api."+AV20Pgmname, 5, AV19GAMDictionary.tojsonstring());
				}
			}
			cleanup();
		}

		/// <summary>
		/// Runs at the end of every `ExecutePrivate` path. Cursors are always closed; connections
		/// are closed only by the instance that created its own context.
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
		/// Resets working fields and builds the providers. The GAM provider has no cursors; the
		/// default provider has one slot, for the session update.
		/// </summary>
		public override void initialize( )
		{
			AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV19GAMDictionary = new SdtGAMDictionary(context);
			AV20Pgmname = "";
			AV16Now = DateTime.MinValue;
			AV12ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
			AV11EventOutput = "";
			AV9Error = new SdtErrorSDT(context);
			AV23Sessions_2_token = "";
			A94SesEndDate = DateTime.MinValue;
			A87SesLastAcc = DateTime.MinValue;
			pr_gam = new DataStoreProvider(context, new gamexecuteeventrepositoryloginsuccess__gam(),
			   new Object[][] {
			   }
			);
			pr_default = new DataStoreProvider(context, new gamexecuteeventrepositoryloginsuccess__default(),
			   new Object[][] {
				   new Object[] {
				   }
			   }
			);
			/* GeneXus formulas. */
			AV20Pgmname = "GAMExecuteEventRepositoryLoginSuccess";
			// This name is appended to "$genexus.security.api." to form the source tag of every
			// log entry.
			AV20Pgmname = "GAMExecuteEventRepositoryLoginSuccess";
		}

		private int AV22Sessions_1_repositoryid ;
		private string AV18GAMOAuthType ;
		private string AV20Pgmname ;
		private string AV11EventOutput ;
		private string AV23Sessions_2_token ;
		private DateTime AV16Now ;
		private DateTime A94SesEndDate ;
		private DateTime A87SesLastAcc ;
		private bool AV13isEventLogin ;
		private bool AV14isEventOK ;
		private GeneXus.Data.IGxDataStore dsGAM ;
		private GeneXus.Data.IGxDataStore dsDefault ;
		private SdtCacheRepository AV8CacheRepository ;
		private SdtSessionSDT AV17Session ;
		private SdtSessionSDT aP1_Session ;
		private GXBaseCollection<SdtErrorSDT> AV10Errors ;
		private SdtGAMDictionary AV19GAMDictionary ;
		private SdtExecuteEventSubscriptions_IN AV12ExecuteEventSubscriptions_IN ;
		private IDataStoreProvider pr_default ;
		private SdtErrorSDT AV9Error ;
		private GXBaseCollection<SdtErrorSDT> aP3_Errors ;
		private bool aP4_isEventLogin ;
		private IDataStoreProvider pr_gam ;
	}

	/// <summary>
	/// Helper for the GAM provider. It defines no cursors and returns no results.
	/// </summary>
	public class gamexecuteeventrepositoryloginsuccess__gam : DataStoreHelperBase, IDataStoreHelper
	{
	 public ICursor[] getCursors( )
	 {
		cursorDefinitions();
		return new Cursor[] {
		 };
	 }

	 private static CursorDef[] def;
	 private void cursorDefinitions( )
	 {
		if ( def == null )
		{
		   def = new CursorDef[] {
		 };
	  }
	}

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

/// <summary>
/// Helper for the default provider. Its single cursor, index 0, is the session update run by
/// `ExecutePrivate`.
/// </summary>
public class gamexecuteeventrepositoryloginsuccess__default : DataStoreHelperBase, IDataStoreHelper
{
 public ICursor[] getCursors( )
 {
	cursorDefinitions();
	return new Cursor[] {
	 new UpdateCursor(def[0])
	 };
 }

 /// <summary>
 /// Static and built lazily on first use, so one definition array is shared by all instances.
 /// </summary>
 private static CursorDef[] def;
 private void cursorDefinitions( )
 {
	if ( def == null )
	{
	 Object[] prmP00VH2;
	 prmP00VH2 = new Object[] {
	 new ParDef("@SesEndDate",GXType.DateTime,10,5) ,
	 new ParDef("@SesLastAcc",GXType.DateTime,10,5) ,
	 new ParDef("@AV22Sessions_1_repositoryid",GXType.Int32,9,0) ,
	 new ParDef("@AV23Sessions_2_token",GXType.NChar,120,0)
	 };
	 // Hard-codes status 'R' and matches the row on both repository id and session token.
	 // Parameters bind by name to the definitions above.
	 def= new CursorDef[] {
	  new CursorDef("P00VH2", "UPDATE gam.[Session] SET [SesSts]='R', [SesEndDate]=@SesEndDate, [SesLastAcc]=@SesLastAcc  WHERE [RepId] = @AV22Sessions_1_repositoryid and [SesToken] = @AV23Sessions_2_token", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP00VH2)
	 };
  }
}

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
