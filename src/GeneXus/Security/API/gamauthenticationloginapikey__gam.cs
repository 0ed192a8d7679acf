/*
 * Defines the database statements that an API-key login runs against the GAM data store, which the
 * framework executes by cursor index. The first helper defines no statements. The second builds
 * five cursor definitions once into a static array shared by all its instances. getCursors hands
 * them out as three read cursors followed by two update cursors, and getResults copies each
 * fetched row into caller-supplied buffers. The reads find an active API key for a user and
 * application, read that key's scope property and load one user row by GUID. The two updates
 * change a user's blocking and login-attempt fields.
 */
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using System;
namespace GeneXus.Security.API
{
	/// <summary>
	/// Helper with an empty cursor set: getCursors returns a zero-length array, so there is no
	/// valid cursor index for getResults, which reads nothing.
	/// </summary>
	public  class gamauthenticationloginapikey__gam: GeneXus.Data.NTier.DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {  };
		}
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

		public  gamauthenticationloginapikey__gam( )
		{
		}

		/// <summary>
		/// Explicit interface implementation that passes binding straight to the base class and
		/// adds no per-cursor handling of its own.
		/// </summary>
		void IDataStoreHelper.setParameters( int cursor ,
		                                   IFieldSetter stmt ,
		                                   Object[] buf )
		{
			base.setParameters(cursor, stmt, buf);
		}

		public override string getDataStoreName( )
		{
			return "GAM";
		}
		private static CursorDef[] def;
	}

	/// <summary>
	/// Helper holding the statements actually run. A cursor's position in the array from getCursors
	/// is the number passed back as cursor to getResults, and it must match the position of its
	/// CursorDef in def.
	/// </summary>
	public  class gamauthenticationloginapikey__default: GeneXus.Data.NTier.DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			// Indexes 0 to 2 are fetch loops over SELECTs and 3 to 4 run UPDATEs. Reordering
			// either this list or def changes which statement each index reaches, and getResults'
			// switch would then fill buffers from the wrong columns.
			return new Cursor[] {new ForEachCursor(def[0]),new ForEachCursor(def[1]),new ForEachCursor(def[2])
			,new UpdateCursor(def[3]), new UpdateCursor(def[4])};
		}
		private void cursorDefinitions( )
		{
			// Definitions are built on the first call and kept in the static field, so every later
			// call, from any instance, reuses them.
			if ( def == null )
			{
				 // Each parameter list names the placeholders of its statement in the order they
				 // appear in the SQL, with GXType, length and decimals for each one.
				 Object[] prmP00RQ2;
				 prmP00RQ2 = new Object[] {
				new ParDef("AV28UserGUID",GXType.NChar,40,0) {ChkEmpty=true},
				new ParDef("AV14CacheRepository__Id",GXType.Int32,9,0) ,
				new ParDef("AV11Application__Id",GXType.Number,12,0) ,
				new ParDef("AV72VjknZgvEbeFgo",GXType.NVarChar,2000,100) {ChkEmpty=true}
				};
				 Object[] prmP00RQ3;
				 prmP00RQ3 = new Object[] {
				new ParDef("AV28UserGUID",GXType.NChar,40,0) {ChkEmpty=true},
				new ParDef("AV14CacheRepository__Id",GXType.Int32,9,0) ,
				new ParDef("AV11Application__Id",GXType.Number,12,0)
				};
				 Object[] prmP00RQ4;
				 prmP00RQ4 = new Object[] {
				new ParDef("AV28UserGUID",GXType.NChar,40,0) {ChkEmpty=true}
				};
				 Object[] prmP00RQ5;
				 prmP00RQ5 = new Object[] {
				new ParDef("UserDataReqCompleteKey",GXType.NChar,254,0) {Nullable=true,ChkEmpty=true} ,
				new ParDef("UserDataReqComplete",GXType.Byte,4,0) ,
				new ParDef("UserBlkLastDate",GXType.DateTime,10,5) {Nullable=true} ,
				new ParDef("UserIsBlk",GXType.Byte,4,0) ,
				new ParDef("AV28UserGUID",GXType.NChar,40,0) {ChkEmpty=true}
				};
				 Object[] prmP00RQ6;
				 prmP00RQ6 = new Object[] {
				new ParDef("UserBlkLastDate",GXType.DateTime,10,5) {Nullable=true} ,
				new ParDef("UserIsBlk",GXType.Byte,4,0) ,
				new ParDef("UserLastFailedLoginAttempt",GXType.DateTime,8,5) {Nullable=true} ,
				new ParDef("AV28UserGUID",GXType.NChar,40,0) {ChkEmpty=true}
				};
				def= new CursorDef[] {
				new CursorDef("P00RQ2", "SELECT UserAppApiKeyStatus, UserAppApiKey, UserAppAppId, RepId, UserGUID, UserAppApiKeyExpirationDate FROM UserApp WHERE (UserGUID = :AV28UserGUID and RepId = :AV14CacheRepository__Id and UserAppAppId = :AV11Application__Id) AND (UserAppApiKey = :AV72VjknZgvEbeFgo) AND (UserAppApiKeyStatus = 1) ORDER BY UserGUID, RepId, UserAppAppId ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00RQ2,1, GxCacheFrequency.OFF ,false,true )
				,new CursorDef("P00RQ3", "SELECT UserAppPropToken, UserAppPropId, UserAppAppId, RepId, UserGUID, UserAppPropValue FROM UserAppProp WHERE UserGUID = :AV28UserGUID and RepId = :AV14CacheRepository__Id and UserAppAppId = :AV11Application__Id and UserAppPropId = N'UserAppApiKeyScope' and UserAppPropToken = N'*' ORDER BY UserGUID, RepId, UserAppAppId, UserAppPropId, UserAppPropToken ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00RQ3,1, GxCacheFrequency.OFF ,false,true )
				,new CursorDef("P00RQ4", "SELECT * FROM (SELECT UserGUID, UserIsAct, UserIsBlk, UserBlkLastDate, UserEMail, UserExtId, UserFirstName, UserLastName, UserBirthday, UserGender, UserURLImage, UserURLProf, UserPhone, UserAddress, UserAddress2, UserCity, UserState, CountryId, UserPostCode, UserLngId, UserTimeZone, UserNotRcvInf, UserActDate, UserNotChgPwd, UserChgPwdNexLog, UserPwdNevExp, UserRecPwdKeyDailyNumber, UserRecPwdKeyMonthNumber, UserRecPwdKeyLastDate, UserDateLastChgPwd, UserDateLastAuth, UserIsDlt, UserEnableTwoFactorAuth, UserOTPNumberLocked, UserOTPLastLockedDate, UserOTPDailyNumberCodes, UserOTPLastDateRequestCode, UserOTPFailedAttempts, UserTOTPEnable, UserIsDevice, UserCreDate, UserCreUser, UserUpdDate, UserUpdUser, UserName, UserAutTypeName, UserNameSpace FROM \"User\" WHERE UserGUID = :AV28UserGUID ORDER BY UserGUID) WHERE rownum <= 1 ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00RQ4,1, GxCacheFrequency.OFF ,true,true )
				,new CursorDef("P00RQ5", "UPDATE \"User\" SET UserDataReqCompleteKey=:UserDataReqCompleteKey, UserDataReqComplete=:UserDataReqComplete, UserBlkLastDate=:UserBlkLastDate, UserIsBlk=:UserIsBlk  WHERE UserGUID = :AV28UserGUID", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00RQ5)
				,new CursorDef("P00RQ6", "UPDATE \"User\" SET UserBlkLastDate=:UserBlkLastDate, UserIsBlk=:UserIsBlk, UserLastFailedLoginAttempt=:UserLastFailedLoginAttempt, UserFailedLoginAttempts=0  WHERE UserGUID = :AV28UserGUID", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00RQ6)
				};
			}
		}
		/// <summary>
		/// Copies the current row of the given cursor into the one-element arrays in buf. Columns
		/// are 1-based, and a nullable column is followed by a slot holding its wasNull flag. For
		/// case 0, column 1 fills buf[0] and its flag buf[1], column 2 fills buf[2] and buf[3],
		/// columns 3 to 5 take one slot each, and column 6 fills buf[7] and buf[8]. Cursors 3 and 4
		/// are updates and match no case.
		/// </summary>
		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
			switch ( cursor )
			{
				case 0 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((string[]) buf[2])[0] = rslt.getVarchar(2);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((long[]) buf[4])[0] = rslt.getLong(3);
					((int[]) buf[5])[0] = rslt.getInt(4);
					((string[]) buf[6])[0] = rslt.getString(5, 40);
					((DateTime[]) buf[7])[0] = rslt.getGXDateTime(6);
					((bool[]) buf[8])[0] = rslt.wasNull(6);
					break;
				// In cursor 1, UserAppPropValue is the only column with a null-flag slot.
				case 1 :
					((string[]) buf[0])[0] = rslt.getString(1, 40);
					((string[]) buf[1])[0] = rslt.getString(2, 60);
					((long[]) buf[2])[0] = rslt.getLong(3);
					((int[]) buf[3])[0] = rslt.getInt(4);
					((string[]) buf[4])[0] = rslt.getString(5, 40);
					((string[]) buf[5])[0] = rslt.getVarchar(6);
					((bool[]) buf[6])[0] = rslt.wasNull(6);
					break;
				// Cursor 2 spreads 47 columns over buf[0] to buf[79], and the caller's buffers
				// must follow this exact slot order. Columns 1 to 3, 5, 10, 22, 24 to 26, 32, 40
				// and 45 to 47 have no null-flag slot, which gives 47 values plus 33 flags.
				case 2 :
					((string[]) buf[0])[0] = rslt.getString(1, 40);
					((bool[]) buf[1])[0] = rslt.getBool(2);
					((bool[]) buf[2])[0] = rslt.getBool(3);
					((DateTime[]) buf[3])[0] = rslt.getGXDateTime(4);
					((bool[]) buf[4])[0] = rslt.wasNull(4);
					((string[]) buf[5])[0] = rslt.getVarchar(5);
					((string[]) buf[6])[0] = rslt.getVarchar(6);
					((bool[]) buf[7])[0] = rslt.wasNull(6);
					((string[]) buf[8])[0] = rslt.getString(7, 60);
					((bool[]) buf[9])[0] = rslt.wasNull(7);
					((string[]) buf[10])[0] = rslt.getString(8, 60);
					((bool[]) buf[11])[0] = rslt.wasNull(8);
					((DateTime[]) buf[12])[0] = rslt.getGXDate(9);
					((bool[]) buf[13])[0] = rslt.wasNull(9);
					((string[]) buf[14])[0] = rslt.getString(10, 1);
					((string[]) buf[15])[0] = rslt.getVarchar(11);
					((bool[]) buf[16])[0] = rslt.wasNull(11);
					((string[]) buf[17])[0] = rslt.getVarchar(12);
					((bool[]) buf[18])[0] = rslt.wasNull(12);
					((string[]) buf[19])[0] = rslt.getString(13, 254);
					((bool[]) buf[20])[0] = rslt.wasNull(13);
					((string[]) buf[21])[0] = rslt.getString(14, 254);
					((bool[]) buf[22])[0] = rslt.wasNull(14);
					((string[]) buf[23])[0] = rslt.getString(15, 254);
					((bool[]) buf[24])[0] = rslt.wasNull(15);
					((string[]) buf[25])[0] = rslt.getString(16, 254);
					((bool[]) buf[26])[0] = rslt.wasNull(16);
					((string[]) buf[27])[0] = rslt.getString(17, 254);
					((bool[]) buf[28])[0] = rslt.wasNull(17);
					((string[]) buf[29])[0] = rslt.getString(18, 9);
					((bool[]) buf[30])[0] = rslt.wasNull(18);
					((string[]) buf[31])[0] = rslt.getString(19, 60);
					((bool[]) buf[32])[0] = rslt.wasNull(19);
					((string[]) buf[33])[0] = rslt.getString(20, 15);
					((bool[]) buf[34])[0] = rslt.wasNull(20);
					((string[]) buf[35])[0] = rslt.getString(21, 60);
					((bool[]) buf[36])[0] = rslt.wasNull(21);
					((bool[]) buf[37])[0] = rslt.getBool(22);
					((DateTime[]) buf[38])[0] = rslt.getGXDateTime(23);
					((bool[]) buf[39])[0] = rslt.wasNull(23);
					((bool[]) buf[40])[0] = rslt.getBool(24);
					((bool[]) buf[41])[0] = rslt.getBool(25);
					((bool[]) buf[42])[0] = rslt.getBool(26);
					((short[]) buf[43])[0] = rslt.getShort(27);
					((bool[]) buf[44])[0] = rslt.wasNull(27);
					((short[]) buf[45])[0] = rslt.getShort(28);
					((bool[]) buf[46])[0] = rslt.wasNull(28);
					((DateTime[]) buf[47])[0] = rslt.getGXDate(29);
					((bool[]) buf[48])[0] = rslt.wasNull(29);
					((DateTime[]) buf[49])[0] = rslt.getGXDateTime(30);
					((bool[]) buf[50])[0] = rslt.wasNull(30);
					((DateTime[]) buf[51])[0] = rslt.getGXDateTime(31);
					((bool[]) buf[52])[0] = rslt.wasNull(31);
					((bool[]) buf[53])[0] = rslt.getBool(32);
					((bool[]) buf[54])[0] = rslt.getBool(33);
					((bool[]) buf[55])[0] = rslt.wasNull(33);
					((short[]) buf[56])[0] = rslt.getShort(34);
					((bool[]) buf[57])[0] = rslt.wasNull(34);
					((DateTime[]) buf[58])[0] = rslt.getGXDateTime(35);
					((bool[]) buf[59])[0] = rslt.wasNull(35);
					((short[]) buf[60])[0] = rslt.getShort(36);
					((bool[]) buf[61])[0] = rslt.wasNull(36);
					((DateTime[]) buf[62])[0] = rslt.getGXDate(37);
					((bool[]) buf[63])[0] = rslt.wasNull(37);
					((short[]) buf[64])[0] = rslt.getShort(38);
					((bool[]) buf[65])[0] = rslt.wasNull(38);
					((bool[]) buf[66])[0] = rslt.getBool(39);
					((bool[]) buf[67])[0] = rslt.wasNull(39);
					((bool[]) buf[68])[0] = rslt.getBool(40);
					((DateTime[]) buf[69])[0] = rslt.getGXDateTime(41);
					((bool[]) buf[70])[0] = rslt.wasNull(41);
					((string[]) buf[71])[0] = rslt.getVarchar(42);
					((bool[]) buf[72])[0] = rslt.wasNull(42);
					((DateTime[]) buf[73])[0] = rslt.getGXDateTime(43);
					((bool[]) buf[74])[0] = rslt.wasNull(43);
					((string[]) buf[75])[0] = rslt.getVarchar(44);
					((bool[]) buf[76])[0] = rslt.wasNull(44);
					((string[]) buf[77])[0] = rslt.getVarchar(45);
					((string[]) buf[78])[0] = rslt.getString(46, 60);
					((string[]) buf[79])[0] = rslt.getString(47, 60);
					break;
			}
		}

		public  gamauthenticationloginapikey__default( )
		{
		}

		void IDataStoreHelper.setParameters( int cursor ,
		                                   IFieldSetter stmt ,
		                                   Object[] buf )
		{
			base.setParameters(cursor, stmt, buf);
		}

		/// <summary>
		/// Both helpers return the same data store name.
		/// </summary>
		public override string getDataStoreName( )
		{
			return "GAM";
		}
		private static CursorDef[] def;
	}

}
