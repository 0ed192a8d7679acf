/*
 * Runs create, read, update and delete of one operating-system row, keyed by a short id, that
 * holds a description, a version and creation and update stamps. Callers bind an
 * SdtOperatingSystem with SetSDT and then call Load, LoadKey, Save, Insert, Update, InsertOrUpdate
 * or Check. Each entry point swaps in a local message list, copies the SDT into the A* fields with
 * RowToVars96, follows the path chosen by Gx_mode ("INS", "UPD", "DLT" or "DSP"), and copies the
 * result back with VarsToRow96. The Z* fields keep the values last read, so
 * CheckOptimisticConcurrency1596 can detect changes made by others, and AnyError is shared by
 * every stage. pr_default and its result buffers are only created in initialize, so that must run
 * before any data call.
 */
using System;
using System.Diagnostics;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Web.SessionState;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using GeneXus.Programs;
using GxClasses.Web;

namespace GeneXus.Security.API {
   /// <summary>
   /// The handler base gives this class a web entry point, but webExecute only prepares fields and
   /// data providers; the real work comes through the IGxSilentTrn calls below.
   /// </summary>
   public class operatingsystem_bc : GXHttpHandler, IGxSilentTrn
   {
      /// <summary>
      /// Error flag shared by all stages: 0 means no error so far, and 1 makes every later stage
      /// that tests it skip its work.
      /// </summary>
      short AnyError ;
      /// <summary>
      /// Key as it was when the row was last read or loaded from the SDT; SaveImpl and Check
      /// compare it with A86OpeSysId to detect an attempt to change the key.
      /// </summary>
      short Z86OpeSysId ;
      /// <summary>
      /// Current key, sent as the parameter of every cursor below together with its null flag
      /// n86OpeSysId.
      /// </summary>
      private short A86OpeSysId ;
      /// <summary>
      /// Reset to 0 by standaloneNotModal; standaloneModal fills the creation defaults only while
      /// it is 0.
      /// </summary>
      private short Gx_BScreen ;
      /// <summary>
      /// Result of the last lookup: 1 when a row came back, 0 when none did.
      /// </summary>
      private short RcdFound96 ;
      /// <summary>
      /// Set to 1 by EndLevel1596 when a write finished without error; AfterTrn reads it and resets
      /// it to 0.
      /// </summary>
      private int trnEnded ;
      private String Gx_mode ;
      /// <summary>
      /// Success text and code posted by AfterTrn; a blank text posts nothing.
      /// </summary>
      private String endTrnMsgTxt ;
      private String endTrnMsgCod ;
      String Z550OpeSysDsc ;
      private String A550OpeSysDsc ;
      String Z551OpeSysVer ;
      private String A551OpeSysVer ;
      /// <summary>
      /// Identifier of the logged-in user, fetched by standaloneModal and written to the creation
      /// and update user columns.
      /// </summary>
      private String AV8UserGUIDLoged ;
      /// <summary>
      /// Holds Gx_mode while a method switches briefly to "DSP", so the caller's mode is restored
      /// afterwards.
      /// </summary>
      private String sMode96 ;
      DateTime Z935OpeSysCreDate ;
      private DateTime A935OpeSysCreDate ;
      DateTime Z937OpeSysUpdDate ;
      private DateTime A937OpeSysUpdDate ;
      /// <summary>
      /// Timestamp taken by standaloneModal outside display mode and used for both the creation and
      /// update dates.
      /// </summary>
      private DateTime AV7Now ;
      /// <summary>
      /// Start values for StandaloneModalInsert; they are set only in initialize.
      /// </summary>
      private DateTime i935OpeSysCreDate ;
      /// <summary>
      /// Null indicators sent with each matching value to the cursors; false means the value is
      /// present.
      /// </summary>
      private bool n936OpeSysCreUser ;
      private bool n935OpeSysCreDate ;
      private bool n86OpeSysId ;
      private bool n937OpeSysUpdDate ;
      private bool n938OpeSysUpdUser ;
      /// <summary>
      /// Set by CheckOptimisticConcurrency1596 when a stored column no longer matches its Z* copy.
      /// </summary>
      private bool Gx_longc ;
      String Z936OpeSysCreUser ;
      private String A936OpeSysCreUser ;
      String Z938OpeSysUpdUser ;
      private String A938OpeSysUpdUser ;
      private String i936OpeSysCreUser ;
      /// <summary>
      /// Data stores looked up by name in both constructors.
      /// </summary>
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// Output buffers for cursor 2, bound in initialize; after an execute that finds a row, index
      /// 0 holds its values.
      /// </summary>
      short[] BC00154_A86OpeSysId ;
      bool[] BC00154_n86OpeSysId ;
      String[] BC00154_A550OpeSysDsc ;
      String[] BC00154_A551OpeSysVer ;
      DateTime[] BC00154_A935OpeSysCreDate ;
      bool[] BC00154_n935OpeSysCreDate ;
      String[] BC00154_A936OpeSysCreUser ;
      bool[] BC00154_n936OpeSysCreUser ;
      DateTime[] BC00154_A937OpeSysUpdDate ;
      bool[] BC00154_n937OpeSysUpdDate ;
      String[] BC00154_A938OpeSysUpdUser ;
      bool[] BC00154_n938OpeSysUpdUser ;
      /// <summary>
      /// Output buffer for cursor 3, which only checks whether the key exists.
      /// </summary>
      short[] BC00155_A86OpeSysId ;
      bool[] BC00155_n86OpeSysId ;
      /// <summary>
      /// Output buffers for cursor 1, used by getByPrimaryKey.
      /// </summary>
      short[] BC00153_A86OpeSysId ;
      bool[] BC00153_n86OpeSysId ;
      String[] BC00153_A550OpeSysDsc ;
      String[] BC00153_A551OpeSysVer ;
      DateTime[] BC00153_A935OpeSysCreDate ;
      bool[] BC00153_n935OpeSysCreDate ;
      String[] BC00153_A936OpeSysCreUser ;
      bool[] BC00153_n936OpeSysCreUser ;
      DateTime[] BC00153_A937OpeSysUpdDate ;
      bool[] BC00153_n937OpeSysUpdDate ;
      String[] BC00153_A938OpeSysUpdUser ;
      bool[] BC00153_n938OpeSysUpdUser ;
      /// <summary>
      /// Output buffers for cursor 0, the row read used for the lock and optimistic-concurrency
      /// check.
      /// </summary>
      short[] BC00152_A86OpeSysId ;
      bool[] BC00152_n86OpeSysId ;
      String[] BC00152_A550OpeSysDsc ;
      String[] BC00152_A551OpeSysVer ;
      DateTime[] BC00152_A935OpeSysCreDate ;
      bool[] BC00152_n935OpeSysCreDate ;
      String[] BC00152_A936OpeSysCreUser ;
      bool[] BC00152_n936OpeSysCreUser ;
      DateTime[] BC00152_A937OpeSysUpdDate ;
      bool[] BC00152_n937OpeSysUpdDate ;
      String[] BC00152_A938OpeSysUpdUser ;
      bool[] BC00152_n938OpeSysUpdUser ;
      /// <summary>
      /// Output buffers for cursors 7 and 8, which look for session-history and session rows that
      /// refer to this id before a delete.
      /// </summary>
      int[] BC00159_A1RepId ;
      String[] BC00159_A553SesHisToken ;
      int[] BC001510_A1RepId ;
      String[] BC001510_A276SesToken ;
      /// <summary>
      /// Output buffers for cursor 9, the key scan used by Load and LoadKey.
      /// </summary>
      short[] BC001511_A86OpeSysId ;
      bool[] BC001511_n86OpeSysId ;
      String[] BC001511_A550OpeSysDsc ;
      String[] BC001511_A551OpeSysVer ;
      DateTime[] BC001511_A935OpeSysCreDate ;
      bool[] BC001511_n935OpeSysCreDate ;
      String[] BC001511_A936OpeSysCreUser ;
      bool[] BC001511_n936OpeSysCreUser ;
      DateTime[] BC001511_A937OpeSysUpdDate ;
      bool[] BC001511_n937OpeSysUpdDate ;
      String[] BC001511_A938OpeSysUpdUser ;
      bool[] BC001511_n938OpeSysUpdUser ;
      /// <summary>
      /// The SDT this transaction reads from and writes to; it is replaced through SetSDT.
      /// </summary>
      private SdtOperatingSystem bcOperatingSystem ;
      /// <summary>
      /// BackMsgLst keeps the caller's message list while LclMsgLst receives this transaction's
      /// messages; each public entry point swaps them and then restores the caller's list.
      /// </summary>
      private msglist BackMsgLst ;
      private msglist LclMsgLst ;
      /// <summary>
      /// Provider built in initialize with no cursors.
      /// </summary>
      private IDataStoreProvider pr_gam ;
      /// <summary>
      /// Creates and owns its own context, so IsMain is true and cleanup also closes that context's
      /// connections.
      /// </summary>
      public operatingsystem_bc( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Shares the caller's context; IsMain is false, so cleanup leaves the connections open for
      /// the caller.
      /// </summary>
      public operatingsystem_bc( IGxContext context )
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
      /// Fills the SDT with insert defaults. Reading the SDT sets Gx_mode from it, and the non-key
      /// fields are then cleared, so the creation date becomes MinValue. standaloneModal then sets
      /// it to now when that mode is "INS". The row is written back before Gx_mode is set to "INS",
      /// so the SDT keeps the mode it already had.
      /// </summary>
      public void GetInsDefault( )
      {
         ReadRow1596( ) ;
         standaloneNotModal( ) ;
         InitializeNonKey1596( ) ;
         standaloneModal( ) ;
         AddRow1596( ) ;
         Gx_mode = "INS";
      }

      /// <summary>
      /// Runs after a write. When the write ended cleanly it posts the success message, refreshes
      /// the stamps, and after an insert switches to "UPD" with Z86OpeSysId equal to the new key. A
      /// later Save then updates the same row instead of inserting it again.
      /// </summary>
      protected void AfterTrn( )
      {
         if ( trnEnded == 1 )
         {
            if ( StringUtil.StrCmp(StringUtil.RTrim( endTrnMsgTxt), "") != 0 )
            {
               GX_msglist.addItem(endTrnMsgTxt, endTrnMsgCod, 0, "", true);
            }
            trnEnded = 0;
            standaloneNotModal( ) ;
            standaloneModal( ) ;
            if ( IsIns( ) )
            {
               Z86OpeSysId = A86OpeSysId;
               SetMode( "UPD"); ;
            }
         }
         // Cleared in every case, so a stale success message never survives into the next call.
         endTrnMsgTxt = "";
      }

      /// <summary>
      /// Gives no text form for this object.
      /// </summary>
      public override String ToString( )
      {
         return "" ;
      }

      /// <summary>
      /// Gives no content info and reports reindexing as always done.
      /// </summary>
      public GxContentInfo GetContentInfo( )
      {
         return null ;
      }

      public bool Reindex( )
      {
         return true ;
      }

      /// <summary>
      /// Validation without writing. For a delete it runs the reference checks; otherwise
      /// CheckExtendedTable1596 only applies the stamps through standaloneModal.
      /// </summary>
      protected void CONFIRM_150( )
      {
         BeforeValidate1596( ) ;
         if ( AnyError == 0 )
         {
            if ( IsDlt( ) )
            {
               OnDeleteControls1596( ) ;
            }
            else
            {
               CheckExtendedTable1596( ) ;
               if ( AnyError == 0 )
               {
               }
               CloseExtendedTableCursors1596( ) ;
            }
         }
         if ( AnyError == 0 )
         {
         }
      }

      /// <summary>
      /// Copies current values into the Z* snapshot. GX_JID 7 or 0 copies the non-key columns, and
      /// -7 also copies the key. Insert1596 passes 0, so the concurrency snapshot matches the
      /// values being inserted.
      /// </summary>
      protected void ZM1596( short GX_JID )
      {
         if ( ( GX_JID == 7 ) || ( GX_JID == 0 ) )
         {
            Z550OpeSysDsc = A550OpeSysDsc;
            Z551OpeSysVer = A551OpeSysVer;
            Z935OpeSysCreDate = A935OpeSysCreDate;
            Z936OpeSysCreUser = A936OpeSysCreUser;
            Z937OpeSysUpdDate = A937OpeSysUpdDate;
            Z938OpeSysUpdUser = A938OpeSysUpdUser;
         }
         if ( GX_JID == -7 )
         {
            Z86OpeSysId = A86OpeSysId;
            Z550OpeSysDsc = A550OpeSysDsc;
            Z551OpeSysVer = A551OpeSysVer;
            Z935OpeSysCreDate = A935OpeSysCreDate;
            Z936OpeSysCreUser = A936OpeSysCreUser;
            Z937OpeSysUpdDate = A937OpeSysUpdDate;
            Z938OpeSysUpdUser = A938OpeSysUpdUser;
         }
      }

      protected void standaloneNotModal( )
      {
         Gx_BScreen = 0;
      }

      /// <summary>
      /// Outside display mode, each call takes a new timestamp and user. On insert it fills only
      /// the creation fields still unset. For example, an SDT whose creation date is MinValue gets
      /// the current time, but one that already has a date keeps it.
      /// </summary>
      protected void standaloneModal( )
      {
         if ( ! IsDsp( ) )
         {
            AV7Now = DateTimeUtil.Now( context);
         }
         if ( ! IsDsp( ) )
         {
            new getuserguidlogged(context ).execute( out  AV8UserGUIDLoged) ;
         }
         // Gx_BScreen is set to 0 in standaloneNotModal, so in practice this condition rests on
         // the insert mode and on a blank creation user.
         if ( IsIns( )  && String.IsNullOrEmpty(StringUtil.RTrim( A936OpeSysCreUser)) && ( Gx_BScreen == 0 ) )
         {
            A936OpeSysCreUser = AV8UserGUIDLoged;
            n936OpeSysCreUser = false;
         }
         if ( IsIns( )  && (DateTime.MinValue==A935OpeSysCreDate) && ( Gx_BScreen == 0 ) )
         {
            A935OpeSysCreDate = AV7Now;
            n935OpeSysCreDate = false;
         }
      }

      /// <summary>
      /// Reads the row for A86OpeSysId through cursor 2, where status 101 means no row. On a hit it
      /// copies every column and then syncs the whole Z* snapshot. On a miss RcdFound96 keeps
      /// whatever value it had before.
      /// </summary>
      protected void Load1596( )
      {
         /* Using cursor BC00154 */
         pr_default.execute(2, new Object[] {n86OpeSysId, A86OpeSysId});
         if ( (pr_default.getStatus(2) != 101) )
         {
            RcdFound96 = 1;
            A550OpeSysDsc = BC00154_A550OpeSysDsc[0];
            A551OpeSysVer = BC00154_A551OpeSysVer[0];
            A935OpeSysCreDate = BC00154_A935OpeSysCreDate[0];
            n935OpeSysCreDate = BC00154_n935OpeSysCreDate[0];
            A936OpeSysCreUser = BC00154_A936OpeSysCreUser[0];
            n936OpeSysCreUser = BC00154_n936OpeSysCreUser[0];
            A937OpeSysUpdDate = BC00154_A937OpeSysUpdDate[0];
            n937OpeSysUpdDate = BC00154_n937OpeSysUpdDate[0];
            A938OpeSysUpdUser = BC00154_A938OpeSysUpdUser[0];
            n938OpeSysUpdUser = BC00154_n938OpeSysUpdUser[0];
            ZM1596( -7) ;
         }
         pr_default.close(2);
         OnLoadActions1596( ) ;
      }

      protected void OnLoadActions1596( )
      {
      }

      protected void CheckExtendedTable1596( )
      {
         standaloneModal( ) ;
      }

      protected void CloseExtendedTableCursors1596( )
      {
      }

      protected void enableDisable( )
      {
      }

      /// <summary>
      /// Existence check only, through cursor 3. It sets RcdFound96 without touching any other
      /// field.
      /// </summary>
      protected void GetKey1596( )
      {
         /* Using cursor BC00155 */
         pr_default.execute(3, new Object[] {n86OpeSysId, A86OpeSysId});
         if ( (pr_default.getStatus(3) != 101) )
         {
            RcdFound96 = 1;
         }
         else
         {
            RcdFound96 = 0;
         }
         pr_default.close(3);
      }

      /// <summary>
      /// Loads the row for the current key through cursor 1. Mode is switched to "DSP" around
      /// standaloneModal so reading never fetches a new time or user. Load1596 then reads the row
      /// again through cursor 2 and sets the Z* snapshot. If the key is missing, the non-key fields
      /// are cleared. In both branches the caller's mode is restored.
      /// </summary>
      protected void getByPrimaryKey( )
      {
         /* Using cursor BC00153 */
         pr_default.execute(1, new Object[] {n86OpeSysId, A86OpeSysId});
         if ( (pr_default.getStatus(1) != 101) )
         {
            // Runs before the fetched values are assigned; Load1596 below overwrites the snapshot
            // again with ZM1596(-7).
            ZM1596( 7) ;
            RcdFound96 = 1;
            A86OpeSysId = BC00153_A86OpeSysId[0];
            n86OpeSysId = BC00153_n86OpeSysId[0];
            A550OpeSysDsc = BC00153_A550OpeSysDsc[0];
            A551OpeSysVer = BC00153_A551OpeSysVer[0];
            A935OpeSysCreDate = BC00153_A935OpeSysCreDate[0];
            n935OpeSysCreDate = BC00153_n935OpeSysCreDate[0];
            A936OpeSysCreUser = BC00153_A936OpeSysCreUser[0];
            n936OpeSysCreUser = BC00153_n936OpeSysCreUser[0];
            A937OpeSysUpdDate = BC00153_A937OpeSysUpdDate[0];
            n937OpeSysUpdDate = BC00153_n937OpeSysUpdDate[0];
            A938OpeSysUpdUser = BC00153_A938OpeSysUpdUser[0];
            n938OpeSysUpdUser = BC00153_n938OpeSysUpdUser[0];
            Z86OpeSysId = A86OpeSysId;
            sMode96 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Load1596( ) ;
            // A failure during Load1596 is treated as not found and leaves the non-key fields
            // empty.
            if ( AnyError == 1 )
            {
               RcdFound96 = 0;
               InitializeNonKey1596( ) ;
            }
            Gx_mode = sMode96;
         }
         else
         {
            RcdFound96 = 0;
            InitializeNonKey1596( ) ;
            sMode96 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Gx_mode = sMode96;
         }
         pr_default.close(1);
      }

      /// <summary>
      /// Picks "INS" or "UPD" from whether the key exists, then loads the row under that mode.
      /// </summary>
      protected void getEqualNoModal( )
      {
         GetKey1596( ) ;
         if ( RcdFound96 == 0 )
         {
            Gx_mode = "INS";
         }
         else
         {
            Gx_mode = "UPD";
         }
         getByPrimaryKey( ) ;
      }

      protected void insert_Check( )
      {
         CONFIRM_150( ) ;
      }

      /// <summary>
      /// Update and delete use the same confirmation as insert; CONFIRM_150 chooses the delete
      /// branch from Gx_mode.
      /// </summary>
      protected void update_Check( )
      {
         insert_Check( ) ;
      }

      protected void delete_Check( )
      {
         insert_Check( ) ;
      }

      /// <summary>
      /// Skipped on insert. Cursor 0 reads the stored row: status 103 means it is locked. Status
      /// 101 (row gone) or any column differing from its Z* copy yields "RecordWasChanged". The
      /// status test comes first in the condition, so the buffers are not compared when no row came
      /// back. Cursor 0 is left open here, and EndLevel1596 closes it.
      /// </summary>
      protected void CheckOptimisticConcurrency1596( )
      {
         if ( ! IsIns( ) )
         {
            /* Using cursor BC00152 */
            pr_default.execute(0, new Object[] {n86OpeSysId, A86OpeSysId});
            if ( (pr_default.getStatus(0) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"OperatingSystem"}), "RecordIsLocked", 1, "");
               AnyError = 1;
               return  ;
            }
            Gx_longc = false;
            if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z550OpeSysDsc, BC00152_A550OpeSysDsc[0]) != 0 ) || ( StringUtil.StrCmp(Z551OpeSysVer, BC00152_A551OpeSysVer[0]) != 0 ) || ( Z935OpeSysCreDate != BC00152_A935OpeSysCreDate[0] ) || ( StringUtil.StrCmp(Z936OpeSysCreUser, BC00152_A936OpeSysCreUser[0]) != 0 ) || ( Z937OpeSysUpdDate != BC00152_A937OpeSysUpdDate[0] ) )
            {
               Gx_longc = true;
            }
            // The update-user column is compared here, outside the Gx_longc test, but it leads to
            // the same error.
            if ( Gx_longc || ( StringUtil.StrCmp(Z938OpeSysUpdUser, BC00152_A938OpeSysUpdUser[0]) != 0 ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"OperatingSystem"}), "RecordWasChanged", 1, "");
               AnyError = 1;
               return  ;
            }
         }
      }

      /// <summary>
      /// Order matters. Stamps are applied first, then ZM1596(0) snapshots the values, then the
      /// concurrency check (a no-op while in "INS"), and then AfterConfirm1596 sets the update
      /// stamps just before the insert cursor runs.
      /// </summary>
      protected void Insert1596( )
      {
         BeforeValidate1596( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable1596( ) ;
         }
         if ( AnyError == 0 )
         {
            ZM1596( 0) ;
            CheckOptimisticConcurrency1596( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm1596( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert1596( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC00156 */
                     pr_default.execute(4, new Object[] {n86OpeSysId, A86OpeSysId, A550OpeSysDsc, A551OpeSysVer, n935OpeSysCreDate, A935OpeSysCreDate, n936OpeSysCreUser, A936OpeSysCreUser, n937OpeSysUpdDate, A937OpeSysUpdDate, n938OpeSysUpdUser, A938OpeSysUpdUser});
                     pr_default.close(4);
                     // Marks the OperatingSystem table as updated in the provider's cache after
                     // each write, so later cached reads see the change.
                     pr_default.SmartCacheProvider.SetUpdated("OperatingSystem");
                     // Status 1 from the insert means the key already exists. The
                     // "DuplicatePrimaryKey" code added here is what InsertOrUpdate looks for
                     // before it falls back to an update.
                     if ( (pr_default.getStatus(4) == 1) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     else
                     {
                        if ( AnyError == 0 )
                        {
                           endTrnMsgTxt = context.GetMessage( "GXM_sucadded", "");
                           endTrnMsgCod = "SuccessfullyAdded";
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
               // Reached when the concurrency check fails, so the stored row is read back into the
               // fields.
               Load1596( ) ;
            }
            EndLevel1596( ) ;
         }
         CloseExtendedTableCursors1596( ) ;
      }

      /// <summary>
      /// Same sequence as Insert1596 but without the snapshot step, because the Z* values must
      /// still hold what was read, for the concurrency comparison to mean anything.
      /// </summary>
      protected void Update1596( )
      {
         BeforeValidate1596( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable1596( ) ;
         }
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency1596( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm1596( ) ;
               if ( AnyError == 0 )
               {
                  BeforeUpdate1596( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC00157 */
                     pr_default.execute(5, new Object[] {A550OpeSysDsc, A551OpeSysVer, n935OpeSysCreDate, A935OpeSysCreDate, n936OpeSysCreUser, A936OpeSysCreUser, n937OpeSysUpdDate, A937OpeSysUpdDate, n938OpeSysUpdUser, A938OpeSysUpdUser, n86OpeSysId, A86OpeSysId});
                     pr_default.close(5);
                     pr_default.SmartCacheProvider.SetUpdated("OperatingSystem");
                     if ( (pr_default.getStatus(5) == 103) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"OperatingSystem"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     DeferredUpdate1596( ) ;
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           // Reads the stored row back, so the fields and Z* snapshot match what
                           // was written before control returns to the SDT.
                           getByPrimaryKey( ) ;
                           endTrnMsgTxt = context.GetMessage( "GXM_sucupdated", "");
                           endTrnMsgCod = "SuccessfullyUpdated";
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
            EndLevel1596( ) ;
         }
         CloseExtendedTableCursors1596( ) ;
      }

      protected void DeferredUpdate1596( )
      {
      }

      /// <summary>
      /// Forces "DLT" mode. After the concurrency check, reference checks and update stamps, cursor
      /// 6 removes the row. The stamps are set but not written, because cursor 6 receives only the
      /// key.
      /// </summary>
      protected void delete( )
      {
         Gx_mode = "DLT";
         BeforeValidate1596( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency1596( ) ;
         }
         if ( AnyError == 0 )
         {
            OnDeleteControls1596( ) ;
            AfterConfirm1596( ) ;
            if ( AnyError == 0 )
            {
               BeforeDelete1596( ) ;
               if ( AnyError == 0 )
               {
                  /* Using cursor BC00158 */
                  pr_default.execute(6, new Object[] {n86OpeSysId, A86OpeSysId});
                  pr_default.close(6);
                  pr_default.SmartCacheProvider.SetUpdated("OperatingSystem");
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
                     GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                     AnyError = 1;
                  }
               }
            }
         }
         // EndLevel1596 runs with "DLT" forced, so its non-insert branch closes cursor 0 opened by
         // the concurrency check. The previous mode is restored afterwards.
         sMode96 = Gx_mode;
         Gx_mode = "DLT";
         EndLevel1596( ) ;
         Gx_mode = sMode96;
      }

      /// <summary>
      /// Refuses to delete an id that session-history rows (cursor 7) or session rows (cursor 8)
      /// still refer to. Both checks run, so both messages can appear together.
      /// </summary>
      protected void OnDeleteControls1596( )
      {
         standaloneModal( ) ;
         if ( AnyError == 0 )
         {
            /* Using cursor BC00159 */
            pr_default.execute(7, new Object[] {n86OpeSysId, A86OpeSysId});
            if ( (pr_default.getStatus(7) != 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {context.GetMessage( "GAM Session History", "")}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(7);
            /* Using cursor BC001510 */
            pr_default.execute(8, new Object[] {n86OpeSysId, A86OpeSysId});
            if ( (pr_default.getStatus(8) != 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {context.GetMessage( "GAM Session", "")}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(8);
         }
      }

      /// <summary>
      /// Closes cursor 0 for every mode except insert, matching where
      /// CheckOptimisticConcurrency1596 opened it. With no error it marks the transaction ended; on
      /// error it clears the context's wjLoc and nUserReturn.
      /// </summary>
      protected void EndLevel1596( )
      {
         if ( ! IsIns( ) )
         {
            pr_default.close(0);
         }
         if ( AnyError == 0 )
         {
            BeforeComplete1596( ) ;
         }
         if ( AnyError == 0 )
         {
            trnEnded = 1;
         }
         else
         {
         }
         if ( AnyError != 0 )
         {
            context.wjLoc = "";
            context.nUserReturn = 0;
         }
      }

      /// <summary>
      /// Opens cursor 9 and loads the first row for the key. The cursor stays open until
      /// ScanKeyEnd1596, so the two must be called in pairs.
      /// </summary>
      public void ScanKeyStart1596( )
      {
         /* Using cursor BC001511 */
         pr_default.execute(9, new Object[] {n86OpeSysId, A86OpeSysId});
         RcdFound96 = 0;
         if ( (pr_default.getStatus(9) != 101) )
         {
            RcdFound96 = 1;
            A86OpeSysId = BC001511_A86OpeSysId[0];
            n86OpeSysId = BC001511_n86OpeSysId[0];
            A550OpeSysDsc = BC001511_A550OpeSysDsc[0];
            A551OpeSysVer = BC001511_A551OpeSysVer[0];
            A935OpeSysCreDate = BC001511_A935OpeSysCreDate[0];
            n935OpeSysCreDate = BC001511_n935OpeSysCreDate[0];
            A936OpeSysCreUser = BC001511_A936OpeSysCreUser[0];
            n936OpeSysCreUser = BC001511_n936OpeSysCreUser[0];
            A937OpeSysUpdDate = BC001511_A937OpeSysUpdDate[0];
            n937OpeSysUpdDate = BC001511_n937OpeSysUpdDate[0];
            A938OpeSysUpdUser = BC001511_A938OpeSysUpdUser[0];
            n938OpeSysUpdUser = BC001511_n938OpeSysUpdUser[0];
         }
      }

      /// <summary>
      /// Advances the open cursor 9 and loads the next row, if there is one.
      /// </summary>
      protected void ScanKeyNext1596( )
      {
         pr_default.readNext(9);
         RcdFound96 = 0;
         ScanKeyLoad1596( ) ;
      }

      /// <summary>
      /// Switches to "DSP" while copying from the buffers and then restores the mode.
      /// </summary>
      protected void ScanKeyLoad1596( )
      {
         sMode96 = Gx_mode;
         Gx_mode = "DSP";
         if ( (pr_default.getStatus(9) != 101) )
         {
            RcdFound96 = 1;
            A86OpeSysId = BC001511_A86OpeSysId[0];
            n86OpeSysId = BC001511_n86OpeSysId[0];
            A550OpeSysDsc = BC001511_A550OpeSysDsc[0];
            A551OpeSysVer = BC001511_A551OpeSysVer[0];
            A935OpeSysCreDate = BC001511_A935OpeSysCreDate[0];
            n935OpeSysCreDate = BC001511_n935OpeSysCreDate[0];
            A936OpeSysCreUser = BC001511_A936OpeSysCreUser[0];
            n936OpeSysCreUser = BC001511_n936OpeSysCreUser[0];
            A937OpeSysUpdDate = BC001511_A937OpeSysUpdDate[0];
            n937OpeSysUpdDate = BC001511_n937OpeSysUpdDate[0];
            A938OpeSysUpdUser = BC001511_A938OpeSysUpdUser[0];
            n938OpeSysUpdUser = BC001511_n938OpeSysUpdUser[0];
         }
         Gx_mode = sMode96;
      }

      protected void ScanKeyEnd1596( )
      {
         pr_default.close(9);
      }

      /// <summary>
      /// Stamps the update date and user from the values the last standaloneModal captured. This
      /// runs on insert, update and delete alike.
      /// </summary>
      protected void AfterConfirm1596( )
      {
         A937OpeSysUpdDate = AV7Now;
         n937OpeSysUpdDate = false;
         A938OpeSysUpdUser = AV8UserGUIDLoged;
         n938OpeSysUpdUser = false;
      }

      protected void BeforeInsert1596( )
      {
      }

      protected void BeforeUpdate1596( )
      {
      }

      protected void BeforeDelete1596( )
      {
      }

      protected void BeforeComplete1596( )
      {
      }

      protected void BeforeValidate1596( )
      {
      }

      protected void DisableAttributes1596( )
      {
      }

      protected void send_integrity_lvl_hashes1596( )
      {
      }

      /// <summary>
      /// Writes the fields into the bound SDT.
      /// </summary>
      protected void AddRow1596( )
      {
         VarsToRow96( bcOperatingSystem) ;
      }

      /// <summary>
      /// Reads the bound SDT, including the four stamp fields (forceLoad 1).
      /// </summary>
      protected void ReadRow1596( )
      {
         RowToVars96( bcOperatingSystem, 1) ;
      }

      /// <summary>
      /// Clears the non-key fields and their snapshot. The creation date and user are copied from
      /// the just-cleared AV7Now and AV8UserGUIDLoged, so they become MinValue and "", which
      /// standaloneModal treats as unset and fills on insert.
      /// </summary>
      protected void InitializeNonKey1596( )
      {
         AV7Now = DateTime.MinValue;
         AV8UserGUIDLoged = "";
         A550OpeSysDsc = "";
         A551OpeSysVer = "";
         A937OpeSysUpdDate = DateTime.MinValue;
         n937OpeSysUpdDate = false;
         A938OpeSysUpdUser = "";
         n938OpeSysUpdUser = false;
         A935OpeSysCreDate = AV7Now;
         n935OpeSysCreDate = false;
         A936OpeSysCreUser = AV8UserGUIDLoged;
         n936OpeSysCreUser = false;
         Z550OpeSysDsc = "";
         Z551OpeSysVer = "";
         Z935OpeSysCreDate = DateTime.MinValue;
         Z936OpeSysCreUser = "";
         Z937OpeSysUpdDate = DateTime.MinValue;
         Z938OpeSysUpdUser = "";
      }

      /// <summary>
      /// Like InitializeNonKey1596 but also resets the key to 0.
      /// </summary>
      protected void InitAll1596( )
      {
         A86OpeSysId = 0;
         n86OpeSysId = false;
         InitializeNonKey1596( ) ;
      }

      /// <summary>
      /// Applies the start values kept in i935OpeSysCreDate and i936OpeSysCreUser to the creation
      /// fields.
      /// </summary>
      protected void StandaloneModalInsert( )
      {
         A936OpeSysCreUser = i936OpeSysCreUser;
         n936OpeSysCreUser = false;
         A935OpeSysCreDate = i935OpeSysCreDate;
         n935OpeSysCreDate = false;
      }

      /// <summary>
      /// Mode tests compare Gx_mode with exact strings; any other value, including "", satisfies
      /// none of them.
      /// </summary>
      protected bool IsIns( )
      {
         return ((StringUtil.StrCmp(Gx_mode, "INS")==0) ? true : false) ;
      }

      protected bool IsDlt( )
      {
         return ((StringUtil.StrCmp(Gx_mode, "DLT")==0) ? true : false) ;
      }

      protected bool IsUpd( )
      {
         return ((StringUtil.StrCmp(Gx_mode, "UPD")==0) ? true : false) ;
      }

      protected bool IsDsp( )
      {
         return ((StringUtil.StrCmp(Gx_mode, "DSP")==0) ? true : false) ;
      }

      /// <summary>
      /// Copies the fields, the snapshot (_Z properties) and the null flags (_N, as 0 or 1) into
      /// the SDT. Mode is written both first and last.
      /// </summary>
      public void VarsToRow96( SdtOperatingSystem obj96 )
      {
         obj96.gxTpr_Mode = Gx_mode;
         obj96.gxTpr_Opesysdsc = A550OpeSysDsc;
         obj96.gxTpr_Opesysver = A551OpeSysVer;
         obj96.gxTpr_Opesysupddate = A937OpeSysUpdDate;
         obj96.gxTpr_Opesysupduser = A938OpeSysUpdUser;
         obj96.gxTpr_Opesyscredate = A935OpeSysCreDate;
         obj96.gxTpr_Opesyscreuser = A936OpeSysCreUser;
         obj96.gxTpr_Opesysid = A86OpeSysId;
         obj96.gxTpr_Opesysid_Z = Z86OpeSysId;
         obj96.gxTpr_Opesysdsc_Z = Z550OpeSysDsc;
         obj96.gxTpr_Opesysver_Z = Z551OpeSysVer;
         obj96.gxTpr_Opesyscredate_Z = Z935OpeSysCreDate;
         obj96.gxTpr_Opesyscreuser_Z = Z936OpeSysCreUser;
         obj96.gxTpr_Opesysupddate_Z = Z937OpeSysUpdDate;
         obj96.gxTpr_Opesysupduser_Z = Z938OpeSysUpdUser;
         obj96.gxTpr_Opesysid_N = Convert.ToInt16(n86OpeSysId);
         obj96.gxTpr_Opesyscredate_N = Convert.ToInt16(n935OpeSysCreDate);
         obj96.gxTpr_Opesyscreuser_N = Convert.ToInt16(n936OpeSysCreUser);
         obj96.gxTpr_Opesysupddate_N = Convert.ToInt16(n937OpeSysUpdDate);
         obj96.gxTpr_Opesysupduser_N = Convert.ToInt16(n938OpeSysUpdUser);
         obj96.gxTpr_Mode = Gx_mode;
      }

      /// <summary>
      /// Copies only the key into the SDT.
      /// </summary>
      public void KeyVarsToRow96( SdtOperatingSystem obj96 )
      {
         obj96.gxTpr_Opesysid = A86OpeSysId;
      }

      /// <summary>
      /// Copies the SDT into the fields. With forceLoad 0 the four stamp columns are skipped and
      /// keep their current values; any other value loads them. The key's null flag is first set
      /// false and then overwritten from the SDT's _N value.
      /// </summary>
      public void RowToVars96( SdtOperatingSystem obj96 ,
                               int forceLoad )
      {
         Gx_mode = obj96.gxTpr_Mode;
         A550OpeSysDsc = obj96.gxTpr_Opesysdsc;
         A551OpeSysVer = obj96.gxTpr_Opesysver;
         if ( forceLoad == 1 )
         {
            A937OpeSysUpdDate = obj96.gxTpr_Opesysupddate;
            n937OpeSysUpdDate = false;
         }
         if ( forceLoad == 1 )
         {
            A938OpeSysUpdUser = obj96.gxTpr_Opesysupduser;
            n938OpeSysUpdUser = false;
         }
         if ( forceLoad == 1 )
         {
            A935OpeSysCreDate = obj96.gxTpr_Opesyscredate;
            n935OpeSysCreDate = false;
         }
         if ( forceLoad == 1 )
         {
            A936OpeSysCreUser = obj96.gxTpr_Opesyscreuser;
            n936OpeSysCreUser = false;
         }
         A86OpeSysId = obj96.gxTpr_Opesysid;
         n86OpeSysId = false;
         Z86OpeSysId = obj96.gxTpr_Opesysid_Z;
         Z550OpeSysDsc = obj96.gxTpr_Opesysdsc_Z;
         Z551OpeSysVer = obj96.gxTpr_Opesysver_Z;
         Z935OpeSysCreDate = obj96.gxTpr_Opesyscredate_Z;
         Z936OpeSysCreUser = obj96.gxTpr_Opesyscreuser_Z;
         Z937OpeSysUpdDate = obj96.gxTpr_Opesysupddate_Z;
         Z938OpeSysUpdUser = obj96.gxTpr_Opesysupduser_Z;
         n86OpeSysId = Convert.ToBoolean(obj96.gxTpr_Opesysid_N);
         n935OpeSysCreDate = Convert.ToBoolean(obj96.gxTpr_Opesyscredate_N);
         n936OpeSysCreUser = Convert.ToBoolean(obj96.gxTpr_Opesyscreuser_N);
         n937OpeSysUpdDate = Convert.ToBoolean(obj96.gxTpr_Opesysupddate_N);
         n938OpeSysUpdUser = Convert.ToBoolean(obj96.gxTpr_Opesysupduser_N);
         Gx_mode = obj96.gxTpr_Mode;
      }

      /// <summary>
      /// Loads a row by the key in obj[0] rather than by the key in the SDT. A missing key leaves
      /// the mode "INS" with empty fields and adds "PrimaryKeyNotFound". The caller's message list
      /// is restored at the end, so the messages stay readable through GetMessages.
      /// </summary>
      public void LoadKey( Object[] obj )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         A86OpeSysId = (short)getParm(obj,0);
         n86OpeSysId = false;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         InitializeNonKey1596( ) ;
         ScanKeyStart1596( ) ;
         if ( RcdFound96 == 0 )
         {
            Gx_mode = "INS";
         }
         else
         {
            Gx_mode = "UPD";
            Z86OpeSysId = A86OpeSysId;
         }
         // Syncs the snapshot with whatever was loaded, so a later save compares against these
         // values.
         ZM1596( -7) ;
         OnLoadActions1596( ) ;
         AddRow1596( ) ;
         ScanKeyEnd1596( ) ;
         if ( RcdFound96 == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Same as LoadKey, but the key comes from the SDT through RowToVars96 with forceLoad 0.
      /// </summary>
      public void Load( )
      {
         AnyError = 0;
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         context.GX_msglist.removeAllItems();
         RowToVars96( bcOperatingSystem, 0) ;
         ScanKeyStart1596( ) ;
         if ( RcdFound96 == 0 )
         {
            Gx_mode = "INS";
         }
         else
         {
            Gx_mode = "UPD";
            Z86OpeSysId = A86OpeSysId;
         }
         ZM1596( -7) ;
         OnLoadActions1596( ) ;
         AddRow1596( ) ;
         ScanKeyEnd1596( ) ;
         if ( RcdFound96 == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Chooses the action from the mode, from whether the key exists and from whether the key
      /// changed. For example, in mode "UPD" with key 5 stored and Z86OpeSysId 5, it updates. With
      /// key 6, Z86OpeSysId 5 and row 6 existing, it restores 5 and fails with
      /// "CandidateKeyNotFound".
      /// </summary>
      protected void SaveImpl( )
      {
         GetKey1596( ) ;
         if ( IsIns( ) )
         {
            /* Insert record */
            Insert1596( ) ;
         }
         else
         {
            if ( RcdFound96 == 1 )
            {
               if ( A86OpeSysId != Z86OpeSysId )
               {
                  A86OpeSysId = Z86OpeSysId;
                  n86OpeSysId = false;
                  GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
                  AnyError = 1;
               }
               else if ( IsDlt( ) )
               {
                  delete( ) ;
                  // AfterTrn runs here and again at the end; the second call finds trnEnded
                  // already reset and only clears endTrnMsgTxt.
                  AfterTrn( ) ;
               }
               else
               {
                  Gx_mode = "UPD";
                  /* Update record */
                  Update1596( ) ;
               }
            }
            else
            {
               if ( IsDlt( ) )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
                  AnyError = 1;
               }
               else if ( A86OpeSysId != Z86OpeSysId )
               {
                  if ( IsUpd( ) )
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
                     AnyError = 1;
                  }
                  else
                  {
                     Gx_mode = "INS";
                     /* Insert record */
                     Insert1596( ) ;
                  }
               }
               else
               {
                  // The row is missing but the key is unchanged. In "UPD" this means the row was
                  // deleted since it was read; otherwise it is inserted.
                  if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                     AnyError = 1;
                  }
                  else
                  {
                     Gx_mode = "INS";
                     /* Insert record */
                     Insert1596( ) ;
                  }
               }
            }
         }
         AfterTrn( ) ;
      }

      /// <summary>
      /// Saves the SDT as a whole, with the stamps included (forceLoad 1), and writes the outcome,
      /// errors included, back into it.
      /// </summary>
      public void Save( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         RowToVars96( bcOperatingSystem, 1) ;
         SaveImpl( ) ;
         VarsToRow96( bcOperatingSystem) ;
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Always inserts, whatever mode the SDT carries, and returns true only when no error was
      /// raised.
      /// </summary>
      public bool Insert( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         RowToVars96( bcOperatingSystem, 1) ;
         Gx_mode = "INS";
         Insert1596( ) ;
         AfterTrn( ) ;
         VarsToRow96( bcOperatingSystem) ;
         context.GX_msglist = BackMsgLst;
         return (AnyError==0) ;
      }

      /// <summary>
      /// In "UPD" mode this is a normal save. In any other mode a second SDT loads the stored row,
      /// takes only the changed fields of the bound SDT through UpdateDirties, saves, and copies
      /// the result back. The errors and messages of that second transaction replace this one's.
      /// </summary>
      protected void UpdateImpl( )
      {
         if ( IsUpd( ) )
         {
            SaveImpl( ) ;
            VarsToRow96( bcOperatingSystem) ;
         }
         else
         {
            SdtOperatingSystem auxBC = new SdtOperatingSystem(context) ;
            IGxSilentTrn auxTrn = auxBC.getTransaction();
            auxBC.Load(A86OpeSysId);
            if ( auxTrn.Errors() == 0 )
            {
               auxBC.UpdateDirties(bcOperatingSystem);
               auxBC.Save();
               bcOperatingSystem.Copy(auxBC);
            }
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
      /// Returns true only when UpdateImpl ends without error.
      /// </summary>
      public bool Update( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         RowToVars96( bcOperatingSystem, 1) ;
         UpdateImpl( ) ;
         context.GX_msglist = BackMsgLst;
         return (AnyError==0) ;
      }

      /// <summary>
      /// Tries an insert first. When the message list's item value at position 1 is
      /// "DuplicatePrimaryKey", it clears the messages and updates instead; any other failure is
      /// written back to the SDT as is.
      /// </summary>
      public bool InsertOrUpdate( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         RowToVars96( bcOperatingSystem, 1) ;
         Gx_mode = "INS";
         Insert1596( ) ;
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
               VarsToRow96( bcOperatingSystem) ;
            }
         }
         else
         {
            AfterTrn( ) ;
            VarsToRow96( bcOperatingSystem) ;
         }
         context.GX_msglist = BackMsgLst;
         return (AnyError==0) ;
      }

      /// <summary>
      /// Runs the same branching as SaveImpl but only validates. RollbackDataStores at the end
      /// undoes any work done on pr_default, and the fields are still written back to the SDT.
      /// </summary>
      public void Check( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         RowToVars96( bcOperatingSystem, 0) ;
         GetKey1596( ) ;
         if ( RcdFound96 == 1 )
         {
            // The key already exists while inserting, so the check fails with
            // "DuplicatePrimaryKey".
            if ( IsIns( ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
               AnyError = 1;
            }
            else if ( A86OpeSysId != Z86OpeSysId )
            {
               A86OpeSysId = Z86OpeSysId;
               n86OpeSysId = false;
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
            if ( A86OpeSysId != Z86OpeSysId )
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
         context.RollbackDataStores("operatingsystem_bc",pr_default);
         VarsToRow96( bcOperatingSystem) ;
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

      public msglist GetMessages( )
      {
         return LclMsgLst ;
      }

      /// <summary>
      /// The SDT's mode is authoritative here and is copied into Gx_mode.
      /// </summary>
      public String GetMode( )
      {
         Gx_mode = bcOperatingSystem.gxTpr_Mode;
         return Gx_mode ;
      }

      /// <summary>
      /// Keeps Gx_mode and the SDT's mode in step.
      /// </summary>
      public void SetMode( String lMode )
      {
         Gx_mode = lMode;
         bcOperatingSystem.gxTpr_Mode = Gx_mode;
      }

      /// <summary>
      /// Binds a new SDT, whose empty mode is treated as "INS". With sdtToBc equal to 1, the
      /// current fields are written into that SDT; any other value loads the fields from it.
      /// Passing the already bound SDT only fills in its mode when that is empty.
      /// </summary>
      public void SetSDT( GxSilentTrnSdt sdt ,
                          short sdtToBc )
      {
         if ( sdt != bcOperatingSystem )
         {
            bcOperatingSystem = (SdtOperatingSystem)(sdt);
            if ( StringUtil.StrCmp(bcOperatingSystem.gxTpr_Mode, "") == 0 )
            {
               bcOperatingSystem.gxTpr_Mode = "INS";
            }
            if ( sdtToBc == 1 )
            {
               VarsToRow96( bcOperatingSystem) ;
            }
            else
            {
               RowToVars96( bcOperatingSystem, 1) ;
            }
         }
         else
         {
            if ( StringUtil.StrCmp(bcOperatingSystem.gxTpr_Mode, "") == 0 )
            {
               bcOperatingSystem.gxTpr_Mode = "INS";
            }
         }
      }

      /// <summary>
      /// Reloads every field, the stamps included, from the bound SDT.
      /// </summary>
      public void ReloadFromSDT( )
      {
         RowToVars96( bcOperatingSystem, 1) ;
      }

      public void ForceCommitOnExit( )
      {
      }

      /// <summary>
      /// Exposes the bound SDT, which holds the results after each call.
      /// </summary>
      public SdtOperatingSystem OperatingSystem_BC
      {
         get {
            return bcOperatingSystem ;
         }

      }

      /// <summary>
      /// Only prepares state; no request is processed here.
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
      /// Closes cursor 1 and, only when this instance built its own context, the context's
      /// connections.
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
      /// Only cursor 1 is closed here; the other cursors are closed by the methods that open them.
      /// </summary>
      protected override void CloseCursors( )
      {
         pr_default.close(1);
      }

      /// <summary>
      /// Resets every field and creates the one-element output buffers before building the
      /// providers. The providers receive these array objects and fill index 0 on each fetch, so
      /// the buffers must not be reassigned elsewhere.
      /// </summary>
      public override void initialize( )
      {
         Gx_mode = "";
         endTrnMsgTxt = "";
         endTrnMsgCod = "";
         Z550OpeSysDsc = "";
         A550OpeSysDsc = "";
         Z551OpeSysVer = "";
         A551OpeSysVer = "";
         Z935OpeSysCreDate = DateTime.MinValue;
         A935OpeSysCreDate = DateTime.MinValue;
         Z936OpeSysCreUser = "";
         A936OpeSysCreUser = "";
         Z937OpeSysUpdDate = DateTime.MinValue;
         A937OpeSysUpdDate = DateTime.MinValue;
         Z938OpeSysUpdUser = "";
         A938OpeSysUpdUser = "";
         AV7Now = DateTime.MinValue;
         AV8UserGUIDLoged = "";
         BC00154_A86OpeSysId = new short[1] ;
         BC00154_n86OpeSysId = new bool[] {false} ;
         BC00154_A550OpeSysDsc = new String[] {""} ;
         BC00154_A551OpeSysVer = new String[] {""} ;
         BC00154_A935OpeSysCreDate = new DateTime[] {DateTime.MinValue} ;
         BC00154_n935OpeSysCreDate = new bool[] {false} ;
         BC00154_A936OpeSysCreUser = new String[] {""} ;
         BC00154_n936OpeSysCreUser = new bool[] {false} ;
         BC00154_A937OpeSysUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC00154_n937OpeSysUpdDate = new bool[] {false} ;
         BC00154_A938OpeSysUpdUser = new String[] {""} ;
         BC00154_n938OpeSysUpdUser = new bool[] {false} ;
         BC00155_A86OpeSysId = new short[1] ;
         BC00155_n86OpeSysId = new bool[] {false} ;
         BC00153_A86OpeSysId = new short[1] ;
         BC00153_n86OpeSysId = new bool[] {false} ;
         BC00153_A550OpeSysDsc = new String[] {""} ;
         BC00153_A551OpeSysVer = new String[] {""} ;
         BC00153_A935OpeSysCreDate = new DateTime[] {DateTime.MinValue} ;
         BC00153_n935OpeSysCreDate = new bool[] {false} ;
         BC00153_A936OpeSysCreUser = new String[] {""} ;
         BC00153_n936OpeSysCreUser = new bool[] {false} ;
         BC00153_A937OpeSysUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC00153_n937OpeSysUpdDate = new bool[] {false} ;
         BC00153_A938OpeSysUpdUser = new String[] {""} ;
         BC00153_n938OpeSysUpdUser = new bool[] {false} ;
         sMode96 = "";
         BC00152_A86OpeSysId = new short[1] ;
         BC00152_n86OpeSysId = new bool[] {false} ;
         BC00152_A550OpeSysDsc = new String[] {""} ;
         BC00152_A551OpeSysVer = new String[] {""} ;
         BC00152_A935OpeSysCreDate = new DateTime[] {DateTime.MinValue} ;
         BC00152_n935OpeSysCreDate = new bool[] {false} ;
         BC00152_A936OpeSysCreUser = new String[] {""} ;
         BC00152_n936OpeSysCreUser = new bool[] {false} ;
         BC00152_A937OpeSysUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC00152_n937OpeSysUpdDate = new bool[] {false} ;
         BC00152_A938OpeSysUpdUser = new String[] {""} ;
         BC00152_n938OpeSysUpdUser = new bool[] {false} ;
         BC00159_A1RepId = new int[1] ;
         BC00159_A553SesHisToken = new String[] {""} ;
         BC001510_A1RepId = new int[1] ;
         BC001510_A276SesToken = new String[] {""} ;
         BC001511_A86OpeSysId = new short[1] ;
         BC001511_n86OpeSysId = new bool[] {false} ;
         BC001511_A550OpeSysDsc = new String[] {""} ;
         BC001511_A551OpeSysVer = new String[] {""} ;
         BC001511_A935OpeSysCreDate = new DateTime[] {DateTime.MinValue} ;
         BC001511_n935OpeSysCreDate = new bool[] {false} ;
         BC001511_A936OpeSysCreUser = new String[] {""} ;
         BC001511_n936OpeSysCreUser = new bool[] {false} ;
         BC001511_A937OpeSysUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC001511_n937OpeSysUpdDate = new bool[] {false} ;
         BC001511_A938OpeSysUpdUser = new String[] {""} ;
         BC001511_n938OpeSysUpdUser = new bool[] {false} ;
         i936OpeSysCreUser = "";
         i935OpeSysCreDate = DateTime.MinValue;
         BackMsgLst = new msglist();
         LclMsgLst = new msglist();
         // Built with an empty cursor list, so it has no cursors to run.
         pr_gam = new DataStoreProvider(context, new operatingsystem_bc__gam(),
            new Object[][] {
            }
         );
         // The position of each entry sets the cursor number: 0 to 3 read the operating-system
         // row, 4 to 6 (insert, update, delete) return nothing, 7 and 8 are the reference checks,
         // and 9 is the key scan.
         pr_default = new DataStoreProvider(context, new operatingsystem_bc__default(),
            new Object[][] {
                new Object[] {
               BC00152_A86OpeSysId, BC00152_A550OpeSysDsc, BC00152_A551OpeSysVer, BC00152_A935OpeSysCreDate, BC00152_n935OpeSysCreDate, BC00152_A936OpeSysCreUser, BC00152_n936OpeSysCreUser, BC00152_A937OpeSysUpdDate, BC00152_n937OpeSysUpdDate, BC00152_A938OpeSysUpdUser,
               BC00152_n938OpeSysUpdUser
               }
               , new Object[] {
               BC00153_A86OpeSysId, BC00153_A550OpeSysDsc, BC00153_A551OpeSysVer, BC00153_A935OpeSysCreDate, BC00153_n935OpeSysCreDate, BC00153_A936OpeSysCreUser, BC00153_n936OpeSysCreUser, BC00153_A937OpeSysUpdDate, BC00153_n937OpeSysUpdDate, BC00153_A938OpeSysUpdUser,
               BC00153_n938OpeSysUpdUser
               }
               , new Object[] {
               BC00154_A86OpeSysId, BC00154_A550OpeSysDsc, BC00154_A551OpeSysVer, BC00154_A935OpeSysCreDate, BC00154_n935OpeSysCreDate, BC00154_A936OpeSysCreUser, BC00154_n936OpeSysCreUser, BC00154_A937OpeSysUpdDate, BC00154_n937OpeSysUpdDate, BC00154_A938OpeSysUpdUser,
               BC00154_n938OpeSysUpdUser
               }
               , new Object[] {
               BC00155_A86OpeSysId
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               BC00159_A1RepId, BC00159_A553SesHisToken
               }
               , new Object[] {
               BC001510_A1RepId, BC001510_A276SesToken
               }
               , new Object[] {
               BC001511_A86OpeSysId, BC001511_A550OpeSysDsc, BC001511_A551OpeSysVer, BC001511_A935OpeSysCreDate, BC001511_n935OpeSysCreDate, BC001511_A936OpeSysCreUser, BC001511_n936OpeSysCreUser, BC001511_A937OpeSysUpdDate, BC001511_n937OpeSysUpdDate, BC001511_A938OpeSysUpdUser,
               BC001511_n938OpeSysUpdUser
               }
            }
         );
         // Resets the creation fields, their start copies and their null flags. standaloneNotModal
         // then sets Gx_BScreen to 0, so insert defaults apply on the next insert.
         Z935OpeSysCreDate = DateTime.MinValue;
         n935OpeSysCreDate = false;
         A935OpeSysCreDate = DateTime.MinValue;
         n935OpeSysCreDate = false;
         i935OpeSysCreDate = DateTime.MinValue;
         n935OpeSysCreDate = false;
         Z936OpeSysCreUser = "";
         n936OpeSysCreUser = false;
         A936OpeSysCreUser = "";
         n936OpeSysCreUser = false;
         i936OpeSysCreUser = "";
         n936OpeSysCreUser = false;
         INITTRN();
         standaloneNotModal( ) ;
      }

      /// <summary>
      /// Gives the IGxSilentTrn interface read and write access to the context the handler already
      /// holds.
      /// </summary>
      IGxContext IGxSilentTrn.context
      {
         get {
            return context ;
         }

         set {
            context = value ;
         }

      }

   }

}
