/*
 * Exports one repository's security data into a directory of JSON text files, one file per entity,
 * after logging in as an administrator. Main, executeCmdLine and execute all lead to
 * executePrivate, which runs a fixed sequence of cursors in pr_default. For most rows it loads the
 * matching business component, serializes it with "Mode":"UPD" rewritten to "Mode":"INS", and
 * passes the text to S111, which writes it as one record to the file named by AV39file_path. Early
 * sections fill shared state that later cursors receive through dynParam: the repository id
 * AV48RepId and the application, role and country id collections. S121 and S131 add ids to those
 * collections without duplicates, and a file error in S111 sets returnInSub, which makes
 * executePrivate call cleanup and stop.
 */
#pragma warning disable GX0100
#pragma warning disable GX0020
#pragma warning disable 162 
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace Jalnora.Security.API.Db2ISeries
{
    /// <summary>
    /// One instance performs one export. execute copies its eight arguments into fields, initialize
    /// builds the collections, business components and cursor provider, and executePrivate runs the
    /// sections, calling cleanup before every return. Most working state lives in fields, so S111,
    /// S121 and S131 read and write the same values executePrivate sets, such as AV39file_path,
    /// AV45json, AV32CountryId and AV58RoleId.
    /// </summary>
    public class dorvotor : GXProcedure
    {
        /// <summary>
        /// Command-line entry point. It strips \config: switches, maps the remaining arguments by
        /// position to execute's eight parameters, and returns 0 when execute comes back normally
        /// or 1 when it throws.
        /// </summary>
        public static int Main(string[] args)
        {
            try
            {
                // Arguments that start with \config: are removed from the list so they never shift
                // the positional arguments. All other arguments keep their relative order.
                var	ProcArgs = new System.Collections.ArrayList();
                foreach (string arg in args) {
                    if (arg.StartsWith("\\config:")) {
                        GeneXus.Configuration.Config.ConfigFileName = arg.Substring(8);
                    } else {
                        ProcArgs.Add(arg);
                    }
                }
                args = (string[]) ProcArgs.ToArray(typeof(string));
                // Each text argument falls back to an empty string when it is absent. For example,
                // with three arguments, positions 3 to 7 all take their defaults.
                String AV76pAdminUser = (string)((0<args.Length) ? (object)(args[0]):((object)("" )));
                String AV77pAdminPass = (string)((1<args.Length) ? (object)(args[1]):((object)("" )));
                String AV66TargetDir = (string)((2<args.Length) ? (object)(args[2]):((object)("" )));
                // The two flags are parsed from their text with BooleanUtil.Val and are false when
                // the argument is missing.
                bool AV38ExportUser =  ((3<args.Length) ? BooleanUtil.Val((string)(args[3])):false);
                bool AV37ExportRoles =  ((4<args.Length) ? BooleanUtil.Val((string)(args[4])):false);
                String AV54RepositoryId = (string)((5<args.Length) ? (object)(args[5]):((object)("" )));
                String AV23AppsList = (string)((6<args.Length) ? (object)(args[6]):((object)("" )));
                String AV84pCustomRoleListJson = (string)((7<args.Length) ? (object)(args[7]):((object)("" )));
                // Uses the parameterless constructor, which creates its own context and sets
                // IsMain, so cleanup also closes the connections that context opened.
                new dorvotor().execute(AV76pAdminUser, AV77pAdminPass, AV66TargetDir, AV38ExportUser, AV37ExportRoles, AV54RepositoryId, AV23AppsList, AV84pCustomRoleListJson);
                return 0;
            }
            catch ( Exception e )
            {
                // Any exception that escapes the export is written to the event log under a fixed
                // source text and printed to the console, and Main then returns 1.
                GeneXus.Utils.GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
                System.Console.WriteLine( e.ToString() );
                return 1;
            }
        }

        /// <summary>
        /// Uses the same positional mapping and defaults as Main but does not handle \config:
        /// switches. It runs on this instance's existing context instead of constructing a new one.
        /// </summary>
        public void executeCmdLine( String[] args)
        {
            String AV76pAdminUser = (string)((0<args.Length) ? (object)(args[0]):((object)("" )));
            String AV77pAdminPass = (string)((1<args.Length) ? (object)(args[1]):((object)("" )));
            String AV66TargetDir = (string)((2<args.Length) ? (object)(args[2]):((object)("" )));
            bool AV38ExportUser =  ((3<args.Length) ? BooleanUtil.Val((string)(args[3])):false);
            bool AV37ExportRoles =  ((4<args.Length) ? BooleanUtil.Val((string)(args[4])):false);
            String AV54RepositoryId = (string)((5<args.Length) ? (object)(args[5]):((object)("" )));
            String AV23AppsList = (string)((6<args.Length) ? (object)(args[6]):((object)("" )));
            String AV84pCustomRoleListJson = (string)((7<args.Length) ? (object)(args[7]):((object)("" )));
            execute(AV76pAdminUser, AV77pAdminPass, AV66TargetDir, AV38ExportUser, AV37ExportRoles, AV54RepositoryId, AV23AppsList, AV84pCustomRoleListJson);
         }

        /// <summary>
        /// Runs the export inside a caller's context. The GAM and Default data stores come from
        /// that context and IsMain is false, so cleanup leaves the caller's connections open.
        /// </summary>
        public dorvotor( IGxContext context )
        {
            this.context = context;
            IsMain = false;
            dsGAM = context.GetDataStore("GAM");
            dsDefault = context.GetDataStore("Default");
        }

        /// <summary>
        /// Standalone construction. It creates a fresh GxContext and loads its data stores before
        /// fetching GAM and Default from it. It then sets IsMain, so cleanup closes the connections
        /// this context opened.
        /// </summary>
        public dorvotor( )
        {
            context = new GxContext( );
            GeneXus.Data.NTier.DataStoreUtil.LoadDataStores(context);
            dsGAM = context.GetDataStore("GAM");
            dsDefault = context.GetDataStore("Default");
            IsMain = true;
            context.SetDefaultTheme("Modern");
         }

        /// <summary>
        /// Has no body; cursors and connections are handled by cleanup at the end of
        /// executePrivate.
        /// </summary>
        public void release( )
        {
        }

        /// <summary>
        /// Stores the arguments in fields first, because executePrivate and its subroutines read
        /// them from there. It then calls initialize, so the collections, business components and
        /// pr_default exist before any cursor opens. These calls must stay in this order.
        /// </summary>
        public void execute( string aP0_pAdminUser ,
                             string aP1_pAdminPass ,
                             string aP2_TargetDir ,
                             bool aP3_ExportUser ,
                             bool aP4_ExportRoles ,
                             string aP5_RepositoryId ,
                             string aP6_AppsList ,
                             string aP7_pCustomRoleListJson )
        {
            this.AV76pAdminUser = aP0_pAdminUser;
            this.AV77pAdminPass = aP1_pAdminPass;
            this.AV66TargetDir = aP2_TargetDir;
            this.AV38ExportUser = aP3_ExportUser;
            this.AV37ExportRoles = aP4_ExportRoles;
            this.AV54RepositoryId = aP5_RepositoryId;
            this.AV23AppsList = aP6_AppsList;
            this.AV84pCustomRoleListJson = aP7_pCustomRoleListJson;
            initialize();
            executePrivate();
         }

      /// <summary>
      /// Logs in, works out the custom role list and the application GUID list, then exports in a
      /// fixed order. The order is SysPar, Browser, AuditoryAction, OperatingSystem, the repository
      /// and its connections, countries, authentication types and policies, applications and their
      /// children, users with their memberships, roles, role memberships and finally countries. Ids
      /// gathered in early sections are passed to later dynParam calls, so a section moved ahead of
      /// the one that fills its collection receives less.
      /// </summary>
      protected void executePrivate( )
      {
         // Decodes %20 in three steps: a doubled %20 is parked as a placeholder, single %20
         // becomes a space, and the placeholder turns back into a literal %20. For example,
         // a%20b%20%20c becomes "a b%20c", and %20%20%20 becomes "%20 ".
         AV9AdminUser = StringUtil.StringReplace( StringUtil.StringReplace( StringUtil.StringReplace( AV76pAdminUser, "%20%20", "__#|#__#|#__#|#__"), "%20", " "), "__#|#__#|#__#|#__", "%20");
         // The password is decoded the same way, so a password that contains a literal %20 must be
         // passed with it doubled.
         AV73AdminPass = StringUtil.StringReplace( StringUtil.StringReplace( StringUtil.StringReplace( AV77pAdminPass, "%20%20", "__#|#__#|#__#|#__"), "%20", " "), "__#|#__#|#__#|#__", "%20");
         // Opens an administrator session with the decoded credentials. AV75isOK and AV74Errors
         // are output parameters and are checked right below.
         new gamconnectasadministrator(context ).execute( AV9AdminUser, AV73AdminPass, out  AV75isOK, out  AV74Errors) ;
         if ( ! AV75isOK )
         {
            // On a rejected login the error collection is printed as JSON, followed by the >>>
            // Error marker, and the run stops before any file is written.
            context.StatusMessage( AV74Errors.ToJSonString(false));
            context.StatusMessage( ">>> Error");
            cleanup();
            if (true) return;
         }
         // The custom role list applies only when roles are not exported wholesale and a non-blank
         // list was passed. If ExportRoles is true, or the argument is empty or whitespace, the
         // branch is skipped and AV59RoleIdCollection stays empty at this point.
         if ( ( AV37ExportRoles ) || String.IsNullOrEmpty(StringUtil.RTrim( AV84pCustomRoleListJson)) )
         {
            AV80IsUsingCustomRoleList = false;
         }
         else
         {
            // The role list gets the same %20 decoding as the credentials, and the resulting JSON
            // is parsed into a string collection of role GUIDs.
            AV79CustomRoleListJson = StringUtil.StringReplace( StringUtil.StringReplace( StringUtil.StringReplace( AV84pCustomRoleListJson, "%20%20", "__#|#__#|#__#|#__"), "%20", " "), "__#|#__#|#__#|#__", "%20");
            AV78CustomRoleList.FromJSonString(AV79CustomRoleListJson);
            /* Using cursor P00BS2 */
            pr_default.execute(0, new Object[] {AV54RepositoryId});
            while ( (pr_default.getStatus(0) != 101) )
            {
               A285RepGUID = P00BS2_A285RepGUID[0];
               A1RepId = P00BS2_A1RepId[0];
               AV48RepId = A1RepId;
               pr_default.readNext(0);
            }
            pr_default.close(0);
            AV89GXV1 = 1;
            // Walks the parsed GUIDs with a counter that starts at 1 and runs up to Count,
            // matching the 1-based GetString indexing.
            while ( AV89GXV1 <= AV78CustomRoleList.Count )
            {
               AV82RoleGUID = AV78CustomRoleList.GetString(AV89GXV1);
               // The collection is cleared for each GUID, so a GUID with no matching role adds
               // nothing. When rows are found, the hierarchy call assigns the field through its
               // out parameter, so only the last row's result is kept for this GUID.
               AV83TmpRoleIdCollection.Clear();
               /* Using cursor P00BS3 */
               pr_default.execute(1, new Object[] {AV82RoleGUID, AV48RepId});
               while ( (pr_default.getStatus(1) != 101) )
               {
                  A1RepId = P00BS3_A1RepId[0];
                  A13RoleGUID = P00BS3_A13RoleGUID[0];
                  A2RoleId = P00BS3_A2RoleId[0];
                  new dp_getlistofrolehierarchy(context ).execute(  AV48RepId,  A2RoleId, out  AV83TmpRoleIdCollection) ;
                  pr_default.readNext(1);
               }
               pr_default.close(1);
               AV91GXV2 = 1;
               // Each id from the hierarchy result goes through S131, which appends it to
               // AV59RoleIdCollection only when it is absent. For example, results [4, 7] and then
               // [7, 9] leave [4, 7, 9].
               while ( AV91GXV2 <= AV83TmpRoleIdCollection.Count )
               {
                  // The numeric item is cast to long because S131 compares and stores AV58RoleId
                  // as long.
                  AV58RoleId = (long)(AV83TmpRoleIdCollection.GetNumeric((int)(AV91GXV2)));
                  /* Execute user subroutine: S131 */
                  S131 ();
                  if ( returnInSub )
                  {
                     cleanup();
                     if (true) return;
                  }
                  AV91GXV2 = (int)(AV91GXV2+1);
               }
               AV89GXV1 = (int)(AV89GXV1+1);
            }
            AV80IsUsingCustomRoleList = true;
         }
         // Every serialized record passes through a plain text replacement of "Mode":"UPD" with
         // "Mode":"INS". The match is exact, so other spacing or casing in the JSON is not
         // rewritten.
         AV50REPLACE_MODE_OLD_STR = "\"Mode\":\"UPD\"";
         AV49REPLACE_MODE_NEW_STR = "\"Mode\":\"INS\"";
         // The {0} in this template is replaced with StringReplace for the start and end banners.
         // AV64SUBITEM_MSG and AV36EXPORT_RESULT_MSG frame the count lines, for example "  * 3
         // record(s) exported from Table Browser".
         AV63STATUS_MSG = "============ {0} ============";
         AV64SUBITEM_MSG = "  * ";
         AV36EXPORT_RESULT_MSG = " record(s) exported from Table ";
         // Splits the comma-separated application GUID list and keeps only entries that are not
         // blank after RTrim. For example, "A,,B, " yields A and B.
         AV30charCollection = GeneXus.Utils.GxRegex.Split( AV23AppsList, ",");
         AV92GXV3 = 1;
         while ( AV92GXV3 <= AV30charCollection.Count )
         {
            AV28char = AV30charCollection.GetString(AV92GXV3);
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV28char)) )
            {
               // The entry is stored as split, spaces included; only the blank test trims it. The
               // collection is later handed to the Applications cursor's dynParam.
               AV12AppGUIDCollection.Add((string)(AV28char), 0);
            }
            AV92GXV3 = (int)(AV92GXV3+1);
         }
         // Appends a backslash when the last character (position Len, length 1) is not one, so
         // file names can be concatenated directly. For example, C:\exp becomes C:\exp\, while
         // C:\exp\ is left unchanged.
         AV34DirPath = AV66TargetDir;
         if ( StringUtil.StrCmp(StringUtil.Substring( AV34DirPath, StringUtil.Len( AV34DirPath), 1), "\\") != 0 )
         {
            AV34DirPath += "\\";
         }
         context.StatusMessage( "Parameters OK.");
         AV62Start = DateTimeUtil.Now( context);
         context.StatusMessage( StringUtil.StringReplace( AV63STATUS_MSG, "{0}", "Export of data started"));
         // Each section sets AV39file_path, zeroes AV42ind and resets its GXLvl flag before
         // opening its cursor. S111 writes to AV34DirPath+AV39file_path, and the count line
         // reports AV42ind.
         AV39file_path = "SysPars.json";
         AV42ind = 0;
         AV93GXLvl67 = 0;
         /* Using cursor P00BS4 */
         pr_default.execute(2);
         while ( (pr_default.getStatus(2) != 101) )
         {
            A37SysParVal = P00BS4_A37SysParVal[0];
            A36SysParId = P00BS4_A36SysParId[0];
            // Marks that this loop read at least one row. After the loop, a value of 0 selects the
            // empty-record write.
            AV93GXLvl67 = 1;
            AV65SysPar.Load(A36SysParId);
            // The Mode replacement is applied to the whole serialized text, nested items included.
            AV45json = StringUtil.StringReplace( ((GxUserType)(AV65SysPar)).ToJSonString(true), AV50REPLACE_MODE_OLD_STR, AV49REPLACE_MODE_NEW_STR);
            /* Execute user subroutine: S111 */
            S111 ();
            // S111 signals file errors through returnInSub. Cursor 2 is closed here before cleanup
            // because the loop is being left midway.
            if ( returnInSub )
            {
               pr_default.close(2);
               cleanup();
               if (true) return;
            }
            AV42ind = (short)(AV42ind+1);
            pr_default.readNext(2);
         }
         pr_default.close(2);
         // With no rows, S111 is still called with an empty AV45json, so SysPars.json is opened
         // and written instead of being skipped. Every section ends with this same fallback.
         if ( AV93GXLvl67 == 0 )
         {
            AV45json = "";
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         // The count line uses AV42ind, which grows by one per written record. For example, two
         // SysPar rows print "  * 2 record(s) exported from Table SysPar".
         context.StatusMessage( "SysPar export OK.");
         context.StatusMessage( AV64SUBITEM_MSG+AV42ind+AV36EXPORT_RESULT_MSG+"SysPar");
         // Cursor 3 has no parameters, and each Browser is loaded by A85BrwId.
         AV39file_path = "Browsers.json";
         AV42ind = 0;
         AV94GXLvl82 = 0;
         /* Using cursor P00BS5 */
         pr_default.execute(3);
         while ( (pr_default.getStatus(3) != 101) )
         {
            A130BrwDsc = P00BS5_A130BrwDsc[0];
            n130BrwDsc = P00BS5_n130BrwDsc[0];
            A85BrwId = P00BS5_A85BrwId[0];
            AV94GXLvl82 = 1;
            AV27Browser.Load(A85BrwId);
            AV45json = StringUtil.StringReplace( ((GxUserType)(AV27Browser)).ToJSonString(true), AV50REPLACE_MODE_OLD_STR, AV49REPLACE_MODE_NEW_STR);
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               pr_default.close(3);
               cleanup();
               if (true) return;
            }
            AV42ind = (short)(AV42ind+1);
            pr_default.readNext(3);
         }
         pr_default.close(3);
         if ( AV94GXLvl82 == 0 )
         {
            AV45json = "";
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         context.StatusMessage( "Browser export OK.");
         context.StatusMessage( AV64SUBITEM_MSG+AV42ind+AV36EXPORT_RESULT_MSG+"Browser");
         // This record is not loaded through a business component. A SdtDP_AuditoryActionSDT is
         // built from the cursor row plus a nested cursor of language texts.
         AV39file_path = "AuditoryActions.json";
         AV42ind = 0;
         AV95GXLvl97 = 0;
         /* Using cursor P00BS6 */
         pr_default.execute(4);
         while ( (pr_default.getStatus(4) != 101) )
         {
            A645AudActId = P00BS6_A645AudActId[0];
            A646AudActDsc = P00BS6_A646AudActDsc[0];
            AV95GXLvl97 = 1;
            // A new instance is created per action, so language items from the previous action's
            // Lng list do not carry over.
            AV24AuditoryActionSDT = new SdtDP_AuditoryActionSDT(context);
            AV24AuditoryActionSDT.gxTpr_Audactdsc = A646AudActDsc;
            AV24AuditoryActionSDT.gxTpr_Audactid = A645AudActId;
            /* Using cursor P00BS7 */
            pr_default.execute(5, new Object[] {A645AudActId});
            while ( (pr_default.getStatus(5) != 101) )
            {
               A694AudActDscLng = P00BS7_A694AudActDscLng[0];
               A693AudActLngId = P00BS7_A693AudActLngId[0];
               AV25AuditoryActionSDTLngItem = new SdtDP_AuditoryActionSDT_Item(context);
               AV25AuditoryActionSDTLngItem.gxTpr_Audactdsclng = A694AudActDscLng;
               AV25AuditoryActionSDTLngItem.gxTpr_Audactlngid = A693AudActLngId;
               AV24AuditoryActionSDT.gxTpr_Lng.Add(AV25AuditoryActionSDTLngItem, 0);
               pr_default.readNext(5);
            }
            pr_default.close(5);
            // Serialized with ToJSonString(false), whereas the business-component sections pass
            // true.
            AV45json = StringUtil.StringReplace( ((GxUserType)(AV24AuditoryActionSDT)).ToJSonString(false), AV50REPLACE_MODE_OLD_STR, AV49REPLACE_MODE_NEW_STR);
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               pr_default.close(4);
               cleanup();
               if (true) return;
            }
            AV42ind = (short)(AV42ind+1);
            pr_default.readNext(4);
         }
         pr_default.close(4);
         if ( AV95GXLvl97 == 0 )
         {
            AV45json = "";
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         context.StatusMessage( "AuditoryAction export OK.");
         context.StatusMessage( AV64SUBITEM_MSG+AV42ind+AV36EXPORT_RESULT_MSG+"AuditoryAction");
         // Cursor 6 has no parameters, and each OperatingSystem is loaded by A86OpeSysId.
         AV39file_path = "OperatingSystems.json";
         AV42ind = 0;
         AV97GXLvl119 = 0;
         /* Using cursor P00BS8 */
         pr_default.execute(6);
         while ( (pr_default.getStatus(6) != 101) )
         {
            A935OpeSysCreDate = P00BS8_A935OpeSysCreDate[0];
            n935OpeSysCreDate = P00BS8_n935OpeSysCreDate[0];
            A86OpeSysId = P00BS8_A86OpeSysId[0];
            AV97GXLvl119 = 1;
            AV47OperatingSystem.Load(A86OpeSysId);
            AV45json = StringUtil.StringReplace( ((GxUserType)(AV47OperatingSystem)).ToJSonString(true), AV50REPLACE_MODE_OLD_STR, AV49REPLACE_MODE_NEW_STR);
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               pr_default.close(6);
               cleanup();
               if (true) return;
            }
            AV42ind = (short)(AV42ind+1);
            pr_default.readNext(6);
         }
         pr_default.close(6);
         if ( AV97GXLvl119 == 0 )
         {
            AV45json = "";
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         context.StatusMessage( "OperatingSystem export OK.");
         context.StatusMessage( AV64SUBITEM_MSG+AV42ind+AV36EXPORT_RESULT_MSG+"OperatingSystem");
         // This section sets AV48RepId, the repository id that every later repository-scoped
         // cursor is executed with.
         AV39file_path = "Repositories.json";
         AV42ind = 0;
         AV98GXLvl136 = 0;
         /* Using cursor P00BS9 */
         pr_default.execute(7, new Object[] {AV54RepositoryId});
         while ( (pr_default.getStatus(7) != 101) )
         {
            A285RepGUID = P00BS9_A285RepGUID[0];
            A1RepId = P00BS9_A1RepId[0];
            A367RepDefRoleId = P00BS9_A367RepDefRoleId[0];
            n367RepDefRoleId = P00BS9_n367RepDefRoleId[0];
            A1044RepAnoUserSDRoleId = P00BS9_A1044RepAnoUserSDRoleId[0];
            n1044RepAnoUserSDRoleId = P00BS9_n1044RepAnoUserSDRoleId[0];
            AV98GXLvl136 = 1;
            AV48RepId = A1RepId;
            AV51Repository.Load(A1RepId);
            ((System.Collections.ArrayList)(AV51Repository.gxTpr_Num)).Clear();
            AV45json = StringUtil.StringReplace( ((GxUserType)(AV51Repository)).ToJSonString(true), AV50REPLACE_MODE_OLD_STR, AV49REPLACE_MODE_NEW_STR);
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               pr_default.close(7);
               cleanup();
               if (true) return;
            }
            // The repository's A367RepDefRoleId and A1044RepAnoUserSDRoleId are added to
            // AV59RoleIdCollection through S131. This puts them in the collection passed to the
            // role-related dynParam calls even when no custom list was given.
            AV58RoleId = (long)(A367RepDefRoleId);
            /* Execute user subroutine: S131 */
            S131 ();
            if ( returnInSub )
            {
               pr_default.close(7);
               cleanup();
               if (true) return;
            }
            AV58RoleId = (long)(A1044RepAnoUserSDRoleId);
            /* Execute user subroutine: S131 */
            S131 ();
            if ( returnInSub )
            {
               pr_default.close(7);
               cleanup();
               if (true) return;
            }
            AV42ind = (short)(AV42ind+1);
            pr_default.readNext(7);
         }
         pr_default.close(7);
         if ( AV98GXLvl136 == 0 )
         {
            // When no repository matches AV54RepositoryId, a message naming that GUID is printed
            // and an empty record is written. The run then continues with AV48RepId as it stood
            // before this section.
            context.StatusMessage( "No se encontro un repositorio con guid "+AV54RepositoryId);
            AV45json = "";
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         context.StatusMessage( "Repository export OK.");
         context.StatusMessage( AV64SUBITEM_MSG+AV42ind+AV36EXPORT_RESULT_MSG+"Repository");
         // Cursor 8 and the later repository sections receive AV48RepId. Each connection is loaded
         // by repository id and A261RepConName.
         AV39file_path = "RepositoryConnections.json";
         AV42ind = 0;
         AV99GXLvl158 = 0;
         /* Using cursor P00BS10 */
         pr_default.execute(8, new Object[] {AV48RepId});
         while ( (pr_default.getStatus(8) != 101) )
         {
            A1RepId = P00BS10_A1RepId[0];
            A776RepConLng = P00BS10_A776RepConLng[0];
            A261RepConName = P00BS10_A261RepConName[0];
            AV99GXLvl158 = 1;
            AV52RepositoryConnection.Load(A1RepId, A261RepConName);
            AV45json = StringUtil.StringReplace( ((GxUserType)(AV52RepositoryConnection)).ToJSonString(true), AV50REPLACE_MODE_OLD_STR, AV49REPLACE_MODE_NEW_STR);
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               pr_default.close(8);
               cleanup();
               if (true) return;
            }
            AV42ind = (short)(AV42ind+1);
            pr_default.readNext(8);
         }
         pr_default.close(8);
         if ( AV99GXLvl158 == 0 )
         {
            AV45json = "";
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         context.StatusMessage( "RepositoryConnection export OK.");
         context.StatusMessage( AV64SUBITEM_MSG+AV42ind+AV36EXPORT_RESULT_MSG+"RepositoryConnection");
         AV39file_path = "RepositoryCountries.json";
         AV42ind = 0;
         AV100GXLvl174 = 0;
         /* Using cursor P00BS11 */
         pr_default.execute(9, new Object[] {AV48RepId});
         while ( (pr_default.getStatus(9) != 101) )
         {
            A1RepId = P00BS11_A1RepId[0];
            A781RepCountryCreDate = P00BS11_A781RepCountryCreDate[0];
            n781RepCountryCreDate = P00BS11_n781RepCountryCreDate[0];
            A510CountryId = P00BS11_A510CountryId[0];
            n510CountryId = P00BS11_n510CountryId[0];
            AV100GXLvl174 = 1;
            AV53RepositoryCountry.Load(A1RepId, A510CountryId);
            AV45json = StringUtil.StringReplace( ((GxUserType)(AV53RepositoryCountry)).ToJSonString(true), AV50REPLACE_MODE_OLD_STR, AV49REPLACE_MODE_NEW_STR);
            // Collects the country id for the Countries export that runs last.
            AV33CountryIdCollection.Add((string)(A510CountryId), 0);
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               pr_default.close(9);
               cleanup();
               if (true) return;
            }
            // S121 receives the id collected just above. It compares it with the collection and
            // appends it only when no equal entry exists.
            AV32CountryId = A510CountryId;
            /* Execute user subroutine: S121 */
            S121 ();
            if ( returnInSub )
            {
               pr_default.close(9);
               cleanup();
               if (true) return;
            }
            AV42ind = (short)(AV42ind+1);
            pr_default.readNext(9);
         }
         pr_default.close(9);
         if ( AV100GXLvl174 == 0 )
         {
            AV45json = "";
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         context.StatusMessage( "RepositoryCountry export OK.");
         context.StatusMessage( AV64SUBITEM_MSG+AV42ind+AV36EXPORT_RESULT_MSG+"RepositoryCountry");
         // Cursor 10 runs with AV48RepId. Each AuthenticationType is loaded by repository id and
         // A344AutTypeName.
         AV39file_path = "AuthenticationTypes.json";
         AV42ind = 0;
         AV101GXLvl193 = 0;
         /* Using cursor P00BS12 */
         pr_default.execute(10, new Object[] {AV48RepId});
         while ( (pr_default.getStatus(10) != 101) )
         {
            A1RepId = P00BS12_A1RepId[0];
            A272AutTypeFunc = P00BS12_A272AutTypeFunc[0];
            A344AutTypeName = P00BS12_A344AutTypeName[0];
            AV101GXLvl193 = 1;
            AV26AuthenticationType.Load(A1RepId, A344AutTypeName);
            AV45json = StringUtil.StringReplace( ((GxUserType)(AV26AuthenticationType)).ToJSonString(true), AV50REPLACE_MODE_OLD_STR, AV49REPLACE_MODE_NEW_STR);
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               pr_default.close(10);
               cleanup();
               if (true) return;
            }
            AV42ind = (short)(AV42ind+1);
            pr_default.readNext(10);
         }
         pr_default.close(10);
         if ( AV101GXLvl193 == 0 )
         {
            AV45json = "";
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         context.StatusMessage( "AuthenticationType export OK.");
         context.StatusMessage( AV64SUBITEM_MSG+AV42ind+AV36EXPORT_RESULT_MSG+"AuthenticationType");
         // Cursor 11 runs with AV48RepId. Each SecurityPolicy is loaded by repository id and
         // A16SecPolId.
         AV39file_path = "SecurityPolicies.json";
         AV42ind = 0;
         AV102GXLvl209 = 0;
         /* Using cursor P00BS13 */
         pr_default.execute(11, new Object[] {AV48RepId});
         while ( (pr_default.getStatus(11) != 101) )
         {
            A1RepId = P00BS13_A1RepId[0];
            A16SecPolId = P00BS13_A16SecPolId[0];
            AV102GXLvl209 = 1;
            AV61SecurityPolicy.Load(A1RepId, A16SecPolId);
            AV45json = StringUtil.StringReplace( ((GxUserType)(AV61SecurityPolicy)).ToJSonString(true), AV50REPLACE_MODE_OLD_STR, AV49REPLACE_MODE_NEW_STR);
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               pr_default.close(11);
               cleanup();
               if (true) return;
            }
            AV42ind = (short)(AV42ind+1);
            pr_default.readNext(11);
         }
         pr_default.close(11);
         if ( AV102GXLvl209 == 0 )
         {
            AV45json = "";
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         context.StatusMessage( "SecurityPolicy export OK.");
         context.StatusMessage( AV64SUBITEM_MSG+AV42ind+AV36EXPORT_RESULT_MSG+"SecurityPolicy");
         AV39file_path = "Applications.json";
         AV42ind = 0;
         AV103GXLvl226 = 0;
         // dynParam hands cursor 12 the pairs A311AppGUID/AV12AppGUIDCollection and
         // A1RepId/AV48RepId, with the integer array its definition in dorvotor__default takes. It
         // must be called before execute on the same cursor number.
         pr_default.dynParam(12, new Object[]{ new Object[]{
                                              A311AppGUID ,
                                              AV12AppGUIDCollection ,
                                              A1RepId ,
                                              AV48RepId } ,
                                              new int[]{
                                              7, 3, 3
                                              }
         });
         /* Using cursor P00BS14 */
         pr_default.execute(12, new Object[] {AV48RepId});
         while ( (pr_default.getStatus(12) != 101) )
         {
            A1RepId = P00BS14_A1RepId[0];
            A311AppGUID = P00BS14_A311AppGUID[0];
            A131AppId = P00BS14_A131AppId[0];
            AV103GXLvl226 = 1;
            // Every exported application id goes into AV14AppIdCollection. The application child
            // sections and the user membership and permission cursors later pass this collection
            // to dynParam.
            AV14AppIdCollection.Add((long)(A131AppId), 0);
            AV15Application.Load(A1RepId, A131AppId);
            ((System.Collections.ArrayList)(AV15Application.gxTpr_Num)).Clear();
            AV45json = StringUtil.StringReplace( ((GxUserType)(AV15Application)).ToJSonString(true), AV50REPLACE_MODE_OLD_STR, AV49REPLACE_MODE_NEW_STR);
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               pr_default.close(12);
               cleanup();
               if (true) return;
            }
            AV42ind = (short)(AV42ind+1);
            pr_default.readNext(12);
         }
         pr_default.close(12);
         if ( AV103GXLvl226 == 0 )
         {
            AV45json = "";
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         context.StatusMessage( "Application export OK.");
         context.StatusMessage( AV64SUBITEM_MSG+AV42ind+AV36EXPORT_RESULT_MSG+"Application");
         // Cursor 13 gets A131AppId with AV14AppIdCollection and the repository id. Each
         // environment is loaded by repository, application and A576AppEnvId.
         AV39file_path = "AppEnvironments.json";
         AV42ind = 0;
         AV104GXLvl245 = 0;
         pr_default.dynParam(13, new Object[]{ new Object[]{
                                              A131AppId ,
                                              AV14AppIdCollection ,
                                              A1RepId ,
                                              AV48RepId } ,
                                              new int[]{
                                              4, 3, 3
                                              }
         });
         /* Using cursor P00BS15 */
         pr_default.execute(13, new Object[] {AV48RepId});
         while ( (pr_default.getStatus(13) != 101) )
         {
            A1RepId = P00BS15_A1RepId[0];
            A131AppId = P00BS15_A131AppId[0];
            A582AppEnvSrvPgmPac = P00BS15_A582AppEnvSrvPgmPac[0];
            n582AppEnvSrvPgmPac = P00BS15_n582AppEnvSrvPgmPac[0];
            A576AppEnvId = P00BS15_A576AppEnvId[0];
            AV104GXLvl245 = 1;
            AV10AppEnvironment.Load(A1RepId, A131AppId, A576AppEnvId);
            AV45json = StringUtil.StringReplace( ((GxUserType)(AV10AppEnvironment)).ToJSonString(true), AV50REPLACE_MODE_OLD_STR, AV49REPLACE_MODE_NEW_STR);
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               pr_default.close(13);
               cleanup();
               if (true) return;
            }
            AV42ind = (short)(AV42ind+1);
            pr_default.readNext(13);
         }
         pr_default.close(13);
         if ( AV104GXLvl245 == 0 )
         {
            AV45json = "";
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         context.StatusMessage( "AppEnvironment export OK.");
         context.StatusMessage( AV64SUBITEM_MSG+AV42ind+AV36EXPORT_RESULT_MSG+"AppEnvironment");
         // Cursor 14 gets the application id collection and the repository id. Each token type is
         // loaded by repository, application and A880AppPrmTokenTypeGUID.
         AV39file_path = "AppPrmTokenTypes.json";
         AV42ind = 0;
         AV105GXLvl262 = 0;
         pr_default.dynParam(14, new Object[]{ new Object[]{
                                              A131AppId ,
                                              AV14AppIdCollection ,
                                              A1RepId ,
                                              AV48RepId } ,
                                              new int[]{
                                              4, 3, 3
                                              }
         });
         /* Using cursor P00BS16 */
         pr_default.execute(14, new Object[] {AV48RepId});
         while ( (pr_default.getStatus(14) != 101) )
         {
            A1RepId = P00BS16_A1RepId[0];
            A131AppId = P00BS16_A131AppId[0];
            A880AppPrmTokenTypeGUID = P00BS16_A880AppPrmTokenTypeGUID[0];
            AV105GXLvl262 = 1;
            AV21AppPrmTokenType.Load(A1RepId, A131AppId, A880AppPrmTokenTypeGUID);
            AV45json = StringUtil.StringReplace( ((GxUserType)(AV21AppPrmTokenType)).ToJSonString(true), AV50REPLACE_MODE_OLD_STR, AV49REPLACE_MODE_NEW_STR);
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               pr_default.close(14);
               cleanup();
               if (true) return;
            }
            AV42ind = (short)(AV42ind+1);
            pr_default.readNext(14);
         }
         pr_default.close(14);
         if ( AV105GXLvl262 == 0 )
         {
            AV45json = "";
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         context.StatusMessage( "AppPrmTokenType export OK.");
         context.StatusMessage( AV64SUBITEM_MSG+AV42ind+AV36EXPORT_RESULT_MSG+"AppPrmTokenType");
         AV39file_path = "AppRoles.json";
         AV42ind = 0;
         AV106GXLvl278 = 0;
         // Besides the application ids, dynParam for cursor 15 carries AV59RoleIdCollection and
         // AV37ExportRoles. The role collection must therefore be complete before this section
         // runs.
         pr_default.dynParam(15, new Object[]{ new Object[]{
                                              A487AppRoleAppId ,
                                              AV14AppIdCollection ,
                                              A488AppRoleRoleId ,
                                              AV59RoleIdCollection ,
                                              AV37ExportRoles ,
                                              A1RepId ,
                                              AV48RepId } ,
                                              new int[]{
                                              4, 4, 10, 3, 3
                                              }
         });
         /* Using cursor P00BS17 */
         pr_default.execute(15, new Object[] {AV48RepId});
         while ( (pr_default.getStatus(15) != 101) )
         {
            A1RepId = P00BS17_A1RepId[0];
            A488AppRoleRoleId = P00BS17_A488AppRoleRoleId[0];
            A487AppRoleAppId = P00BS17_A487AppRoleAppId[0];
            AV106GXLvl278 = 1;
            AV22AppRole.Load(A1RepId, A487AppRoleAppId, A488AppRoleRoleId);
            AV45json = StringUtil.StringReplace( ((GxUserType)(AV22AppRole)).ToJSonString(true), AV50REPLACE_MODE_OLD_STR, AV49REPLACE_MODE_NEW_STR);
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               pr_default.close(15);
               cleanup();
               if (true) return;
            }
            AV42ind = (short)(AV42ind+1);
            pr_default.readNext(15);
         }
         pr_default.close(15);
         if ( AV106GXLvl278 == 0 )
         {
            AV45json = "";
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         context.StatusMessage( "AppRole export OK.");
         context.StatusMessage( AV64SUBITEM_MSG+AV42ind+AV36EXPORT_RESULT_MSG+"AppRole");
         // AV39file_path is set inside the menu loop rather than here, because the nested option
         // export switches it to AppMenuOptions.json for every menu.
         AV42ind = 0;
         AV107GXLvl294 = 0;
         pr_default.dynParam(16, new Object[]{ new Object[]{
                                              A131AppId ,
                                              AV14AppIdCollection ,
                                              A1RepId ,
                                              AV48RepId } ,
                                              new int[]{
                                              4, 3, 3
                                              }
         });
         /* Using cursor P00BS18 */
         pr_default.execute(16, new Object[] {AV48RepId});
         while ( (pr_default.getStatus(16) != 101) )
         {
            A1RepId = P00BS18_A1RepId[0];
            A131AppId = P00BS18_A131AppId[0];
            A604AppMnuId = P00BS18_A604AppMnuId[0];
            AV107GXLvl294 = 1;
            // Each AppMenu is loaded by repository, application and A604AppMnuId from cursor 16.
            AV16AppMenu.Load(A1RepId, A131AppId, A604AppMnuId);
            AV45json = StringUtil.StringReplace( ((GxUserType)(AV16AppMenu)).ToJSonString(true), AV50REPLACE_MODE_OLD_STR, AV49REPLACE_MODE_NEW_STR);
            // Set back to AppMenus.json on every row, because the previous menu's option loop left
            // it pointing at AppMenuOptions.json.
            AV39file_path = "AppMenus.json";
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               pr_default.close(16);
               cleanup();
               if (true) return;
            }
            // Cursor 17 is executed once per menu with AV48RepId, the current A131AppId and this
            // menu id, cast to short.
            AV17AppMenuId = (short)(A604AppMnuId);
            AV39file_path = "AppMenuOptions.json";
            // AV44jind counts the options of this menu only and is reset for each menu, while
            // AV42ind keeps counting menus.
            AV44jind = 0;
            AV108GXLvl305 = 0;
            pr_default.dynParam(17, new Object[]{ new Object[]{
                                                 A131AppId ,
                                                 AV14AppIdCollection ,
                                                 AV48RepId ,
                                                 AV17AppMenuId ,
                                                 A1RepId ,
                                                 A604AppMnuId } ,
                                                 new int[]{
                                                 4, 3, 2, 3, 4
                                                 }
            });
            /* Using cursor P00BS19 */
            pr_default.execute(17, new Object[] {AV48RepId, A131AppId, AV17AppMenuId});
            while ( (pr_default.getStatus(17) != 101) )
            {
               A604AppMnuId = P00BS19_A604AppMnuId[0];
               A1RepId = P00BS19_A1RepId[0];
               A614AppMnuOptId = P00BS19_A614AppMnuOptId[0];
               AV108GXLvl305 = 1;
               AV18AppMenuOption.Load(A1RepId, A131AppId, A604AppMnuId, A614AppMnuOptId);
               AV45json = StringUtil.StringReplace( ((GxUserType)(AV18AppMenuOption)).ToJSonString(true), AV50REPLACE_MODE_OLD_STR, AV49REPLACE_MODE_NEW_STR);
               /* Execute user subroutine: S111 */
               S111 ();
               if ( returnInSub )
               {
                  pr_default.close(17);
                  cleanup();
                  if (true) return;
               }
               AV44jind = (short)(AV44jind+1);
               pr_default.readNext(17);
            }
            pr_default.close(17);
            // A menu without options still calls S111 with an empty record for
            // AppMenuOptions.json. On failure cursor 16 is the one closed, because cursor 17 is
            // already closed at that point.
            if ( AV108GXLvl305 == 0 )
            {
               AV45json = "";
               /* Execute user subroutine: S111 */
               S111 ();
               if ( returnInSub )
               {
                  pr_default.close(16);
                  cleanup();
                  if (true) return;
               }
            }
            // Options are reported per menu. For example, a menu with 3 options prints "  * 3
            // record(s) exported from Table AppMenuOption".
            context.StatusMessage( "      * AppMenuOption export OK.");
            context.StatusMessage( AV64SUBITEM_MSG+AV44jind+AV36EXPORT_RESULT_MSG+"AppMenuOption");
            AV42ind = (short)(AV42ind+1);
            pr_default.readNext(16);
         }
         pr_default.close(16);
         // With no menus at all, both AppMenus.json and AppMenuOptions.json get an empty record,
         // with AV39file_path switched between the two S111 calls.
         if ( AV107GXLvl294 == 0 )
         {
            AV39file_path = "AppMenus.json";
            AV45json = "";
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
            AV39file_path = "AppMenuOptions.json";
            AV45json = "";
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         context.StatusMessage( "AppMenu export OK.");
         context.StatusMessage( AV64SUBITEM_MSG+AV42ind+AV36EXPORT_RESULT_MSG+"AppMenu");
         AV39file_path = "AppPermissions.json";
         AV42ind = 0;
         AV109GXLvl334 = 0;
         // Cursor 18 gets the application id collection and the repository id. Each permission is
         // loaded by repository, application and A596AppPrmGUID.
         pr_default.dynParam(18, new Object[]{ new Object[]{
                                              A131AppId ,
                                              AV14AppIdCollection ,
                                              A1RepId ,
                                              AV48RepId } ,
                                              new int[]{
                                              4, 3, 3
                                              }
         });
         /* Using cursor P00BS20 */
         pr_default.execute(18, new Object[] {AV48RepId});
         while ( (pr_default.getStatus(18) != 101) )
         {
            A1RepId = P00BS20_A1RepId[0];
            A131AppId = P00BS20_A131AppId[0];
            A596AppPrmGUID = P00BS20_A596AppPrmGUID[0];
            AV109GXLvl334 = 1;
            AV19AppPermission.Load(A1RepId, A131AppId, A596AppPrmGUID);
            AV45json = StringUtil.StringReplace( ((GxUserType)(AV19AppPermission)).ToJSonString(true), AV50REPLACE_MODE_OLD_STR, AV49REPLACE_MODE_NEW_STR);
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               pr_default.close(18);
               cleanup();
               if (true) return;
            }
            AV42ind = (short)(AV42ind+1);
            pr_default.readNext(18);
         }
         pr_default.close(18);
         if ( AV109GXLvl334 == 0 )
         {
            AV45json = "";
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         context.StatusMessage( "AppPermission export OK.");
         context.StatusMessage( AV64SUBITEM_MSG+AV42ind+AV36EXPORT_RESULT_MSG+"AppPermission");
         AV39file_path = "AppPrmMemPrms.json";
         AV42ind = 0;
         AV110GXLvl350 = 0;
         // Cursor 19 gets the application id collection and the repository id. Each permission
         // membership is loaded by repository, application, parent and child keys.
         pr_default.dynParam(19, new Object[]{ new Object[]{
                                              A131AppId ,
                                              AV14AppIdCollection ,
                                              A1RepId ,
                                              AV48RepId } ,
                                              new int[]{
                                              4, 3, 3
                                              }
         });
         /* Using cursor P00BS21 */
         pr_default.execute(19, new Object[] {AV48RepId});
         while ( (pr_default.getStatus(19) != 101) )
         {
            A1RepId = P00BS21_A1RepId[0];
            A131AppId = P00BS21_A131AppId[0];
            A672AppPrmMemPrmChild = P00BS21_A672AppPrmMemPrmChild[0];
            A671AppPrmMemPrmParent = P00BS21_A671AppPrmMemPrmParent[0];
            AV110GXLvl350 = 1;
            AV20AppPrmMemPrm.Load(A1RepId, A131AppId, A671AppPrmMemPrmParent, A672AppPrmMemPrmChild);
            AV45json = StringUtil.StringReplace( ((GxUserType)(AV20AppPrmMemPrm)).ToJSonString(true), AV50REPLACE_MODE_OLD_STR, AV49REPLACE_MODE_NEW_STR);
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               pr_default.close(19);
               cleanup();
               if (true) return;
            }
            AV42ind = (short)(AV42ind+1);
            pr_default.readNext(19);
         }
         pr_default.close(19);
         if ( AV110GXLvl350 == 0 )
         {
            AV45json = "";
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         context.StatusMessage( "AppPrmMemPrm export OK.");
         context.StatusMessage( AV64SUBITEM_MSG+AV42ind+AV36EXPORT_RESULT_MSG+"AppPrmMemPrm");
         AV39file_path = "RoleAppPrms.json";
         AV42ind = 0;
         AV111GXLvl366 = 0;
         // Cursor 20 receives the application id collection, the role id collection and
         // AV37ExportRoles. Each RoleAppPrm is loaded by its five key values, token included.
         pr_default.dynParam(20, new Object[]{ new Object[]{
                                              A131AppId ,
                                              AV14AppIdCollection ,
                                              A2RoleId ,
                                              AV59RoleIdCollection ,
                                              AV37ExportRoles ,
                                              A1RepId ,
                                              AV48RepId } ,
                                              new int[]{
                                              4, 4, 10, 3, 3
                                              }
         });
         /* Using cursor P00BS22 */
         pr_default.execute(20, new Object[] {AV48RepId});
         while ( (pr_default.getStatus(20) != 101) )
         {
            A1RepId = P00BS22_A1RepId[0];
            A2RoleId = P00BS22_A2RoleId[0];
            A131AppId = P00BS22_A131AppId[0];
            A889RoleAppPrmToken = P00BS22_A889RoleAppPrmToken[0];
            A596AppPrmGUID = P00BS22_A596AppPrmGUID[0];
            AV111GXLvl366 = 1;
            AV57RoleAppPrm.Load(A1RepId, A2RoleId, A131AppId, A596AppPrmGUID, A889RoleAppPrmToken);
            AV45json = StringUtil.StringReplace( ((GxUserType)(AV57RoleAppPrm)).ToJSonString(true), AV50REPLACE_MODE_OLD_STR, AV49REPLACE_MODE_NEW_STR);
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               pr_default.close(20);
               cleanup();
               if (true) return;
            }
            AV42ind = (short)(AV42ind+1);
            pr_default.readNext(20);
         }
         pr_default.close(20);
         if ( AV111GXLvl366 == 0 )
         {
            AV45json = "";
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         context.StatusMessage( "RoleAppPrm export OK.");
         context.StatusMessage( AV64SUBITEM_MSG+AV42ind+AV36EXPORT_RESULT_MSG+"RoleAppPrm");
         // Here AV42ind counts exported users, not rows read. Skipped rows are not counted, and
         // the fallback after the loop tests AV42ind instead of a GXLvl flag.
         AV42ind = 0;
         /* Using cursor P00BS23 */
         pr_default.execute(21, new Object[] {AV48RepId});
         // Cursor 21 runs with AV48RepId. Each row gives a user's name, GUID, question-user id and
         // country for this repository.
         while ( (pr_default.getStatus(21) != 101) )
         {
            A1RepId = P00BS23_A1RepId[0];
            A439UserRepCreDate = P00BS23_A439UserRepCreDate[0];
            n439UserRepCreDate = P00BS23_n439UserRepCreDate[0];
            A40UserName = P00BS23_A40UserName[0];
            A286UserGUID = P00BS23_A286UserGUID[0];
            A779UserRepQstUserId = P00BS23_A779UserRepQstUserId[0];
            n779UserRepQstUserId = P00BS23_n779UserRepQstUserId[0];
            A510CountryId = P00BS23_A510CountryId[0];
            n510CountryId = P00BS23_n510CountryId[0];
            A40UserName = P00BS23_A40UserName[0];
            A510CountryId = P00BS23_A510CountryId[0];
            n510CountryId = P00BS23_n510CountryId[0];
            // A user is exported when ExportUser is true; otherwise only the row whose name equals
            // the decoded AV9AdminUser is exported. For example, with the flag false and admin
            // name "admin", only the "admin" row passes.
            if ( ( AV38ExportUser ) || ( StringUtil.StrCmp(AV9AdminUser, A40UserName) == 0 ) )
            {
               // Each exported user writes one record to Users.json, UserRepositories.json and
               // RepositoryQuestionUsers.json in that order, switching AV39file_path before each
               // S111 call.
               AV67User.Load(A286UserGUID);
               AV45json = StringUtil.StringReplace( ((GxUserType)(AV67User)).ToJSonString(true), AV50REPLACE_MODE_OLD_STR, AV49REPLACE_MODE_NEW_STR);
               AV39file_path = "Users.json";
               /* Execute user subroutine: S111 */
               S111 ();
               if ( returnInSub )
               {
                  pr_default.close(21);
                  cleanup();
                  if (true) return;
               }
               // UserRepository is loaded by the user's GUID and the repository id.
               AV72UserRepository.Load(A286UserGUID, A1RepId);
               AV45json = StringUtil.StringReplace( ((GxUserType)(AV72UserRepository)).ToJSonString(true), AV50REPLACE_MODE_OLD_STR, AV49REPLACE_MODE_NEW_STR);
               AV39file_path = "UserRepositories.json";
               /* Execute user subroutine: S111 */
               S111 ();
               if ( returnInSub )
               {
                  pr_default.close(21);
                  cleanup();
                  if (true) return;
               }
               // RepositoryQuestionUser is loaded by repository id and the A779UserRepQstUserId
               // read from the user's row.
               AV55RepositoryQuestionUser.Load(A1RepId, A779UserRepQstUserId);
               AV45json = StringUtil.StringReplace( ((GxUserType)(AV55RepositoryQuestionUser)).ToJSonString(true), AV50REPLACE_MODE_OLD_STR, AV49REPLACE_MODE_NEW_STR);
               AV39file_path = "RepositoryQuestionUsers.json";
               /* Execute user subroutine: S111 */
               S111 ();
               if ( returnInSub )
               {
                  pr_default.close(21);
                  cleanup();
                  if (true) return;
               }
               // AV69UserGUID holds the current user's GUID for the three nested membership
               // cursors. It is passed both to dynParam and to execute.
               AV69UserGUID = A286UserGUID;
               AV39file_path = "UserMemRoles.json";
               AV44jind = 0;
               AV113GXLvl414 = 0;
               // Cursor 22 gets AV59RoleIdCollection and AV37ExportRoles along with the user GUID
               // and repository id, so it sees the role list as built by the earlier sections.
               pr_default.dynParam(22, new Object[]{ new Object[]{
                                                    A78UserMemRoleRoleId ,
                                                    AV59RoleIdCollection ,
                                                    AV37ExportRoles ,
                                                    AV69UserGUID ,
                                                    AV48RepId ,
                                                    A286UserGUID ,
                                                    A1RepId } ,
                                                    new int[]{
                                                    4, 10, 7, 3, 7, 3
                                                    }
               });
               /* Using cursor P00BS24 */
               pr_default.execute(22, new Object[] {AV69UserGUID, AV48RepId});
               while ( (pr_default.getStatus(22) != 101) )
               {
                  A78UserMemRoleRoleId = P00BS24_A78UserMemRoleRoleId[0];
                  A1RepId = P00BS24_A1RepId[0];
                  A286UserGUID = P00BS24_A286UserGUID[0];
                  A952UserMemRoleCreUser = P00BS24_A952UserMemRoleCreUser[0];
                  n952UserMemRoleCreUser = P00BS24_n952UserMemRoleCreUser[0];
                  AV113GXLvl414 = 1;
                  // Each UserMemRole is loaded by user GUID, repository and A78UserMemRoleRoleId.
                  AV71UserMemRole.Load(A286UserGUID, A1RepId, A78UserMemRoleRoleId);
                  AV45json = StringUtil.StringReplace( ((GxUserType)(AV71UserMemRole)).ToJSonString(true), AV50REPLACE_MODE_OLD_STR, AV49REPLACE_MODE_NEW_STR);
                  /* Execute user subroutine: S111 */
                  S111 ();
                  if ( returnInSub )
                  {
                     pr_default.close(22);
                     cleanup();
                     if (true) return;
                  }
                  AV44jind = (short)(AV44jind+1);
                  pr_default.readNext(22);
               }
               pr_default.close(22);
               // A user without role memberships still writes an empty record to
               // UserMemRoles.json. On failure the outer cursor 21 is closed, because cursor 22 is
               // already closed.
               if ( AV113GXLvl414 == 0 )
               {
                  AV45json = "";
                  /* Execute user subroutine: S111 */
                  S111 ();
                  if ( returnInSub )
                  {
                     pr_default.close(21);
                     cleanup();
                     if (true) return;
                  }
               }
               context.StatusMessage( "UserMemRoles export OK.");
               context.StatusMessage( AV64SUBITEM_MSG+AV44jind+AV36EXPORT_RESULT_MSG+"UserMemRole");
               AV39file_path = "UserMemAppRoles.json";
               AV44jind = 0;
               AV114GXLvl433 = 0;
               // Cursor 23 combines the application id collection, the role id collection,
               // ExportRoles and the current user.
               pr_default.dynParam(23, new Object[]{ new Object[]{
                                                    A493UserMemAppRoleAppId ,
                                                    AV14AppIdCollection ,
                                                    A494UserMemAppRoleRoleId ,
                                                    AV59RoleIdCollection ,
                                                    AV37ExportRoles ,
                                                    AV69UserGUID ,
                                                    AV48RepId ,
                                                    A286UserGUID ,
                                                    A1RepId } ,
                                                    new int[]{
                                                    4, 4, 10, 7, 3, 7, 3
                                                    }
               });
               /* Using cursor P00BS25 */
               pr_default.execute(23, new Object[] {AV69UserGUID, AV48RepId});
               while ( (pr_default.getStatus(23) != 101) )
               {
                  A494UserMemAppRoleRoleId = P00BS25_A494UserMemAppRoleRoleId[0];
                  A493UserMemAppRoleAppId = P00BS25_A493UserMemAppRoleAppId[0];
                  A1RepId = P00BS25_A1RepId[0];
                  A286UserGUID = P00BS25_A286UserGUID[0];
                  AV114GXLvl433 = 1;
                  // Each UserMemAppRole is loaded by user GUID, repository, application id and
                  // role id.
                  AV70UserMemAppRole.Load(A286UserGUID, A1RepId, A493UserMemAppRoleAppId, A494UserMemAppRoleRoleId);
                  AV45json = StringUtil.StringReplace( ((GxUserType)(AV70UserMemAppRole)).ToJSonString(true), AV50REPLACE_MODE_OLD_STR, AV49REPLACE_MODE_NEW_STR);
                  /* Execute user subroutine: S111 */
                  S111 ();
                  if ( returnInSub )
                  {
                     pr_default.close(23);
                     cleanup();
                     if (true) return;
                  }
                  AV44jind = (short)(AV44jind+1);
                  pr_default.readNext(23);
               }
               pr_default.close(23);
               if ( AV114GXLvl433 == 0 )
               {
                  AV45json = "";
                  /* Execute user subroutine: S111 */
                  S111 ();
                  if ( returnInSub )
                  {
                     pr_default.close(21);
                     cleanup();
                     if (true) return;
                  }
               }
               context.StatusMessage( "UserMemAppRole export OK.");
               context.StatusMessage( AV64SUBITEM_MSG+AV44jind+AV36EXPORT_RESULT_MSG+"UserMemAppRole");
               AV39file_path = "UserAppPrms.json";
               AV44jind = 0;
               AV115GXLvl452 = 0;
               // Cursor 24 combines the application id collection with the current user and
               // repository.
               pr_default.dynParam(24, new Object[]{ new Object[]{
                                                    A131AppId ,
                                                    AV14AppIdCollection ,
                                                    AV48RepId ,
                                                    AV69UserGUID ,
                                                    A1RepId ,
                                                    A286UserGUID } ,
                                                    new int[]{
                                                    4, 3, 7, 3, 7
                                                    }
               });
               /* Using cursor P00BS26 */
               pr_default.execute(24, new Object[] {AV48RepId, AV69UserGUID});
               while ( (pr_default.getStatus(24) != 101) )
               {
                  A131AppId = P00BS26_A131AppId[0];
                  A286UserGUID = P00BS26_A286UserGUID[0];
                  A1RepId = P00BS26_A1RepId[0];
                  A1005UserAppPrmToken = P00BS26_A1005UserAppPrmToken[0];
                  A596AppPrmGUID = P00BS26_A596AppPrmGUID[0];
                  AV115GXLvl452 = 1;
                  // Each UserAppPrm is loaded by its five key values, A1005UserAppPrmToken
                  // included.
                  AV68UserAppPrm.Load(A1RepId, A286UserGUID, A131AppId, A596AppPrmGUID, A1005UserAppPrmToken);
                  AV45json = StringUtil.StringReplace( ((GxUserType)(AV68UserAppPrm)).ToJSonString(true), AV50REPLACE_MODE_OLD_STR, AV49REPLACE_MODE_NEW_STR);
                  /* Execute user subroutine: S111 */
                  S111 ();
                  if ( returnInSub )
                  {
                     pr_default.close(24);
                     cleanup();
                     if (true) return;
                  }
                  AV44jind = (short)(AV44jind+1);
                  pr_default.readNext(24);
               }
               pr_default.close(24);
               if ( AV115GXLvl452 == 0 )
               {
                  AV45json = "";
                  /* Execute user subroutine: S111 */
                  S111 ();
                  if ( returnInSub )
                  {
                     pr_default.close(21);
                     cleanup();
                     if (true) return;
                  }
               }
               context.StatusMessage( "UserAppPrm export OK.");
               context.StatusMessage( AV64SUBITEM_MSG+AV44jind+AV36EXPORT_RESULT_MSG+"UserAppPrm");
               // Adds the exported user's country to AV33CountryIdCollection through S121, so the
               // final Countries export also covers countries referenced by exported users.
               AV32CountryId = A510CountryId;
               /* Execute user subroutine: S121 */
               S121 ();
               if ( returnInSub )
               {
                  pr_default.close(21);
                  cleanup();
                  if (true) return;
               }
               // Incremented inside the export condition, so only exported users are counted.
               AV42ind = (short)(AV42ind+1);
            }
            // readNext is outside the export condition, so skipped users still advance the cursor.
            pr_default.readNext(21);
         }
         pr_default.close(21);
         // When no user was exported, each of the six user-related files gets one empty record.
         if ( AV42ind == 0 )
         {
            AV45json = "";
            AV39file_path = "Users.json";
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
            AV39file_path = "UserRepositories.json";
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
            AV39file_path = "RepositoryQuestionUsers.json";
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
            AV39file_path = "UserMemRoles.json";
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
            AV39file_path = "UserMemAppRoles.json";
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
            AV39file_path = "UserAppPrms.json";
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         // The User, UserRepository and RepositoryQuestionUser lines all print AV42ind, because
         // each exported user wrote exactly one record to each of those three files.
         context.StatusMessage( "User export OK.");
         context.StatusMessage( AV64SUBITEM_MSG+AV42ind+AV36EXPORT_RESULT_MSG+"User");
         context.StatusMessage( "UserRepository export OK.");
         context.StatusMessage( AV64SUBITEM_MSG+AV42ind+AV36EXPORT_RESULT_MSG+"UserRepository");
         context.StatusMessage( "RepositoryQuestionUser export OK.");
         context.StatusMessage( AV64SUBITEM_MSG+AV42ind+AV36EXPORT_RESULT_MSG+"RepositoryQuestionUser");
         AV39file_path = "Roles.json";
         AV42ind = 0;
         AV116GXLvl506 = 0;
         // Cursor 25 receives AV59RoleIdCollection and AV37ExportRoles with the repository id.
         // Each Role is loaded by repository and A2RoleId.
         pr_default.dynParam(25, new Object[]{ new Object[]{
                                              A2RoleId ,
                                              AV59RoleIdCollection ,
                                              AV37ExportRoles ,
                                              A1RepId ,
                                              AV48RepId } ,
                                              new int[]{
                                              4, 10, 3, 3
                                              }
         });
         /* Using cursor P00BS27 */
         pr_default.execute(25, new Object[] {AV48RepId});
         while ( (pr_default.getStatus(25) != 101) )
         {
            A1RepId = P00BS27_A1RepId[0];
            A2RoleId = P00BS27_A2RoleId[0];
            AV116GXLvl506 = 1;
            AV56Role.Load(A1RepId, A2RoleId);
            AV45json = StringUtil.StringReplace( ((GxUserType)(AV56Role)).ToJSonString(true), AV50REPLACE_MODE_OLD_STR, AV49REPLACE_MODE_NEW_STR);
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               pr_default.close(25);
               cleanup();
               if (true) return;
            }
            AV42ind = (short)(AV42ind+1);
            pr_default.readNext(25);
         }
         pr_default.close(25);
         if ( AV116GXLvl506 == 0 )
         {
            AV45json = "";
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         context.StatusMessage( "Role export OK.");
         context.StatusMessage( AV64SUBITEM_MSG+AV42ind+AV36EXPORT_RESULT_MSG+"Role");
         AV39file_path = "RoleMemRoles.json";
         AV42ind = 0;
         AV117GXLvl524 = 0;
         // Cursor 26 receives the parent and child role attributes with the role collection and
         // ExportRoles. Each membership is loaded by repository, parent and child ids.
         pr_default.dynParam(26, new Object[]{ new Object[]{
                                              A18RoleMemRoleParent ,
                                              AV59RoleIdCollection ,
                                              A19RoleMemRoleChild ,
                                              AV37ExportRoles ,
                                              A1RepId ,
                                              AV48RepId } ,
                                              new int[]{
                                              4, 4, 10, 3, 3
                                              }
         });
         /* Using cursor P00BS28 */
         pr_default.execute(26, new Object[] {AV48RepId});
         while ( (pr_default.getStatus(26) != 101) )
         {
            A1RepId = P00BS28_A1RepId[0];
            A19RoleMemRoleChild = P00BS28_A19RoleMemRoleChild[0];
            A18RoleMemRoleParent = P00BS28_A18RoleMemRoleParent[0];
            AV117GXLvl524 = 1;
            AV60RoleMemRole.Load(A1RepId, A18RoleMemRoleParent, A19RoleMemRoleChild);
            AV45json = StringUtil.StringReplace( ((GxUserType)(AV60RoleMemRole)).ToJSonString(true), AV50REPLACE_MODE_OLD_STR, AV49REPLACE_MODE_NEW_STR);
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               pr_default.close(26);
               cleanup();
               if (true) return;
            }
            AV42ind = (short)(AV42ind+1);
            pr_default.readNext(26);
         }
         pr_default.close(26);
         if ( AV117GXLvl524 == 0 )
         {
            AV45json = "";
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         context.StatusMessage( "RoleMemRole export OK.");
         context.StatusMessage( AV64SUBITEM_MSG+AV42ind+AV36EXPORT_RESULT_MSG+"RoleMemRole");
         AV39file_path = "Countries.json";
         AV42ind = 0;
         AV118GXLvl541 = 0;
         // Runs last, so AV33CountryIdCollection holds the countries from RepositoryCountries and
         // from exported users. Cursor 27 takes only that collection through dynParam and is
         // executed without the repository id.
         pr_default.dynParam(27, new Object[]{ new Object[]{
                                              A510CountryId ,
                                              AV33CountryIdCollection } ,
                                              new int[]{
                                              7, 10
                                              }
         });
         /* Using cursor P00BS29 */
         pr_default.execute(27);
         while ( (pr_default.getStatus(27) != 101) )
         {
            A510CountryId = P00BS29_A510CountryId[0];
            n510CountryId = P00BS29_n510CountryId[0];
            AV118GXLvl541 = 1;
            AV31Country.Load(A510CountryId);
            AV45json = StringUtil.StringReplace( ((GxUserType)(AV31Country)).ToJSonString(true), AV50REPLACE_MODE_OLD_STR, AV49REPLACE_MODE_NEW_STR);
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               pr_default.close(27);
               cleanup();
               if (true) return;
            }
            AV42ind = (short)(AV42ind+1);
            pr_default.readNext(27);
         }
         pr_default.close(27);
         if ( AV118GXLvl541 == 0 )
         {
            AV45json = "";
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         context.StatusMessage( "Country export OK.");
         context.StatusMessage( AV64SUBITEM_MSG+AV42ind+AV36EXPORT_RESULT_MSG+"Country");
         AV35End = DateTimeUtil.Now( context);
         context.StatusMessage( "");
         context.StatusMessage( StringUtil.StringReplace( AV63STATUS_MSG, "{0}", "Export of data ended"));
         context.StatusMessage( "");
         // The success marker is printed only after every section has written its files. Every
         // failure path prints >>> Error and returns earlier.
         context.StatusMessage( ">>> Success");
         cleanup();
      }

      /// <summary>
      /// Writes AV45json as one text record to AV34DirPath+AV39file_path. It opens the file with a
      /// tab field delimiter, writes the text, advances with dfwnext and closes. The file is opened
      /// and closed on every call, so callers must set AV39file_path and AV45json first. An empty
      /// AV45json still opens and writes the file.
      /// </summary>
      protected void S111( )
      {
         /* 'OPEN_FILE_FOR_WRITING' Routine */
         AV41foRes = ((short)context.FileIOInstance.dfwopen( AV34DirPath+AV39file_path, StringUtil.Chr( (byte)(9)), "", 1, ""));
         // A nonzero status from any of these file calls prints the ">>> Error" marker and sets
         // returnInSub, so the checks after S111 stop the run.
         if ( AV41foRes != 0 )
         {
            context.StatusMessage( "Could not open file "+AV34DirPath+AV39file_path);
            context.StatusMessage( ">>> Error");
            returnInSub = true;
            if (true) return;
         }
         // dfwnext runs only when the write succeeded. A failure in either call leads to the
         // close-and-report branch below.
         AV41foRes = ((short)context.FileIOInstance.dfwptxt( AV45json, 0));
         if ( AV41foRes == 0 )
         {
            AV41foRes = ((short)context.FileIOInstance.dfwnext());
         }
         if ( AV41foRes != 0 )
         {
            // The file is closed before the error is reported, and the result of this close is not
            // checked.
            context.FileIOInstance.dfwclose();
            context.StatusMessage( "Could not write file "+AV34DirPath+AV39file_path);
            context.StatusMessage( ">>> Error");
            returnInSub = true;
            if (true) return;
         }
         // A failed close gets its own message, separate from open and write failures.
         AV41foRes = ((short)context.FileIOInstance.dfwclose());
         if ( AV41foRes != 0 )
         {
            context.StatusMessage( "Could not close file "+AV34DirPath+AV39file_path);
            context.StatusMessage( ">>> Error");
            returnInSub = true;
            if (true) return;
         }
      }

      /// <summary>
      /// Appends AV32CountryId to AV33CountryIdCollection unless an equal string is already there,
      /// using a 1-based linear scan with StrCmp. For example, with [X, Y] and id Y the scan stops
      /// at index 2 and adds nothing, while id Z gives [X, Y, Z]. It shares AV8AddToCollection and
      /// AV43Index with S131 and never sets returnInSub.
      /// </summary>
      protected void S121( )
      {
         /* 'STORE_COUNTRY' Routine */
         AV8AddToCollection = true;
         AV43Index = 1;
         while ( AV43Index <= AV33CountryIdCollection.Count )
         {
            if ( StringUtil.StrCmp(AV32CountryId, AV33CountryIdCollection.GetString((int)(AV43Index))) == 0 )
            {
               AV8AddToCollection = false;
               // Stops at the first match; the flag alone decides whether the id is added.
               if (true) break;
            }
            AV43Index = (short)(AV43Index+1);
         }
         if ( AV8AddToCollection )
         {
            AV33CountryIdCollection.Add((string)(AV32CountryId), 0);
         }
      }

      /// <summary>
      /// Runs the same scan for numeric role ids. AV58RoleId is compared with GetNumeric of each
      /// entry and appended as long when absent. For example, [5, 9] with 7 becomes [5, 9, 7], and
      /// with 9 stays unchanged. Callers set AV58RoleId before each call.
      /// </summary>
      protected void S131( )
      {
         /* 'STORE_ROLEID' Routine */
         AV8AddToCollection = true;
         AV43Index = 1;
         while ( AV43Index <= AV59RoleIdCollection.Count )
         {
            if ( AV58RoleId == AV59RoleIdCollection.GetNumeric((int)(AV43Index)) )
            {
               AV8AddToCollection = false;
               if (true) break;
            }
            AV43Index = (short)(AV43Index+1);
         }
         if ( AV8AddToCollection )
         {
            AV59RoleIdCollection.Add((long)(AV58RoleId), 0);
         }
      }

      /// <summary>
      /// Called before every return in executePrivate. It runs CloseOpenCursors, closes the
      /// connections only when IsMain (the parameterless constructor made the context), then calls
      /// exitApplication.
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

      /// <summary>
      /// Has no body; executePrivate closes each cursor itself before it calls cleanup.
      /// </summary>
      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Resets the working fields and creates the collections and business components on the
      /// current context, then builds pr_default. execute calls it before each run, so every run
      /// starts with new, empty role, application and country collections.
      /// </summary>
      public override void initialize( )
      {
         AV9AdminUser = "";
         AV73AdminPass = "";
         // Typed for ErrorSDT items; the login call assigns it through its out parameter.
         AV74Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries");
         AV79CustomRoleListJson = "";
         AV78CustomRoleList = new GxSimpleCollection();
         scmdbuf = "";
         // Each P00BS buffer holds one element. executePrivate reads index 0 after every execute
         // or readNext to get the current row's values.
         P00BS2_A285RepGUID = new string[] {""} ;
         P00BS2_A1RepId = new int[1] ;
         A285RepGUID = "";
         AV82RoleGUID = "";
         AV83TmpRoleIdCollection = new GxSimpleCollection();
         P00BS3_A1RepId = new int[1] ;
         P00BS3_A13RoleGUID = new string[] {""} ;
         P00BS3_A2RoleId = new long[1] ;
         A13RoleGUID = "";
         AV50REPLACE_MODE_OLD_STR = "";
         AV49REPLACE_MODE_NEW_STR = "";
         AV63STATUS_MSG = "";
         AV64SUBITEM_MSG = "";
         AV36EXPORT_RESULT_MSG = "";
         AV30charCollection = new GxSimpleCollection();
         AV28char = "";
         AV12AppGUIDCollection = new GxSimpleCollection();
         AV34DirPath = "";
         AV62Start = (DateTime)(DateTime.MinValue);
         AV39file_path = "";
         P00BS4_A37SysParVal = new string[] {""} ;
         P00BS4_A36SysParId = new string[] {""} ;
         A37SysParVal = "";
         A36SysParId = "";
         // Business components are created once here and reloaded with Load for each row, so a
         // section reuses one instance for all its rows.
         AV65SysPar = new SdtSysPar(context);
         AV45json = "";
         P00BS5_A130BrwDsc = new string[] {""} ;
         P00BS5_n130BrwDsc = new bool[] {false} ;
         P00BS5_A85BrwId = new short[1] ;
         A130BrwDsc = "";
         AV27Browser = new SdtBrowser(context);
         P00BS6_A645AudActId = new long[1] ;
         P00BS6_A646AudActDsc = new string[] {""} ;
         A646AudActDsc = "";
         AV24AuditoryActionSDT = new SdtDP_AuditoryActionSDT(context);
         P00BS7_A645AudActId = new long[1] ;
         P00BS7_A694AudActDscLng = new string[] {""} ;
         P00BS7_A693AudActLngId = new string[] {""} ;
         A694AudActDscLng = "";
         A693AudActLngId = "";
         AV25AuditoryActionSDTLngItem = new SdtDP_AuditoryActionSDT_Item(context);
         P00BS8_A935OpeSysCreDate = new DateTime[] {DateTime.MinValue} ;
         P00BS8_n935OpeSysCreDate = new bool[] {false} ;
         P00BS8_A86OpeSysId = new short[1] ;
         A935OpeSysCreDate = (DateTime)(DateTime.MinValue);
         AV47OperatingSystem = new SdtOperatingSystem(context);
         P00BS9_A285RepGUID = new string[] {""} ;
         P00BS9_A1RepId = new int[1] ;
         P00BS9_A367RepDefRoleId = new long[1] ;
         P00BS9_n367RepDefRoleId = new bool[] {false} ;
         P00BS9_A1044RepAnoUserSDRoleId = new long[1] ;
         P00BS9_n1044RepAnoUserSDRoleId = new bool[] {false} ;
         AV51Repository = new SdtRepository(context);
         P00BS10_A1RepId = new int[1] ;
         P00BS10_A776RepConLng = new string[] {""} ;
         P00BS10_A261RepConName = new string[] {""} ;
         A776RepConLng = "";
         A261RepConName = "";
         AV52RepositoryConnection = new SdtRepositoryConnection(context);
         P00BS11_A1RepId = new int[1] ;
         P00BS11_A781RepCountryCreDate = new DateTime[] {DateTime.MinValue} ;
         P00BS11_n781RepCountryCreDate = new bool[] {false} ;
         P00BS11_A510CountryId = new string[] {""} ;
         P00BS11_n510CountryId = new bool[] {false} ;
         A781RepCountryCreDate = (DateTime)(DateTime.MinValue);
         A510CountryId = "";
         AV53RepositoryCountry = new SdtRepositoryCountry(context);
         AV33CountryIdCollection = new GxSimpleCollection();
         AV32CountryId = "";
         P00BS12_A1RepId = new int[1] ;
         P00BS12_A272AutTypeFunc = new string[] {""} ;
         P00BS12_A344AutTypeName = new string[] {""} ;
         A272AutTypeFunc = "";
         A344AutTypeName = "";
         AV26AuthenticationType = new SdtAuthenticationType(context);
         P00BS13_A1RepId = new int[1] ;
         P00BS13_A16SecPolId = new int[1] ;
         AV61SecurityPolicy = new SdtSecurityPolicy(context);
         A311AppGUID = "";
         P00BS14_A1RepId = new int[1] ;
         P00BS14_A311AppGUID = new string[] {""} ;
         P00BS14_A131AppId = new long[1] ;
         AV14AppIdCollection = new GxSimpleCollection();
         AV15Application = new SdtApplication(context);
         P00BS15_A1RepId = new int[1] ;
         P00BS15_A131AppId = new long[1] ;
         P00BS15_A582AppEnvSrvPgmPac = new string[] {""} ;
         P00BS15_n582AppEnvSrvPgmPac = new bool[] {false} ;
         P00BS15_A576AppEnvId = new long[1] ;
         A582AppEnvSrvPgmPac = "";
         AV10AppEnvironment = new SdtAppEnvironment(context);
         P00BS16_A1RepId = new int[1] ;
         P00BS16_A131AppId = new long[1] ;
         P00BS16_A880AppPrmTokenTypeGUID = new string[] {""} ;
         A880AppPrmTokenTypeGUID = "";
         AV21AppPrmTokenType = new SdtAppPrmTokenType(context);
         // Starts empty. The custom role list and the repository section fill it before the
         // role-related cursors receive it.
         AV59RoleIdCollection = new GxSimpleCollection();
         P00BS17_A1RepId = new int[1] ;
         P00BS17_A488AppRoleRoleId = new long[1] ;
         P00BS17_A487AppRoleAppId = new long[1] ;
         AV22AppRole = new SdtAppRole(context);
         P00BS18_A1RepId = new int[1] ;
         P00BS18_A131AppId = new long[1] ;
         P00BS18_A604AppMnuId = new long[1] ;
         AV16AppMenu = new SdtAppMenu(context);
         P00BS19_A131AppId = new long[1] ;
         P00BS19_A604AppMnuId = new long[1] ;
         P00BS19_A1RepId = new int[1] ;
         P00BS19_A614AppMnuOptId = new long[1] ;
         AV18AppMenuOption = new SdtAppMenuOption(context);
         P00BS20_A1RepId = new int[1] ;
         P00BS20_A131AppId = new long[1] ;
         P00BS20_A596AppPrmGUID = new string[] {""} ;
         A596AppPrmGUID = "";
         AV19AppPermission = new SdtAppPermission(context);
         P00BS21_A1RepId = new int[1] ;
         P00BS21_A131AppId = new long[1] ;
         P00BS21_A672AppPrmMemPrmChild = new string[] {""} ;
         P00BS21_A671AppPrmMemPrmParent = new string[] {""} ;
         A672AppPrmMemPrmChild = "";
         A671AppPrmMemPrmParent = "";
         AV20AppPrmMemPrm = new SdtAppPrmMemPrm(context);
         P00BS22_A1RepId = new int[1] ;
         P00BS22_A2RoleId = new long[1] ;
         P00BS22_A131AppId = new long[1] ;
         P00BS22_A889RoleAppPrmToken = new string[] {""} ;
         P00BS22_A596AppPrmGUID = new string[] {""} ;
         A889RoleAppPrmToken = "";
         AV57RoleAppPrm = new SdtRoleAppPrm(context);
         P00BS23_A1RepId = new int[1] ;
         P00BS23_A439UserRepCreDate = new DateTime[] {DateTime.MinValue} ;
         P00BS23_n439UserRepCreDate = new bool[] {false} ;
         P00BS23_A40UserName = new string[] {""} ;
         P00BS23_A286UserGUID = new string[] {""} ;
         P00BS23_A779UserRepQstUserId = new int[1] ;
         P00BS23_n779UserRepQstUserId = new bool[] {false} ;
         P00BS23_A510CountryId = new string[] {""} ;
         P00BS23_n510CountryId = new bool[] {false} ;
         A439UserRepCreDate = (DateTime)(DateTime.MinValue);
         A40UserName = "";
         A286UserGUID = "";
         AV67User = new SdtUser(context);
         AV72UserRepository = new SdtUserRepository(context);
         AV55RepositoryQuestionUser = new SdtRepositoryQuestionUser(context);
         AV69UserGUID = "";
         P00BS24_A78UserMemRoleRoleId = new long[1] ;
         P00BS24_A1RepId = new int[1] ;
         P00BS24_A286UserGUID = new string[] {""} ;
         P00BS24_A952UserMemRoleCreUser = new string[] {""} ;
         P00BS24_n952UserMemRoleCreUser = new bool[] {false} ;
         A952UserMemRoleCreUser = "";
         AV71UserMemRole = new SdtUserMemRole(context);
         P00BS25_A494UserMemAppRoleRoleId = new long[1] ;
         P00BS25_A493UserMemAppRoleAppId = new long[1] ;
         P00BS25_A1RepId = new int[1] ;
         P00BS25_A286UserGUID = new string[] {""} ;
         AV70UserMemAppRole = new SdtUserMemAppRole(context);
         P00BS26_A131AppId = new long[1] ;
         P00BS26_A286UserGUID = new string[] {""} ;
         P00BS26_A1RepId = new int[1] ;
         P00BS26_A1005UserAppPrmToken = new string[] {""} ;
         P00BS26_A596AppPrmGUID = new string[] {""} ;
         A1005UserAppPrmToken = "";
         AV68UserAppPrm = new SdtUserAppPrm(context);
         P00BS27_A1RepId = new int[1] ;
         P00BS27_A2RoleId = new long[1] ;
         AV56Role = new SdtRole(context);
         P00BS28_A1RepId = new int[1] ;
         P00BS28_A19RoleMemRoleChild = new long[1] ;
         P00BS28_A18RoleMemRoleParent = new long[1] ;
         AV60RoleMemRole = new SdtRoleMemRole(context);
         P00BS29_A510CountryId = new string[] {""} ;
         P00BS29_n510CountryId = new bool[] {false} ;
         AV31Country = new SdtCountry(context);
         AV35End = (DateTime)(DateTime.MinValue);
         // The buffer groups are listed in cursor order, 0 to 27. Group n must match cursor n's
         // column order in dorvotor__default, or values land in the wrong fields.
         pr_default = new DataStoreProvider(context, new dorvotor__default(),
            new Object[][] {
                new Object[] {
               P00BS2_A285RepGUID, P00BS2_A1RepId
               }
               , new Object[] {
               P00BS3_A1RepId, P00BS3_A13RoleGUID, P00BS3_A2RoleId
               }
               , new Object[] {
               P00BS4_A37SysParVal, P00BS4_A36SysParId
               }
               , new Object[] {
               P00BS5_A130BrwDsc, P00BS5_n130BrwDsc, P00BS5_A85BrwId
               }
               , new Object[] {
               P00BS6_A645AudActId, P00BS6_A646AudActDsc
               }
               , new Object[] {
               P00BS7_A645AudActId, P00BS7_A694AudActDscLng, P00BS7_A693AudActLngId
               }
               , new Object[] {
               P00BS8_A935OpeSysCreDate, P00BS8_n935OpeSysCreDate, P00BS8_A86OpeSysId
               }
               , new Object[] {
               P00BS9_A285RepGUID, P00BS9_A1RepId, P00BS9_A367RepDefRoleId, P00BS9_n367RepDefRoleId, P00BS9_A1044RepAnoUserSDRoleId, P00BS9_n1044RepAnoUserSDRoleId
               }
               , new Object[] {
               P00BS10_A1RepId, P00BS10_A776RepConLng, P00BS10_A261RepConName
               }
               , new Object[] {
               P00BS11_A1RepId, P00BS11_A781RepCountryCreDate, P00BS11_n781RepCountryCreDate, P00BS11_A510CountryId
               }
               , new Object[] {
               P00BS12_A1RepId, P00BS12_A272AutTypeFunc, P00BS12_A344AutTypeName
               }
               , new Object[] {
               P00BS13_A1RepId, P00BS13_A16SecPolId
               }
               , new Object[] {
               P00BS14_A1RepId, P00BS14_A311AppGUID, P00BS14_A131AppId
               }
               , new Object[] {
               P00BS15_A1RepId, P00BS15_A131AppId, P00BS15_A582AppEnvSrvPgmPac, P00BS15_n582AppEnvSrvPgmPac, P00BS15_A576AppEnvId
               }
               , new Object[] {
               P00BS16_A1RepId, P00BS16_A131AppId, P00BS16_A880AppPrmTokenTypeGUID
               }
               , new Object[] {
               P00BS17_A1RepId, P00BS17_A488AppRoleRoleId, P00BS17_A487AppRoleAppId
               }
               , new Object[] {
               P00BS18_A1RepId, P00BS18_A131AppId, P00BS18_A604AppMnuId
               }
               , new Object[] {
               P00BS19_A131AppId, P00BS19_A604AppMnuId, P00BS19_A1RepId, P00BS19_A614AppMnuOptId
               }
               , new Object[] {
               P00BS20_A1RepId, P00BS20_A131AppId, P00BS20_A596AppPrmGUID
               }
               , new Object[] {
               P00BS21_A1RepId, P00BS21_A131AppId, P00BS21_A672AppPrmMemPrmChild, P00BS21_A671AppPrmMemPrmParent
               }
               , new Object[] {
               P00BS22_A1RepId, P00BS22_A2RoleId, P00BS22_A131AppId, P00BS22_A889RoleAppPrmToken, P00BS22_A596AppPrmGUID
               }
               , new Object[] {
               P00BS23_A1RepId, P00BS23_A439UserRepCreDate, P00BS23_n439UserRepCreDate, P00BS23_A40UserName, P00BS23_A286UserGUID, P00BS23_A779UserRepQstUserId, P00BS23_n779UserRepQstUserId, P00BS23_A510CountryId, P00BS23_n510CountryId
               }
               , new Object[] {
               P00BS24_A78UserMemRoleRoleId, P00BS24_A1RepId, P00BS24_A286UserGUID, P00BS24_A952UserMemRoleCreUser, P00BS24_n952UserMemRoleCreUser
               }
               , new Object[] {
               P00BS25_A494UserMemAppRoleRoleId, P00BS25_A493UserMemAppRoleAppId, P00BS25_A1RepId, P00BS25_A286UserGUID
               }
               , new Object[] {
               P00BS26_A131AppId, P00BS26_A286UserGUID, P00BS26_A1RepId, P00BS26_A1005UserAppPrmToken, P00BS26_A596AppPrmGUID
               }
               , new Object[] {
               P00BS27_A1RepId, P00BS27_A2RoleId
               }
               , new Object[] {
               P00BS28_A1RepId, P00BS28_A19RoleMemRoleChild, P00BS28_A18RoleMemRoleParent
               }
               , new Object[] {
               P00BS29_A510CountryId
               }
            }
         );
         // Clears the context error code, and returnInSub is reset next, so a new run does not
         // inherit a previous stop.
         context.Gx_err = 0;
         returnInSub = false;
      }

      /// <summary>
      /// Per-section count of written records, printed in that section's count line.
      /// </summary>
      private short AV42ind ;
      /// <summary>
      /// Each GXLvl field belongs to one cursor loop and is set to 1 when that loop reads a row. A
      /// value of 0 after the loop triggers the empty-record write.
      /// </summary>
      private short AV93GXLvl67 ;
      private short AV94GXLvl82 ;
      private short A85BrwId ;
      private short AV95GXLvl97 ;
      private short AV97GXLvl119 ;
      private short A86OpeSysId ;
      private short AV98GXLvl136 ;
      private short AV99GXLvl158 ;
      private short AV100GXLvl174 ;
      private short AV101GXLvl193 ;
      private short AV102GXLvl209 ;
      private short AV103GXLvl226 ;
      private short AV104GXLvl245 ;
      private short AV105GXLvl262 ;
      private short AV106GXLvl278 ;
      private short AV107GXLvl294 ;
      /// <summary>
      /// Current menu id, cast to short, passed to cursor 17.
      /// </summary>
      private short AV17AppMenuId ;
      /// <summary>
      /// Count for the nested per-menu and per-user sections, reset for each parent row.
      /// </summary>
      private short AV44jind ;
      private short AV108GXLvl305 ;
      private short AV109GXLvl334 ;
      private short AV110GXLvl350 ;
      private short AV111GXLvl366 ;
      private short AV113GXLvl414 ;
      private short AV114GXLvl433 ;
      private short AV115GXLvl452 ;
      private short AV116GXLvl506 ;
      private short AV117GXLvl524 ;
      private short AV118GXLvl541 ;
      /// <summary>
      /// Status of the last file call in S111, where nonzero means failure.
      /// </summary>
      private short AV41foRes ;
      /// <summary>
      /// 1-based scan position shared by S121 and S131.
      /// </summary>
      private short AV43Index ;
      private int A1RepId ;
      /// <summary>
      /// Numeric repository id set from cursor 0 or cursor 7 and passed to every later
      /// repository-scoped cursor.
      /// </summary>
      private int AV48RepId ;
      /// <summary>
      /// Loop counters over the custom role GUIDs, the hierarchy role ids and the split application
      /// list.
      /// </summary>
      private int AV89GXV1 ;
      private int AV91GXV2 ;
      private int AV92GXV3 ;
      private int A16SecPolId ;
      private int A779UserRepQstUserId ;
      private long A2RoleId ;
      /// <summary>
      /// Role id input to S131.
      /// </summary>
      private long AV58RoleId ;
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
      /// <summary>
      /// Password argument as received. AV73AdminPass holds the %20-decoded form used for login.
      /// </summary>
      private string AV77pAdminPass ;
      private string AV66TargetDir ;
      private string AV54RepositoryId ;
      private string AV23AppsList ;
      private string AV84pCustomRoleListJson ;
      private string AV73AdminPass ;
      private string AV79CustomRoleListJson ;
      private string scmdbuf ;
      private string A285RepGUID ;
      private string AV82RoleGUID ;
      private string A13RoleGUID ;
      private string AV50REPLACE_MODE_OLD_STR ;
      private string AV49REPLACE_MODE_NEW_STR ;
      private string AV63STATUS_MSG ;
      private string AV64SUBITEM_MSG ;
      private string AV36EXPORT_RESULT_MSG ;
      private string AV28char ;
      /// <summary>
      /// Target directory with a trailing backslash; S111 prefixes it to AV39file_path.
      /// </summary>
      private string AV34DirPath ;
      /// <summary>
      /// Name of the file S111 writes next. Each section sets it, and the menu and user sections
      /// switch it within their loops.
      /// </summary>
      private string AV39file_path ;
      private string A37SysParVal ;
      private string A36SysParId ;
      /// <summary>
      /// Text of the next record for S111, empty for the no-row fallback.
      /// </summary>
      private string AV45json ;
      private string A130BrwDsc ;
      private string A646AudActDsc ;
      private string A694AudActDscLng ;
      private string A693AudActLngId ;
      private string A776RepConLng ;
      private string A261RepConName ;
      private string A510CountryId ;
      /// <summary>
      /// Country id input to S121.
      /// </summary>
      private string AV32CountryId ;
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
      private string AV69UserGUID ;
      private string A1005UserAppPrmToken ;
      private DateTime AV62Start ;
      private DateTime A935OpeSysCreDate ;
      private DateTime A781RepCountryCreDate ;
      private DateTime A439UserRepCreDate ;
      private DateTime AV35End ;
      /// <summary>
      /// When false, only the user row whose name equals AV9AdminUser is exported.
      /// </summary>
      private bool AV38ExportUser ;
      /// <summary>
      /// When true, the custom role list is skipped. It is also passed to several role-related
      /// dynParam calls.
      /// </summary>
      private bool AV37ExportRoles ;
      private bool AV75isOK ;
      private bool AV80IsUsingCustomRoleList ;
      /// <summary>
      /// Set to true by S111 when a file call fails, so the returnInSub checks after subroutine
      /// calls stop the run.
      /// </summary>
      private bool returnInSub ;
      /// <summary>
      /// Flags copied from the P00BS buffers together with their matching attributes.
      /// </summary>
      private bool n130BrwDsc ;
      private bool n935OpeSysCreDate ;
      private bool n367RepDefRoleId ;
      private bool n1044RepAnoUserSDRoleId ;
      private bool n781RepCountryCreDate ;
      private bool n510CountryId ;
      private bool n582AppEnvSrvPgmPac ;
      private bool n439UserRepCreDate ;
      private bool n779UserRepQstUserId ;
      private bool n952UserMemRoleCreUser ;
      /// <summary>
      /// Result flag of the S121 and S131 scans.
      /// </summary>
      private bool AV8AddToCollection ;
      /// <summary>
      /// Administrator name as received, before %20 decoding.
      /// </summary>
      private string AV76pAdminUser ;
      /// <summary>
      /// Decoded administrator name, used for the login and for choosing which user to export when
      /// AV38ExportUser is false.
      /// </summary>
      private string AV9AdminUser ;
      private string A40UserName ;
      private string A952UserMemRoleCreUser ;
      private GeneXus.Data.IGxDataStore dsGAM ;
      private GeneXus.Data.IGxDataStore dsDefault ;
      /// <summary>
      /// Cursor provider built in initialize. Cursor numbers 0 to 27 index both its definitions in
      /// dorvotor__default and the buffer groups passed to it.
      /// </summary>
      private GeneXus.Data.NTier.IDataStoreProvider pr_default ;
      /// <summary>
      /// Single-element row buffers, one group per cursor, named after the cursor they serve.
      /// </summary>
      private string[] P00BS2_A285RepGUID ;
      private int[] P00BS2_A1RepId ;
      private int[] P00BS3_A1RepId ;
      private string[] P00BS3_A13RoleGUID ;
      private long[] P00BS3_A2RoleId ;
      private string[] P00BS4_A37SysParVal ;
      private string[] P00BS4_A36SysParId ;
      private string[] P00BS5_A130BrwDsc ;
      private bool[] P00BS5_n130BrwDsc ;
      private short[] P00BS5_A85BrwId ;
      private long[] P00BS6_A645AudActId ;
      private string[] P00BS6_A646AudActDsc ;
      private long[] P00BS7_A645AudActId ;
      private string[] P00BS7_A694AudActDscLng ;
      private string[] P00BS7_A693AudActLngId ;
      private DateTime[] P00BS8_A935OpeSysCreDate ;
      private bool[] P00BS8_n935OpeSysCreDate ;
      private short[] P00BS8_A86OpeSysId ;
      private string[] P00BS9_A285RepGUID ;
      private int[] P00BS9_A1RepId ;
      private long[] P00BS9_A367RepDefRoleId ;
      private bool[] P00BS9_n367RepDefRoleId ;
      private long[] P00BS9_A1044RepAnoUserSDRoleId ;
      private bool[] P00BS9_n1044RepAnoUserSDRoleId ;
      private int[] P00BS10_A1RepId ;
      private string[] P00BS10_A776RepConLng ;
      private string[] P00BS10_A261RepConName ;
      private int[] P00BS11_A1RepId ;
      private DateTime[] P00BS11_A781RepCountryCreDate ;
      private bool[] P00BS11_n781RepCountryCreDate ;
      private string[] P00BS11_A510CountryId ;
      private bool[] P00BS11_n510CountryId ;
      private int[] P00BS12_A1RepId ;
      private string[] P00BS12_A272AutTypeFunc ;
      private string[] P00BS12_A344AutTypeName ;
      private int[] P00BS13_A1RepId ;
      private int[] P00BS13_A16SecPolId ;
      private int[] P00BS14_A1RepId ;
      private string[] P00BS14_A311AppGUID ;
      private long[] P00BS14_A131AppId ;
      private int[] P00BS15_A1RepId ;
      private long[] P00BS15_A131AppId ;
      private string[] P00BS15_A582AppEnvSrvPgmPac ;
      private bool[] P00BS15_n582AppEnvSrvPgmPac ;
      private long[] P00BS15_A576AppEnvId ;
      private int[] P00BS16_A1RepId ;
      private long[] P00BS16_A131AppId ;
      private string[] P00BS16_A880AppPrmTokenTypeGUID ;
      private int[] P00BS17_A1RepId ;
      private long[] P00BS17_A488AppRoleRoleId ;
      private long[] P00BS17_A487AppRoleAppId ;
      private int[] P00BS18_A1RepId ;
      private long[] P00BS18_A131AppId ;
      private long[] P00BS18_A604AppMnuId ;
      private long[] P00BS19_A131AppId ;
      private long[] P00BS19_A604AppMnuId ;
      private int[] P00BS19_A1RepId ;
      private long[] P00BS19_A614AppMnuOptId ;
      private int[] P00BS20_A1RepId ;
      private long[] P00BS20_A131AppId ;
      private string[] P00BS20_A596AppPrmGUID ;
      private int[] P00BS21_A1RepId ;
      private long[] P00BS21_A131AppId ;
      private string[] P00BS21_A672AppPrmMemPrmChild ;
      private string[] P00BS21_A671AppPrmMemPrmParent ;
      private int[] P00BS22_A1RepId ;
      private long[] P00BS22_A2RoleId ;
      private long[] P00BS22_A131AppId ;
      private string[] P00BS22_A889RoleAppPrmToken ;
      private string[] P00BS22_A596AppPrmGUID ;
      private int[] P00BS23_A1RepId ;
      private DateTime[] P00BS23_A439UserRepCreDate ;
      private bool[] P00BS23_n439UserRepCreDate ;
      private string[] P00BS23_A40UserName ;
      private string[] P00BS23_A286UserGUID ;
      private int[] P00BS23_A779UserRepQstUserId ;
      private bool[] P00BS23_n779UserRepQstUserId ;
      private string[] P00BS23_A510CountryId ;
      private bool[] P00BS23_n510CountryId ;
      private long[] P00BS24_A78UserMemRoleRoleId ;
      private int[] P00BS24_A1RepId ;
      private string[] P00BS24_A286UserGUID ;
      private string[] P00BS24_A952UserMemRoleCreUser ;
      private bool[] P00BS24_n952UserMemRoleCreUser ;
      private long[] P00BS25_A494UserMemAppRoleRoleId ;
      private long[] P00BS25_A493UserMemAppRoleAppId ;
      private int[] P00BS25_A1RepId ;
      private string[] P00BS25_A286UserGUID ;
      private long[] P00BS26_A131AppId ;
      private string[] P00BS26_A286UserGUID ;
      private int[] P00BS26_A1RepId ;
      private string[] P00BS26_A1005UserAppPrmToken ;
      private string[] P00BS26_A596AppPrmGUID ;
      private int[] P00BS27_A1RepId ;
      private long[] P00BS27_A2RoleId ;
      private int[] P00BS28_A1RepId ;
      private long[] P00BS28_A19RoleMemRoleChild ;
      private long[] P00BS28_A18RoleMemRoleParent ;
      private string[] P00BS29_A510CountryId ;
      private bool[] P00BS29_n510CountryId ;
      /// <summary>
      /// Role ids returned by dp_getlistofrolehierarchy for the current custom role GUID.
      /// </summary>
      [ObjectCollection(ItemType=typeof( double ))]
      private IGxCollection AV83TmpRoleIdCollection ;
      /// <summary>
      /// Ids of the exported applications, filled in the Applications section.
      /// </summary>
      [ObjectCollection(ItemType=typeof( double ))]
      private IGxCollection AV14AppIdCollection ;
      /// <summary>
      /// Role ids gathered without duplicates through S131.
      /// </summary>
      [ObjectCollection(ItemType=typeof( double ))]
      private IGxCollection AV59RoleIdCollection ;
      /// <summary>
      /// Role GUIDs parsed from the decoded custom role list JSON.
      /// </summary>
      [ObjectCollection(ItemType=typeof( string ))]
      private IGxCollection AV78CustomRoleList ;
      /// <summary>
      /// Raw split of AV23AppsList, blank entries included.
      /// </summary>
      [ObjectCollection(ItemType=typeof( string ))]
      private IGxCollection AV30charCollection ;
      /// <summary>
      /// Non-blank application GUIDs from AV23AppsList, passed to the Applications cursor's
      /// dynParam.
      /// </summary>
      [ObjectCollection(ItemType=typeof( string ))]
      private IGxCollection AV12AppGUIDCollection ;
      /// <summary>
      /// Country ids from RepositoryCountries and exported users, passed to the Countries cursor.
      /// </summary>
      [ObjectCollection(ItemType=typeof( string ))]
      private IGxCollection AV33CountryIdCollection ;
      /// <summary>
      /// Errors returned by the administrator login, printed as JSON on failure.
      /// </summary>
      [ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
      private IGxCollection AV74Errors ;
      /// <summary>
      /// Business component holders, each reloaded per row in its section.
      /// </summary>
      private SdtAppEnvironment AV10AppEnvironment ;
      private SdtApplication AV15Application ;
      private SdtAppMenu AV16AppMenu ;
      private SdtAppMenuOption AV18AppMenuOption ;
      private SdtAppPermission AV19AppPermission ;
      private SdtAppPrmMemPrm AV20AppPrmMemPrm ;
      private SdtAppPrmTokenType AV21AppPrmTokenType ;
      private SdtAppRole AV22AppRole ;
      private SdtDP_AuditoryActionSDT AV24AuditoryActionSDT ;
      private SdtDP_AuditoryActionSDT_Item AV25AuditoryActionSDTLngItem ;
      private SdtAuthenticationType AV26AuthenticationType ;
      private SdtBrowser AV27Browser ;
      private SdtCountry AV31Country ;
      private SdtOperatingSystem AV47OperatingSystem ;
      private SdtRepository AV51Repository ;
      private SdtRepositoryConnection AV52RepositoryConnection ;
      private SdtRepositoryCountry AV53RepositoryCountry ;
      private SdtRepositoryQuestionUser AV55RepositoryQuestionUser ;
      private SdtRole AV56Role ;
      private SdtRoleAppPrm AV57RoleAppPrm ;
      private SdtRoleMemRole AV60RoleMemRole ;
      private SdtSecurityPolicy AV61SecurityPolicy ;
      private SdtSysPar AV65SysPar ;
      private SdtUser AV67User ;
      private SdtUserAppPrm AV68UserAppPrm ;
      private SdtUserMemAppRole AV70UserMemAppRole ;
      private SdtUserMemRole AV71UserMemRole ;
      private SdtUserRepository AV72UserRepository ;
   }

}
