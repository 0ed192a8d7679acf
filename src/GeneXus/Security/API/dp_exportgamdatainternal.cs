/*
 * Exports the security data of one repository to a set of JSON files in a target directory,
 * writing each record's JSON followed by a newline. ExecutePrivate connects as administrator,
 * optionally expands a custom role list into role ids, then walks a fixed sequence of sections
 * from system parameters to event subscriptions. Each section reads a cursor on pr_default, loads
 * the matching SDT by its key, serializes it, rewrites its Mode from UPD to INS and hands the text
 * to S111, which appends it to that section's file. Sections share state through fields. AV51RepId
 * scopes the later cursors, AV15AppIdCollection scopes the application ones, AV62RoleIdCollection
 * gathers role ids and AV34CountryIdCollection gathers countries for the last tables, so the
 * section order matters. initialize must run before ExecutePrivate, and cleanup ends every run,
 * including each early return.
 */
using System;
using System.Linq;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
using Jalnora.Security.API;
using GeneXus.Data;
using GeneXus.Data.NTier;

namespace GeneXus.Security.API
{
	/// <summary>
	/// Runs as a GXProcedure. The constructors choose the context, execute or executeSubmit copy
	/// the ten arguments into fields, and ExecutePrivate does all the work through the shared
	/// fields declared below rather than through locals, so the subroutines S111 to S141 take no
	/// parameters and read and write these fields directly.
	/// </summary>
	public class dp_exportgamdatainternal : GXProcedure
	{
		/// <summary>
		/// Count of records written in the current top-level section. It is reset to 0 before each
		/// section and printed in that section's result line. In the User section it counts only
		/// users that passed the export filter, and the same number is printed for all three user
		/// result lines.
		/// </summary>
		private short AV44ind ;
		/// <summary>
		/// Each GXLvl field records whether its section's cursor returned at least one row. When
		/// one stays 0 after its loop, the section still calls S111 with an empty string, so the
		/// section's file gets a single empty line instead of being left untouched.
		/// </summary>
		private short AV104GXLvl88 ;
		/// <summary>
		/// Result of the most recent write in S111, taken from the file's error code; nonzero means
		/// the append failed. Each section checks it once after its loop, so the OK or ERROR line
		/// reflects only the last write of that section, not every record.
		/// </summary>
		private short AV43foRes ;
		private short AV105GXLvl108 ;
		private short A85BrwId ;
		private short AV106GXLvl128 ;
		private short AV108GXLvl155 ;
		private short A86OpeSysId ;
		private short AV109GXLvl176 ;
		private short AV110GXLvl203 ;
		private short AV111GXLvl224 ;
		private short AV112GXLvl248 ;
		private short AV113GXLvl269 ;
		private short AV114GXLvl290 ;
		private short AV115GXLvl314 ;
		private short AV116GXLvl336 ;
		private short AV117GXLvl357 ;
		private short AV118GXLvl378 ;
		/// <summary>
		/// Menu id passed to the AppMenuOptions cursor, narrowed to a short from the long
		/// A604AppMnuId of the current menu row.
		/// </summary>
		private short AV18AppMenuId ;
		/// <summary>
		/// Counter for nested sections, such as the options of one menu or the memberships and
		/// permissions of one user. It is reset before each nested cursor while AV44ind keeps
		/// counting the parent rows.
		/// </summary>
		private short AV47jind ;
		private short AV119GXLvl390 ;
		private short AV120GXLvl428 ;
		private short AV121GXLvl449 ;
		private short AV122GXLvl470 ;
		private short AV124GXLvl529 ;
		private short AV125GXLvl553 ;
		private short AV126GXLvl576 ;
		private short AV127GXLvl651 ;
		private short AV128GXLvl674 ;
		/// <summary>
		/// Loop index shared by S131 and S141 for their linear duplicate scans; it starts at 1
		/// because collections here are 1-based.
		/// </summary>
		private short AV129GXLvl696 ;
		private short AV130GXLvl719 ;
		private short AV45Index ;
		private int A1RepId ;
		/// <summary>
		/// Internal id of the repository being exported. It is set by the RepGUID lookup when a
		/// custom role list is given and again in the Repository section. Nearly every cursor after
		/// that section takes it as a parameter.
		/// </summary>
		private int AV51RepId ;
		/// <summary>
		/// 1-based loop indexes over collections: the custom role GUIDs, the role ids of one
		/// hierarchy, and the pieces of the split application list.
		/// </summary>
		private int AV100GXV1 ;
		private int AV102GXV2 ;
		private int AV103GXV3 ;
		private int A16SecPolId ;
		private int A779UserRepQstUserId ;
		private long A2RoleId ;
		/// <summary>
		/// Role id handed to S141, which adds it to AV62RoleIdCollection unless it is already
		/// there.
		/// </summary>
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
		/// <summary>
		/// Repository identifier passed in. Cursors 0 and 7 match on it to find the internal id
		/// kept in AV51RepId.
		/// </summary>
		private string AV57RepositoryId ;
		/// <summary>
		/// Comma-separated application GUIDs. Blank entries are dropped when the list is split into
		/// AV13AppGUIDCollection.
		/// </summary>
		private string AV24AppsList ;
		private string AV84pCustomRoleListJson ;
		private string AV9AdminPass ;
		private string AV79CustomRoleListJson ;
		private string A285RepGUID ;
		private string AV82RoleGUID ;
		private string A13RoleGUID ;
		/// <summary>
		/// Text pair used on every serialized record: occurrences of "Mode":"UPD" are replaced with
		/// "Mode":"INS" before the JSON is written.
		/// </summary>
		private string AV53REPLACE_MODE_OLD_STR ;
		private string AV52REPLACE_MODE_NEW_STR ;
		/// <summary>
		/// Message pieces set once at the start of the export and concatenated into status lines.
		/// For example, "  * " + 12 + " record(s) exported from Table " + "Browser" gives the
		/// result line for twelve browsers.
		/// </summary>
		private string AV66STATUS_MSG ;
		private string AV67SUBITEM_MSG ;
		private string AV38EXPORT_RESULT_MSG ;
		private string AV96EXPRT_START_MSG ;
		private string AV29char ;
		private string AV35DirPath ;
		/// <summary>
		/// Text printed by S121 in verbose mode. Callers assign it right before each S121 call, and
		/// S111 overwrites it twice per write.
		/// </summary>
		private string AV95PrintMessage ;
		/// <summary>
		/// File name without directory that S111 appends to. It is joined to AV35DirPath by plain
		/// concatenation, so it must be set before every S111 call whose target differs from the
		/// previous one.
		/// </summary>
		private string AV41file_path ;
		private string A37SysParVal ;
		private string A36SysParId ;
		/// <summary>
		/// Serialized record handed to S111. An empty string still produces a line, because S111
		/// always appends a newline after it.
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
		/// <summary>
		/// Copy of the current file name, used only in S111's error message.
		/// </summary>
		private string AV86operation ;
		private DateTime AV65Start ;
		private DateTime A935OpeSysCreDate ;
		private DateTime A781RepCountryCreDate ;
		private DateTime A439UserRepCreDate ;
		private DateTime AV36End ;
		private bool AV40ExportUser ;
		private bool AV93pExportRoles ;
		private bool AV92ExportEventSubscriptions ;
		private bool AV97pVerbose ;
		private bool AV94Verbose ;
		private bool AV46isOK ;
		private bool AV80IsUsingCustomRoleList ;
		/// <summary>
		/// Passed to the role-related cursors' dynamic parameters together with
		/// AV62RoleIdCollection. It is forced to false when a custom role list is supplied and
		/// otherwise follows the pExportRoles argument.
		/// </summary>
		private bool AV39ExportRoles ;
		/// <summary>
		/// Early-exit signal from the S1xx subroutines. Each subroutine clears it on entry, and
		/// every caller checks it afterwards, closing any cursor still open and calling cleanup
		/// before returning.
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
		/// <summary>
		/// Sticky error flags for the three per-user files. Each is set when any single write to
		/// its file fails, for any user, and is never cleared, so one failure marks the whole
		/// file's result as ERROR.
		/// </summary>
		private bool AV90UserError ;
		private bool AV89UserRepositoryError ;
		private bool AV88RepositoryQuestionUserError ;
		private bool n952UserMemRoleCreUser ;
		/// <summary>
		/// Set by S111 whenever any write fails. It decides whether the run ends with the
		/// &gt;&gt;&gt; Success or the &gt;&gt;&gt; Error line.
		/// </summary>
		private bool AV87isError ;
		/// <summary>
		/// Working flag of S131 and S141. It starts true and turns false as soon as the scan finds
		/// an equal entry.
		/// </summary>
		private bool AV8AddToCollection ;
		/// <summary>
		/// Raw administrator credentials as passed in. AV10AdminUser and AV9AdminPass hold the
		/// %20-decoded forms that are actually used to connect and to compare user names.
		/// </summary>
		private string AV76pAdminUser ;
		private string AV10AdminUser ;
		private string A40UserName ;
		private string A952UserMemRoleCreUser ;
		/// <summary>
		/// A single file object reused for every write. S111 points its Source at the next target
		/// before each append.
		/// </summary>
		private GxFile AV98File ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		/// <summary>
		/// Error list returned by the administrator connection. It is printed as JSON if the
		/// connection fails.
		/// </summary>
		private GXBaseCollection<SdtErrorSDT> AV37Errors ;
		private GxSimpleCollection<string> AV78CustomRoleList ;
		/// <summary>
		/// Cursor provider built in initialize. Cursor number n writes its row into the buffers at
		/// position n of the array passed to DataStoreProvider.
		/// </summary>
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// One-element row buffers. After execute or readNext on a cursor, element 0 of each array
		/// holds a column of the current row, and the loops copy those values into the matching A
		/// fields.
		/// </summary>
		private string[] P00J82_A285RepGUID ;
		private int[] P00J82_A1RepId ;
		/// <summary>
		/// Output of dp_getlistofrolehierarchy for one custom role GUID. It is cleared before each
		/// GUID is processed.
		/// </summary>
		private GxSimpleCollection<long> AV83TmpRoleIdCollection ;
		private int[] P00J83_A1RepId ;
		private string[] P00J83_A13RoleGUID ;
		private long[] P00J83_A2RoleId ;
		private GxSimpleCollection<string> AV31charCollection ;
		/// <summary>
		/// Application GUIDs taken from AV24AppsList. They go to cursor 12's dynamic parameters, so
		/// the applications exported, and with them AV15AppIdCollection, depend on this list.
		/// </summary>
		private GxSimpleCollection<string> AV13AppGUIDCollection ;
		private string[] P00J84_A37SysParVal ;
		private string[] P00J84_A36SysParId ;
		private SdtSysPar AV68SysPar ;
		private string[] P00J85_A130BrwDsc ;
		private bool[] P00J85_n130BrwDsc ;
		private short[] P00J85_A85BrwId ;
		private SdtBrowser AV28Browser ;
		private long[] P00J86_A645AudActId ;
		private string[] P00J86_A646AudActDsc ;
		private SdtDP_AuditoryActionSDT AV25AuditoryActionSDT ;
		private long[] P00J87_A645AudActId ;
		private string[] P00J87_A694AudActDscLng ;
		private string[] P00J87_A693AudActLngId ;
		private SdtDP_AuditoryActionSDT_Item AV26AuditoryActionSDTLngItem ;
		private DateTime[] P00J88_A935OpeSysCreDate ;
		private bool[] P00J88_n935OpeSysCreDate ;
		private short[] P00J88_A86OpeSysId ;
		private SdtOperatingSystem AV50OperatingSystem ;
		private string[] P00J89_A285RepGUID ;
		private int[] P00J89_A1RepId ;
		private long[] P00J89_A367RepDefRoleId ;
		private bool[] P00J89_n367RepDefRoleId ;
		private long[] P00J89_A1044RepAnoUserSDRoleId ;
		private bool[] P00J89_n1044RepAnoUserSDRoleId ;
		private SdtRepository AV54Repository ;
		private int[] P00J810_A1RepId ;
		private string[] P00J810_A776RepConLng ;
		private string[] P00J810_A261RepConName ;
		private SdtRepositoryConnection AV55RepositoryConnection ;
		private int[] P00J811_A1RepId ;
		private DateTime[] P00J811_A781RepCountryCreDate ;
		private bool[] P00J811_n781RepCountryCreDate ;
		private string[] P00J811_A510CountryId ;
		private bool[] P00J811_n510CountryId ;
		private SdtRepositoryCountry AV56RepositoryCountry ;
		/// <summary>
		/// Country ids gathered from repository countries and from exported users. S131 keeps it
		/// free of repeats, and the Countries cursor receives it at the end of the export.
		/// </summary>
		private GxSimpleCollection<string> AV34CountryIdCollection ;
		private int[] P00J812_A1RepId ;
		private string[] P00J812_A272AutTypeFunc ;
		private string[] P00J812_A344AutTypeName ;
		private SdtAuthenticationType AV27AuthenticationType ;
		private int[] P00J813_A1RepId ;
		private int[] P00J813_A16SecPolId ;
		private SdtSecurityPolicy AV64SecurityPolicy ;
		private int[] P00J814_A1RepId ;
		private string[] P00J814_A311AppGUID ;
		private long[] P00J814_A131AppId ;
		/// <summary>
		/// Ids of every application written in the Applications section. Later application-scoped
		/// cursors receive this collection through dynParam, so it must be filled before they run.
		/// </summary>
		private GxSimpleCollection<long> AV15AppIdCollection ;
		private SdtApplication AV16Application ;
		private int[] P00J815_A1RepId ;
		private long[] P00J815_A131AppId ;
		private string[] P00J815_A582AppEnvSrvPgmPac ;
		private bool[] P00J815_n582AppEnvSrvPgmPac ;
		private long[] P00J815_A576AppEnvId ;
		private SdtAppEnvironment AV11AppEnvironment ;
		private int[] P00J816_A1RepId ;
		private long[] P00J816_A131AppId ;
		private string[] P00J816_A880AppPrmTokenTypeGUID ;
		private SdtAppPrmTokenType AV22AppPrmTokenType ;
		/// <summary>
		/// Distinct role ids gathered from the custom role hierarchies and from each repository's
		/// two role references. It is passed with AV39ExportRoles to the role-scoped cursors.
		/// </summary>
		private GxSimpleCollection<long> AV62RoleIdCollection ;
		private int[] P00J817_A1RepId ;
		private long[] P00J817_A488AppRoleRoleId ;
		private long[] P00J817_A487AppRoleAppId ;
		private SdtAppRole AV23AppRole ;
		private int[] P00J818_A1RepId ;
		private long[] P00J818_A131AppId ;
		private long[] P00J818_A604AppMnuId ;
		private SdtAppMenu AV17AppMenu ;
		private long[] P00J819_A131AppId ;
		private long[] P00J819_A604AppMnuId ;
		private int[] P00J819_A1RepId ;
		private long[] P00J819_A614AppMnuOptId ;
		private SdtAppMenuOption AV19AppMenuOption ;
		private int[] P00J820_A1RepId ;
		private long[] P00J820_A131AppId ;
		private string[] P00J820_A596AppPrmGUID ;
		private SdtAppPermission AV20AppPermission ;
		private int[] P00J821_A1RepId ;
		private long[] P00J821_A131AppId ;
		private string[] P00J821_A672AppPrmMemPrmChild ;
		private string[] P00J821_A671AppPrmMemPrmParent ;
		private SdtAppPrmMemPrm AV21AppPrmMemPrm ;
		private int[] P00J822_A1RepId ;
		private long[] P00J822_A2RoleId ;
		private long[] P00J822_A131AppId ;
		private string[] P00J822_A889RoleAppPrmToken ;
		private string[] P00J822_A596AppPrmGUID ;
		private SdtRoleAppPrm AV60RoleAppPrm ;
		private int[] P00J823_A1RepId ;
		private DateTime[] P00J823_A439UserRepCreDate ;
		private bool[] P00J823_n439UserRepCreDate ;
		private string[] P00J823_A40UserName ;
		private string[] P00J823_A286UserGUID ;
		private int[] P00J823_A779UserRepQstUserId ;
		private bool[] P00J823_n779UserRepQstUserId ;
		private string[] P00J823_A510CountryId ;
		private bool[] P00J823_n510CountryId ;
		private SdtUser AV70User ;
		private SdtUserRepository AV75UserRepository ;
		private SdtRepositoryQuestionUser AV58RepositoryQuestionUser ;
		private long[] P00J824_A78UserMemRoleRoleId ;
		private int[] P00J824_A1RepId ;
		private string[] P00J824_A286UserGUID ;
		private string[] P00J824_A952UserMemRoleCreUser ;
		private bool[] P00J824_n952UserMemRoleCreUser ;
		private SdtUserMemRole AV74UserMemRole ;
		private long[] P00J825_A494UserMemAppRoleRoleId ;
		private long[] P00J825_A493UserMemAppRoleAppId ;
		private int[] P00J825_A1RepId ;
		private string[] P00J825_A286UserGUID ;
		private SdtUserMemAppRole AV73UserMemAppRole ;
		private long[] P00J826_A131AppId ;
		private string[] P00J826_A286UserGUID ;
		private int[] P00J826_A1RepId ;
		private string[] P00J826_A1005UserAppPrmToken ;
		private string[] P00J826_A596AppPrmGUID ;
		private SdtUserAppPrm AV71UserAppPrm ;
		private int[] P00J827_A1RepId ;
		private long[] P00J827_A2RoleId ;
		private SdtRole AV59Role ;
		private int[] P00J828_A1RepId ;
		private long[] P00J828_A19RoleMemRoleChild ;
		private long[] P00J828_A18RoleMemRoleParent ;
		private SdtRoleMemRole AV63RoleMemRole ;
		private string[] P00J829_A510CountryId ;
		private bool[] P00J829_n510CountryId ;
		private SdtCountry AV32Country ;
		private int[] P00J830_A1RepId ;
		private string[] P00J830_A1103EveSusId ;
		private SdtEventSuscription AV91EventSuscription ;
		/// <summary>
		/// Standalone entry point. It creates its own context and loads the data stores, and sets
		/// IsMain so that cleanup also closes the connections this instance opened.
		/// </summary>
		public dp_exportgamdatainternal( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");dsDefault = context.GetDataStore("Gam");
			IsMain = true ;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Nested entry point. It reuses the caller's context, and IsMain is false so that cleanup
		/// leaves the caller's connections open.
		/// </summary>
		public dp_exportgamdatainternal( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");dsDefault = context.GetDataStore("Gam");
		}

		/// <summary>
		/// Synchronous run. It stores the ten arguments in their fields, then calls initialize
		/// before ExecutePrivate, because the buffers, collections, SDTs and cursor provider are
		/// all created there.
		/// </summary>
		public void execute( string aP0_pAdminUser ,
							 string aP1_pAdminPass ,
							 string aP2_TargetDir ,
							 bool aP3_ExportUser ,
							 bool aP4_pExportRoles ,
							 string aP5_RepositoryId ,
							 string aP6_AppsList ,
							 string aP7_pCustomRoleListJson ,
							 bool aP8_ExportEventSubscriptions ,
							 bool aP9_pVerbose )
		{
			this.AV76pAdminUser = aP0_pAdminUser;
			this.AV77pAdminPass = aP1_pAdminPass;
			this.AV69TargetDir = aP2_TargetDir;
			this.AV40ExportUser = aP3_ExportUser;
			this.AV93pExportRoles = aP4_pExportRoles;
			this.AV57RepositoryId = aP5_RepositoryId;
			this.AV24AppsList = aP6_AppsList;
			this.AV84pCustomRoleListJson = aP7_pCustomRoleListJson;
			this.AV92ExportEventSubscriptions = aP8_ExportEventSubscriptions;
			this.AV97pVerbose = aP9_pVerbose;
			initialize();
			ExecutePrivate();
		}

		/// <summary>
		/// Stores the same ten arguments but hands the run to the base class's SubmitImpl instead
		/// of calling initialize and ExecutePrivate itself.
		/// </summary>
		public void executeSubmit( string aP0_pAdminUser ,
								   string aP1_pAdminPass ,
								   string aP2_TargetDir ,
								   bool aP3_ExportUser ,
								   bool aP4_pExportRoles ,
								   string aP5_RepositoryId ,
								   string aP6_AppsList ,
								   string aP7_pCustomRoleListJson ,
								   bool aP8_ExportEventSubscriptions ,
								   bool aP9_pVerbose )
		{
			this.AV76pAdminUser = aP0_pAdminUser;
			this.AV77pAdminPass = aP1_pAdminPass;
			this.AV69TargetDir = aP2_TargetDir;
			this.AV40ExportUser = aP3_ExportUser;
			this.AV93pExportRoles = aP4_pExportRoles;
			this.AV57RepositoryId = aP5_RepositoryId;
			this.AV24AppsList = aP6_AppsList;
			this.AV84pCustomRoleListJson = aP7_pCustomRoleListJson;
			this.AV92ExportEventSubscriptions = aP8_ExportEventSubscriptions;
			this.AV97pVerbose = aP9_pVerbose;
			SubmitImpl();
		}

		/// <summary>
		/// Runs the whole export in a fixed order. Later sections read ids gathered by earlier ones
		/// (repository id, application ids, role ids, country ids), so a section can only be moved
		/// if the fields it reads are still filled before it.
		/// </summary>
		protected override void ExecutePrivate( )
		{
			AV94Verbose = AV97pVerbose;
			// Verbose mode echoes every argument before anything else happens. The password is
			// always shown as a fixed mask, never as the value passed in.
			if ( AV94Verbose )
			{
				context.StatusMessage( context.GetMessage( "Export parameters:", ""));
				context.StatusMessage( context.GetMessage( "&pAdminUser: ", "")+StringUtil.Trim( AV76pAdminUser));
				context.StatusMessage( context.GetMessage( "&pAdminPass: ", "")+"********");
				context.StatusMessage( context.GetMessage( "&TargetDir: ", "")+StringUtil.Trim( AV69TargetDir));
				context.StatusMessage( context.GetMessage( "&ExportUser: ", "")+StringUtil.BoolToStr( AV40ExportUser));
				context.StatusMessage( context.GetMessage( "&pExportRoles: ", "")+StringUtil.BoolToStr( AV93pExportRoles));
				context.StatusMessage( context.GetMessage( "&RepositoryId: ", "")+StringUtil.Trim( AV57RepositoryId));
				context.StatusMessage( context.GetMessage( "&AppsList: ", "")+StringUtil.Trim( AV24AppsList));
				context.StatusMessage( context.GetMessage( "&pCustomRoleListJson: ", "")+StringUtil.Trim( AV84pCustomRoleListJson));
				context.StatusMessage( context.GetMessage( "&ExportEventSubscriptions: ", "")+StringUtil.BoolToStr( AV92ExportEventSubscriptions));
			}
			// Decodes %20 in the user name. "%20%20" is first parked under a marker so it
			// survives, each single "%20" then becomes a space, and finally the marker becomes a
			// literal "%20". For "a%20b%20%20c" the result is "a b%20c". The password and the
			// custom role JSON are decoded the same way.
			AV10AdminUser = StringUtil.StringReplace( StringUtil.StringReplace( StringUtil.StringReplace( AV76pAdminUser, "%20%20", "__#|#__#|#__#|#__"), "%20", " "), "__#|#__#|#__#|#__", "%20");
			AV9AdminPass = StringUtil.StringReplace( StringUtil.StringReplace( StringUtil.StringReplace( AV77pAdminPass, "%20%20", "__#|#__#|#__#|#__"), "%20", " "), "__#|#__#|#__#|#__", "%20");
			// Connects as administrator with the decoded credentials. Nothing is exported unless
			// this reports success through AV46isOK.
			new gamconnectasadministrator(context ).execute(  AV10AdminUser,  AV9AdminPass,  true, out  AV46isOK, out  AV37Errors) ;
			// On failure, the error list is printed as JSON followed by >>> Error, and the run
			// ends before any file is written or any cursor is opened.
			if ( ! AV46isOK )
			{
				context.StatusMessage( AV37Errors.ToJSonString(false));
				context.StatusMessage( ">>> Error");
				cleanup();
				if (true) return  ;
			}
			// An empty or blank role list, or exactly "[]" or "{[]}", means no custom list. In
			// that case the pExportRoles argument decides role export as given.
			if ( (String.IsNullOrEmpty(StringUtil.RTrim( AV84pCustomRoleListJson))) || ( StringUtil.StrCmp(AV84pCustomRoleListJson, "[]") == 0 ) || ( StringUtil.StrCmp(AV84pCustomRoleListJson, "{[]}") == 0 ) )
			{
				AV80IsUsingCustomRoleList = false;
				AV39ExportRoles = AV93pExportRoles;
			}
			else
			{
				// With a custom list, the role-scoped cursors get false for AV39ExportRoles. They
				// are then given AV62RoleIdCollection, built below, in their dynamic parameters.
				AV39ExportRoles = false;
				AV79CustomRoleListJson = StringUtil.StringReplace( StringUtil.StringReplace( StringUtil.StringReplace( AV84pCustomRoleListJson, "%20%20", "__#|#__#|#__#|#__"), "%20", " "), "__#|#__#|#__#|#__", "%20");
				AV78CustomRoleList.FromJSonString(AV79CustomRoleListJson, null);
				/* Using cursor P00J82 */
				pr_default.execute(0, new Object[] {AV57RepositoryId});
				while ( (pr_default.getStatus(0) != 101) )
				{
					A285RepGUID = P00J82_A285RepGUID[0];
					A1RepId = P00J82_A1RepId[0];
					AV51RepId = A1RepId;
					pr_default.readNext(0);
				}
				pr_default.close(0);
				// For each role GUID in the list, the matching role in this repository is expanded
				// into its hierarchy, and every id of that hierarchy is merged into
				// AV62RoleIdCollection without repeats.
				AV100GXV1 = 1;
				while ( AV100GXV1 <= AV78CustomRoleList.Count )
				{
					AV82RoleGUID = AV78CustomRoleList.Item(AV100GXV1);
					// Cleared for each GUID so that ids from the previous GUID are not merged
					// again. If the GUID matches no role in the repository, the collection stays
					// empty and nothing is added for it.
					AV83TmpRoleIdCollection.Clear();
					/* Using cursor P00J83 */
					pr_default.execute(1, new Object[] {AV82RoleGUID, AV51RepId});
					while ( (pr_default.getStatus(1) != 101) )
					{
						A1RepId = P00J83_A1RepId[0];
						A13RoleGUID = P00J83_A13RoleGUID[0];
						A2RoleId = P00J83_A2RoleId[0];
						// The collection is an out argument, so after this call the field refers
						// to whatever collection the procedure returned for this role id.
						new dp_getlistofrolehierarchy(context ).execute(  AV51RepId,  A2RoleId, out  AV83TmpRoleIdCollection) ;
						pr_default.readNext(1);
					}
					pr_default.close(1);
					AV102GXV2 = 1;
					// Merges the hierarchy one id at a time through S141. For example, a hierarchy
					// of 4, 7, 4 adds 4 and 7 once each, and ids already gathered from earlier
					// GUIDs are skipped.
					while ( AV102GXV2 <= AV83TmpRoleIdCollection.Count )
					{
						AV61RoleId = AV83TmpRoleIdCollection.GetNumeric(AV102GXV2);
						/* Execute user subroutine: S141 */
						S141 ();
						if ( returnInSub )
						{
							cleanup();
							if (true) return;
						}
						AV102GXV2 = AV102GXV2+1;
					}
					AV100GXV1 = AV100GXV1+1;
				}
				AV80IsUsingCustomRoleList = true;
			}
			// Every record's JSON has its "Mode":"UPD" text replaced with "Mode":"INS" before it
			// is written. The remaining strings are the pieces of the progress and result lines.
			AV53REPLACE_MODE_OLD_STR = "\"Mode\":\"UPD\"";
			AV52REPLACE_MODE_NEW_STR = "\"Mode\":\"INS\"";
			AV66STATUS_MSG = "============ {0} ============";
			AV67SUBITEM_MSG = "  * ";
			AV38EXPORT_RESULT_MSG = " record(s) exported from Table ";
			AV96EXPRT_START_MSG = " export START";
			// Splits the application list on commas. Entries are kept as they are but skipped when
			// blank, so "g1,,g2" yields g1 and g2.
			AV31charCollection = GxRegex.Split(AV24AppsList,",");
			AV103GXV3 = 1;
			while ( AV103GXV3 <= AV31charCollection.Count )
			{
				AV29char = AV31charCollection.Item(AV103GXV3);
				if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV29char))) )
				{
					AV13AppGUIDCollection.Add(AV29char, 0);
				}
				AV103GXV3 = AV103GXV3+1;
			}
			AV35DirPath = AV69TargetDir;
			// Makes sure the directory ends with "/", because S111 joins it to the file name by
			// concatenation. For example, "out" becomes "out/", while "out/" is left unchanged.
			if ( StringUtil.StrCmp(StringUtil.Substring( AV35DirPath, StringUtil.Len( AV35DirPath), 1), "/") != 0 )
			{
				AV35DirPath += "/";
			}
			context.StatusMessage( StringUtil.Format( "Parameters OK (%1).", AV35DirPath, "", "", "", "", "", "", "", ""));
			AV65Start = DateTimeUtil.Now( context);
			context.StatusMessage( StringUtil.StringReplace( AV66STATUS_MSG, "{0}", "Export of data started"));
			// Every section below follows the same pattern: announce it, reset the counter and the
			// row flag, read the cursor, load each SDT by its key, serialize it and rewrite Mode,
			// append through S111, count the record, then print the count and OK or ERROR.
			AV95PrintMessage = StringUtil.Chr( 13) + StringUtil.Chr( 10) + "SysPar" + AV96EXPRT_START_MSG;
			/* Execute user subroutine: S121 */
			S121 ();
			if ( returnInSub )
			{
				cleanup();
				if (true) return;
			}
			AV41file_path = "SysPars.json";
			AV44ind = 0;
			AV104GXLvl88 = 0;
			// System parameters are not scoped by repository, so cursor 2 runs without parameters.
			pr_default.execute(2);
			while ( (pr_default.getStatus(2) != 101) )
			{
				A37SysParVal = P00J84_A37SysParVal[0];
				A36SysParId = P00J84_A36SysParId[0];
				AV104GXLvl88 = 1;
				// The cursor row supplies only the key. The full record comes from Load on the
				// SDT, and that object is what gets serialized.
				AV68SysPar.Load(A36SysParId);
				AV48json = StringUtil.StringReplace( AV68SysPar.ToJSonString(true, true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					pr_default.close(2);
					cleanup();
					if (true) return;
				}
				AV44ind = (short)(AV44ind+1);
				pr_default.readNext(2);
			}
			pr_default.close(2);
			// No rows were read. An empty string is still written, so the file exists with a
			// single empty line.
			if ( AV104GXLvl88 == 0 )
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
			// AV43foRes holds the result of the last S111 call of this section only, and an
			// earlier failed write in the loop is visible here only through AV87isError.
			if ( AV43foRes == 0 )
			{
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"SysPar");
				context.StatusMessage( "SysPar export OK.");
			}
			else
			{
				context.StatusMessage( "SysPar export ERROR.");
			}
			AV95PrintMessage = StringUtil.Chr( 13) + StringUtil.Chr( 10) + "Browser" + AV96EXPRT_START_MSG;
			/* Execute user subroutine: S121 */
			S121 ();
			if ( returnInSub )
			{
				cleanup();
				if (true) return;
			}
			AV41file_path = "Browsers.json";
			AV44ind = 0;
			AV105GXLvl108 = 0;
			// Browsers are global like system parameters, so cursor 3 also takes no parameters.
			pr_default.execute(3);
			while ( (pr_default.getStatus(3) != 101) )
			{
				A130BrwDsc = P00J85_A130BrwDsc[0];
				n130BrwDsc = P00J85_n130BrwDsc[0];
				A85BrwId = P00J85_A85BrwId[0];
				AV105GXLvl108 = 1;
				AV28Browser.Load(A85BrwId);
				AV48json = StringUtil.StringReplace( AV28Browser.ToJSonString(true, true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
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
			if ( AV105GXLvl108 == 0 )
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
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"Browser");
				context.StatusMessage( "Browser export OK.");
			}
			else
			{
				context.StatusMessage( "Browser export ERROR.");
			}
			AV95PrintMessage = StringUtil.Chr( 13) + StringUtil.Chr( 10) + "AuditoryAction" + AV96EXPRT_START_MSG;
			/* Execute user subroutine: S121 */
			S121 ();
			if ( returnInSub )
			{
				cleanup();
				if (true) return;
			}
			AV41file_path = "AuditoryActions.json";
			AV44ind = 0;
			AV106GXLvl128 = 0;
			// Audit actions are not loaded by key. Each action's SDT is filled by hand from cursor
			// 4, and its per-language descriptions are collected from cursor 5, which is opened
			// once per action.
			pr_default.execute(4);
			while ( (pr_default.getStatus(4) != 101) )
			{
				A645AudActId = P00J86_A645AudActId[0];
				A646AudActDsc = P00J86_A646AudActDsc[0];
				AV106GXLvl128 = 1;
				// This object is reused for every action, so its language list is cleared first.
				AV25AuditoryActionSDT.gxTpr_Lng.Clear();
				AV25AuditoryActionSDT.gxTpr_Audactdsc = A646AudActDsc;
				AV25AuditoryActionSDT.gxTpr_Audactid = A645AudActId;
				/* Using cursor P00J87 */
				pr_default.execute(5, new Object[] {A645AudActId});
				while ( (pr_default.getStatus(5) != 101) )
				{
					A694AudActDscLng = P00J87_A694AudActDscLng[0];
					A693AudActLngId = P00J87_A693AudActLngId[0];
					// A new item is created for every language row, because adding the same object
					// repeatedly would fill the list with references to one item.
					AV26AuditoryActionSDTLngItem = new SdtDP_AuditoryActionSDT_Item(context);
					AV26AuditoryActionSDTLngItem.gxTpr_Audactdsclng = A694AudActDscLng;
					AV26AuditoryActionSDTLngItem.gxTpr_Audactlngid = A693AudActLngId;
					AV25AuditoryActionSDT.gxTpr_Lng.Add(AV26AuditoryActionSDTLngItem, 0);
					pr_default.readNext(5);
				}
				pr_default.close(5);
				AV48json = StringUtil.StringReplace( AV25AuditoryActionSDT.ToJSonString(false, true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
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
			if ( AV106GXLvl128 == 0 )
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
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"AuditoryAction");
				context.StatusMessage( "AuditoryAction export OK.");
			}
			else
			{
				context.StatusMessage( "AuditoryAction export ERROR.");
			}
			AV95PrintMessage = StringUtil.Chr( 13) + StringUtil.Chr( 10) + "OperatingSystem" + AV96EXPRT_START_MSG;
			/* Execute user subroutine: S121 */
			S121 ();
			if ( returnInSub )
			{
				cleanup();
				if (true) return;
			}
			AV41file_path = "OperatingSystems.json";
			AV44ind = 0;
			AV108GXLvl155 = 0;
			// Operating systems are global as well, so cursor 6 takes no parameters.
			pr_default.execute(6);
			while ( (pr_default.getStatus(6) != 101) )
			{
				A935OpeSysCreDate = P00J88_A935OpeSysCreDate[0];
				n935OpeSysCreDate = P00J88_n935OpeSysCreDate[0];
				A86OpeSysId = P00J88_A86OpeSysId[0];
				AV108GXLvl155 = 1;
				AV50OperatingSystem.Load(A86OpeSysId);
				AV48json = StringUtil.StringReplace( AV50OperatingSystem.ToJSonString(true, true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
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
			if ( AV108GXLvl155 == 0 )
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
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"OperatingSystem");
				context.StatusMessage( "OperatingSystem export OK.");
			}
			else
			{
				context.StatusMessage( "OperatingSystem export ERROR.");
			}
			AV95PrintMessage = StringUtil.Chr( 13) + StringUtil.Chr( 10) + "Repository" + AV96EXPRT_START_MSG;
			/* Execute user subroutine: S121 */
			S121 ();
			if ( returnInSub )
			{
				cleanup();
				if (true) return;
			}
			AV41file_path = "Repositories.json";
			AV44ind = 0;
			AV109GXLvl176 = 0;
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
				AV109GXLvl176 = 1;
				AV51RepId = A1RepId;
				AV54Repository.Load(A1RepId);
				// The Num collection is emptied before serialization, so the exported JSON carries
				// it empty.
				AV54Repository.gxTpr_Num.Clear();
				AV48json = StringUtil.StringReplace( AV54Repository.ToJSonString(true, true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					pr_default.close(7);
					cleanup();
					if (true) return;
				}
				// The repository's two role references are added to AV62RoleIdCollection. The
				// later role-scoped cursors therefore receive them whether or not a custom list
				// was given.
				AV61RoleId = A367RepDefRoleId;
				/* Execute user subroutine: S141 */
				S141 ();
				if ( returnInSub )
				{
					pr_default.close(7);
					cleanup();
					if (true) return;
				}
				AV61RoleId = A1044RepAnoUserSDRoleId;
				/* Execute user subroutine: S141 */
				S141 ();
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
			// Repository not found. A message names the requested identifier, an empty line is
			// written, and AV51RepId keeps its earlier value for the remaining sections.
			if ( AV109GXLvl176 == 0 )
			{
				context.StatusMessage( StringUtil.Format( "Repository %1 not found ", AV57RepositoryId, "", "", "", "", "", "", "", ""));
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
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"Repository");
				context.StatusMessage( "Repository export OK.");
			}
			else
			{
				context.StatusMessage( "Repository export ERROR.");
			}
			AV95PrintMessage = StringUtil.Chr( 13) + StringUtil.Chr( 10) + "RepositoryConnection" + AV96EXPRT_START_MSG;
			/* Execute user subroutine: S121 */
			S121 ();
			if ( returnInSub )
			{
				cleanup();
				if (true) return;
			}
			AV41file_path = "RepositoryConnections.json";
			AV44ind = 0;
			AV110GXLvl203 = 0;
			/* Using cursor P00J810 */
			pr_default.execute(8, new Object[] {AV51RepId});
			while ( (pr_default.getStatus(8) != 101) )
			{
				A1RepId = P00J810_A1RepId[0];
				A776RepConLng = P00J810_A776RepConLng[0];
				A261RepConName = P00J810_A261RepConName[0];
				AV110GXLvl203 = 1;
				AV55RepositoryConnection.Load(A1RepId, A261RepConName);
				AV48json = StringUtil.StringReplace( AV55RepositoryConnection.ToJSonString(true, true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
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
			if ( AV110GXLvl203 == 0 )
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
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"RepositoryConnection");
				context.StatusMessage( "RepositoryConnection export OK.");
			}
			else
			{
				context.StatusMessage( "RepositoryConnection export ERROR.");
			}
			AV95PrintMessage = StringUtil.Chr( 13) + StringUtil.Chr( 10) + "RepositoryCountry" + AV96EXPRT_START_MSG;
			/* Execute user subroutine: S121 */
			S121 ();
			if ( returnInSub )
			{
				cleanup();
				if (true) return;
			}
			AV41file_path = "RepositoryCountries.json";
			AV44ind = 0;
			AV111GXLvl224 = 0;
			/* Using cursor P00J811 */
			pr_default.execute(9, new Object[] {AV51RepId});
			while ( (pr_default.getStatus(9) != 101) )
			{
				A1RepId = P00J811_A1RepId[0];
				A781RepCountryCreDate = P00J811_A781RepCountryCreDate[0];
				n781RepCountryCreDate = P00J811_n781RepCountryCreDate[0];
				A510CountryId = P00J811_A510CountryId[0];
				n510CountryId = P00J811_n510CountryId[0];
				AV111GXLvl224 = 1;
				AV56RepositoryCountry.Load(A1RepId, A510CountryId);
				AV48json = StringUtil.StringReplace( AV56RepositoryCountry.ToJSonString(true, true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
				// The country is added here directly, so the S131 call below finds it already
				// present and adds nothing for this row.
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
				/* Execute user subroutine: S131 */
				S131 ();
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
			if ( AV111GXLvl224 == 0 )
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
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"RepositoryCountry");
				context.StatusMessage( "RepositoryCountry export OK.");
			}
			else
			{
				context.StatusMessage( "RepositoryCountry export ERROR.");
			}
			AV95PrintMessage = StringUtil.Chr( 13) + StringUtil.Chr( 10) + "AuthenticationType" + AV96EXPRT_START_MSG;
			/* Execute user subroutine: S121 */
			S121 ();
			if ( returnInSub )
			{
				cleanup();
				if (true) return;
			}
			AV41file_path = "AuthenticationTypes.json";
			AV44ind = 0;
			AV112GXLvl248 = 0;
			/* Using cursor P00J812 */
			pr_default.execute(10, new Object[] {AV51RepId});
			while ( (pr_default.getStatus(10) != 101) )
			{
				A1RepId = P00J812_A1RepId[0];
				A272AutTypeFunc = P00J812_A272AutTypeFunc[0];
				A344AutTypeName = P00J812_A344AutTypeName[0];
				AV112GXLvl248 = 1;
				// Authentication types are keyed by repository and type name.
				AV27AuthenticationType.Load(A1RepId, A344AutTypeName);
				AV48json = StringUtil.StringReplace( AV27AuthenticationType.ToJSonString(true, true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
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
			if ( AV112GXLvl248 == 0 )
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
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"AuthenticationType");
				context.StatusMessage( "AuthenticationType export OK.");
			}
			else
			{
				context.StatusMessage( "AuthenticationType export ERROR.");
			}
			AV95PrintMessage = StringUtil.Chr( 13) + StringUtil.Chr( 10) + "SecurityPolicy" + AV96EXPRT_START_MSG;
			/* Execute user subroutine: S121 */
			S121 ();
			if ( returnInSub )
			{
				cleanup();
				if (true) return;
			}
			AV41file_path = "SecurityPolicies.json";
			AV44ind = 0;
			AV113GXLvl269 = 0;
			/* Using cursor P00J813 */
			pr_default.execute(11, new Object[] {AV51RepId});
			while ( (pr_default.getStatus(11) != 101) )
			{
				A1RepId = P00J813_A1RepId[0];
				A16SecPolId = P00J813_A16SecPolId[0];
				AV113GXLvl269 = 1;
				// Security policies are keyed by repository and numeric policy id.
				AV64SecurityPolicy.Load(A1RepId, A16SecPolId);
				AV48json = StringUtil.StringReplace( AV64SecurityPolicy.ToJSonString(true, true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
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
			if ( AV113GXLvl269 == 0 )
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
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"SecurityPolicy");
				context.StatusMessage( "SecurityPolicy export OK.");
			}
			else
			{
				context.StatusMessage( "SecurityPolicy export ERROR.");
			}
			AV95PrintMessage = StringUtil.Chr( 13) + StringUtil.Chr( 10) + "Application" + AV96EXPRT_START_MSG;
			/* Execute user subroutine: S121 */
			S121 ();
			if ( returnInSub )
			{
				cleanup();
				if (true) return;
			}
			AV41file_path = "Applications.json";
			AV44ind = 0;
			AV114GXLvl290 = 0;
			// Applications: AV13AppGUIDCollection goes to the cursor's dynamic parameters. Each
			// application read here is recorded in AV15AppIdCollection, which the AppEnvironment,
			// AppPrmTokenType, AppRole, AppMenu, AppMenuOption, AppPermission, AppPrmMemPrm,
			// RoleAppPrm, UserMemAppRole and UserAppPrm cursors receive.
			pr_default.dynParam(12, new Object[]{ new Object[]{A311AppGUID, AV13AppGUIDCollection, AV51RepId, A1RepId}, new int[]{3, 3}});
			/* Using cursor P00J814 */
			pr_default.execute(12, new Object[] {AV51RepId});
			while ( (pr_default.getStatus(12) != 101) )
			{
				A1RepId = P00J814_A1RepId[0];
				A311AppGUID = P00J814_A311AppGUID[0];
				A131AppId = P00J814_A131AppId[0];
				AV114GXLvl290 = 1;
				AV15AppIdCollection.Add(A131AppId, 0);
				AV16Application.Load(A1RepId, A131AppId);
				// As with repositories, the Num collection is emptied so the written JSON carries
				// it empty.
				AV16Application.gxTpr_Num.Clear();
				AV48json = StringUtil.StringReplace( AV16Application.ToJSonString(true, true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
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
			if ( AV114GXLvl290 == 0 )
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
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"Application");
				context.StatusMessage( "Application export OK.");
			}
			else
			{
				context.StatusMessage( "Application export ERROR.");
			}
			AV95PrintMessage = StringUtil.Chr( 13) + StringUtil.Chr( 10) + "AppEnvironment" + AV96EXPRT_START_MSG;
			/* Execute user subroutine: S121 */
			S121 ();
			if ( returnInSub )
			{
				cleanup();
				if (true) return;
			}
			AV41file_path = "AppEnvironments.json";
			AV44ind = 0;
			AV115GXLvl314 = 0;
			// From here on, the application-scoped cursors get AV15AppIdCollection and the
			// repository id in their dynamic parameters, so their output depends on what the
			// Applications section exported.
			pr_default.dynParam(13, new Object[]{ new Object[]{A131AppId, AV15AppIdCollection, A1RepId, AV51RepId}, new int[]{4, 3, 3}});
			/* Using cursor P00J815 */
			pr_default.execute(13, new Object[] {AV51RepId});
			while ( (pr_default.getStatus(13) != 101) )
			{
				A1RepId = P00J815_A1RepId[0];
				A131AppId = P00J815_A131AppId[0];
				A582AppEnvSrvPgmPac = P00J815_A582AppEnvSrvPgmPac[0];
				n582AppEnvSrvPgmPac = P00J815_n582AppEnvSrvPgmPac[0];
				A576AppEnvId = P00J815_A576AppEnvId[0];
				AV115GXLvl314 = 1;
				// Environments are keyed by repository, application and environment id.
				AV11AppEnvironment.Load(A1RepId, A131AppId, A576AppEnvId);
				AV48json = StringUtil.StringReplace( AV11AppEnvironment.ToJSonString(true, true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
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
			if ( AV115GXLvl314 == 0 )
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
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"AppEnvironment");
				context.StatusMessage( "AppEnvironment export OK.");
			}
			else
			{
				context.StatusMessage( "AppEnvironment export ERROR.");
			}
			AV95PrintMessage = StringUtil.Chr( 13) + StringUtil.Chr( 10) + "AppPrmTokenTypes" + AV96EXPRT_START_MSG;
			/* Execute user subroutine: S121 */
			S121 ();
			if ( returnInSub )
			{
				cleanup();
				if (true) return;
			}
			AV41file_path = "AppPrmTokenTypes.json";
			AV44ind = 0;
			AV116GXLvl336 = 0;
			pr_default.dynParam(14, new Object[]{ new Object[]{A131AppId, AV15AppIdCollection, A1RepId, AV51RepId}, new int[]{4, 3, 3}});
			/* Using cursor P00J816 */
			pr_default.execute(14, new Object[] {AV51RepId});
			while ( (pr_default.getStatus(14) != 101) )
			{
				A1RepId = P00J816_A1RepId[0];
				A131AppId = P00J816_A131AppId[0];
				A880AppPrmTokenTypeGUID = P00J816_A880AppPrmTokenTypeGUID[0];
				AV116GXLvl336 = 1;
				// Token types are keyed by repository, application and token type GUID.
				AV22AppPrmTokenType.Load(A1RepId, A131AppId, A880AppPrmTokenTypeGUID);
				AV48json = StringUtil.StringReplace( AV22AppPrmTokenType.ToJSonString(true, true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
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
			if ( AV116GXLvl336 == 0 )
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
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"AppPrmTokenType");
				context.StatusMessage( "AppPrmTokenTypes export OK.");
			}
			else
			{
				context.StatusMessage( "AppPrmTokenTypes export ERROR.");
			}
			AV95PrintMessage = StringUtil.Chr( 13) + StringUtil.Chr( 10) + "AppRole" + AV96EXPRT_START_MSG;
			/* Execute user subroutine: S121 */
			S121 ();
			if ( returnInSub )
			{
				cleanup();
				if (true) return;
			}
			AV41file_path = "AppRoles.json";
			AV44ind = 0;
			AV117GXLvl357 = 0;
			// Application roles get both the application ids and the role ids, together with
			// AV39ExportRoles, in their dynamic parameters.
			pr_default.dynParam(15, new Object[]{ new Object[]{A487AppRoleAppId, AV15AppIdCollection, A488AppRoleRoleId, AV62RoleIdCollection, AV39ExportRoles, A1RepId, AV51RepId}, new int[]{4, 4, 10, 3, 3}});
			/* Using cursor P00J817 */
			pr_default.execute(15, new Object[] {AV51RepId});
			while ( (pr_default.getStatus(15) != 101) )
			{
				A1RepId = P00J817_A1RepId[0];
				A488AppRoleRoleId = P00J817_A488AppRoleRoleId[0];
				A487AppRoleAppId = P00J817_A487AppRoleAppId[0];
				AV117GXLvl357 = 1;
				AV23AppRole.Load(A1RepId, A487AppRoleAppId, A488AppRoleRoleId);
				AV48json = StringUtil.StringReplace( AV23AppRole.ToJSonString(true, true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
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
			if ( AV117GXLvl357 == 0 )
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
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"AppRole");
				context.StatusMessage( "AppRole export OK.");
			}
			else
			{
				context.StatusMessage( "AppRole export ERROR.");
			}
			AV95PrintMessage = StringUtil.Chr( 13) + StringUtil.Chr( 10) + "AppMenu" + AV96EXPRT_START_MSG;
			/* Execute user subroutine: S121 */
			S121 ();
			if ( returnInSub )
			{
				cleanup();
				if (true) return;
			}
			// No file name is set here, because the loop alternates between AppMenus.json and
			// AppMenuOptions.json. The name is set again before each write instead.
			AV44ind = 0;
			AV118GXLvl378 = 0;
			pr_default.dynParam(16, new Object[]{ new Object[]{A131AppId, AV15AppIdCollection, A1RepId, AV51RepId}, new int[]{4, 3, 3}});
			/* Using cursor P00J818 */
			pr_default.execute(16, new Object[] {AV51RepId});
			while ( (pr_default.getStatus(16) != 101) )
			{
				A1RepId = P00J818_A1RepId[0];
				A131AppId = P00J818_A131AppId[0];
				A604AppMnuId = P00J818_A604AppMnuId[0];
				AV118GXLvl378 = 1;
				AV17AppMenu.Load(A1RepId, A131AppId, A604AppMnuId);
				AV48json = StringUtil.StringReplace( AV17AppMenu.ToJSonString(true, true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
				// Set on every pass, because the options written at the end of the previous pass
				// left AV41file_path pointing at AppMenuOptions.json.
				AV41file_path = "AppMenus.json";
				/* Execute user subroutine: S111 */
				S111 ();
				if ( returnInSub )
				{
					pr_default.close(16);
					cleanup();
					if (true) return;
				}
				AV95PrintMessage = StringUtil.Chr( 13) + StringUtil.Chr( 10) + AV67SUBITEM_MSG + "AppMenu: " + StringUtil.Trim( StringUtil.Str( A604AppMnuId, 12, 0)) + " AppMenuOptions" + AV96EXPRT_START_MSG;
				/* Execute user subroutine: S121 */
				S121 ();
				if ( returnInSub )
				{
					pr_default.close(16);
					cleanup();
					if (true) return;
				}
				// Options are read per menu. The menu id, narrowed to a short, is passed along
				// with the repository and application of the current menu row.
				AV18AppMenuId = (short)(A604AppMnuId);
				AV41file_path = "AppMenuOptions.json";
				// AV47jind counts this menu's options, while AV44ind keeps counting menus.
				AV47jind = 0;
				AV119GXLvl390 = 0;
				pr_default.dynParam(17, new Object[]{ new Object[]{A131AppId, AV15AppIdCollection, AV51RepId, AV18AppMenuId, A1RepId, A604AppMnuId}, new int[]{4, 3, 2, 3, 4}});
				/* Using cursor P00J819 */
				pr_default.execute(17, new Object[] {AV51RepId, A131AppId, AV18AppMenuId});
				while ( (pr_default.getStatus(17) != 101) )
				{
					// The option row's menu id is copied into A604AppMnuId, and the status lines
					// below print that value.
					A604AppMnuId = P00J819_A604AppMnuId[0];
					A1RepId = P00J819_A1RepId[0];
					A614AppMnuOptId = P00J819_A614AppMnuOptId[0];
					AV119GXLvl390 = 1;
					AV19AppMenuOption.Load(A1RepId, A131AppId, A604AppMnuId, A614AppMnuOptId);
					AV48json = StringUtil.StringReplace( AV19AppMenuOption.ToJSonString(true, true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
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
				// A menu without options still writes an empty line, so AppMenuOptions.json gains
				// one empty line for each such menu.
				if ( AV119GXLvl390 == 0 )
				{
					AV48json = "";
					/* Execute user subroutine: S111 */
					S111 ();
					if ( returnInSub )
					{
						// At this point only the outer menu cursor is still open, because the
						// options cursor was closed above.
						pr_default.close(16);
						cleanup();
						if (true) return;
					}
				}
				if ( AV43foRes == 0 )
				{
					context.StatusMessage( AV67SUBITEM_MSG+AV47jind+AV38EXPORT_RESULT_MSG+"AppMenuOption");
					context.StatusMessage( AV67SUBITEM_MSG + "AppMenu: " + StringUtil.Trim( StringUtil.Str( A604AppMnuId, 12, 0)) + " AppMenuOption export OK.");
				}
				else
				{
					context.StatusMessage( AV67SUBITEM_MSG + "AppMenu: " + StringUtil.Trim( StringUtil.Str( A604AppMnuId, 12, 0)) + " AppMenuOption export ERROR.");
				}
				AV44ind = (short)(AV44ind+1);
				pr_default.readNext(16);
			}
			pr_default.close(16);
			// No menus at all: both menu files receive an empty line so that each of them exists.
			if ( AV118GXLvl378 == 0 )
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
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"AppMenu");
				context.StatusMessage( "AppMenu export OK.");
			}
			else
			{
				context.StatusMessage( "AppMenu export ERROR.");
			}
			AV95PrintMessage = StringUtil.Chr( 13) + StringUtil.Chr( 10) + "AppPermission" + AV96EXPRT_START_MSG;
			/* Execute user subroutine: S121 */
			S121 ();
			if ( returnInSub )
			{
				cleanup();
				if (true) return;
			}
			AV41file_path = "AppPermissions.json";
			AV44ind = 0;
			AV120GXLvl428 = 0;
			pr_default.dynParam(18, new Object[]{ new Object[]{A131AppId, AV15AppIdCollection, A1RepId, AV51RepId}, new int[]{4, 3, 3}});
			/* Using cursor P00J820 */
			pr_default.execute(18, new Object[] {AV51RepId});
			while ( (pr_default.getStatus(18) != 101) )
			{
				A1RepId = P00J820_A1RepId[0];
				A131AppId = P00J820_A131AppId[0];
				A596AppPrmGUID = P00J820_A596AppPrmGUID[0];
				AV120GXLvl428 = 1;
				// Application permissions are keyed by repository, application and permission
				// GUID.
				AV20AppPermission.Load(A1RepId, A131AppId, A596AppPrmGUID);
				AV48json = StringUtil.StringReplace( AV20AppPermission.ToJSonString(true, true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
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
			if ( AV120GXLvl428 == 0 )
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
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"AppPermission");
				context.StatusMessage( "AppPermission export OK.");
			}
			else
			{
				context.StatusMessage( "AppPermission export ERROR.");
			}
			AV95PrintMessage = StringUtil.Chr( 13) + StringUtil.Chr( 10) + "AppPrmMemPrm" + AV96EXPRT_START_MSG;
			/* Execute user subroutine: S121 */
			S121 ();
			if ( returnInSub )
			{
				cleanup();
				if (true) return;
			}
			AV41file_path = "AppPrmMemPrms.json";
			AV44ind = 0;
			AV121GXLvl449 = 0;
			pr_default.dynParam(19, new Object[]{ new Object[]{A131AppId, AV15AppIdCollection, A1RepId, AV51RepId}, new int[]{4, 3, 3}});
			/* Using cursor P00J821 */
			pr_default.execute(19, new Object[] {AV51RepId});
			while ( (pr_default.getStatus(19) != 101) )
			{
				A1RepId = P00J821_A1RepId[0];
				A131AppId = P00J821_A131AppId[0];
				A672AppPrmMemPrmChild = P00J821_A672AppPrmMemPrmChild[0];
				A671AppPrmMemPrmParent = P00J821_A671AppPrmMemPrmParent[0];
				AV121GXLvl449 = 1;
				// Permission-to-permission links are keyed by repository, application, parent and
				// child GUID.
				AV21AppPrmMemPrm.Load(A1RepId, A131AppId, A671AppPrmMemPrmParent, A672AppPrmMemPrmChild);
				AV48json = StringUtil.StringReplace( AV21AppPrmMemPrm.ToJSonString(true, true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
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
			if ( AV121GXLvl449 == 0 )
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
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"AppPrmMemPrm");
				context.StatusMessage( "AppPrmMemPrm export OK.");
			}
			else
			{
				context.StatusMessage( "AppPrmMemPrm export ERROR.");
			}
			AV95PrintMessage = StringUtil.Chr( 13) + StringUtil.Chr( 10) + "RoleAppPrm" + AV96EXPRT_START_MSG;
			/* Execute user subroutine: S121 */
			S121 ();
			if ( returnInSub )
			{
				cleanup();
				if (true) return;
			}
			AV41file_path = "RoleAppPrms.json";
			AV44ind = 0;
			AV122GXLvl470 = 0;
			// Role permissions get the application ids, the role ids and AV39ExportRoles in their
			// dynamic parameters. Each is loaded by a five-part key that includes its token.
			pr_default.dynParam(20, new Object[]{ new Object[]{A131AppId, AV15AppIdCollection, A2RoleId, AV62RoleIdCollection, AV39ExportRoles, A1RepId, AV51RepId}, new int[]{4, 4, 10, 3, 3}});
			/* Using cursor P00J822 */
			pr_default.execute(20, new Object[] {AV51RepId});
			while ( (pr_default.getStatus(20) != 101) )
			{
				A1RepId = P00J822_A1RepId[0];
				A2RoleId = P00J822_A2RoleId[0];
				A131AppId = P00J822_A131AppId[0];
				A889RoleAppPrmToken = P00J822_A889RoleAppPrmToken[0];
				A596AppPrmGUID = P00J822_A596AppPrmGUID[0];
				AV122GXLvl470 = 1;
				AV60RoleAppPrm.Load(A1RepId, A2RoleId, A131AppId, A596AppPrmGUID, A889RoleAppPrmToken);
				AV48json = StringUtil.StringReplace( AV60RoleAppPrm.ToJSonString(true, true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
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
			if ( AV122GXLvl470 == 0 )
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
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"RoleAppPrm");
				context.StatusMessage( "RoleAppPrm export OK.");
			}
			else
			{
				context.StatusMessage( "RoleAppPrm export ERROR.");
			}
			AV95PrintMessage = StringUtil.Chr( 13) + StringUtil.Chr( 10) + "User" + AV96EXPRT_START_MSG;
			/* Execute user subroutine: S121 */
			S121 ();
			if ( returnInSub )
			{
				cleanup();
				if (true) return;
			}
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
				// A user is exported when ExportUser is set or when the row's name equals the
				// decoded admin name, so the administrator's own records are written even if
				// ExportUser is false. For example, with ExportUser false and admin "adm", only
				// the row named "adm" passes.
				if ( ( AV40ExportUser ) || ( StringUtil.StrCmp(AV10AdminUser, A40UserName) == 0 ) )
				{
					AV70User.Load(A286UserGUID);
					AV48json = StringUtil.StringReplace( AV70User.ToJSonString(true, true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
					AV41file_path = "Users.json";
					/* Execute user subroutine: S111 */
					S111 ();
					if ( returnInSub )
					{
						pr_default.close(21);
						cleanup();
						if (true) return;
					}
					// Each of the three per-user files keeps its own error flag, because the OK or
					// ERROR lines for these files are printed only after all users are done.
					if ( AV43foRes != 0 )
					{
						AV90UserError = true;
					}
					AV75UserRepository.Load(A286UserGUID, A1RepId);
					AV48json = StringUtil.StringReplace( AV75UserRepository.ToJSonString(true, true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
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
					// The repository question user is loaded by the repository id and the
					// question-user id taken from the same user row.
					AV58RepositoryQuestionUser.Load(A1RepId, A779UserRepQstUserId);
					AV48json = StringUtil.StringReplace( AV58RepositoryQuestionUser.ToJSonString(true, true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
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
					// The GUID is copied before the nested cursors overwrite A286UserGUID with
					// their own rows, and the copy is what scopes each nested cursor to this user.
					AV72UserGUID = A286UserGUID;
					AV95PrintMessage = StringUtil.Chr( 13) + StringUtil.Chr( 10) + "UserMemRole" + AV96EXPRT_START_MSG;
					/* Execute user subroutine: S121 */
					S121 ();
					if ( returnInSub )
					{
						pr_default.close(21);
						cleanup();
						if (true) return;
					}
					AV41file_path = "UserMemRoles.json";
					AV47jind = 0;
					AV124GXLvl529 = 0;
					// The user's role memberships get the role ids and AV39ExportRoles in their
					// dynamic parameters, along with the user GUID and repository id.
					pr_default.dynParam(22, new Object[]{ new Object[]{A78UserMemRoleRoleId, AV62RoleIdCollection, AV39ExportRoles, AV72UserGUID, AV51RepId, A286UserGUID, A1RepId}, new int[]{4, 10, 3, 3}});
					/* Using cursor P00J824 */
					pr_default.execute(22, new Object[] {AV72UserGUID, AV51RepId});
					while ( (pr_default.getStatus(22) != 101) )
					{
						A78UserMemRoleRoleId = P00J824_A78UserMemRoleRoleId[0];
						A1RepId = P00J824_A1RepId[0];
						A286UserGUID = P00J824_A286UserGUID[0];
						A952UserMemRoleCreUser = P00J824_A952UserMemRoleCreUser[0];
						n952UserMemRoleCreUser = P00J824_n952UserMemRoleCreUser[0];
						AV124GXLvl529 = 1;
						AV74UserMemRole.Load(A286UserGUID, A1RepId, A78UserMemRoleRoleId);
						AV48json = StringUtil.StringReplace( AV74UserMemRole.ToJSonString(true, true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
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
					if ( AV124GXLvl529 == 0 )
					{
						AV48json = "";
						/* Execute user subroutine: S111 */
						S111 ();
						if ( returnInSub )
						{
							// Inside the user loop, the outer cursor 21 is the one still open, so
							// it is closed before cleanup.
							pr_default.close(21);
							cleanup();
							if (true) return;
						}
					}
					if ( AV43foRes == 0 )
					{
						context.StatusMessage( AV67SUBITEM_MSG+AV47jind+AV38EXPORT_RESULT_MSG+"UserMemRole");
						context.StatusMessage( "UserMemRoles export OK.");
					}
					else
					{
						context.StatusMessage( "UserMemRoles export ERROR.");
					}
					AV95PrintMessage = StringUtil.Chr( 13) + StringUtil.Chr( 10) + "UserMemAppRole" + AV96EXPRT_START_MSG;
					/* Execute user subroutine: S121 */
					S121 ();
					if ( returnInSub )
					{
						pr_default.close(21);
						cleanup();
						if (true) return;
					}
					AV41file_path = "UserMemAppRoles.json";
					AV47jind = 0;
					AV125GXLvl553 = 0;
					// Application-role memberships also receive the application ids, so only
					// memberships tied to the exported applications can come back with the role
					// filters.
					pr_default.dynParam(23, new Object[]{ new Object[]{A493UserMemAppRoleAppId, AV15AppIdCollection, A494UserMemAppRoleRoleId, AV62RoleIdCollection, AV39ExportRoles, AV72UserGUID, AV51RepId, A286UserGUID, A1RepId}, new int[]{4, 4, 10, 3, 3}});
					/* Using cursor P00J825 */
					pr_default.execute(23, new Object[] {AV72UserGUID, AV51RepId});
					while ( (pr_default.getStatus(23) != 101) )
					{
						A494UserMemAppRoleRoleId = P00J825_A494UserMemAppRoleRoleId[0];
						A493UserMemAppRoleAppId = P00J825_A493UserMemAppRoleAppId[0];
						A1RepId = P00J825_A1RepId[0];
						A286UserGUID = P00J825_A286UserGUID[0];
						AV125GXLvl553 = 1;
						AV73UserMemAppRole.Load(A286UserGUID, A1RepId, A493UserMemAppRoleAppId, A494UserMemAppRoleRoleId);
						AV48json = StringUtil.StringReplace( AV73UserMemAppRole.ToJSonString(true, true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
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
					if ( AV125GXLvl553 == 0 )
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
						context.StatusMessage( AV67SUBITEM_MSG+AV47jind+AV38EXPORT_RESULT_MSG+"UserMemAppRole");
						context.StatusMessage( "UserMemAppRole export OK.");
					}
					else
					{
						context.StatusMessage( "UserMemAppRole export ERROR.");
					}
					AV95PrintMessage = StringUtil.Chr( 13) + StringUtil.Chr( 10) + "UserAppPrm" + AV96EXPRT_START_MSG;
					/* Execute user subroutine: S121 */
					S121 ();
					if ( returnInSub )
					{
						pr_default.close(21);
						cleanup();
						if (true) return;
					}
					AV41file_path = "UserAppPrms.json";
					AV47jind = 0;
					AV126GXLvl576 = 0;
					// The user's application permissions receive the application ids but no role
					// settings.
					pr_default.dynParam(24, new Object[]{ new Object[]{A131AppId, AV15AppIdCollection, AV51RepId, AV72UserGUID, A1RepId, A286UserGUID}, new int[]{4, 3, 3}});
					/* Using cursor P00J826 */
					pr_default.execute(24, new Object[] {AV51RepId, AV72UserGUID});
					while ( (pr_default.getStatus(24) != 101) )
					{
						A131AppId = P00J826_A131AppId[0];
						A286UserGUID = P00J826_A286UserGUID[0];
						A1RepId = P00J826_A1RepId[0];
						A1005UserAppPrmToken = P00J826_A1005UserAppPrmToken[0];
						A596AppPrmGUID = P00J826_A596AppPrmGUID[0];
						AV126GXLvl576 = 1;
						AV71UserAppPrm.Load(A1RepId, A286UserGUID, A131AppId, A596AppPrmGUID, A1005UserAppPrmToken);
						AV48json = StringUtil.StringReplace( AV71UserAppPrm.ToJSonString(true, true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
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
					if ( AV126GXLvl576 == 0 )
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
						context.StatusMessage( AV67SUBITEM_MSG+AV47jind+AV38EXPORT_RESULT_MSG+"UserAppPrm");
						context.StatusMessage( "UserAppPrm export OK.");
					}
					else
					{
						context.StatusMessage( "UserAppPrm export ERROR.");
					}
					// Adds the user's country to AV34CountryIdCollection unless it is already
					// present, so the collection given to the Countries cursor also holds the
					// countries of exported users.
					AV33CountryId = A510CountryId;
					/* Execute user subroutine: S131 */
					S131 ();
					if ( returnInSub )
					{
						pr_default.close(21);
						cleanup();
						if (true) return;
					}
					// Counted only when the user passed the filter, so AV44ind ends as the number
					// of exported users.
					AV44ind = (short)(AV44ind+1);
				}
				pr_default.readNext(21);
			}
			pr_default.close(21);
			// No user was exported, either because there were no rows or because none passed the
			// filter. Every user-related file receives one empty line, and the three main files
			// still update their error flags.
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
			// The three result lines print the same count, AV44ind, because each exported user
			// writes exactly one record to each of these files.
			if ( ! AV90UserError )
			{
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"User");
				context.StatusMessage( "User export OK.");
			}
			else
			{
				context.StatusMessage( "User export ERROR.");
			}
			if ( ! AV89UserRepositoryError )
			{
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"UserRepository");
				context.StatusMessage( "UserRepository export OK.");
			}
			else
			{
				context.StatusMessage( "UserRepository export ERROR.");
			}
			if ( ! AV88RepositoryQuestionUserError )
			{
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"RepositoryQuestionUser");
				context.StatusMessage( "RepositoryQuestionUser export OK.");
			}
			else
			{
				context.StatusMessage( "RepositoryQuestionUser export ERROR.");
			}
			AV95PrintMessage = StringUtil.Chr( 13) + StringUtil.Chr( 10) + "Roles" + AV96EXPRT_START_MSG;
			/* Execute user subroutine: S121 */
			S121 ();
			if ( returnInSub )
			{
				cleanup();
				if (true) return;
			}
			AV41file_path = "Roles.json";
			AV44ind = 0;
			AV127GXLvl651 = 0;
			// Roles get the role ids and AV39ExportRoles in their dynamic parameters, and each is
			// loaded by repository and role id.
			pr_default.dynParam(25, new Object[]{ new Object[]{A2RoleId, AV62RoleIdCollection, AV39ExportRoles, A1RepId, AV51RepId}, new int[]{4, 10, 3, 3}});
			/* Using cursor P00J827 */
			pr_default.execute(25, new Object[] {AV51RepId});
			while ( (pr_default.getStatus(25) != 101) )
			{
				A1RepId = P00J827_A1RepId[0];
				A2RoleId = P00J827_A2RoleId[0];
				AV127GXLvl651 = 1;
				AV59Role.Load(A1RepId, A2RoleId);
				AV48json = StringUtil.StringReplace( AV59Role.ToJSonString(true, true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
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
			if ( AV127GXLvl651 == 0 )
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
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"Role");
				context.StatusMessage( "Role export OK.");
			}
			else
			{
				context.StatusMessage( "Role export ERROR.");
			}
			AV95PrintMessage = StringUtil.Chr( 13) + StringUtil.Chr( 10) + "RoleMemRoles" + AV96EXPRT_START_MSG;
			/* Execute user subroutine: S121 */
			S121 ();
			if ( returnInSub )
			{
				cleanup();
				if (true) return;
			}
			AV41file_path = "RoleMemRoles.json";
			AV44ind = 0;
			AV128GXLvl674 = 0;
			// Role-to-role links pass both the parent and the child column with the role ids and
			// AV39ExportRoles.
			pr_default.dynParam(26, new Object[]{ new Object[]{A18RoleMemRoleParent, AV62RoleIdCollection, A19RoleMemRoleChild, AV39ExportRoles, A1RepId, AV51RepId}, new int[]{4, 4, 10, 3, 3}});
			/* Using cursor P00J828 */
			pr_default.execute(26, new Object[] {AV51RepId});
			while ( (pr_default.getStatus(26) != 101) )
			{
				A1RepId = P00J828_A1RepId[0];
				A19RoleMemRoleChild = P00J828_A19RoleMemRoleChild[0];
				A18RoleMemRoleParent = P00J828_A18RoleMemRoleParent[0];
				AV128GXLvl674 = 1;
				AV63RoleMemRole.Load(A1RepId, A18RoleMemRoleParent, A19RoleMemRoleChild);
				AV48json = StringUtil.StringReplace( AV63RoleMemRole.ToJSonString(true, true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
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
			if ( AV128GXLvl674 == 0 )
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
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"RoleMemRole");
				context.StatusMessage( "RoleMemRole export OK.");
			}
			else
			{
				context.StatusMessage( "RoleMemRole export ERROR.");
			}
			AV95PrintMessage = StringUtil.Chr( 13) + StringUtil.Chr( 10) + "Countries" + AV96EXPRT_START_MSG;
			/* Execute user subroutine: S121 */
			S121 ();
			if ( returnInSub )
			{
				cleanup();
				if (true) return;
			}
			AV41file_path = "Countries.json";
			AV44ind = 0;
			AV129GXLvl696 = 0;
			// No repository id is used here. The dynamic parameters receive the country ids
			// gathered from repository countries and exported users, and cursor 27 runs with no
			// execute arguments.
			pr_default.dynParam(27, new Object[]{ new Object[]{A510CountryId, AV34CountryIdCollection}, new int[]{10}});
			/* Using cursor P00J829 */
			pr_default.execute(27);
			while ( (pr_default.getStatus(27) != 101) )
			{
				A510CountryId = P00J829_A510CountryId[0];
				n510CountryId = P00J829_n510CountryId[0];
				AV129GXLvl696 = 1;
				AV32Country.Load(A510CountryId);
				AV48json = StringUtil.StringReplace( AV32Country.ToJSonString(true, true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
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
			if ( AV129GXLvl696 == 0 )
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
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"Country");
				context.StatusMessage( "Country export OK.");
			}
			else
			{
				context.StatusMessage( "Country export ERROR.");
			}
			AV95PrintMessage = StringUtil.Chr( 13) + StringUtil.Chr( 10) + "EventSubscriptions" + AV96EXPRT_START_MSG;
			/* Execute user subroutine: S121 */
			S121 ();
			if ( returnInSub )
			{
				cleanup();
				if (true) return;
			}
			AV41file_path = "EventSubscriptions.json";
			AV44ind = 0;
			// With event subscriptions disabled, only an empty line is written, so the file still
			// exists and the result line shows 0 records.
			if ( AV92ExportEventSubscriptions )
			{
				AV130GXLvl719 = 0;
				/* Using cursor P00J830 */
				pr_default.execute(28, new Object[] {AV51RepId});
				while ( (pr_default.getStatus(28) != 101) )
				{
					A1RepId = P00J830_A1RepId[0];
					A1103EveSusId = P00J830_A1103EveSusId[0];
					AV130GXLvl719 = 1;
					// Subscriptions are keyed by repository and subscription id.
					AV91EventSuscription.Load(A1RepId, A1103EveSusId);
					AV48json = StringUtil.StringReplace( AV91EventSuscription.ToJSonString(true, true), AV53REPLACE_MODE_OLD_STR, AV52REPLACE_MODE_NEW_STR);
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
				if ( AV130GXLvl719 == 0 )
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
				context.StatusMessage( AV67SUBITEM_MSG+AV44ind+AV38EXPORT_RESULT_MSG+"Event subscription");
				context.StatusMessage( "Event subscription export OK.");
			}
			else
			{
				context.StatusMessage( "Event subscription export ERROR.");
			}
			AV36End = DateTimeUtil.Now( context);
			context.StatusMessage( "");
			context.StatusMessage( StringUtil.StringReplace( AV66STATUS_MSG, "{0}", "Export of data ended"));
			context.StatusMessage( "");
			// AV87isError was set by S111 on any failed write in any section, so a single failure
			// anywhere makes the run end with >>> Error.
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
		/// Appends AV48json plus a newline to AV35DirPath + AV41file_path and records the outcome.
		/// AV43foRes gets the file's error code as an integer. A nonzero code prints the file name,
		/// code, description and JSON, and sets AV87isError. In verbose mode it also prints the
		/// target path before writing and the JSON afterwards.
		/// </summary>
		protected void S111( )
		{
			/* 'WRITE JSON' Routine */
			returnInSub = false;
			AV98File.Source = AV35DirPath + AV41file_path;
			AV86operation = AV41file_path;
			AV95PrintMessage = context.GetMessage( "Saving file: ", "") + AV98File.GetPath();
			/* Execute user subroutine: S121 */
			S121 ();
			if (returnInSub) return;
			AV98File.AppendAllText( AV48json + StringUtil.NewLine( ), "");
			// ErrCode is truncated to an integer, so 2.0 gives 2. Any nonzero result counts as a
			// failed write.
			AV43foRes = (short)(NumberUtil.Int(AV98File.ErrCode));
			if ( AV43foRes != 0 )
			{
				context.StatusMessage( "Json error in "+StringUtil.Trim( AV86operation)+" - Code:"+StringUtil.Str( AV98File.ErrCode, 10, 2)+context.GetMessage( " - Description:", "")+AV98File.ErrDescription+" - json:"+StringUtil.Trim( AV48json));
				AV87isError = true;
			}
			AV95PrintMessage = AV48json;
			// For the verbose echo only, runs of three spaces are removed and the text is prefixed
			// with two tabs and a dash. The written file is not affected.
			AV95PrintMessage = StringUtil.StringReplace( AV95PrintMessage, "   ", "");
			AV95PrintMessage = "\t\t-" + AV95PrintMessage;
			/* Execute user subroutine: S121 */
			S121 ();
			if (returnInSub) return;
		}

		/// <summary>
		/// Adds AV33CountryId to AV34CountryIdCollection unless an equal string is already there,
		/// scanning from index 1. With ["UY","AR"] and "AR", the match at index 2 stops the scan
		/// and nothing is added. With "BR", the scan ends at index 3 and "BR" is appended.
		/// </summary>
		protected void S131( )
		{
			/* 'ADD COUNTRIES' Routine */
			returnInSub = false;
			AV8AddToCollection = true;
			AV45Index = 1;
			while ( AV45Index <= AV34CountryIdCollection.Count )
			{
				if ( StringUtil.StrCmp(AV33CountryId, AV34CountryIdCollection.Item(AV45Index)) == 0 )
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
		/// Same duplicate check as S131, but for role ids. AV61RoleId is appended to
		/// AV62RoleIdCollection only if no equal id is found, so with [3,9] adding 9 leaves the
		/// list unchanged and adding 5 gives [3,9,5].
		/// </summary>
		protected void S141( )
		{
			/* 'ADD TO COLLECTION' Routine */
			returnInSub = false;
			AV8AddToCollection = true;
			AV45Index = 1;
			while ( AV45Index <= AV62RoleIdCollection.Count )
			{
				if ( AV61RoleId == AV62RoleIdCollection.Item(AV45Index) )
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
		/// Prints AV95PrintMessage, trimmed, only in verbose mode. Non-verbose runs still get the
		/// section result lines that ExecutePrivate prints directly.
		/// </summary>
		protected void S121( )
		{
			/* 'PRINT MESSAGE' Routine */
			returnInSub = false;
			if ( AV94Verbose )
			{
				context.StatusMessage( StringUtil.Trim( AV95PrintMessage));
			}
		}

		/// <summary>
		/// Closes every cursor, and closes connections only when this instance created its own
		/// context. It then calls ExitApp. ExecutePrivate calls it on every exit path.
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
		/// Creates everything the run needs: collections, SDTs, the file object and the cursor
		/// provider. Scalars are given empty or minimum values so that the checks in ExecutePrivate
		/// start from a known state.
		/// </summary>
		public override void initialize( )
		{
			AV10AdminUser = "";
			AV9AdminPass = "";
			AV37Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV79CustomRoleListJson = "";
			AV78CustomRoleList = new GxSimpleCollection<string>();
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
			AV96EXPRT_START_MSG = "";
			AV31charCollection = new GxSimpleCollection<string>();
			AV29char = "";
			AV13AppGUIDCollection = new GxSimpleCollection<string>();
			AV35DirPath = "";
			AV65Start = DateTime.MinValue;
			AV95PrintMessage = "";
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
			A935OpeSysCreDate = DateTime.MinValue;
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
			A781RepCountryCreDate = DateTime.MinValue;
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
			A439UserRepCreDate = DateTime.MinValue;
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
			AV36End = DateTime.MinValue;
			// The file object is built with the context's physical path as its base, and S111
			// later sets Source to the directory plus the file name.
			AV98File = new GxFile(context.GetPhysicalPath( ));
			AV86operation = "";
			// The order of the entries in this array fixes the cursor numbers. For example, index
			// 7 holds the P00J89 buffers that pr_default.execute(7) fills in the Repository
			// section, and index 21 holds the P00J823 user-row buffers.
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
		}

	}

}
