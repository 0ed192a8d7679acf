/*
 * Keeps one country row and its collection of per-language names in step with the database,
 * working through the in-memory object bcCountry. Each public entry point swaps in a local message
 * list and copies bcCountry into working fields: A holds current values, Z holds the snapshot
 * compared for concurrency, and n holds null flags. It then runs country-level steps (suffix
 * 1F149) and per-language steps (suffix 1F150), copies results back, and restores the caller's
 * message list. The mode string Gx_mode picks every branch and is saved and restored around nested
 * work. AnyError gates each step, and all data access goes through pr_default cursors numbered 0
 * to 17.
 */
using System;
using System.Diagnostics;
using System.Web;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Security.API;
using GeneXus.Services;
using GeneXus.Utils;
using Jalnora.Security.API;

namespace GeneXus.Security.API {
	public class country_bc : GXHttpHandler, IGxSilentTrn
	{
		/// <summary>
		/// Standalone construction builds its own context and sets IsMain, so cleanup later closes
		/// that context's connections; an instance built with a caller's context leaves connections
		/// to the caller.
		/// </summary>
		public country_bc( )
		{
			context = new GxContext( ) ;

			DataStoreUtil.LoadDataStores( context );
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");

			IsMain = true ;
			context.SetDefaultTheme("Modern", false);
		}

		public country_bc( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
		}

		protected void INITTRN( )
		{
		}

		/// <summary>
		/// Prepares an insert template. The SDT is read into fields, time and user are captured,
		/// and non-key fields are reset so the creation stamps take those values. The result is
		/// written back with mode INS.
		/// </summary>
		public void GetInsDefault( )
		{
			ReadRow1F149( ) ;
			standaloneNotModal( ) ;
			InitializeNonKey1F149( ) ;
			standaloneModal( ) ;
			AddRow1F149( ) ;
			Gx_mode = "INS";
		}

		/// <summary>
		/// trnEnded is set to 1 only by EndLevel1F149 after an error-free write, so the success
		/// message is posted once. After an insert, the key is copied into Z and the mode becomes
		/// UPD, so a second Save on the same object updates instead of inserting again.
		/// </summary>
		protected void AfterTrn( )
		{
			if ( trnEnded == 1 )
			{
				if ( ! string.IsNullOrEmpty(StringUtil.RTrim( endTrnMsgTxt)) )
				{
					GX_msglist.addItem(endTrnMsgTxt, endTrnMsgCod, 0, "", true);
				}
				trnEnded = 0;
				standaloneNotModal( ) ;
				standaloneModal( ) ;
				if ( IsIns( )  )
				{
					Z510CountryId = A510CountryId;
					SetMode("UPD");
				}
			}
			// Cleared on every call, so a repeated AfterTrn finds trnEnded 0 and posts nothing.
			endTrnMsgTxt = "";
		}

		public override String ToString( )
		{
			return "" ;
		}

		public GeneXus.Utils.GxContentInfo GetContentInfo( )
		{
			return null ;
		}


		public bool Reindex()
		{
			return true ;
		}

		/// <summary>
		/// Validation-only pass used by Check through insert_Check: no rows are written. A delete
		/// runs the referencing-row checks; any other mode runs the extended-table checks. The
		/// language rows are validated only when the country passed, with the parent mode saved
		/// first because the child loop overwrites Gx_mode per row.
		/// </summary>
		protected void CONFIRM_1F0( )
		{
			BeforeValidate1F149( ) ;
			if ( AnyError == 0 )
			{
				if ( IsDlt( ) )
				{
					OnDeleteControls1F149( ) ;
				}
				else
				{
					CheckExtendedTable1F149( ) ;
					if ( AnyError == 0 )
					{
					}
					CloseExtendedTableCursors1F149( ) ;
				}
			}
			if ( AnyError == 0 )
			{
				/* Save parent mode. */
				sMode149 = Gx_mode;
				CONFIRM_1F150( ) ;
				if ( AnyError == 0 )
				{
					/* Restore parent mode. */
					Gx_mode = sMode149;
				}
				/* Restore parent mode. */
				Gx_mode = sMode149;
			}
		}

