/*
 * Holds the SQL for a set of session and user operations on the GAM data store and maps result
 * columns back into caller buffers. cursorDefinitions builds one static table of statement
 * definitions, each with its parameter list. getCursors wraps each entry as an update or for-each
 * cursor in the same order, so one cursor number indexes both. Two user lookups have no fixed SQL:
 * getDynamicStatement sends their cursor numbers to conditional_User, which builds the WHERE
 * clause from runtime values and reports which parameters to leave unbound. When a SELECT cursor
 * fetches a row, getResults copies its columns by cursor number into the caller's one-element
 * typed arrays.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// The statements of gamsessionapi on the GAM store. Cursor i is statement P000A(i+2); the
   /// SELECT columns follow the buffer lists of gamsessionapi.initialize.
   /// </summary>
   public class gamsessionapi__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// The users of a login (P000A16 and P000A18): the same filter as the user lookup by login,
      /// restricted to active, unblocked users.
      /// </summary>
      protected Object[] conditional_User( string columns ,
                                           string AV_Namespace ,
                                           string AV_Useridentification ,
                                           bool AV_Udparg )
      {
         // AddWhere, from the base class, appends each predicate to this builder, which is later
         // concatenated directly after the FROM clause.
         System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
         // One flag per entry of the parameter list of P000A16 and P000A18, in the same order; a 1
         // marks a parameter whose predicate was not added. Entries 0 and 1 always stay 0 because
         // their predicates are always added.
         short[] GXv_int1 = new short[7]{0,0,0,0,0,0,0};
         // The result pair: the SQL text at index 0 and the skip flags at index 1.
         Object[] GXv_Object2 = new Object[2];
         // The caller supplies the column list, so both dynamic cursors share this filter while
         // reading different fields.
         string scmdbuf = "SELECT " + columns + " FROM \"User\"";
         // These seven predicates are added unconditionally, so every query binds the first two
         // parameters: the authentication type name, lower-cased on the parameter side, and a GUID
         // that matching rows must differ from.
         AddWhere(sWhereString, "(UserAutTypeName = LOWER(?))");
         AddWhere(sWhereString, "(Not UserIsDevice = 1)");
         AddWhere(sWhereString, "(Not UserIsDlt = 1)");
         // Drops rows whose UserName is non-null yet gives NULL after rtrim.
         AddWhere(sWhereString, "(Not (rtrim(UserName) IS NULL AND NOT(UserName IS NULL)))");
         AddWhere(sWhereString, "(UserGUID <> ?)");
         AddWhere(sWhereString, "(UserIsAct = 1)");
         AddWhere(sWhereString, "(Not UserIsBlk = 1)");
         // A namespace that is empty or only blanks adds no namespace filter, so users of every
         // namespace match. Flag 2 then keeps the Namespace parameter unbound.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV_Namespace)) )
         {
            AddWhere(sWhereString, "(UserNameSpace = ?)");
         }
         else
         {
            GXv_int1[2] = 1;
         }
         // Four checks on the identification mode add at most one name or e-mail predicate. Each
         // failed check flags its own parameter slot, so any mode other than "name", "email" or
         // "namema" adds no predicate and flags slots 3 to 6.
         if ( StringUtil.StrCmp(AV_Useridentification, "name") == 0 )
         {
            AddWhere(sWhereString, "(UserName = ?)");
         }
         else
         {
            GXv_int1[3] = 1;
         }
         if ( StringUtil.StrCmp(AV_Useridentification, "email") == 0 )
         {
            AddWhere(sWhereString, "(UserEMail = ?)");
         }
         else
         {
            GXv_int1[4] = 1;
         }
         // For "namema", AV_Udparg picks the column: false matches UserName through slot 5, true
         // matches UserEMail through slot 6. Example: mode "namema", AV_Udparg true and a
         // non-blank namespace give flags {0,0,0,1,1,1,0}, so only parameters 0, 1, 2 and 6 are
         // bound.
         if ( StringUtil.StrCmp(AV_Useridentification, "namema") == 0 && ! AV_Udparg )
         {
            AddWhere(sWhereString, "(UserName = ?)");
         }
         else
         {
            GXv_int1[5] = 1;
         }
         if ( ( StringUtil.StrCmp(AV_Useridentification, "namema") == 0 ) && ( AV_Udparg ) )
         {
            AddWhere(sWhereString, "(UserEMail = ?)");
         }
         else
         {
            GXv_int1[6] = 1;
         }
         // The ORDER BY goes after the WHERE text; concatenation turns the builder into a string.
         scmdbuf = scmdbuf + sWhereString + " ORDER BY UserNameSpace, UserAutTypeName, UserName, UserIsDlt";
         GXv_Object2[0] = scmdbuf;
         GXv_Object2[1] = GXv_int1;
         return GXv_Object2 ;
      }

      /// <summary>
      /// Cursors 14 and 16, which are P000A16 and P000A18, get their SQL here. Their CursorDef text
      /// is only the literal "scmdbuf". dynConstraints must hold the namespace string, the
      /// identification mode string and the bool, in that order, or the casts below fail.
      /// </summary>
      public override Object [] getDynamicStatement( int cursor ,
                                                     IGxContext context ,
                                                     Object [] dynConstraints )
      {
         switch ( cursor )
         {
               case 14 :
                  // Cursor 14 reads UserBlkLastDate as its last column, which matches case 14 of
                  // getResults.
                  return conditional_User("UserIsBlk, UserIsAct, UserGUID, UserIsDlt, UserIsDevice, UserEMail, UserName, UserAutTypeName, UserNameSpace, UserBlkLastDate", (string)dynConstraints[0] , (string)dynConstraints[1] , (bool)dynConstraints[2] );
               case 16 :
                  // Cursor 16 reads the failed-login count and the time of the last failed attempt
                  // in place of the block date, which matches case 16 of getResults.
                  return conditional_User("UserIsBlk, UserIsAct, UserGUID, UserIsDlt, UserIsDevice, UserEMail, UserName, UserAutTypeName, UserNameSpace, UserFailedLoginAttempts, UserLastFailedLoginAttempt", (string)dynConstraints[0] , (string)dynConstraints[1] , (bool)dynConstraints[2] );
         }
         // Every other cursor number goes to the base class.
         return base.getDynamicStatement(cursor, context, dynConstraints);
      }

      public ICursor[] getCursors( )
      {
         // Must run first: the array below indexes def, which stays null until cursorDefinitions
         // fills it.
         cursorDefinitions();
         // Position n here wraps def[n], and n is the cursor number passed to getDynamicStatement
         // and getResults. UPDATE, INSERT and DELETE statements become UpdateCursor, and SELECT
         // statements become ForEachCursor. Adding or moving a statement means keeping this list,
         // def and the switch cases in step.
         return new Cursor[] {
          new UpdateCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new UpdateCursor(def[2])
         ,new ForEachCursor(def[3])
         ,new UpdateCursor(def[4])
         ,new ForEachCursor(def[5])
         ,new UpdateCursor(def[6])
         ,new ForEachCursor(def[7])
         ,new UpdateCursor(def[8])
         ,new UpdateCursor(def[9])
         ,new UpdateCursor(def[10])
         ,new UpdateCursor(def[11])
         ,new UpdateCursor(def[12])
         ,new ForEachCursor(def[13])
         ,new ForEachCursor(def[14])
         ,new UpdateCursor(def[15])
         ,new ForEachCursor(def[16])
         ,new UpdateCursor(def[17])
         ,new UpdateCursor(def[18])
         ,new ForEachCursor(def[19])
         ,new ForEachCursor(def[20])
         ,new UpdateCursor(def[21])
         ,new UpdateCursor(def[22])
         ,new UpdateCursor(def[23])
         ,new ForEachCursor(def[24])
         ,new UpdateCursor(def[25])
         ,new ForEachCursor(def[26])
         ,new UpdateCursor(def[27])
         ,new ForEachCursor(def[28])
       };
      }

      /// <summary>
      /// Static, so the definitions are built once and shared by every instance of this helper.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         // Built only on the first call; later calls find def set and skip the whole block.
         if ( def == null )
         {
            // Each prm array lists one statement's parameters in the order of its ? markers,
            // giving name, type, length and decimals. Here the two SET values come before the
            // RepId and SesToken key, as in the UPDATE text. Reordering a list without its SQL
            // would bind values to the wrong markers.
            Object[] prmP000A2 = new Object[] {
            new ParDef("SesLastAcc",GXType.DateTime,10,8) ,
            new ParDef("SesEndDate",GXType.DateTime,10,8) ,
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("SesToken",GXType.NChar,120,0)
            } ;
            // P000A3 finds sessions by repository, application id and refresh token.
            Object[] prmP000A3 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("SesAppId",GXType.Int64,12,0) ,
            new ParDef("SesRefreshToken",GXType.NChar,40,0)
            } ;
            // One entry per column of the P000A4 INSERT, in its column order; entries marked
            // Nullable may be bound as NULL.
            Object[] prmP000A4 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("SesToken",GXType.NChar,120,0) ,
            new ParDef("SesDate",GXType.DateTime,10,8) ,
            new ParDef("SesSts",GXType.Char,1,0) ,
            new ParDef("SesType",GXType.Int16,4,0) ,
            new ParDef("SesURL",GXType.NVarChar,2048,0) ,
            new ParDef("SesIPAdd",GXType.NChar,60,0) ,
            new ParDef("OpeSysId",GXType.Int16,4,0){Nullable=true} ,
            new ParDef("SesLastAcc",GXType.DateTime,10,8) ,
            new ParDef("SesTimeOut",GXType.Int16,4,0) ,
            new ParDef("SesLogAtt",GXType.Int16,4,0) ,
            new ParDef("SesLogDate",GXType.DateTime,10,8) ,
            new ParDef("SesSharedData",GXType.NClob,2097152,0) ,
            new ParDef("SesEndDate",GXType.DateTime,10,8) ,
            new ParDef("SesReload",GXType.Boolean,4,0) ,
            new ParDef("BrwId",GXType.Int16,4,0){Nullable=true} ,
            new ParDef("SesLastURL",GXType.NVarChar,2048,0) ,
            new ParDef("SesLogin",GXType.NVarChar,250,0) ,
            new ParDef("SesExtToken",GXType.NChar,120,0) ,
            new ParDef("UserGUID",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("SesAppTokenExp",GXType.DateTime,10,8){Nullable=true} ,
            new ParDef("SesRefreshToken",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("SesAppId",GXType.Int64,12,0){Nullable=true} ,
            new ParDef("SesDeviceId",GXType.NVarChar,256,0){Nullable=true} ,
            new ParDef("SesExtToken2",GXType.NVarChar,1024,0){Nullable=true} ,
            new ParDef("SesAutTypeName",GXType.NChar,60,0){Nullable=true} ,
            new ParDef("SesOauthTokenMaxRenew",GXType.Int16,4,0){Nullable=true} ,
            new ParDef("SesOauthTokenExpires",GXType.Int32,9,0){Nullable=true} ,
            new ParDef("SesOauthScope",GXType.NVarChar,2048,0){Nullable=true} ,
            new ParDef("SesExtToken3",GXType.NClob,8192,0){Nullable=true} ,
            new ParDef("SesExtTokenExpires",GXType.DateTime,10,8){Nullable=true} ,
            new ParDef("SesExtTokenRefresh",GXType.NVarChar,2048,0){Nullable=true} ,
            new ParDef("SesJson",GXType.NClob,2097152,0){Nullable=true} ,
            new ParDef("SesIdToken",GXType.NVarChar,4096,0){Nullable=true} ,
            new ParDef("SesOTP",GXType.NVarChar,250,0){Nullable=true} ,
            new ParDef("SesOTPExpire",GXType.DateTime,10,8){Nullable=true} ,
            new ParDef("SesEndedByOtherLogin",GXType.Boolean,4,0){Nullable=true}
            } ;
            // P000A5 and P000A6 read and insert the login-attempt rows of one session, keyed by
            // RepId and SesToken.
            Object[] prmP000A5 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("SesToken",GXType.NChar,120,0)
            } ;
            Object[] prmP000A6 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("SesToken",GXType.NChar,120,0) ,
            new ParDef("SesAttUserLog",GXType.NVarChar,250,0) ,
            new ParDef("SesAttQtyLog",GXType.Int16,4,0)
            } ;
            Object[] prmP000A7 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("SesToken",GXType.NChar,120,0)
            } ;
            // P000A8 inserts one SessionLog row; only SesLogDetail may be NULL.
            Object[] prmP000A8 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("SesToken",GXType.NChar,120,0) ,
            new ParDef("SesLogGuid",GXType.NChar,40,0) ,
            new ParDef("SesLogDateTime",GXType.DateTime,10,8) ,
            new ParDef("SesLogType",GXType.Char,1,0) ,
            new ParDef("SesLogDetail",GXType.NVarChar,2048,0){Nullable=true}
            } ;
            // P000A9 to P000A12 all take just the session key; P000A10 to P000A12 delete the
            // attempt rows, the log rows and the session row.
            Object[] prmP000A9 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("SesToken",GXType.NChar,120,0)
            } ;
            Object[] prmP000A10 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("SesToken",GXType.NChar,120,0)
            } ;
            Object[] prmP000A11 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("SesToken",GXType.NChar,120,0)
            } ;
            Object[] prmP000A12 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("SesToken",GXType.NChar,120,0)
            } ;
            // P000A13 and P000A14 bind the same four values. Their SQL differs only in the status
            // letter written, 'E' or 'R', and both clear SesRefreshToken.
            Object[] prmP000A13 = new Object[] {
            new ParDef("SesLastAcc",GXType.DateTime,10,8) ,
            new ParDef("SesEndDate",GXType.DateTime,10,8) ,
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("SesToken",GXType.NChar,120,0)
            } ;
            Object[] prmP000A14 = new Object[] {
            new ParDef("SesLastAcc",GXType.DateTime,10,8) ,
            new ParDef("SesEndDate",GXType.DateTime,10,8) ,
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("SesToken",GXType.NChar,120,0)
            } ;
            // P000A15 finds a session by token alone, across every repository.
            Object[] prmP000A15 = new Object[] {
            new ParDef("SesToken",GXType.NChar,120,0)
            } ;
            // The seven entries line up with the skip flags of conditional_User. Slot 2 is the
            // namespace, and slots 3 to 6 are the four name or e-mail predicates, all taking the
            // same login value.
            Object[] prmP000A16 = new Object[] {
            new ParDef("AV181Userlogin_4_auttypename",GXType.VarChar,60,0){ChkEmpty=true} ,
            new ParDef("Anonymoususerguid",GXType.Char,40,0){ChkEmpty=true} ,
            new ParDef("Namespace",GXType.Char,60,0){ChkEmpty=true} ,
            new ParDef("AV182Userlogin_5_username",GXType.NVarChar,100,60){ChkEmpty=true} ,
            new ParDef("AV182Userlogin_5_username",GXType.NVarChar,100,60){ChkEmpty=true} ,
            new ParDef("AV182Userlogin_5_username",GXType.NVarChar,100,60){ChkEmpty=true} ,
            new ParDef("AV182Userlogin_5_username",GXType.NVarChar,100,60){ChkEmpty=true}
            } ;
            // P000A17 sets the block flag and block date of one user.
            Object[] prmP000A17 = new Object[] {
            new ParDef("UserIsBlk",GXType.Boolean,4,0) ,
            new ParDef("UserBlkLastDate",GXType.DateTime,10,8){Nullable=true} ,
            new ParDef("UserGUID",GXType.NChar,40,0){Nullable=true}
            } ;
            // Same list as P000A16, since both dynamic lookups use the filter of conditional_User.
            Object[] prmP000A18 = new Object[] {
            new ParDef("AV181Userlogin_4_auttypename",GXType.VarChar,60,0){ChkEmpty=true} ,
            new ParDef("Anonymoususerguid",GXType.Char,40,0){ChkEmpty=true} ,
            new ParDef("Namespace",GXType.Char,60,0){ChkEmpty=true} ,
            new ParDef("AV182Userlogin_5_username",GXType.NVarChar,100,60){ChkEmpty=true} ,
            new ParDef("AV182Userlogin_5_username",GXType.NVarChar,100,60){ChkEmpty=true} ,
            new ParDef("AV182Userlogin_5_username",GXType.NVarChar,100,60){ChkEmpty=true} ,
            new ParDef("AV182Userlogin_5_username",GXType.NVarChar,100,60){ChkEmpty=true}
            } ;
            // The order follows the SET list of P000A19, with the UserGUID key last.
            Object[] prmP000A19 = new Object[] {
            new ParDef("UserBlkLastDate",GXType.DateTime,10,8){Nullable=true} ,
            new ParDef("UserIsBlk",GXType.Boolean,4,0) ,
            new ParDef("UserLastFailedLoginAttempt",GXType.DateTime,10,8){Nullable=true} ,
            new ParDef("UserFailedLoginAttempts",GXType.Int16,4,0){Nullable=true} ,
            new ParDef("UserGUID",GXType.NChar,40,0)
            } ;
            // The order follows the SET list of P000A20; SesRefreshToken is not marked Nullable
            // here, unlike in the insert list.
            Object[] prmP000A20 = new Object[] {
            new ParDef("SesOauthTokenExpires",GXType.Int32,9,0){Nullable=true} ,
            new ParDef("SesOauthTokenMaxRenew",GXType.Int16,4,0){Nullable=true} ,
            new ParDef("SesRefreshToken",GXType.NChar,40,0) ,
            new ParDef("SesOauthScope",GXType.NVarChar,2048,0){Nullable=true} ,
            new ParDef("SesAppTokenExp",GXType.DateTime,10,8){Nullable=true} ,
            new ParDef("SesLastAcc",GXType.DateTime,10,8) ,
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("SesToken",GXType.NChar,120,0)
            } ;
            // P000A21 and P000A22 have the same parameters and the same SQL.
            Object[] prmP000A21 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("SesExtToken",GXType.NChar,120,0) ,
            new ParDef("UserGUID",GXType.NChar,40,0)
            } ;
            Object[] prmP000A22 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("SesExtToken",GXType.NChar,120,0) ,
            new ParDef("UserGUID",GXType.NChar,40,0)
            } ;
            // The status filter 'T' and the values 'R' and 1 are literals in P000A23. Only
            // sessions of one user and application in that status are closed and flagged as ended
            // by another login.
            Object[] prmP000A23 = new Object[] {
            new ParDef("SesEndDate",GXType.DateTime,10,8) ,
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("UserGUID",GXType.NChar,40,0) ,
            new ParDef("SesAppId",GXType.Int64,12,0)
            } ;
            Object[] prmP000A24 = new Object[] {
            new ParDef("SesEndDate",GXType.DateTime,10,8) ,
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("SesToken",GXType.NChar,120,0)
            } ;
            // P000A25 repeats the DELETE of P000A12.
            Object[] prmP000A25 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("SesToken",GXType.NChar,120,0)
            } ;
            // P000A26 binds an IP address to exclude, so it selects the matching sessions opened
            // from other addresses.
            Object[] prmP000A26 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("UserGUID",GXType.NChar,40,0) ,
            new ParDef("SesIPAdd",GXType.NChar,60,0)
            } ;
            // Unlike P000A23, P000A27 and P000A29 take the status and the ended-by-other-login
            // flag as parameters.
            Object[] prmP000A27 = new Object[] {
            new ParDef("SesEndDate",GXType.DateTime,10,8) ,
            new ParDef("SesSts",GXType.Char,1,0) ,
            new ParDef("SesEndedByOtherLogin",GXType.Boolean,4,0){Nullable=true} ,
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("SesToken",GXType.NChar,120,0)
            } ;
            // P000A28 binds a token to exclude, so it selects every matching session but that one.
            Object[] prmP000A28 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("UserGUID",GXType.NChar,40,0) ,
            new ParDef("SesToken",GXType.NChar,120,0)
            } ;
            Object[] prmP000A29 = new Object[] {
            new ParDef("SesEndDate",GXType.DateTime,10,8) ,
            new ParDef("SesSts",GXType.Char,1,0) ,
            new ParDef("SesEndedByOtherLogin",GXType.Boolean,4,0){Nullable=true} ,
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("SesToken",GXType.NChar,120,0)
            } ;
            Object[] prmP000A30 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("SesToken",GXType.NChar,120,0)
            } ;
            // Constant values such as status letters, the empty refresh token and flag 1 are
            // written into the SQL itself, so they have no parameter entries. P000A26 and P000A28
            // select only type 1 sessions whose SesEndDate equals the fixed literal in their text.
            // P000A21 and P000A22 skip status 'F', 'R' and 'E' and read only type 3.
            def = new CursorDef[] {
                new CursorDef("P000A2", "UPDATE \"Session\" SET SesLastAcc=?, SesEndDate=?, SesSts='R' WHERE RepId = ? AND SesToken = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP000A2)
               ,new CursorDef("P000A3", "SELECT SesJson, SesExtToken3, SesSharedData, SesRefreshToken, SesAppTokenExp, SesLastURL, SesReload, SesEndDate, SesLastAcc, SesSts, SesToken, SesEndedByOtherLogin, SesOTPExpire, SesOTP, SesIdToken, SesExtTokenRefresh, SesExtTokenExpires, SesOauthScope, SesOauthTokenExpires, SesOauthTokenMaxRenew, SesAutTypeName, SesExtToken2, SesDeviceId, SesAppId, UserGUID, SesExtToken, SesLogin, BrwId, SesLogDate, SesLogAtt, SesTimeOut, OpeSysId, SesIPAdd, SesURL, SesType, SesDate, RepId FROM \"Session\" WHERE (RepId = ? and SesAppId = ?) AND (SesRefreshToken = ?)",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000A3,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P000A4", "INSERT INTO \"Session\"(RepId, SesToken, SesDate, SesSts, SesType, SesURL, SesIPAdd, OpeSysId, SesLastAcc, SesTimeOut, SesLogAtt, SesLogDate, SesSharedData, SesEndDate, SesReload, BrwId, SesLastURL, SesLogin, SesExtToken, UserGUID, SesAppTokenExp, SesRefreshToken, SesAppId, SesDeviceId, SesExtToken2, SesAutTypeName, SesOauthTokenMaxRenew, SesOauthTokenExpires, SesOauthScope, SesExtToken3, SesExtTokenExpires, SesExtTokenRefresh, SesJson, SesIdToken, SesOTP, SesOTPExpire, SesEndedByOtherLogin) VALUES(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP000A4)
               ,new CursorDef("P000A5", "SELECT RepId, SesToken, SesAttQtyLog, SesAttUserLog FROM SessionLogAtt WHERE RepId = ? and SesToken = ? ORDER BY RepId, SesToken",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000A5,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P000A6", "INSERT INTO SessionLogAtt(RepId, SesToken, SesAttUserLog, SesAttQtyLog) VALUES(?, ?, ?, ?)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP000A6)
               ,new CursorDef("P000A7", "SELECT SesLogDetail, RepId, SesToken, SesLogType, SesLogDateTime, SesLogGuid FROM SessionLog WHERE RepId = ? and SesToken = ? ORDER BY RepId, SesToken",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000A7,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P000A8", "INSERT INTO SessionLog(RepId, SesToken, SesLogGuid, SesLogDateTime, SesLogType, SesLogDetail) VALUES(?, ?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP000A8)
               ,new CursorDef("P000A9", "SELECT SesToken, RepId FROM \"Session\" WHERE RepId = ? and SesToken = ?",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000A9,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P000A10", "DELETE FROM SessionLogAtt WHERE RepId = ? and SesToken = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP000A10)
               ,new CursorDef("P000A11", "DELETE FROM SessionLog WHERE RepId = ? and SesToken = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP000A11)
               ,new CursorDef("P000A12", "DELETE FROM \"Session\" WHERE RepId = ? and SesToken = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP000A12)
               ,new CursorDef("P000A13", "UPDATE \"Session\" SET SesLastAcc=?, SesEndDate=?, SesSts='E', SesRefreshToken='' WHERE RepId = ? and SesToken = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP000A13)
               ,new CursorDef("P000A14", "UPDATE \"Session\" SET SesLastAcc=?, SesEndDate=?, SesSts='R', SesRefreshToken='' WHERE RepId = ? and SesToken = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP000A14)
               ,new CursorDef("P000A15", "SELECT T1.SesToken, T2.UserIsDevice, T1.SesSts, T1.RepId, T1.SesExtToken, T1.UserGUID FROM (\"Session\" T1 LEFT JOIN \"User\" T2 ON T2.UserGUID = T1.UserGUID) WHERE T1.SesToken = ? ORDER BY T1.SesToken",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000A15,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P000A16", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000A16,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P000A17", "UPDATE \"User\" SET UserIsBlk=?, UserBlkLastDate=? WHERE UserGUID = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP000A17)
               ,new CursorDef("P000A18", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000A18,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P000A19", "UPDATE \"User\" SET UserBlkLastDate=?, UserIsBlk=?, UserLastFailedLoginAttempt=?, UserFailedLoginAttempts=? WHERE UserGUID = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP000A19)
               ,new CursorDef("P000A20", "UPDATE \"Session\" SET SesOauthTokenExpires=?, SesOauthTokenMaxRenew=?, SesRefreshToken=?, SesOauthScope=?, SesAppTokenExp=?, SesLastAcc=? WHERE RepId = ? and SesToken = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP000A20)
               ,new CursorDef("P000A21", "SELECT SesType, SesSts, UserGUID, SesExtToken, RepId, SesToken FROM \"Session\" WHERE (RepId = ? and SesExtToken = ?) AND (UserGUID = ?) AND (SesSts <> 'F' and SesSts <> 'R' and SesSts <> 'E') AND (SesType = 3) ORDER BY RepId, SesExtToken",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000A21,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P000A22", "SELECT SesType, SesSts, UserGUID, SesExtToken, RepId, SesToken FROM \"Session\" WHERE (RepId = ? and SesExtToken = ?) AND (UserGUID = ?) AND (SesSts <> 'F' and SesSts <> 'R' and SesSts <> 'E') AND (SesType = 3) ORDER BY RepId, SesExtToken",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000A22,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P000A23", "UPDATE \"Session\" SET SesEndDate=?, SesSts='R', SesEndedByOtherLogin=1 WHERE (RepId = ? and UserGUID = ? and SesAppId = ?) AND (SesSts = 'T')", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP000A23)
               ,new CursorDef("P000A24", "UPDATE \"Session\" SET SesEndDate=?, SesSts='R' WHERE RepId = ? and SesToken = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP000A24)
               ,new CursorDef("P000A25", "DELETE FROM \"Session\" WHERE RepId = ? and SesToken = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP000A25)
               ,new CursorDef("P000A26", "SELECT SesIPAdd, SesEndDate, SesType, UserGUID, RepId, SesSts, SesEndedByOtherLogin, SesToken FROM \"Session\" WHERE (RepId = ? and UserGUID = ?) AND (SesEndDate = '1753-01-01 00:00:00') AND (SesType = 1) AND (SesIPAdd <> ?) ORDER BY RepId, UserGUID",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000A26,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P000A27", "UPDATE \"Session\" SET SesEndDate=?, SesSts=?, SesEndedByOtherLogin=? WHERE RepId = ? AND SesToken = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP000A27)
               ,new CursorDef("P000A28", "SELECT SesToken, SesEndDate, SesType, UserGUID, RepId, SesSts, SesEndedByOtherLogin FROM \"Session\" WHERE (RepId = ? and UserGUID = ?) AND (SesEndDate = '1753-01-01 00:00:00') AND (SesType = 1) AND (SesToken <> ?) ORDER BY RepId, UserGUID",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000A28,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P000A29", "UPDATE \"Session\" SET SesEndDate=?, SesSts=?, SesEndedByOtherLogin=? WHERE RepId = ? AND SesToken = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP000A29)
               ,new CursorDef("P000A30", "SELECT SesReload, SesSts, SesToken, RepId FROM \"Session\" WHERE (RepId = ? and SesToken = ?) AND (SesReload = 1) AND (SesSts = 'A') ORDER BY RepId, SesToken",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000A30,100, GxCacheFrequency.OFF ,false,false )
            };
         }
      }

      /// <summary>
      /// Copies the current row of a SELECT cursor into buf, where each slot is a one-element typed
      /// array owned by the caller. Columns count from 1 in SELECT-list order. After a nullable
      /// column, the next slot gets its wasNull flag, so slot numbers run ahead of column numbers.
      /// Cursor numbers with no case here, the update cursors, leave buf untouched.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // P000A3: 37 columns fill 57 slots because 20 of them have a null flag. For
               // example, column 4, SesRefreshToken, goes to slot 5 and its flag to slot 6, after
               // columns 1 and 2 with flags and column 3 without.
               case 1 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((string[]) buf[2])[0] = rslt.getVarchar(2);
                  ((bool[]) buf[3])[0] = rslt.wasNull(2);
                  ((string[]) buf[4])[0] = rslt.getVarchar(3);
                  ((string[]) buf[5])[0] = rslt.getVarchar(4);
                  ((bool[]) buf[6])[0] = rslt.wasNull(4);
                  ((DateTime[]) buf[7])[0] = rslt.getGXDateTime(5);
                  ((bool[]) buf[8])[0] = rslt.wasNull(5);
                  ((string[]) buf[9])[0] = rslt.getVarchar(6);
                  ((bool[]) buf[10])[0] = rslt.getBool(7);
                  ((DateTime[]) buf[11])[0] = rslt.getGXDateTime(8);
                  ((DateTime[]) buf[12])[0] = rslt.getGXDateTime(9);
                  ((string[]) buf[13])[0] = rslt.getVarchar(10);
                  ((string[]) buf[14])[0] = rslt.getVarchar(11);
                  ((bool[]) buf[15])[0] = rslt.getBool(12);
                  ((bool[]) buf[16])[0] = rslt.wasNull(12);
                  ((DateTime[]) buf[17])[0] = rslt.getGXDateTime(13);
                  ((bool[]) buf[18])[0] = rslt.wasNull(13);
                  ((string[]) buf[19])[0] = rslt.getVarchar(14);
                  ((bool[]) buf[20])[0] = rslt.wasNull(14);
                  ((string[]) buf[21])[0] = rslt.getVarchar(15);
                  ((bool[]) buf[22])[0] = rslt.wasNull(15);
                  ((string[]) buf[23])[0] = rslt.getVarchar(16);
                  ((bool[]) buf[24])[0] = rslt.wasNull(16);
                  ((DateTime[]) buf[25])[0] = rslt.getGXDateTime(17);
                  ((bool[]) buf[26])[0] = rslt.wasNull(17);
                  ((string[]) buf[27])[0] = rslt.getVarchar(18);
                  ((bool[]) buf[28])[0] = rslt.wasNull(18);
                  ((int[]) buf[29])[0] = rslt.getInt(19);
                  ((bool[]) buf[30])[0] = rslt.wasNull(19);
                  ((short[]) buf[31])[0] = rslt.getShort(20);
                  ((bool[]) buf[32])[0] = rslt.wasNull(20);
                  ((string[]) buf[33])[0] = rslt.getVarchar(21);
                  ((bool[]) buf[34])[0] = rslt.wasNull(21);
                  ((string[]) buf[35])[0] = rslt.getVarchar(22);
                  ((bool[]) buf[36])[0] = rslt.wasNull(22);
                  ((string[]) buf[37])[0] = rslt.getVarchar(23);
                  ((bool[]) buf[38])[0] = rslt.wasNull(23);
                  ((long[]) buf[39])[0] = rslt.getLong(24);
                  ((bool[]) buf[40])[0] = rslt.wasNull(24);
                  ((string[]) buf[41])[0] = rslt.getVarchar(25);
                  ((bool[]) buf[42])[0] = rslt.wasNull(25);
                  ((string[]) buf[43])[0] = rslt.getVarchar(26);
                  ((string[]) buf[44])[0] = rslt.getVarchar(27);
                  ((short[]) buf[45])[0] = rslt.getShort(28);
                  ((bool[]) buf[46])[0] = rslt.wasNull(28);
                  ((DateTime[]) buf[47])[0] = rslt.getGXDateTime(29);
                  ((int[]) buf[48])[0] = rslt.getInt(30);
                  ((short[]) buf[49])[0] = rslt.getShort(31);
                  ((short[]) buf[50])[0] = rslt.getShort(32);
                  ((bool[]) buf[51])[0] = rslt.wasNull(32);
                  ((string[]) buf[52])[0] = rslt.getVarchar(33);
                  ((string[]) buf[53])[0] = rslt.getVarchar(34);
                  ((short[]) buf[54])[0] = rslt.getShort(35);
                  ((DateTime[]) buf[55])[0] = rslt.getGXDateTime(36);
                  ((int[]) buf[56])[0] = rslt.getInt(37);
                  return;
               // P000A5: the four columns of the attempt rows go to slots 0 to 3, with no null
               // flags.
               case 3 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  ((short[]) buf[2])[0] = rslt.getShort(3);
                  ((string[]) buf[3])[0] = rslt.getVarchar(4);
                  return;
               // P000A7: session log rows; only SesLogDetail, column 1, has a null flag, in slot
               // 1.
               case 5 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((int[]) buf[2])[0] = rslt.getInt(2);
                  ((string[]) buf[3])[0] = rslt.getVarchar(3);
                  ((string[]) buf[4])[0] = rslt.getVarchar(4);
                  ((DateTime[]) buf[5])[0] = rslt.getGXDateTime(5);
                  ((string[]) buf[6])[0] = rslt.getVarchar(6);
                  return;
               // P000A9 reads just the two key columns.
               case 7 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  return;
               // P000A15: UserIsDevice comes from the joined User row through the LEFT JOIN, and
               // slot 6 holds the null flag of the session's UserGUID.
               case 13 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((bool[]) buf[1])[0] = rslt.getBool(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  ((int[]) buf[3])[0] = rslt.getInt(4);
                  ((string[]) buf[4])[0] = rslt.getVarchar(5);
                  ((string[]) buf[5])[0] = rslt.getVarchar(6);
                  ((bool[]) buf[6])[0] = rslt.wasNull(6);
                  return;
               // Cursor 14, P000A16: the ten columns of its column list in order; only
               // UserBlkLastDate has a null flag, in slot 10.
               case 14 :
                  ((bool[]) buf[0])[0] = rslt.getBool(1);
                  ((bool[]) buf[1])[0] = rslt.getBool(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  ((bool[]) buf[3])[0] = rslt.getBool(4);
                  ((bool[]) buf[4])[0] = rslt.getBool(5);
                  ((string[]) buf[5])[0] = rslt.getVarchar(6);
                  ((string[]) buf[6])[0] = rslt.getVarchar(7);
                  ((string[]) buf[7])[0] = rslt.getVarchar(8);
                  ((string[]) buf[8])[0] = rslt.getVarchar(9);
                  ((DateTime[]) buf[9])[0] = rslt.getGXDateTime(10);
                  ((bool[]) buf[10])[0] = rslt.wasNull(10);
                  return;
               // Cursor 16, P000A18: the first nine slots match cursor 14. The failed-attempt
               // count then goes to slot 9 and its last time to slot 11, each followed by a null
               // flag.
               case 16 :
                  ((bool[]) buf[0])[0] = rslt.getBool(1);
                  ((bool[]) buf[1])[0] = rslt.getBool(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  ((bool[]) buf[3])[0] = rslt.getBool(4);
                  ((bool[]) buf[4])[0] = rslt.getBool(5);
                  ((string[]) buf[5])[0] = rslt.getVarchar(6);
                  ((string[]) buf[6])[0] = rslt.getVarchar(7);
                  ((string[]) buf[7])[0] = rslt.getVarchar(8);
                  ((string[]) buf[8])[0] = rslt.getVarchar(9);
                  ((short[]) buf[9])[0] = rslt.getShort(10);
                  ((bool[]) buf[10])[0] = rslt.wasNull(10);
                  ((DateTime[]) buf[11])[0] = rslt.getGXDateTime(11);
                  ((bool[]) buf[12])[0] = rslt.wasNull(11);
                  return;
               // P000A21: only column 3, UserGUID, can be null, and its flag is in slot 3.
               case 19 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  ((bool[]) buf[3])[0] = rslt.wasNull(3);
                  ((string[]) buf[4])[0] = rslt.getVarchar(4);
                  ((int[]) buf[5])[0] = rslt.getInt(5);
                  ((string[]) buf[6])[0] = rslt.getVarchar(6);
                  return;
               // P000A22 runs the same SQL as P000A21, so this layout is the same as case 19.
               case 20 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  ((bool[]) buf[3])[0] = rslt.wasNull(3);
                  ((string[]) buf[4])[0] = rslt.getVarchar(4);
                  ((int[]) buf[5])[0] = rslt.getInt(5);
                  ((string[]) buf[6])[0] = rslt.getVarchar(6);
                  return;
               // P000A26: SesIPAdd comes first and SesToken last, in slot 9. UserGUID and
               // SesEndedByOtherLogin have null flags.
               case 24 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((DateTime[]) buf[1])[0] = rslt.getGXDateTime(2);
                  ((short[]) buf[2])[0] = rslt.getShort(3);
                  ((string[]) buf[3])[0] = rslt.getVarchar(4);
                  ((bool[]) buf[4])[0] = rslt.wasNull(4);
                  ((int[]) buf[5])[0] = rslt.getInt(5);
                  ((string[]) buf[6])[0] = rslt.getVarchar(6);
                  ((bool[]) buf[7])[0] = rslt.getBool(7);
                  ((bool[]) buf[8])[0] = rslt.wasNull(7);
                  ((string[]) buf[9])[0] = rslt.getVarchar(8);
                  return;
               // P000A28 reads SesToken as column 1 and has no IP column, so it fills only slots 0
               // to 8.
               case 26 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((DateTime[]) buf[1])[0] = rslt.getGXDateTime(2);
                  ((short[]) buf[2])[0] = rslt.getShort(3);
                  ((string[]) buf[3])[0] = rslt.getVarchar(4);
                  ((bool[]) buf[4])[0] = rslt.wasNull(4);
                  ((int[]) buf[5])[0] = rslt.getInt(5);
                  ((string[]) buf[6])[0] = rslt.getVarchar(6);
                  ((bool[]) buf[7])[0] = rslt.getBool(7);
                  ((bool[]) buf[8])[0] = rslt.wasNull(7);
                  return;
               // P000A30 returns only rows with SesReload = 1 and status 'A', so any row fetched
               // puts true in slot 0 and "A" in slot 1.
               case 28 :
                  ((bool[]) buf[0])[0] = rslt.getBool(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  ((int[]) buf[3])[0] = rslt.getInt(4);
                  return;
         }
      }

      /// <summary>
      /// The name of the data store all these statements run against.
      /// </summary>
      public override string getDataStoreName( )
      {
         return "GAM";
      }
   }

}
