/*
 * Holds the SQL statements, parameter lists and result readers that a data layer uses to read and
 * write RoleAppPrm rows and their child RoleAppPrmProp rows, with lookups in Role and
 * AppPermission along the way. getCursors wraps each entry of a static CursorDef table in a
 * cursor. cursorDefinitions builds that table once and every instance then shares it, so cursor
 * number n always runs statement def[n]. Read cursors are drained through getResults, which
 * switches on the same number and copies each result column into the caller's one-element typed
 * arrays; the insert, update and delete cursors have no case there. Three things must stay aligned
 * by position: the placeholders in each statement, its ParDef array, and the column reads in its
 * getResults case.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API {
   /// <summary>
   /// Supplies the three members the data layer calls here: the cursor list, the per-cursor row
   /// reader, and the data store name. The shared definitions come from the static def field rather
   /// than from instance state.
   /// </summary>
   public class roleappprm_bc__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
   {
      /// <summary>
      /// Returns a new array of twenty cursors on each call, but every cursor wraps a CursorDef
      /// from the one static table. Slots 8–10 and 15–17 are UpdateCursor because their definitions
      /// are INSERT, UPDATE or DELETE statements. All other slots are ForEachCursor over SELECT
      /// statements.
      /// </summary>
      public ICursor[] getCursors( )
      {
         // Must run before any def[i] is read below. On every call after the first it returns at
         // once, because def is already set.
         cursorDefinitions() ;
         Cursor[] cursors;
         cursors = new Cursor[20];
         // Cursors 0 and 1 read one RoleAppPrmProp row by its full seven-column key. Cursor 0 also
         // locks the row with FOR UPDATE NOWAIT, so the statement fails at once if another
         // transaction holds the row, instead of waiting.
         cursors[0] = new ForEachCursor(def[0])
         ;
         cursors[1] = new ForEachCursor(def[1])
         ;
         // Cursors 2 and 3 are the same locking and plain pair for the parent RoleAppPrm row,
         // which is keyed on five columns.
         cursors[2] = new ForEachCursor(def[2])
         ;
         cursors[3] = new ForEachCursor(def[3])
         ;
         // Cursor 4 looks up a Role by RepId and RoleId and returns only RepId. Cursor 19 runs the
         // identical query.
         cursors[4] = new ForEachCursor(def[4])
         ;
         // Cursor 5 fetches AppPrmName and AppPrmDsc for one AppPermission key. Cursor 11 runs the
         // identical query.
         cursors[5] = new ForEachCursor(def[5])
         ;
         // Cursor 6 joins RoleAppPrm to AppPermission, so the row carries the permission
         // description next to the role's own columns. Cursor 12 runs the identical query.
         cursors[6] = new ForEachCursor(def[6])
         ;
         // Cursor 7 returns only the five key columns of a RoleAppPrm row, which is enough to tell
         // whether that key is already stored.
         cursors[7] = new ForEachCursor(def[7])
         ;
         // Cursors 8, 9 and 10 are the INSERT, UPDATE and DELETE for RoleAppPrm, in that order.
         cursors[8] = new UpdateCursor(def[8])
         ;
         cursors[9] = new UpdateCursor(def[9])
         ;
         cursors[10] = new UpdateCursor(def[10])
         ;
         // Cursors 11 to 14 repeat the AppPermission lookup and the join. They then add a full
         // RoleAppPrmProp read by key (cursor 13) and a key-only existence check on RoleAppPrmProp
         // (cursor 14).
         cursors[11] = new ForEachCursor(def[11])
         ;
         cursors[12] = new ForEachCursor(def[12])
         ;
         cursors[13] = new ForEachCursor(def[13])
         ;
         cursors[14] = new ForEachCursor(def[14])
         ;
         // Cursors 15, 16 and 17 are the INSERT, UPDATE and DELETE for RoleAppPrmProp, in that
         // order.
         cursors[15] = new UpdateCursor(def[15])
         ;
         cursors[16] = new UpdateCursor(def[16])
         ;
         cursors[17] = new UpdateCursor(def[17])
         ;
         // Cursor 18 lists every RoleAppPrmProp row under one RoleAppPrm key, ordered by the full
         // seven-column key. Cursor 19 is the second copy of the Role lookup.
         cursors[18] = new ForEachCursor(def[18])
         ;
         cursors[19] = new ForEachCursor(def[19])
         ;
         // Callers and getResults both depend on these slot numbers. Adding or removing an entry
         // here, or in def, shifts every later index.
         return cursors ;
      }

      /// <summary>
      /// Shared by all instances through the static field. Index i here is cursor i in getCursors
      /// and case i in getResults. The statement names run one higher: def[0] is BC000S2 and
      /// def[19] is BC000S21.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         // The null check makes the whole build run once. The local prmBC000S* arrays exist only
         // to be passed to the CursorDef constructors at the end of this block.
         if ( def == null )
         {
            Object[] prmBC000S2 ;
            // Each ParDef gives a placeholder name, a type, a length and a scale. This array
            // follows the order of the placeholders in BC000S2: RepId, RoleId, AppId, AppPrmGUID,
            // RoleAppPrmToken, RoleAppPrmPropId, RoleAppPrmPropToken.
            prmBC000S2 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("RoleId",GXType.Number,12,0) ,
            new ParDef("AppId",GXType.Number,12,0) ,
            new ParDef("AppPrmGUID",GXType.NChar,40,0){ChkEmpty=true} ,
            new ParDef("RoleAppPrmToken",GXType.NChar,254,0){ChkEmpty=true} ,
            new ParDef("RoleAppPrmPropId",GXType.NChar,60,0){ChkEmpty=true} ,
            new ParDef("RoleAppPrmPropToken",GXType.NChar,40,0){ChkEmpty=true}
            } ;
            Object[] prmBC000S3 ;
            prmBC000S3 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("RoleId",GXType.Number,12,0) ,
            new ParDef("AppId",GXType.Number,12,0) ,
            new ParDef("AppPrmGUID",GXType.NChar,40,0){ChkEmpty=true} ,
            new ParDef("RoleAppPrmToken",GXType.NChar,254,0){ChkEmpty=true} ,
            new ParDef("RoleAppPrmPropId",GXType.NChar,60,0){ChkEmpty=true} ,
            new ParDef("RoleAppPrmPropToken",GXType.NChar,40,0){ChkEmpty=true}
            } ;
            // The five-column RoleAppPrm key, used by the locking read BC000S4. The same list
            // recurs for BC000S5, S8, S9, S12 and S14.
            Object[] prmBC000S4 ;
            prmBC000S4 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("RoleId",GXType.Number,12,0) ,
            new ParDef("AppId",GXType.Number,12,0) ,
            new ParDef("AppPrmGUID",GXType.NChar,40,0){ChkEmpty=true} ,
            new ParDef("RoleAppPrmToken",GXType.NChar,254,0){ChkEmpty=true}
            } ;
            Object[] prmBC000S5 ;
            prmBC000S5 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("RoleId",GXType.Number,12,0) ,
            new ParDef("AppId",GXType.Number,12,0) ,
            new ParDef("AppPrmGUID",GXType.NChar,40,0){ChkEmpty=true} ,
            new ParDef("RoleAppPrmToken",GXType.NChar,254,0){ChkEmpty=true}
            } ;
            // The two-column Role key: RepId and RoleId.
            Object[] prmBC000S6 ;
            prmBC000S6 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("RoleId",GXType.Number,12,0)
            } ;
            // The three-column AppPermission key. It has no RoleId, because the permission belongs
            // to the application, not to a role.
            Object[] prmBC000S7 ;
            prmBC000S7 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("AppId",GXType.Number,12,0) ,
            new ParDef("AppPrmGUID",GXType.NChar,40,0){ChkEmpty=true}
            } ;
            Object[] prmBC000S8 ;
            prmBC000S8 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("RoleId",GXType.Number,12,0) ,
            new ParDef("AppId",GXType.Number,12,0) ,
            new ParDef("AppPrmGUID",GXType.NChar,40,0){ChkEmpty=true} ,
            new ParDef("RoleAppPrmToken",GXType.NChar,254,0){ChkEmpty=true}
            } ;
            Object[] prmBC000S9 ;
            prmBC000S9 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("RoleId",GXType.Number,12,0) ,
            new ParDef("AppId",GXType.Number,12,0) ,
            new ParDef("AppPrmGUID",GXType.NChar,40,0){ChkEmpty=true} ,
            new ParDef("RoleAppPrmToken",GXType.NChar,254,0){ChkEmpty=true}
            } ;
            Object[] prmBC000S10 ;
            // This order follows the column list of the BC000S10 INSERT: data columns first, with
            // RoleAppPrmToken second, and the remaining four key columns last. The four audit
            // columns are marked Nullable, which matches the wasNull flags read back for those
            // columns in getResults cases 2, 3, 6 and 12.
            prmBC000S10 = new Object[] {
            new ParDef("AppPrmName",GXType.NChar,254,0){ChkEmpty=true} ,
            new ParDef("RoleAppPrmToken",GXType.NChar,254,0){ChkEmpty=true} ,
            new ParDef("RoleAppPrmType",GXType.NChar,1,0){ChkEmpty=true} ,
            new ParDef("RoleAppPrmInh",GXType.Byte,4,0) ,
            new ParDef("RoleAppPrmCreDate",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("RoleAppPrmCreUser",GXType.NVarChar,250,60){Nullable=true,ChkEmpty=true} ,
            new ParDef("RoleAppPrmUpdDate",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("RoleAppPrmUpdUser",GXType.NVarChar,250,60){Nullable=true,ChkEmpty=true} ,
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("RoleId",GXType.Number,12,0) ,
            new ParDef("AppId",GXType.Number,12,0) ,
            new ParDef("AppPrmGUID",GXType.NChar,40,0){ChkEmpty=true}
            } ;
            Object[] prmBC000S11 ;
            // The seven SET parameters come first, then the five-column WHERE key. RoleAppPrmToken
            // appears only in the WHERE part because key columns are never rewritten by this
            // UPDATE.
            prmBC000S11 = new Object[] {
            new ParDef("AppPrmName",GXType.NChar,254,0){ChkEmpty=true} ,
            new ParDef("RoleAppPrmType",GXType.NChar,1,0){ChkEmpty=true} ,
            new ParDef("RoleAppPrmInh",GXType.Byte,4,0) ,
            new ParDef("RoleAppPrmCreDate",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("RoleAppPrmCreUser",GXType.NVarChar,250,60){Nullable=true,ChkEmpty=true} ,
            new ParDef("RoleAppPrmUpdDate",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("RoleAppPrmUpdUser",GXType.NVarChar,250,60){Nullable=true,ChkEmpty=true} ,
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("RoleId",GXType.Number,12,0) ,
            new ParDef("AppId",GXType.Number,12,0) ,
            new ParDef("AppPrmGUID",GXType.NChar,40,0){ChkEmpty=true} ,
            new ParDef("RoleAppPrmToken",GXType.NChar,254,0){ChkEmpty=true}
            } ;
            Object[] prmBC000S12 ;
            // The five-column key for the BC000S12 DELETE of a RoleAppPrm row.
            prmBC000S12 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("RoleId",GXType.Number,12,0) ,
            new ParDef("AppId",GXType.Number,12,0) ,
            new ParDef("AppPrmGUID",GXType.NChar,40,0){ChkEmpty=true} ,
            new ParDef("RoleAppPrmToken",GXType.NChar,254,0){ChkEmpty=true}
            } ;
            Object[] prmBC000S13 ;
            prmBC000S13 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("AppId",GXType.Number,12,0) ,
            new ParDef("AppPrmGUID",GXType.NChar,40,0){ChkEmpty=true}
            } ;
            Object[] prmBC000S14 ;
            prmBC000S14 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("RoleId",GXType.Number,12,0) ,
            new ParDef("AppId",GXType.Number,12,0) ,
            new ParDef("AppPrmGUID",GXType.NChar,40,0){ChkEmpty=true} ,
            new ParDef("RoleAppPrmToken",GXType.NChar,254,0){ChkEmpty=true}
            } ;
            Object[] prmBC000S15 ;
            // The full seven-column RoleAppPrmProp key for BC000S15, a read by key that still
            // carries an ORDER BY and a FIRST_ROWS(11) hint.
            prmBC000S15 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("RoleId",GXType.Number,12,0) ,
            new ParDef("AppId",GXType.Number,12,0) ,
            new ParDef("AppPrmGUID",GXType.NChar,40,0){ChkEmpty=true} ,
            new ParDef("RoleAppPrmToken",GXType.NChar,254,0){ChkEmpty=true} ,
            new ParDef("RoleAppPrmPropId",GXType.NChar,60,0){ChkEmpty=true} ,
            new ParDef("RoleAppPrmPropToken",GXType.NChar,40,0){ChkEmpty=true}
            } ;
            Object[] prmBC000S16 ;
            prmBC000S16 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("RoleId",GXType.Number,12,0) ,
            new ParDef("AppId",GXType.Number,12,0) ,
            new ParDef("AppPrmGUID",GXType.NChar,40,0){ChkEmpty=true} ,
            new ParDef("RoleAppPrmToken",GXType.NChar,254,0){ChkEmpty=true} ,
            new ParDef("RoleAppPrmPropId",GXType.NChar,60,0){ChkEmpty=true} ,
            new ParDef("RoleAppPrmPropToken",GXType.NChar,40,0){ChkEmpty=true}
            } ;
            Object[] prmBC000S17 ;
            // This order mirrors the BC000S17 INSERT column list: RoleId first, RepId and AppId
            // last, and the prop data in between. None of these parameters is Nullable, and the
            // prop readers in getResults take no wasNull flags either.
            prmBC000S17 = new Object[] {
            new ParDef("RoleId",GXType.Number,12,0) ,
            new ParDef("AppPrmGUID",GXType.NChar,40,0){ChkEmpty=true} ,
            new ParDef("RoleAppPrmToken",GXType.NChar,254,0){ChkEmpty=true} ,
            new ParDef("RoleAppPrmPropId",GXType.NChar,60,0){ChkEmpty=true} ,
            new ParDef("RoleAppPrmPropToken",GXType.NChar,40,0){ChkEmpty=true} ,
            new ParDef("RoleAppPrmPropUpdDate",GXType.DateTime,10,5) ,
            new ParDef("RoleAppPrmPropCreUser",GXType.NVarChar,250,60){ChkEmpty=true} ,
            new ParDef("RoleAppPrmPropCreDate",GXType.DateTime,10,5) ,
            new ParDef("RoleAppPrmPropUpdUser",GXType.NVarChar,250,60){ChkEmpty=true} ,
            new ParDef("RoleAppPrmPropValue",GXType.NVarChar,2000,100){ChkEmpty=true} ,
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("AppId",GXType.Number,12,0)
            } ;
            Object[] prmBC000S18 ;
            // The five data columns come first, then the seven-column key in the WHERE clause of
            // BC000S18. None of the key columns is updated.
            prmBC000S18 = new Object[] {
            new ParDef("RoleAppPrmPropUpdDate",GXType.DateTime,10,5) ,
            new ParDef("RoleAppPrmPropCreUser",GXType.NVarChar,250,60){ChkEmpty=true} ,
            new ParDef("RoleAppPrmPropCreDate",GXType.DateTime,10,5) ,
            new ParDef("RoleAppPrmPropUpdUser",GXType.NVarChar,250,60){ChkEmpty=true} ,
            new ParDef("RoleAppPrmPropValue",GXType.NVarChar,2000,100){ChkEmpty=true} ,
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("RoleId",GXType.Number,12,0) ,
            new ParDef("AppId",GXType.Number,12,0) ,
            new ParDef("AppPrmGUID",GXType.NChar,40,0){ChkEmpty=true} ,
            new ParDef("RoleAppPrmToken",GXType.NChar,254,0){ChkEmpty=true} ,
            new ParDef("RoleAppPrmPropId",GXType.NChar,60,0){ChkEmpty=true} ,
            new ParDef("RoleAppPrmPropToken",GXType.NChar,40,0){ChkEmpty=true}
            } ;
            Object[] prmBC000S19 ;
            prmBC000S19 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("RoleId",GXType.Number,12,0) ,
            new ParDef("AppId",GXType.Number,12,0) ,
            new ParDef("AppPrmGUID",GXType.NChar,40,0){ChkEmpty=true} ,
            new ParDef("RoleAppPrmToken",GXType.NChar,254,0){ChkEmpty=true} ,
            new ParDef("RoleAppPrmPropId",GXType.NChar,60,0){ChkEmpty=true} ,
            new ParDef("RoleAppPrmPropToken",GXType.NChar,40,0){ChkEmpty=true}
            } ;
            Object[] prmBC000S20 ;
            // Only the five parent key columns. BC000S20 therefore matches every RoleAppPrmProp
            // row under one RoleAppPrm, rather than a single row.
            prmBC000S20 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("RoleId",GXType.Number,12,0) ,
            new ParDef("AppId",GXType.Number,12,0) ,
            new ParDef("AppPrmGUID",GXType.NChar,40,0){ChkEmpty=true} ,
            new ParDef("RoleAppPrmToken",GXType.NChar,254,0){ChkEmpty=true}
            } ;
            Object[] prmBC000S21 ;
            // The Role key again, for the second copy of the Role lookup (BC000S21).
            prmBC000S21 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("RoleId",GXType.Number,12,0)
            } ;
            // In each SELECT entry, the integer after the parameter array equals its FIRST_ROWS
            // hint where one exists (1, 11 or 100) and is 1 otherwise. Only the Role lookups
            // BC000S6 and BC000S21 set GxCacheFrequency.TIME_TO_TIME; every other SELECT has
            // caching OFF. The INSERT, UPDATE and DELETE entries use the shorter constructor that
            // takes just the statement, the error mask and the parameters.
            def= new CursorDef[] {
                new CursorDef("BC000S2", "SELECT RoleId, AppPrmGUID, RoleAppPrmToken, RoleAppPrmPropId, RoleAppPrmPropToken, RoleAppPrmPropUpdDate, RoleAppPrmPropCreUser, RoleAppPrmPropCreDate, RoleAppPrmPropUpdUser, RoleAppPrmPropValue, RepId, AppId FROM RoleAppPrmProp WHERE RepId = :RepId AND RoleId = :RoleId AND AppId = :AppId AND AppPrmGUID = :AppPrmGUID AND RoleAppPrmToken = :RoleAppPrmToken AND RoleAppPrmPropId = :RoleAppPrmPropId AND RoleAppPrmPropToken = :RoleAppPrmPropToken  FOR UPDATE OF RoleAppPrmPropUpdDate, RoleAppPrmPropCreUser, RoleAppPrmPropCreDate, RoleAppPrmPropUpdUser, RoleAppPrmPropValue NOWAIT",true, GxErrorMask.GX_NOMASK, false, this,prmBC000S2,1, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("BC000S3", "SELECT RoleId, AppPrmGUID, RoleAppPrmToken, RoleAppPrmPropId, RoleAppPrmPropToken, RoleAppPrmPropUpdDate, RoleAppPrmPropCreUser, RoleAppPrmPropCreDate, RoleAppPrmPropUpdUser, RoleAppPrmPropValue, RepId, AppId FROM RoleAppPrmProp WHERE RepId = :RepId AND RoleId = :RoleId AND AppId = :AppId AND AppPrmGUID = :AppPrmGUID AND RoleAppPrmToken = :RoleAppPrmToken AND RoleAppPrmPropId = :RoleAppPrmPropId AND RoleAppPrmPropToken = :RoleAppPrmPropToken ",true, GxErrorMask.GX_NOMASK, false, this,prmBC000S3,1, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("BC000S4", "SELECT RoleAppPrmToken, RoleAppPrmType, RoleAppPrmInh, RoleAppPrmCreDate, RoleAppPrmCreUser, RoleAppPrmUpdDate, RoleAppPrmUpdUser, RepId, RoleId, AppId, AppPrmGUID, AppPrmName FROM RoleAppPrm WHERE RepId = :RepId AND RoleId = :RoleId AND AppId = :AppId AND AppPrmGUID = :AppPrmGUID AND RoleAppPrmToken = :RoleAppPrmToken  FOR UPDATE OF RoleAppPrmType, RoleAppPrmInh, RoleAppPrmCreDate, RoleAppPrmCreUser, RoleAppPrmUpdDate, RoleAppPrmUpdUser, AppPrmName NOWAIT",true, GxErrorMask.GX_NOMASK, false, this,prmBC000S4,1, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("BC000S5", "SELECT RoleAppPrmToken, RoleAppPrmType, RoleAppPrmInh, RoleAppPrmCreDate, RoleAppPrmCreUser, RoleAppPrmUpdDate, RoleAppPrmUpdUser, RepId, RoleId, AppId, AppPrmGUID, AppPrmName FROM RoleAppPrm WHERE RepId = :RepId AND RoleId = :RoleId AND AppId = :AppId AND AppPrmGUID = :AppPrmGUID AND RoleAppPrmToken = :RoleAppPrmToken ",true, GxErrorMask.GX_NOMASK, false, this,prmBC000S5,1, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("BC000S6", "SELECT RepId FROM Role WHERE RepId = :RepId AND RoleId = :RoleId ",true, GxErrorMask.GX_NOMASK, false, this,prmBC000S6,1, GxCacheFrequency.TIME_TO_TIME ,true,false )
             ,new CursorDef("BC000S7", "SELECT AppPrmName, AppPrmDsc FROM AppPermission WHERE RepId = :RepId AND AppId = :AppId AND AppPrmGUID = :AppPrmGUID ",true, GxErrorMask.GX_NOMASK, false, this,prmBC000S7,1, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("BC000S8", "SELECT /*+ FIRST_ROWS(100) */ TM1.RoleAppPrmToken, TM1.AppPrmName, T2.AppPrmDsc, TM1.RoleAppPrmType, TM1.RoleAppPrmInh, TM1.RoleAppPrmCreDate, TM1.RoleAppPrmCreUser, TM1.RoleAppPrmUpdDate, TM1.RoleAppPrmUpdUser, TM1.RepId, TM1.RoleId, TM1.AppId, TM1.AppPrmGUID FROM (RoleAppPrm TM1 INNER JOIN AppPermission T2 ON T2.RepId = TM1.RepId AND T2.AppId = TM1.AppId AND T2.AppPrmGUID = TM1.AppPrmGUID) WHERE TM1.RepId = :RepId and TM1.RoleId = :RoleId and TM1.AppId = :AppId and TM1.AppPrmGUID = :AppPrmGUID and TM1.RoleAppPrmToken = :RoleAppPrmToken ORDER BY TM1.RepId, TM1.RoleId, TM1.AppId, TM1.AppPrmGUID, TM1.RoleAppPrmToken ",true, GxErrorMask.GX_NOMASK, false, this,prmBC000S8,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("BC000S9", "SELECT /*+ FIRST_ROWS(1) */ RepId, RoleId, AppId, AppPrmGUID, RoleAppPrmToken FROM RoleAppPrm WHERE RepId = :RepId AND RoleId = :RoleId AND AppId = :AppId AND AppPrmGUID = :AppPrmGUID AND RoleAppPrmToken = :RoleAppPrmToken ",true, GxErrorMask.GX_NOMASK, false, this,prmBC000S9,1, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("BC000S10", "INSERT INTO RoleAppPrm(AppPrmName, RoleAppPrmToken, RoleAppPrmType, RoleAppPrmInh, RoleAppPrmCreDate, RoleAppPrmCreUser, RoleAppPrmUpdDate, RoleAppPrmUpdUser, RepId, RoleId, AppId, AppPrmGUID) VALUES(:AppPrmName, :RoleAppPrmToken, :RoleAppPrmType, :RoleAppPrmInh, :RoleAppPrmCreDate, :RoleAppPrmCreUser, :RoleAppPrmUpdDate, :RoleAppPrmUpdUser, :RepId, :RoleId, :AppId, :AppPrmGUID)", GxErrorMask.GX_NOMASK,prmBC000S10)
             ,new CursorDef("BC000S11", "UPDATE RoleAppPrm SET AppPrmName=:AppPrmName, RoleAppPrmType=:RoleAppPrmType, RoleAppPrmInh=:RoleAppPrmInh, RoleAppPrmCreDate=:RoleAppPrmCreDate, RoleAppPrmCreUser=:RoleAppPrmCreUser, RoleAppPrmUpdDate=:RoleAppPrmUpdDate, RoleAppPrmUpdUser=:RoleAppPrmUpdUser  WHERE RepId = :RepId AND RoleId = :RoleId AND AppId = :AppId AND AppPrmGUID = :AppPrmGUID AND RoleAppPrmToken = :RoleAppPrmToken", GxErrorMask.GX_NOMASK,prmBC000S11)
             ,new CursorDef("BC000S12", "DELETE FROM RoleAppPrm  WHERE RepId = :RepId AND RoleId = :RoleId AND AppId = :AppId AND AppPrmGUID = :AppPrmGUID AND RoleAppPrmToken = :RoleAppPrmToken", GxErrorMask.GX_NOMASK,prmBC000S12)
             ,new CursorDef("BC000S13", "SELECT AppPrmName, AppPrmDsc FROM AppPermission WHERE RepId = :RepId AND AppId = :AppId AND AppPrmGUID = :AppPrmGUID ",true, GxErrorMask.GX_NOMASK, false, this,prmBC000S13,1, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("BC000S14", "SELECT /*+ FIRST_ROWS(100) */ TM1.RoleAppPrmToken, TM1.AppPrmName, T2.AppPrmDsc, TM1.RoleAppPrmType, TM1.RoleAppPrmInh, TM1.RoleAppPrmCreDate, TM1.RoleAppPrmCreUser, TM1.RoleAppPrmUpdDate, TM1.RoleAppPrmUpdUser, TM1.RepId, TM1.RoleId, TM1.AppId, TM1.AppPrmGUID FROM (RoleAppPrm TM1 INNER JOIN AppPermission T2 ON T2.RepId = TM1.RepId AND T2.AppId = TM1.AppId AND T2.AppPrmGUID = TM1.AppPrmGUID) WHERE TM1.RepId = :RepId and TM1.RoleId = :RoleId and TM1.AppId = :AppId and TM1.AppPrmGUID = :AppPrmGUID and TM1.RoleAppPrmToken = :RoleAppPrmToken ORDER BY TM1.RepId, TM1.RoleId, TM1.AppId, TM1.AppPrmGUID, TM1.RoleAppPrmToken ",true, GxErrorMask.GX_NOMASK, false, this,prmBC000S14,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("BC000S15", "SELECT /*+ FIRST_ROWS(11) */ RoleId, AppPrmGUID, RoleAppPrmToken, RoleAppPrmPropId, RoleAppPrmPropToken, RoleAppPrmPropUpdDate, RoleAppPrmPropCreUser, RoleAppPrmPropCreDate, RoleAppPrmPropUpdUser, RoleAppPrmPropValue, RepId, AppId FROM RoleAppPrmProp WHERE RepId = :RepId and RoleId = :RoleId and AppId = :AppId and AppPrmGUID = :AppPrmGUID and RoleAppPrmToken = :RoleAppPrmToken and RoleAppPrmPropId = :RoleAppPrmPropId and RoleAppPrmPropToken = :RoleAppPrmPropToken ORDER BY RepId, RoleId, AppId, AppPrmGUID, RoleAppPrmToken, RoleAppPrmPropId, RoleAppPrmPropToken ",true, GxErrorMask.GX_NOMASK, false, this,prmBC000S15,11, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("BC000S16", "SELECT /*+ FIRST_ROWS(1) */ RepId, RoleId, AppId, AppPrmGUID, RoleAppPrmToken, RoleAppPrmPropId, RoleAppPrmPropToken FROM RoleAppPrmProp WHERE RepId = :RepId AND RoleId = :RoleId AND AppId = :AppId AND AppPrmGUID = :AppPrmGUID AND RoleAppPrmToken = :RoleAppPrmToken AND RoleAppPrmPropId = :RoleAppPrmPropId AND RoleAppPrmPropToken = :RoleAppPrmPropToken ",true, GxErrorMask.GX_NOMASK, false, this,prmBC000S16,1, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("BC000S17", "INSERT INTO RoleAppPrmProp(RoleId, AppPrmGUID, RoleAppPrmToken, RoleAppPrmPropId, RoleAppPrmPropToken, RoleAppPrmPropUpdDate, RoleAppPrmPropCreUser, RoleAppPrmPropCreDate, RoleAppPrmPropUpdUser, RoleAppPrmPropValue, RepId, AppId) VALUES(:RoleId, :AppPrmGUID, :RoleAppPrmToken, :RoleAppPrmPropId, :RoleAppPrmPropToken, :RoleAppPrmPropUpdDate, :RoleAppPrmPropCreUser, :RoleAppPrmPropCreDate, :RoleAppPrmPropUpdUser, :RoleAppPrmPropValue, :RepId, :AppId)", GxErrorMask.GX_NOMASK,prmBC000S17)
             ,new CursorDef("BC000S18", "UPDATE RoleAppPrmProp SET RoleAppPrmPropUpdDate=:RoleAppPrmPropUpdDate, RoleAppPrmPropCreUser=:RoleAppPrmPropCreUser, RoleAppPrmPropCreDate=:RoleAppPrmPropCreDate, RoleAppPrmPropUpdUser=:RoleAppPrmPropUpdUser, RoleAppPrmPropValue=:RoleAppPrmPropValue  WHERE RepId = :RepId AND RoleId = :RoleId AND AppId = :AppId AND AppPrmGUID = :AppPrmGUID AND RoleAppPrmToken = :RoleAppPrmToken AND RoleAppPrmPropId = :RoleAppPrmPropId AND RoleAppPrmPropToken = :RoleAppPrmPropToken", GxErrorMask.GX_NOMASK,prmBC000S18)
             ,new CursorDef("BC000S19", "DELETE FROM RoleAppPrmProp  WHERE RepId = :RepId AND RoleId = :RoleId AND AppId = :AppId AND AppPrmGUID = :AppPrmGUID AND RoleAppPrmToken = :RoleAppPrmToken AND RoleAppPrmPropId = :RoleAppPrmPropId AND RoleAppPrmPropToken = :RoleAppPrmPropToken", GxErrorMask.GX_NOMASK,prmBC000S19)
             ,new CursorDef("BC000S20", "SELECT /*+ FIRST_ROWS(11) */ RoleId, AppPrmGUID, RoleAppPrmToken, RoleAppPrmPropId, RoleAppPrmPropToken, RoleAppPrmPropUpdDate, RoleAppPrmPropCreUser, RoleAppPrmPropCreDate, RoleAppPrmPropUpdUser, RoleAppPrmPropValue, RepId, AppId FROM RoleAppPrmProp WHERE RepId = :RepId and RoleId = :RoleId and AppId = :AppId and AppPrmGUID = :AppPrmGUID and RoleAppPrmToken = :RoleAppPrmToken ORDER BY RepId, RoleId, AppId, AppPrmGUID, RoleAppPrmToken, RoleAppPrmPropId, RoleAppPrmPropToken ",true, GxErrorMask.GX_NOMASK, false, this,prmBC000S20,11, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("BC000S21", "SELECT RepId FROM Role WHERE RepId = :RepId AND RoleId = :RoleId ",true, GxErrorMask.GX_NOMASK, false, this,prmBC000S21,1, GxCacheFrequency.TIME_TO_TIME ,true,false )
             }
         ;
      }}

      /// <summary>
      /// Copies the current row of read cursor number cursor into buf, where each buf[k] is a
      /// one-element array of the type the case casts it to. rslt columns are numbered from 1,
      /// while buf slots start at 0. A nullable column takes two slots, its value and then a
      /// wasNull flag for that same column, so slot and column numbers drift apart after the first
      /// such column. Cursor numbers with no case here (8–10 and 15–17) write nothing.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Follows the SELECT list of BC000S2, so RoleId (read as a long) is slot 0 and
               // RepId (read as an int) is slot 10. String lengths 40, 254, 60 and 40 match the
               // NChar sizes of the key parameters.
               case 0 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 40);
                  ((string[]) buf[2])[0] = rslt.getString(3, 254);
                  ((string[]) buf[3])[0] = rslt.getString(4, 60);
                  ((string[]) buf[4])[0] = rslt.getString(5, 40);
                  ((DateTime[]) buf[5])[0] = rslt.getGXDateTime(6);
                  ((string[]) buf[6])[0] = rslt.getVarchar(7);
                  ((DateTime[]) buf[7])[0] = rslt.getGXDateTime(8);
                  ((string[]) buf[8])[0] = rslt.getVarchar(9);
                  ((string[]) buf[9])[0] = rslt.getVarchar(10);
                  ((int[]) buf[10])[0] = rslt.getInt(11);
                  ((long[]) buf[11])[0] = rslt.getLong(12);
                  break;
               // Same layout as case 0, because BC000S3 selects the same columns without the lock.
               case 1 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 40);
                  ((string[]) buf[2])[0] = rslt.getString(3, 254);
                  ((string[]) buf[3])[0] = rslt.getString(4, 60);
                  ((string[]) buf[4])[0] = rslt.getString(5, 40);
                  ((DateTime[]) buf[5])[0] = rslt.getGXDateTime(6);
                  ((string[]) buf[6])[0] = rslt.getVarchar(7);
                  ((DateTime[]) buf[7])[0] = rslt.getGXDateTime(8);
                  ((string[]) buf[8])[0] = rslt.getVarchar(9);
                  ((string[]) buf[9])[0] = rslt.getVarchar(10);
                  ((int[]) buf[10])[0] = rslt.getInt(11);
                  ((long[]) buf[11])[0] = rslt.getLong(12);
                  break;
               // Reads BC000S4. RoleAppPrmInh is read with getBool. Each audit column from 4 to 7
               // is followed by its null flag: for example, column 5, RoleAppPrmCreUser, lands in
               // buf[5] and its flag in buf[6]. That is why the sixteen slots end at buf[15] for
               // column 12.
               case 2 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 254);
                  ((string[]) buf[1])[0] = rslt.getString(2, 1);
                  ((bool[]) buf[2])[0] = rslt.getBool(3);
                  ((DateTime[]) buf[3])[0] = rslt.getGXDateTime(4);
                  ((bool[]) buf[4])[0] = rslt.wasNull(4);
                  ((string[]) buf[5])[0] = rslt.getVarchar(5);
                  ((bool[]) buf[6])[0] = rslt.wasNull(5);
                  ((DateTime[]) buf[7])[0] = rslt.getGXDateTime(6);
                  ((bool[]) buf[8])[0] = rslt.wasNull(6);
                  ((string[]) buf[9])[0] = rslt.getVarchar(7);
                  ((bool[]) buf[10])[0] = rslt.wasNull(7);
                  ((int[]) buf[11])[0] = rslt.getInt(8);
                  ((long[]) buf[12])[0] = rslt.getLong(9);
                  ((long[]) buf[13])[0] = rslt.getLong(10);
                  ((string[]) buf[14])[0] = rslt.getString(11, 40);
                  ((string[]) buf[15])[0] = rslt.getString(12, 254);
                  break;
               // Same layout as case 2, because BC000S5 selects the same columns without the lock.
               case 3 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 254);
                  ((string[]) buf[1])[0] = rslt.getString(2, 1);
                  ((bool[]) buf[2])[0] = rslt.getBool(3);
                  ((DateTime[]) buf[3])[0] = rslt.getGXDateTime(4);
                  ((bool[]) buf[4])[0] = rslt.wasNull(4);
                  ((string[]) buf[5])[0] = rslt.getVarchar(5);
                  ((bool[]) buf[6])[0] = rslt.wasNull(5);
                  ((DateTime[]) buf[7])[0] = rslt.getGXDateTime(6);
                  ((bool[]) buf[8])[0] = rslt.wasNull(6);
                  ((string[]) buf[9])[0] = rslt.getVarchar(7);
                  ((bool[]) buf[10])[0] = rslt.wasNull(7);
                  ((int[]) buf[11])[0] = rslt.getInt(8);
                  ((long[]) buf[12])[0] = rslt.getLong(9);
                  ((long[]) buf[13])[0] = rslt.getLong(10);
                  ((string[]) buf[14])[0] = rslt.getString(11, 40);
                  ((string[]) buf[15])[0] = rslt.getString(12, 254);
                  break;
               // Only RepId comes back, so this read serves to see whether a matching Role row is
               // found.
               case 4 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  break;
               // AppPrmName fills slot 0 and AppPrmDsc fills slot 1. Only the description gets a
               // null flag, in slot 2.
               case 5 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 254);
                  ((string[]) buf[1])[0] = rslt.getString(2, 254);
                  ((bool[]) buf[2])[0] = rslt.wasNull(2);
                  break;
               // The join returns 13 columns. The description (column 3) and the four audit
               // columns (6 to 9) each add a flag, so 13 + 5 = 18 slots, and AppPrmGUID, column
               // 13, lands in buf[17].
               case 6 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 254);
                  ((string[]) buf[1])[0] = rslt.getString(2, 254);
                  ((string[]) buf[2])[0] = rslt.getString(3, 254);
                  ((bool[]) buf[3])[0] = rslt.wasNull(3);
                  ((string[]) buf[4])[0] = rslt.getString(4, 1);
                  ((bool[]) buf[5])[0] = rslt.getBool(5);
                  ((DateTime[]) buf[6])[0] = rslt.getGXDateTime(6);
                  ((bool[]) buf[7])[0] = rslt.wasNull(6);
                  ((string[]) buf[8])[0] = rslt.getVarchar(7);
                  ((bool[]) buf[9])[0] = rslt.wasNull(7);
                  ((DateTime[]) buf[10])[0] = rslt.getGXDateTime(8);
                  ((bool[]) buf[11])[0] = rslt.wasNull(8);
                  ((string[]) buf[12])[0] = rslt.getVarchar(9);
                  ((bool[]) buf[13])[0] = rslt.wasNull(9);
                  ((int[]) buf[14])[0] = rslt.getInt(10);
                  ((long[]) buf[15])[0] = rslt.getLong(11);
                  ((long[]) buf[16])[0] = rslt.getLong(12);
                  ((string[]) buf[17])[0] = rslt.getString(13, 40);
                  break;
               // Only the five key columns come back, in key order: RepId as an int, RoleId and
               // AppId as longs, then the two strings.
               case 7 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((long[]) buf[1])[0] = rslt.getLong(2);
                  ((long[]) buf[2])[0] = rslt.getLong(3);
                  ((string[]) buf[3])[0] = rslt.getString(4, 40);
                  ((string[]) buf[4])[0] = rslt.getString(5, 254);
                  break;
               // Same layout as case 5, because BC000S13 is the same AppPermission query.
               case 11 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 254);
                  ((string[]) buf[1])[0] = rslt.getString(2, 254);
                  ((bool[]) buf[2])[0] = rslt.wasNull(2);
                  break;
               // Same layout as case 6, because BC000S14 is the same join.
               case 12 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 254);
                  ((string[]) buf[1])[0] = rslt.getString(2, 254);
                  ((string[]) buf[2])[0] = rslt.getString(3, 254);
                  ((bool[]) buf[3])[0] = rslt.wasNull(3);
                  ((string[]) buf[4])[0] = rslt.getString(4, 1);
                  ((bool[]) buf[5])[0] = rslt.getBool(5);
                  ((DateTime[]) buf[6])[0] = rslt.getGXDateTime(6);
                  ((bool[]) buf[7])[0] = rslt.wasNull(6);
                  ((string[]) buf[8])[0] = rslt.getVarchar(7);
                  ((bool[]) buf[9])[0] = rslt.wasNull(7);
                  ((DateTime[]) buf[10])[0] = rslt.getGXDateTime(8);
                  ((bool[]) buf[11])[0] = rslt.wasNull(8);
                  ((string[]) buf[12])[0] = rslt.getVarchar(9);
                  ((bool[]) buf[13])[0] = rslt.wasNull(9);
                  ((int[]) buf[14])[0] = rslt.getInt(10);
                  ((long[]) buf[15])[0] = rslt.getLong(11);
                  ((long[]) buf[16])[0] = rslt.getLong(12);
                  ((string[]) buf[17])[0] = rslt.getString(13, 40);
                  break;
               // Same layout as case 0, because BC000S15 returns the full RoleAppPrmProp row.
               case 13 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 40);
                  ((string[]) buf[2])[0] = rslt.getString(3, 254);
                  ((string[]) buf[3])[0] = rslt.getString(4, 60);
                  ((string[]) buf[4])[0] = rslt.getString(5, 40);
                  ((DateTime[]) buf[5])[0] = rslt.getGXDateTime(6);
                  ((string[]) buf[6])[0] = rslt.getVarchar(7);
                  ((DateTime[]) buf[7])[0] = rslt.getGXDateTime(8);
                  ((string[]) buf[8])[0] = rslt.getVarchar(9);
                  ((string[]) buf[9])[0] = rslt.getVarchar(10);
                  ((int[]) buf[10])[0] = rslt.getInt(11);
                  ((long[]) buf[11])[0] = rslt.getLong(12);
                  break;
               // The seven key columns of a RoleAppPrmProp row, with the same string lengths as
               // the key parameters: 40, 254, 60 and 40.
               case 14 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((long[]) buf[1])[0] = rslt.getLong(2);
                  ((long[]) buf[2])[0] = rslt.getLong(3);
                  ((string[]) buf[3])[0] = rslt.getString(4, 40);
                  ((string[]) buf[4])[0] = rslt.getString(5, 254);
                  ((string[]) buf[5])[0] = rslt.getString(6, 60);
                  ((string[]) buf[6])[0] = rslt.getString(7, 40);
                  break;
               // Same layout as case 0. Here the caller receives one row per call for each prop
               // row under the parent key.
               case 18 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 40);
                  ((string[]) buf[2])[0] = rslt.getString(3, 254);
                  ((string[]) buf[3])[0] = rslt.getString(4, 60);
                  ((string[]) buf[4])[0] = rslt.getString(5, 40);
                  ((DateTime[]) buf[5])[0] = rslt.getGXDateTime(6);
                  ((string[]) buf[6])[0] = rslt.getVarchar(7);
                  ((DateTime[]) buf[7])[0] = rslt.getGXDateTime(8);
                  ((string[]) buf[8])[0] = rslt.getVarchar(9);
                  ((string[]) buf[9])[0] = rslt.getVarchar(10);
                  ((int[]) buf[10])[0] = rslt.getInt(11);
                  ((long[]) buf[11])[0] = rslt.getLong(12);
                  break;
               // Same as case 4: only RepId from the second Role lookup.
               case 19 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  break;
         }
      }

      /// <summary>
      /// Names the data store that every statement in def runs against.
      /// </summary>
      public override string getDataStoreName( )
      {
         return "GAM";
      }

   }

}