		/// <summary>
		/// Validates each language row without writing it. Rows whose mode is empty become INS when
		/// RcdFound150 is 0 and UPD otherwise; rows in INS that are not marked modified are
		/// skipped. GetKey1F150 probes the database: inserting a key that already exists reports
		/// DuplicatePrimaryKey, and updating a missing row reports a deleted-record message.
		/// Deleting a missing row is let through.
		/// </summary>
		protected void CONFIRM_1F150( )
		{
			nGXsfl_150_idx = 0;
			// ReadRow1F150 advances the index before reading, so items are read at positions 1 to
			// Count. For example, with Count 3 the index goes 0→1, 1→2, 2→3, and the loop then
			// stops.
			while ( nGXsfl_150_idx < bcCountry.gxTpr_Lng.Count )
			{
				ReadRow1F150( ) ;
				if ( StringUtil.StrCmp(StringUtil.RTrim( Gx_mode), "") == 0 )
				{
					if ( ( RcdFound150 == 0 ) )
					{
						Gx_mode = "INS";
					}
					else
					{
						Gx_mode = "UPD";
					}
				}
				if ( ! ( ( IsIns( ) ) && ( 0 == nIsMod_150 ) ) )
				{
					GetKey1F150( ) ;
					if ( IsIns( ) && ! IsDlt( ) )
					{
						if ( RcdFound150 == 0 )
						{
							Gx_mode = "INS";
							BeforeValidate1F150( ) ;
							if ( AnyError == 0 )
							{
								CheckExtendedTable1F150( ) ;
								if ( AnyError == 0 )
								{
								}
								CloseExtendedTableCursors1F150( ) ;
								if ( AnyError == 0 )
								{
								}
							}
						}
						else
						{
							GX_msglist.addItem(context.GetMessage("GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
							AnyError = 1;
						}
					}
					else
					{
						if ( RcdFound150 != 0 )
						{
							if ( IsDlt( ) )
							{
								Gx_mode = "DLT";
								getByPrimaryKey1F150( ) ;
								Load1F150( ) ;
								BeforeValidate1F150( ) ;
								if ( AnyError == 0 )
								{
									OnDeleteControls1F150( ) ;
								}
							}
							else
							{
								if ( nIsMod_150 != 0 )
								{
									Gx_mode = "UPD";
									BeforeValidate1F150( ) ;
									if ( AnyError == 0 )
									{
										CheckExtendedTable1F150( ) ;
										if ( AnyError == 0 )
										{
										}
										CloseExtendedTableCursors1F150( ) ;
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
								GX_msglist.addItem(context.GetMessage("GXM_recdeleted", ""), 1, "");
								AnyError = 1;
							}
						}
					}
					// The row's computed mode and values are written back into the same collection
					// item.
					VarsToRow150( bcCountry.gxTpr_Lng.Item(nGXsfl_150_idx)) ;
				}
			}
		}

		/// <summary>
		/// Snapshots current A values into Z. The value 7 or 0 copies the non-key fields; -7 also
		/// copies the key, and is used right after a database read so the snapshot matches the
		/// stored row.
		/// </summary>
		protected void ZM1F149( short GX_JID )
		{
			if ( ( GX_JID == 7 ) || ( GX_JID == 0 ) )
			{
				Z726CountryName = A726CountryName;
				Z727Country_iso_3 = A727Country_iso_3;
				Z768CountryCreDate = A768CountryCreDate;
				Z769CountryCreUser = A769CountryCreUser;
				Z770CountryUpdDate = A770CountryUpdDate;
				Z771CountryUpdUser = A771CountryUpdUser;
			}
			if ( GX_JID == -7 )
			{
				Z510CountryId = A510CountryId;
				Z726CountryName = A726CountryName;
				Z727Country_iso_3 = A727Country_iso_3;
				Z768CountryCreDate = A768CountryCreDate;
				Z769CountryCreUser = A769CountryCreUser;
				Z770CountryUpdDate = A770CountryUpdDate;
				Z771CountryUpdUser = A771CountryUpdUser;
			}
		}

		/// <summary>
		/// Captures the current time and the logged-in user once. The same AV7Now and
		/// AV8UserGUIDLoged feed the creation defaults and the update stamps, so one operation
		/// stamps a single consistent time.
		/// </summary>
		protected void standaloneNotModal( )
		{
			AV7Now = DateTimeUtil.Now( context);
			new getuserguidlogged(context ).execute( out  AV8UserGUIDLoged) ;
			// Gx_BScreen 0 lets standaloneModal apply the insert defaults.
			Gx_BScreen = 0;
		}

		/// <summary>
		/// Fills creation user and date only in INS mode and only when they are still blank or
		/// DateTime.MinValue, so values already supplied by the caller are kept. Callers that only
		/// display a row switch to DSP first so these defaults are not applied to loaded data.
		/// </summary>
		protected void standaloneModal( )
		{
			if ( IsIns( )  && (StringUtil.StrCmp(StringUtil.RTrim( A769CountryCreUser), "") == 0) && ( Gx_BScreen == 0 ) )
			{
				A769CountryCreUser = AV8UserGUIDLoged;
				n769CountryCreUser = false;
			}
			if ( IsIns( )  && (DateTime.MinValue==A768CountryCreDate) && ( Gx_BScreen == 0 ) )
			{
				A768CountryCreDate = AV7Now;
				n768CountryCreDate = false;
			}
		}

		/// <summary>
		/// Reads the non-key columns for the current key through cursor 4. A status other than 101
		/// counts as found; the Z snapshot then takes the loaded values through ZM1F149(-7).
		/// </summary>
		protected void Load1F149( )
		{
			/* Using cursor BC001F6 */
			pr_default.execute(4, new Object[] {n510CountryId, A510CountryId});
			if ( (pr_default.getStatus(4) != 101) )
			{
				RcdFound149 = 1;
				A726CountryName = BC001F6_A726CountryName[0];
				A727Country_iso_3 = BC001F6_A727Country_iso_3[0];
				A768CountryCreDate = BC001F6_A768CountryCreDate[0];
				n768CountryCreDate = BC001F6_n768CountryCreDate[0];
				A769CountryCreUser = BC001F6_A769CountryCreUser[0];
				n769CountryCreUser = BC001F6_n769CountryCreUser[0];
				A770CountryUpdDate = BC001F6_A770CountryUpdDate[0];
				n770CountryUpdDate = BC001F6_n770CountryUpdDate[0];
				A771CountryUpdUser = BC001F6_A771CountryUpdUser[0];
				n771CountryUpdUser = BC001F6_n771CountryUpdUser[0];
				ZM1F149( -7) ;
			}
			pr_default.close(4);
			OnLoadActions1F149( ) ;
		}

		protected void OnLoadActions1F149( )
		{
		}

		protected void CheckExtendedTable1F149( )
		{
			standaloneModal( ) ;
		}

		protected void CloseExtendedTableCursors1F149( )
		{
		}

		protected void enableDisable( )
		{
		}

		/// <summary>
		/// Existence probe only: cursor 5 sets RcdFound149 to 1 or 0 and loads no columns into the
		/// working fields.
		/// </summary>
		protected void GetKey1F149( )
		{
			/* Using cursor BC001F7 */
			pr_default.execute(5, new Object[] {n510CountryId, A510CountryId});
			if ( (pr_default.getStatus(5) != 101) )
			{
				RcdFound149 = 1;
			}
			else
			{
				RcdFound149 = 0;
			}
			pr_default.close(5);
		}

		/// <summary>
		/// Loads the full row by key and resets Z to the stored values. Mode is set to DSP around
		/// standaloneModal so the insert defaults cannot overwrite loaded creation stamps, and the
		/// caller's mode is restored afterwards. A missing row clears the non-key fields.
		/// </summary>
		protected void getByPrimaryKey( )
		{
			/* Using cursor BC001F5 */
			pr_default.execute(3, new Object[] {n510CountryId, A510CountryId});
			if ( (pr_default.getStatus(3) != 101) )
			{
				ZM1F149( 7) ;
				RcdFound149 = 1;
				A510CountryId = BC001F5_A510CountryId[0];
				n510CountryId = BC001F5_n510CountryId[0];
				A726CountryName = BC001F5_A726CountryName[0];
				A727Country_iso_3 = BC001F5_A727Country_iso_3[0];
				A768CountryCreDate = BC001F5_A768CountryCreDate[0];
				n768CountryCreDate = BC001F5_n768CountryCreDate[0];
				A769CountryCreUser = BC001F5_A769CountryCreUser[0];
				n769CountryCreUser = BC001F5_n769CountryCreUser[0];
				A770CountryUpdDate = BC001F5_A770CountryUpdDate[0];
				n770CountryUpdDate = BC001F5_n770CountryUpdDate[0];
				A771CountryUpdUser = BC001F5_A771CountryUpdUser[0];
				n771CountryUpdUser = BC001F5_n771CountryUpdUser[0];
				Z510CountryId = A510CountryId;
				sMode149 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal( ) ;
				Load1F149( ) ;
				if ( AnyError == 1 )
				{
					RcdFound149 = 0;
					InitializeNonKey1F149( ) ;
				}
				Gx_mode = sMode149;
			}
			else
			{
				RcdFound149 = 0;
				InitializeNonKey1F149( ) ;
				sMode149 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal( ) ;
				Gx_mode = sMode149;
			}
			pr_default.close(3);
		}

		/// <summary>
		/// Sets mode from existence first, INS if absent and UPD if present, then loads the row.
		/// </summary>
		protected void getEqualNoModal( )
		{
			GetKey1F149( ) ;
			if ( RcdFound149 == 0 )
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
		/// update_Check and delete_Check both route here; the mode already set by the caller
		/// decides which checks CONFIRM_1F0 runs.
		/// </summary>
		protected void insert_Check( )
		{
			CONFIRM_1F0( ) ;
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
		/// Not run for inserts. Cursor 2 rereads the stored row: status 103 is reported as
		/// RecordIsLocked. A missing row (status 101) or any of the six non-key columns differing
		/// from its Z snapshot is reported as RecordWasChanged. Example: Z726CountryName "Peru"
		/// against a stored "Perú" fails the save. Cursor 2 is left open and is closed in
		/// EndLevel1F149.
		/// </summary>
		protected void CheckOptimisticConcurrency1F149( )
		{
			if ( ! IsIns( ) )
			{
				/* Using cursor BC001F4 */
				pr_default.execute(2, new Object[] {n510CountryId, A510CountryId});
				if ( (pr_default.getStatus(2) == 103) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"Country"}), "RecordIsLocked", 1, "");
					AnyError = 1;
				}
				else
				{
					Gx_longc = false;
					if ( (pr_default.getStatus(2) == 101) || ( StringUtil.StrCmp(Z726CountryName, BC001F4_A726CountryName[0]) != 0 ) || ( StringUtil.StrCmp(Z727Country_iso_3, BC001F4_A727Country_iso_3[0]) != 0 ) || ( Z768CountryCreDate != BC001F4_A768CountryCreDate[0] ) || ( StringUtil.StrCmp(Z769CountryCreUser, BC001F4_A769CountryCreUser[0]) != 0 ) || ( Z770CountryUpdDate != BC001F4_A770CountryUpdDate[0] ) )
					{
						Gx_longc = true;
					}
					if ( Gx_longc || ( StringUtil.StrCmp(Z771CountryUpdUser, BC001F4_A771CountryUpdUser[0]) != 0 ) )
					{
						GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   Object[]  {"Country"}), "RecordWasChanged", 1, "");
						AnyError = 1;
					}
				}
			}
		}

		/// <summary>
		/// Runs validate, check, stamp and insert in order, each step only if AnyError is still 0.
		/// ZM1F149(0) first makes the Z snapshot equal to the values being written, so the snapshot
		/// sent back to bcCountry matches the new row.
		/// </summary>
		protected void Insert1F149( )
		{
			BeforeValidate1F149( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable1F149( ) ;
			}
			if ( AnyError == 0 )
			{
				ZM1F149( 0) ;
				CheckOptimisticConcurrency1F149( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm1F149( ) ;
					if ( AnyError == 0 )
					{
						BeforeInsert1F149( ) ;
						if ( AnyError == 0 )
						{
							// Each value is preceded by its null flag, as the cursor expects for
							// nullable columns.
							pr_default.execute(6, new Object[] {n510CountryId, A510CountryId, A726CountryName, A727Country_iso_3, n768CountryCreDate, A768CountryCreDate, n769CountryCreUser, A769CountryCreUser, n770CountryUpdDate, A770CountryUpdDate, n771CountryUpdUser, A771CountryUpdUser});
							pr_default.close(6);
							// Marks the Country table as changed in the smart cache after the
							// write.
							pr_default.SmartCacheProvider.SetUpdated("Country");
							// Status 1 after the insert is reported as DuplicatePrimaryKey;
							// InsertOrUpdate looks for that code to fall back to an update.
							if ( (pr_default.getStatus(6) == 1) )
							{
								GX_msglist.addItem(context.GetMessage("GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
								AnyError = 1;
							}
							if ( AnyError == 0 )
							{
								if ( AnyError == 0 )
								{
									// Language rows are written only after the country row
									// succeeded, so their parent row exists.
									ProcessLevel1F149( ) ;
									if ( AnyError == 0 )
									{
										endTrnMsgTxt = context.GetMessage( "GXM_sucadded", "");
										endTrnMsgCod = "SuccessfullyAdded";
									}
								}
							}
						}
						else
						{
							GX_msglist.addItem(context.GetMessage("GXM_unexp", ""), 1, "");
							AnyError = 1;
						}
					}
				}
				else
				{
					// On a concurrency failure the stored row is reloaded so the caller sees
					// current values.
					Load1F149( ) ;
				}
				EndLevel1F149( ) ;
			}
			CloseExtendedTableCursors1F149( ) ;
		}

		/// <summary>
		/// Same gated sequence as Insert1F149, ending in an UPDATE through cursor 7 that takes the
		/// key as its last parameters. On success getByPrimaryKey reloads the row, so Z and the
		/// returned SDT match what is stored.
		/// </summary>
		protected void Update1F149( )
		{
			BeforeValidate1F149( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable1F149( ) ;
			}
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency1F149( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm1F149( ) ;
					if ( AnyError == 0 )
					{
						BeforeUpdate1F149( ) ;
						if ( AnyError == 0 )
						{
							pr_default.execute(7, new Object[] {A726CountryName, A727Country_iso_3, n768CountryCreDate, A768CountryCreDate, n769CountryCreUser, A769CountryCreUser, n770CountryUpdDate, A770CountryUpdDate, n771CountryUpdUser, A771CountryUpdUser, n510CountryId, A510CountryId});
							pr_default.close(7);
							pr_default.SmartCacheProvider.SetUpdated("Country");
							// Status 103 from the update is reported with the same RecordIsLocked
							// message used by the concurrency check.
							if ( (pr_default.getStatus(7) == 103) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"Country"}), "RecordIsLocked", 1, "");
								AnyError = 1;
							}
							DeferredUpdate1F149( ) ;
							if ( AnyError == 0 )
							{
								if ( AnyError == 0 )
								{
									ProcessLevel1F149( ) ;
									if ( AnyError == 0 )
									{
										getByPrimaryKey( ) ;
										endTrnMsgTxt = context.GetMessage( "GXM_sucupdated", "");
										endTrnMsgCod = "SuccessfullyUpdated";
									}
								}
							}
							else
							{
								GX_msglist.addItem(context.GetMessage("GXM_unexp", ""), 1, "");
								AnyError = 1;
							}
						}
					}
				}
				EndLevel1F149( ) ;
			}
			CloseExtendedTableCursors1F149( ) ;
		}

