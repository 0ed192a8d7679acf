/*
 * Exports one security repository's data to JSON-line files in a target directory, after logging
 * in as administrator with the supplied credentials. executePrivate goes through the tables one
 * after another using numbered database cursors. It loads each record as a business object,
 * serializes it, and hands the text to S111, which adds it as one line to the file named by
 * AV41file_path under AV35DirPath. Id collections filled by earlier steps (repository id,
 * application ids, role ids, country ids) filter the cursors that run later, so the order of the
 * export steps matters. Progress, per-table counts and a final success or error line are reported
 * as status messages.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace Jalnora.Security.API
{
	/// <summary>
	/// Holds all working state for one export run in instance fields. The fields are set by execute
	/// or executeSubmit, then initialize allocates collections, business objects and the cursor
	/// provider, and then executePrivate runs the export.
	/// </summary>
	public class dp_exportgamdatainternal : GXProcedure
	{
		/// <summary>
		/// Standalone entry: builds its own GxContext and loads the data stores. IsMain is set to
		/// true, so cleanup closes the connections this instance opened.
		/// </summary>
		public dp_exportgamdatainternal( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores(context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Embedded entry: shares the caller's context and data stores. IsMain is false, so cleanup
		/// leaves the caller's connections open.
		/// </summary>
		public dp_exportgamdatainternal( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// Runs the export synchronously on the calling thread. The admin user, password and custom
		/// role list may carry %20 escapes, which executePrivate decodes. AppsList is a
		/// comma-separated list of application GUIDs, and RepositoryId is the GUID of the
		/// repository to export.
		/// </summary>
		public void execute( string aP0_pAdminUser ,
							 string aP1_pAdminPass ,
							 string aP2_TargetDir ,
							 bool aP3_ExportUser ,
							 bool aP4_ExportRoles ,
							 string aP5_RepositoryId ,
							 string aP6_AppsList ,
							 string aP7_pCustomRoleListJson ,
							 bool aP8_ExportEventSubscriptions )
		{
			this.AV76pAdminUser = aP0_pAdminUser;
			this.AV77pAdminPass = aP1_pAdminPass;
			this.AV69TargetDir = aP2_TargetDir;
			this.AV40ExportUser = aP3_ExportUser;
			this.AV39ExportRoles = aP4_ExportRoles;
			this.AV57RepositoryId = aP5_RepositoryId;
			this.AV24AppsList = aP6_AppsList;
			this.AV84pCustomRoleListJson = aP7_pCustomRoleListJson;
			this.AV92ExportEventSubscriptions = aP8_ExportEventSubscriptions;
			// initialize must run before executePrivate because it creates the collections,
			// business objects and cursor buffers that executePrivate writes into. Without it
			// those fields would still be null when the first cursor is read.
			initialize();
			executePrivate();
		}

		/// <summary>
		/// Same parameters as execute, but the work runs on a thread-pool thread and this method
		/// returns at once. The caller gets no result; outcome is visible only through status
		/// messages and the files written.
		/// </summary>
		public void executeSubmit( string aP0_pAdminUser ,
								   string aP1_pAdminPass ,
								   string aP2_TargetDir ,
								   bool aP3_ExportUser ,
								   bool aP4_ExportRoles ,
								   string aP5_RepositoryId ,
								   string aP6_AppsList ,
								   string aP7_pCustomRoleListJson ,
								   bool aP8_ExportEventSubscriptions )
		{
			dp_exportgamdatainternal objdp_exportgamdatainternal;
			// A fresh instance built with the default constructor gets its own context and IsMain
			// = true. The background run therefore shares no working fields with this object and
			// closes its own connections at the end.
			objdp_exportgamdatainternal = new dp_exportgamdatainternal();
			objdp_exportgamdatainternal.AV76pAdminUser = aP0_pAdminUser;
			objdp_exportgamdatainternal.AV77pAdminPass = aP1_pAdminPass;
			objdp_exportgamdatainternal.AV69TargetDir = aP2_TargetDir;
			objdp_exportgamdatainternal.AV40ExportUser = aP3_ExportUser;
			objdp_exportgamdatainternal.AV39ExportRoles = aP4_ExportRoles;
			objdp_exportgamdatainternal.AV57RepositoryId = aP5_RepositoryId;
			objdp_exportgamdatainternal.AV24AppsList = aP6_AppsList;
			objdp_exportgamdatainternal.AV84pCustomRoleListJson = aP7_pCustomRoleListJson;
			objdp_exportgamdatainternal.AV92ExportEventSubscriptions = aP8_ExportEventSubscriptions;
			// Copies the caller's submit configuration into the new instance's context before the
			// work is queued, so the background run starts from the caller's settings.
			objdp_exportgamdatainternal.context.SetSubmitInitialConfig(context);
			objdp_exportgamdatainternal.initialize();
			// PropagateCulture wraps the callback so the worker thread runs with the caller's
			// culture. The new instance is passed as the state object that executePrivateCatch
			// casts back.
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objdp_exportgamdatainternal);
		}

		/// <summary>
		/// Thread-pool callback for executeSubmit. It runs the export on the instance passed in
		/// stateInfo, not on this object.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((dp_exportgamdatainternal)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "GeneXus 15 U12 - Trunk", e);
				// After logging the exception to the event log it is rethrown, so the failure is
				// not swallowed on the worker thread.
				throw;
			}
		}

		/// <summary>
		/// Main export sequence. Each table block sets the output file name, resets the counter and
		/// a "rows seen" flag, walks its cursor, and calls S111 once per record. If the cursor
		/// returned nothing, it writes one empty line so the file still exists. Later blocks depend
		/// on ids gathered by earlier ones.
		/// </summary>
		void executePrivate( )
		{
			// Decodes %20 escapes while keeping a doubled escape as a literal "%20". A sentinel
			// first protects "%20%20", then each single "%20" becomes a space, then the sentinel
			// turns back into "%20". For example, "a%20b" becomes "a b", and "a%20%20b" becomes
			// "a%20b".
			AV10AdminUser = StringUtil.StringReplace( StringUtil.StringReplace( StringUtil.StringReplace( AV76pAdminUser, "%20%20", "__#|#__#|#__#|#__"), "%20", " "), "__#|#__#|#__#|#__", "%20");
			AV9AdminPass = StringUtil.StringReplace( StringUtil.StringReplace( StringUtil.StringReplace( AV77pAdminPass, "%20%20", "__#|#__#|#__#|#__"), "%20", " "), "__#|#__#|#__#|#__", "%20");
			// Logs in as repository administrator. AV46isOK reports success and AV37Errors
			// collects the error messages used in the failure branch below.
			new gamconnectasadministrator(context ).execute(  AV10AdminUser,  AV9AdminPass, out  AV46isOK, out  AV37Errors) ;
			// On failed login the errors are reported as JSON with an error line, and the run ends
			// before any file is written.
			if ( ! AV46isOK )
			{
				context.StatusMessage( AV37Errors.ToJSonString(false));
				context.StatusMessage( ">>> Error");
				cleanup();
				if (true) return;
			}
			// An empty or blank custom role list skips role pre-selection. AV62RoleIdCollection
			// then gets role ids only from the repository's default roles further down.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV84pCustomRoleListJson)) )
			{
				AV80IsUsingCustomRoleList = false;
			}
			else
			{
				AV79CustomRoleListJson = StringUtil.StringReplace( StringUtil.StringReplace( StringUtil.StringReplace( AV84pCustomRoleListJson, "%20%20", "__#|#__#|#__#|#__"), "%20", " "), "__#|#__#|#__#|#__", "%20");
				// The decoded text is parsed as a JSON array of strings, each taken as a role GUID
				// in the loop below.
				AV78CustomRoleList.FromJSonString(AV79CustomRoleListJson, null);
				/* Using cursor P00J82 */
				pr_default.execute(0, new Object[] {AV57RepositoryId});
				while ( (pr_default.getStatus(0) != 101) )
				{
					A285RepGUID = P00J82_A285RepGUID[0];
					A1RepId = P00J82_A1RepId[0];
					// If several rows match, the last one read sets AV51RepId. If none match,
					// AV51RepId keeps the value it had, which is 0 on a new instance.
					AV51RepId = (int)(A1RepId);
					pr_default.readNext(0);
				}
				pr_default.close(0);
				AV96GXV1 = 1;
				// GeneXus collections are 1-based, so the index runs from 1 to Count inclusive.
				while ( AV96GXV1 <= AV78CustomRoleList.Count )
				{
					AV82RoleGUID = AV78CustomRoleList.GetString(AV96GXV1);
					// Cleared for each GUID so that, when cursor 1 finds no role for this GUID,
					// the hierarchy of the previous GUID is not added a second time.
					AV83TmpRoleIdCollection.Clear();
					/* Using cursor P00J83 */
					pr_default.execute(1, new Object[] {AV82RoleGUID, AV51RepId});
					while ( (pr_default.getStatus(1) != 101) )
					{
						A1RepId = P00J83_A1RepId[0];
						A13RoleGUID = P00J83_A13RoleGUID[0];
						A2RoleId = P00J83_A2RoleId[0];
						// dp_getlistofrolehierarchy fills AV83TmpRoleIdCollection through its out
						// parameter with the role ids tied to this role. The loop below copies
						// them into the shared role collection.
						new dp_getlistofrolehierarchy(context ).execute(  AV51RepId,  A2RoleId, out  AV83TmpRoleIdCollection) ;
						pr_default.readNext(1);
					}
					pr_default.close(1);
					AV98GXV2 = 1;
					while ( AV98GXV2 <= AV83TmpRoleIdCollection.Count )
					{
						// S131 reads AV61RoleId and adds it to AV62RoleIdCollection only if it is
						// not there yet, so roles reached from several custom roles appear once.
						AV61RoleId = AV83TmpRoleIdCollection.GetNumeric(AV98GXV2);
						/* Execute user subroutine: S131 */
						S131 ();
						// After each subroutine call the returnInSub flag is checked. When it is
						// set, the run ends through cleanup with no further files written.
						if ( returnInSub )
						{
							cleanup();
							if (true) return;
						}
						AV98GXV2 = (int)(AV98GXV2+1);
					}
					AV96GXV1 = (int)(AV96GXV1+1);
				}
				AV80IsUsingCustomRoleList = true;
			}
			// Each serialized business object is rewritten from "Mode":"UPD" to "Mode":"INS". A
			// loader that honours the Mode field would then create the records instead of updating
			// existing ones.
			AV53REPLACE_MODE_OLD_STR = "\"Mode\":\"UPD\"";
			AV52REPLACE_MODE_NEW_STR = "\"Mode\":\"INS\"";
			// The "{0}" placeholder is replaced with a phrase, e.g. "============ Export of data
			// started ============".
			AV66STATUS_MSG = "============ {0} ============";
			AV67SUBITEM_MSG = "  * ";
			AV38EXPORT_RESULT_MSG = " record(s) exported from Table ";
			// AppsList is split on commas and blank entries are dropped. For example, "g1,,g2"
			// gives "g1" and "g2". The check only right-trims, so an entry such as " g2" is added
			// with its leading space.
			AV31charCollection = GxRegex.Split(AV24AppsList,",");
			AV99GXV3 = 1;
			while ( AV99GXV3 <= AV31charCollection.Count )
			{
				AV29char = AV31charCollection.GetString(AV99GXV3);
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV29char)) )
				{
					AV13AppGUIDCollection.Add(AV29char, 0);
				}
				AV99GXV3 = (int)(AV99GXV3+1);
			}
			AV35DirPath = AV69TargetDir;
			// Makes sure the directory ends with "/" so S111 can join it with a file name. For
			// example, "out" becomes "out/" and "out/" stays as is.
			if ( StringUtil.StrCmp(StringUtil.Substring( AV35DirPath, StringUtil.Len( AV35DirPath), 1), "/") != 0 )
			{
				AV35DirPath += "/";
			}
			context.StatusMessage( "Parameters OK.");
			AV65Start = DateTimeUtil.Now( context);
			context.StatusMessage( StringUtil.StringReplace( AV66STATUS_MSG, "{0}", "Export of data started"));
			// From here on, AV41file_path must be set before each S111 call, because S111 writes
			// to AV35DirPath + AV41file_path.
			AV41file_path = "SysPars.json";
			AV44ind = 0;
			// Each GXLvl field records whether its cursor returned at least one row. If it stays
			// 0, the block writes one empty line so the file is created.
			AV100GXLvl67 = 0;
			/* Using cursor P00J84 */
			pr_default.execute(2);
			while ( (pr_default.getStatus(2) != 101) )
			{
				A37SysParVal = P00J84_A37SysParVal[0];
				A36SysParId = P00J84_A36SysParId[0];
				AV100GXLvl67 = 1;
				AV68SysPar.Load(A36SysParId);
				// Loads the full SysPar record by key and serializes it, then rewrites the mode so
				// the line is ready to write.
				AV48json = StringUtil.StringReplace( AV68SysPar.ToJSonString(true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					pr_default.close(2);
					cleanup();
					if (true) return;
				}
				// AV44ind counts records written for the current table. It feeds the "* N
				// record(s) exported from Table X" message.
				AV44ind = (short)(AV44ind+1);
				pr_default.readNext(2);
			}
			pr_default.close(2);
			// No rows were found, so one empty line is written and SysPars.json still exists in
			// the output directory.
			if ( AV100GXLvl67 == 0 )
			{
				AV48json = "";
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
			}
			// AV43foRes holds only the result of the most recent S111 call, so this OK/ERROR line
			// reflects the last write of the table. Failures of earlier writes are still counted
			// in AV87isError.
			if ( AV43foRes == 0 )
			{
				context.StatusMessage( "SysPar export OK.");
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"SysPar");
			}
			else
			{
				context.StatusMessage( "SysPar export ERROR.");
			}
			// Same pattern as the SysPar block: set the file name, walk the cursor, write each
			// serialized record, and write an empty line if no rows were found.
			AV41file_path = "Browsers.json";
			AV44ind = 0;
			AV101GXLvl86 = 0;
			/* Using cursor P00J85 */
			pr_default.execute(3);
			while ( (pr_default.getStatus(3) != 101) )
			{
				A130BrwDsc = P00J85_A130BrwDsc[0];
				n130BrwDsc = P00J85_n130BrwDsc[0];
				A85BrwId = P00J85_A85BrwId[0];
				AV101GXLvl86 = 1;
				AV28Browser.Load(A85BrwId);
				AV48json = StringUtil.StringReplace( AV28Browser.ToJSonString(true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					pr_default.close(3);
					cleanup();
					if (true) return;
				}
				AV44ind = (short)(AV44ind+1);
				pr_default.readNext(3);
			}
			pr_default.close(3);
			if ( AV101GXLvl86 == 0 )
			{
				AV48json = "";
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
			}
			if ( AV43foRes == 0 )
			{
				context.StatusMessage( "Browser export OK.");
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"Browser");
			}
			else
			{
				context.StatusMessage( "Browser export ERROR.");
			}
			AV41file_path = "AuditoryActions.json";
			AV44ind = 0;
			AV102GXLvl104 = 0;
			/* Using cursor P00J86 */
			pr_default.execute(4);
			while ( (pr_default.getStatus(4) != 101) )
			{
				A645AudActId = P00J86_A645AudActId[0];
				A646AudActDsc = P00J86_A646AudActDsc[0];
				AV102GXLvl104 = 1;
				// Auditory actions are not loaded as business objects. The SDT is filled by hand
				// from the cursor row plus the per-language rows read by the nested cursor 5.
				AV25AuditoryActionSDT.gxTpr_Audactdsc = A646AudActDsc;
				AV25AuditoryActionSDT.gxTpr_Audactid = A645AudActId;
				// The language list is cleared for each action because the same SDT instance is
				// reused. Without this, languages of earlier actions would build up in later
				// lines.
				AV25AuditoryActionSDT.gxTpr_Lng.Clear();
				/* Using cursor P00J87 */
				pr_default.execute(5, new Object[] {A645AudActId});
				while ( (pr_default.getStatus(5) != 101) )
				{
					A694AudActDscLng = P00J87_A694AudActDscLng[0];
					A693AudActLngId = P00J87_A693AudActLngId[0];
					AV26AuditoryActionSDTLngItem = new SdtDP_AuditoryActionSDT_Item(context);
					AV26AuditoryActionSDTLngItem.gxTpr_Audactdsclng = A694AudActDscLng;
					AV26AuditoryActionSDTLngItem.gxTpr_Audactlngid = A693AudActLngId;
					AV25AuditoryActionSDT.gxTpr_Lng.Add(AV26AuditoryActionSDTLngItem, 0);
					pr_default.readNext(5);
				}
				pr_default.close(5);
				// Unlike the other blocks, this SDT is serialized with ToJSonString(false). The
				// mode replacement is still applied.
				AV48json = StringUtil.StringReplace( AV25AuditoryActionSDT.ToJSonString(false), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					pr_default.close(4);
					cleanup();
					if (true) return;
				}
				AV44ind = (short)(AV44ind+1);
				pr_default.readNext(4);
			}
			pr_default.close(4);
			if ( AV102GXLvl104 == 0 )
			{
				AV48json = "";
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
			}
			if ( AV43foRes == 0 )
			{
				context.StatusMessage( "AuditoryAction export OK.");
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"AuditoryAction");
			}
			else
			{
				context.StatusMessage( "AuditoryAction export ERROR.");
			}
			AV41file_path = "OperatingSystems.json";
			AV44ind = 0;
			AV104GXLvl129 = 0;
			/* Using cursor P00J88 */
			pr_default.execute(6);
			while ( (pr_default.getStatus(6) != 101) )
			{
				A935OpeSysCreDate = P00J88_A935OpeSysCreDate[0];
				n935OpeSysCreDate = P00J88_n935OpeSysCreDate[0];
				A86OpeSysId = P00J88_A86OpeSysId[0];
				AV104GXLvl129 = 1;
				AV50OperatingSystem.Load(A86OpeSysId);
				AV48json = StringUtil.StringReplace( AV50OperatingSystem.ToJSonString(true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					pr_default.close(6);
					cleanup();
					if (true) return;
				}
				AV44ind = (short)(AV44ind+1);
				pr_default.readNext(6);
			}
			pr_default.close(6);
			if ( AV104GXLvl129 == 0 )
			{
				AV48json = "";
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
			}
			if ( AV43foRes == 0 )
			{
				context.StatusMessage( "OperatingSystem export OK.");
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"OperatingSystem");
			}
			else
			{
				context.StatusMessage( "OperatingSystem export ERROR.");
			}
			AV41file_path = "Repositories.json";
			AV44ind = 0;
			AV105GXLvl149 = 0;
			/* Using cursor P00J89 */
			pr_default.execute(7, new Object[] {AV57RepositoryId});
			while ( (pr_default.getStatus(7) != 101) )
			{
				A285RepGUID = P00J89_A285RepGUID[0];
				A1RepId = P00J89_A1RepId[0];
				A367RepDefRoleId = P00J89_A367RepDefRoleId[0];
				n367RepDefRoleId = P00J89_n367RepDefRoleId[0];
				A1044RepAnoUserSDRoleId = P00J89_A1044RepAnoUserSDRoleId[0];
				n1044RepAnoUserSDRoleId = P00J89_n1044RepAnoUserSDRoleId[0];
				AV105GXLvl149 = 1;
				// Sets AV51RepId from the exported repository. Every later cursor that takes
				// AV51RepId is therefore limited to this repository.
				AV51RepId = (int)(A1RepId);
				AV54Repository.Load(A1RepId);
				// Empties the Num collection of the loaded repository before serializing, so its
				// items are left out of the written line.
				AV54Repository.gxTpr_Num.Clear();
				AV48json = StringUtil.StringReplace( AV54Repository.ToJSonString(true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					pr_default.close(7);
					cleanup();
					if (true) return;
				}
				// Adds the repository's default role, and next the role on the following lines, to
				// AV62RoleIdCollection. This way the role-filtered exports further down include
				// them.
				AV61RoleId = (long)(A367RepDefRoleId);
				/* Execute user subroutine: S131 */
				S131 ();
				if ( returnInSub )
				{
					pr_default.close(7);
					cleanup();
					if (true) return;
				}
				AV61RoleId = (long)(A1044RepAnoUserSDRoleId);
				/* Execute user subroutine: S131 */
				S131 ();
				if ( returnInSub )
				{
					pr_default.close(7);
					cleanup();
					if (true) return;
				}
				AV44ind = (short)(AV44ind+1);
				pr_default.readNext(7);
			}
			pr_default.close(7);
			if ( AV105GXLvl149 == 0 )
			{
				// Reports that no repository matched the GUID. Repositories.json then gets an
				// empty line, and later blocks run with whatever AV51RepId already holds.
				context.StatusMessage( "No se encontro un repositorio con guid "+AV57RepositoryId);
				AV48json = "";
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
			}
			if ( AV43foRes == 0 )
			{
				context.StatusMessage( "Repository export OK.");
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"Repository");
			}
			else
			{
				context.StatusMessage( "Repository export ERROR.");
			}
			AV41file_path = "RepositoryConnections.json";
			AV44ind = 0;
			AV106GXLvl175 = 0;
			/* Using cursor P00J810 */
			pr_default.execute(8, new Object[] {AV51RepId});
			while ( (pr_default.getStatus(8) != 101) )
			{
				A1RepId = P00J810_A1RepId[0];
				A776RepConLng = P00J810_A776RepConLng[0];
				A261RepConName = P00J810_A261RepConName[0];
				AV106GXLvl175 = 1;
				AV55RepositoryConnection.Load(A1RepId, A261RepConName);
				AV48json = StringUtil.StringReplace( AV55RepositoryConnection.ToJSonString(true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					pr_default.close(8);
					cleanup();
					if (true) return;
				}
				AV44ind = (short)(AV44ind+1);
				pr_default.readNext(8);
			}
			pr_default.close(8);
			if ( AV106GXLvl175 == 0 )
			{
				AV48json = "";
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
			}
			if ( AV43foRes == 0 )
			{
				context.StatusMessage( "RepositoryConnection export OK.");
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"RepositoryConnection");
			}
			else
			{
				context.StatusMessage( "RepositoryConnection export ERROR.");
			}
			AV41file_path = "RepositoryCountries.json";
			AV44ind = 0;
			AV107GXLvl194 = 0;
			/* Using cursor P00J811 */
			pr_default.execute(9, new Object[] {AV51RepId});
			while ( (pr_default.getStatus(9) != 101) )
			{
				A1RepId = P00J811_A1RepId[0];
				A781RepCountryCreDate = P00J811_A781RepCountryCreDate[0];
				n781RepCountryCreDate = P00J811_n781RepCountryCreDate[0];
				A510CountryId = P00J811_A510CountryId[0];
				n510CountryId = P00J811_n510CountryId[0];
				AV107GXLvl194 = 1;
				AV56RepositoryCountry.Load(A1RepId, A510CountryId);
				AV48json = StringUtil.StringReplace( AV56RepositoryCountry.ToJSonString(true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
				// Collects every country used by the repository. The Countries step near the end
				// exports only the countries in this collection.
				AV34CountryIdCollection.Add(A510CountryId, 0);
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					pr_default.close(9);
					cleanup();
					if (true) return;
				}
				AV33CountryId = A510CountryId;
				/* Execute user subroutine: S121 */
				S121 ();
				if ( returnInSub )
				{
					pr_default.close(9);
					cleanup();
					if (true) return;
				}
				AV44ind = (short)(AV44ind+1);
				pr_default.readNext(9);
			}
			pr_default.close(9);
			if ( AV107GXLvl194 == 0 )
			{
				AV48json = "";
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
			}
			if ( AV43foRes == 0 )
			{
				context.StatusMessage( "RepositoryCountry export OK.");
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"RepositoryCountry");
			}
			else
			{
				context.StatusMessage( "RepositoryCountry export ERROR.");
			}
			AV41file_path = "AuthenticationTypes.json";
			AV44ind = 0;
			AV108GXLvl216 = 0;
			/* Using cursor P00J812 */
			pr_default.execute(10, new Object[] {AV51RepId});
			while ( (pr_default.getStatus(10) != 101) )
			{
				A1RepId = P00J812_A1RepId[0];
				A272AutTypeFunc = P00J812_A272AutTypeFunc[0];
				A344AutTypeName = P00J812_A344AutTypeName[0];
				AV108GXLvl216 = 1;
				AV27AuthenticationType.Load(A1RepId, A344AutTypeName);
				AV48json = StringUtil.StringReplace( AV27AuthenticationType.ToJSonString(true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					pr_default.close(10);
					cleanup();
					if (true) return;
				}
				AV44ind = (short)(AV44ind+1);
				pr_default.readNext(10);
			}
			pr_default.close(10);
			if ( AV108GXLvl216 == 0 )
			{
				AV48json = "";
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
			}
			if ( AV43foRes == 0 )
			{
				context.StatusMessage( "AuthenticationType export OK.");
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"AuthenticationType");
			}
			else
			{
				context.StatusMessage( "AuthenticationType export ERROR.");
			}
			AV41file_path = "SecurityPolicies.json";
			AV44ind = 0;
			AV109GXLvl235 = 0;
			/* Using cursor P00J813 */
			pr_default.execute(11, new Object[] {AV51RepId});
			while ( (pr_default.getStatus(11) != 101) )
			{
				A1RepId = P00J813_A1RepId[0];
				A16SecPolId = P00J813_A16SecPolId[0];
				AV109GXLvl235 = 1;
				AV64SecurityPolicy.Load(A1RepId, A16SecPolId);
				AV48json = StringUtil.StringReplace( AV64SecurityPolicy.ToJSonString(true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					pr_default.close(11);
					cleanup();
					if (true) return;
				}
				AV44ind = (short)(AV44ind+1);
				pr_default.readNext(11);
			}
			pr_default.close(11);
			if ( AV109GXLvl235 == 0 )
			{
				AV48json = "";
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
			}
			if ( AV43foRes == 0 )
			{
				context.StatusMessage( "SecurityPolicy export OK.");
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"SecurityPolicy");
			}
			else
			{
				context.StatusMessage( "SecurityPolicy export ERROR.");
			}
			AV41file_path = "Applications.json";
			AV44ind = 0;
			AV110GXLvl255 = 0;
			// dynParam supplies the values the dynamic conditions of cursor 12 are built from,
			// including the application GUID list from AppsList. It must be called before execute
			// for the same cursor.
			pr_default.dynParam(12, new Object[]{ new Object[]{ A311AppGUID, AV13AppGUIDCollection, AV51RepId, A1RepId }, new int[]{ 7, 3, 3 } });
			/* Using cursor P00J814 */
			pr_default.execute(12, new Object[] {AV51RepId});
			while ( (pr_default.getStatus(12) != 101) )
			{
				A1RepId = P00J814_A1RepId[0];
				A311AppGUID = P00J814_A311AppGUID[0];
				A131AppId = P00J814_A131AppId[0];
				AV110GXLvl255 = 1;
				// Application ids collected here filter the application-related cursors that
				// follow (environments, token types, roles, menus, permissions, user permissions).
				AV15AppIdCollection.Add(A131AppId, 0);
				AV16Application.Load(A1RepId, A131AppId);
				AV16Application.gxTpr_Num.Clear();
				AV48json = StringUtil.StringReplace( AV16Application.ToJSonString(true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					pr_default.close(12);
					cleanup();
					if (true) return;
				}
				AV44ind = (short)(AV44ind+1);
				pr_default.readNext(12);
			}
			pr_default.close(12);
			if ( AV110GXLvl255 == 0 )
			{
				AV48json = "";
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
			}
			if ( AV43foRes == 0 )
			{
				context.StatusMessage( "Application export OK.");
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"Application");
			}
			else
			{
				context.StatusMessage( "Application export ERROR.");
			}
			AV41file_path = "AppEnvironments.json";
			AV44ind = 0;
			AV111GXLvl277 = 0;
			// Application environments are limited to the application ids gathered in the
			// Applications step, passed through dynParam.
			pr_default.dynParam(13, new Object[]{ new Object[]{ A131AppId, AV15AppIdCollection, A1RepId, AV51RepId }, new int[]{ 4, 3, 3 } });
			/* Using cursor P00J815 */
			pr_default.execute(13, new Object[] {AV51RepId});
			while ( (pr_default.getStatus(13) != 101) )
			{
				A1RepId = P00J815_A1RepId[0];
				A131AppId = P00J815_A131AppId[0];
				A582AppEnvSrvPgmPac = P00J815_A582AppEnvSrvPgmPac[0];
				n582AppEnvSrvPgmPac = P00J815_n582AppEnvSrvPgmPac[0];
				A576AppEnvId = P00J815_A576AppEnvId[0];
				AV111GXLvl277 = 1;
				AV11AppEnvironment.Load(A1RepId, A131AppId, A576AppEnvId);
				AV48json = StringUtil.StringReplace( AV11AppEnvironment.ToJSonString(true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					pr_default.close(13);
					cleanup();
					if (true) return;
				}
				AV44ind = (short)(AV44ind+1);
				pr_default.readNext(13);
			}
			pr_default.close(13);
			if ( AV111GXLvl277 == 0 )
			{
				AV48json = "";
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
			}
			if ( AV43foRes == 0 )
			{
				context.StatusMessage( "AppEnvironment export OK.");
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"AppEnvironment");
			}
			else
			{
				context.StatusMessage( "AppEnvironment export ERROR.");
			}
			AV41file_path = "AppPrmTokenTypes.json";
			AV44ind = 0;
			AV112GXLvl297 = 0;
			pr_default.dynParam(14, new Object[]{ new Object[]{ A131AppId, AV15AppIdCollection, A1RepId, AV51RepId }, new int[]{ 4, 3, 3 } });
			/* Using cursor P00J816 */
			pr_default.execute(14, new Object[] {AV51RepId});
			while ( (pr_default.getStatus(14) != 101) )
			{
				A1RepId = P00J816_A1RepId[0];
				A131AppId = P00J816_A131AppId[0];
				A880AppPrmTokenTypeGUID = P00J816_A880AppPrmTokenTypeGUID[0];
				AV112GXLvl297 = 1;
				AV22AppPrmTokenType.Load(A1RepId, A131AppId, A880AppPrmTokenTypeGUID);
				AV48json = StringUtil.StringReplace( AV22AppPrmTokenType.ToJSonString(true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					pr_default.close(14);
					cleanup();
					if (true) return;
				}
				AV44ind = (short)(AV44ind+1);
				pr_default.readNext(14);
			}
			pr_default.close(14);
			if ( AV112GXLvl297 == 0 )
			{
				AV48json = "";
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
			}
			if ( AV43foRes == 0 )
			{
				context.StatusMessage( "AppPrmTokenType export OK.");
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"AppPrmTokenType");
			}
			else
			{
				context.StatusMessage( "AppPrmTokenType export ERROR.");
			}
			AV41file_path = "AppRoles.json";
			AV44ind = 0;
			AV113GXLvl316 = 0;
			// App roles are filtered both by the collected application ids and by
			// AV62RoleIdCollection. The ExportRoles flag is passed alongside, so the cursor
			// conditions can depend on it as well.
			pr_default.dynParam(15, new Object[]{ new Object[]{ A487AppRoleAppId, AV15AppIdCollection, A488AppRoleRoleId, AV62RoleIdCollection, AV39ExportRoles, A1RepId, AV51RepId }, new int[]{ 4, 4, 10, 3, 3 } });
			/* Using cursor P00J817 */
			pr_default.execute(15, new Object[] {AV51RepId});
			while ( (pr_default.getStatus(15) != 101) )
			{
				A1RepId = P00J817_A1RepId[0];
				A488AppRoleRoleId = P00J817_A488AppRoleRoleId[0];
				A487AppRoleAppId = P00J817_A487AppRoleAppId[0];
				AV113GXLvl316 = 1;
				AV23AppRole.Load(A1RepId, A487AppRoleAppId, A488AppRoleRoleId);
				AV48json = StringUtil.StringReplace( AV23AppRole.ToJSonString(true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					pr_default.close(15);
					cleanup();
					if (true) return;
				}
				AV44ind = (short)(AV44ind+1);
				pr_default.readNext(15);
			}
			pr_default.close(15);
			if ( AV113GXLvl316 == 0 )
			{
				AV48json = "";
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
			}
			if ( AV43foRes == 0 )
			{
				context.StatusMessage( "AppRole export OK.");
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"AppRole");
			}
			else
			{
				context.StatusMessage( "AppRole export ERROR.");
			}
			// This block writes two files from one loop, so no file name is set here. Each S111
			// call below sets AV41file_path to either AppMenus.json or AppMenuOptions.json just
			// before writing.
			AV44ind = 0;
			AV114GXLvl335 = 0;
			pr_default.dynParam(16, new Object[]{ new Object[]{ A131AppId, AV15AppIdCollection, A1RepId, AV51RepId }, new int[]{ 4, 3, 3 } });
			/* Using cursor P00J818 */
			pr_default.execute(16, new Object[] {AV51RepId});
			while ( (pr_default.getStatus(16) != 101) )
			{
				A1RepId = P00J818_A1RepId[0];
				A131AppId = P00J818_A131AppId[0];
				A604AppMnuId = P00J818_A604AppMnuId[0];
				AV114GXLvl335 = 1;
				AV17AppMenu.Load(A1RepId, A131AppId, A604AppMnuId);
				AV48json = StringUtil.StringReplace( AV17AppMenu.ToJSonString(true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
				// The menu line goes to AppMenus.json. The path must be reset here on every pass
				// because the options loop below switches it to AppMenuOptions.json.
				AV41file_path = "AppMenus.json";
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					pr_default.close(16);
					cleanup();
					if (true) return;
				}
				// The menu id is cast to short for the nested cursor's parameter. A menu id above
				// 32767 would not fit in this field.
				AV18AppMenuId = (short)(A604AppMnuId);
				AV41file_path = "AppMenuOptions.json";
				AV47jind = 0;
				AV115GXLvl346 = 0;
				// Cursor 17 reads the options of the current menu only, keyed by repository,
				// application and AV18AppMenuId. It is opened and closed once per menu.
				pr_default.dynParam(17, new Object[]{ new Object[]{ A131AppId, AV15AppIdCollection, AV51RepId, AV18AppMenuId, A1RepId, A604AppMnuId }, new int[]{ 4, 3, 2, 3, 4 } });
				/* Using cursor P00J819 */
				pr_default.execute(17, new Object[] {AV51RepId, A131AppId, AV18AppMenuId});
				while ( (pr_default.getStatus(17) != 101) )
				{
					A604AppMnuId = P00J819_A604AppMnuId[0];
					A1RepId = P00J819_A1RepId[0];
					A614AppMnuOptId = P00J819_A614AppMnuOptId[0];
					AV115GXLvl346 = 1;
					AV19AppMenuOption.Load(A1RepId, A131AppId, A604AppMnuId, A614AppMnuOptId);
					AV48json = StringUtil.StringReplace( AV19AppMenuOption.ToJSonString(true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
					/* Execute user subroutine: S111 */
					S111 ();
					if ( returnInSub )
					{
						pr_default.close(17);
						cleanup();
						if (true) return;
					}
					AV47jind = (short)(AV47jind+1);
					pr_default.readNext(17);
				}
				pr_default.close(17);
				// A menu with no options still writes one empty line to AppMenuOptions.json. On
				// failure the outer menu cursor 16 is closed as well before cleanup.
				if ( AV115GXLvl346 == 0 )
				{
					AV48json = "";
					/* Execute user subroutine: S111 */
					S111 ();
					if ( returnInSub )
					{
						pr_default.close(16);
						cleanup();
						if (true) return;
					}
				}
				if ( AV43foRes == 0 )
				{
					context.StatusMessage( "      * AppMenuOption export OK.");
					context.StatusMessage( AV67SUBITEM_MSG+AV47jind+AV38EXPORT_RESULT_MSG+"AppMenuOption");
				}
				else
				{
					context.StatusMessage( "      * AppMenuOption export ERROR.");
				}
				// AV44ind counts menus, while AV47jind counts options per menu and is reset for
				// each menu.
				AV44ind = (short)(AV44ind+1);
				pr_default.readNext(16);
			}
			pr_default.close(16);
			// With no menus at all, both AppMenus.json and AppMenuOptions.json get one empty line.
			if ( AV114GXLvl335 == 0 )
			{
				AV41file_path = "AppMenus.json";
				AV48json = "";
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
				AV41file_path = "AppMenuOptions.json";
				AV48json = "";
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
			}
			if ( AV43foRes == 0 )
			{
				context.StatusMessage( "AppMenu export OK.");
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"AppMenu");
			}
			else
			{
				context.StatusMessage( "AppMenu export ERROR.");
			}
			AV41file_path = "AppPermissions.json";
			AV44ind = 0;
			AV116GXLvl382 = 0;
			pr_default.dynParam(18, new Object[]{ new Object[]{ A131AppId, AV15AppIdCollection, A1RepId, AV51RepId }, new int[]{ 4, 3, 3 } });
			/* Using cursor P00J820 */
			pr_default.execute(18, new Object[] {AV51RepId});
			while ( (pr_default.getStatus(18) != 101) )
			{
				A1RepId = P00J820_A1RepId[0];
				A131AppId = P00J820_A131AppId[0];
				A596AppPrmGUID = P00J820_A596AppPrmGUID[0];
				AV116GXLvl382 = 1;
				AV20AppPermission.Load(A1RepId, A131AppId, A596AppPrmGUID);
				AV48json = StringUtil.StringReplace( AV20AppPermission.ToJSonString(true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					pr_default.close(18);
					cleanup();
					if (true) return;
				}
				AV44ind = (short)(AV44ind+1);
				pr_default.readNext(18);
			}
			pr_default.close(18);
			if ( AV116GXLvl382 == 0 )
			{
				AV48json = "";
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
			}
			if ( AV43foRes == 0 )
			{
				context.StatusMessage( "AppPermission export OK.");
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"AppPermission");
			}
			else
			{
				context.StatusMessage( "AppPermission export ERROR.");
			}
			AV41file_path = "AppPrmMemPrms.json";
			AV44ind = 0;
			AV117GXLvl401 = 0;
			pr_default.dynParam(19, new Object[]{ new Object[]{ A131AppId, AV15AppIdCollection, A1RepId, AV51RepId }, new int[]{ 4, 3, 3 } });
			/* Using cursor P00J821 */
			pr_default.execute(19, new Object[] {AV51RepId});
			while ( (pr_default.getStatus(19) != 101) )
			{
				A1RepId = P00J821_A1RepId[0];
				A131AppId = P00J821_A131AppId[0];
				A672AppPrmMemPrmChild = P00J821_A672AppPrmMemPrmChild[0];
				A671AppPrmMemPrmParent = P00J821_A671AppPrmMemPrmParent[0];
				AV117GXLvl401 = 1;
				AV21AppPrmMemPrm.Load(A1RepId, A131AppId, A671AppPrmMemPrmParent, A672AppPrmMemPrmChild);
				AV48json = StringUtil.StringReplace( AV21AppPrmMemPrm.ToJSonString(true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					pr_default.close(19);
					cleanup();
					if (true) return;
				}
				AV44ind = (short)(AV44ind+1);
				pr_default.readNext(19);
			}
			pr_default.close(19);
			if ( AV117GXLvl401 == 0 )
			{
				AV48json = "";
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
			}
			if ( AV43foRes == 0 )
			{
				context.StatusMessage( "AppPrmMemPrm export OK.");
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"AppPrmMemPrm");
			}
			else
			{
				context.StatusMessage( "AppPrmMemPrm export ERROR.");
			}
			AV41file_path = "RoleAppPrms.json";
			AV44ind = 0;
			AV118GXLvl420 = 0;
			// Role permissions are filtered by the collected application ids and role ids, with
			// the ExportRoles flag passed so the cursor conditions can depend on it.
			pr_default.dynParam(20, new Object[]{ new Object[]{ A131AppId, AV15AppIdCollection, A2RoleId, AV62RoleIdCollection, AV39ExportRoles, A1RepId, AV51RepId }, new int[]{ 4, 4, 10, 3, 3 } });
			/* Using cursor P00J822 */
			pr_default.execute(20, new Object[] {AV51RepId});
			while ( (pr_default.getStatus(20) != 101) )
			{
				A1RepId = P00J822_A1RepId[0];
				A2RoleId = P00J822_A2RoleId[0];
				A131AppId = P00J822_A131AppId[0];
				A889RoleAppPrmToken = P00J822_A889RoleAppPrmToken[0];
				A596AppPrmGUID = P00J822_A596AppPrmGUID[0];
				AV118GXLvl420 = 1;
				AV60RoleAppPrm.Load(A1RepId, A2RoleId, A131AppId, A596AppPrmGUID, A889RoleAppPrmToken);
				AV48json = StringUtil.StringReplace( AV60RoleAppPrm.ToJSonString(true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					pr_default.close(20);
					cleanup();
					if (true) return;
				}
				AV44ind = (short)(AV44ind+1);
				pr_default.readNext(20);
			}
			pr_default.close(20);
			if ( AV118GXLvl420 == 0 )
			{
				AV48json = "";
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
			}
			if ( AV43foRes == 0 )
			{
				context.StatusMessage( "RoleAppPrm export OK.");
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"RoleAppPrm");
			}
			else
			{
				context.StatusMessage( "RoleAppPrm export ERROR.");
			}
			// No GXLvl flag is used for users. AV44ind counts only users that pass the filter
			// below, so AV44ind == 0 after the loop means no user was exported.
			AV44ind = 0;
			/* Using cursor P00J823 */
			pr_default.execute(21, new Object[] {AV51RepId});
			while ( (pr_default.getStatus(21) != 101) )
			{
				A1RepId = P00J823_A1RepId[0];
				A439UserRepCreDate = P00J823_A439UserRepCreDate[0];
				n439UserRepCreDate = P00J823_n439UserRepCreDate[0];
				A40UserName = P00J823_A40UserName[0];
				A286UserGUID = P00J823_A286UserGUID[0];
				A779UserRepQstUserId = P00J823_A779UserRepQstUserId[0];
				n779UserRepQstUserId = P00J823_n779UserRepQstUserId[0];
				A510CountryId = P00J823_A510CountryId[0];
				n510CountryId = P00J823_n510CountryId[0];
				A40UserName = P00J823_A40UserName[0];
				A510CountryId = P00J823_A510CountryId[0];
				n510CountryId = P00J823_n510CountryId[0];
				// A user is exported when ExportUser is true, or when the user name equals the
				// decoded admin user name. For example, with ExportUser false only the admin's own
				// records are written.
				if ( ( AV40ExportUser ) || ( StringUtil.StrCmp(AV10AdminUser, A40UserName) == 0 ) )
				{
					AV70User.Load(A286UserGUID);
					AV48json = StringUtil.StringReplace( AV70User.ToJSonString(true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
					AV41file_path = "Users.json";
					/* Execute user subroutine: S111 */
					S111 ();
					if ( returnInSub )
					{
						pr_default.close(21);
						cleanup();
						if (true) return;
					}
					// The user data goes to three files per user. Each file has its own error
					// flag, set if any write to it fails, and these flags drive the three report
					// lines after the loop.
					if ( AV43foRes != 0 )
					{
						AV90UserError = true;
					}
					AV75UserRepository.Load(A286UserGUID, A1RepId);
					AV48json = StringUtil.StringReplace( AV75UserRepository.ToJSonString(true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
					AV41file_path = "UserRepositories.json";
					/* Execute user subroutine: S111 */
					S111 ();
					if ( returnInSub )
					{
						pr_default.close(21);
						cleanup();
						if (true) return;
					}
					if ( AV43foRes != 0 )
					{
						AV89UserRepositoryError = true;
					}
					// Writes the repository question-user record referenced by this user's row.
					AV58RepositoryQuestionUser.Load(A1RepId, A779UserRepQstUserId);
					AV48json = StringUtil.StringReplace( AV58RepositoryQuestionUser.ToJSonString(true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
					AV41file_path = "RepositoryQuestionUsers.json";
					/* Execute user subroutine: S111 */
					S111 ();
					if ( returnInSub )
					{
						pr_default.close(21);
						cleanup();
						if (true) return;
					}
					if ( AV43foRes != 0 )
					{
						AV88RepositoryQuestionUserError = true;
					}
					// The user GUID is copied here because the nested cursors below overwrite
					// A286UserGUID with their own rows. AV72UserGUID keeps their parameters fixed
					// on the current user.
					AV72UserGUID = A286UserGUID;
					AV41file_path = "UserMemRoles.json";
					AV47jind = 0;
					AV120GXLvl477 = 0;
					// Memberships are limited to this user and repository. They are also filtered
					// by AV62RoleIdCollection, with the ExportRoles flag passed so the cursor
					// conditions can depend on it.
					pr_default.dynParam(22, new Object[]{ new Object[]{ A78UserMemRoleRoleId, AV62RoleIdCollection, AV39ExportRoles, AV72UserGUID, AV51RepId, A286UserGUID, A1RepId }, new int[]{ 4, 10, 7, 3, 7, 3 } });
					/* Using cursor P00J824 */
					pr_default.execute(22, new Object[] {AV72UserGUID, AV51RepId});
					while ( (pr_default.getStatus(22) != 101) )
					{
						A78UserMemRoleRoleId = P00J824_A78UserMemRoleRoleId[0];
						A1RepId = P00J824_A1RepId[0];
						A286UserGUID = P00J824_A286UserGUID[0];
						A952UserMemRoleCreUser = P00J824_A952UserMemRoleCreUser[0];
						n952UserMemRoleCreUser = P00J824_n952UserMemRoleCreUser[0];
						AV120GXLvl477 = 1;
						AV74UserMemRole.Load(A286UserGUID, A1RepId, A78UserMemRoleRoleId);
						AV48json = StringUtil.StringReplace( AV74UserMemRole.ToJSonString(true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
						/* Execute user subroutine: S111 */
						S111 ();
						if ( returnInSub )
						{
							pr_default.close(22);
							cleanup();
							if (true) return;
						}
						AV47jind = (short)(AV47jind+1);
						pr_default.readNext(22);
					}
					pr_default.close(22);
					// A user with no role memberships still gets one empty line in
					// UserMemRoles.json. On failure the outer user cursor 21 is closed before
					// cleanup.
					if ( AV120GXLvl477 == 0 )
					{
						AV48json = "";
						/* Execute user subroutine: S111 */
						S111 ();
						if ( returnInSub )
						{
							pr_default.close(21);
							cleanup();
							if (true) return;
						}
					}
					if ( AV43foRes == 0 )
					{
						context.StatusMessage( "UserMemRoles export OK.");
						context.StatusMessage( AV67SUBITEM_MSG+AV47jind+AV38EXPORT_RESULT_MSG+"UserMemRole");
					}
					else
					{
						context.StatusMessage( "UserMemRoles export ERROR.");
					}
					AV41file_path = "UserMemAppRoles.json";
					AV47jind = 0;
					AV121GXLvl499 = 0;
					// Application role memberships of the user are filtered by both the collected
					// application ids and the role ids.
					pr_default.dynParam(23, new Object[]{ new Object[]{ A493UserMemAppRoleAppId, AV15AppIdCollection, A494UserMemAppRoleRoleId, AV62RoleIdCollection, AV39ExportRoles, AV72UserGUID, AV51RepId, A286UserGUID, A1RepId }, new int[]{ 4, 4, 10, 7, 3, 7, 3 } });
					/* Using cursor P00J825 */
					pr_default.execute(23, new Object[] {AV72UserGUID, AV51RepId});
					while ( (pr_default.getStatus(23) != 101) )
					{
						A494UserMemAppRoleRoleId = P00J825_A494UserMemAppRoleRoleId[0];
						A493UserMemAppRoleAppId = P00J825_A493UserMemAppRoleAppId[0];
						A1RepId = P00J825_A1RepId[0];
						A286UserGUID = P00J825_A286UserGUID[0];
						AV121GXLvl499 = 1;
						AV73UserMemAppRole.Load(A286UserGUID, A1RepId, A493UserMemAppRoleAppId, A494UserMemAppRoleRoleId);
						AV48json = StringUtil.StringReplace( AV73UserMemAppRole.ToJSonString(true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
						/* Execute user subroutine: S111 */
						S111 ();
						if ( returnInSub )
						{
							pr_default.close(23);
							cleanup();
							if (true) return;
						}
						AV47jind = (short)(AV47jind+1);
						pr_default.readNext(23);
					}
					pr_default.close(23);
					if ( AV121GXLvl499 == 0 )
					{
						AV48json = "";
						/* Execute user subroutine: S111 */
						S111 ();
						if ( returnInSub )
						{
							pr_default.close(21);
							cleanup();
							if (true) return;
						}
					}
					if ( AV43foRes == 0 )
					{
						context.StatusMessage( "UserMemAppRole export OK.");
						context.StatusMessage( AV67SUBITEM_MSG+AV47jind+AV38EXPORT_RESULT_MSG+"UserMemAppRole");
					}
					else
					{
						context.StatusMessage( "UserMemAppRole export ERROR.");
					}
					AV41file_path = "UserAppPrms.json";
					AV47jind = 0;
					AV122GXLvl521 = 0;
					// User permissions are limited to the collected application ids, this
					// repository and this user.
					pr_default.dynParam(24, new Object[]{ new Object[]{ A131AppId, AV15AppIdCollection, AV51RepId, AV72UserGUID, A1RepId, A286UserGUID }, new int[]{ 4, 3, 7, 3, 7 } });
					/* Using cursor P00J826 */
					pr_default.execute(24, new Object[] {AV51RepId, AV72UserGUID});
					while ( (pr_default.getStatus(24) != 101) )
					{
						A131AppId = P00J826_A131AppId[0];
						A286UserGUID = P00J826_A286UserGUID[0];
						A1RepId = P00J826_A1RepId[0];
						A1005UserAppPrmToken = P00J826_A1005UserAppPrmToken[0];
						A596AppPrmGUID = P00J826_A596AppPrmGUID[0];
						AV122GXLvl521 = 1;
						AV71UserAppPrm.Load(A1RepId, A286UserGUID, A131AppId, A596AppPrmGUID, A1005UserAppPrmToken);
						AV48json = StringUtil.StringReplace( AV71UserAppPrm.ToJSonString(true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
						/* Execute user subroutine: S111 */
						S111 ();
						if ( returnInSub )
						{
							pr_default.close(24);
							cleanup();
							if (true) return;
						}
						AV47jind = (short)(AV47jind+1);
						pr_default.readNext(24);
					}
					pr_default.close(24);
					if ( AV122GXLvl521 == 0 )
					{
						AV48json = "";
						/* Execute user subroutine: S111 */
						S111 ();
						if ( returnInSub )
						{
							pr_default.close(21);
							cleanup();
							if (true) return;
						}
					}
					if ( AV43foRes == 0 )
					{
						context.StatusMessage( "UserAppPrm export OK.");
						context.StatusMessage( AV67SUBITEM_MSG+AV47jind+AV38EXPORT_RESULT_MSG+"UserAppPrm");
					}
					else
					{
						context.StatusMessage( "UserAppPrm export ERROR.");
					}
					// Adds the user's country to AV34CountryIdCollection if not already there, so
					// Countries.json also covers countries referenced by users.
					AV33CountryId = A510CountryId;
					/* Execute user subroutine: S121 */
					S121 ();
					if ( returnInSub )
					{
						pr_default.close(21);
						cleanup();
						if (true) return;
					}
					AV44ind = (short)(AV44ind+1);
				}
				// readNext sits outside the filter so that skipped users still advance the cursor.
				pr_default.readNext(21);
			}
			pr_default.close(21);
			// With no exported user, each of the six user-related files gets one empty line so all
			// of them exist.
			if ( AV44ind == 0 )
			{
				AV48json = "";
				AV41file_path = "Users.json";
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
				if ( AV43foRes != 0 )
				{
					AV90UserError = true;
				}
				AV41file_path = "UserRepositories.json";
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
				if ( AV43foRes != 0 )
				{
					AV89UserRepositoryError = true;
				}
				AV41file_path = "RepositoryQuestionUsers.json";
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
				if ( AV43foRes != 0 )
				{
					AV88RepositoryQuestionUserError = true;
				}
				AV41file_path = "UserMemRoles.json";
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
				AV41file_path = "UserMemAppRoles.json";
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
				AV41file_path = "UserAppPrms.json";
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
			}
			// The three report lines use the per-file error flags, not AV43foRes. All three show
			// the same AV44ind count, the number of exported users.
			if ( ! AV90UserError )
			{
				context.StatusMessage( "User export OK.");
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"User");
			}
			else
			{
				context.StatusMessage( "User export ERROR.");
			}
			if ( ! AV89UserRepositoryError )
			{
				context.StatusMessage( "UserRepository export OK.");
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"UserRepository");
			}
			else
			{
				context.StatusMessage( "UserRepository export ERROR.");
			}
			if ( ! AV88RepositoryQuestionUserError )
			{
				context.StatusMessage( "RepositoryQuestionUser export OK.");
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"RepositoryQuestionUser");
			}
			else
			{
				context.StatusMessage( "RepositoryQuestionUser export ERROR.");
			}
			AV41file_path = "Roles.json";
			AV44ind = 0;
			AV123GXLvl595 = 0;
			// Roles are filtered by AV62RoleIdCollection with the ExportRoles flag passed. This
			// step runs after the repository, custom-list and user steps that fill the collection.
			pr_default.dynParam(25, new Object[]{ new Object[]{ A2RoleId, AV62RoleIdCollection, AV39ExportRoles, A1RepId, AV51RepId }, new int[]{ 4, 10, 3, 3 } });
			/* Using cursor P00J827 */
			pr_default.execute(25, new Object[] {AV51RepId});
			while ( (pr_default.getStatus(25) != 101) )
			{
				A1RepId = P00J827_A1RepId[0];
				A2RoleId = P00J827_A2RoleId[0];
				AV123GXLvl595 = 1;
				AV59Role.Load(A1RepId, A2RoleId);
				AV48json = StringUtil.StringReplace( AV59Role.ToJSonString(true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					pr_default.close(25);
					cleanup();
					if (true) return;
				}
				AV44ind = (short)(AV44ind+1);
				pr_default.readNext(25);
			}
			pr_default.close(25);
			if ( AV123GXLvl595 == 0 )
			{
				AV48json = "";
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
			}
			if ( AV43foRes == 0 )
			{
				context.StatusMessage( "Role export OK.");
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"Role");
			}
			else
			{
				context.StatusMessage( "Role export ERROR.");
			}
			AV41file_path = "RoleMemRoles.json";
			AV44ind = 0;
			AV124GXLvl616 = 0;
			// Role hierarchy links are filtered against AV62RoleIdCollection for both their parent
			// and child ids, with the ExportRoles flag passed.
			pr_default.dynParam(26, new Object[]{ new Object[]{ A18RoleMemRoleParent, AV62RoleIdCollection, A19RoleMemRoleChild, AV39ExportRoles, A1RepId, AV51RepId }, new int[]{ 4, 4, 10, 3, 3 } });
			/* Using cursor P00J828 */
			pr_default.execute(26, new Object[] {AV51RepId});
			while ( (pr_default.getStatus(26) != 101) )
			{
				A1RepId = P00J828_A1RepId[0];
				A19RoleMemRoleChild = P00J828_A19RoleMemRoleChild[0];
				A18RoleMemRoleParent = P00J828_A18RoleMemRoleParent[0];
				AV124GXLvl616 = 1;
				AV63RoleMemRole.Load(A1RepId, A18RoleMemRoleParent, A19RoleMemRoleChild);
				AV48json = StringUtil.StringReplace( AV63RoleMemRole.ToJSonString(true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					pr_default.close(26);
					cleanup();
					if (true) return;
				}
				AV44ind = (short)(AV44ind+1);
				pr_default.readNext(26);
			}
			pr_default.close(26);
			if ( AV124GXLvl616 == 0 )
			{
				AV48json = "";
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
			}
			if ( AV43foRes == 0 )
			{
				context.StatusMessage( "RoleMemRole export OK.");
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"RoleMemRole");
			}
			else
			{
				context.StatusMessage( "RoleMemRole export ERROR.");
			}
			AV41file_path = "Countries.json";
			AV44ind = 0;
			AV125GXLvl636 = 0;
			// Countries are limited to AV34CountryIdCollection, gathered from repository countries
			// and exported users. The cursor takes no repository parameter.
			pr_default.dynParam(27, new Object[]{ new Object[]{ A510CountryId, AV34CountryIdCollection }, new int[]{ 7, 10 } });
			/* Using cursor P00J829 */
			pr_default.execute(27);
			while ( (pr_default.getStatus(27) != 101) )
			{
				A510CountryId = P00J829_A510CountryId[0];
				n510CountryId = P00J829_n510CountryId[0];
				AV125GXLvl636 = 1;
				AV32Country.Load(A510CountryId);
				AV48json = StringUtil.StringReplace( AV32Country.ToJSonString(true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					pr_default.close(27);
					cleanup();
					if (true) return;
				}
				AV44ind = (short)(AV44ind+1);
				pr_default.readNext(27);
			}
			pr_default.close(27);
			if ( AV125GXLvl636 == 0 )
			{
				AV48json = "";
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
			}
			if ( AV43foRes == 0 )
			{
				context.StatusMessage( "Country export OK.");
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"Country");
			}
			else
			{
				context.StatusMessage( "Country export ERROR.");
			}
			AV41file_path = "EventSubscriptions.json";
			AV44ind = 0;
			// When event subscriptions are not requested, the else branch still writes one empty
			// line so EventSubscriptions.json exists and reports 0 records.
			if ( AV92ExportEventSubscriptions )
			{
				AV126GXLvl658 = 0;
				/* Using cursor P00J830 */
				pr_default.execute(28, new Object[] {AV51RepId});
				while ( (pr_default.getStatus(28) != 101) )
				{
					A1RepId = P00J830_A1RepId[0];
					A1103EveSusId = P00J830_A1103EveSusId[0];
					AV126GXLvl658 = 1;
					AV91EventSuscription.Load(A1RepId, A1103EveSusId);
					AV48json = StringUtil.StringReplace( AV91EventSuscription.ToJSonString(true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
					/* Execute user subroutine: S111 */
					S111 ();
					if ( returnInSub )
					{
						pr_default.close(28);
						cleanup();
						if (true) return;
					}
					AV44ind = (short)(AV44ind+1);
					pr_default.readNext(28);
				}
				pr_default.close(28);
				if ( AV126GXLvl658 == 0 )
				{
					AV48json = "";
					/* Execute user subroutine: S111 */
					S111 ();
					if ( returnInSub )
					{
						cleanup();
						if (true) return;
					}
				}
			}
			else
			{
				AV48json = "";
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
			}
			if ( AV43foRes == 0 )
			{
				context.StatusMessage( "Event subscription export OK.");
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"Event subscription");
			}
			else
			{
				context.StatusMessage( "Event subscription export ERROR.");
			}
			AV36End = DateTimeUtil.Now( context);
			context.StatusMessage( "");
			context.StatusMessage( StringUtil.StringReplace( AV66STATUS_MSG, "{0}", "Export of data ended"));
			context.StatusMessage( "");
			// AV87isError is set by S111 on any failed write during the whole run, so one failure
			// anywhere gives the final ">>> Error" line.
			if ( ! AV87isError )
			{
				context.StatusMessage( ">>> Success");
			}
			else
			{
				context.StatusMessage( ">>> Error");
			}
			cleanup();
		}

		/// <summary>
		/// Appends AV48json as one line to AV35DirPath + AV41file_path, opening and closing the
		/// file on each call. Its result code is left in AV43foRes (0 on success), and any failure
		/// also sets AV87isError.
		/// </summary>
		protected void S111( )
		{
			/* 'DUMP' Routine */
			AV43foRes = 0;
			// The writer opens the file with a tab field delimiter and append flag 1, so each call
			// adds a line instead of replacing the file. Because of this, the output directory
			// needs to be empty or new for a clean export.
			AV43foRes = (short)(context.FileIOInstance.dfwopen( AV35DirPath+AV41file_path, StringUtil.Chr( 9), "", 1, ""));
			AV86operation = "DFWOpen";
			// Each step runs only if the one before returned 0. AV86operation names the last step
			// tried, so the error message shows where the chain stopped.
			if ( AV43foRes == 0 )
			{
				AV43foRes = (short)(context.FileIOInstance.dfwptxt( AV48json, 0));
				AV86operation = "DFWPTxt";
			}
			if ( AV43foRes == 0 )
			{
				AV43foRes = (short)(context.FileIOInstance.dfwnext());
				AV86operation = "DFWNext";
			}
			if ( AV43foRes == 0 )
			{
				AV43foRes = (short)(context.FileIOInstance.dfwclose());
				AV86operation = "DFWClose";
			}
			// The code is formatted to four digits with no decimals. For example, a result of -1
			// appears as "Code:  -1", followed by the JSON text that failed to write.
			if ( AV43foRes != 0 )
			{
				context.StatusMessage( "Json error in "+StringUtil.Trim( AV86operation)+" - Code:"+StringUtil.Str( (decimal)(AV43foRes), 4, 0)+" - json:"+StringUtil.Trim( AV48json));
				AV87isError = true;
			}
		}

		/// <summary>
		/// Adds AV33CountryId to AV34CountryIdCollection only if an equal string is not already
		/// there. It uses a linear scan from index 1, so each call costs one pass over the
		/// collection.
		/// </summary>
		protected void S121( )
		{
			/* 'ADD TO COUNTRY ID COLLECTION' Routine */
			AV8AddToCollection = true;
			AV45Index = 1;
			while ( AV45Index <= AV34CountryIdCollection.Count )
			{
				if ( StringUtil.StrCmp(AV33CountryId, AV34CountryIdCollection.GetString((int)(AV45Index))) == 0 )
				{
					AV8AddToCollection = false;
					if (true) break;
				}
				AV45Index = (short)(AV45Index+1);
			}
			if ( AV8AddToCollection )
			{
				AV34CountryIdCollection.Add(AV33CountryId, 0);
			}
		}

		/// <summary>
		/// Same de-duplicating add as S121, but for AV61RoleId into AV62RoleIdCollection, comparing
		/// numerically.
		/// </summary>
		protected void S131( )
		{
			/* 'ADD TO ROLE ID COLLECTION' Routine */
			AV8AddToCollection = true;
			AV45Index = 1;
			while ( AV45Index <= AV62RoleIdCollection.Count )
			{
				if ( AV61RoleId == AV62RoleIdCollection.GetNumeric((int)(AV45Index)) )
				{
					AV8AddToCollection = false;
					if (true) break;
				}
				AV45Index = (short)(AV45Index+1);
			}
			if ( AV8AddToCollection )
			{
				AV62RoleIdCollection.Add(AV61RoleId, 0);
			}
		}

		/// <summary>
		/// Called on every exit path of executePrivate, including early returns after a failed
		/// login or subroutine. Connections are closed only when this instance owns its context
		/// (IsMain).
		/// </summary>
		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Allocates every buffer and object before the run and builds the cursor provider that
		/// binds the P00J8x arrays as row buffers.
		/// </summary>
		public override void initialize( )
		{
			AV10AdminUser = "";
			AV9AdminPass = "";
			AV37Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security");
			AV79CustomRoleListJson = "";
			AV78CustomRoleList = new GxSimpleCollection<string>();
			scmdbuf = "";
			// Each P00J8x array has one element and receives the current row of its cursor on each
			// execute or readNext. executePrivate copies element 0 into the matching A-field.
			P00J82_A285RepGUID = new string[] {""} ;
			P00J82_A1RepId = new int[1] ;
			A285RepGUID = "";
			AV82RoleGUID = "";
			AV83TmpRoleIdCollection = new GxSimpleCollection<long>();
			P00J83_A1RepId = new int[1] ;
			P00J83_A13RoleGUID = new string[] {""} ;
			P00J83_A2RoleId = new long[1] ;
			A13RoleGUID = "";
			AV53REPLACE_MODE_OLD_STR = "";
			AV52REPLACE_MODE_NEW_STR = "";
			AV66STATUS_MSG = "";
			AV67SUBITEM_MSG = "";
			AV38EXPORT_RESULT_MSG = "";
			AV31charCollection = new GxSimpleCollection<string>();
			AV29char = "";
			AV13AppGUIDCollection = new GxSimpleCollection<string>();
			AV35DirPath = "";
			AV65Start = (DateTime)(DateTime.MinValue);
			AV41file_path = "";
			P00J84_A37SysParVal = new string[] {""} ;
			P00J84_A36SysParId = new string[] {""} ;
			A37SysParVal = "";
			A36SysParId = "";
			AV68SysPar = new SdtSysPar(context);
			AV48json = "";
			P00J85_A130BrwDsc = new string[] {""} ;
			P00J85_n130BrwDsc = new bool[] {false} ;
			P00J85_A85BrwId = new short[1] ;
			A130BrwDsc = "";
			AV28Browser = new SdtBrowser(context);
			P00J86_A645AudActId = new long[1] ;
			P00J86_A646AudActDsc = new string[] {""} ;
			A646AudActDsc = "";
			AV25AuditoryActionSDT = new SdtDP_AuditoryActionSDT(context);
			P00J87_A645AudActId = new long[1] ;
			P00J87_A694AudActDscLng = new string[] {""} ;
			P00J87_A693AudActLngId = new string[] {""} ;
			A694AudActDscLng = "";
			A693AudActLngId = "";
			AV26AuditoryActionSDTLngItem = new SdtDP_AuditoryActionSDT_Item(context);
			P00J88_A935OpeSysCreDate = new DateTime[] {DateTime.MinValue} ;
			P00J88_n935OpeSysCreDate = new bool[] {false} ;
			P00J88_A86OpeSysId = new short[1] ;
			A935OpeSysCreDate = (DateTime)(DateTime.MinValue);
			AV50OperatingSystem = new SdtOperatingSystem(context);
			P00J89_A285RepGUID = new string[] {""} ;
			P00J89_A1RepId = new int[1] ;
			P00J89_A367RepDefRoleId = new long[1] ;
			P00J89_n367RepDefRoleId = new bool[] {false} ;
			P00J89_A1044RepAnoUserSDRoleId = new long[1] ;
			P00J89_n1044RepAnoUserSDRoleId = new bool[] {false} ;
			AV54Repository = new SdtRepository(context);
			P00J810_A1RepId = new int[1] ;
			P00J810_A776RepConLng = new string[] {""} ;
			P00J810_A261RepConName = new string[] {""} ;
			A776RepConLng = "";
			A261RepConName = "";
			AV55RepositoryConnection = new SdtRepositoryConnection(context);
			P00J811_A1RepId = new int[1] ;
			P00J811_A781RepCountryCreDate = new DateTime[] {DateTime.MinValue} ;
			P00J811_n781RepCountryCreDate = new bool[] {false} ;
			P00J811_A510CountryId = new string[] {""} ;
			P00J811_n510CountryId = new bool[] {false} ;
			A781RepCountryCreDate = (DateTime)(DateTime.MinValue);
			A510CountryId = "";
			AV56RepositoryCountry = new SdtRepositoryCountry(context);
			AV34CountryIdCollection = new GxSimpleCollection<string>();
			AV33CountryId = "";
			P00J812_A1RepId = new int[1] ;
			P00J812_A272AutTypeFunc = new string[] {""} ;
			P00J812_A344AutTypeName = new string[] {""} ;
			A272AutTypeFunc = "";
			A344AutTypeName = "";
			AV27AuthenticationType = new SdtAuthenticationType(context);
			P00J813_A1RepId = new int[1] ;
			P00J813_A16SecPolId = new int[1] ;
			AV64SecurityPolicy = new SdtSecurityPolicy(context);
			A311AppGUID = "";
			P00J814_A1RepId = new int[1] ;
			P00J814_A311AppGUID = new string[] {""} ;
			P00J814_A131AppId = new long[1] ;
			AV15AppIdCollection = new GxSimpleCollection<long>();
			AV16Application = new SdtApplication(context);
			P00J815_A1RepId = new int[1] ;
			P00J815_A131AppId = new long[1] ;
			P00J815_A582AppEnvSrvPgmPac = new string[] {""} ;
			P00J815_n582AppEnvSrvPgmPac = new bool[] {false} ;
			P00J815_A576AppEnvId = new long[1] ;
			A582AppEnvSrvPgmPac = "";
			AV11AppEnvironment = new SdtAppEnvironment(context);
			P00J816_A1RepId = new int[1] ;
			P00J816_A131AppId = new long[1] ;
			P00J816_A880AppPrmTokenTypeGUID = new string[] {""} ;
			A880AppPrmTokenTypeGUID = "";
			AV22AppPrmTokenType = new SdtAppPrmTokenType(context);
			AV62RoleIdCollection = new GxSimpleCollection<long>();
			P00J817_A1RepId = new int[1] ;
			P00J817_A488AppRoleRoleId = new long[1] ;
			P00J817_A487AppRoleAppId = new long[1] ;
			AV23AppRole = new SdtAppRole(context);
			P00J818_A1RepId = new int[1] ;
			P00J818_A131AppId = new long[1] ;
			P00J818_A604AppMnuId = new long[1] ;
			AV17AppMenu = new SdtAppMenu(context);
			P00J819_A131AppId = new long[1] ;
			P00J819_A604AppMnuId = new long[1] ;
			P00J819_A1RepId = new int[1] ;
			P00J819_A614AppMnuOptId = new long[1] ;
			AV19AppMenuOption = new SdtAppMenuOption(context);
			P00J820_A1RepId = new int[1] ;
			P00J820_A131AppId = new long[1] ;
			P00J820_A596AppPrmGUID = new string[] {""} ;
			A596AppPrmGUID = "";
			AV20AppPermission = new SdtAppPermission(context);
			P00J821_A1RepId = new int[1] ;
			P00J821_A131AppId = new long[1] ;
			P00J821_A672AppPrmMemPrmChild = new string[] {""} ;
			P00J821_A671AppPrmMemPrmParent = new string[] {""} ;
			A672AppPrmMemPrmChild = "";
			A671AppPrmMemPrmParent = "";
			AV21AppPrmMemPrm = new SdtAppPrmMemPrm(context);
			P00J822_A1RepId = new int[1] ;
			P00J822_A2RoleId = new long[1] ;
			P00J822_A131AppId = new long[1] ;
			P00J822_A889RoleAppPrmToken = new string[] {""} ;
			P00J822_A596AppPrmGUID = new string[] {""} ;
			A889RoleAppPrmToken = "";
			AV60RoleAppPrm = new SdtRoleAppPrm(context);
			P00J823_A1RepId = new int[1] ;
			P00J823_A439UserRepCreDate = new DateTime[] {DateTime.MinValue} ;
			P00J823_n439UserRepCreDate = new bool[] {false} ;
			P00J823_A40UserName = new string[] {""} ;
			P00J823_A286UserGUID = new string[] {""} ;
			P00J823_A779UserRepQstUserId = new int[1] ;
			P00J823_n779UserRepQstUserId = new bool[] {false} ;
			P00J823_A510CountryId = new string[] {""} ;
			P00J823_n510CountryId = new bool[] {false} ;
			A439UserRepCreDate = (DateTime)(DateTime.MinValue);
			A40UserName = "";
			A286UserGUID = "";
			AV70User = new SdtUser(context);
			AV75UserRepository = new SdtUserRepository(context);
			AV58RepositoryQuestionUser = new SdtRepositoryQuestionUser(context);
			AV72UserGUID = "";
			P00J824_A78UserMemRoleRoleId = new long[1] ;
			P00J824_A1RepId = new int[1] ;
			P00J824_A286UserGUID = new string[] {""} ;
			P00J824_A952UserMemRoleCreUser = new string[] {""} ;
			P00J824_n952UserMemRoleCreUser = new bool[] {false} ;
			A952UserMemRoleCreUser = "";
			AV74UserMemRole = new SdtUserMemRole(context);
			P00J825_A494UserMemAppRoleRoleId = new long[1] ;
			P00J825_A493UserMemAppRoleAppId = new long[1] ;
			P00J825_A1RepId = new int[1] ;
			P00J825_A286UserGUID = new string[] {""} ;
			AV73UserMemAppRole = new SdtUserMemAppRole(context);
			P00J826_A131AppId = new long[1] ;
			P00J826_A286UserGUID = new string[] {""} ;
			P00J826_A1RepId = new int[1] ;
			P00J826_A1005UserAppPrmToken = new string[] {""} ;
			P00J826_A596AppPrmGUID = new string[] {""} ;
			A1005UserAppPrmToken = "";
			AV71UserAppPrm = new SdtUserAppPrm(context);
			P00J827_A1RepId = new int[1] ;
			P00J827_A2RoleId = new long[1] ;
			AV59Role = new SdtRole(context);
			P00J828_A1RepId = new int[1] ;
			P00J828_A19RoleMemRoleChild = new long[1] ;
			P00J828_A18RoleMemRoleParent = new long[1] ;
			AV63RoleMemRole = new SdtRoleMemRole(context);
			P00J829_A510CountryId = new string[] {""} ;
			P00J829_n510CountryId = new bool[] {false} ;
			AV32Country = new SdtCountry(context);
			P00J830_A1RepId = new int[1] ;
			P00J830_A1103EveSusId = new string[] {""} ;
			A1103EveSusId = "";
			AV91EventSuscription = new SdtEventSuscription(context);
			AV36End = (DateTime)(DateTime.MinValue);
			AV86operation = "";
			// The outer array's position is the cursor number used with execute, readNext and
			// close. For example, the P00J82 buffers are cursor 0, P00J810 is cursor 8 and P00J830
			// is cursor 28. The arrays must be allocated before this call and not replaced
			// afterwards, since the provider keeps these references.
			pr_default = new DataStoreProvider(context, new dp_exportgamdatainternal__default(),
				new Object[][] {
					new Object[] {
					P00J82_A285RepGUID, P00J82_A1RepId
					}
					, new Object[] {
					P00J83_A1RepId, P00J83_A13RoleGUID, P00J83_A2RoleId
					}
					, new Object[] {
					P00J84_A37SysParVal, P00J84_A36SysParId
					}
					, new Object[] {
					P00J85_A130BrwDsc, P00J85_n130BrwDsc, P00J85_A85BrwId
					}
					, new Object[] {
					P00J86_A645AudActId, P00J86_A646AudActDsc
					}
					, new Object[] {
					P00J87_A645AudActId, P00J87_A694AudActDscLng, P00J87_A693AudActLngId
					}
					, new Object[] {
					P00J88_A935OpeSysCreDate, P00J88_n935OpeSysCreDate, P00J88_A86OpeSysId
					}
					, new Object[] {
					P00J89_A285RepGUID, P00J89_A1RepId, P00J89_A367RepDefRoleId, P00J89_n367RepDefRoleId, P00J89_A1044RepAnoUserSDRoleId, P00J89_n1044RepAnoUserSDRoleId
					}
					, new Object[] {
					P00J810_A1RepId, P00J810_A776RepConLng, P00J810_A261RepConName
					}
					, new Object[] {
					P00J811_A1RepId, P00J811_A781RepCountryCreDate, P00J811_n781RepCountryCreDate, P00J811_A510CountryId
					}
					, new Object[] {
					P00J812_A1RepId, P00J812_A272AutTypeFunc, P00J812_A344AutTypeName
					}
					, new Object[] {
					P00J813_A1RepId, P00J813_A16SecPolId
					}
					, new Object[] {
					P00J814_A1RepId, P00J814_A311AppGUID, P00J814_A131AppId
					}
					, new Object[] {
					P00J815_A1RepId, P00J815_A131AppId, P00J815_A582AppEnvSrvPgmPac, P00J815_n582AppEnvSrvPgmPac, P00J815_A576AppEnvId
					}
					, new Object[] {
					P00J816_A1RepId, P00J816_A131AppId, P00J816_A880AppPrmTokenTypeGUID
					}
					, new Object[] {
					P00J817_A1RepId, P00J817_A488AppRoleRoleId, P00J817_A487AppRoleAppId
					}
					, new Object[] {
					P00J818_A1RepId, P00J818_A131AppId, P00J818_A604AppMnuId
					}
					, new Object[] {
					P00J819_A131AppId, P00J819_A604AppMnuId, P00J819_A1RepId, P00J819_A614AppMnuOptId
					}
					, new Object[] {
					P00J820_A1RepId, P00J820_A131AppId, P00J820_A596AppPrmGUID
					}
					, new Object[] {
					P00J821_A1RepId, P00J821_A131AppId, P00J821_A672AppPrmMemPrmChild, P00J821_A671AppPrmMemPrmParent
					}
					, new Object[] {
					P00J822_A1RepId, P00J822_A2RoleId, P00J822_A131AppId, P00J822_A889RoleAppPrmToken, P00J822_A596AppPrmGUID
					}
					, new Object[] {
					P00J823_A1RepId, P00J823_A439UserRepCreDate, P00J823_n439UserRepCreDate, P00J823_A40UserName, P00J823_A286UserGUID, P00J823_A779UserRepQstUserId, P00J823_n779UserRepQstUserId, P00J823_A510CountryId, P00J823_n510CountryId
					}
					, new Object[] {
					P00J824_A78UserMemRoleRoleId, P00J824_A1RepId, P00J824_A286UserGUID, P00J824_A952UserMemRoleCreUser, P00J824_n952UserMemRoleCreUser
					}
					, new Object[] {
					P00J825_A494UserMemAppRoleRoleId, P00J825_A493UserMemAppRoleAppId, P00J825_A1RepId, P00J825_A286UserGUID
					}
					, new Object[] {
					P00J826_A131AppId, P00J826_A286UserGUID, P00J826_A1RepId, P00J826_A1005UserAppPrmToken, P00J826_A596AppPrmGUID
					}
					, new Object[] {
					P00J827_A1RepId, P00J827_A2RoleId
					}
					, new Object[] {
					P00J828_A1RepId, P00J828_A19RoleMemRoleChild, P00J828_A18RoleMemRoleParent
					}
					, new Object[] {
					P00J829_A510CountryId
					}
					, new Object[] {
					P00J830_A1RepId, P00J830_A1103EveSusId
					}
				}
			);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		/// <summary>
		/// Counts records written for the current table, or users exported in the user step. It is
		/// reset at the start of each block.
		/// </summary>
		private short AV44ind ;
		private short AV100GXLvl67 ;
		/// <summary>
		/// Result of the last S111 call: 0 means the last write succeeded, any other value is the
		/// failing step's code.
		/// </summary>
		private short AV43foRes ;
		private short AV101GXLvl86 ;
		private short A85BrwId ;
		private short AV102GXLvl104 ;
		private short AV104GXLvl129 ;
		private short A86OpeSysId ;
		private short AV105GXLvl149 ;
		private short AV106GXLvl175 ;
		private short AV107GXLvl194 ;
		private short AV108GXLvl216 ;
		private short AV109GXLvl235 ;
		private short AV110GXLvl255 ;
		private short AV111GXLvl277 ;
		private short AV112GXLvl297 ;
		private short AV113GXLvl316 ;
		private short AV114GXLvl335 ;
		private short AV18AppMenuId ;
		/// <summary>
		/// Inner counter for nested exports (menu options, user role memberships, user
		/// permissions). It is reset for each parent record.
		/// </summary>
		private short AV47jind ;
		private short AV115GXLvl346 ;
		private short AV116GXLvl382 ;
		private short AV117GXLvl401 ;
		private short AV118GXLvl420 ;
		private short AV120GXLvl477 ;
		private short AV121GXLvl499 ;
		private short AV122GXLvl521 ;
		private short AV123GXLvl595 ;
		private short AV124GXLvl616 ;
		private short AV125GXLvl636 ;
		private short AV126GXLvl658 ;
		/// <summary>
		/// Scan index shared by S121 and S131. It is only valid during those calls.
		/// </summary>
		private short AV45Index ;
		private int A1RepId ;
		/// <summary>
		/// Numeric id of the exported repository. It is set by the custom role lookup and again by
		/// the repository step, and every later repository-scoped cursor uses it.
		/// </summary>
		private int AV51RepId ;
		private int AV96GXV1 ;
		private int AV98GXV2 ;
		private int AV99GXV3 ;
		private int A16SecPolId ;
		private int A779UserRepQstUserId ;
		private long A2RoleId ;
		private long AV61RoleId ;
		private long A645AudActId ;
		private long A367RepDefRoleId ;
		private long A1044RepAnoUserSDRoleId ;
		private long A131AppId ;
		private long A576AppEnvId ;
		private long A487AppRoleAppId ;
		private long A488AppRoleRoleId ;
		private long A604AppMnuId ;
		private long A614AppMnuOptId ;
		private long A78UserMemRoleRoleId ;
		private long A493UserMemAppRoleAppId ;
		private long A494UserMemAppRoleRoleId ;
		private long A18RoleMemRoleParent ;
		private long A19RoleMemRoleChild ;
		private string AV77pAdminPass ;
		private string AV69TargetDir ;
		private string AV57RepositoryId ;
		private string AV24AppsList ;
		private string AV84pCustomRoleListJson ;
		private string AV9AdminPass ;
		private string AV79CustomRoleListJson ;
		private string scmdbuf ;
		private string A285RepGUID ;
		private string AV82RoleGUID ;
		private string A13RoleGUID ;
		private string AV53REPLACE_MODE_OLD_STR ;
		private string AV52REPLACE_MODE_NEW_STR ;
		private string AV66STATUS_MSG ;
		private string AV67SUBITEM_MSG ;
		private string AV38EXPORT_RESULT_MSG ;
		private string AV29char ;
		private string AV35DirPath ;
		/// <summary>
		/// Name of the file the next S111 call writes to, relative to AV35DirPath.
		/// </summary>
		private string AV41file_path ;
		private string A37SysParVal ;
		private string A36SysParId ;
		/// <summary>
		/// Serialized line for the next S111 call. It is set to "" to write an empty line when a
		/// table has no rows.
		/// </summary>
		private string AV48json ;
		private string A130BrwDsc ;
		private string A646AudActDsc ;
		private string A694AudActDscLng ;
		private string A693AudActLngId ;
		private string A776RepConLng ;
		private string A261RepConName ;
		private string A510CountryId ;
		private string AV33CountryId ;
		private string A272AutTypeFunc ;
		private string A344AutTypeName ;
		private string A311AppGUID ;
		private string A582AppEnvSrvPgmPac ;
		private string A880AppPrmTokenTypeGUID ;
		private string A596AppPrmGUID ;
		private string A672AppPrmMemPrmChild ;
		private string A671AppPrmMemPrmParent ;
		private string A889RoleAppPrmToken ;
		private string A286UserGUID ;
		private string AV72UserGUID ;
		private string A1005UserAppPrmToken ;
		private string A1103EveSusId ;
		private string AV86operation ;
		private DateTime AV65Start ;
		private DateTime A935OpeSysCreDate ;
		private DateTime A781RepCountryCreDate ;
		private DateTime A439UserRepCreDate ;
		private DateTime AV36End ;
		private bool AV40ExportUser ;
		private bool AV39ExportRoles ;
		private bool AV92ExportEventSubscriptions ;
		private bool AV46isOK ;
		private bool AV80IsUsingCustomRoleList ;
		/// <summary>
		/// Checked after each subroutine call to end the run early.
		/// </summary>
		private bool returnInSub ;
		private bool n130BrwDsc ;
		private bool n935OpeSysCreDate ;
		private bool n367RepDefRoleId ;
		private bool n1044RepAnoUserSDRoleId ;
		private bool n781RepCountryCreDate ;
		private bool n510CountryId ;
		private bool n582AppEnvSrvPgmPac ;
		private bool n439UserRepCreDate ;
		private bool n779UserRepQstUserId ;
		private bool AV90UserError ;
		private bool AV89UserRepositoryError ;
		private bool AV88RepositoryQuestionUserError ;
		private bool n952UserMemRoleCreUser ;
		/// <summary>
		/// Set by S111 on any failed write and never cleared during a run. It decides the final
		/// success or error line.
		/// </summary>
		private bool AV87isError ;
		private bool AV8AddToCollection ;
		private string AV76pAdminUser ;
		private string AV10AdminUser ;
		private string A40UserName ;
		private string A952UserMemRoleCreUser ;
		/// <summary>
		/// Scratch list of role ids from dp_getlistofrolehierarchy for the current custom role
		/// GUID.
		/// </summary>
		private GxSimpleCollection<long> AV83TmpRoleIdCollection ;
		/// <summary>
		/// Application ids from the Applications step. They filter the later application-scoped
		/// cursors through dynParam.
		/// </summary>
		private GxSimpleCollection<long> AV15AppIdCollection ;
		/// <summary>
		/// De-duplicated role ids filled by S131 from the custom role hierarchy and the
		/// repository's default roles. They filter the role-related cursors through dynParam.
		/// </summary>
		private GxSimpleCollection<long> AV62RoleIdCollection ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		/// <summary>
		/// Cursor provider for the default data store. Cursor numbers 0 to 28 match the order of
		/// the buffer arrays passed in initialize.
		/// </summary>
		private IDataStoreProvider pr_default ;
		private string[] P00J82_A285RepGUID ;
		private int[] P00J82_A1RepId ;
		private int[] P00J83_A1RepId ;
		private string[] P00J83_A13RoleGUID ;
		private long[] P00J83_A2RoleId ;
		private string[] P00J84_A37SysParVal ;
		private string[] P00J84_A36SysParId ;
		private string[] P00J85_A130BrwDsc ;
		private bool[] P00J85_n130BrwDsc ;
		private short[] P00J85_A85BrwId ;
		private long[] P00J86_A645AudActId ;
		private string[] P00J86_A646AudActDsc ;
		private long[] P00J87_A645AudActId ;
		private string[] P00J87_A694AudActDscLng ;
		private string[] P00J87_A693AudActLngId ;
		private DateTime[] P00J88_A935OpeSysCreDate ;
		private bool[] P00J88_n935OpeSysCreDate ;
		private short[] P00J88_A86OpeSysId ;
		private string[] P00J89_A285RepGUID ;
		private int[] P00J89_A1RepId ;
		private long[] P00J89_A367RepDefRoleId ;
		private bool[] P00J89_n367RepDefRoleId ;
		private long[] P00J89_A1044RepAnoUserSDRoleId ;
		private bool[] P00J89_n1044RepAnoUserSDRoleId ;
		private int[] P00J810_A1RepId ;
		private string[] P00J810_A776RepConLng ;
		private string[] P00J810_A261RepConName ;
		private int[] P00J811_A1RepId ;
		private DateTime[] P00J811_A781RepCountryCreDate ;
		private bool[] P00J811_n781RepCountryCreDate ;
		private string[] P00J811_A510CountryId ;
		private bool[] P00J811_n510CountryId ;
		private int[] P00J812_A1RepId ;
		private string[] P00J812_A272AutTypeFunc ;
		private string[] P00J812_A344AutTypeName ;
		private int[] P00J813_A1RepId ;
		private int[] P00J813_A16SecPolId ;
		private int[] P00J814_A1RepId ;
		private string[] P00J814_A311AppGUID ;
		private long[] P00J814_A131AppId ;
		private int[] P00J815_A1RepId ;
		private long[] P00J815_A131AppId ;
		private string[] P00J815_A582AppEnvSrvPgmPac ;
		private bool[] P00J815_n582AppEnvSrvPgmPac ;
		private long[] P00J815_A576AppEnvId ;
		private int[] P00J816_A1RepId ;
		private long[] P00J816_A131AppId ;
		private string[] P00J816_A880AppPrmTokenTypeGUID ;
		private int[] P00J817_A1RepId ;
		private long[] P00J817_A488AppRoleRoleId ;
		private long[] P00J817_A487AppRoleAppId ;
		private int[] P00J818_A1RepId ;
		private long[] P00J818_A131AppId ;
		private long[] P00J818_A604AppMnuId ;
		private long[] P00J819_A131AppId ;
		private long[] P00J819_A604AppMnuId ;
		private int[] P00J819_A1RepId ;
		private long[] P00J819_A614AppMnuOptId ;
		private int[] P00J820_A1RepId ;
		private long[] P00J820_A131AppId ;
		private string[] P00J820_A596AppPrmGUID ;
		private int[] P00J821_A1RepId ;
		private long[] P00J821_A131AppId ;
		private string[] P00J821_A672AppPrmMemPrmChild ;
		private string[] P00J821_A671AppPrmMemPrmParent ;
		private int[] P00J822_A1RepId ;
		private long[] P00J822_A2RoleId ;
		private long[] P00J822_A131AppId ;
		private string[] P00J822_A889RoleAppPrmToken ;
		private string[] P00J822_A596AppPrmGUID ;
		private int[] P00J823_A1RepId ;
		private DateTime[] P00J823_A439UserRepCreDate ;
		private bool[] P00J823_n439UserRepCreDate ;
		private string[] P00J823_A40UserName ;
		private string[] P00J823_A286UserGUID ;
		private int[] P00J823_A779UserRepQstUserId ;
		private bool[] P00J823_n779UserRepQstUserId ;
		private string[] P00J823_A510CountryId ;
		private bool[] P00J823_n510CountryId ;
		private long[] P00J824_A78UserMemRoleRoleId ;
		private int[] P00J824_A1RepId ;
		private string[] P00J824_A286UserGUID ;
		private string[] P00J824_A952UserMemRoleCreUser ;
		private bool[] P00J824_n952UserMemRoleCreUser ;
		private long[] P00J825_A494UserMemAppRoleRoleId ;
		private long[] P00J825_A493UserMemAppRoleAppId ;
		private int[] P00J825_A1RepId ;
		private string[] P00J825_A286UserGUID ;
		private long[] P00J826_A131AppId ;
		private string[] P00J826_A286UserGUID ;
		private int[] P00J826_A1RepId ;
		private string[] P00J826_A1005UserAppPrmToken ;
		private string[] P00J826_A596AppPrmGUID ;
		private int[] P00J827_A1RepId ;
		private long[] P00J827_A2RoleId ;
		private int[] P00J828_A1RepId ;
		private long[] P00J828_A19RoleMemRoleChild ;
		private long[] P00J828_A18RoleMemRoleParent ;
		private string[] P00J829_A510CountryId ;
		private bool[] P00J829_n510CountryId ;
		private int[] P00J830_A1RepId ;
		private string[] P00J830_A1103EveSusId ;
		private GxSimpleCollection<string> AV78CustomRoleList ;
		private GxSimpleCollection<string> AV31charCollection ;
		private GxSimpleCollection<string> AV13AppGUIDCollection ;
		/// <summary>
		/// Country ids gathered from repository countries and exported users. They limit the
		/// Countries.json export.
		/// </summary>
		private GxSimpleCollection<string> AV34CountryIdCollection ;
		private GXBaseCollection<SdtErrorSDT> AV37Errors ;
		private SdtAppEnvironment AV11AppEnvironment ;
		private SdtApplication AV16Application ;
		private SdtAppMenu AV17AppMenu ;
		private SdtAppMenuOption AV19AppMenuOption ;
		private SdtAppPermission AV20AppPermission ;
		private SdtAppPrmMemPrm AV21AppPrmMemPrm ;
		private SdtAppPrmTokenType AV22AppPrmTokenType ;
		private SdtAppRole AV23AppRole ;
		private SdtDP_AuditoryActionSDT AV25AuditoryActionSDT ;
		private SdtDP_AuditoryActionSDT_Item AV26AuditoryActionSDTLngItem ;
		private SdtAuthenticationType AV27AuthenticationType ;
		private SdtBrowser AV28Browser ;
		private SdtCountry AV32Country ;
		private SdtOperatingSystem AV50OperatingSystem ;
		private SdtRepository AV54Repository ;
		private SdtRepositoryConnection AV55RepositoryConnection ;
		private SdtRepositoryCountry AV56RepositoryCountry ;
		private SdtRepositoryQuestionUser AV58RepositoryQuestionUser ;
		private SdtRole AV59Role ;
		private SdtRoleAppPrm AV60RoleAppPrm ;
		private SdtRoleMemRole AV63RoleMemRole ;
		private SdtSecurityPolicy AV64SecurityPolicy ;
		private SdtSysPar AV68SysPar ;
		private SdtUser AV70User ;
		private SdtUserAppPrm AV71UserAppPrm ;
		private SdtUserMemAppRole AV73UserMemAppRole ;
		private SdtUserMemRole AV74UserMemRole ;
		private SdtUserRepository AV75UserRepository ;
		private SdtEventSuscription AV91EventSuscription ;
	}

}
