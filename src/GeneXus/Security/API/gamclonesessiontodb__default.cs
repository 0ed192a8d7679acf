/*
 * Describes the database access for one Session table in the data store named GAM. Cursor 0 reads
 * the Session row matching a repository id and a token. Cursor 1 inserts a complete Session row.
 * getCursors builds both cursors from a static definition array that is created on first use.
 * getResults then copies each fetched row of cursor 0 into the caller's typed buffer slots.
 */
namespace GeneXus.Security.API{
	using System;
	using GeneXus.Data;
	using GeneXus.Data.ADO;
	using GeneXus.Data.NTier;
	using GeneXus.Data.NTier.ADO;
	public class gamclonesessiontodb__default : DataStoreHelperBase , IDataStoreHelper
	{
	/// <summary>
	/// Shared by every instance and filled once by cursorDefinitions. Index 0 holds the SELECT and
	/// index 1 holds the INSERT.
	/// </summary>
	static private CursorDef[] def;
/// <summary>
/// Calls cursorDefinitions first so that def is populated before def[0] and def[1] are read. The
/// position of each cursor in the returned array is the cursor number that getResults later
/// receives.
/// </summary>
public  ICursor[] getCursors( )
	{
		cursorDefinitions();
		return new Cursor[] {
		 new ForEachCursor(def[0])
		,new UpdateCursor(def[1])
		};
	}