		protected void DeferredUpdate1F149( )
		{
		}

		/// <summary>
		/// Deletes the country after its language rows. Cursor 17 walks every stored language row
		/// of this country, and each row is reloaded and deleted. The parent is deleted through
		/// cursor 8 only if no child delete raised an error. EndLevel1F149 runs in DLT mode and the
		/// caller's mode is restored afterwards.
		/// </summary>
		protected void delete( )
		{
			Gx_mode = "DLT";
			BeforeValidate1F149( ) ;
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency1F149( ) ;
			}
			if ( AnyError == 0 )
			{
				OnDeleteControls1F149( ) ;
				AfterConfirm1F149( ) ;
				if ( AnyError == 0 )
				{
					BeforeDelete1F149( ) ;
					if ( AnyError == 0 )
					{
						ScanKeyStart1F150( ) ;
						while ( RcdFound150 != 0 )
						{
							getByPrimaryKey1F150( ) ;
							Delete1F150( ) ;
							ScanKeyNext1F150( ) ;
						}
						ScanKeyEnd1F150( ) ;
						if ( AnyError == 0 )
						{
							pr_default.execute(8, new Object[] {n510CountryId, A510CountryId});
							pr_default.close(8);
							pr_default.SmartCacheProvider.SetUpdated("Country");
							if ( AnyError == 0 )
							{
								if ( AnyError == 0 )
								{
									endTrnMsgTxt = context.GetMessage( "GXM_sucdeleted", "");
									endTrnMsgCod = "SuccessfullyDeleted";
								}
							}
							else
							{
								GX_msglist.addItem(context.GetMessage("GXM_unexp", ""), 1, "");
								AnyError = 1;
							}
						}
					}
				}
			}
			/* Save parent mode. */
			sMode149 = Gx_mode;
			Gx_mode = "DLT";
			EndLevel1F149( ) ;
			Gx_mode = sMode149;
		}

		/// <summary>
		/// Blocks deletion while other tables still point at this country: cursor 9 checks User
		/// rows and cursor 10 checks Repository Country rows. Both are checked, so both messages
		/// can appear together.
		/// </summary>
		protected void OnDeleteControls1F149( )
		{
			standaloneModal( ) ;
			if ( AnyError == 0 )
			{
				/* Using cursor BC001F11 */
				pr_default.execute(9, new Object[] {n510CountryId, A510CountryId});
				if ( (pr_default.getStatus(9) != 101) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_del", new   Object[]  {context.GetMessage( "User", "")}), "CannotDeleteReferencedRecord", 1, "");
					AnyError = 1;
				}
				pr_default.close(9);
				/* Using cursor BC001F12 */
				pr_default.execute(10, new Object[] {n510CountryId, A510CountryId});
				if ( (pr_default.getStatus(10) != 101) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_del", new   Object[]  {context.GetMessage( "Repository Country", "")}), "CannotDeleteReferencedRecord", 1, "");
					AnyError = 1;
				}
				pr_default.close(10);
			}
		}

		/// <summary>
		/// Writes the language rows in two passes. The first pass inserts, updates or deletes each
		/// row according to its mode, skipping unmodified INS rows, and stores back only the key.
		/// The second pass runs only when all writes succeeded: it removes deleted rows from the
		/// collection and reloads the others from the database in UPD mode.
		/// </summary>
		protected void ProcessNestedLevel1F150( )
		{
			nGXsfl_150_idx = 0;
			while ( nGXsfl_150_idx < bcCountry.gxTpr_Lng.Count )
			{
				ReadRow1F150( ) ;
				if ( StringUtil.StrCmp(StringUtil.RTrim( Gx_mode), "") == 0 )
				{
					if ( ( RcdFound150 == 0 ) )
					{
						Gx_mode = "INS";
					}
					else
					{
						Gx_mode = "UPD";
					}
				}
				if ( ! ( ( IsIns( ) ) && ( 0 == nIsMod_150 ) ) )
				{
					standaloneNotModal1F150( ) ;
					if ( IsIns( )  )
					{
						Gx_mode = "INS";
						Insert1F150( ) ;
					}
					else
					{
						if ( IsDlt( ) )
						{
							Gx_mode = "DLT";
							Delete1F150( ) ;
						}
						else
						{
							Gx_mode = "UPD";
							Update1F150( ) ;
						}
					}
				}
				KeyVarsToRow150( bcCountry.gxTpr_Lng.Item(nGXsfl_150_idx)) ;
			}
			if ( AnyError == 0 )
			{
				/* Batch update SDT rows */
				nGXsfl_150_idx = 0;
				while ( nGXsfl_150_idx < bcCountry.gxTpr_Lng.Count )
				{
					ReadRow1F150( ) ;
					if ( StringUtil.StrCmp(StringUtil.RTrim( Gx_mode), "") == 0 )
					{
						if ( ( RcdFound150 == 0 ) )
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
						// After RemoveElement the next item shifts into this position, so the
						// index is stepped back. For example, removing position 2 of 3 sets the
						// index to 1, and ReadRow1F150 then reads the former third item at
						// position 2.
						bcCountry.gxTpr_Lng.RemoveElement(nGXsfl_150_idx);
						nGXsfl_150_idx = nGXsfl_150_idx-1;
					}
					else
					{
						Gx_mode = "UPD";
						getByPrimaryKey1F150( ) ;
						VarsToRow150( bcCountry.gxTpr_Lng.Item(nGXsfl_150_idx)) ;
					}
				}
			}
			// Clears the child working fields and flags so they do not carry into a later
			// operation.
			InitAll1F150( ) ;
			if ( AnyError != 0 )
			{
			}
			nRcdExists_150 = 0;
			nIsMod_150 = 0;
		}

		/// <summary>
		/// The child loop sets Gx_mode per language row, so the parent mode is saved and restored
		/// around it.
		/// </summary>
		protected void ProcessLevel1F149( )
		{
			/* Save parent mode. */
			sMode149 = Gx_mode;
			ProcessNestedLevel1F150( ) ;
			if ( AnyError != 0 )
			{
			}
			/* Restore parent mode. */
			Gx_mode = sMode149;
		}

		/// <summary>
		/// Cursor 2 is open only when the concurrency check ran, which is never in INS mode.
		/// trnEnded is set only with no error, so AfterTrn posts the success message only after a
		/// clean write.
		/// </summary>
		protected void EndLevel1F149( )
		{
			if ( ! IsIns( ) )
			{
				pr_default.close(2);
			}
			if ( AnyError == 0 )
			{
				BeforeComplete1F149( ) ;
			}
			if ( AnyError == 0 )
			{
				trnEnded = 1;
			}
			if ( AnyError != 0 )
			{
				context.wjLoc = "";
				context.nUserReturn = 0;
			}
		}

		/// <summary>
		/// Opens cursor 11 by key and loads the first row if any. The cursor stays open for
		/// ScanKeyNext1F149 and must be closed with ScanKeyEnd1F149.
		/// </summary>
		public void ScanKeyStart1F149( )
		{
			/* Scan By routine */
			/* Using cursor BC001F13 */
			pr_default.execute(11, new Object[] {n510CountryId, A510CountryId});
			RcdFound149 = 0;
			if ( (pr_default.getStatus(11) != 101) )
			{
				RcdFound149 = 1;
				A510CountryId = BC001F13_A510CountryId[0];
				n510CountryId = BC001F13_n510CountryId[0];
				A726CountryName = BC001F13_A726CountryName[0];
				A727Country_iso_3 = BC001F13_A727Country_iso_3[0];
				A768CountryCreDate = BC001F13_A768CountryCreDate[0];
				n768CountryCreDate = BC001F13_n768CountryCreDate[0];
				A769CountryCreUser = BC001F13_A769CountryCreUser[0];
				n769CountryCreUser = BC001F13_n769CountryCreUser[0];
				A770CountryUpdDate = BC001F13_A770CountryUpdDate[0];
				n770CountryUpdDate = BC001F13_n770CountryUpdDate[0];
				A771CountryUpdUser = BC001F13_A771CountryUpdUser[0];
				n771CountryUpdUser = BC001F13_n771CountryUpdUser[0];
			}
		}

		/// <summary>
		/// RcdFound149 is cleared before loading, so it ends at 0 once the cursor has no more rows.
		/// </summary>
		protected void ScanKeyNext1F149( )
		{
			/* Scan next routine */
			pr_default.readNext(11);
			RcdFound149 = 0;
			ScanKeyLoad1F149( ) ;
		}

		/// <summary>
		/// Mode is DSP only while the row is copied and is restored afterwards.
		/// </summary>
		protected void ScanKeyLoad1F149( )
		{
			sMode149 = Gx_mode;
			Gx_mode = "DSP";
			if ( (pr_default.getStatus(11) != 101) )
			{
				RcdFound149 = 1;
				A510CountryId = BC001F13_A510CountryId[0];
				n510CountryId = BC001F13_n510CountryId[0];
				A726CountryName = BC001F13_A726CountryName[0];
				A727Country_iso_3 = BC001F13_A727Country_iso_3[0];
				A768CountryCreDate = BC001F13_A768CountryCreDate[0];
				n768CountryCreDate = BC001F13_n768CountryCreDate[0];
				A769CountryCreUser = BC001F13_A769CountryCreUser[0];
				n769CountryCreUser = BC001F13_n769CountryCreUser[0];
				A770CountryUpdDate = BC001F13_A770CountryUpdDate[0];
				n770CountryUpdDate = BC001F13_n770CountryUpdDate[0];
				A771CountryUpdUser = BC001F13_A771CountryUpdUser[0];
				n771CountryUpdUser = BC001F13_n771CountryUpdUser[0];
			}
			Gx_mode = sMode149;
		}

		protected void ScanKeyEnd1F149( )
		{
			pr_default.close(11);
		}

		/// <summary>
		/// Stamps update date and user on every confirmed write. Insert1F149, Update1F149 and
		/// delete all call it, so a new row also gets an update stamp equal to its creation time.
		/// </summary>
		protected void AfterConfirm1F149( )
		{
			A770CountryUpdDate = AV7Now;
			n770CountryUpdDate = false;
			A771CountryUpdUser = AV8UserGUIDLoged;
			n771CountryUpdUser = false;
		}

		protected void BeforeInsert1F149( )
		{
			/* Before Insert Rules */
		}

		protected void BeforeUpdate1F149( )
		{
			/* Before Update Rules */
		}

		protected void BeforeDelete1F149( )
		{
			/* Before Delete Rules */
		}

		protected void BeforeComplete1F149( )
		{
			/* Before Complete Rules */
		}

		protected void BeforeValidate1F149( )
		{
			/* Before Validate Rules */
		}

		protected void DisableAttributes1F149( )
		{
		}

		/// <summary>
		/// Snapshot for a language row: 8 or 0 copies the name only, and -8 also copies the country
		/// and language keys after a read.
		/// </summary>
		protected void ZM1F150( short GX_JID )
		{
			if ( ( GX_JID == 8 ) || ( GX_JID == 0 ) )
			{
				Z729CountryNameLng = A729CountryNameLng;
			}
			if ( GX_JID == -8 )
			{
				Z510CountryId = A510CountryId;
				Z728CountryLngId = A728CountryLngId;
				Z729CountryNameLng = A729CountryNameLng;
			}
		}

		protected void standaloneNotModal1F150( )
		{
		}

		protected void standaloneModal1F150( )
		{
		}

		protected void Load1F150( )
		{
			/* Using cursor BC001F14 */
			pr_default.execute(12, new Object[] {n510CountryId, A510CountryId, A728CountryLngId});
			if ( (pr_default.getStatus(12) != 101) )
			{
				RcdFound150 = 1;
				A729CountryNameLng = BC001F14_A729CountryNameLng[0];
				ZM1F150( -8) ;
			}
			pr_default.close(12);
			OnLoadActions1F150( ) ;
		}

		protected void OnLoadActions1F150( )
		{
		}

		/// <summary>
		/// Gx_BScreen is set to 1 only for the duration of the child modal step and is set back to
		/// 0 so the parent insert defaults keep working.
		/// </summary>
		protected void CheckExtendedTable1F150( )
		{
			Gx_BScreen = 1;
			standaloneModal1F150( ) ;
			Gx_BScreen = 0;
		}

		protected void CloseExtendedTableCursors1F150( )
		{
		}

		protected void enableDisable1F150( )
		{
		}

		/// <summary>
		/// Existence probe for one language row, keyed by country id and language id.
		/// </summary>
		protected void GetKey1F150( )
		{
			/* Using cursor BC001F15 */
			pr_default.execute(13, new Object[] {n510CountryId, A510CountryId, A728CountryLngId});
			if ( (pr_default.getStatus(13) != 101) )
			{
				RcdFound150 = 1;
			}
			else
			{
				RcdFound150 = 0;
			}
			pr_default.close(13);
		}

		/// <summary>
		/// Loads one language row through cursor 1 and sets the Z keys to match. A missing row
		/// clears the name. Mode is DSP during the modal step and is restored afterwards. Cursor 1
		/// is closed here and also in CloseCursors.
		/// </summary>
		protected void getByPrimaryKey1F150( )
		{
			/* Using cursor BC001F3 */
			pr_default.execute(1, new Object[] {n510CountryId, A510CountryId, A728CountryLngId});
			if ( (pr_default.getStatus(1) != 101) )
			{
				ZM1F150( 8) ;
				RcdFound150 = 1;
				InitializeNonKey1F150( ) ;
				A728CountryLngId = BC001F3_A728CountryLngId[0];
				A729CountryNameLng = BC001F3_A729CountryNameLng[0];
				Z510CountryId = A510CountryId;
				Z728CountryLngId = A728CountryLngId;
				sMode150 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal1F150( ) ;
				Load1F150( ) ;
				Gx_mode = sMode150;
			}
			else
			{
				RcdFound150 = 0;
				InitializeNonKey1F150( ) ;
				sMode150 = Gx_mode;
				Gx_mode = "DSP";
				standaloneModal1F150( ) ;
				Gx_mode = sMode150;
			}
			if ( IsDsp( ) || IsDlt( ) )
			{
				DisableAttributes1F150( ) ;
			}
			pr_default.close(1);
		}

		/// <summary>
		/// Compares only the language name with its Z snapshot. Status 103 is reported as
		/// RecordIsLocked; a missing row or a changed name is reported as RecordWasChanged. Cursor
		/// 0 stays open until EndLevel1F150.
		/// </summary>
		protected void CheckOptimisticConcurrency1F150( )
		{
			if ( ! IsIns( ) )
			{
				/* Using cursor BC001F2 */
				pr_default.execute(0, new Object[] {n510CountryId, A510CountryId, A728CountryLngId});
				if ( (pr_default.getStatus(0) == 103) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"CountryLng"}), "RecordIsLocked", 1, "");
					AnyError = 1;
				}
				else if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z729CountryNameLng, BC001F2_A729CountryNameLng[0]) != 0 ) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   Object[]  {"CountryLng"}), "RecordWasChanged", 1, "");
					AnyError = 1;
				}
			}
		}

		/// <summary>
		/// Inserts one language row through cursor 14. Status 1 is reported as DuplicatePrimaryKey,
		/// and any error flows back to ProcessNestedLevel1F150 through AnyError.
		/// </summary>
		protected void Insert1F150( )
		{
			BeforeValidate1F150( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable1F150( ) ;
			}
			if ( AnyError == 0 )
			{
				ZM1F150( 0) ;
				CheckOptimisticConcurrency1F150( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm1F150( ) ;
					if ( AnyError == 0 )
					{
						BeforeInsert1F150( ) ;
						if ( AnyError == 0 )
						{
							pr_default.execute(14, new Object[] {n510CountryId, A510CountryId, A728CountryLngId, A729CountryNameLng});
							pr_default.close(14);
							pr_default.SmartCacheProvider.SetUpdated("CountryLng");
							if ( (pr_default.getStatus(14) == 1) )
							{
								GX_msglist.addItem(context.GetMessage("GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
								AnyError = 1;
							}
							if ( AnyError == 0 )
							{
								if ( AnyError == 0 )
								{
								}
							}
						}
						else
						{
							GX_msglist.addItem(context.GetMessage("GXM_unexp", ""), 1, "");
							AnyError = 1;
						}
					}
				}
				else
				{
					Load1F150( ) ;
				}
				EndLevel1F150( ) ;
			}
			CloseExtendedTableCursors1F150( ) ;
		}

		/// <summary>
		/// Updates the language name through cursor 15 and then reloads the row so its Z snapshot
		/// matches the stored value.
		/// </summary>
		protected void Update1F150( )
		{
			BeforeValidate1F150( ) ;
			if ( AnyError == 0 )
			{
				CheckExtendedTable1F150( ) ;
			}
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency1F150( ) ;
				if ( AnyError == 0 )
				{
					AfterConfirm1F150( ) ;
					if ( AnyError == 0 )
					{
						BeforeUpdate1F150( ) ;
						if ( AnyError == 0 )
						{
							pr_default.execute(15, new Object[] {A729CountryNameLng, n510CountryId, A510CountryId, A728CountryLngId});
							pr_default.close(15);
							pr_default.SmartCacheProvider.SetUpdated("CountryLng");
							if ( (pr_default.getStatus(15) == 103) )
							{
								GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"CountryLng"}), "RecordIsLocked", 1, "");
								AnyError = 1;
							}
							DeferredUpdate1F150( ) ;
							if ( AnyError == 0 )
							{
								if ( AnyError == 0 )
								{
									getByPrimaryKey1F150( ) ;
								}
							}
							else
							{
								GX_msglist.addItem(context.GetMessage("GXM_unexp", ""), 1, "");
								AnyError = 1;
							}
						}
					}
				}
				EndLevel1F150( ) ;
			}
			CloseExtendedTableCursors1F150( ) ;
		}

		protected void DeferredUpdate1F150( )
		{
		}

		/// <summary>
		/// Deletes one language row through cursor 16 after the concurrency check. EndLevel1F150
		/// runs in DLT mode and the caller's mode is restored afterwards.
		/// </summary>
		protected void Delete1F150( )
		{
			Gx_mode = "DLT";
			BeforeValidate1F150( ) ;
			if ( AnyError == 0 )
			{
				CheckOptimisticConcurrency1F150( ) ;
			}
			if ( AnyError == 0 )
			{
				OnDeleteControls1F150( ) ;
				AfterConfirm1F150( ) ;
				if ( AnyError == 0 )
				{
					BeforeDelete1F150( ) ;
					if ( AnyError == 0 )
					{
						pr_default.execute(16, new Object[] {n510CountryId, A510CountryId, A728CountryLngId});
						pr_default.close(16);
						pr_default.SmartCacheProvider.SetUpdated("CountryLng");
						if ( AnyError == 0 )
						{
						}
						else
						{
							GX_msglist.addItem(context.GetMessage("GXM_unexp", ""), 1, "");
							AnyError = 1;
						}
					}
				}
			}
			sMode150 = Gx_mode;
			Gx_mode = "DLT";
			EndLevel1F150( ) ;
			Gx_mode = sMode150;
		}

		protected void OnDeleteControls1F150( )
		{
			standaloneModal1F150( ) ;
		}

		/// <summary>
		/// Closes cursor 0, which the concurrency check leaves open when the mode is not INS.
		/// </summary>
		protected void EndLevel1F150( )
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
		/// Opens cursor 17 for every language row of the current country. delete, LoadKey and Load
		/// all walk it with ScanKeyNext1F150 until RcdFound150 is 0.
		/// </summary>
		public void ScanKeyStart1F150( )
		{
			/* Using cursor BC001F19 */
			pr_default.execute(17, new Object[] {n510CountryId, A510CountryId});
			RcdFound150 = 0;
			if ( (pr_default.getStatus(17) != 101) )
			{
				RcdFound150 = 1;
				A728CountryLngId = BC001F19_A728CountryLngId[0];
				A729CountryNameLng = BC001F19_A729CountryNameLng[0];
			}
		}

		protected void ScanKeyNext1F150( )
		{
			/* Scan next routine */
			pr_default.readNext(17);
			RcdFound150 = 0;
			ScanKeyLoad1F150( ) ;
		}

		protected void ScanKeyLoad1F150( )
		{
			sMode150 = Gx_mode;
			Gx_mode = "DSP";
			if ( (pr_default.getStatus(17) != 101) )
			{
				RcdFound150 = 1;
				A728CountryLngId = BC001F19_A728CountryLngId[0];
				A729CountryNameLng = BC001F19_A729CountryNameLng[0];
			}
			Gx_mode = sMode150;
		}

		protected void ScanKeyEnd1F150( )
		{
			pr_default.close(17);
		}

		protected void AfterConfirm1F150( )
		{
			/* After Confirm Rules */
		}

		protected void BeforeInsert1F150( )
		{
			/* Before Insert Rules */
		}

		protected void BeforeUpdate1F150( )
		{
			/* Before Update Rules */
		}

		protected void BeforeDelete1F150( )
		{
			/* Before Delete Rules */
		}

		protected void BeforeComplete1F150( )
		{
			/* Before Complete Rules */
		}

		protected void BeforeValidate1F150( )
		{
			/* Before Validate Rules */
		}

		protected void DisableAttributes1F150( )
		{
		}

		protected void send_integrity_lvl_hashes1F150( )
		{
		}

		protected void send_integrity_lvl_hashes1F149( )
		{
		}

		/// <summary>
		/// Copies the country working fields into bcCountry.
		/// </summary>
		protected void AddRow1F149( )
		{
			VarsToRow149( bcCountry) ;
		}

		protected void ReadRow1F149( )
		{
			RowToVars149( bcCountry, 1) ;
		}

		/// <summary>
		/// Appends a new collection item holding the loaded language values, marked UPD and
		/// unmodified, so a later Save neither re-inserts nor rewrites it unless the caller changes
		/// it.
		/// </summary>
		protected void AddRow1F150( )
		{
			SdtCountry_Language obj150;
			obj150 = new SdtCountry_Language(context);
			VarsToRow150( obj150) ;
			bcCountry.gxTpr_Lng.Add(obj150, 0);
			obj150.gxTpr_Mode = "UPD";
			obj150.gxTpr_Modified = 0;
		}

		/// <summary>
		/// Pre-increments the shared index; callers reset it to 0 so the first read is at position
		/// 1.
		/// </summary>
		protected void ReadRow1F150( )
		{
			nGXsfl_150_idx = nGXsfl_150_idx+1;
			RowToVars150( bcCountry.gxTpr_Lng.Item(nGXsfl_150_idx), 1) ;
		}

		/// <summary>
		/// Blanks the non-key fields and their snapshots, but seeds the creation stamps with the
		/// captured time and user so a fresh row starts with those defaults.
		/// </summary>
		protected void InitializeNonKey1F149( )
		{
			A726CountryName = "";
			A727Country_iso_3 = "";
			A770CountryUpdDate = DateTime.MinValue;
			n770CountryUpdDate = false;
			A771CountryUpdUser = "";
			n771CountryUpdUser = false;
			A768CountryCreDate = AV7Now;
			n768CountryCreDate = false;
			A769CountryCreUser = AV8UserGUIDLoged;
			n769CountryCreUser = false;
			Z726CountryName = "";
			Z727Country_iso_3 = "";
			Z768CountryCreDate = DateTime.MinValue;
			Z769CountryCreUser = "";
			Z770CountryUpdDate = DateTime.MinValue;
			Z771CountryUpdUser = "";
		}

		protected void InitAll1F149( )
		{
			A510CountryId = "";
			n510CountryId = false;
			InitializeNonKey1F149( ) ;
		}

		protected void StandaloneModalInsert( )
		{
			A769CountryCreUser = i769CountryCreUser;
			n769CountryCreUser = false;
			A768CountryCreDate = i768CountryCreDate;
			n768CountryCreDate = false;
		}

		protected void InitializeNonKey1F150( )
		{
			A729CountryNameLng = "";
			Z729CountryNameLng = "";
		}

		protected void InitAll1F150( )
		{
			A728CountryLngId = "";
			InitializeNonKey1F150( ) ;
		}

		protected void StandaloneModalInsert1F150( )
		{
		}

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
		/// Writes the working state into the SDT, including the Z snapshot and the null flags
		/// converted from bool to 0 or 1.
		/// </summary>
		public void VarsToRow149( SdtCountry obj149 )
		{
			obj149.gxTpr_Mode = Gx_mode;
			obj149.gxTpr_Countryname = A726CountryName;
			obj149.gxTpr_Country_iso_3 = A727Country_iso_3;
			obj149.gxTpr_Countryupddate = A770CountryUpdDate;
			obj149.gxTpr_Countryupduser = A771CountryUpdUser;
			obj149.gxTpr_Countrycredate = A768CountryCreDate;
			obj149.gxTpr_Countrycreuser = A769CountryCreUser;
			obj149.gxTpr_Countryid = A510CountryId;
			obj149.gxTpr_Countryid_Z = Z510CountryId;
			obj149.gxTpr_Countryname_Z = Z726CountryName;
			obj149.gxTpr_Country_iso_3_Z = Z727Country_iso_3;
			obj149.gxTpr_Countrycredate_Z = Z768CountryCreDate;
			obj149.gxTpr_Countrycreuser_Z = Z769CountryCreUser;
			obj149.gxTpr_Countryupddate_Z = Z770CountryUpdDate;
			obj149.gxTpr_Countryupduser_Z = Z771CountryUpdUser;
			obj149.gxTpr_Countryid_N = Convert.ToInt16(n510CountryId);
			obj149.gxTpr_Countrycredate_N = Convert.ToInt16(n768CountryCreDate);
			obj149.gxTpr_Countrycreuser_N = Convert.ToInt16(n769CountryCreUser);
			obj149.gxTpr_Countryupddate_N = Convert.ToInt16(n770CountryUpdDate);
			obj149.gxTpr_Countryupduser_N = Convert.ToInt16(n771CountryUpdUser);
			obj149.gxTpr_Mode = Gx_mode;
		}

		public void KeyVarsToRow149( SdtCountry obj149 )
		{
			obj149.gxTpr_Countryid = A510CountryId;
		}

		/// <summary>
		/// forceLoad 1 also takes the update and creation stamps from the SDT; 0 keeps the current
		/// working values. Whatever the branch, the null flags are then replaced by the SDT's _N
		/// values, and the mode is taken from the SDT.
		/// </summary>
		public void RowToVars149( SdtCountry obj149 ,
								  int forceLoad )
		{
			Gx_mode = obj149.gxTpr_Mode;
			A726CountryName = obj149.gxTpr_Countryname;
			A727Country_iso_3 = obj149.gxTpr_Country_iso_3;
			if ( forceLoad == 1 )
			{
				A770CountryUpdDate = obj149.gxTpr_Countryupddate;
				n770CountryUpdDate = false;
			}
			if ( forceLoad == 1 )
			{
				A771CountryUpdUser = obj149.gxTpr_Countryupduser;
				n771CountryUpdUser = false;
			}
			if ( forceLoad == 1 )
			{
				A768CountryCreDate = obj149.gxTpr_Countrycredate;
				n768CountryCreDate = false;
			}
			if ( forceLoad == 1 )
			{
				A769CountryCreUser = obj149.gxTpr_Countrycreuser;
				n769CountryCreUser = false;
			}
			A510CountryId = obj149.gxTpr_Countryid;
			n510CountryId = false;
			Z510CountryId = obj149.gxTpr_Countryid_Z;
			Z726CountryName = obj149.gxTpr_Countryname_Z;
			Z727Country_iso_3 = obj149.gxTpr_Country_iso_3_Z;
			Z768CountryCreDate = obj149.gxTpr_Countrycredate_Z;
			Z769CountryCreUser = obj149.gxTpr_Countrycreuser_Z;
			Z770CountryUpdDate = obj149.gxTpr_Countryupddate_Z;
			Z771CountryUpdUser = obj149.gxTpr_Countryupduser_Z;
			n510CountryId = Convert.ToBoolean(obj149.gxTpr_Countryid_N);
			n768CountryCreDate = Convert.ToBoolean(obj149.gxTpr_Countrycredate_N);
			n769CountryCreUser = Convert.ToBoolean(obj149.gxTpr_Countrycreuser_N);
			n770CountryUpdDate = Convert.ToBoolean(obj149.gxTpr_Countryupddate_N);
			n771CountryUpdUser = Convert.ToBoolean(obj149.gxTpr_Countryupduser_N);
			Gx_mode = obj149.gxTpr_Mode;
		}

		/// <summary>
		/// gxTpr_Modified carries nIsMod_150, which the child loops use to skip unchanged INS rows.
		/// </summary>
		public void VarsToRow150( SdtCountry_Language obj150 )
		{
			obj150.gxTpr_Mode = Gx_mode;
			obj150.gxTpr_Countrynamelng = A729CountryNameLng;
			obj150.gxTpr_Countrylngid = A728CountryLngId;
			obj150.gxTpr_Countrylngid_Z = Z728CountryLngId;
			obj150.gxTpr_Countrynamelng_Z = Z729CountryNameLng;
			obj150.gxTpr_Modified = nIsMod_150;
		}

		public void KeyVarsToRow150( SdtCountry_Language obj150 )
		{
			obj150.gxTpr_Countrylngid = A728CountryLngId;
		}

		public void RowToVars150( SdtCountry_Language obj150 ,
								  int forceLoad )
		{
			Gx_mode = obj150.gxTpr_Mode;
			A729CountryNameLng = obj150.gxTpr_Countrynamelng;
			A728CountryLngId = obj150.gxTpr_Countrylngid;
			Z728CountryLngId = obj150.gxTpr_Countrylngid_Z;
			Z729CountryNameLng = obj150.gxTpr_Countrynamelng_Z;
			nIsMod_150 = obj150.gxTpr_Modified;
		}

		/// <summary>
		/// Loads a country by the key in obj[0] into bcCountry, replacing the whole language
		/// collection. A missing key leaves mode INS and reports PrimaryKeyNotFound. Language rows
		/// are read only when the country exists, each added as unmodified. Messages collect in
		/// LclMsgLst, and the caller's list is restored at the end.
		/// </summary>
		public void LoadKey( Object[] obj )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			A510CountryId = (string)getParm(obj,0);
			n510CountryId = false;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			InitializeNonKey1F149( ) ;
			ScanKeyStart1F149( ) ;
			if ( RcdFound149 == 0 )
			{
				Gx_mode = "INS";
			}
			else
			{
				Gx_mode = "UPD";
				Z510CountryId = A510CountryId;
			}
			ZM1F149( -7) ;
			OnLoadActions1F149( ) ;
			AddRow1F149( ) ;
			// The collection is emptied before loading so rows from a previous load do not remain.
			bcCountry.gxTpr_Lng.ClearCollection();
			if ( RcdFound149 == 1 )
			{
				ScanKeyStart1F150( ) ;
				nGXsfl_150_idx = 1;
				while ( RcdFound150 != 0 )
				{
					Z510CountryId = A510CountryId;
					Z728CountryLngId = A728CountryLngId;
					ZM1F150( -8) ;
					OnLoadActions1F150( ) ;
					nRcdExists_150 = 1;
					nIsMod_150 = 0;
					AddRow1F150( ) ;
					nGXsfl_150_idx = nGXsfl_150_idx+1;
					ScanKeyNext1F150( ) ;
				}
				ScanKeyEnd1F150( ) ;
			}
			ScanKeyEnd1F149( ) ;
			if ( RcdFound149 == 0 )
			{
				GX_msglist.addItem(context.GetMessage("GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Same as LoadKey but takes the key from bcCountry itself. forceLoad 0 keeps the working
		/// stamp values until the database row replaces them.
		/// </summary>
		public void Load( )
		{
			AnyError = 0;
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			context.GX_msglist.removeAllItems();
			RowToVars149( bcCountry, 0) ;
			ScanKeyStart1F149( ) ;
			if ( RcdFound149 == 0 )
			{
				Gx_mode = "INS";
			}
			else
			{
				Gx_mode = "UPD";
				Z510CountryId = A510CountryId;
			}
			ZM1F149( -7) ;
			OnLoadActions1F149( ) ;
			AddRow1F149( ) ;
			bcCountry.gxTpr_Lng.ClearCollection();
			if ( RcdFound149 == 1 )
			{
				ScanKeyStart1F150( ) ;
				nGXsfl_150_idx = 1;
				while ( RcdFound150 != 0 )
				{
					Z510CountryId = A510CountryId;
					Z728CountryLngId = A728CountryLngId;
					ZM1F150( -8) ;
					OnLoadActions1F150( ) ;
					nRcdExists_150 = 1;
					nIsMod_150 = 0;
					AddRow1F150( ) ;
					nGXsfl_150_idx = nGXsfl_150_idx+1;
					ScanKeyNext1F150( ) ;
				}
				ScanKeyEnd1F150( ) ;
			}
			ScanKeyEnd1F149( ) ;
			if ( RcdFound149 == 0 )
			{
				GX_msglist.addItem(context.GetMessage("GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Chooses the write from the mode, existence and whether the key changed against Z.
		/// Example: mode UPD, key unchanged and row found leads to Update1F149. The same key with
		/// no row found reports a deleted-record message. A changed key on an existing row is
		/// reverted and rejected; a changed key with no row inserts unless the mode is UPD.
		/// </summary>
		protected void SaveImpl( )
		{
			GetKey1F149( ) ;
			if ( IsIns( ) )
			{
				/* Insert record */
				Insert1F149( ) ;
			}
			else
			{
				if ( RcdFound149 == 1 )
				{
					if ( StringUtil.StrCmp(A510CountryId, Z510CountryId) != 0 )
					{
						A510CountryId = Z510CountryId;
						n510CountryId = false;
						GX_msglist.addItem(context.GetMessage("GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
						AnyError = 1;
					}
					else if ( IsDlt( ) )
					{
						// delete does not pass through AfterTrn on its own, so it is called here.
						// The AfterTrn at the end then finds trnEnded 0 and only clears the
						// message text.
						delete( ) ;
						AfterTrn( ) ;
					}
					else
					{
						Gx_mode = "UPD";
						Update1F149( ) ;
					}
				}
				else
				{
					if ( IsDlt( ) )
					{
						GX_msglist.addItem(context.GetMessage("GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
						AnyError = 1;
					}
					else
					{
						if ( StringUtil.StrCmp(A510CountryId, Z510CountryId) != 0 )
						{
							if ( IsUpd() )
							{
								GX_msglist.addItem(context.GetMessage("GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
								AnyError = 1;
							}
							else
							{
								Gx_mode = "INS";
								/* Insert record */
								Insert1F149( ) ;
							}
						}
						else
						{
							if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
							{
								GX_msglist.addItem(context.GetMessage("GXM_recdeleted", ""), 1, "");
								AnyError = 1;
							}
							else
							{
								Gx_mode = "INS";
								/* Insert record */
								Insert1F149( ) ;
							}
						}
					}
				}
			}
			AfterTrn( ) ;
		}

		/// <summary>
		/// Takes every field from bcCountry, including the stamps, writes according to the mode,
		/// and returns the resulting state in bcCountry.
		/// </summary>
		public void Save( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			RowToVars149( bcCountry, 1) ;
			SaveImpl( ) ;
			VarsToRow149( bcCountry) ;
			context.GX_msglist = BackMsgLst;
		}

		/// <summary>
		/// Forces an insert whatever mode the SDT carries, and returns true when no error was
		/// raised.
		/// </summary>
		public bool Insert( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			RowToVars149( bcCountry, 1) ;
			Gx_mode = "INS";
			/* Insert record */
			Insert1F149( ) ;
			AfterTrn( ) ;
			VarsToRow149( bcCountry) ;
			context.GX_msglist = BackMsgLst;
			return AnyError == 0 ;
		}

		/// <summary>
		/// In UPD mode the normal save path runs. Otherwise a second country object is loaded by
		/// the same key, UpdateDirties merges bcCountry's changes into it, it is saved, and
		/// bcCountry is copied from the result. Messages and the error count are taken from that
		/// second transaction.
		/// </summary>
		protected void UpdateImpl( )
		{
			if ( IsUpd() )
			{
				SaveImpl( ) ;
				VarsToRow149( bcCountry) ;
			}
			else
			{
				SdtCountry auxBC = new SdtCountry(context) ;
				IGxSilentTrn auxTrn;
				auxTrn = auxBC.getTransaction();
				auxBC.Load(A510CountryId);
				if (auxTrn.Errors()==0)
				{
					auxBC.UpdateDirties(bcCountry);
					auxBC.Save();
					bcCountry.Copy(auxBC);
				}
				LclMsgLst = auxTrn.GetMessages();
				AnyError = (short)(auxTrn.Errors());
				context.GX_msglist = LclMsgLst;
				if (auxTrn.Errors()==0)
				{
					Gx_mode = auxTrn.GetMode();
					AfterTrn();
				}
			}
		}

		public bool Update( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			RowToVars149( bcCountry, 1) ;
			UpdateImpl( ) ;
			context.GX_msglist = BackMsgLst;
			return AnyError == 0 ;
		}

		/// <summary>
		/// Tries an insert first. If the message at position 1 has the value DuplicatePrimaryKey,
		/// the error and messages are cleared and the call falls back to UpdateImpl. Any other
		/// failure just returns the state to bcCountry.
		/// </summary>
		public bool InsertOrUpdate( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			RowToVars149( bcCountry, 1) ;
			Gx_mode = "INS";
			/* Insert record */
			Insert1F149( ) ;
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
					VarsToRow149( bcCountry) ;
				}
			}
			else
			{
				AfterTrn( ) ;
				VarsToRow149( bcCountry) ;
			}
			context.GX_msglist = BackMsgLst;
			return (AnyError==0) ;
		}

		/// <summary>
		/// Runs the same decision as SaveImpl but calls only the check routines. RollbackDataStores
		/// at the end undoes anything the checks touched, so nothing is persisted. Stamps are not
		/// forced from the SDT (forceLoad 0).
		/// </summary>
		public void Check( )
		{
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			AnyError = 0;
			context.GX_msglist.removeAllItems();
			RowToVars149( bcCountry, 0) ;
			GetKey1F149( ) ;
			if ( RcdFound149 == 1 )
			{
				if ( IsIns( ) )
				{
					GX_msglist.addItem(context.GetMessage("GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
					AnyError = 1;
				}
				else if ( StringUtil.StrCmp(A510CountryId, Z510CountryId) != 0 )
				{
					A510CountryId = Z510CountryId;
					n510CountryId = false;
					GX_msglist.addItem(context.GetMessage("GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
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
				if ( StringUtil.StrCmp(A510CountryId, Z510CountryId) != 0 )
				{
					Gx_mode = "INS";
					insert_Check( ) ;
				}
				else
				{
					if ( IsUpd() )
					{
						GX_msglist.addItem(context.GetMessage("GXM_recdeleted", ""), 1, "");
						AnyError = 1;
					}
					else
					{
						Gx_mode = "INS";
						insert_Check( ) ;
					}
				}
			}
			context.RollbackDataStores("country_bc",pr_default);
			VarsToRow149( bcCountry) ;
			context.GX_msglist = BackMsgLst;
			return  ;
		}

		/// <summary>
		/// Collapses AnyError to 0 or 1.
		/// </summary>
		public int Errors( )
		{
			if ( AnyError == 0 )
			{
				return (0) ;
			}
			return (1) ;
		}

		public GeneXus.Application.msglist GetMessages( )
		{
			return LclMsgLst ;
		}

		/// <summary>
		/// The SDT's mode wins: the working mode is overwritten from bcCountry before being
		/// returned.
		/// </summary>
		public string GetMode( )
		{
			Gx_mode = bcCountry.gxTpr_Mode;
			return Gx_mode ;
		}

		public void SetMode( string lMode )
		{
			Gx_mode = lMode;
			bcCountry.gxTpr_Mode = Gx_mode;
		}

		/// <summary>
		/// Adopts a different SDT. A blank mode becomes INS. sdtToBc 1 pushes the working fields
		/// into the new SDT; any other value pulls the SDT into the fields. Passing the SDT already
		/// held only fixes a blank mode.
		/// </summary>
		public void SetSDT(GeneXus.Utils.GxSilentTrnSdt sdt, short sdtToBc)
		{
			if ( sdt != bcCountry )
			{
				bcCountry = (SdtCountry)(sdt);
				if ( StringUtil.StrCmp(bcCountry.gxTpr_Mode, "") == 0 )
				{
					bcCountry.gxTpr_Mode = "INS";
				}
				if (sdtToBc == 1)
				{
					VarsToRow149( bcCountry) ;
				}
				else
				{
					RowToVars149( bcCountry, 1) ;
				}
			}
			else
			{
				if ( StringUtil.StrCmp(bcCountry.gxTpr_Mode, "") == 0 )
				{
					bcCountry.gxTpr_Mode = "INS";
				}
			}
		}

		public void ReloadFromSDT( )
		{
			RowToVars149( bcCountry, 1) ;
		}

		public void ForceCommitOnExit( )
		{
		}

		public SdtCountry Country_BC
		{
			get {
				return bcCountry ;
			}

		}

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
		/// Connections are closed only when this instance created its own context.
		/// </summary>
		public override void cleanup( )
		{
			CloseCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
		}

		protected override void CloseCursors( )
		{
			pr_default.close(1);
			pr_default.close(3);
		}

		/// <summary>
		/// Allocates the one-element arrays that each cursor fills, then builds pr_default. The
		/// position of each array group in the list matches the cursor number passed to execute:
		/// position 2 holds the BC001F4 arrays read by the concurrency check, and position 11 holds
		/// the BC001F13 scan arrays. Write cursors 6, 7, 8 and 14 to 16 have empty groups. The
		/// method finishes by capturing time and user for the defaults.
		/// </summary>
		public override void initialize( )
		{
			Gx_mode = "";
			endTrnMsgTxt = "";
			endTrnMsgCod = "";
			Z510CountryId = "";
			A510CountryId = "";
			sMode149 = "";
			Z726CountryName = "";
			A726CountryName = "";
			Z727Country_iso_3 = "";
			A727Country_iso_3 = "";
			Z768CountryCreDate = DateTime.MinValue;
			A768CountryCreDate = DateTime.MinValue;
			Z769CountryCreUser = "";
			A769CountryCreUser = "";
			Z770CountryUpdDate = DateTime.MinValue;
			A770CountryUpdDate = DateTime.MinValue;
			Z771CountryUpdUser = "";
			A771CountryUpdUser = "";
			AV7Now = DateTime.MinValue;
			AV8UserGUIDLoged = "";
			BC001F6_A510CountryId = new string[] {""} ;
			BC001F6_n510CountryId = new bool[] {false} ;
			BC001F6_A726CountryName = new string[] {""} ;
			BC001F6_A727Country_iso_3 = new string[] {""} ;
			BC001F6_A768CountryCreDate = new DateTime[] {DateTime.MinValue} ;
			BC001F6_n768CountryCreDate = new bool[] {false} ;
			BC001F6_A769CountryCreUser = new string[] {""} ;
			BC001F6_n769CountryCreUser = new bool[] {false} ;
			BC001F6_A770CountryUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC001F6_n770CountryUpdDate = new bool[] {false} ;
			BC001F6_A771CountryUpdUser = new string[] {""} ;
			BC001F6_n771CountryUpdUser = new bool[] {false} ;
			BC001F7_A510CountryId = new string[] {""} ;
			BC001F7_n510CountryId = new bool[] {false} ;
			BC001F5_A510CountryId = new string[] {""} ;
			BC001F5_n510CountryId = new bool[] {false} ;
			BC001F5_A726CountryName = new string[] {""} ;
			BC001F5_A727Country_iso_3 = new string[] {""} ;
			BC001F5_A768CountryCreDate = new DateTime[] {DateTime.MinValue} ;
			BC001F5_n768CountryCreDate = new bool[] {false} ;
			BC001F5_A769CountryCreUser = new string[] {""} ;
			BC001F5_n769CountryCreUser = new bool[] {false} ;
			BC001F5_A770CountryUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC001F5_n770CountryUpdDate = new bool[] {false} ;
			BC001F5_A771CountryUpdUser = new string[] {""} ;
			BC001F5_n771CountryUpdUser = new bool[] {false} ;
			BC001F4_A510CountryId = new string[] {""} ;
			BC001F4_n510CountryId = new bool[] {false} ;
			BC001F4_A726CountryName = new string[] {""} ;
			BC001F4_A727Country_iso_3 = new string[] {""} ;
			BC001F4_A768CountryCreDate = new DateTime[] {DateTime.MinValue} ;
			BC001F4_n768CountryCreDate = new bool[] {false} ;
			BC001F4_A769CountryCreUser = new string[] {""} ;
			BC001F4_n769CountryCreUser = new bool[] {false} ;
			BC001F4_A770CountryUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC001F4_n770CountryUpdDate = new bool[] {false} ;
			BC001F4_A771CountryUpdUser = new string[] {""} ;
			BC001F4_n771CountryUpdUser = new bool[] {false} ;
			BC001F11_A286UserGUID = new string[] {""} ;
			BC001F12_A1RepId = new int[1] ;
			BC001F12_A510CountryId = new string[] {""} ;
			BC001F12_n510CountryId = new bool[] {false} ;
			BC001F13_A510CountryId = new string[] {""} ;
			BC001F13_n510CountryId = new bool[] {false} ;
			BC001F13_A726CountryName = new string[] {""} ;
			BC001F13_A727Country_iso_3 = new string[] {""} ;
			BC001F13_A768CountryCreDate = new DateTime[] {DateTime.MinValue} ;
			BC001F13_n768CountryCreDate = new bool[] {false} ;
			BC001F13_A769CountryCreUser = new string[] {""} ;
			BC001F13_n769CountryCreUser = new bool[] {false} ;
			BC001F13_A770CountryUpdDate = new DateTime[] {DateTime.MinValue} ;
			BC001F13_n770CountryUpdDate = new bool[] {false} ;
			BC001F13_A771CountryUpdUser = new string[] {""} ;
			BC001F13_n771CountryUpdUser = new bool[] {false} ;
			Z729CountryNameLng = "";
			A729CountryNameLng = "";
			Z728CountryLngId = "";
			A728CountryLngId = "";
			BC001F14_A510CountryId = new string[] {""} ;
			BC001F14_n510CountryId = new bool[] {false} ;
			BC001F14_A728CountryLngId = new string[] {""} ;
			BC001F14_A729CountryNameLng = new string[] {""} ;
			BC001F15_A510CountryId = new string[] {""} ;
			BC001F15_n510CountryId = new bool[] {false} ;
			BC001F15_A728CountryLngId = new string[] {""} ;
			BC001F3_A510CountryId = new string[] {""} ;
			BC001F3_n510CountryId = new bool[] {false} ;
			BC001F3_A728CountryLngId = new string[] {""} ;
			BC001F3_A729CountryNameLng = new string[] {""} ;
			sMode150 = "";
			BC001F2_A510CountryId = new string[] {""} ;
			BC001F2_n510CountryId = new bool[] {false} ;
			BC001F2_A728CountryLngId = new string[] {""} ;
			BC001F2_A729CountryNameLng = new string[] {""} ;
			BC001F19_A510CountryId = new string[] {""} ;
			BC001F19_n510CountryId = new bool[] {false} ;
			BC001F19_A728CountryLngId = new string[] {""} ;
			BC001F19_A729CountryNameLng = new string[] {""} ;
			i769CountryCreUser = "";
			i768CountryCreDate = DateTime.MinValue;
			BackMsgLst = new msglist();
			LclMsgLst = new msglist();
			pr_gam = new DataStoreProvider(context, new country_bc__gam(),
				new Object[][]{
			}
			);
			pr_default = new DataStoreProvider(context, new country_bc__default(),
				new Object[][]{
					new Object[]{BC001F2_A510CountryId, BC001F2_A728CountryLngId, BC001F2_A729CountryNameLng},
					new Object[]{BC001F3_A510CountryId, BC001F3_A728CountryLngId, BC001F3_A729CountryNameLng},
					new Object[]{BC001F4_A510CountryId, BC001F4_A726CountryName, BC001F4_A727Country_iso_3, BC001F4_A768CountryCreDate, BC001F4_n768CountryCreDate, BC001F4_A769CountryCreUser, BC001F4_n769CountryCreUser, BC001F4_A770CountryUpdDate, BC001F4_n770CountryUpdDate, BC001F4_A771CountryUpdUser,
					BC001F4_n771CountryUpdUser
					}
					, new Object[] {
					BC001F5_A510CountryId, BC001F5_A726CountryName, BC001F5_A727Country_iso_3, BC001F5_A768CountryCreDate, BC001F5_n768CountryCreDate, BC001F5_A769CountryCreUser, BC001F5_n769CountryCreUser, BC001F5_A770CountryUpdDate, BC001F5_n770CountryUpdDate, BC001F5_A771CountryUpdUser,
					BC001F5_n771CountryUpdUser
					}
					, new Object[] {
					BC001F6_A510CountryId, BC001F6_A726CountryName, BC001F6_A727Country_iso_3, BC001F6_A768CountryCreDate, BC001F6_n768CountryCreDate, BC001F6_A769CountryCreUser, BC001F6_n769CountryCreUser, BC001F6_A770CountryUpdDate, BC001F6_n770CountryUpdDate, BC001F6_A771CountryUpdUser,
					BC001F6_n771CountryUpdUser
					}
					, new Object[] {
					BC001F7_A510CountryId
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					BC001F11_A286UserGUID
					}
					, new Object[] {
					BC001F12_A1RepId, BC001F12_A510CountryId
					}
					, new Object[] {
					BC001F13_A510CountryId, BC001F13_A726CountryName, BC001F13_A727Country_iso_3, BC001F13_A768CountryCreDate, BC001F13_n768CountryCreDate, BC001F13_A769CountryCreUser, BC001F13_n769CountryCreUser, BC001F13_A770CountryUpdDate, BC001F13_n770CountryUpdDate, BC001F13_A771CountryUpdUser,
					BC001F13_n771CountryUpdUser
					}
					, new Object[] {
					BC001F14_A510CountryId, BC001F14_A728CountryLngId, BC001F14_A729CountryNameLng
					}
					, new Object[] {
					BC001F15_A510CountryId, BC001F15_A728CountryLngId
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					BC001F19_A510CountryId, BC001F19_A728CountryLngId, BC001F19_A729CountryNameLng
					}
				}
			);
			// Resets the creation stamps and their null flags after the provider is built.
			Z768CountryCreDate = DateTime.MinValue;
			n768CountryCreDate = false ;
			A768CountryCreDate = DateTime.MinValue;
			n768CountryCreDate = false ;
			i768CountryCreDate = DateTime.MinValue;
			n768CountryCreDate = false ;
			Z769CountryCreUser = "";
			n769CountryCreUser = false ;
			A769CountryCreUser = "";
			n769CountryCreUser = false ;
			i769CountryCreUser = "";
			n769CountryCreUser = false ;
			INITTRN();
			standaloneNotModal( ) ;
		}

		IGxContext IGxSilentTrn.context
		{
			get {
				return context ;
			}

			set {
				context = value ;
			}

		}

		/// <summary>
		/// Nonzero once any step fails; later steps check it and skip.
		/// </summary>
		private short AnyError ;
		/// <summary>
		/// Modified flag of the language row being processed, read from and written to the
		/// collection item.
		/// </summary>
		private short nIsMod_150 ;
		private short RcdFound150 ;
		private short Gx_BScreen ;
		private short RcdFound149 ;
		private short nRcdExists_150 ;
		private short Gxremove150 ;
		/// <summary>
		/// Set to 1 by EndLevel1F149 on success and consumed by AfterTrn.
		/// </summary>
		private int trnEnded ;
		/// <summary>
		/// One of INS, UPD, DLT, DSP or empty; IsIns, IsUpd, IsDlt and IsDsp compare against these.
		/// </summary>
		private string Gx_mode ;
		private string endTrnMsgTxt ;
		private string endTrnMsgCod ;
		private string Z510CountryId ;
		private string A510CountryId ;
		/// <summary>
		/// Holds the country-level mode while nested or display work temporarily changes Gx_mode.
		/// </summary>
		private string sMode149 ;
		private string Z726CountryName ;
		private string A726CountryName ;
		private string Z727Country_iso_3 ;
		private string A727Country_iso_3 ;
		private string AV8UserGUIDLoged ;
		private string Z729CountryNameLng ;
		private string A729CountryNameLng ;
		private string Z728CountryLngId ;
		private string A728CountryLngId ;
		private string sMode150 ;
		private DateTime Z768CountryCreDate ;
		private DateTime A768CountryCreDate ;
		private DateTime Z770CountryUpdDate ;
		private DateTime A770CountryUpdDate ;
		private DateTime AV7Now ;
		private DateTime i768CountryCreDate ;
		private bool n769CountryCreUser ;
		private bool n768CountryCreDate ;
		private bool n510CountryId ;
		private bool n770CountryUpdDate ;
		private bool n771CountryUpdUser ;
		private bool Gx_longc ;
		private string Z769CountryCreUser ;
		private string A769CountryCreUser ;
		private string Z771CountryUpdUser ;
		private string A771CountryUpdUser ;
		private string i769CountryCreUser ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		/// <summary>
		/// The object every entry point reads from and writes back to.
		/// </summary>
		private SdtCountry bcCountry ;
		private IDataStoreProvider pr_default ;
		private string[] BC001F6_A510CountryId ;
		private bool[] BC001F6_n510CountryId ;
		private string[] BC001F6_A726CountryName ;
		private string[] BC001F6_A727Country_iso_3 ;
		private DateTime[] BC001F6_A768CountryCreDate ;
		private bool[] BC001F6_n768CountryCreDate ;
		private string[] BC001F6_A769CountryCreUser ;
		private bool[] BC001F6_n769CountryCreUser ;
		private DateTime[] BC001F6_A770CountryUpdDate ;
		private bool[] BC001F6_n770CountryUpdDate ;
		private string[] BC001F6_A771CountryUpdUser ;
		private bool[] BC001F6_n771CountryUpdUser ;
		private string[] BC001F7_A510CountryId ;
		private bool[] BC001F7_n510CountryId ;
		private string[] BC001F5_A510CountryId ;
		private bool[] BC001F5_n510CountryId ;
		private string[] BC001F5_A726CountryName ;
		private string[] BC001F5_A727Country_iso_3 ;
		private DateTime[] BC001F5_A768CountryCreDate ;
		private bool[] BC001F5_n768CountryCreDate ;
		private string[] BC001F5_A769CountryCreUser ;
		private bool[] BC001F5_n769CountryCreUser ;
		private DateTime[] BC001F5_A770CountryUpdDate ;
		private bool[] BC001F5_n770CountryUpdDate ;
		private string[] BC001F5_A771CountryUpdUser ;
		private bool[] BC001F5_n771CountryUpdUser ;
		private string[] BC001F4_A510CountryId ;
		private bool[] BC001F4_n510CountryId ;
		private string[] BC001F4_A726CountryName ;
		private string[] BC001F4_A727Country_iso_3 ;
		private DateTime[] BC001F4_A768CountryCreDate ;
		private bool[] BC001F4_n768CountryCreDate ;
		private string[] BC001F4_A769CountryCreUser ;
		private bool[] BC001F4_n769CountryCreUser ;
		private DateTime[] BC001F4_A770CountryUpdDate ;
		private bool[] BC001F4_n770CountryUpdDate ;
		private string[] BC001F4_A771CountryUpdUser ;
		private bool[] BC001F4_n771CountryUpdUser ;
		private string[] BC001F11_A286UserGUID ;
		private int[] BC001F12_A1RepId ;
		private string[] BC001F12_A510CountryId ;
		private bool[] BC001F12_n510CountryId ;
		private string[] BC001F13_A510CountryId ;
		private bool[] BC001F13_n510CountryId ;
		private string[] BC001F13_A726CountryName ;
		private string[] BC001F13_A727Country_iso_3 ;
		private DateTime[] BC001F13_A768CountryCreDate ;
		private bool[] BC001F13_n768CountryCreDate ;
		private string[] BC001F13_A769CountryCreUser ;
		private bool[] BC001F13_n769CountryCreUser ;
		private DateTime[] BC001F13_A770CountryUpdDate ;
		private bool[] BC001F13_n770CountryUpdDate ;
		private string[] BC001F13_A771CountryUpdUser ;
		private bool[] BC001F13_n771CountryUpdUser ;
		private string[] BC001F14_A510CountryId ;
		private bool[] BC001F14_n510CountryId ;
		private string[] BC001F14_A728CountryLngId ;
		private string[] BC001F14_A729CountryNameLng ;
		private string[] BC001F15_A510CountryId ;
		private bool[] BC001F15_n510CountryId ;
		private string[] BC001F15_A728CountryLngId ;
		private string[] BC001F3_A510CountryId ;
		private bool[] BC001F3_n510CountryId ;
		private string[] BC001F3_A728CountryLngId ;
		private string[] BC001F3_A729CountryNameLng ;
		private string[] BC001F2_A510CountryId ;
		private bool[] BC001F2_n510CountryId ;
		private string[] BC001F2_A728CountryLngId ;
		private string[] BC001F2_A729CountryNameLng ;
		private string[] BC001F19_A510CountryId ;
		private bool[] BC001F19_n510CountryId ;
		private string[] BC001F19_A728CountryLngId ;
		private string[] BC001F19_A729CountryNameLng ;
		private msglist BackMsgLst ;
		private msglist LclMsgLst ;
		private IDataStoreProvider pr_gam ;
		/// <summary>
		/// Shared 1-based position in the language collection; ReadRow1F150 advances it before each
		/// read.
		/// </summary>
		private int nGXsfl_150_idx=1 ;
	}

}
