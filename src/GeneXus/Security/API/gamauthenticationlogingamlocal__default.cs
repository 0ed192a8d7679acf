/*
 * Supplies the SQL cursors for a local-user login against the "GAM" data store: a read of the
 * GAMVersion row in SysPar, two user lookups whose WHERE clauses are built at run time, and four
 * updates of one user's block, data-request and failed-login columns, keyed by GUID. getCursors
 * wraps the static def table, which is built lazily. The cursor number a caller passes is the
 * index into that table, and it must match the case labels in getDynamicStatement and getResults.
 * For the two lookups, getDynamicStatement turns the caller's constraint array into SQL text plus
 * a parameter flag array. The lookup at index 1 locks the rows it matches, while the one at index
 * 4 reads a wider column set without a lock. getResults then copies each fetched row into caller
 * buffers by column position.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Security.API{
   /// <summary>
   /// Implements IDataStoreHelper with no instance fields, so every instance works from the same
   /// static cursor table and differs only in what callers pass in.
   /// </summary>
   public class gamauthenticationlogingamlocal__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Filled once by cursorDefinitions and shared by all instances because it is static; the
      /// order of its entries fixes cursor numbers 0 to 6 used by getCursors, getDynamicStatement
      /// and getResults.
      /// </summary>
      private static CursorDef[] def;

      /// <summary>
      /// Builds the locking user lookup for cursor 1 and returns a two-element array holding the
      /// SQL text and a seven-slot short array; only the namespace, the identification mode and the
      /// bool argument are read here to shape the text.
      /// </summary>
      protected Object[] conditional_P00LX3( IGxContext context ,
                                             string AV37Userlogin_1_cacherepository_gxTpr_Namespace ,
                                             string AV37Userlogin_1_cacherepository_gxTpr_Useridentification ,
                                             bool AV40Udparg4 ,
                                             string A437UserNameSpace ,
                                             string A40UserName ,
                                             string AV39Userlogin_3_username ,
                                             string A41UserEMail ,
                                             string A358UserAutTypeName ,
                                             string AV38Userlogin_2_auttypename ,
                                             bool A1040UserIsDevice ,
                                             bool A39UserIsDlt ,
                                             string A286UserGUID ,
                                             string AV37Userlogin_1_cacherepository_gxTpr_Anonymoususerguid )
      {
         System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
         string scmdbuf;
         // Slot i lines up with ParDef i of prmP00LX3, and a 1 marks a parameter whose clause was
         // left out of the text; slots 0 and 1 stay 0 because their clauses are always added.
         short[] GXv_int1 = new short[7];
         Object[] GXv_Object2 = new Object[2];
         // The order of this column list is the column numbering that getResults case 1 reads, so
         // adding or moving a column shifts every later buffer index there.
         scmdbuf = "SELECT UserGUID, UserIsDlt, UserIsDevice, UserEMail, UserIsAct, UserIsBlk, UserBlkLastDate, UserPwd, UserChgPwdNexLog, UserPwdNevExp, UserDateLastChgPwd, UserFirstName, UserLastName, UserBirthday, UserGender, UserPhone, UserAddress, UserCity, UserState, UserPostCode, CountryId, UserLngId, UserTimeZone, UserURLImage, UserDataReqComplete, UserDataReqCompleteKey, UserExtId, UserURLProf, UserAddress2, UserNotChgPwd, UserDateLastAuth, UserName, UserAutTypeName, UserNameSpace FROM \"User\"";
         // These five conditions are added on every call, so each result row matches the requested
         // authentication type (lower-cased by the database), is neither a device nor deleted, and
         // is not the given anonymous GUID.
         AddWhere(sWhereString, "(UserAutTypeName = LOWER(:AV38Userlogin_2_auttypename))");
         AddWhere(sWhereString, "(Not UserIsDevice = 1)");
         AddWhere(sWhereString, "(Not UserIsDlt = 1)");
         // Drops rows whose UserName is not null but whose right-trimmed value is null.
         AddWhere(sWhereString, "(Not (rtrim(UserName) IS NULL AND NOT(UserName IS NULL)))");
         AddWhere(sWhereString, "(UserGUID <> :AV37User_1Anonymoususerguid)");
         // A blank or whitespace-only namespace adds no namespace filter, so users of every
         // namespace can match; slot 2 then records that the namespace placeholder is absent.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV37Userlogin_1_cacherepository_gxTpr_Namespace)) )
         {
            AddWhere(sWhereString, "(UserNameSpace = :AV37User_2Namespace)");
         }
         else
         {
            GXv_int1[2] = 1;
         }
         // The identification mode picks the column compared with the login value: "name" uses
         // UserName, "email" uses UserEMail, and "namema" uses UserName when the bool is false or
         // UserEMail when it is true. Any other mode adds no identification clause and flags all
         // of slots 3 to 6. Example: a blank namespace and mode "email" give flags
         // {0,0,1,1,0,1,1}.
         if ( StringUtil.StrCmp(AV37Userlogin_1_cacherepository_gxTpr_Useridentification, "name") == 0 )
         {
            AddWhere(sWhereString, "(UserName = :AV39Userlogin_3_username)");
         }
         else
         {
            GXv_int1[3] = 1;
         }
         if ( StringUtil.StrCmp(AV37Userlogin_1_cacherepository_gxTpr_Useridentification, "email") == 0 )
         {
            AddWhere(sWhereString, "(UserEMail = :AV39Userlogin_3_username)");
         }
         else
         {
            GXv_int1[4] = 1;
         }
         // The bool splits "namema" into two exclusive branches, so at most one of the four
         // login-value clauses is added and at most one of slots 3 to 6 stays 0.
         if ( ( StringUtil.StrCmp(AV37Userlogin_1_cacherepository_gxTpr_Useridentification, "namema") == 0 ) && ! AV40Udparg4 )
         {
            AddWhere(sWhereString, "(UserName = :AV39Userlogin_3_username)");
         }
         else
         {
            GXv_int1[5] = 1;
         }
         if ( ( StringUtil.StrCmp(AV37Userlogin_1_cacherepository_gxTpr_Useridentification, "namema") == 0 ) && AV40Udparg4 )
         {
            AddWhere(sWhereString, "(UserEMail = :AV39Userlogin_3_username)");
         }
         else
         {
            GXv_int1[6] = 1;
         }
         scmdbuf = scmdbuf + sWhereString;
         // Sorting by namespace, type, name and deleted flag gives a fixed row order when more
         // than one user matches.
         scmdbuf += " ORDER BY UserNameSpace, UserAutTypeName, UserName, UserIsDlt";
         // Locks each matched row for update of exactly the three columns written by P00LX4 and
         // P00LX5; NOWAIT makes the statement fail at once, rather than block, when another
         // transaction already holds a lock on such a row.
         scmdbuf += " FOR UPDATE OF UserIsBlk, UserDataReqComplete, UserDataReqCompleteKey NOWAIT";
         // The definition of P00LX3 carries only the literal "scmdbuf" as its text, so this
         // returned string is the statement that is run, with the flags alongside it at index 1.
         GXv_Object2[0] = scmdbuf;
         GXv_Object2[1] = GXv_int1;
         return GXv_Object2 ;
      }

      /// <summary>
      /// Builds the lookup for cursor 4 with the same conditions, parameter slots and flag rules as
      /// conditional_P00LX3, but with a wider column list and no row lock. Keeping the two filters
      /// identical keeps both cursors selecting the same users.
      /// </summary>
      protected Object[] conditional_P00LX6( IGxContext context ,
                                             string AV37Userlogin_1_cacherepository_gxTpr_Namespace ,
                                             string AV37Userlogin_1_cacherepository_gxTpr_Useridentification ,
                                             bool AV43Udparg5 ,
                                             string A437UserNameSpace ,
                                             string A40UserName ,
                                             string AV39Userlogin_3_username ,
                                             string A41UserEMail ,
                                             string A358UserAutTypeName ,
                                             string AV38Userlogin_2_auttypename ,
                                             bool A1040UserIsDevice ,
                                             bool A39UserIsDlt ,
                                             string A286UserGUID ,
                                             string AV37Userlogin_1_cacherepository_gxTpr_Anonymoususerguid )
      {
         System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
         string scmdbuf;
         short[] GXv_int3 = new short[7];
         Object[] GXv_Object4 = new Object[2];
         // This column order is what getResults case 4 reads; the list includes UserPwdEncryption,
         // two-factor and OTP counters, and audit columns that cursor 1 does not fetch.
         scmdbuf = "SELECT UserGUID, UserIsDlt, UserIsDevice, UserEMail, UserIsAct, UserIsBlk, UserBlkLastDate, UserPwdEncryption, UserPwd, UserChgPwdNexLog, UserPwdNevExp, UserDateLastChgPwd, UserFirstName, UserLastName, UserBirthday, UserGender, UserPhone, UserAddress, UserCity, UserState, UserPostCode, CountryId, UserLngId, UserTimeZone, UserURLImage, UserExtId, UserURLProf, UserAddress2, UserNotRcvInf, UserActDate, UserNotChgPwd, UserRecPwdKeyDailyNumber, UserRecPwdKeyMonthNumber, UserRecPwdKeyLastDate, UserDateLastAuth, UserEnableTwoFactorAuth, UserOTPNumberLocked, UserOTPLastLockedDate, UserOTPDailyNumberCodes, UserOTPLastDateRequestCode, UserOTPFailedAttempts, UserTOTPEnable, UserCreDate, UserCreUser, UserUpdDate, UserUpdUser, UserName, UserAutTypeName, UserNameSpace FROM \"User\"";
         AddWhere(sWhereString, "(UserAutTypeName = LOWER(:AV38Userlogin_2_auttypename))");
         AddWhere(sWhereString, "(Not UserIsDevice = 1)");
         AddWhere(sWhereString, "(Not UserIsDlt = 1)");
         AddWhere(sWhereString, "(Not (rtrim(UserName) IS NULL AND NOT(UserName IS NULL)))");
         AddWhere(sWhereString, "(UserGUID <> :AV37User_1Anonymoususerguid)");
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV37Userlogin_1_cacherepository_gxTpr_Namespace)) )
         {
            AddWhere(sWhereString, "(UserNameSpace = :AV37User_2Namespace)");
         }
         else
         {
            GXv_int3[2] = 1;
         }
         if ( StringUtil.StrCmp(AV37Userlogin_1_cacherepository_gxTpr_Useridentification, "name") == 0 )
         {
            AddWhere(sWhereString, "(UserName = :AV39Userlogin_3_username)");
         }
         else
         {
            GXv_int3[3] = 1;
         }
         if ( StringUtil.StrCmp(AV37Userlogin_1_cacherepository_gxTpr_Useridentification, "email") == 0 )
         {
            AddWhere(sWhereString, "(UserEMail = :AV39Userlogin_3_username)");
         }
         else
         {
            GXv_int3[4] = 1;
         }
         if ( ( StringUtil.StrCmp(AV37Userlogin_1_cacherepository_gxTpr_Useridentification, "namema") == 0 ) && ! AV43Udparg5 )
         {
            AddWhere(sWhereString, "(UserName = :AV39Userlogin_3_username)");
         }
         else
         {
            GXv_int3[5] = 1;
         }
         if ( ( StringUtil.StrCmp(AV37Userlogin_1_cacherepository_gxTpr_Useridentification, "namema") == 0 ) && AV43Udparg5 )
         {
            AddWhere(sWhereString, "(UserEMail = :AV39Userlogin_3_username)");
         }
         else
         {
            GXv_int3[6] = 1;
         }
         scmdbuf = scmdbuf + sWhereString;
         // No FOR UPDATE clause follows, so rows read through cursor 4 are not locked by this
         // statement.
         scmdbuf += " ORDER BY UserNameSpace, UserAutTypeName, UserName, UserIsDlt";
         GXv_Object4[0] = scmdbuf;
         GXv_Object4[1] = GXv_int3;
         return GXv_Object4 ;
      }

      /// <summary>
      /// Dispatches on the cursor index: 1 and 4 get their text from the conditional builders, and
      /// every other cursor defers to the base class. The thirteen constraint entries are cast by
      /// position, so they must arrive in the builders' parameter order, with bools at 2, 9 and 10;
      /// an entry of another type throws InvalidCastException.
      /// </summary>
      public override Object[] getDynamicStatement( int cursor ,
                                                    IGxContext context ,
                                                    Object[] dynConstraints )
      {
         switch ( cursor )
         {
               case 1 :
                     return conditional_P00LX3(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (bool)dynConstraints[2] , (string)dynConstraints[3] , (string)dynConstraints[4] , (string)dynConstraints[5] , (string)dynConstraints[6] , (string)dynConstraints[7] , (string)dynConstraints[8] , (bool)dynConstraints[9] , (bool)dynConstraints[10] , (string)dynConstraints[11] , (string)dynConstraints[12] );
               case 4 :
                     return conditional_P00LX6(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (bool)dynConstraints[2] , (string)dynConstraints[3] , (string)dynConstraints[4] , (string)dynConstraints[5] , (string)dynConstraints[6] , (string)dynConstraints[7] , (string)dynConstraints[8] , (bool)dynConstraints[9] , (bool)dynConstraints[10] , (string)dynConstraints[11] , (string)dynConstraints[12] );
         }
         return base.getDynamicStatement(cursor, context, dynConstraints);
      }

      /// <summary>
      /// Returns a new cursor array on each call over the shared definitions. Positions 0, 1 and 4
      /// read rows and the rest run updates, and a cursor's position is its number.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[]{
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new UpdateCursor(def[2])
         ,new UpdateCursor(def[3])
         ,new ForEachCursor(def[4])
         ,new UpdateCursor(def[5])
         ,new UpdateCursor(def[6])
       };
    }

    /// <summary>
    /// Builds def only while it is null; each prm array must list its ParDefs in the same order as
    /// the placeholders appear in the matching SQL text.
    /// </summary>
    private void cursorDefinitions( )
    {
       if ( def == null )
       {
          Object[] prmP00LX2;
          prmP00LX2 = new Object[] {
          };
          Object[] prmP00LX3;
          // One ParDef per possible placeholder of P00LX3 in clause order: type, anonymous GUID,
          // namespace, then the login value repeated once for each of the four identification
          // clauses.
          prmP00LX3 = new Object[] {
          new ParDef("AV38Userlogin_2_auttypename",GXType.NChar,60,0){Nullable=false,Optional=false,ChkEmpty=true} ,
          new ParDef("AV37User_1Anonymoususerguid",GXType.NVarChar,40,0){Nullable=false,Optional=false,ChkEmpty=true} ,
          new ParDef("AV37User_2Namespace",GXType.NVarChar,60,0){Nullable=false,Optional=false,ChkEmpty=true} ,
          new ParDef("AV39Userlogin_3_username",GXType.VarChar,100,60){Nullable=false,Optional=false,ChkEmpty=true} ,
          new ParDef("AV39Userlogin_3_username",GXType.VarChar,100,60){Nullable=false,Optional=false,ChkEmpty=true} ,
          new ParDef("AV39Userlogin_3_username",GXType.VarChar,100,60){Nullable=false,Optional=false,ChkEmpty=true} ,
          new ParDef("AV39Userlogin_3_username",GXType.VarChar,100,60){Nullable=false,Optional=false,ChkEmpty=true}
          };
          Object[] prmP00LX4;
          // Values for the SET list in statement order, followed by the UserGUID key of the row to
          // change.
          prmP00LX4 = new Object[] {
          new ParDef("UserIsBlk",GXType.Boolean,4,0){Nullable=false,Optional=false} ,
          new ParDef("UserDataReqComplete",GXType.Boolean,4,0){Nullable=false,Optional=false} ,
          new ParDef("UserDataReqCompleteKey",GXType.NChar,254,0){Nullable=true,Optional=false,ChkEmpty=true} ,
          new ParDef("UserGUID",GXType.NChar,40,0){Nullable=false,Optional=false,ChkEmpty=true}
          };
          Object[] prmP00LX5;
          // Same statement text and parameter layout as P00LX4.
          prmP00LX5 = new Object[] {
          new ParDef("UserIsBlk",GXType.Boolean,4,0){Nullable=false,Optional=false} ,
          new ParDef("UserDataReqComplete",GXType.Boolean,4,0){Nullable=false,Optional=false} ,
          new ParDef("UserDataReqCompleteKey",GXType.NChar,254,0){Nullable=true,Optional=false,ChkEmpty=true} ,
          new ParDef("UserGUID",GXType.NChar,40,0){Nullable=false,Optional=false,ChkEmpty=true}
          };
          Object[] prmP00LX6;
          prmP00LX6 = new Object[] {
          new ParDef("AV38Userlogin_2_auttypename",GXType.NChar,60,0){Nullable=false,Optional=false,ChkEmpty=true} ,
          new ParDef("AV37User_1Anonymoususerguid",GXType.NVarChar,40,0){Nullable=false,Optional=false,ChkEmpty=true} ,
          new ParDef("AV37User_2Namespace",GXType.NVarChar,60,0){Nullable=false,Optional=false,ChkEmpty=true} ,
          new ParDef("AV39Userlogin_3_username",GXType.VarChar,100,60){Nullable=false,Optional=false,ChkEmpty=true} ,
          new ParDef("AV39Userlogin_3_username",GXType.VarChar,100,60){Nullable=false,Optional=false,ChkEmpty=true} ,
          new ParDef("AV39Userlogin_3_username",GXType.VarChar,100,60){Nullable=false,Optional=false,ChkEmpty=true} ,
          new ParDef("AV39Userlogin_3_username",GXType.VarChar,100,60){Nullable=false,Optional=false,ChkEmpty=true}
          };
          Object[] prmP00LX7;
          // Sets the data-request key and flag, the block date and the block flag for the user
          // identified by AV21UserGUID.
          prmP00LX7 = new Object[] {
          new ParDef("UserDataReqCompleteKey",GXType.NChar,254,0){Nullable=true,Optional=false,ChkEmpty=true} ,
          new ParDef("UserDataReqComplete",GXType.Boolean,4,0){Nullable=false,Optional=false} ,
          new ParDef("UserBlkLastDate",GXType.DateTime,10,5){Nullable=true,Optional=false} ,
          new ParDef("UserIsBlk",GXType.Boolean,4,0){Nullable=false,Optional=false} ,
          new ParDef("AV21UserGUID",GXType.NChar,40,0){Nullable=false,Optional=false,ChkEmpty=true}
          };
          Object[] prmP00LX8;
          // UserFailedLoginAttempts is set to the literal 0 in the SQL, so it has no ParDef; the
          // other three columns and the GUID key are bound.
          prmP00LX8 = new Object[] {
          new ParDef("UserBlkLastDate",GXType.DateTime,10,5){Nullable=true,Optional=false} ,
          new ParDef("UserIsBlk",GXType.Boolean,4,0){Nullable=false,Optional=false} ,
          new ParDef("UserLastFailedLoginAttempt",GXType.DateTime,8,5){Nullable=true,Optional=false} ,
          new ParDef("AV21UserGUID",GXType.NChar,40,0){Nullable=false,Optional=false,ChkEmpty=true}
          };
          // P00LX2 reads the GAMVersion row of SysPar with no parameters. The two dynamic entries
          // hold "scmdbuf" as their text because getDynamicStatement supplies the real SQL, and
          // the four UPDATE entries use the shorter constructor.
          def= new CursorDef[] {
              new CursorDef("P00LX2", "SELECT SysParId, SysParVal FROM SysPar WHERE SysParId = N'GAMVersion' ORDER BY SysParId ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00LX2, 1,GxCacheFrequency.OFF ,false,true )
             ,new CursorDef("P00LX3", "scmdbuf", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00LX3, 1,GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00LX4", "UPDATE \"User\" SET UserIsBlk=:UserIsBlk, UserDataReqComplete=:UserDataReqComplete, UserDataReqCompleteKey=:UserDataReqCompleteKey  WHERE UserGUID = :UserGUID", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00LX4)
             ,new CursorDef("P00LX5", "UPDATE \"User\" SET UserIsBlk=:UserIsBlk, UserDataReqComplete=:UserDataReqComplete, UserDataReqCompleteKey=:UserDataReqCompleteKey  WHERE UserGUID = :UserGUID", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00LX5)
             ,new CursorDef("P00LX6", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00LX6, 100,GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00LX7", "UPDATE \"User\" SET UserDataReqCompleteKey=:UserDataReqCompleteKey, UserDataReqComplete=:UserDataReqComplete, UserBlkLastDate=:UserBlkLastDate, UserIsBlk=:UserIsBlk  WHERE UserGUID = :AV21UserGUID", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00LX7)
             ,new CursorDef("P00LX8", "UPDATE \"User\" SET UserBlkLastDate=:UserBlkLastDate, UserIsBlk=:UserIsBlk, UserLastFailedLoginAttempt=:UserLastFailedLoginAttempt, UserFailedLoginAttempts=0  WHERE UserGUID = :AV21UserGUID", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00LX8)
          };
       }
    }

    /// <summary>
    /// Copies the current row of the given cursor into the caller's buffers, where each buf entry
    /// is an array whose element 0 takes one value in SELECT column order. A nullable column is
    /// followed by a slot that gets wasNull for the column just read, so buffer indices run ahead
    /// of column numbers. Cursors with no case here, which are the update cursors, leave buf
    /// untouched.
    /// </summary>
    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
          // SysParId and SysParVal are read as strings of length 30 and 254.
          case 0 :
             ((String[]) buf[0])[0] = rslt.getString(1, 30);
             ((String[]) buf[1])[0] = rslt.getString(2, 254);
             break;
          // Reads 34 columns into 53 slots. For example, column 7 (UserBlkLastDate) fills buf[6]
          // and its null flag buf[7], so column 8 (UserPwd) lands in buf[8].
          case 1 :
             ((String[]) buf[0])[0] = rslt.getString(1, 40);
             ((bool[]) buf[1])[0] = rslt.getBool(2);
             ((bool[]) buf[2])[0] = rslt.getBool(3);
             ((String[]) buf[3])[0] = rslt.getVarchar(4);
             ((bool[]) buf[4])[0] = rslt.getBool(5);
             ((bool[]) buf[5])[0] = rslt.getBool(6);
             ((DateTime[]) buf[6])[0] = rslt.getGXDateTime(7);
             ((bool[]) buf[7])[0] = rslt.wasNull(7);
             ((String[]) buf[8])[0] = rslt.getString(8, 254);
             ((bool[]) buf[9])[0] = rslt.getBool(9);
             ((bool[]) buf[10])[0] = rslt.getBool(10);
             ((DateTime[]) buf[11])[0] = rslt.getGXDateTime(11);
             ((bool[]) buf[12])[0] = rslt.wasNull(11);
             ((String[]) buf[13])[0] = rslt.getString(12, 60);
             ((bool[]) buf[14])[0] = rslt.wasNull(12);
             ((String[]) buf[15])[0] = rslt.getString(13, 60);
             ((bool[]) buf[16])[0] = rslt.wasNull(13);
             ((DateTime[]) buf[17])[0] = rslt.getGXDate(14);
             ((bool[]) buf[18])[0] = rslt.wasNull(14);
             ((String[]) buf[19])[0] = rslt.getString(15, 1);
             ((String[]) buf[20])[0] = rslt.getString(16, 254);
             ((bool[]) buf[21])[0] = rslt.wasNull(16);
             ((String[]) buf[22])[0] = rslt.getString(17, 254);
             ((bool[]) buf[23])[0] = rslt.wasNull(17);
             ((String[]) buf[24])[0] = rslt.getString(18, 254);
             ((bool[]) buf[25])[0] = rslt.wasNull(18);
             ((String[]) buf[26])[0] = rslt.getString(19, 254);
             ((bool[]) buf[27])[0] = rslt.wasNull(19);
             ((String[]) buf[28])[0] = rslt.getString(20, 60);
             ((bool[]) buf[29])[0] = rslt.wasNull(20);
             ((String[]) buf[30])[0] = rslt.getString(21, 9);
             ((bool[]) buf[31])[0] = rslt.wasNull(21);
             ((String[]) buf[32])[0] = rslt.getString(22, 15);
             ((bool[]) buf[33])[0] = rslt.wasNull(22);
             ((String[]) buf[34])[0] = rslt.getString(23, 60);
             ((bool[]) buf[35])[0] = rslt.wasNull(23);
             ((String[]) buf[36])[0] = rslt.getVarchar(24);
             ((bool[]) buf[37])[0] = rslt.wasNull(24);
             ((bool[]) buf[38])[0] = rslt.getBool(25);
             ((String[]) buf[39])[0] = rslt.getString(26, 254);
             ((bool[]) buf[40])[0] = rslt.wasNull(26);
             ((String[]) buf[41])[0] = rslt.getVarchar(27);
             ((bool[]) buf[42])[0] = rslt.wasNull(27);
             ((String[]) buf[43])[0] = rslt.getVarchar(28);
             ((bool[]) buf[44])[0] = rslt.wasNull(28);
             ((String[]) buf[45])[0] = rslt.getString(29, 254);
             ((bool[]) buf[46])[0] = rslt.wasNull(29);
             ((bool[]) buf[47])[0] = rslt.getBool(30);
             ((DateTime[]) buf[48])[0] = rslt.getGXDateTime(31);
             ((bool[]) buf[49])[0] = rslt.wasNull(31);
             ((String[]) buf[50])[0] = rslt.getVarchar(32);
             ((String[]) buf[51])[0] = rslt.getString(33, 60);
             ((String[]) buf[52])[0] = rslt.getString(34, 60);
             break;
          // Reads 49 columns into 83 slots. Column 8 here is UserPwdEncryption, read as 3
          // characters with its null flag in buf[9], which moves UserPwd to column 9 and buf[10];
          // from column 8 onward the indices therefore differ from case 1.
          case 4 :
             ((String[]) buf[0])[0] = rslt.getString(1, 40);
             ((bool[]) buf[1])[0] = rslt.getBool(2);
             ((bool[]) buf[2])[0] = rslt.getBool(3);
             ((String[]) buf[3])[0] = rslt.getVarchar(4);
             ((bool[]) buf[4])[0] = rslt.getBool(5);
             ((bool[]) buf[5])[0] = rslt.getBool(6);
             ((DateTime[]) buf[6])[0] = rslt.getGXDateTime(7);
             ((bool[]) buf[7])[0] = rslt.wasNull(7);
             ((String[]) buf[8])[0] = rslt.getString(8, 3);
             ((bool[]) buf[9])[0] = rslt.wasNull(8);
             ((String[]) buf[10])[0] = rslt.getString(9, 254);
             ((bool[]) buf[11])[0] = rslt.getBool(10);
             ((bool[]) buf[12])[0] = rslt.getBool(11);
             ((DateTime[]) buf[13])[0] = rslt.getGXDateTime(12);
             ((bool[]) buf[14])[0] = rslt.wasNull(12);
             ((String[]) buf[15])[0] = rslt.getString(13, 60);
             ((bool[]) buf[16])[0] = rslt.wasNull(13);
             ((String[]) buf[17])[0] = rslt.getString(14, 60);
             ((bool[]) buf[18])[0] = rslt.wasNull(14);
             ((DateTime[]) buf[19])[0] = rslt.getGXDate(15);
             ((bool[]) buf[20])[0] = rslt.wasNull(15);
             ((String[]) buf[21])[0] = rslt.getString(16, 1);
             ((String[]) buf[22])[0] = rslt.getString(17, 254);
             ((bool[]) buf[23])[0] = rslt.wasNull(17);
             ((String[]) buf[24])[0] = rslt.getString(18, 254);
             ((bool[]) buf[25])[0] = rslt.wasNull(18);
             ((String[]) buf[26])[0] = rslt.getString(19, 254);
             ((bool[]) buf[27])[0] = rslt.wasNull(19);
             ((String[]) buf[28])[0] = rslt.getString(20, 254);
             ((bool[]) buf[29])[0] = rslt.wasNull(20);
             ((String[]) buf[30])[0] = rslt.getString(21, 60);
             ((bool[]) buf[31])[0] = rslt.wasNull(21);
             ((String[]) buf[32])[0] = rslt.getString(22, 9);
             ((bool[]) buf[33])[0] = rslt.wasNull(22);
             ((String[]) buf[34])[0] = rslt.getString(23, 15);
             ((bool[]) buf[35])[0] = rslt.wasNull(23);
             ((String[]) buf[36])[0] = rslt.getString(24, 60);
             ((bool[]) buf[37])[0] = rslt.wasNull(24);
             ((String[]) buf[38])[0] = rslt.getVarchar(25);
             ((bool[]) buf[39])[0] = rslt.wasNull(25);
             ((String[]) buf[40])[0] = rslt.getVarchar(26);
             ((bool[]) buf[41])[0] = rslt.wasNull(26);
             ((String[]) buf[42])[0] = rslt.getVarchar(27);
             ((bool[]) buf[43])[0] = rslt.wasNull(27);
             ((String[]) buf[44])[0] = rslt.getString(28, 254);
             ((bool[]) buf[45])[0] = rslt.wasNull(28);
             ((bool[]) buf[46])[0] = rslt.getBool(29);
             ((DateTime[]) buf[47])[0] = rslt.getGXDateTime(30);
             ((bool[]) buf[48])[0] = rslt.wasNull(30);
             ((bool[]) buf[49])[0] = rslt.getBool(31);
             ((short[]) buf[50])[0] = rslt.getShort(32);
             ((bool[]) buf[51])[0] = rslt.wasNull(32);
             ((short[]) buf[52])[0] = rslt.getShort(33);
             ((bool[]) buf[53])[0] = rslt.wasNull(33);
             ((DateTime[]) buf[54])[0] = rslt.getGXDate(34);
             ((bool[]) buf[55])[0] = rslt.wasNull(34);
             ((DateTime[]) buf[56])[0] = rslt.getGXDateTime(35);
             ((bool[]) buf[57])[0] = rslt.wasNull(35);
             ((bool[]) buf[58])[0] = rslt.getBool(36);
             ((bool[]) buf[59])[0] = rslt.wasNull(36);
             ((short[]) buf[60])[0] = rslt.getShort(37);
             ((bool[]) buf[61])[0] = rslt.wasNull(37);
             ((DateTime[]) buf[62])[0] = rslt.getGXDateTime(38);
             ((bool[]) buf[63])[0] = rslt.wasNull(38);
             ((short[]) buf[64])[0] = rslt.getShort(39);
             ((bool[]) buf[65])[0] = rslt.wasNull(39);
             ((DateTime[]) buf[66])[0] = rslt.getGXDate(40);
             ((bool[]) buf[67])[0] = rslt.wasNull(40);
             ((short[]) buf[68])[0] = rslt.getShort(41);
             ((bool[]) buf[69])[0] = rslt.wasNull(41);
             ((bool[]) buf[70])[0] = rslt.getBool(42);
             ((bool[]) buf[71])[0] = rslt.wasNull(42);
             ((DateTime[]) buf[72])[0] = rslt.getGXDateTime(43);
             ((bool[]) buf[73])[0] = rslt.wasNull(43);
             ((String[]) buf[74])[0] = rslt.getVarchar(44);
             ((bool[]) buf[75])[0] = rslt.wasNull(44);
             ((DateTime[]) buf[76])[0] = rslt.getGXDateTime(45);
             ((bool[]) buf[77])[0] = rslt.wasNull(45);
             ((String[]) buf[78])[0] = rslt.getVarchar(46);
             ((bool[]) buf[79])[0] = rslt.wasNull(46);
             ((String[]) buf[80])[0] = rslt.getVarchar(47);
             ((String[]) buf[81])[0] = rslt.getString(48, 60);
             ((String[]) buf[82])[0] = rslt.getString(49, 60);
             break;
       }
    }

    /// <summary>
    /// Names the data store these cursors belong to; the companion __gam helper returns the same
    /// name.
    /// </summary>
    public override string getDataStoreName( )
    {
       return "GAM";
    }

   }

}