	private void cursorDefinitions( )
	{
		// Builds the definitions only on the first call. Later calls reuse the static array as it
		// stands.
		if ( def== null )
		{
			 Object[] prmP00PS2;
			 // Supplies the repository id and the token, in that order, for the two placeholders
			 // in the SELECT's WHERE clause.
			 prmP00PS2 = new Object[] {
			new ParDef("AV33Sessions_1_repositoryid",GXType.Int32,9,0) ,
			new ParDef("AV34Sessions_2_token",GXType.NChar,120,0){ChkEmpty=true}
			};
			 Object[] prmP00PS3;
			 // Declares 37 parameters in the same order as the INSERT column list and its VALUES
			 // placeholders. Reordering one of the three without the others binds values to the
			 // wrong columns.
			 prmP00PS3 = new Object[] {
			new ParDef("RepId",GXType.Int32,9,0) ,
			new ParDef("SesToken",GXType.NChar,120,0){ChkEmpty=true} ,
			new ParDef("SesDate",GXType.DateTime,10,5) ,
			new ParDef("SesSts",GXType.NChar,1,0){ChkEmpty=true} ,
			new ParDef("SesType",GXType.Int16,2,0) ,
			new ParDef("SesURL",GXType.NVarChar,2000,250){ChkEmpty=true} ,
			new ParDef("SesIPAdd",GXType.NChar,60,0){ChkEmpty=true} ,
			new ParDef("OpeSysId",GXType.Int16,4,0){Nullable=true} ,
			new ParDef("SesLastAcc",GXType.DateTime,10,5) ,
			new ParDef("SesTimeOut",GXType.Int16,4,0) ,
			new ParDef("SesLogAtt",GXType.Int32,5,0) ,
			new ParDef("SesLogDate",GXType.DateTime,10,5) ,
			new ParDef("SesSharedData",GXType.NClob,65536,0){ChkEmpty=true} ,
			new ParDef("SesEndDate",GXType.DateTime,10,5) ,
			new ParDef("SesReload",GXType.Byte,4,0) ,
			new ParDef("BrwId",GXType.Int16,4,0){Nullable=true} ,
			new ParDef("SesLastURL",GXType.NVarChar,2000,250){ChkEmpty=true} ,
			new ParDef("SesLogin",GXType.NVarChar,250,60){ChkEmpty=true} ,
			new ParDef("SesExtToken",GXType.NChar,120,0){ChkEmpty=true} ,
			new ParDef("UserGUID",GXType.NChar,40,0){Nullable=true,ChkEmpty=true} ,
			new ParDef("SesAppTokenExp",GXType.DateTime,10,5){Nullable=true} ,
			new ParDef("SesRefreshToken",GXType.NChar,40,0){Nullable=true,ChkEmpty=true} ,
			new ParDef("SesAppId",GXType.Number,12,0){Nullable=true} ,
			new ParDef("SesDeviceId",GXType.NChar,40,0){Nullable=true,ChkEmpty=true} ,
			new ParDef("SesExtToken2",GXType.NVarChar,1024,250){Nullable=true,ChkEmpty=true} ,
			new ParDef("SesAutTypeName",GXType.NChar,60,0){Nullable=true,ChkEmpty=true} ,
			new ParDef("SesOauthTokenMaxRenew",GXType.Int16,4,0){Nullable=true} ,
			new ParDef("SesOauthTokenExpires",GXType.Int32,6,0){Nullable=true} ,
			new ParDef("SesOauthScope",GXType.NVarChar,2000,250){Nullable=true,ChkEmpty=true} ,
			new ParDef("SesExtToken3",GXType.NClob,8192,2048){Nullable=true,ChkEmpty=true} ,
			new ParDef("SesExtTokenExpires",GXType.DateTime,10,5){Nullable=true} ,
			new ParDef("SesExtTokenRefresh",GXType.NVarChar,2000,900){Nullable=true,ChkEmpty=true} ,
			new ParDef("SesJson",GXType.NClob,32768,0){Nullable=true,ChkEmpty=true} ,
			new ParDef("SesIdToken",GXType.NVarChar,2000,0){Nullable=true,ChkEmpty=true} ,
			new ParDef("SesOTP",GXType.NVarChar,250,0){Nullable=true,ChkEmpty=true} ,
			new ParDef("SesOTPExpire",GXType.DateTime,10,5){Nullable=true} ,
			new ParDef("SesEndedByOtherLogin",GXType.Byte,1,0){Nullable=true}
			};
			// The SELECT lists its 37 columns in a different order from the INSERT. getResults
			// reads them by this SELECT order, ordinals 1 to 37.
			def= new CursorDef[] {
					new CursorDef("P00PS2", "SELECT SesJson, SesExtToken3, SesSharedData, SesAppTokenExp, SesReload, SesLogDate, SesLogAtt, SesLastAcc, SesSts, SesDate, SesToken, SesEndedByOtherLogin, SesOTPExpire, SesOTP, SesIdToken, SesExtTokenRefresh, SesExtTokenExpires, SesOauthScope, SesOauthTokenExpires, SesOauthTokenMaxRenew, SesAutTypeName, SesExtToken2, SesDeviceId, SesAppId, SesRefreshToken, UserGUID, SesExtToken, SesLogin, SesLastURL, BrwId, SesEndDate, SesTimeOut, OpeSysId, SesIPAdd, SesURL, SesType, RepId FROM \"Session\" WHERE RepId = :AV33Sessions_1_repositoryid and SesToken = :AV34Sessions_2_token ORDER BY RepId, SesToken ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00PS2,1, GxCacheFrequency.OFF ,true,true )
				,new CursorDef("P00PS3", "INSERT INTO \"Session\"(RepId, SesToken, SesDate, SesSts, SesType, SesURL, SesIPAdd, OpeSysId, SesLastAcc, SesTimeOut, SesLogAtt, SesLogDate, SesSharedData, SesEndDate, SesReload, BrwId, SesLastURL, SesLogin, SesExtToken, UserGUID, SesAppTokenExp, SesRefreshToken, SesAppId, SesDeviceId, SesExtToken2, SesAutTypeName, SesOauthTokenMaxRenew, SesOauthTokenExpires, SesOauthScope, SesExtToken3, SesExtTokenExpires, SesExtTokenRefresh, SesJson, SesIdToken, SesOTP, SesOTPExpire, SesEndedByOtherLogin) VALUES(:RepId, :SesToken, :SesDate, :SesSts, :SesType, :SesURL, :SesIPAdd, :OpeSysId, :SesLastAcc, :SesTimeOut, :SesLogAtt, :SesLogDate, :SesSharedData, :SesEndDate, :SesReload, :BrwId, :SesLastURL, :SesLogin, :SesExtToken, :UserGUID, :SesAppTokenExp, :SesRefreshToken, :SesAppId, :SesDeviceId, :SesExtToken2, :SesAutTypeName, :SesOauthTokenMaxRenew, :SesOauthTokenExpires, :SesOauthScope, :SesExtToken3, :SesExtTokenExpires, :SesExtTokenRefresh, :SesJson, :SesIdToken, :SesOTP, :SesOTPExpire, :SesEndedByOtherLogin)", GxErrorMask.GX_NOMASK,prmP00PS3)
			};
		}
	}
	public void getResults( int cursor ,
                          IFieldGetter rslt,
                          Object[] buf )
	{
		// Only cursor 0 produces rows. For any other cursor number the method returns without
		// touching buf.
		int currentPage = cursor;
		if ( currentPage != 0 )
			return;
			((string[]) buf[0])[0] = rslt.getLongVarchar(1);
			((bool[]) buf[1])[0] = rslt.wasNull(1);
			((string[]) buf[2])[0] = rslt.getLongVarchar(2);
			((bool[]) buf[3])[0] = rslt.wasNull(2);
			((string[]) buf[4])[0] = rslt.getLongVarchar(3);
			((DateTime[]) buf[5])[0] = rslt.getGXDateTime(4);
			((bool[]) buf[6])[0] = rslt.wasNull(4);
			((bool[]) buf[7])[0] = rslt.getBool(5);
			((DateTime[]) buf[8])[0] = rslt.getGXDateTime(6);
			((int[]) buf[9])[0] = rslt.getInt(7);
			((DateTime[]) buf[10])[0] = rslt.getGXDateTime(8);
			((string[]) buf[11])[0] = rslt.getString(9, 1);
			((DateTime[]) buf[12])[0] = rslt.getGXDateTime(10);
			((string[]) buf[13])[0] = rslt.getString(11, 120);
			((bool[]) buf[14])[0] = rslt.getBool(12);
			((bool[]) buf[15])[0] = rslt.wasNull(12);
			((DateTime[]) buf[16])[0] = rslt.getGXDateTime(13);
			((bool[]) buf[17])[0] = rslt.wasNull(13);
			((string[]) buf[18])[0] = rslt.getVarchar(14);
			((bool[]) buf[19])[0] = rslt.wasNull(14);
			((string[]) buf[20])[0] = rslt.getVarchar(15);
			((bool[]) buf[21])[0] = rslt.wasNull(15);
			((string[]) buf[22])[0] = rslt.getVarchar(16);
			((bool[]) buf[23])[0] = rslt.wasNull(16);
			((DateTime[]) buf[24])[0] = rslt.getGXDateTime(17);
			((bool[]) buf[25])[0] = rslt.wasNull(17);
			((string[]) buf[26])[0] = rslt.getVarchar(18);
			((bool[]) buf[27])[0] = rslt.wasNull(18);
			((int[]) buf[28])[0] = rslt.getInt(19);
			((bool[]) buf[29])[0] = rslt.wasNull(19);
			((short[]) buf[30])[0] = rslt.getShort(20);
			((bool[]) buf[31])[0] = rslt.wasNull(20);
			((string[]) buf[32])[0] = rslt.getString(21, 60);
			((bool[]) buf[33])[0] = rslt.wasNull(21);
			((string[]) buf[34])[0] = rslt.getVarchar(22);
			((bool[]) buf[35])[0] = rslt.wasNull(22);
			((string[]) buf[36])[0] = rslt.getString(23, 40);
			((bool[]) buf[37])[0] = rslt.wasNull(23);
			((long[]) buf[38])[0] = rslt.getLong(24);
			((bool[]) buf[39])[0] = rslt.wasNull(24);
			((string[]) buf[40])[0] = rslt.getString(25, 40);
			((bool[]) buf[41])[0] = rslt.wasNull(25);
			((string[]) buf[42])[0] = rslt.getString(26, 40);
			((bool[]) buf[43])[0] = rslt.wasNull(26);
			((string[]) buf[44])[0] = rslt.getString(27, 120);
			((string[]) buf[45])[0] = rslt.getVarchar(28);
			((string[]) buf[46])[0] = rslt.getVarchar(29);
			((short[]) buf[47])[0] = rslt.getShort(30);
			((bool[]) buf[48])[0] = rslt.wasNull(30);
			((DateTime[]) buf[49])[0] = rslt.getGXDateTime(31);
			((short[]) buf[50])[0] = rslt.getShort(32);
			((short[]) buf[51])[0] = rslt.getShort(33);
			((bool[]) buf[52])[0] = rslt.wasNull(33);
			((string[]) buf[53])[0] = rslt.getString(34, 60);
			((string[]) buf[54])[0] = rslt.getVarchar(35);
			((short[]) buf[55])[0] = rslt.getShort(36);
			((int[]) buf[56])[0] = rslt.getInt(37);
	}

	/// <summary>
	/// Names the data store that these cursors run against.
	/// </summary>
	public override String getDataStoreName( )
	{
		return "GAM";
	}

}

}
