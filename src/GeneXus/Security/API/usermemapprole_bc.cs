/*
 * Saves one user-to-application-role assignment row, and its two child collections, as a silent
 * transaction bound to an SdtUserMemAppRole object. The child collections are Rest tokens and
 * Property id/token/value entries. Each public entry point (Load, LoadKey, Save, Insert, Update,
 * InsertOrUpdate, Check) first swaps in a local message list. It then copies the SDT into the
 * class's working fields with RowToVars147, runs key lookups, foreign-key checks, concurrency
 * checks and the insert, update or delete cursors on pr_default, and writes the results back with
 * VarsToRow147. The shared string Gx_mode ("INS", "UPD", "DLT", "DSP" or empty) chooses every
 * branch, while AnyError stops later steps once one step fails. initialize has to run before any
 * cursor work, because it creates pr_default and binds each cursor's result arrays.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Metadata;
using GeneXus.Reorg;
using GeneXus.Configuration;
using GeneXus;
using GeneXus.Data.ADO;
using GeneXus.Http;
namespace GeneXus.Security.API
{
	/// <summary>
	/// Each A-prefixed field holds the working value of a column, and its Z-prefixed twin holds the
	/// value last read, which later checks compare against. The n-prefixed booleans mark nullable
	/// columns as null; the insert and update cursors receive each flag directly before its value.
	/// All of this is instance state shared by every method, so one instance handles one operation
	/// at a time.
	/// </summary>
	public class usermemapprole_bc : GeneXus.Http.GXHttpHandler, IGxSilentTrn
	{
		/// <summary>
		/// Builds its own GxContext and loads the data stores, then marks the instance as main.
		/// Because IsMain is true, cleanup will also close the context's connections.
		/// </summary>
		public usermemapprole_bc( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			this.dsGAM = context.GetDataStore("GAM");
			this.dsDefault = context.GetDataStore("Gam");
			IsMain = true ;
			context.SetDefaultTheme("Modern", false );
		}

		/// <summary>
		/// Reuses a caller's context. IsMain stays false, so cleanup closes only this object's
		/// cursors and leaves the shared connections open for the caller.
		/// </summary>
		public usermemapprole_bc( IGxContext context )
		{
			this.context = context ;
			IsMain = false ;
			this.dsGAM = context.GetDataStore("GAM");
			this.dsDefault = context.GetDataStore("Gam");
		}

		protected void INITTRN( )
		{
		}

		/// <summary>
		/// Prepares the SDT for a new record. It reads the SDT into fields, clears the non-key
		/// fields, and lets standaloneModal fill the creation user and date. The order matters:
		/// InitializeNonKey13147 empties those two fields, and the later standaloneModal call fills
		/// them only when they are empty and the mode is insert. AddRow13147 then writes the
		/// defaults back into the SDT.
		/// </summary>
		public void GetInsDefault( )
		{
			ReadRow13147( ) ;
			standaloneNotModal( ) ;
			InitializeNonKey13147( ) ;
			standaloneModal( ) ;
			AddRow13147( ) ;
			Gx_mode = "INS";
		}

		/// <summary>
		/// Finishes a parent-level operation once EndLevel13147 has set trnEnded to 1. It posts the
		/// success text, runs the EndLevel event and resets trnEnded. After a successful insert it
		/// snapshots the key into the Z fields and switches to "UPD" in both the class and the SDT,
		/// so a second Save on the same SDT updates the row instead of inserting it again.
		/// </summary>
		protected void AfterTrn( )
		{
			if ( trnEnded == 1 )
			{
				if ( StringUtil.RTrim( endTrnMsgTxt) != "" )
				{
					GX_msglist.addItem(endTrnMsgTxt, endTrnMsgCod, 0, "", true);
				}
				/* Execute user event: EndLevel */
				E11132 ();
				trnEnded = 0;
				standaloneNotModal( ) ;
				standaloneModal( ) ;
				if ( IsIns( )  )
				{
					Z286UserGUID = A286UserGUID;
					Z1RepId = A1RepId;
					Z493UserMemAppRoleAppId = A493UserMemAppRoleAppId;
					Z494UserMemAppRoleRoleId = A494UserMemAppRoleRoleId;
					SetMode( "UPD") ;
				}
			}
			// Cleared on every call, so a message left by an operation that failed before
			// EndLevel13147 is never shown by a later AfterTrn.
			endTrnMsgTxt = "";
		}

		/// <summary>
		/// ToString, GetContentInfo and Reindex return fixed values: an empty string, null and
		/// true.
		/// </summary>
		public override String ToString( )
		{
			return "" ;
		}

		public GeneXus.Utils.GxContentInfo GetContentInfo( )
		{
			return null ;
		}

		public  bool Reindex( )
		{
			return true ;
		}

		/// <summary>
		/// Runs the validation-only path used by Check: no write cursor is executed. In delete mode
		/// only the delete controls run. Otherwise the foreign-key checks run, and ZM13147
		/// snapshots the looked-up role fields; of groups 8, 9 and 10, only 9 copies anything.
		/// After that both child collections are confirmed row by row.
		/// </summary>
		protected void CONFIRM_130( )
		{
			BeforeValidate13147( ) ;
			if ( AnyError == 0 )
			{
				if ( IsDlt( ) )
				{
					OnDeleteControls13147( ) ;
				}
				else
				{
					CheckExtendedTable13147( ) ;
					if ( AnyError == 0 )
					{
						ZM13147( 8) ;
						ZM13147( 9) ;
						ZM13147( 10) ;
					}
					CloseExtendedTableCursors13147( ) ;
				}
			}
			if ( AnyError == 0 )
			{
				// Child confirmation rewrites Gx_mode for every row, so the parent mode is saved
				// here and put back once both child passes end, whatever their outcome.
				sMode147 = Gx_mode;
				CONFIRM_13179( ) ;
				if ( AnyError == 0 )
				{
					CONFIRM_13186( ) ;
					if ( AnyError == 0 )
					{
						/* Restore parent mode. */
						Gx_mode = sMode147;
					}
				}
				/* Restore parent mode. */
				Gx_mode = sMode147;
			}
		}

		/// <summary>
		/// Validates each Property row of the SDT without writing. It reads the row into fields,
		/// picks its mode, checks whether the keyed database row exists, and reports duplicates on
		/// insert or missing rows on update. Then it writes the mode and modified flag back into
		/// the same SDT item.
		/// </summary>
		protected void CONFIRM_13186( )
		{
			nGXsfl_186_idx = 0;
			// ReadRow13186 increments the index before reading, so items are read at positions 1
			// to Count. With Count 3 the index goes 0→1, 1→2, 2→3, and the loop then stops at 3.
			while ( nGXsfl_186_idx < bcUserMemAppRole.gxTpr_Prop.Count )
			{
				ReadRow13186( ) ;
				// A row without its own mode takes "INS" or "UPD" from RcdFound186, the found flag
				// the Property lookups leave behind.
				if ( StringUtil.StrCmp(Gx_mode, "") == 0 )
				{
					if ( RcdFound186 == 0 )
					{
						Gx_mode = "INS";
					}
					else
					{
						Gx_mode = "UPD";
					}
				}
				// A new row that the caller never marked as modified is skipped entirely, so an
				// empty placeholder item neither gets validated nor reported.
				if ( ! ( IsIns( ) && ( nIsMod_186 == 0 ) ) )
				{
					GetKey13186( ) ;
					if ( IsIns( )  && ( ! IsDlt( ) ) )
					{
						// For an insert, an existing row with the same six-part key makes this a
						// duplicate-key error rather than a validation pass.
						if ( ( RcdFound186 == 0 ) )
						{
							Gx_mode = "INS";
							BeforeValidate13186( ) ;
							if ( AnyError == 0 )
							{
								CheckExtendedTable13186( ) ;
								if ( AnyError == 0 )
								{
								}
								CloseExtendedTableCursors13186( ) ;
								if ( AnyError == 0 )
								{
								}
							}
						}
						else
						{
							GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
							AnyError = 1;
						}
					}
					else
					{
						// For update or delete, the keyed row must exist. A delete loads the row
						// and runs its delete controls, an update is validated only when the row
						// is marked modified, and a missing row is an error unless the row is
						// being deleted anyway.
						if ( RcdFound186 != 0 )
						{
							if ( IsDlt( ) )
							{
								Gx_mode = "DLT";
								getByPrimaryKey13186( ) ;
								Load13186( ) ;
								BeforeValidate13186( ) ;
								if ( AnyError == 0 )
								{
									OnDeleteControls13186( ) ;
								}
							}
							else
							{
								if ( nIsMod_186 != 0 )
								{
									Gx_mode = "UPD";
									BeforeValidate13186( ) ;
									if ( AnyError == 0 )
									{
										CheckExtendedTable13186( ) ;
										if ( AnyError == 0 )
										{
										}
										CloseExtendedTableCursors13186( ) ;
										if ( AnyError == 0 )
										{
										}
									}
								}
							}
						}
						else
						{
							if ( ! IsDlt( ) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
								AnyError = 1;
							}
						}
					}
					// Writes the mode this pass settled on back into the SDT item, so callers can
					// see whether each child was treated as an insert or an update.
					VarsToRow186( bcUserMemAppRole.gxTpr_Prop.Item(nGXsfl_186_idx) ) ;
				}
			}
		}

		/// <summary>
		/// Same row-by-row validation as CONFIRM_13186, applied to the Rest collection and keyed by
		/// the parent key plus the Rest token.
		/// </summary>
		protected void CONFIRM_13179( )
		{
			nGXsfl_179_idx = 0;
			while ( nGXsfl_179_idx < bcUserMemAppRole.gxTpr_Rest.Count )
			{
				ReadRow13179( ) ;
				if ( StringUtil.StrCmp(Gx_mode, "") == 0 )
				{
					if ( RcdFound179 == 0 )
					{
						Gx_mode = "INS";
					}
					else
					{
						Gx_mode = "UPD";
					}
				}
				if ( ! ( IsIns( ) && ( nIsMod_179 == 0 ) ) )
				{
					GetKey13179( ) ;
					if ( IsIns( )  && ( ! IsDlt( ) ) )
					{
						if ( ( RcdFound179 == 0 ) )
						{
							Gx_mode = "INS";
							BeforeValidate13179( ) ;
							if ( AnyError == 0 )
							{
								CheckExtendedTable13179( ) ;
								if ( AnyError == 0 )
								{
								}
								CloseExtendedTableCursors13179( ) ;
								if ( AnyError == 0 )
								{
								}
							}
						}
						else
						{
							GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
							AnyError = 1;
						}
					}
					else
					{
						if ( RcdFound179 != 0 )
						{
							if ( IsDlt( ) )
							{
								Gx_mode = "DLT";
								getByPrimaryKey13179( ) ;
								Load13179( ) ;
								BeforeValidate13179( ) ;
								if ( AnyError == 0 )
								{
									OnDeleteControls13179( ) ;
								}
							}
							else
							{
								if ( nIsMod_179 != 0 )
								{
									Gx_mode = "UPD";
									BeforeValidate13179( ) ;
									if ( AnyError == 0 )
									{
										CheckExtendedTable13179( ) ;
										if ( AnyError == 0 )
										{
										}
										CloseExtendedTableCursors13179( ) ;
										if ( AnyError == 0 )
										{
										}
									}
								}
							}
						}
						else
						{
							if ( ! IsDlt( ) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
								AnyError = 1;
							}
						}
					}
					VarsToRow179( bcUserMemAppRole.gxTpr_Rest.Item(nGXsfl_179_idx) ) ;
				}
			}
		}

		/// <summary>
		/// Start and EndLevel event handlers; each only resets returnInSub, so neither changes any
		/// column or the mode.
		/// </summary>
		protected void E12132( )
		{
			/* Start Routine */
			returnInSub = false;
		}

		protected void E11132( )
		{
			/* EndLevel Routine */
			returnInSub = false;
		}

		/// <summary>
		/// Copies working values into their Z snapshots by group, selected by GX_JID. 7 copies the
		/// four creation and update audit fields, 9 copies the five looked-up role fields, and 0
		/// copies both groups; 8 and 10 copy nothing. ZM13147(0) before an insert therefore
		/// refreshes nine Z fields.
		/// </summary>
		protected void ZM13147( short GX_JID )
		{
			if ( ( GX_JID == 7 ) || ( GX_JID == 0 ) )
			{
				Z948UserMemAppRoleCreDate = A948UserMemAppRoleCreDate;
				Z949UserMemAppRoleCreUser = A949UserMemAppRoleCreUser;
				Z950UserMemAppRoleUpdDate = A950UserMemAppRoleUpdDate;
				Z951UserMemAppRoleUpdUser = A951UserMemAppRoleUpdUser;
			}
			if ( ( GX_JID == 8 ) || ( GX_JID == 0 ) )
			{
			}
			if ( ( GX_JID == 9 ) || ( GX_JID == 0 ) )
			{
				Z1057UserMemAppRoleRoleGUID = A1057UserMemAppRoleRoleGUID;
				Z1058UserMemAppRoleRoleExtId = A1058UserMemAppRoleRoleExtId;
				Z1059UserMemAppRoleRoleName = A1059UserMemAppRoleRoleName;
				Z1060UserMemAppRoleRoleDsc = A1060UserMemAppRoleRoleDsc;
				Z1061UserMemAppRoleRoleSecPolId = A1061UserMemAppRoleRoleSecPolId;
			}
			if ( ( GX_JID == 10 ) || ( GX_JID == 0 ) )
			{
			}
			// The -7 group is used right after a row is read from the database. It also copies the
			// four key fields, so every Z value then matches the row just loaded.
			if ( GX_JID == -7 )
			{
				Z948UserMemAppRoleCreDate = A948UserMemAppRoleCreDate;
				Z949UserMemAppRoleCreUser = A949UserMemAppRoleCreUser;
				Z950UserMemAppRoleUpdDate = A950UserMemAppRoleUpdDate;
				Z951UserMemAppRoleUpdUser = A951UserMemAppRoleUpdUser;
				Z286UserGUID = A286UserGUID;
				Z1RepId = A1RepId;
				Z494UserMemAppRoleRoleId = A494UserMemAppRoleRoleId;
				Z493UserMemAppRoleAppId = A493UserMemAppRoleAppId;
				Z1057UserMemAppRoleRoleGUID = A1057UserMemAppRoleRoleGUID;
				Z1058UserMemAppRoleRoleExtId = A1058UserMemAppRoleRoleExtId;
				Z1059UserMemAppRoleRoleName = A1059UserMemAppRoleRoleName;
				Z1060UserMemAppRoleRoleDsc = A1060UserMemAppRoleRoleDsc;
				Z1061UserMemAppRoleRoleSecPolId = A1061UserMemAppRoleRoleSecPolId;
			}
		}

		/// <summary>
		/// Resets Gx_BScreen to 0. standaloneModal applies its creation defaults only while it is
		/// 0.
		/// </summary>
		protected void standaloneNotModal( )
		{
			Gx_BScreen = 0;
		}

		/// <summary>
		/// Refreshes the current time and the logged-in user GUID unless the mode is "DSP". In
		/// insert mode it also fills an empty creation user and an unset creation date. The display
		/// guard means reloading a row for display never overwrites AV15Now or the user captured
		/// for the save in progress.
		/// </summary>
		protected void standaloneModal( )
		{
			if ( ! IsDsp( ) )
			{
				AV15Now = DateTimeUtil.Now( context);
			}
			if ( ! IsDsp( ) )
			{
				new getuserguidlogged(context ).execute( out  AV16UserGUIDLoged) ;
			}
			// The default applies only when the creation user is empty or blank after trimming, so
			// a value supplied through the SDT is kept.
			if ( IsIns( )  && (String.IsNullOrEmpty(StringUtil.RTrim( A949UserMemAppRoleCreUser))) && ( Gx_BScreen == 0 ) )
			{
				A949UserMemAppRoleCreUser = AV16UserGUIDLoged;
				n949UserMemAppRoleCreUser = false;
			}
			// DateTime.MinValue counts as unset here; InitializeNonKey13147 and initialize both
			// use that value as their empty date.
			if ( IsIns( )  && (DateTime.MinValue==A948UserMemAppRoleCreDate) && ( Gx_BScreen == 0 ) )
			{
				A948UserMemAppRoleCreDate = AV15Now;
				n948UserMemAppRoleCreDate = false;
			}
		}

		/// <summary>
		/// Reloads every column of the parent row, including the role fields joined from the role
		/// table, through cursor 9. The cursor's single-row arrays are the BC001311 buffers
		/// registered ninth in initialize.
		/// </summary>
		protected void Load13147( )
		{
			/* Using cursor BC001311 */
			pr_default.execute(9, new Object[] {A286UserGUID, A1RepId, A494UserMemAppRoleRoleId, A493UserMemAppRoleAppId});
			// Status 101 is how this code detects that no row came back; only another status fills
			// the fields and sets RcdFound147.
			if ( (pr_default.getStatus(9) != 101) )
			{
				RcdFound147 = 1;
				A1057UserMemAppRoleRoleGUID = BC001311_A1057UserMemAppRoleRoleGUID[0];
				A1058UserMemAppRoleRoleExtId = BC001311_A1058UserMemAppRoleRoleExtId[0];
				n1058UserMemAppRoleRoleExtId = BC001311_n1058UserMemAppRoleRoleExtId[0];
				A1059UserMemAppRoleRoleName = BC001311_A1059UserMemAppRoleRoleName[0];
				n1059UserMemAppRoleRoleName = BC001311_n1059UserMemAppRoleRoleName[0];
				A1060UserMemAppRoleRoleDsc = BC001311_A1060UserMemAppRoleRoleDsc[0];
				n1060UserMemAppRoleRoleDsc = BC001311_n1060UserMemAppRoleRoleDsc[0];
				A948UserMemAppRoleCreDate = BC001311_A948UserMemAppRoleCreDate[0];
				n948UserMemAppRoleCreDate = BC001311_n948UserMemAppRoleCreDate[0];
				A949UserMemAppRoleCreUser = BC001311_A949UserMemAppRoleCreUser[0];
				n949UserMemAppRoleCreUser = BC001311_n949UserMemAppRoleCreUser[0];
				A950UserMemAppRoleUpdDate = BC001311_A950UserMemAppRoleUpdDate[0];
				n950UserMemAppRoleUpdDate = BC001311_n950UserMemAppRoleUpdDate[0];
				A951UserMemAppRoleUpdUser = BC001311_A951UserMemAppRoleUpdUser[0];
				n951UserMemAppRoleUpdUser = BC001311_n951UserMemAppRoleUpdUser[0];
				A1061UserMemAppRoleRoleSecPolId = BC001311_A1061UserMemAppRoleRoleSecPolId[0];
				n1061UserMemAppRoleRoleSecPolId = BC001311_n1061UserMemAppRoleRoleSecPolId[0];
				// Snapshots all A fields into Z after the read, so a later
				// CheckOptimisticConcurrency13147 compares against exactly these database values.
				ZM13147( -7) ;
			}
			pr_default.close(9);
			OnLoadActions13147( ) ;
		}

		protected void OnLoadActions13147( )
		{
		}

		/// <summary>
		/// Checks the parent's three foreign keys: the user in the repository (cursor 6), the
		/// application (cursor 8) and the role (cursor 7). Each missing reference adds a
		/// ForeignKeyNotFound message naming its field and sets AnyError, but all three checks
		/// still run, so the caller can receive up to three messages at once. standaloneModal runs
		/// first to refresh the audit defaults.
		/// </summary>
		protected void CheckExtendedTable13147( )
		{
			standaloneModal( ) ;
			/* Using cursor BC00138 */
			pr_default.execute(6, new Object[] {A286UserGUID, A1RepId});
			// The user check needs both the user GUID and the repository id, so the same GUID
			// under another repository fails.
			if ( (pr_default.getStatus(6) == 101) )
			{
				GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "User Repository", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "REPID");
				AnyError = 1;
			}
			pr_default.close(6);
			/* Using cursor BC001310 */
			pr_default.execute(8, new Object[] {A1RepId, A493UserMemAppRoleAppId});
			// The application and role lookups are both scoped by repository id, so both keys must
			// belong to the same repository as the user.
			if ( (pr_default.getStatus(8) == 101) )
			{
				GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "User User Application Role - Application", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "USERMEMAPPROLEAPPID");
				AnyError = 1;
			}
			pr_default.close(8);
			/* Using cursor BC00139 */
			pr_default.execute(7, new Object[] {A1RepId, A494UserMemAppRoleRoleId});
			if ( (pr_default.getStatus(7) == 101) )
			{
				GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "User Application Role", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "USERMEMAPPROLEROLEID");
				AnyError = 1;
			}
			// The role's GUID, external id, name, description and security-policy id come from the
			// role lookup, not from the SDT. This keeps those read-only fields in line with the
			// role table after each check.
			A1057UserMemAppRoleRoleGUID = BC00139_A1057UserMemAppRoleRoleGUID[0];
			A1058UserMemAppRoleRoleExtId = BC00139_A1058UserMemAppRoleRoleExtId[0];
			n1058UserMemAppRoleRoleExtId = BC00139_n1058UserMemAppRoleRoleExtId[0];
			A1059UserMemAppRoleRoleName = BC00139_A1059UserMemAppRoleRoleName[0];
			n1059UserMemAppRoleRoleName = BC00139_n1059UserMemAppRoleRoleName[0];
			A1060UserMemAppRoleRoleDsc = BC00139_A1060UserMemAppRoleRoleDsc[0];
			n1060UserMemAppRoleRoleDsc = BC00139_n1060UserMemAppRoleRoleDsc[0];
			A1061UserMemAppRoleRoleSecPolId = BC00139_A1061UserMemAppRoleRoleSecPolId[0];
			n1061UserMemAppRoleRoleSecPolId = BC00139_n1061UserMemAppRoleRoleSecPolId[0];
			pr_default.close(7);
		}

		/// <summary>
		/// Closes the three foreign-key cursors. Insert13147 and Update13147 call it on every exit
		/// path, including after an early error.
		/// </summary>
		protected void CloseExtendedTableCursors13147( )
		{
			pr_default.close(6);
			pr_default.close(8);
			pr_default.close(7);
		}

		protected void enableDisable( )
		{
		}

		/// <summary>
		/// Sets RcdFound147 to 1 or 0 by whether cursor 10 finds the four-part key, without loading
		/// any column. SaveImpl and Check use it to choose between insert, update and delete.
		/// </summary>
		protected void GetKey13147( )
		{
			/* Using cursor BC001312 */
			pr_default.execute(10, new Object[] {A286UserGUID, A1RepId, A493UserMemAppRoleAppId, A494UserMemAppRoleRoleId});
			if ( (pr_default.getStatus(10) != 101) )
			{
				RcdFound147 = 1;
			}
			else
			{
				RcdFound147 = 0;
			}
			pr_default.close(10);
		}

		/// <summary>
		/// Loads the parent row by key. On success it copies the stored audit and key columns into
		/// the fields, snapshots the key, and then calls Load13147 in display mode to fetch the
		/// joined role fields. If the key is absent it clears the non-key fields. Either way the
		/// caller's mode is restored before returning.
		/// </summary>
		protected void getByPrimaryKey( )
		{
			/* Using cursor BC00137 */
			pr_default.execute(5, new Object[] {A286UserGUID, A1RepId, A493UserMemAppRoleAppId, A494UserMemAppRoleRoleId});
			if ( (pr_default.getStatus(5) != 101) )
			{
				// Copies the pre-read audit values into Z. Load13147 later re-snapshots everything
				// with ZM13147(-7), so the final Z values are the database ones.
				ZM13147( 7) ;
				RcdFound147 = 1;
				A948UserMemAppRoleCreDate = BC00137_A948UserMemAppRoleCreDate[0];
				n948UserMemAppRoleCreDate = BC00137_n948UserMemAppRoleCreDate[0];
				A949UserMemAppRoleCreUser = BC00137_A949UserMemAppRoleCreUser[0];
				n949UserMemAppRoleCreUser = BC00137_n949UserMemAppRoleCreUser[0];
				A950UserMemAppRoleUpdDate = BC00137_A950UserMemAppRoleUpdDate[0];
				n950UserMemAppRoleUpdDate = BC00137_n950UserMemAppRoleUpdDate[0];
				A951UserMemAppRoleUpdUser = BC00137_A951UserMemAppRoleUpdUser[0];
				n951UserMemAppRoleUpdUser = BC00137_n951UserMemAppRoleUpdUser[0];
				A286UserGUID = BC00137_A286UserGUID[0];
				A1RepId = BC00137_A1RepId[0];
				A494UserMemAppRoleRoleId = BC00137_A494UserMemAppRoleRoleId[0];
				A493UserMemAppRoleAppId = BC00137_A493UserMemAppRoleAppId[0];
				Z286UserGUID = A286UserGUID;
				Z1RepId = A1RepId;
				Z493UserMemAppRoleAppId = A493UserMemAppRoleAppId;
				Z494UserMemAppRoleRoleId = A494UserMemAppRoleRoleId;
				// Switching to "DSP" stops standaloneModal from recapturing the time and user or
				// applying insert defaults during the reload.
				sMode147 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal( ) ;
				Load13147( ) ;
				// An error pending after the reload makes the row count as not found, and its
				// partially loaded non-key fields are cleared.
				if ( AnyError == 1 )
				{
					RcdFound147 = 0;
					InitializeNonKey13147( ) ;
				}
				Gx_mode = sMode147;
			}
			else
			{
				RcdFound147 = 0;
				InitializeNonKey13147( ) ;
				sMode147 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal( ) ;
				Gx_mode = sMode147;
			}
			pr_default.close(5);
		}

		/// <summary>
		/// Derives "INS" or "UPD" from whether the key exists, then loads the row, leaving the mode
		/// matching the database state.
		/// </summary>
		protected void getEqualNoModal( )
		{
			GetKey13147( ) ;
			if ( RcdFound147 == 0 )
			{
				Gx_mode = "INS";
			}
			else
			{
				Gx_mode = "UPD";
			}
			getByPrimaryKey( ) ;
		}

		/// <summary>
		/// All three checks run CONFIRM_130; the current Gx_mode, not the entry point, decides
		/// which validation branch runs.
		/// </summary>
		protected void insert_Check( )
		{
			CONFIRM_130( ) ;
		}

		protected void update_Check( )
		{
			insert_Check();
		}

		protected void delete_Check( )
		{
			insert_Check();
		}

		/// <summary>
		/// Re-reads the stored row through cursor 4 before an update or delete and compares its
		/// four audit columns with the Z snapshot. If another save changed the update user after
		/// this instance read the row, Z951 no longer matches, and the operation stops with
		/// RecordWasChanged. Inserts skip the check because there is no stored row yet.
		/// </summary>
		protected void CheckOptimisticConcurrency13147( )
		{
			if ( ! IsIns( ) )
			{
				/* Using cursor BC00136 */
				pr_default.execute(4, new Object[] {A286UserGUID, A1RepId, A493UserMemAppRoleAppId, A494UserMemAppRoleRoleId});
				// Status 103 is treated as the row being locked by someone else; a missing row
				// (status 101) counts as changed.
				if ( (pr_default.getStatus(4) == 103) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"UserMemAppRole"}), "RecordIsLocked", 1, "");
					AnyError = 1;
				}
				else if ( (pr_default.getStatus(4) == 101) || ( Z948UserMemAppRoleCreDate != BC00136_A948UserMemAppRoleCreDate[0] ) || ( StringUtil.StrCmp(Z949UserMemAppRoleCreUser, BC00136_A949UserMemAppRoleCreUser[0]) != 0 ) || ( Z950UserMemAppRoleUpdDate != BC00136_A950UserMemAppRoleUpdDate[0] ) || ( StringUtil.StrCmp(Z951UserMemAppRoleUpdUser, BC00136_A951UserMemAppRoleUpdUser[0]) != 0 ) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   Object[]  {"UserMemAppRole"}), "RecordWasChanged", 1, "");
					AnyError = 1;
				}
				else
				{
				}
			}
		}

		/// <summary>
		/// Inserts the parent row and then its children. The order is: validate, check foreign
		/// keys, snapshot, stamp update user and time (AfterConfirm13147), insert through cursor
		/// 11, and process both child collections. Each step runs only while AnyError is 0. The
		/// success message is set only after the children were written without error.
		/// </summary>
		protected void Insert13147( )
		{
			BeforeValidate13147( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable13147( ) ;
			}
			if ( AnyError == 0 )
			{
				// ZM13147(0) refreshes the audit and role snapshots just before the write, so the
				// Z values sent back to the SDT describe the inserted row.
				ZM13147( 0) ;
				CheckOptimisticConcurrency13147( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm13147( ) ;
					if ( AnyError == 0 )
					{
						BeforeInsert13147( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor BC001313 */
							pr_default.execute(11, new Object[] {n948UserMemAppRoleCreDate, A948UserMemAppRoleCreDate, n949UserMemAppRoleCreUser, A949UserMemAppRoleCreUser, n950UserMemAppRoleUpdDate, A950UserMemAppRoleUpdDate, n951UserMemAppRoleUpdUser, A951UserMemAppRoleUpdUser, A286UserGUID, A1RepId, A494UserMemAppRoleRoleId, A493UserMemAppRoleAppId});
							pr_default.close(11);
							// Marks the table as updated in the smart cache right after the write
							// attempt, so cached reads of it are not reused.
							pr_default.SmartCacheProvider.SetUpdated("UserMemAppRole");
							// Status 1 from the insert cursor is treated as a duplicate key.
							// InsertOrUpdate relies on the DuplicatePrimaryKey message added here
							// to fall back to an update.
							if ( (pr_default.getStatus(11) == 1) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
								AnyError = 1;
							}
							else
							{
							}
							if ( AnyError == 0 )
							{
								/* Start of After( Insert) rules */
								/* End of After( Insert) rules */
								if ( AnyError == 0 )
								{
									/* Save values for previous() function. */
									ProcessLevel13147( ) ;
									if ( AnyError == 0 )
									{
										/* Load values for previous() function. */
										endTrnMsgTxt = context.GetMessage( "GXM_sucadded", "");
										endTrnMsgCod = "SuccessfullyAdded";
									}
								}
							}
						}
						else
						{
							// Reached when BeforeInsert13147 has set an error; that hook is empty
							// here, so this only matters if rules are added to it.
							GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
							AnyError = 1;
						}
					}
				}
				else
				{
					// When the concurrency check failed, the row is reloaded so the fields show
					// the current database values.
					Load13147( ) ;
				}
				// EndLevel13147 runs on every path past the foreign-key check and sets trnEnded
				// only if no error occurred; AfterTrn depends on that flag.
				EndLevel13147( ) ;
			}
			CloseExtendedTableCursors13147( ) ;
		}

		/// <summary>
		/// Updates the parent row through cursor 12 after the same validation, foreign-key and
		/// concurrency steps as Insert13147. It stamps the update user and time, processes the
		/// children, and finally reloads the row with getByPrimaryKey. The reload refreshes the Z
		/// snapshot, so a second update on the same object passes the concurrency check.
		/// </summary>
		protected void Update13147( )
		{
			BeforeValidate13147( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable13147( ) ;
			}
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency13147( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm13147( ) ;
					if ( AnyError == 0 )
					{
						BeforeUpdate13147( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor BC001314 */
							pr_default.execute(12, new Object[] {n948UserMemAppRoleCreDate, A948UserMemAppRoleCreDate, n949UserMemAppRoleCreUser, A949UserMemAppRoleCreUser, n950UserMemAppRoleUpdDate, A950UserMemAppRoleUpdDate, n951UserMemAppRoleUpdUser, A951UserMemAppRoleUpdUser, A286UserGUID, A1RepId, A493UserMemAppRoleAppId, A494UserMemAppRoleRoleId});
							pr_default.close(12);
							pr_default.SmartCacheProvider.SetUpdated("UserMemAppRole");
							// A lock reported by the update cursor stops the children and the
							// reload, because each later step runs only while AnyError is 0.
							if ( (pr_default.getStatus(12) == 103) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"UserMemAppRole"}), "RecordIsLocked", 1, "");
								AnyError = 1;
							}
							DeferredUpdate13147( ) ;
							if ( AnyError == 0 )
							{
								/* Start of After( update) rules */
								/* End of After( update) rules */
								if ( AnyError == 0 )
								{
									/* Save values for previous() function. */
									ProcessLevel13147( ) ;
									if ( AnyError == 0 )
									{
										// The reload runs only after a clean update, so the fields
										// and Z values sent back to the SDT match the database.
										getByPrimaryKey( ) ;
										/* Load values for previous() function. */
										endTrnMsgTxt = context.GetMessage( "GXM_sucupdated", "");
										endTrnMsgCod = "SuccessfullyUpdated";
									}
								}
							}
							else
							{
								GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
								AnyError = 1;
							}
						}
					}
				}
				EndLevel13147( ) ;
			}
			CloseExtendedTableCursors13147( ) ;
		}

		protected void DeferredUpdate13147( )
		{
		}

		/// <summary>
		/// Deletes the parent row after the concurrency check. Every Property row with the parent
		/// key is deleted first, then every Rest row, and only then the parent row through cursor
		/// 13. Each child is loaded by its key before Delete13186 or Delete13179, so each child
		/// delete has a fresh snapshot for its own concurrency check.
		/// </summary>
		protected void delete( )
		{
			Gx_mode = "DLT";
			BeforeValidate13147( ) ;
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency13147( ) ;
			}
			if ( AnyError == 0 )
			{
				OnDeleteControls13147( ) ;
				AfterConfirm13147( ) ;
				if ( AnyError == 0 )
				{
					BeforeDelete13147( ) ;
					if ( AnyError == 0 )
					{
						// Scans the Property rows that share the parent key. ScanKeyNext13186 sets
						// RcdFound186 to 0 when the scan runs out, which ends the loop.
						ScanKeyStart13186( ) ;
						while ( RcdFound186 != 0 )
						{
							getByPrimaryKey13186( ) ;
							Delete13186( ) ;
							ScanKeyNext13186( ) ;
						}
						ScanKeyEnd13186( ) ;
						ScanKeyStart13179( ) ;
						while ( RcdFound179 != 0 )
						{
							getByPrimaryKey13179( ) ;
							Delete13179( ) ;
							ScanKeyNext13179( ) ;
						}
						ScanKeyEnd13179( ) ;
						// The parent delete runs only when every child delete succeeded. The
						// cursor receives just the four key values, so the update stamps set by
						// AfterConfirm13147 are not written.
						if ( AnyError == 0 )
						{
							/* Using cursor BC001315 */
							pr_default.execute(13, new Object[] {A286UserGUID, A1RepId, A493UserMemAppRoleAppId, A494UserMemAppRoleRoleId});
							pr_default.close(13);
							pr_default.SmartCacheProvider.SetUpdated("UserMemAppRole");
							if ( AnyError == 0 )
							{
								/* Start of After( delete) rules */
								/* End of After( delete) rules */
								if ( AnyError == 0 )
								{
									/* Save values for previous() function. */
									endTrnMsgTxt = context.GetMessage( "GXM_sucdeleted", "");
									endTrnMsgCod = "SuccessfullyDeleted";
								}
							}
							else
							{
								GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
								AnyError = 1;
							}
						}
					}
				}
			}
			// EndLevel13147 is called in "DLT" mode, so it closes the concurrency cursor, and the
			// caller's mode is then restored.
			sMode147 = Gx_mode;
			Gx_mode = "DLT";
			EndLevel13147( ) ;
			Gx_mode = sMode147;
		}

		/// <summary>
		/// Loads the role's read-only fields through cursor 14 before a delete. This fills the
		/// fields the SDT shows even though nothing is written from them.
		/// </summary>
		protected void OnDeleteControls13147( )
		{
			standaloneModal( ) ;
			if ( AnyError == 0 )
			{
				/* Using cursor BC001316 */
				pr_default.execute(14, new Object[] {A1RepId, A494UserMemAppRoleRoleId});
				A1057UserMemAppRoleRoleGUID = BC001316_A1057UserMemAppRoleRoleGUID[0];
				A1058UserMemAppRoleRoleExtId = BC001316_A1058UserMemAppRoleRoleExtId[0];
				n1058UserMemAppRoleRoleExtId = BC001316_n1058UserMemAppRoleRoleExtId[0];
				A1059UserMemAppRoleRoleName = BC001316_A1059UserMemAppRoleRoleName[0];
				n1059UserMemAppRoleRoleName = BC001316_n1059UserMemAppRoleRoleName[0];
				A1060UserMemAppRoleRoleDsc = BC001316_A1060UserMemAppRoleRoleDsc[0];
				n1060UserMemAppRoleRoleDsc = BC001316_n1060UserMemAppRoleRoleDsc[0];
				A1061UserMemAppRoleRoleSecPolId = BC001316_A1061UserMemAppRoleRoleSecPolId[0];
				n1061UserMemAppRoleRoleSecPolId = BC001316_n1061UserMemAppRoleRoleSecPolId[0];
				pr_default.close(14);
			}
		}

		/// <summary>
		/// Writes the Rest collection. The first pass inserts, deletes or updates each touched row
		/// according to its mode and writes its key back. If that pass ended clean, a second pass
		/// removes deleted items from the SDT and reloads every remaining item as "UPD". Afterwards
		/// the SDT mirrors the database instead of the pending edits.
		/// </summary>
		protected void ProcessNestedLevel13179( )
		{
			nGXsfl_179_idx = 0;
			while ( nGXsfl_179_idx < bcUserMemAppRole.gxTpr_Rest.Count )
			{
				ReadRow13179( ) ;
				if ( StringUtil.StrCmp(Gx_mode, "") == 0 )
				{
					if ( RcdFound179 == 0 )
					{
						Gx_mode = "INS";
					}
					else
					{
						Gx_mode = "UPD";
					}
				}
				// Untouched new rows (mode "INS", not modified) are skipped, as in CONFIRM_13179.
				if ( ! ( IsIns( ) && ( nIsMod_179 == 0 ) ) )
				{
					standaloneNotModal13179( ) ;
					if ( IsIns( ) )
					{
						/* Insert record */
						Gx_mode = "INS";
						Insert13179( ) ;
					}
					else
					{
						if ( IsDlt( ) )
						{
							/* Delete record */
							Gx_mode = "DLT";
							Delete13179( ) ;
						}
						else
						{
							/* Update record */
							Gx_mode = "UPD";
							Update13179( ) ;
						}
					}
				}
				// Writes the key back even for skipped rows, so each item keeps the Rest token
				// held in the fields.
				KeyVarsToRow179( bcUserMemAppRole.gxTpr_Rest.Item(nGXsfl_179_idx) ) ;
			}
			// The second pass runs only after an error-free first pass, so a failed save leaves
			// the SDT's deleted items and modes in place for the caller to retry.
			if ( AnyError == 0 )
			{
				nGXsfl_179_idx = 0;
				while ( nGXsfl_179_idx < bcUserMemAppRole.gxTpr_Rest.Count )
				{
					ReadRow13179( ) ;
					if ( StringUtil.StrCmp(Gx_mode, "") == 0 )
					{
						if ( RcdFound179 == 0 )
						{
							Gx_mode = "INS";
						}
						else
						{
							Gx_mode = "UPD";
						}
					}
					if ( IsDlt( ) )
					{
						// Stepping the index back after RemoveElement makes the next ReadRow13179
						// land on the item that slid into this position. Removing item 2 of 3
						// leaves the index at 1, and the next read takes the former item 3 at
						// position 2.
						bcUserMemAppRole.gxTpr_Rest.RemoveElement(nGXsfl_179_idx);
						nGXsfl_179_idx -= 1;
					}
					else
					{
						// Surviving rows become "UPD" and are reloaded, so a second Save of the
						// same SDT will not try to insert them again.
						Gx_mode = "UPD";
						getByPrimaryKey13179( ) ;
						VarsToRow179( bcUserMemAppRole.gxTpr_Rest.Item(nGXsfl_179_idx) ) ;
					}
				}
			}
			/* Start of After( level) rules */
			/* End of After( level) rules */
			InitAll13179( ) ;
			if ( AnyError != 0 )
			{
			}
			// Resets the existence and modified flags, so the next parent operation does not
			// inherit them from the last child row.
			nRcdExists_179 = 0;
			nIsMod_179 = 0;
		}

		/// <summary>
		/// Same two-pass write as ProcessNestedLevel13179, applied to the Property collection keyed
		/// by property id and token.
		/// </summary>
		protected void ProcessNestedLevel13186( )
		{
			nGXsfl_186_idx = 0;
			while ( nGXsfl_186_idx < bcUserMemAppRole.gxTpr_Prop.Count )
			{
				ReadRow13186( ) ;
				if ( StringUtil.StrCmp(Gx_mode, "") == 0 )
				{
					if ( RcdFound186 == 0 )
					{
						Gx_mode = "INS";
					}
					else
					{
						Gx_mode = "UPD";
					}
				}
				if ( ! ( IsIns( ) && ( nIsMod_186 == 0 ) ) )
				{
					standaloneNotModal13186( ) ;
					if ( IsIns( ) )
					{
						/* Insert record */
						Gx_mode = "INS";
						Insert13186( ) ;
					}
					else
					{
						if ( IsDlt( ) )
						{
							/* Delete record */
							Gx_mode = "DLT";
							Delete13186( ) ;
						}
						else
						{
							/* Update record */
							Gx_mode = "UPD";
							Update13186( ) ;
						}
					}
				}
				KeyVarsToRow186( bcUserMemAppRole.gxTpr_Prop.Item(nGXsfl_186_idx) ) ;
			}
			if ( AnyError == 0 )
			{
				nGXsfl_186_idx = 0;
				while ( nGXsfl_186_idx < bcUserMemAppRole.gxTpr_Prop.Count )
				{
					ReadRow13186( ) ;
					if ( StringUtil.StrCmp(Gx_mode, "") == 0 )
					{
						if ( RcdFound186 == 0 )
						{
							Gx_mode = "INS";
						}
						else
						{
							Gx_mode = "UPD";
						}
					}
					if ( IsDlt( ) )
					{
						bcUserMemAppRole.gxTpr_Prop.RemoveElement(nGXsfl_186_idx);
						nGXsfl_186_idx -= 1;
					}
					else
					{
						Gx_mode = "UPD";
						getByPrimaryKey13186( ) ;
						VarsToRow186( bcUserMemAppRole.gxTpr_Prop.Item(nGXsfl_186_idx) ) ;
					}
				}
			}
			/* Start of After( level) rules */
			/* End of After( level) rules */
			InitAll13186( ) ;
			if ( AnyError != 0 )
			{
			}
			nRcdExists_186 = 0;
			nIsMod_186 = 0;
		}

		/// <summary>
		/// Runs the Rest pass before the Property pass and restores the parent mode, which both
		/// passes overwrite row by row.
		/// </summary>
		protected void ProcessLevel13147( )
		{
			/* Save parent mode. */
			sMode147 = Gx_mode;
			ProcessNestedLevel13179( ) ;
			ProcessNestedLevel13186( ) ;
			if ( AnyError != 0 )
			{
			}
			/* Restore parent mode. */
			Gx_mode = sMode147;
		}

		/// <summary>
		/// Closes the parent concurrency cursor, which is opened only outside insert mode, and runs
		/// BeforeComplete13147. It sets trnEnded to 1 only on success, so AfterTrn reports success
		/// only then. On failure it clears context.wjLoc and context.nUserReturn.
		/// </summary>
		protected void EndLevel13147( )
		{
			if ( ! IsIns( ) )
			{
				pr_default.close(4);
			}
			if ( AnyError == 0 )
			{
				BeforeComplete13147( ) ;
			}
			if ( AnyError == 0 )
			{
				trnEnded = 1;
			}
			else
			{
				context.wjLoc = "";
				context.nUserReturn = 0;
			}
		}

		/// <summary>
		/// Opens cursor 15 on the four-part key and loads every parent column, including the role
		/// fields, when a row exists. The cursor stays open: LoadKey and Load close it with
		/// ScanKeyEnd13147 after loading the children.
		/// </summary>
		public void ScanKeyStart13147( )
		{
			/* Using cursor BC001317 */
			pr_default.execute(15, new Object[] {A286UserGUID, A1RepId, A494UserMemAppRoleRoleId, A493UserMemAppRoleAppId});
			RcdFound147 = 0;
			if ( (pr_default.getStatus(15) != 101) )
			{
				RcdFound147 = 1;
				A1057UserMemAppRoleRoleGUID = BC001317_A1057UserMemAppRoleRoleGUID[0];
				A1058UserMemAppRoleRoleExtId = BC001317_A1058UserMemAppRoleRoleExtId[0];
				n1058UserMemAppRoleRoleExtId = BC001317_n1058UserMemAppRoleRoleExtId[0];
				A1059UserMemAppRoleRoleName = BC001317_A1059UserMemAppRoleRoleName[0];
				n1059UserMemAppRoleRoleName = BC001317_n1059UserMemAppRoleRoleName[0];
				A1060UserMemAppRoleRoleDsc = BC001317_A1060UserMemAppRoleRoleDsc[0];
				n1060UserMemAppRoleRoleDsc = BC001317_n1060UserMemAppRoleRoleDsc[0];
				A948UserMemAppRoleCreDate = BC001317_A948UserMemAppRoleCreDate[0];
				n948UserMemAppRoleCreDate = BC001317_n948UserMemAppRoleCreDate[0];
				A949UserMemAppRoleCreUser = BC001317_A949UserMemAppRoleCreUser[0];
				n949UserMemAppRoleCreUser = BC001317_n949UserMemAppRoleCreUser[0];
				A950UserMemAppRoleUpdDate = BC001317_A950UserMemAppRoleUpdDate[0];
				n950UserMemAppRoleUpdDate = BC001317_n950UserMemAppRoleUpdDate[0];
				A951UserMemAppRoleUpdUser = BC001317_A951UserMemAppRoleUpdUser[0];
				n951UserMemAppRoleUpdUser = BC001317_n951UserMemAppRoleUpdUser[0];
				A286UserGUID = BC001317_A286UserGUID[0];
				A1RepId = BC001317_A1RepId[0];
				A494UserMemAppRoleRoleId = BC001317_A494UserMemAppRoleRoleId[0];
				A493UserMemAppRoleAppId = BC001317_A493UserMemAppRoleAppId[0];
				A1061UserMemAppRoleRoleSecPolId = BC001317_A1061UserMemAppRoleRoleSecPolId[0];
				n1061UserMemAppRoleRoleSecPolId = BC001317_n1061UserMemAppRoleRoleSecPolId[0];
			}
		}

		/// <summary>
		/// readNext advances cursor 15, and ScanKeyLoad13147 then sets RcdFound147 to 1 only if
		/// another row arrived.
		/// </summary>
		protected void ScanKeyNext13147( )
		{
			pr_default.readNext(15);
			RcdFound147 = 0;
			ScanKeyLoad13147( ) ;
		}

		/// <summary>
		/// Loads the current scan row into the fields in "DSP" mode and restores the caller's mode
		/// afterwards.
		/// </summary>
		protected void ScanKeyLoad13147( )
		{
			sMode147 = Gx_mode;
			Gx_mode = "DSP";
			if ( (pr_default.getStatus(15) != 101) )
			{
				RcdFound147 = 1;
				A1057UserMemAppRoleRoleGUID = BC001317_A1057UserMemAppRoleRoleGUID[0];
				A1058UserMemAppRoleRoleExtId = BC001317_A1058UserMemAppRoleRoleExtId[0];
				n1058UserMemAppRoleRoleExtId = BC001317_n1058UserMemAppRoleRoleExtId[0];
				A1059UserMemAppRoleRoleName = BC001317_A1059UserMemAppRoleRoleName[0];
				n1059UserMemAppRoleRoleName = BC001317_n1059UserMemAppRoleRoleName[0];
				A1060UserMemAppRoleRoleDsc = BC001317_A1060UserMemAppRoleRoleDsc[0];
				n1060UserMemAppRoleRoleDsc = BC001317_n1060UserMemAppRoleRoleDsc[0];
				A948UserMemAppRoleCreDate = BC001317_A948UserMemAppRoleCreDate[0];
				n948UserMemAppRoleCreDate = BC001317_n948UserMemAppRoleCreDate[0];
				A949UserMemAppRoleCreUser = BC001317_A949UserMemAppRoleCreUser[0];
				n949UserMemAppRoleCreUser = BC001317_n949UserMemAppRoleCreUser[0];
				A950UserMemAppRoleUpdDate = BC001317_A950UserMemAppRoleUpdDate[0];
				n950UserMemAppRoleUpdDate = BC001317_n950UserMemAppRoleUpdDate[0];
				A951UserMemAppRoleUpdUser = BC001317_A951UserMemAppRoleUpdUser[0];
				n951UserMemAppRoleUpdUser = BC001317_n951UserMemAppRoleUpdUser[0];
				A286UserGUID = BC001317_A286UserGUID[0];
				A1RepId = BC001317_A1RepId[0];
				A494UserMemAppRoleRoleId = BC001317_A494UserMemAppRoleRoleId[0];
				A493UserMemAppRoleAppId = BC001317_A493UserMemAppRoleAppId[0];
				A1061UserMemAppRoleRoleSecPolId = BC001317_A1061UserMemAppRoleRoleSecPolId[0];
				n1061UserMemAppRoleRoleSecPolId = BC001317_n1061UserMemAppRoleRoleSecPolId[0];
			}
			Gx_mode = sMode147;
		}

		protected void ScanKeyEnd13147( )
		{
			pr_default.close(15);
		}

		/// <summary>
		/// Stamps the update time and user from AV15Now and AV16UserGUIDLoged, which
		/// standaloneModal captured. Insert, update and delete all call it, so a new row gets an
		/// update stamp equal to its creation stamp.
		/// </summary>
		protected void AfterConfirm13147( )
		{
			/* After Confirm Rules */
			{
				A950UserMemAppRoleUpdDate = AV15Now;
				n950UserMemAppRoleUpdDate = false;
			}
			{
				A951UserMemAppRoleUpdUser = AV16UserGUIDLoged;
				n951UserMemAppRoleUpdUser = false;
			}
		}

		/// <summary>
		/// The Before… hooks for the parent level are empty. The callers still check AnyError after
		/// each one, so rules added to them can stop an operation.
		/// </summary>
		protected void BeforeInsert13147( )
		{
			/* Before Insert Rules */
		}

		protected void BeforeUpdate13147( )
		{
			/* Before Update Rules */
		}

		protected void BeforeDelete13147( )
		{
			/* Before Delete Rules */
		}

		protected void BeforeComplete13147( )
		{
			/* Before Complete Rules */
		}

		protected void BeforeValidate13147( )
		{
			/* Before Validate Rules */
		}

		protected void DisableAttributes13147( )
		{
		}

		/// <summary>
		/// A Rest row holds only key columns. The -11 group snapshots those five keys after a read,
		/// while groups 11 and 0 copy nothing.
		/// </summary>
		protected void ZM13179( short GX_JID )
		{
			if ( ( GX_JID == 11 ) || ( GX_JID == 0 ) )
			{
			}
			if ( GX_JID == -11 )
			{
				Z286UserGUID = A286UserGUID;
				Z493UserMemAppRoleAppId = A493UserMemAppRoleAppId;
				Z494UserMemAppRoleRoleId = A494UserMemAppRoleRoleId;
				Z1001UserMemAppRoleRestToken = A1001UserMemAppRoleRestToken;
				Z1RepId = A1RepId;
			}
		}

		protected void standaloneNotModal13179( )
		{
		}

		protected void standaloneModal13179( )
		{
		}

		/// <summary>
		/// Checks through cursor 16 that the Rest row with the current five-part key exists, then
		/// snapshots its keys.
		/// </summary>
		protected void Load13179( )
		{
			/* Using cursor BC001318 */
			pr_default.execute(16, new Object[] {A286UserGUID, A1RepId, A493UserMemAppRoleAppId, A494UserMemAppRoleRoleId, A1001UserMemAppRoleRestToken});
			if ( (pr_default.getStatus(16) != 101) )
			{
				RcdFound179 = 1;
				ZM13179( -11) ;
			}
			pr_default.close(16);
			OnLoadActions13179( ) ;
		}

		protected void OnLoadActions13179( )
		{
		}

		/// <summary>
		/// Runs the Rest row's standalone rules with Gx_BScreen set to 1 and resets it to 0
		/// afterwards. The parent's creation defaults in standaloneModal apply only while
		/// Gx_BScreen is 0.
		/// </summary>
		protected void CheckExtendedTable13179( )
		{
			Gx_BScreen = 1;
			standaloneModal13179( ) ;
			Gx_BScreen = 0;
		}

		protected void CloseExtendedTableCursors13179( )
		{
		}

		protected void enableDisable13179( )
		{
		}

		/// <summary>
		/// Sets RcdFound179 by whether cursor 17 finds the Rest row for the parent key plus token.
		/// </summary>
		protected void GetKey13179( )
		{
			/* Using cursor BC001319 */
			pr_default.execute(17, new Object[] {A286UserGUID, A1RepId, A493UserMemAppRoleAppId, A494UserMemAppRoleRoleId, A1001UserMemAppRoleRestToken});
			if ( (pr_default.getStatus(17) != 101) )
			{
				RcdFound179 = 1;
			}
			else
			{
				RcdFound179 = 0;
			}
			pr_default.close(17);
		}

		/// <summary>
		/// Loads one Rest row by its five-part key through cursor 3, snapshots its keys and re-runs
		/// Load13179 in display mode. If the row is absent it only clears the non-key fields, of
		/// which a Rest row has none.
		/// </summary>
		protected void getByPrimaryKey13179( )
		{
			/* Using cursor BC00135 */
			pr_default.execute(3, new Object[] {A286UserGUID, A1RepId, A493UserMemAppRoleAppId, A494UserMemAppRoleRoleId, A1001UserMemAppRoleRestToken});
			if ( (pr_default.getStatus(3) != 101) )
			{
				ZM13179( 11) ;
				RcdFound179 = 1;
				InitializeNonKey13179( ) ;
				A1001UserMemAppRoleRestToken = BC00135_A1001UserMemAppRoleRestToken[0];
				Z286UserGUID = A286UserGUID;
				Z1RepId = A1RepId;
				Z493UserMemAppRoleAppId = A493UserMemAppRoleAppId;
				Z494UserMemAppRoleRoleId = A494UserMemAppRoleRoleId;
				Z1001UserMemAppRoleRestToken = A1001UserMemAppRoleRestToken;
				sMode179 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal13179( ) ;
				Load13179( ) ;
				Gx_mode = sMode179;
			}
			else
			{
				RcdFound179 = 0;
				InitializeNonKey13179( ) ;
				sMode179 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal13179( ) ;
				Gx_mode = sMode179;
			}
			// Attribute disabling applies only in display and delete modes; it is empty here.
			if ( IsDsp( ) || IsDlt( ) )
			{
				DisableAttributes13179( ) ;
			}
			pr_default.close(3);
		}

		/// <summary>
		/// A Rest row has no non-key column to compare, so the concurrency check only looks for a
		/// lock (status 103) or a row that vanished (status 101).
		/// </summary>
		protected void CheckOptimisticConcurrency13179( )
		{
			if ( ! IsIns( ) )
			{
				/* Using cursor BC00134 */
				pr_default.execute(2, new Object[] {A286UserGUID, A1RepId, A493UserMemAppRoleAppId, A494UserMemAppRoleRoleId, A1001UserMemAppRoleRestToken});
				if ( (pr_default.getStatus(2) == 103) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"UserMemAppRoleRest"}), "RecordIsLocked", 1, "");
					AnyError = 1;
				}
				else if ( (pr_default.getStatus(2) == 101) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   Object[]  {"UserMemAppRoleRest"}), "RecordWasChanged", 1, "");
					AnyError = 1;
				}
				else
				{
				}
			}
		}

		/// <summary>
		/// Inserts one Rest row through cursor 18 after validation. On status 1 it reports a
		/// duplicate key instead of writing. The parent key comes from the parent's working fields,
		/// so the row is linked to whatever parent is loaded.
		/// </summary>
		protected void Insert13179( )
		{
			BeforeValidate13179( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable13179( ) ;
			}
			if ( AnyError == 0 )
			{
				ZM13179( 0) ;
				CheckOptimisticConcurrency13179( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm13179( ) ;
					if ( AnyError == 0 )
					{
						BeforeInsert13179( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor BC001320 */
							pr_default.execute(18, new Object[] {A286UserGUID, A493UserMemAppRoleAppId, A494UserMemAppRoleRoleId, A1001UserMemAppRoleRestToken, A1RepId});
							pr_default.close(18);
							pr_default.SmartCacheProvider.SetUpdated("UserMemAppRoleRest");
							if ( (pr_default.getStatus(18) == 1) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
								AnyError = 1;
							}
							else
							{
							}
							if ( AnyError == 0 )
							{
								/* Start of After( Insert) rules */
								/* End of After( Insert) rules */
								if ( AnyError == 0 )
								{
								}
							}
						}
						else
						{
							GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
							AnyError = 1;
						}
					}
				}
				else
				{
					Load13179( ) ;
				}
				EndLevel13179( ) ;
			}
			CloseExtendedTableCursors13179( ) ;
		}

		/// <summary>
		/// Updating a Rest row writes nothing, since all its columns are key columns. The
		/// concurrency check and the reload with getByPrimaryKey13179 still run.
		/// </summary>
		protected void Update13179( )
		{
			BeforeValidate13179( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable13179( ) ;
			}
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency13179( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm13179( ) ;
					if ( AnyError == 0 )
					{
						BeforeUpdate13179( ) ;
						if ( AnyError == 0 )
						{
							DeferredUpdate13179( ) ;
							if ( AnyError == 0 )
							{
								/* Start of After( update) rules */
								/* End of After( update) rules */
								if ( AnyError == 0 )
								{
									getByPrimaryKey13179( ) ;
								}
							}
							else
							{
								GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
								AnyError = 1;
							}
						}
					}
				}
				EndLevel13179( ) ;
			}
			CloseExtendedTableCursors13179( ) ;
		}

		protected void DeferredUpdate13179( )
		{
		}

		/// <summary>
		/// Deletes one Rest row through cursor 19 after the lock check, and then calls
		/// EndLevel13179 in "DLT" mode.
		/// </summary>
		protected void Delete13179( )
		{
			Gx_mode = "DLT";
			BeforeValidate13179( ) ;
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency13179( ) ;
			}
			if ( AnyError == 0 )
			{
				OnDeleteControls13179( ) ;
				AfterConfirm13179( ) ;
				if ( AnyError == 0 )
				{
					BeforeDelete13179( ) ;
					if ( AnyError == 0 )
					{
						/* Using cursor BC001321 */
						pr_default.execute(19, new Object[] {A286UserGUID, A1RepId, A493UserMemAppRoleAppId, A494UserMemAppRoleRoleId, A1001UserMemAppRoleRestToken});
						pr_default.close(19);
						pr_default.SmartCacheProvider.SetUpdated("UserMemAppRoleRest");
						if ( AnyError == 0 )
						{
							/* Start of After( delete) rules */
							/* End of After( delete) rules */
						}
						else
						{
							GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
							AnyError = 1;
						}
					}
				}
			}
			sMode179 = Gx_mode;
			Gx_mode = "DLT";
			EndLevel13179( ) ;
			Gx_mode = sMode179;
		}

		protected void OnDeleteControls13179( )
		{
			standaloneModal13179( ) ;
		}

		/// <summary>
		/// Closes the Rest concurrency cursor outside insert mode. On error it clears the same
		/// context return fields as the parent level.
		/// </summary>
		protected void EndLevel13179( )
		{
			if ( ! IsIns( ) )
			{
				pr_default.close(2);
			}
			if ( AnyError != 0 )
			{
				context.wjLoc = "";
				context.nUserReturn = 0;
			}
		}

		/// <summary>
		/// Opens cursor 20 over every Rest row with the current parent key and loads the first
		/// token. Callers step through the rest with ScanKeyNext13179 until RcdFound179 is 0, then
		/// close it with ScanKeyEnd13179.
		/// </summary>
		public void ScanKeyStart13179( )
		{
			/* Using cursor BC001322 */
			pr_default.execute(20, new Object[] {A286UserGUID, A1RepId, A493UserMemAppRoleAppId, A494UserMemAppRoleRoleId});
			RcdFound179 = 0;
			if ( (pr_default.getStatus(20) != 101) )
			{
				RcdFound179 = 1;
				A1001UserMemAppRoleRestToken = BC001322_A1001UserMemAppRoleRestToken[0];
			}
		}

		protected void ScanKeyNext13179( )
		{
			pr_default.readNext(20);
			RcdFound179 = 0;
			ScanKeyLoad13179( ) ;
		}

		protected void ScanKeyLoad13179( )
		{
			sMode179 = Gx_mode;
			Gx_mode = "DSP";
			if ( (pr_default.getStatus(20) != 101) )
			{
				RcdFound179 = 1;
				A1001UserMemAppRoleRestToken = BC001322_A1001UserMemAppRoleRestToken[0];
			}
			Gx_mode = sMode179;
		}

		protected void ScanKeyEnd13179( )
		{
			pr_default.close(20);
		}

		protected void AfterConfirm13179( )
		{
			/* After Confirm Rules */
		}

		protected void BeforeInsert13179( )
		{
			/* Before Insert Rules */
		}

		protected void BeforeUpdate13179( )
		{
			/* Before Update Rules */
		}

		protected void BeforeDelete13179( )
		{
			/* Before Delete Rules */
		}

		protected void BeforeComplete13179( )
		{
			/* Before Complete Rules */
		}

		protected void BeforeValidate13179( )
		{
			/* Before Validate Rules */
		}

		protected void DisableAttributes13179( )
		{
		}

		protected void send_integrity_lvl_hashes13179( )
		{
		}

		/// <summary>
		/// For Property rows, groups 12 and 0 snapshot the value column, and -12 snapshots the full
		/// six-part key plus the value after a read.
		/// </summary>
		protected void ZM13186( short GX_JID )
		{
			if ( ( GX_JID == 12 ) || ( GX_JID == 0 ) )
			{
				Z1074UserMemAppRolePropValue = A1074UserMemAppRolePropValue;
			}
			if ( GX_JID == -12 )
			{
				Z286UserGUID = A286UserGUID;
				Z493UserMemAppRoleAppId = A493UserMemAppRoleAppId;
				Z494UserMemAppRoleRoleId = A494UserMemAppRoleRoleId;
				Z1072UserMemAppRolePropId = A1072UserMemAppRolePropId;
				Z1073UserMemAppRolePropToken = A1073UserMemAppRolePropToken;
				Z1074UserMemAppRolePropValue = A1074UserMemAppRolePropValue;
				Z1RepId = A1RepId;
			}
		}

		protected void standaloneNotModal13186( )
		{
		}

		protected void standaloneModal13186( )
		{
		}

		/// <summary>
		/// Reads the Property value by the six-part key through cursor 21 and snapshots it with
		/// ZM13186(-12).
		/// </summary>
		protected void Load13186( )
		{
			/* Using cursor BC001323 */
			pr_default.execute(21, new Object[] {A286UserGUID, A1RepId, A493UserMemAppRoleAppId, A494UserMemAppRoleRoleId, A1072UserMemAppRolePropId, A1073UserMemAppRolePropToken});
			if ( (pr_default.getStatus(21) != 101) )
			{
				RcdFound186 = 1;
				A1074UserMemAppRolePropValue = BC001323_A1074UserMemAppRolePropValue[0];
				ZM13186( -12) ;
			}
			pr_default.close(21);
			OnLoadActions13186( ) ;
		}

		protected void OnLoadActions13186( )
		{
		}

		protected void CheckExtendedTable13186( )
		{
			Gx_BScreen = 1;
			standaloneModal13186( ) ;
			Gx_BScreen = 0;
		}

		protected void CloseExtendedTableCursors13186( )
		{
		}

		protected void enableDisable13186( )
		{
		}

		/// <summary>
		/// Sets RcdFound186 by whether cursor 22 finds a Property row for the parent key, property
		/// id and token.
		/// </summary>
		protected void GetKey13186( )
		{
			/* Using cursor BC001324 */
			pr_default.execute(22, new Object[] {A286UserGUID, A1RepId, A493UserMemAppRoleAppId, A494UserMemAppRoleRoleId, A1072UserMemAppRolePropId, A1073UserMemAppRolePropToken});
			if ( (pr_default.getStatus(22) != 101) )
			{
				RcdFound186 = 1;
			}
			else
			{
				RcdFound186 = 0;
			}
			pr_default.close(22);
		}

		/// <summary>
		/// Loads one Property row by key through cursor 1 and snapshots its keys, then reloads its
		/// value through Load13186 in display mode. The value snapshot therefore ends up equal to
		/// the stored value that the concurrency check compares against.
		/// </summary>
		protected void getByPrimaryKey13186( )
		{
			/* Using cursor BC00133 */
			pr_default.execute(1, new Object[] {A286UserGUID, A1RepId, A493UserMemAppRoleAppId, A494UserMemAppRoleRoleId, A1072UserMemAppRolePropId, A1073UserMemAppRolePropToken});
			if ( (pr_default.getStatus(1) != 101) )
			{
				ZM13186( 12) ;
				RcdFound186 = 1;
				InitializeNonKey13186( ) ;
				A1072UserMemAppRolePropId = BC00133_A1072UserMemAppRolePropId[0];
				A1073UserMemAppRolePropToken = BC00133_A1073UserMemAppRolePropToken[0];
				A1074UserMemAppRolePropValue = BC00133_A1074UserMemAppRolePropValue[0];
				Z286UserGUID = A286UserGUID;
				Z1RepId = A1RepId;
				Z493UserMemAppRoleAppId = A493UserMemAppRoleAppId;
				Z494UserMemAppRoleRoleId = A494UserMemAppRoleRoleId;
				Z1072UserMemAppRolePropId = A1072UserMemAppRolePropId;
				Z1073UserMemAppRolePropToken = A1073UserMemAppRolePropToken;
				sMode186 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal13186( ) ;
				Load13186( ) ;
				Gx_mode = sMode186;
			}
			else
			{
				RcdFound186 = 0;
				InitializeNonKey13186( ) ;
				sMode186 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal13186( ) ;
				Gx_mode = sMode186;
			}
			if ( IsDsp( ) || IsDlt( ) )
			{
				DisableAttributes13186( ) ;
			}
			pr_default.close(1);
		}

		/// <summary>
		/// Compares the stored Property value with its Z snapshot. A different value, a missing row
		/// (101) or a lock (103) stops the update or delete of that row.
		/// </summary>
		protected void CheckOptimisticConcurrency13186( )
		{
			if ( ! IsIns( ) )
			{
				/* Using cursor BC00132 */
				pr_default.execute(0, new Object[] {A286UserGUID, A1RepId, A493UserMemAppRoleAppId, A494UserMemAppRoleRoleId, A1072UserMemAppRolePropId, A1073UserMemAppRolePropToken});
				if ( (pr_default.getStatus(0) == 103) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"UserMemAppRoleProp"}), "RecordIsLocked", 1, "");
					AnyError = 1;
				}
				else if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z1074UserMemAppRolePropValue, BC00132_A1074UserMemAppRolePropValue[0]) != 0 ) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   Object[]  {"UserMemAppRoleProp"}), "RecordWasChanged", 1, "");
					AnyError = 1;
				}
				else
				{
				}
			}
		}

		/// <summary>
		/// Inserts one Property row (key plus value) through cursor 23; status 1 is reported as a
		/// duplicate key.
		/// </summary>
		protected void Insert13186( )
		{
			BeforeValidate13186( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable13186( ) ;
			}
			if ( AnyError == 0 )
			{
				ZM13186( 0) ;
				CheckOptimisticConcurrency13186( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm13186( ) ;
					if ( AnyError == 0 )
					{
						BeforeInsert13186( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor BC001325 */
							pr_default.execute(23, new Object[] {A286UserGUID, A493UserMemAppRoleAppId, A494UserMemAppRoleRoleId, A1072UserMemAppRolePropId, A1073UserMemAppRolePropToken, A1074UserMemAppRolePropValue, A1RepId});
							pr_default.close(23);
							pr_default.SmartCacheProvider.SetUpdated("UserMemAppRoleProp");
							if ( (pr_default.getStatus(23) == 1) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
								AnyError = 1;
							}
							else
							{
							}
							if ( AnyError == 0 )
							{
								/* Start of After( Insert) rules */
								/* End of After( Insert) rules */
								if ( AnyError == 0 )
								{
								}
							}
						}
						else
						{
							GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
							AnyError = 1;
						}
					}
				}
				else
				{
					Load13186( ) ;
				}
				EndLevel13186( ) ;
			}
			CloseExtendedTableCursors13186( ) ;
		}

		/// <summary>
		/// Writes the new value of one Property row through cursor 24, which receives the value
		/// first and the six key parts after it. It then reloads the row so its snapshot matches
		/// the database.
		/// </summary>
		protected void Update13186( )
		{
			BeforeValidate13186( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable13186( ) ;
			}
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency13186( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm13186( ) ;
					if ( AnyError == 0 )
					{
						BeforeUpdate13186( ) ;
						if ( AnyError == 0 )
						{
							/* Using cursor BC001326 */
							pr_default.execute(24, new Object[] {A1074UserMemAppRolePropValue, A286UserGUID, A1RepId, A493UserMemAppRoleAppId, A494UserMemAppRoleRoleId, A1072UserMemAppRolePropId, A1073UserMemAppRolePropToken});
							pr_default.close(24);
							pr_default.SmartCacheProvider.SetUpdated("UserMemAppRoleProp");
							if ( (pr_default.getStatus(24) == 103) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"UserMemAppRoleProp"}), "RecordIsLocked", 1, "");
								AnyError = 1;
							}
							DeferredUpdate13186( ) ;
							if ( AnyError == 0 )
							{
								/* Start of After( update) rules */
								/* End of After( update) rules */
								if ( AnyError == 0 )
								{
									getByPrimaryKey13186( ) ;
								}
							}
							else
							{
								GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
								AnyError = 1;
							}
						}
					}
				}
				EndLevel13186( ) ;
			}
			CloseExtendedTableCursors13186( ) ;
		}

		protected void DeferredUpdate13186( )
		{
		}

		/// <summary>
		/// Deletes one Property row through cursor 25 after the concurrency check on its value.
		/// </summary>
		protected void Delete13186( )
		{
			Gx_mode = "DLT";
			BeforeValidate13186( ) ;
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency13186( ) ;
			}
			if ( AnyError == 0 )
			{
				OnDeleteControls13186( ) ;
				AfterConfirm13186( ) ;
				if ( AnyError == 0 )
				{
					BeforeDelete13186( ) ;
					if ( AnyError == 0 )
					{
						/* Using cursor BC001327 */
						pr_default.execute(25, new Object[] {A286UserGUID, A1RepId, A493UserMemAppRoleAppId, A494UserMemAppRoleRoleId, A1072UserMemAppRolePropId, A1073UserMemAppRolePropToken});
						pr_default.close(25);
						pr_default.SmartCacheProvider.SetUpdated("UserMemAppRoleProp");
						if ( AnyError == 0 )
						{
							/* Start of After( delete) rules */
							/* End of After( delete) rules */
						}
						else
						{
							GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
							AnyError = 1;
						}
					}
				}
			}
			sMode186 = Gx_mode;
			Gx_mode = "DLT";
			EndLevel13186( ) ;
			Gx_mode = sMode186;
		}

		protected void OnDeleteControls13186( )
		{
			standaloneModal13186( ) ;
		}

		protected void EndLevel13186( )
		{
			if ( ! IsIns( ) )
			{
				pr_default.close(0);
			}
			if ( AnyError != 0 )
			{
				context.wjLoc = "";
				context.nUserReturn = 0;
			}
		}

		/// <summary>
		/// Opens cursor 26 over every Property row with the parent key and loads the first row's
		/// id, token and value. The delete loop and the child loading in LoadKey and Load both step
		/// through it.
		/// </summary>
		public void ScanKeyStart13186( )
		{
			/* Using cursor BC001328 */
			pr_default.execute(26, new Object[] {A286UserGUID, A1RepId, A493UserMemAppRoleAppId, A494UserMemAppRoleRoleId});
			RcdFound186 = 0;
			if ( (pr_default.getStatus(26) != 101) )
			{
				RcdFound186 = 1;
				A1072UserMemAppRolePropId = BC001328_A1072UserMemAppRolePropId[0];
				A1073UserMemAppRolePropToken = BC001328_A1073UserMemAppRolePropToken[0];
				A1074UserMemAppRolePropValue = BC001328_A1074UserMemAppRolePropValue[0];
			}
		}

		protected void ScanKeyNext13186( )
		{
			pr_default.readNext(26);
			RcdFound186 = 0;
			ScanKeyLoad13186( ) ;
		}

		protected void ScanKeyLoad13186( )
		{
			sMode186 = Gx_mode;
			Gx_mode = "DSP";
			if ( (pr_default.getStatus(26) != 101) )
			{
				RcdFound186 = 1;
				A1072UserMemAppRolePropId = BC001328_A1072UserMemAppRolePropId[0];
				A1073UserMemAppRolePropToken = BC001328_A1073UserMemAppRolePropToken[0];
				A1074UserMemAppRolePropValue = BC001328_A1074UserMemAppRolePropValue[0];
			}
			Gx_mode = sMode186;
		}

		protected void ScanKeyEnd13186( )
		{
			pr_default.close(26);
		}

		protected void AfterConfirm13186( )
		{
			/* After Confirm Rules */
		}

		protected void BeforeInsert13186( )
		{
			/* Before Insert Rules */
		}

		protected void BeforeUpdate13186( )
		{
			/* Before Update Rules */
		}

		protected void BeforeDelete13186( )
		{
			/* Before Delete Rules */
		}

		protected void BeforeComplete13186( )
		{
			/* Before Complete Rules */
		}

		protected void BeforeValidate13186( )
		{
			/* Before Validate Rules */
		}

		protected void DisableAttributes13186( )
		{
		}

		protected void send_integrity_lvl_hashes13186( )
		{
		}

		protected void send_integrity_lvl_hashes13147( )
		{
		}

		/// <summary>
		/// AddRow13147 writes the working fields into the bound SDT, and ReadRow13147 loads them
		/// from it, audit fields included.
		/// </summary>
		protected void AddRow13147( )
		{
			VarsToRow147( bcUserMemAppRole) ;
		}

		protected void ReadRow13147( )
		{
			RowToVars147( bcUserMemAppRole, 1) ;
		}

		/// <summary>
		/// Builds a new Rest item from the fields and appends it to the SDT. It marks the item
		/// "UPD" and unmodified, because AddRow13179 is only used for rows just read from the
		/// database.
		/// </summary>
		protected void AddRow13179( )
		{
			SdtUserMemAppRole_Rest obj179 ;
			obj179 = new SdtUserMemAppRole_Rest(context);
			VarsToRow179( obj179) ;
			bcUserMemAppRole.gxTpr_Rest.Add(obj179, 0);
			obj179.gxTpr_Mode = "UPD";
			obj179.gxTpr_Modified = 0;
		}

		/// <summary>
		/// Pre-increments the shared index and then reads that 1-based item, so a loop has to start
		/// the index at 0 to begin with the first item.
		/// </summary>
		protected void ReadRow13179( )
		{
			nGXsfl_179_idx = nGXsfl_179_idx+1;
			RowToVars179( bcUserMemAppRole.gxTpr_Rest.Item(nGXsfl_179_idx), 1) ;
		}

		protected void AddRow13186( )
		{
			SdtUserMemAppRole_Property obj186 ;
			obj186 = new SdtUserMemAppRole_Property(context);
			VarsToRow186( obj186) ;
			bcUserMemAppRole.gxTpr_Prop.Add(obj186, 0);
			obj186.gxTpr_Mode = "UPD";
			obj186.gxTpr_Modified = 0;
		}

		protected void ReadRow13186( )
		{
			nGXsfl_186_idx = nGXsfl_186_idx+1;
			RowToVars186( bcUserMemAppRole.gxTpr_Prop.Item(nGXsfl_186_idx), 1) ;
		}

		/// <summary>
		/// Clears the parent's non-key fields and its audit snapshots. AV15Now and
		/// AV16UserGUIDLoged are cleared first, so the creation date and user assigned from them
		/// below come out as MinValue and empty. A later standaloneModal in insert mode then treats
		/// them as unset.
		/// </summary>
		protected void InitializeNonKey13147( )
		{
			AV15Now = DateTime.MinValue;
			AV16UserGUIDLoged = "";
			A1057UserMemAppRoleRoleGUID = "";
			A1058UserMemAppRoleRoleExtId = "";
			n1058UserMemAppRoleRoleExtId = false;
			A1059UserMemAppRoleRoleName = "";
			n1059UserMemAppRoleRoleName = false;
			A1060UserMemAppRoleRoleDsc = "";
			n1060UserMemAppRoleRoleDsc = false;
			A1061UserMemAppRoleRoleSecPolId = 0;
			n1061UserMemAppRoleRoleSecPolId = false;
			A950UserMemAppRoleUpdDate = DateTime.MinValue;
			n950UserMemAppRoleUpdDate = false;
			A951UserMemAppRoleUpdUser = "";
			n951UserMemAppRoleUpdUser = false;
			A948UserMemAppRoleCreDate = AV15Now;
			n948UserMemAppRoleCreDate = false;
			A949UserMemAppRoleCreUser = AV16UserGUIDLoged;
			n949UserMemAppRoleCreUser = false;
			Z948UserMemAppRoleCreDate = DateTime.MinValue;
			Z949UserMemAppRoleCreUser = "";
			Z950UserMemAppRoleUpdDate = DateTime.MinValue;
			Z951UserMemAppRoleUpdUser = "";
		}

		/// <summary>
		/// Resets the four key fields to empty and zero as well as the non-key fields.
		/// </summary>
		protected void InitAll13147( )
		{
			A286UserGUID = "";
			A1RepId = 0;
			A493UserMemAppRoleAppId = 0;
			A494UserMemAppRoleRoleId = 0;
			InitializeNonKey13147( ) ;
		}

		/// <summary>
		/// Copies the i-prefixed values into the creation user and date and marks both as not null;
		/// initialize sets those values to empty and MinValue.
		/// </summary>
		protected void StandaloneModalInsert( )
		{
			A949UserMemAppRoleCreUser = i949UserMemAppRoleCreUser;
			n949UserMemAppRoleCreUser = false;
			A948UserMemAppRoleCreDate = i948UserMemAppRoleCreDate;
			n948UserMemAppRoleCreDate = false;
		}

		protected void InitializeNonKey13179( )
		{
		}

		protected void InitAll13179( )
		{
			A1001UserMemAppRoleRestToken = "";
			InitializeNonKey13179( ) ;
		}

		protected void StandaloneModalInsert13179( )
		{
		}

		/// <summary>
		/// Clears the Property value and its snapshot. The id and token are key columns, so
		/// InitAll13186 clears them separately.
		/// </summary>
		protected void InitializeNonKey13186( )
		{
			A1074UserMemAppRolePropValue = "";
			Z1074UserMemAppRolePropValue = "";
		}

		protected void InitAll13186( )
		{
			A1072UserMemAppRolePropId = "";
			A1073UserMemAppRolePropToken = "";
			InitializeNonKey13186( ) ;
		}

		protected void StandaloneModalInsert13186( )
		{
		}

		/// <summary>
		/// IsIns, IsDlt, IsUpd and IsDsp compare Gx_mode with "INS", "DLT", "UPD" and "DSP". An
		/// empty mode matches none of them.
		/// </summary>
		protected bool IsIns( )
		{
			return (StringUtil.StrCmp(Gx_mode, "INS")==0) ;
		}

		protected bool IsDlt( )
		{
			return (StringUtil.StrCmp(Gx_mode, "DLT")==0) ;
		}

		protected bool IsUpd( )
		{
			return (StringUtil.StrCmp(Gx_mode, "UPD")==0) ;
		}

		protected bool IsDsp( )
		{
			return (StringUtil.StrCmp(Gx_mode, "DSP")==0) ;
		}

		/// <summary>
		/// Copies every working field, snapshot and null flag into the SDT, so the caller sees
		/// database-derived values and the Z values a later save will compare against.
		/// </summary>
		public void VarsToRow147( SdtUserMemAppRole obj147 )
		{
			obj147.gxTpr_Mode = Gx_mode;
			obj147.gxTpr_Usermemapproleroleguid = A1057UserMemAppRoleRoleGUID;
			obj147.gxTpr_Usermemapproleroleextid = A1058UserMemAppRoleRoleExtId;
			obj147.gxTpr_Usermemapprolerolename = A1059UserMemAppRoleRoleName;
			obj147.gxTpr_Usermemapproleroledsc = A1060UserMemAppRoleRoleDsc;
			obj147.gxTpr_Usermemapprolerolesecpolid = A1061UserMemAppRoleRoleSecPolId;
			obj147.gxTpr_Usermemapproleupddate = A950UserMemAppRoleUpdDate;
			obj147.gxTpr_Usermemapproleupduser = A951UserMemAppRoleUpdUser;
			obj147.gxTpr_Usermemapprolecredate = A948UserMemAppRoleCreDate;
			obj147.gxTpr_Usermemapprolecreuser = A949UserMemAppRoleCreUser;
			obj147.gxTpr_Userguid = A286UserGUID;
			obj147.gxTpr_Repid = A1RepId;
			obj147.gxTpr_Usermemapproleappid = A493UserMemAppRoleAppId;
			obj147.gxTpr_Usermemapproleroleid = A494UserMemAppRoleRoleId;
			obj147.gxTpr_Userguid_Z = Z286UserGUID;
			obj147.gxTpr_Repid_Z = Z1RepId;
			obj147.gxTpr_Usermemapproleappid_Z = Z493UserMemAppRoleAppId;
			obj147.gxTpr_Usermemapproleroleid_Z = Z494UserMemAppRoleRoleId;
			obj147.gxTpr_Usermemapproleroleguid_Z = Z1057UserMemAppRoleRoleGUID;
			obj147.gxTpr_Usermemapproleroleextid_Z = Z1058UserMemAppRoleRoleExtId;
			obj147.gxTpr_Usermemapprolerolename_Z = Z1059UserMemAppRoleRoleName;
			obj147.gxTpr_Usermemapproleroledsc_Z = Z1060UserMemAppRoleRoleDsc;
			obj147.gxTpr_Usermemapprolerolesecpolid_Z = Z1061UserMemAppRoleRoleSecPolId;
			obj147.gxTpr_Usermemapprolecredate_Z = Z948UserMemAppRoleCreDate;
			obj147.gxTpr_Usermemapprolecreuser_Z = Z949UserMemAppRoleCreUser;
			obj147.gxTpr_Usermemapproleupddate_Z = Z950UserMemAppRoleUpdDate;
			obj147.gxTpr_Usermemapproleupduser_Z = Z951UserMemAppRoleUpdUser;
			// Convert.ToInt16 turns each null flag into 1 for true and 0 for false, the short form
			// the SDT stores.
			obj147.gxTpr_Usermemapproleroleextid_N = Convert.ToInt16(n1058UserMemAppRoleRoleExtId);
			obj147.gxTpr_Usermemapprolerolename_N = Convert.ToInt16(n1059UserMemAppRoleRoleName);
			obj147.gxTpr_Usermemapproleroledsc_N = Convert.ToInt16(n1060UserMemAppRoleRoleDsc);
			obj147.gxTpr_Usermemapprolerolesecpolid_N = Convert.ToInt16(n1061UserMemAppRoleRoleSecPolId);
			obj147.gxTpr_Usermemapprolecredate_N = Convert.ToInt16(n948UserMemAppRoleCreDate);
			obj147.gxTpr_Usermemapprolecreuser_N = Convert.ToInt16(n949UserMemAppRoleCreUser);
			obj147.gxTpr_Usermemapproleupddate_N = Convert.ToInt16(n950UserMemAppRoleUpdDate);
			obj147.gxTpr_Usermemapproleupduser_N = Convert.ToInt16(n951UserMemAppRoleUpdUser);
			obj147.gxTpr_Mode = Gx_mode;
		}

		/// <summary>
		/// Writes only the four key parts into the SDT and leaves every other property as it was.
		/// </summary>
		public void KeyVarsToRow147( SdtUserMemAppRole obj147 )
		{
			obj147.gxTpr_Userguid = A286UserGUID;
			obj147.gxTpr_Repid = A1RepId;
			obj147.gxTpr_Usermemapproleappid = A493UserMemAppRoleAppId;
			obj147.gxTpr_Usermemapproleroleid = A494UserMemAppRoleRoleId;
		}

		/// <summary>
		/// Loads the working fields from the SDT, including the mode and every Z snapshot. With
		/// forceLoad 0, as Load and Check pass, the creation and update audit values are not taken
		/// from the SDT. With 1, every other caller in this class takes them.
		/// </summary>
		public void RowToVars147( SdtUserMemAppRole obj147 ,
		                          int forceLoad )
		{
			Gx_mode = obj147.gxTpr_Mode;
			A1057UserMemAppRoleRoleGUID = obj147.gxTpr_Usermemapproleroleguid;
			A1058UserMemAppRoleRoleExtId = obj147.gxTpr_Usermemapproleroleextid;
			n1058UserMemAppRoleRoleExtId = false;
			A1059UserMemAppRoleRoleName = obj147.gxTpr_Usermemapprolerolename;
			n1059UserMemAppRoleRoleName = false;
			A1060UserMemAppRoleRoleDsc = obj147.gxTpr_Usermemapproleroledsc;
			n1060UserMemAppRoleRoleDsc = false;
			A1061UserMemAppRoleRoleSecPolId = obj147.gxTpr_Usermemapprolerolesecpolid;
			n1061UserMemAppRoleRoleSecPolId = false;
			// Each audit field is reset to not null when loaded here. The null flags read from the
			// SDT at the end of the method overwrite that again.
			if ( (forceLoad == 1) )
			{
				A950UserMemAppRoleUpdDate = obj147.gxTpr_Usermemapproleupddate;
				n950UserMemAppRoleUpdDate = false;
			}
			if ( (forceLoad == 1) )
			{
				A951UserMemAppRoleUpdUser = obj147.gxTpr_Usermemapproleupduser;
				n951UserMemAppRoleUpdUser = false;
			}
			if ( (forceLoad == 1) )
			{
				A948UserMemAppRoleCreDate = obj147.gxTpr_Usermemapprolecredate;
				n948UserMemAppRoleCreDate = false;
			}
			if ( (forceLoad == 1) )
			{
				A949UserMemAppRoleCreUser = obj147.gxTpr_Usermemapprolecreuser;
				n949UserMemAppRoleCreUser = false;
			}
			A286UserGUID = obj147.gxTpr_Userguid;
			A1RepId = obj147.gxTpr_Repid;
			A493UserMemAppRoleAppId = obj147.gxTpr_Usermemapproleappid;
			A494UserMemAppRoleRoleId = obj147.gxTpr_Usermemapproleroleid;
			Z286UserGUID = obj147.gxTpr_Userguid_Z;
			Z1RepId = obj147.gxTpr_Repid_Z;
			Z493UserMemAppRoleAppId = obj147.gxTpr_Usermemapproleappid_Z;
			Z494UserMemAppRoleRoleId = obj147.gxTpr_Usermemapproleroleid_Z;
			Z1057UserMemAppRoleRoleGUID = obj147.gxTpr_Usermemapproleroleguid_Z;
			Z1058UserMemAppRoleRoleExtId = obj147.gxTpr_Usermemapproleroleextid_Z;
			Z1059UserMemAppRoleRoleName = obj147.gxTpr_Usermemapprolerolename_Z;
			Z1060UserMemAppRoleRoleDsc = obj147.gxTpr_Usermemapproleroledsc_Z;
			Z1061UserMemAppRoleRoleSecPolId = obj147.gxTpr_Usermemapprolerolesecpolid_Z;
			Z948UserMemAppRoleCreDate = obj147.gxTpr_Usermemapprolecredate_Z;
			Z949UserMemAppRoleCreUser = obj147.gxTpr_Usermemapprolecreuser_Z;
			Z950UserMemAppRoleUpdDate = obj147.gxTpr_Usermemapproleupddate_Z;
			Z951UserMemAppRoleUpdUser = obj147.gxTpr_Usermemapproleupduser_Z;
			// Convert.ToBoolean maps any nonzero short from the SDT to true, so these flags
			// override the false values set above.
			n1058UserMemAppRoleRoleExtId = Convert.ToBoolean(obj147.gxTpr_Usermemapproleroleextid_N);
			n1059UserMemAppRoleRoleName = Convert.ToBoolean(obj147.gxTpr_Usermemapprolerolename_N);
			n1060UserMemAppRoleRoleDsc = Convert.ToBoolean(obj147.gxTpr_Usermemapproleroledsc_N);
			n1061UserMemAppRoleRoleSecPolId = Convert.ToBoolean(obj147.gxTpr_Usermemapprolerolesecpolid_N);
			n948UserMemAppRoleCreDate = Convert.ToBoolean(obj147.gxTpr_Usermemapprolecredate_N);
			n949UserMemAppRoleCreUser = Convert.ToBoolean(obj147.gxTpr_Usermemapprolecreuser_N);
			n950UserMemAppRoleUpdDate = Convert.ToBoolean(obj147.gxTpr_Usermemapproleupddate_N);
			n951UserMemAppRoleUpdUser = Convert.ToBoolean(obj147.gxTpr_Usermemapproleupduser_N);
			Gx_mode = obj147.gxTpr_Mode;
		}

		/// <summary>
		/// Writes the Rest token, its snapshot, the mode and the modified flag into one child item.
		/// </summary>
		public void VarsToRow179( SdtUserMemAppRole_Rest obj179 )
		{
			obj179.gxTpr_Mode = Gx_mode;
			obj179.gxTpr_Usermemapproleresttoken = A1001UserMemAppRoleRestToken;
			obj179.gxTpr_Usermemapproleresttoken_Z = Z1001UserMemAppRoleRestToken;
			obj179.gxTpr_Modified = nIsMod_179;
		}

		public void KeyVarsToRow179( SdtUserMemAppRole_Rest obj179 )
		{
			obj179.gxTpr_Usermemapproleresttoken = A1001UserMemAppRoleRestToken;
		}

		/// <summary>
		/// Reads one Rest item into the fields. nIsMod_179 decides whether the write and confirm
		/// passes treat the item as touched.
		/// </summary>
		public void RowToVars179( SdtUserMemAppRole_Rest obj179 ,
		                          int forceLoad )
		{
			Gx_mode = obj179.gxTpr_Mode;
			A1001UserMemAppRoleRestToken = obj179.gxTpr_Usermemapproleresttoken;
			Z1001UserMemAppRoleRestToken = obj179.gxTpr_Usermemapproleresttoken_Z;
			nIsMod_179 = obj179.gxTpr_Modified;
		}

		/// <summary>
		/// Writes the Property id, token, value, their snapshots, the mode and the modified flag
		/// into one child item.
		/// </summary>
		public void VarsToRow186( SdtUserMemAppRole_Property obj186 )
		{
			obj186.gxTpr_Mode = Gx_mode;
			obj186.gxTpr_Usermemapprolepropvalue = A1074UserMemAppRolePropValue;
			obj186.gxTpr_Usermemapprolepropid = A1072UserMemAppRolePropId;
			obj186.gxTpr_Usermemapproleproptoken = A1073UserMemAppRolePropToken;
			obj186.gxTpr_Usermemapprolepropid_Z = Z1072UserMemAppRolePropId;
			obj186.gxTpr_Usermemapproleproptoken_Z = Z1073UserMemAppRolePropToken;
			obj186.gxTpr_Usermemapprolepropvalue_Z = Z1074UserMemAppRolePropValue;
			obj186.gxTpr_Modified = nIsMod_186;
		}

		public void KeyVarsToRow186( SdtUserMemAppRole_Property obj186 )
		{
			obj186.gxTpr_Usermemapprolepropid = A1072UserMemAppRolePropId;
			obj186.gxTpr_Usermemapproleproptoken = A1073UserMemAppRolePropToken;
		}

		/// <summary>
		/// Reads one Property item into the fields. Its modified flag lands in nIsMod_186, which
		/// the child passes check.
		/// </summary>
		public void RowToVars186( SdtUserMemAppRole_Property obj186 ,
		                          int forceLoad )
		{
			Gx_mode = obj186.gxTpr_Mode;
			A1074UserMemAppRolePropValue = obj186.gxTpr_Usermemapprolepropvalue;
			A1072UserMemAppRolePropId = obj186.gxTpr_Usermemapprolepropid;
			A1073UserMemAppRolePropToken = obj186.gxTpr_Usermemapproleproptoken;
			Z1072UserMemAppRolePropId = obj186.gxTpr_Usermemapprolepropid_Z;
			Z1073UserMemAppRolePropToken = obj186.gxTpr_Usermemapproleproptoken_Z;
			Z1074UserMemAppRolePropValue = obj186.gxTpr_Usermemapprolepropvalue_Z;
			nIsMod_186 = obj186.gxTpr_Modified;
		}

		/// <summary>
		/// Loads a record by key into the bound SDT. If the key exists, the mode becomes "UPD" and
		/// both child collections are rebuilt from the database. If not, the mode becomes "INS",
		/// the foreign keys are checked and a PrimaryKeyNotFound error is added, but the SDT still
		/// receives the key and the looked-up role fields.
		/// </summary>
		public void LoadKey( Object[] obj )
		{
			// Messages produced during the load collect in LclMsgLst, which GetMessages returns.
			// The caller's list is put back at the end.
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			// The key array has to be ordered user GUID (string), repository id (int), application
			// id (long), role id (long).
			A286UserGUID = (string)getParm(obj,0);
			A1RepId = (int)getParm(obj,1);
			A493UserMemAppRoleAppId = (long)getParm(obj,2);
			A494UserMemAppRoleRoleId = (long)getParm(obj,3);
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			InitializeNonKey13147( ) ;
			ScanKeyStart13147( ) ;
			if ( RcdFound147 == 0 )
			{
				// A missing key is checked against the repository user, the application and the
				// role. The caller learns which references are also missing, not just that the key
				// is absent.
				Gx_mode = "INS";
				/* Using cursor BC001329 */
				pr_default.execute(27, new Object[] {A286UserGUID, A1RepId});
				if ( (pr_default.getStatus(27) == 101) )
				{
					GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "User Repository", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "REPID");
					AnyError = 1;
				}
				pr_default.close(27);
				/* Using cursor BC001330 */
				pr_default.execute(28, new Object[] {A1RepId, A493UserMemAppRoleAppId});
				if ( (pr_default.getStatus(28) == 101) )
				{
					GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "User User Application Role - Application", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "USERMEMAPPROLEAPPID");
					AnyError = 1;
				}
				pr_default.close(28);
				/* Using cursor BC001316 */
				pr_default.execute(14, new Object[] {A1RepId, A494UserMemAppRoleRoleId});
				if ( (pr_default.getStatus(14) == 101) )
				{
					GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "User Application Role", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "USERMEMAPPROLEROLEID");
					AnyError = 1;
				}
				A1057UserMemAppRoleRoleGUID = BC001316_A1057UserMemAppRoleRoleGUID[0];
				A1058UserMemAppRoleRoleExtId = BC001316_A1058UserMemAppRoleRoleExtId[0];
				n1058UserMemAppRoleRoleExtId = BC001316_n1058UserMemAppRoleRoleExtId[0];
				A1059UserMemAppRoleRoleName = BC001316_A1059UserMemAppRoleRoleName[0];
				n1059UserMemAppRoleRoleName = BC001316_n1059UserMemAppRoleRoleName[0];
				A1060UserMemAppRoleRoleDsc = BC001316_A1060UserMemAppRoleRoleDsc[0];
				n1060UserMemAppRoleRoleDsc = BC001316_n1060UserMemAppRoleRoleDsc[0];
				A1061UserMemAppRoleRoleSecPolId = BC001316_A1061UserMemAppRoleRoleSecPolId[0];
				n1061UserMemAppRoleRoleSecPolId = BC001316_n1061UserMemAppRoleRoleSecPolId[0];
				pr_default.close(14);
			}
			else
			{
				// For an existing record the key is snapshotted into Z, so a later Save sees an
				// unchanged key and updates instead of reporting GXM_getbeforeupd.
				Gx_mode = "UPD";
				Z286UserGUID = A286UserGUID;
				Z1RepId = A1RepId;
				Z493UserMemAppRoleAppId = A493UserMemAppRoleAppId;
				Z494UserMemAppRoleRoleId = A494UserMemAppRoleRoleId;
			}
			ZM13147( -7) ;
			OnLoadActions13147( ) ;
			// The parent fields are written to the SDT before the child collections are cleared
			// and refilled.
			AddRow13147( ) ;
			// Both collections are emptied before loading, even when the key is missing, so the
			// SDT never keeps children left from an earlier record.
			bcUserMemAppRole.gxTpr_Rest.ClearCollection();
			if ( RcdFound147 == 1 )
			{
				ScanKeyStart13179( ) ;
				nGXsfl_179_idx = 1;
				while ( RcdFound179 != 0 )
				{
					Z286UserGUID = A286UserGUID;
					Z1RepId = A1RepId;
					Z493UserMemAppRoleAppId = A493UserMemAppRoleAppId;
					Z494UserMemAppRoleRoleId = A494UserMemAppRoleRoleId;
					Z1001UserMemAppRoleRestToken = A1001UserMemAppRoleRestToken;
					ZM13179( -11) ;
					OnLoadActions13179( ) ;
					nRcdExists_179 = 1;
					nIsMod_179 = 0;
					// Each loaded child is added with existence set and modified cleared. A later
					// Save therefore rewrites only the children the caller actually changes.
					AddRow13179( ) ;
					nGXsfl_179_idx = nGXsfl_179_idx+1;
					ScanKeyNext13179( ) ;
				}
				ScanKeyEnd13179( ) ;
			}
			bcUserMemAppRole.gxTpr_Prop.ClearCollection();
			if ( RcdFound147 == 1 )
			{
				ScanKeyStart13186( ) ;
				nGXsfl_186_idx = 1;
				while ( RcdFound186 != 0 )
				{
					Z286UserGUID = A286UserGUID;
					Z1RepId = A1RepId;
					Z493UserMemAppRoleAppId = A493UserMemAppRoleAppId;
					Z494UserMemAppRoleRoleId = A494UserMemAppRoleRoleId;
					Z1072UserMemAppRolePropId = A1072UserMemAppRolePropId;
					Z1073UserMemAppRolePropToken = A1073UserMemAppRolePropToken;
					ZM13186( -12) ;
					OnLoadActions13186( ) ;
					nRcdExists_186 = 1;
					nIsMod_186 = 0;
					AddRow13186( ) ;
					nGXsfl_186_idx = nGXsfl_186_idx+1;
					ScanKeyNext13186( ) ;
				}
				ScanKeyEnd13186( ) ;
			}
			ScanKeyEnd13147( ) ;
			// The not-found error is added after the children step, which loads nothing for a
			// missing key, so the SDT already holds the key and insert defaults.
			if ( RcdFound147 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Same as LoadKey, but the key comes from the current SDT.
		/// </summary>
		public void Load( )
		{
			AnyError = 0;
			/* Load key exists check */
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			context.GX_msglist.removeAllItems();
			// forceLoad 0 takes only the key and non-audit fields from the SDT. The audit values
			// come from the database scan that follows.
			RowToVars147( bcUserMemAppRole, 0) ;
			ScanKeyStart13147( ) ;
			if ( RcdFound147 == 0 )
			{
				Gx_mode = "INS";
				/* Using cursor BC001329 */
				pr_default.execute(27, new Object[] {A286UserGUID, A1RepId});
				if ( (pr_default.getStatus(27) == 101) )
				{
					GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "User Repository", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "REPID");
					AnyError = 1;
				}
				pr_default.close(27);
				/* Using cursor BC001330 */
				pr_default.execute(28, new Object[] {A1RepId, A493UserMemAppRoleAppId});
				if ( (pr_default.getStatus(28) == 101) )
				{
					GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "User User Application Role - Application", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "USERMEMAPPROLEAPPID");
					AnyError = 1;
				}
				pr_default.close(28);
				/* Using cursor BC001316 */
				pr_default.execute(14, new Object[] {A1RepId, A494UserMemAppRoleRoleId});
				if ( (pr_default.getStatus(14) == 101) )
				{
					GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "User Application Role", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "USERMEMAPPROLEROLEID");
					AnyError = 1;
				}
				A1057UserMemAppRoleRoleGUID = BC001316_A1057UserMemAppRoleRoleGUID[0];
				A1058UserMemAppRoleRoleExtId = BC001316_A1058UserMemAppRoleRoleExtId[0];
				n1058UserMemAppRoleRoleExtId = BC001316_n1058UserMemAppRoleRoleExtId[0];
				A1059UserMemAppRoleRoleName = BC001316_A1059UserMemAppRoleRoleName[0];
				n1059UserMemAppRoleRoleName = BC001316_n1059UserMemAppRoleRoleName[0];
				A1060UserMemAppRoleRoleDsc = BC001316_A1060UserMemAppRoleRoleDsc[0];
				n1060UserMemAppRoleRoleDsc = BC001316_n1060UserMemAppRoleRoleDsc[0];
				A1061UserMemAppRoleRoleSecPolId = BC001316_A1061UserMemAppRoleRoleSecPolId[0];
				n1061UserMemAppRoleRoleSecPolId = BC001316_n1061UserMemAppRoleRoleSecPolId[0];
				pr_default.close(14);
			}
			else
			{
				Gx_mode = "UPD";
				Z286UserGUID = A286UserGUID;
				Z1RepId = A1RepId;
				Z493UserMemAppRoleAppId = A493UserMemAppRoleAppId;
				Z494UserMemAppRoleRoleId = A494UserMemAppRoleRoleId;
			}
			ZM13147( -7) ;
			OnLoadActions13147( ) ;
			AddRow13147( ) ;
			bcUserMemAppRole.gxTpr_Rest.ClearCollection();
			if ( RcdFound147 == 1 )
			{
				ScanKeyStart13179( ) ;
				nGXsfl_179_idx = 1;
				while ( RcdFound179 != 0 )
				{
					Z286UserGUID = A286UserGUID;
					Z1RepId = A1RepId;
					Z493UserMemAppRoleAppId = A493UserMemAppRoleAppId;
					Z494UserMemAppRoleRoleId = A494UserMemAppRoleRoleId;
					Z1001UserMemAppRoleRestToken = A1001UserMemAppRoleRestToken;
					ZM13179( -11) ;
					OnLoadActions13179( ) ;
					nRcdExists_179 = 1;
					nIsMod_179 = 0;
					AddRow13179( ) ;
					nGXsfl_179_idx = nGXsfl_179_idx+1;
					ScanKeyNext13179( ) ;
				}
				ScanKeyEnd13179( ) ;
			}
			bcUserMemAppRole.gxTpr_Prop.ClearCollection();
			if ( RcdFound147 == 1 )
			{
				ScanKeyStart13186( ) ;
				nGXsfl_186_idx = 1;
				while ( RcdFound186 != 0 )
				{
					Z286UserGUID = A286UserGUID;
					Z1RepId = A1RepId;
					Z493UserMemAppRoleAppId = A493UserMemAppRoleAppId;
					Z494UserMemAppRoleRoleId = A494UserMemAppRoleRoleId;
					Z1072UserMemAppRolePropId = A1072UserMemAppRolePropId;
					Z1073UserMemAppRolePropToken = A1073UserMemAppRolePropToken;
					ZM13186( -12) ;
					OnLoadActions13186( ) ;
					nRcdExists_186 = 1;
					nIsMod_186 = 0;
					AddRow13186( ) ;
					nGXsfl_186_idx = nGXsfl_186_idx+1;
					ScanKeyNext13186( ) ;
				}
				ScanKeyEnd13186( ) ;
			}
			ScanKeyEnd13147( ) ;
			if ( RcdFound147 == 0 )
			{
				GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Chooses the write from the mode and the key lookup. Insert mode inserts. For an existing
		/// row, a key different from the Z snapshot is rejected and restored, delete mode deletes,
		/// and anything else updates. For a missing row, delete is an error. A changed key then
		/// inserts unless the mode is "UPD". An unchanged key inserts unless the mode is "UPD",
		/// which reports the row as deleted.
		/// </summary>
		protected void SaveImpl( )
		{
			// The lookup uses the key from the SDT, so existence is judged against the database,
			// not the SDT's mode.
			GetKey13147( ) ;
			if ( IsIns( ) )
			{
				/* Insert record */
				Insert13147( ) ;
			}
			else
			{
				if ( RcdFound147 == 1 )
				{
					// A loaded record whose key was edited in the SDT is not re-keyed: the
					// original key is restored and GXM_getbeforeupd is reported.
					if ( ( StringUtil.StrCmp(A286UserGUID, Z286UserGUID) != 0 ) || ( A1RepId != Z1RepId ) || ( A493UserMemAppRoleAppId != Z493UserMemAppRoleAppId ) || ( A494UserMemAppRoleRoleId != Z494UserMemAppRoleRoleId ) )
					{
						A286UserGUID = Z286UserGUID;
						A1RepId = Z1RepId;
						A493UserMemAppRoleAppId = Z493UserMemAppRoleAppId;
						A494UserMemAppRoleRoleId = Z494UserMemAppRoleRoleId;
						GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
						AnyError = 1;
					}
					else if ( IsDlt( ) )
					{
						// The delete calls AfterTrn itself. The second AfterTrn at the end then
						// finds trnEnded reset to 0 and only clears the message text.
						delete( ) ;
						AfterTrn( ) ;
					}
					else
					{
						/* Update record */
						Gx_mode = "UPD";
						Update13147( ) ;
					}
				}
				else
				{
					if ( IsDlt( ) )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
						AnyError = 1;
					}
					else
					{
						if ( ( StringUtil.StrCmp(A286UserGUID, Z286UserGUID) != 0 ) || ( A1RepId != Z1RepId ) || ( A493UserMemAppRoleAppId != Z493UserMemAppRoleAppId ) || ( A494UserMemAppRoleRoleId != Z494UserMemAppRoleRoleId ) )
						{
							if ( IsUpd( ) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
								AnyError = 1;
							}
							else
							{
								/* Insert record */
								Gx_mode = "INS";
								Insert13147( ) ;
							}
						}
						else
						{
							// Example: an SDT in "UPD" mode whose unchanged key no longer exists
							// in the table gets GXM_recdeleted instead of being silently inserted
							// again.
							if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
								AnyError = 1;
							}
							else
							{
								/* Insert record */
								Gx_mode = "INS";
								Insert13147( ) ;
							}
						}
					}
				}
			}
			AfterTrn( ) ;
		}

		/// <summary>
		/// Saves the bound SDT in whatever mode it carries and copies the outcome, including any
		/// new mode set by AfterTrn, back into the SDT. Errors are read afterwards through Errors
		/// and GetMessages.
		/// </summary>
		public void Save( )
		{
			/* Save Record */
			/* Save parent mode. */
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			RowToVars147( bcUserMemAppRole, 1) ;
			SaveImpl( ) ;
			VarsToRow147( bcUserMemAppRole) ;
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Forces insert mode whatever the SDT says and returns true only when no error was raised.
		/// A duplicate key therefore fails instead of turning into an update.
		/// </summary>
		public bool Insert( )
		{
			/* Insert Record */
			/* Save parent mode. */
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			RowToVars147( bcUserMemAppRole, 1) ;
			/* Restore mode forced in SaveImpl. */
			Gx_mode = "INS";
			Insert13147( ) ;
			AfterTrn( ) ;
			VarsToRow147( bcUserMemAppRole) ;
			context.GX_msglist = BackMsgLst;
			return (AnyError==0) ;
		}

		/// <summary>
		/// In "UPD" mode it runs SaveImpl. In any other mode it loads a second component by the
		/// current key, applies only the SDT's changed fields with UpdateDirties, saves that, and
		/// copies the result into the bound SDT. Its messages, error count and mode are adopted.
		/// The bound SDT is copied only when the load succeeded, so a failed load leaves it
		/// untouched.
		/// </summary>
		protected void UpdateImpl( )
		{
			if ( IsUpd( ) )
			{
				SaveImpl( ) ;
				VarsToRow147( bcUserMemAppRole) ;
			}
			else
			{
				SdtUserMemAppRole auxBC = new SdtUserMemAppRole(context) ;
				IGxSilentTrn auxTrn = auxBC.getTransaction();
				auxBC.Load(A286UserGUID, A1RepId, A493UserMemAppRoleAppId, A494UserMemAppRoleRoleId);
				if ( auxTrn.Errors() == 0 )
				{
					auxBC.UpdateDirties(bcUserMemAppRole);
					auxBC.Save();
					bcUserMemAppRole.Copy(auxBC);
				}
				// LclMsgLst is replaced by the helper's list, so GetMessages afterwards returns
				// the helper's messages, including those from its load.
				LclMsgLst = auxTrn.GetMessages();
				AnyError = (short)(auxTrn.Errors());
				context.GX_msglist = LclMsgLst;
				if ( auxTrn.Errors() == 0 )
				{
					Gx_mode = auxTrn.GetMode();
					AfterTrn( ) ;
				}
			}
		}

		/// <summary>
		/// Runs UpdateImpl on the SDT and returns true when no error was raised; the return value
		/// is the only success signal the caller gets here.
		/// </summary>
		public bool Update( )
		{
			/* Update Record */
			/* Save parent mode. */
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			RowToVars147( bcUserMemAppRole, 1) ;
			UpdateImpl( ) ;
			context.GX_msglist = BackMsgLst;
			return (AnyError==0) ;
		}

		/// <summary>
		/// Tries an insert first. If it fails and the first message's value is DuplicatePrimaryKey,
		/// as Insert13147 adds on status 1, the messages are cleared and UpdateImpl runs. The mode
		/// is still "INS" at that point, so UpdateImpl takes its load-and-apply-dirty-fields
		/// branch. Any other failure keeps the insert's messages.
		/// </summary>
		public bool InsertOrUpdate( )
		{
			/* Insert/Update Record */
			/* Save parent mode. */
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			RowToVars147( bcUserMemAppRole, 1) ;
			/* Restore mode forced in SaveImpl. */
			Gx_mode = "INS";
			Insert13147( ) ;
			if ( AnyError == 1 )
			{
				if ( StringUtil.StrCmp(context.GX_msglist.getItemValue(1), "DuplicatePrimaryKey") == 0 )
				{
					AnyError = 0;
					context.GX_msglist.removeAllItems();
					UpdateImpl( ) ;
				}
				else
				{
					VarsToRow147( bcUserMemAppRole) ;
				}
			}
			else
			{
				AfterTrn( ) ;
				VarsToRow147( bcUserMemAppRole) ;
			}
			context.GX_msglist = BackMsgLst;
			return (AnyError==0) ;
		}

		/// <summary>
		/// Runs the same mode and key decisions as SaveImpl but calls only the check methods.
		/// RollbackDataStores then undoes any database work done during the checks, and the SDT
		/// receives the resulting mode and fields.
		/// </summary>
		public void Check( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			RowToVars147( bcUserMemAppRole, 0) ;
			GetKey13147( ) ;
			if ( RcdFound147 == 1 )
			{
				if ( IsIns( ) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
					AnyError = 1;
				}
				else if ( ( StringUtil.StrCmp(A286UserGUID, Z286UserGUID) != 0 ) || ( A1RepId != Z1RepId ) || ( A493UserMemAppRoleAppId != Z493UserMemAppRoleAppId ) || ( A494UserMemAppRoleRoleId != Z494UserMemAppRoleRoleId ) )
				{
					A286UserGUID = Z286UserGUID;
					A1RepId = Z1RepId;
					A493UserMemAppRoleAppId = Z493UserMemAppRoleAppId;
					A494UserMemAppRoleRoleId = Z494UserMemAppRoleRoleId;
					GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
					AnyError = 1;
				}
				else if ( IsDlt( ) )
				{
					delete_Check( ) ;
				}
				else
				{
					Gx_mode = "UPD";
					update_Check( ) ;
				}
			}
			else
			{
				if ( ( StringUtil.StrCmp(A286UserGUID, Z286UserGUID) != 0 ) || ( A1RepId != Z1RepId ) || ( A493UserMemAppRoleAppId != Z493UserMemAppRoleAppId ) || ( A494UserMemAppRoleRoleId != Z494UserMemAppRoleRoleId ) )
				{
					Gx_mode = "INS";
					insert_Check( ) ;
				}
				else
				{
					if ( IsUpd( ) )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
						AnyError = 1;
					}
					else
					{
						Gx_mode = "INS";
						insert_Check( ) ;
					}
				}
			}
			// The rollback runs whether the checks passed or failed, so Check never leaves
			// committed or pending changes behind.
			context.RollbackDataStores("usermemapprole_bc",pr_default);
			VarsToRow147( bcUserMemAppRole) ;
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Reduces AnyError to 0 or 1 for callers.
		/// </summary>
		public int Errors( )
		{
			if ( AnyError == 0 )
			{
				return 0 ;
			}
			return 1 ;
		}

		/// <summary>
		/// Returns the list that the last operation filled; UpdateImpl may have replaced it with
		/// the helper's list.
		/// </summary>
		public GeneXus.Application.msglist GetMessages( )
		{
			return LclMsgLst ;
		}

		/// <summary>
		/// Reads the mode from the SDT, so the class field is overwritten by whatever the caller
		/// set on the object.
		/// </summary>
		public String GetMode( )
		{
			Gx_mode = bcUserMemAppRole.gxTpr_Mode;
			return Gx_mode ;
		}

		/// <summary>
		/// Sets the mode on both the class and the SDT, so the two never disagree after this call.
		/// </summary>
		public void SetMode( String lMode )
		{
			Gx_mode = lMode;
			bcUserMemAppRole.gxTpr_Mode = Gx_mode;
		}

		/// <summary>
		/// Binds a new SDT when it differs from the current one, and gives it "INS" when its mode
		/// is empty. With sdtToBc 1 the class's current fields are written into the SDT; otherwise
		/// the SDT's values are loaded into the fields. Any GxSilentTrnSdt that is not an
		/// SdtUserMemAppRole makes the cast throw InvalidCastException. Passing the already bound
		/// object only fills an empty mode.
		/// </summary>
		public void SetSDT( GeneXus.Utils.GxSilentTrnSdt sdt ,
		                    short sdtToBc )
		{
			if ( sdt != bcUserMemAppRole )
			{
				bcUserMemAppRole = (SdtUserMemAppRole)(sdt);
				if ( StringUtil.StrCmp(bcUserMemAppRole.gxTpr_Mode, "") == 0 )
				{
					bcUserMemAppRole.gxTpr_Mode = "INS";
				}
				if ( sdtToBc == 1 )
				{
					VarsToRow147( bcUserMemAppRole) ;
				}
				else
				{
					RowToVars147( bcUserMemAppRole, 1) ;
				}
			}
			else
			{
				if ( StringUtil.StrCmp(bcUserMemAppRole.gxTpr_Mode, "") == 0 )
				{
					bcUserMemAppRole.gxTpr_Mode = "INS";
				}
			}
		}

		/// <summary>
		/// Reloads the working fields from the bound SDT with audit values included, for callers
		/// that changed the SDT directly.
		/// </summary>
		public void ReloadFromSDT( )
		{
			RowToVars147( bcUserMemAppRole, 1) ;
		}

		public void ForceCommitOnExit( )
		{
		}

		/// <summary>
		/// Exposes the bound SDT object itself, so changes made through this property are what the
		/// next Save reads.
		/// </summary>
		public SdtUserMemAppRole UserMemAppRole_BC
		{
			get {
				return bcUserMemAppRole ;
			}

		}

		/// <summary>
		/// Creates objects and runs initialize. That call creates the data-store providers every
		/// cursor method relies on.
		/// </summary>
		public override void webExecute( )
		{
			createObjects();
			initialize();
		}

		public bool isMasterPage( )
		{
			return false;
		}

		protected override void createObjects( )
		{
		}

		protected void Process( )
		{
		}

		/// <summary>
		/// Closes the cursors, and the connections only when this instance built its own context.
		/// </summary>
		public override void cleanup( )
		{
			CloseCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
		}

		/// <summary>
		/// Closes cursors 1, 3, 5, 27, 14 and 28, the lookups that loading and foreign-key checks
		/// use.
		/// </summary>
		protected override void CloseCursors()
		{
			pr_default.close(1);
			pr_default.close(3);
			pr_default.close(5);
			pr_default.close(27);
			pr_default.close(14);
			pr_default.close(28);
		}

		/// <summary>
		/// Resets every working field, snapshot and mode. It allocates a one-element result array
		/// for each column a cursor returns and registers them with pr_default, then runs the Start
		/// event and standaloneNotModal. Methods read each result at index [0], so every fetch
		/// delivers one row at a time.
		/// </summary>
		public override void initialize( )
		{
			Gx_mode = "";
			endTrnMsgTxt = "";
			endTrnMsgCod = "";
			Z286UserGUID = "";
			A286UserGUID = "";
			sMode147 = "";
			Z948UserMemAppRoleCreDate = DateTime.MinValue;
			A948UserMemAppRoleCreDate = DateTime.MinValue;
			Z949UserMemAppRoleCreUser = "";
			A949UserMemAppRoleCreUser = "";
			Z950UserMemAppRoleUpdDate = DateTime.MinValue;
			A950UserMemAppRoleUpdDate = DateTime.MinValue;
			Z951UserMemAppRoleUpdUser = "";
			A951UserMemAppRoleUpdUser = "";
			Z1057UserMemAppRoleRoleGUID = "";
			A1057UserMemAppRoleRoleGUID = "";
			Z1058UserMemAppRoleRoleExtId = "";
			A1058UserMemAppRoleRoleExtId = "";
			Z1059UserMemAppRoleRoleName = "";
			A1059UserMemAppRoleRoleName = "";
			Z1060UserMemAppRoleRoleDsc = "";
			A1060UserMemAppRoleRoleDsc = "";
			AV15Now = DateTime.MinValue;
			AV16UserGUIDLoged = "";
			// Each array is filled by the data-store provider when its cursor executes or
			// advances, which is why the load methods copy element 0 straight after a status
			// check.
			BC001311_A1057UserMemAppRoleRoleGUID = new string[] {""} ;
			BC001311_A1058UserMemAppRoleRoleExtId = new string[] {""} ;
			BC001311_n1058UserMemAppRoleRoleExtId = new bool[] {false} ;
			BC001311_A1059UserMemAppRoleRoleName = new string[] {""} ;
			BC001311_n1059UserMemAppRoleRoleName = new bool[] {false} ;
			BC001311_A1060UserMemAppRoleRoleDsc = new string[] {""} ;
			BC001311_n1060UserMemAppRoleRoleDsc = new bool[] {false} ;
			BC001311_A948UserMemAppRoleCreDate = new DateTime[] {DateTime.MinValue} ;
			BC001311_n948UserMemAppRoleCreDate = new bool[] {false} ;
			BC001311_A949UserMemAppRoleCreUser = new string[] {""} ;
			BC001311_n949UserMemAppRoleCreUser = new bool[] {false} ;
			BC001311_A950UserMemAppRoleUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC001311_n950UserMemAppRoleUpdDate = new bool[] {false} ;
			BC001311_A951UserMemAppRoleUpdUser = new string[] {""} ;
			BC001311_n951UserMemAppRoleUpdUser = new bool[] {false} ;
			BC001311_A286UserGUID = new string[] {""} ;
			BC001311_A1RepId = new int[1] ;
			BC001311_A494UserMemAppRoleRoleId = new long[1] ;
			BC001311_A493UserMemAppRoleAppId = new long[1] ;
			BC001311_A1061UserMemAppRoleRoleSecPolId = new int[1] ;
			BC001311_n1061UserMemAppRoleRoleSecPolId = new bool[] {false} ;
			BC00138_A286UserGUID = new string[] {""} ;
			BC001310_A1RepId = new int[1] ;
			BC00139_A1057UserMemAppRoleRoleGUID = new string[] {""} ;
			BC00139_A1058UserMemAppRoleRoleExtId = new string[] {""} ;
			BC00139_n1058UserMemAppRoleRoleExtId = new bool[] {false} ;
			BC00139_A1059UserMemAppRoleRoleName = new string[] {""} ;
			BC00139_n1059UserMemAppRoleRoleName = new bool[] {false} ;
			BC00139_A1060UserMemAppRoleRoleDsc = new string[] {""} ;
			BC00139_n1060UserMemAppRoleRoleDsc = new bool[] {false} ;
			BC00139_A1061UserMemAppRoleRoleSecPolId = new int[1] ;
			BC00139_n1061UserMemAppRoleRoleSecPolId = new bool[] {false} ;
			BC001312_A286UserGUID = new string[] {""} ;
			BC001312_A1RepId = new int[1] ;
			BC001312_A493UserMemAppRoleAppId = new long[1] ;
			BC001312_A494UserMemAppRoleRoleId = new long[1] ;
			BC00137_A948UserMemAppRoleCreDate = new DateTime[] {DateTime.MinValue} ;
			BC00137_n948UserMemAppRoleCreDate = new bool[] {false} ;
			BC00137_A949UserMemAppRoleCreUser = new string[] {""} ;
			BC00137_n949UserMemAppRoleCreUser = new bool[] {false} ;
			BC00137_A950UserMemAppRoleUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC00137_n950UserMemAppRoleUpdDate = new bool[] {false} ;
			BC00137_A951UserMemAppRoleUpdUser = new string[] {""} ;
			BC00137_n951UserMemAppRoleUpdUser = new bool[] {false} ;
			BC00137_A286UserGUID = new string[] {""} ;
			BC00137_A1RepId = new int[1] ;
			BC00137_A494UserMemAppRoleRoleId = new long[1] ;
			BC00137_A493UserMemAppRoleAppId = new long[1] ;
			BC00136_A948UserMemAppRoleCreDate = new DateTime[] {DateTime.MinValue} ;
			BC00136_n948UserMemAppRoleCreDate = new bool[] {false} ;
			BC00136_A949UserMemAppRoleCreUser = new string[] {""} ;
			BC00136_n949UserMemAppRoleCreUser = new bool[] {false} ;
			BC00136_A950UserMemAppRoleUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC00136_n950UserMemAppRoleUpdDate = new bool[] {false} ;
			BC00136_A951UserMemAppRoleUpdUser = new string[] {""} ;
			BC00136_n951UserMemAppRoleUpdUser = new bool[] {false} ;
			BC00136_A286UserGUID = new string[] {""} ;
			BC00136_A1RepId = new int[1] ;
			BC00136_A494UserMemAppRoleRoleId = new long[1] ;
			BC00136_A493UserMemAppRoleAppId = new long[1] ;
			BC001316_A1057UserMemAppRoleRoleGUID = new string[] {""} ;
			BC001316_A1058UserMemAppRoleRoleExtId = new string[] {""} ;
			BC001316_n1058UserMemAppRoleRoleExtId = new bool[] {false} ;
			BC001316_A1059UserMemAppRoleRoleName = new string[] {""} ;
			BC001316_n1059UserMemAppRoleRoleName = new bool[] {false} ;
			BC001316_A1060UserMemAppRoleRoleDsc = new string[] {""} ;
			BC001316_n1060UserMemAppRoleRoleDsc = new bool[] {false} ;
			BC001316_A1061UserMemAppRoleRoleSecPolId = new int[1] ;
			BC001316_n1061UserMemAppRoleRoleSecPolId = new bool[] {false} ;
			BC001317_A1057UserMemAppRoleRoleGUID = new string[] {""} ;
			BC001317_A1058UserMemAppRoleRoleExtId = new string[] {""} ;
			BC001317_n1058UserMemAppRoleRoleExtId = new bool[] {false} ;
			BC001317_A1059UserMemAppRoleRoleName = new string[] {""} ;
			BC001317_n1059UserMemAppRoleRoleName = new bool[] {false} ;
			BC001317_A1060UserMemAppRoleRoleDsc = new string[] {""} ;
			BC001317_n1060UserMemAppRoleRoleDsc = new bool[] {false} ;
			BC001317_A948UserMemAppRoleCreDate = new DateTime[] {DateTime.MinValue} ;
			BC001317_n948UserMemAppRoleCreDate = new bool[] {false} ;
			BC001317_A949UserMemAppRoleCreUser = new string[] {""} ;
			BC001317_n949UserMemAppRoleCreUser = new bool[] {false} ;
			BC001317_A950UserMemAppRoleUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC001317_n950UserMemAppRoleUpdDate = new bool[] {false} ;
			BC001317_A951UserMemAppRoleUpdUser = new string[] {""} ;
			BC001317_n951UserMemAppRoleUpdUser = new bool[] {false} ;
			BC001317_A286UserGUID = new string[] {""} ;
			BC001317_A1RepId = new int[1] ;
			BC001317_A494UserMemAppRoleRoleId = new long[1] ;
			BC001317_A493UserMemAppRoleAppId = new long[1] ;
			BC001317_A1061UserMemAppRoleRoleSecPolId = new int[1] ;
			BC001317_n1061UserMemAppRoleRoleSecPolId = new bool[] {false} ;
			Z1001UserMemAppRoleRestToken = "";
			A1001UserMemAppRoleRestToken = "";
			BC001318_A286UserGUID = new string[] {""} ;
			BC001318_A493UserMemAppRoleAppId = new long[1] ;
			BC001318_A494UserMemAppRoleRoleId = new long[1] ;
			BC001318_A1001UserMemAppRoleRestToken = new string[] {""} ;
			BC001318_A1RepId = new int[1] ;
			BC001319_A286UserGUID = new string[] {""} ;
			BC001319_A1RepId = new int[1] ;
			BC001319_A493UserMemAppRoleAppId = new long[1] ;
			BC001319_A494UserMemAppRoleRoleId = new long[1] ;
			BC001319_A1001UserMemAppRoleRestToken = new string[] {""} ;
			BC00135_A286UserGUID = new string[] {""} ;
			BC00135_A493UserMemAppRoleAppId = new long[1] ;
			BC00135_A494UserMemAppRoleRoleId = new long[1] ;
			BC00135_A1001UserMemAppRoleRestToken = new string[] {""} ;
			BC00135_A1RepId = new int[1] ;
			sMode179 = "";
			BC00134_A286UserGUID = new string[] {""} ;
			BC00134_A493UserMemAppRoleAppId = new long[1] ;
			BC00134_A494UserMemAppRoleRoleId = new long[1] ;
			BC00134_A1001UserMemAppRoleRestToken = new string[] {""} ;
			BC00134_A1RepId = new int[1] ;
			BC001322_A286UserGUID = new string[] {""} ;
			BC001322_A493UserMemAppRoleAppId = new long[1] ;
			BC001322_A494UserMemAppRoleRoleId = new long[1] ;
			BC001322_A1001UserMemAppRoleRestToken = new string[] {""} ;
			BC001322_A1RepId = new int[1] ;
			Z1074UserMemAppRolePropValue = "";
			A1074UserMemAppRolePropValue = "";
			Z1072UserMemAppRolePropId = "";
			A1072UserMemAppRolePropId = "";
			Z1073UserMemAppRolePropToken = "";
			A1073UserMemAppRolePropToken = "";
			BC001323_A286UserGUID = new string[] {""} ;
			BC001323_A493UserMemAppRoleAppId = new long[1] ;
			BC001323_A494UserMemAppRoleRoleId = new long[1] ;
			BC001323_A1072UserMemAppRolePropId = new string[] {""} ;
			BC001323_A1073UserMemAppRolePropToken = new string[] {""} ;
			BC001323_A1074UserMemAppRolePropValue = new string[] {""} ;
			BC001323_A1RepId = new int[1] ;
			BC001324_A286UserGUID = new string[] {""} ;
			BC001324_A1RepId = new int[1] ;
			BC001324_A493UserMemAppRoleAppId = new long[1] ;
			BC001324_A494UserMemAppRoleRoleId = new long[1] ;
			BC001324_A1072UserMemAppRolePropId = new string[] {""} ;
			BC001324_A1073UserMemAppRolePropToken = new string[] {""} ;
			BC00133_A286UserGUID = new string[] {""} ;
			BC00133_A493UserMemAppRoleAppId = new long[1] ;
			BC00133_A494UserMemAppRoleRoleId = new long[1] ;
			BC00133_A1072UserMemAppRolePropId = new string[] {""} ;
			BC00133_A1073UserMemAppRolePropToken = new string[] {""} ;
			BC00133_A1074UserMemAppRolePropValue = new string[] {""} ;
			BC00133_A1RepId = new int[1] ;
			sMode186 = "";
			BC00132_A286UserGUID = new string[] {""} ;
			BC00132_A493UserMemAppRoleAppId = new long[1] ;
			BC00132_A494UserMemAppRoleRoleId = new long[1] ;
			BC00132_A1072UserMemAppRolePropId = new string[] {""} ;
			BC00132_A1073UserMemAppRolePropToken = new string[] {""} ;
			BC00132_A1074UserMemAppRolePropValue = new string[] {""} ;
			BC00132_A1RepId = new int[1] ;
			BC001328_A286UserGUID = new string[] {""} ;
			BC001328_A493UserMemAppRoleAppId = new long[1] ;
			BC001328_A494UserMemAppRoleRoleId = new long[1] ;
			BC001328_A1072UserMemAppRolePropId = new string[] {""} ;
			BC001328_A1073UserMemAppRolePropToken = new string[] {""} ;
			BC001328_A1074UserMemAppRolePropValue = new string[] {""} ;
			BC001328_A1RepId = new int[1] ;
			i949UserMemAppRoleCreUser = "";
			i948UserMemAppRoleCreDate = DateTime.MinValue;
			BackMsgLst = new GeneXus.Application.msglist();
			LclMsgLst = new GeneXus.Application.msglist();
			BC001329_A286UserGUID = new string[] {""} ;
			BC001330_A1RepId = new int[1] ;
			// The GAM provider registers no cursors; every read and write in this class goes
			// through pr_default.
			pr_gam = new DataStoreProvider(context, new usermemapprole_bc__gam(),
				new Object[][] {
				}
			);
			// Entry n of this array is the result buffer list of cursor n: entry 9 holds the
			// BC001311 arrays that Load13147 reads after execute(9). The empty entries 11, 12, 13,
			// 18, 19, 23, 24 and 25 belong to the insert, update and delete cursors, which return
			// no rows.
			pr_default = new DataStoreProvider(context, new usermemapprole_bc__default(),
				new Object[][] {
					new Object[] {
					BC00132_A286UserGUID, BC00132_A493UserMemAppRoleAppId, BC00132_A494UserMemAppRoleRoleId, BC00132_A1072UserMemAppRolePropId, BC00132_A1073UserMemAppRolePropToken, BC00132_A1074UserMemAppRolePropValue, BC00132_A1RepId
					}
					, new Object[] {
					BC00133_A286UserGUID, BC00133_A493UserMemAppRoleAppId, BC00133_A494UserMemAppRoleRoleId, BC00133_A1072UserMemAppRolePropId, BC00133_A1073UserMemAppRolePropToken, BC00133_A1074UserMemAppRolePropValue, BC00133_A1RepId
					}
					, new Object[] {
					BC00134_A286UserGUID, BC00134_A493UserMemAppRoleAppId, BC00134_A494UserMemAppRoleRoleId, BC00134_A1001UserMemAppRoleRestToken, BC00134_A1RepId
					}
					, new Object[] {
					BC00135_A286UserGUID, BC00135_A493UserMemAppRoleAppId, BC00135_A494UserMemAppRoleRoleId, BC00135_A1001UserMemAppRoleRestToken, BC00135_A1RepId
					}
					, new Object[] {
					BC00136_A948UserMemAppRoleCreDate, BC00136_n948UserMemAppRoleCreDate, BC00136_A949UserMemAppRoleCreUser, BC00136_n949UserMemAppRoleCreUser, BC00136_A950UserMemAppRoleUpdDate, BC00136_n950UserMemAppRoleUpdDate, BC00136_A951UserMemAppRoleUpdUser, BC00136_n951UserMemAppRoleUpdUser, BC00136_A286UserGUID, BC00136_A1RepId,
					BC00136_A494UserMemAppRoleRoleId, BC00136_A493UserMemAppRoleAppId
					}
					, new Object[] {
					BC00137_A948UserMemAppRoleCreDate, BC00137_n948UserMemAppRoleCreDate, BC00137_A949UserMemAppRoleCreUser, BC00137_n949UserMemAppRoleCreUser, BC00137_A950UserMemAppRoleUpdDate, BC00137_n950UserMemAppRoleUpdDate, BC00137_A951UserMemAppRoleUpdUser, BC00137_n951UserMemAppRoleUpdUser, BC00137_A286UserGUID, BC00137_A1RepId,
					BC00137_A494UserMemAppRoleRoleId, BC00137_A493UserMemAppRoleAppId
					}
					, new Object[] {
					BC00138_A286UserGUID
					}
					, new Object[] {
					BC00139_A1057UserMemAppRoleRoleGUID, BC00139_A1058UserMemAppRoleRoleExtId, BC00139_n1058UserMemAppRoleRoleExtId, BC00139_A1059UserMemAppRoleRoleName, BC00139_n1059UserMemAppRoleRoleName, BC00139_A1060UserMemAppRoleRoleDsc, BC00139_n1060UserMemAppRoleRoleDsc, BC00139_A1061UserMemAppRoleRoleSecPolId, BC00139_n1061UserMemAppRoleRoleSecPolId
					}
					, new Object[] {
					BC001310_A1RepId
					}
					, new Object[] {
					BC001311_A1057UserMemAppRoleRoleGUID, BC001311_A1058UserMemAppRoleRoleExtId, BC001311_n1058UserMemAppRoleRoleExtId, BC001311_A1059UserMemAppRoleRoleName, BC001311_n1059UserMemAppRoleRoleName, BC001311_A1060UserMemAppRoleRoleDsc, BC001311_n1060UserMemAppRoleRoleDsc, BC001311_A948UserMemAppRoleCreDate, BC001311_n948UserMemAppRoleCreDate, BC001311_A949UserMemAppRoleCreUser,
					BC001311_n949UserMemAppRoleCreUser, BC001311_A950UserMemAppRoleUpdDate, BC001311_n950UserMemAppRoleUpdDate, BC001311_A951UserMemAppRoleUpdUser, BC001311_n951UserMemAppRoleUpdUser, BC001311_A286UserGUID, BC001311_A1RepId, BC001311_A494UserMemAppRoleRoleId, BC001311_A493UserMemAppRoleAppId, BC001311_A1061UserMemAppRoleRoleSecPolId,
					BC001311_n1061UserMemAppRoleRoleSecPolId
					}
					, new Object[] {
					BC001312_A286UserGUID, BC001312_A1RepId, BC001312_A493UserMemAppRoleAppId, BC001312_A494UserMemAppRoleRoleId
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					BC001316_A1057UserMemAppRoleRoleGUID, BC001316_A1058UserMemAppRoleRoleExtId, BC001316_n1058UserMemAppRoleRoleExtId, BC001316_A1059UserMemAppRoleRoleName, BC001316_n1059UserMemAppRoleRoleName, BC001316_A1060UserMemAppRoleRoleDsc, BC001316_n1060UserMemAppRoleRoleDsc, BC001316_A1061UserMemAppRoleRoleSecPolId, BC001316_n1061UserMemAppRoleRoleSecPolId
					}
					, new Object[] {
					BC001317_A1057UserMemAppRoleRoleGUID, BC001317_A1058UserMemAppRoleRoleExtId, BC001317_n1058UserMemAppRoleRoleExtId, BC001317_A1059UserMemAppRoleRoleName, BC001317_n1059UserMemAppRoleRoleName, BC001317_A1060UserMemAppRoleRoleDsc, BC001317_n1060UserMemAppRoleRoleDsc, BC001317_A948UserMemAppRoleCreDate, BC001317_n948UserMemAppRoleCreDate, BC001317_A949UserMemAppRoleCreUser,
					BC001317_n949UserMemAppRoleCreUser, BC001317_A950UserMemAppRoleUpdDate, BC001317_n950UserMemAppRoleUpdDate, BC001317_A951UserMemAppRoleUpdUser, BC001317_n951UserMemAppRoleUpdUser, BC001317_A286UserGUID, BC001317_A1RepId, BC001317_A494UserMemAppRoleRoleId, BC001317_A493UserMemAppRoleAppId, BC001317_A1061UserMemAppRoleRoleSecPolId,
					BC001317_n1061UserMemAppRoleRoleSecPolId
					}
					, new Object[] {
					BC001318_A286UserGUID, BC001318_A493UserMemAppRoleAppId, BC001318_A494UserMemAppRoleRoleId, BC001318_A1001UserMemAppRoleRestToken, BC001318_A1RepId
					}
					, new Object[] {
					BC001319_A286UserGUID, BC001319_A1RepId, BC001319_A493UserMemAppRoleAppId, BC001319_A494UserMemAppRoleRoleId, BC001319_A1001UserMemAppRoleRestToken
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					BC001322_A286UserGUID, BC001322_A493UserMemAppRoleAppId, BC001322_A494UserMemAppRoleRoleId, BC001322_A1001UserMemAppRoleRestToken, BC001322_A1RepId
					}
					, new Object[] {
					BC001323_A286UserGUID, BC001323_A493UserMemAppRoleAppId, BC001323_A494UserMemAppRoleRoleId, BC001323_A1072UserMemAppRolePropId, BC001323_A1073UserMemAppRolePropToken, BC001323_A1074UserMemAppRolePropValue, BC001323_A1RepId
					}
					, new Object[] {
					BC001324_A286UserGUID, BC001324_A1RepId, BC001324_A493UserMemAppRoleAppId, BC001324_A494UserMemAppRoleRoleId, BC001324_A1072UserMemAppRolePropId, BC001324_A1073UserMemAppRolePropToken
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					BC001328_A286UserGUID, BC001328_A493UserMemAppRoleAppId, BC001328_A494UserMemAppRoleRoleId, BC001328_A1072UserMemAppRolePropId, BC001328_A1073UserMemAppRolePropToken, BC001328_A1074UserMemAppRolePropValue, BC001328_A1RepId
					}
					, new Object[] {
					BC001329_A286UserGUID
					}
					, new Object[] {
					BC001330_A1RepId
					}
				}
			);
			// Resets the creation date and user, with their snapshots and initial copies, to
			// MinValue and empty. standaloneModal's insert defaults then treat both as unset.
			Z948UserMemAppRoleCreDate = DateTime.MinValue;
			n948UserMemAppRoleCreDate = false;
			A948UserMemAppRoleCreDate = DateTime.MinValue;
			n948UserMemAppRoleCreDate = false;
			i948UserMemAppRoleCreDate = DateTime.MinValue;
			n948UserMemAppRoleCreDate = false;
			Z949UserMemAppRoleCreUser = "";
			n949UserMemAppRoleCreUser = false;
			A949UserMemAppRoleCreUser = "";
			n949UserMemAppRoleCreUser = false;
			i949UserMemAppRoleCreUser = "";
			n949UserMemAppRoleCreUser = false;
			INITTRN( ) ;
			/* Execute Start event if defined. */
			/* Execute user event: Start */
			E12132 ();
			standaloneNotModal( ) ;
		}
		/// <summary>
		/// Explicit interface property over the same context field, so code using IGxSilentTrn can
		/// read or swap the context this instance works with.
		/// </summary>
		IGxContext IGxSilentTrn.context {
			get {
				return context ;
			}
			set {
				context = value ;
			}
		}

		/// <summary>
		/// Set to 1 by any failed step and to 0 at the start of each public operation; nearly every
		/// step checks it before running.
		/// </summary>
		private short AnyError ;
		/// <summary>
		/// The child row's modified flag as read from the SDT. A new row with 0 here is skipped by
		/// the confirm and write passes.
		/// </summary>
		private short nIsMod_186 ;
		/// <summary>
		/// 1 when the last Property lookup or scan found a row, otherwise 0; scans and mode choices
		/// both depend on it.
		/// </summary>
		private short RcdFound186 ;
		private short nIsMod_179 ;
		private short RcdFound179 ;
		/// <summary>
		/// Set to 1 only while the child CheckExtendedTable methods run; the creation defaults in
		/// standaloneModal apply only while it is 0.
		/// </summary>
		private short Gx_BScreen ;
		private short RcdFound147 ;
		/// <summary>
		/// Marks a child row loaded from the database; LoadKey and Load set it per row and the
		/// nested-level writes reset it.
		/// </summary>
		private short nRcdExists_179 ;
		private short nRcdExists_186 ;
		private short Gxremove179 ;
		private short Gxremove186 ;
		/// <summary>
		/// Set to 1 by EndLevel13147 after an error-free parent operation and reset by AfterTrn
		/// once the end message and event have run.
		/// </summary>
		private int trnEnded ;
		/// <summary>
		/// Shared position in each child collection; ReadRow pre-increments it, so 0 means before
		/// the first 1-based item.
		/// </summary>
		private int nGXsfl_186_idx=1 ;
		private int nGXsfl_179_idx=1 ;
		private int Z1RepId ;
		private int A1RepId ;
		private int Z1061UserMemAppRoleRoleSecPolId ;
		private int A1061UserMemAppRoleRoleSecPolId ;
		private long Z493UserMemAppRoleAppId ;
		private long A493UserMemAppRoleAppId ;
		private long Z494UserMemAppRoleRoleId ;
		private long A494UserMemAppRoleRoleId ;
		/// <summary>
		/// Current mode: "INS", "UPD", "DLT", "DSP" or empty. Child and display work overwrite it,
		/// so callers save it in the sMode fields and restore it.
		/// </summary>
		private String Gx_mode ;
		private String endTrnMsgTxt ;
		private String endTrnMsgCod ;
		private String Z286UserGUID ;
		private String A286UserGUID ;
		/// <summary>
		/// Holds the parent mode while child processing or a display reload runs under another
		/// mode.
		/// </summary>
		private String sMode147 ;
		private String Z1057UserMemAppRoleRoleGUID ;
		private String A1057UserMemAppRoleRoleGUID ;
		private String Z1059UserMemAppRoleRoleName ;
		private String A1059UserMemAppRoleRoleName ;
		private String Z1060UserMemAppRoleRoleDsc ;
		private String A1060UserMemAppRoleRoleDsc ;
		/// <summary>
		/// Logged-in user GUID captured by standaloneModal; used as the creation user on insert and
		/// the update user on every save.
		/// </summary>
		private String AV16UserGUIDLoged ;
		private String Z1001UserMemAppRoleRestToken ;
		private String A1001UserMemAppRoleRestToken ;
		private String sMode179 ;
		private String Z1072UserMemAppRolePropId ;
		private String A1072UserMemAppRolePropId ;
		private String Z1073UserMemAppRolePropToken ;
		private String A1073UserMemAppRolePropToken ;
		private String sMode186 ;
		private DateTime Z948UserMemAppRoleCreDate ;
		private DateTime A948UserMemAppRoleCreDate ;
		private DateTime Z950UserMemAppRoleUpdDate ;
		private DateTime A950UserMemAppRoleUpdDate ;
		/// <summary>
		/// Time captured by standaloneModal outside display mode; AfterConfirm13147 writes it as
		/// the update stamp.
		/// </summary>
		private DateTime AV15Now ;
		/// <summary>
		/// Initial creation values that StandaloneModalInsert copies into the working fields.
		/// </summary>
		private DateTime i948UserMemAppRoleCreDate ;
		private bool returnInSub ;
		/// <summary>
		/// Null flags for nullable columns; the write cursors receive each one directly before its
		/// value.
		/// </summary>
		private bool n949UserMemAppRoleCreUser ;
		private bool n948UserMemAppRoleCreDate ;
		private bool n1058UserMemAppRoleRoleExtId ;
		private bool n1059UserMemAppRoleRoleName ;
		private bool n1060UserMemAppRoleRoleDsc ;
		private bool n950UserMemAppRoleUpdDate ;
		private bool n951UserMemAppRoleUpdUser ;
		private bool n1061UserMemAppRoleRoleSecPolId ;
		private String Z949UserMemAppRoleCreUser ;
		private String A949UserMemAppRoleCreUser ;
		private String Z951UserMemAppRoleUpdUser ;
		private String A951UserMemAppRoleUpdUser ;
		private String Z1058UserMemAppRoleRoleExtId ;
		private String A1058UserMemAppRoleRoleExtId ;
		private String Z1074UserMemAppRolePropValue ;
		private String A1074UserMemAppRolePropValue ;
		private String i949UserMemAppRoleCreUser ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		/// <summary>
		/// The SDT every public operation reads from and writes back to; set through SetSDT.
		/// </summary>
		private SdtUserMemAppRole bcUserMemAppRole ;
		private IDataStoreProvider pr_gam ;
		/// <summary>
		/// Provider for every cursor this class runs; created in initialize with the result buffers
		/// listed there.
		/// </summary>
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// One-element buffers bound to cursor results in initialize; the prefix names the cursor
		/// whose rows fill them.
		/// </summary>
		private String[] BC001311_A1057UserMemAppRoleRoleGUID ;
		private String[] BC001311_A1058UserMemAppRoleRoleExtId ;
		private bool[] BC001311_n1058UserMemAppRoleRoleExtId ;
		private String[] BC001311_A1059UserMemAppRoleRoleName ;
		private bool[] BC001311_n1059UserMemAppRoleRoleName ;
		private String[] BC001311_A1060UserMemAppRoleRoleDsc ;
		private bool[] BC001311_n1060UserMemAppRoleRoleDsc ;
		private DateTime[] BC001311_A948UserMemAppRoleCreDate ;
		private bool[] BC001311_n948UserMemAppRoleCreDate ;
		private String[] BC001311_A949UserMemAppRoleCreUser ;
		private bool[] BC001311_n949UserMemAppRoleCreUser ;
		private DateTime[] BC001311_A950UserMemAppRoleUpdDate ;
		private bool[] BC001311_n950UserMemAppRoleUpdDate ;
		private String[] BC001311_A951UserMemAppRoleUpdUser ;
		private bool[] BC001311_n951UserMemAppRoleUpdUser ;
		private String[] BC001311_A286UserGUID ;
		private int[] BC001311_A1RepId ;
		private long[] BC001311_A494UserMemAppRoleRoleId ;
		private long[] BC001311_A493UserMemAppRoleAppId ;
		private int[] BC001311_A1061UserMemAppRoleRoleSecPolId ;
		private bool[] BC001311_n1061UserMemAppRoleRoleSecPolId ;
		private String[] BC00138_A286UserGUID ;
		private int[] BC001310_A1RepId ;
		private String[] BC00139_A1057UserMemAppRoleRoleGUID ;
		private String[] BC00139_A1058UserMemAppRoleRoleExtId ;
		private bool[] BC00139_n1058UserMemAppRoleRoleExtId ;
		private String[] BC00139_A1059UserMemAppRoleRoleName ;
		private bool[] BC00139_n1059UserMemAppRoleRoleName ;
		private String[] BC00139_A1060UserMemAppRoleRoleDsc ;
		private bool[] BC00139_n1060UserMemAppRoleRoleDsc ;
		private int[] BC00139_A1061UserMemAppRoleRoleSecPolId ;
		private bool[] BC00139_n1061UserMemAppRoleRoleSecPolId ;
		private String[] BC001312_A286UserGUID ;
		private int[] BC001312_A1RepId ;
		private long[] BC001312_A493UserMemAppRoleAppId ;
		private long[] BC001312_A494UserMemAppRoleRoleId ;
		private DateTime[] BC00137_A948UserMemAppRoleCreDate ;
		private bool[] BC00137_n948UserMemAppRoleCreDate ;
		private String[] BC00137_A949UserMemAppRoleCreUser ;
		private bool[] BC00137_n949UserMemAppRoleCreUser ;
		private DateTime[] BC00137_A950UserMemAppRoleUpdDate ;
		private bool[] BC00137_n950UserMemAppRoleUpdDate ;
		private String[] BC00137_A951UserMemAppRoleUpdUser ;
		private bool[] BC00137_n951UserMemAppRoleUpdUser ;
		private String[] BC00137_A286UserGUID ;
		private int[] BC00137_A1RepId ;
		private long[] BC00137_A494UserMemAppRoleRoleId ;
		private long[] BC00137_A493UserMemAppRoleAppId ;
		private DateTime[] BC00136_A948UserMemAppRoleCreDate ;
		private bool[] BC00136_n948UserMemAppRoleCreDate ;
		private String[] BC00136_A949UserMemAppRoleCreUser ;
		private bool[] BC00136_n949UserMemAppRoleCreUser ;
		private DateTime[] BC00136_A950UserMemAppRoleUpdDate ;
		private bool[] BC00136_n950UserMemAppRoleUpdDate ;
		private String[] BC00136_A951UserMemAppRoleUpdUser ;
		private bool[] BC00136_n951UserMemAppRoleUpdUser ;
		private String[] BC00136_A286UserGUID ;
		private int[] BC00136_A1RepId ;
		private long[] BC00136_A494UserMemAppRoleRoleId ;
		private long[] BC00136_A493UserMemAppRoleAppId ;
		private String[] BC001316_A1057UserMemAppRoleRoleGUID ;
		private String[] BC001316_A1058UserMemAppRoleRoleExtId ;
		private bool[] BC001316_n1058UserMemAppRoleRoleExtId ;
		private String[] BC001316_A1059UserMemAppRoleRoleName ;
		private bool[] BC001316_n1059UserMemAppRoleRoleName ;
		private String[] BC001316_A1060UserMemAppRoleRoleDsc ;
		private bool[] BC001316_n1060UserMemAppRoleRoleDsc ;
		private int[] BC001316_A1061UserMemAppRoleRoleSecPolId ;
		private bool[] BC001316_n1061UserMemAppRoleRoleSecPolId ;
		private String[] BC001317_A1057UserMemAppRoleRoleGUID ;
		private String[] BC001317_A1058UserMemAppRoleRoleExtId ;
		private bool[] BC001317_n1058UserMemAppRoleRoleExtId ;
		private String[] BC001317_A1059UserMemAppRoleRoleName ;
		private bool[] BC001317_n1059UserMemAppRoleRoleName ;
		private String[] BC001317_A1060UserMemAppRoleRoleDsc ;
		private bool[] BC001317_n1060UserMemAppRoleRoleDsc ;
		private DateTime[] BC001317_A948UserMemAppRoleCreDate ;
		private bool[] BC001317_n948UserMemAppRoleCreDate ;
		private String[] BC001317_A949UserMemAppRoleCreUser ;
		private bool[] BC001317_n949UserMemAppRoleCreUser ;
		private DateTime[] BC001317_A950UserMemAppRoleUpdDate ;
		private bool[] BC001317_n950UserMemAppRoleUpdDate ;
		private String[] BC001317_A951UserMemAppRoleUpdUser ;
		private bool[] BC001317_n951UserMemAppRoleUpdUser ;
		private String[] BC001317_A286UserGUID ;
		private int[] BC001317_A1RepId ;
		private long[] BC001317_A494UserMemAppRoleRoleId ;
		private long[] BC001317_A493UserMemAppRoleAppId ;
		private int[] BC001317_A1061UserMemAppRoleRoleSecPolId ;
		private bool[] BC001317_n1061UserMemAppRoleRoleSecPolId ;
		private String[] BC001318_A286UserGUID ;
		private long[] BC001318_A493UserMemAppRoleAppId ;
		private long[] BC001318_A494UserMemAppRoleRoleId ;
		private String[] BC001318_A1001UserMemAppRoleRestToken ;
		private int[] BC001318_A1RepId ;
		private String[] BC001319_A286UserGUID ;
		private int[] BC001319_A1RepId ;
		private long[] BC001319_A493UserMemAppRoleAppId ;
		private long[] BC001319_A494UserMemAppRoleRoleId ;
		private String[] BC001319_A1001UserMemAppRoleRestToken ;
		private String[] BC00135_A286UserGUID ;
		private long[] BC00135_A493UserMemAppRoleAppId ;
		private long[] BC00135_A494UserMemAppRoleRoleId ;
		private String[] BC00135_A1001UserMemAppRoleRestToken ;
		private int[] BC00135_A1RepId ;
		private String[] BC00134_A286UserGUID ;
		private long[] BC00134_A493UserMemAppRoleAppId ;
		private long[] BC00134_A494UserMemAppRoleRoleId ;
		private String[] BC00134_A1001UserMemAppRoleRestToken ;
		private int[] BC00134_A1RepId ;
		private String[] BC001322_A286UserGUID ;
		private long[] BC001322_A493UserMemAppRoleAppId ;
		private long[] BC001322_A494UserMemAppRoleRoleId ;
		private String[] BC001322_A1001UserMemAppRoleRestToken ;
		private int[] BC001322_A1RepId ;
		private String[] BC001323_A286UserGUID ;
		private long[] BC001323_A493UserMemAppRoleAppId ;
		private long[] BC001323_A494UserMemAppRoleRoleId ;
		private String[] BC001323_A1072UserMemAppRolePropId ;
		private String[] BC001323_A1073UserMemAppRolePropToken ;
		private String[] BC001323_A1074UserMemAppRolePropValue ;
		private int[] BC001323_A1RepId ;
		private String[] BC001324_A286UserGUID ;
		private int[] BC001324_A1RepId ;
		private long[] BC001324_A493UserMemAppRoleAppId ;
		private long[] BC001324_A494UserMemAppRoleRoleId ;
		private String[] BC001324_A1072UserMemAppRolePropId ;
		private String[] BC001324_A1073UserMemAppRolePropToken ;
		private String[] BC00133_A286UserGUID ;
		private long[] BC00133_A493UserMemAppRoleAppId ;
		private long[] BC00133_A494UserMemAppRoleRoleId ;
		private String[] BC00133_A1072UserMemAppRolePropId ;
		private String[] BC00133_A1073UserMemAppRolePropToken ;
		private String[] BC00133_A1074UserMemAppRolePropValue ;
		private int[] BC00133_A1RepId ;
		private String[] BC00132_A286UserGUID ;
		private long[] BC00132_A493UserMemAppRoleAppId ;
		private long[] BC00132_A494UserMemAppRoleRoleId ;
		private String[] BC00132_A1072UserMemAppRolePropId ;
		private String[] BC00132_A1073UserMemAppRolePropToken ;
		private String[] BC00132_A1074UserMemAppRolePropValue ;
		private int[] BC00132_A1RepId ;
		private String[] BC001328_A286UserGUID ;
		private long[] BC001328_A493UserMemAppRoleAppId ;
		private long[] BC001328_A494UserMemAppRoleRoleId ;
		private String[] BC001328_A1072UserMemAppRolePropId ;
		private String[] BC001328_A1073UserMemAppRolePropToken ;
		private String[] BC001328_A1074UserMemAppRolePropValue ;
		private int[] BC001328_A1RepId ;
		/// <summary>
		/// Holds the caller's message list while an operation runs and puts it back on the context
		/// at the end.
		/// </summary>
		private GeneXus.Application.msglist BackMsgLst ;
		/// <summary>
		/// Collects the messages of the current operation; GetMessages returns it and each public
		/// operation empties it first.
		/// </summary>
		private GeneXus.Application.msglist LclMsgLst ;
		private String[] BC001329_A286UserGUID ;
		private int[] BC001330_A1RepId ;
	}

}
