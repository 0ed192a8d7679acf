/*
 * Supplies the SQL cursors that a procedure uses to update a user record and its per-repository
 * row in the data store named GAM. getCursors wraps statement definitions in seven cursors;
 * cursorDefinitions builds those definitions once into a static array. The caller picks a
 * statement by its position in that array. The reads (0, 1, 5) lock the row they select with FOR
 * UPDATE NOWAIT, and the writes (2, 3, 4, 6) overwrite a row by its key. getResults copies a
 * fetched row into caller-owned buffers by cursor number, so the order in getCursors, the def
 * array and the case numbers in getResults must stay aligned.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	public class gamupdateorcreateuseringam__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		/// <summary>
		/// Statement definitions shared by every instance. The field stays null until the first
		/// getCursors call fills it, and later calls reuse it without rebuilding the parameter
		/// lists.
		/// </summary>
		private static GeneXus.Data.NTier.ADO.CursorDef[] def;
		/// <summary>
		/// Creates new cursor objects on each call but backs them with the shared definitions.
		/// Index i of the returned array always wraps def[i].
		/// </summary>
		public  GeneXus.Data.NTier.ICursor[] getCursors( )
		{
			// Must run before def is indexed below, because def is still null on the very first
			// call.
			cursorDefinitions();
			// Seven slots, one for each entry of def. A statement added to def needs a slot here
			// and, if it returns rows, a case in getResults.
			GeneXus.Data.NTier.ADO.Cursor[] cursors = new GeneXus.Data.NTier.ADO.Cursor[7];
			// Entries 0, 1 and 5 are the SELECT statements wrapped as ForEachCursor. The other
			// entries are UPDATEs wrapped as UpdateCursor, which is why getResults has cases only
			// for 0, 1 and 5.
			cursors[0] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[0]);
			cursors[1] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[1]);
			cursors[2] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[2]) ;
			cursors[3] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[3]) ;
			cursors[4] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[4]) ;
			cursors[5] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[5]);
			cursors[6] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[6]) ;
			return cursors ;
		}

		/// <summary>
		/// Builds the parameter lists and SQL text for every cursor on the first call only. The
		/// null check makes later calls return at once.
		/// </summary>
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 // Each ParDef list has one entry per :name placeholder, in the order the
				 // placeholders appear in its statement, with a type and size. P00M42 needs only
				 // the GUID it searches for.
				 Object[] prmP00M42;
				 prmP00M42 = new Object[] {
				 new ParDef("AV29UserGUID",GXType.NChar,40,0){ChkEmpty=true}
				 } ;
				 Object[] prmP00M43;
				 // Two entries, the user GUID and the repository id, in the order of the WHERE
				 // clause of P00M43. prmP00M47 is built the same way for the identical statement
				 // P00M47.
				 prmP00M43 = new Object[] {
				 new ParDef("AV23User__Guid",GXType.Char,40,0){ChkEmpty=true} ,
				 new ParDef("AV9CacheRepository__Id",GXType.Int32,9,0)
				 } ;
				 Object[] prmP00M44;
				 // Five entries: the three SET values first, then UserGUID and RepId for the WHERE
				 // clause, matching the placeholder order of P00M44. Reordering either the list or
				 // the SQL alone would bind values to the wrong columns.
				 prmP00M44 = new Object[] {
				 new ParDef("UserRepSecPolId",GXType.Int32,9,0){Nullable=true} ,
				 new ParDef("UserRepUpdDate",GXType.DateTime,10,5){Nullable=true} ,
				 new ParDef("UserRepUpdUser",GXType.NVarChar,250,60){Nullable=true,ChkEmpty=true} ,
				 new ParDef("UserGUID",GXType.NChar,40,0){ChkEmpty=true} ,
				 new ParDef("RepId",GXType.Int32,9,0)
				 } ;
				 Object[] prmP00M45;
				 // Thirty-three entries: thirty-two SET columns followed by UserGUID for the WHERE
				 // clause, in the same order as the placeholders in P00M45.
				 prmP00M45 = new Object[] {
				 new ParDef("UserIsBlk",GXType.Byte,4,0) ,
				 new ParDef("UserBlkLastDate",GXType.DateTime,10,5){Nullable=true} ,
				 new ParDef("UserIsDevice",GXType.Byte,4,0) ,
				 new ParDef("UserEMail",GXType.NVarChar,100,0){ChkEmpty=true} ,
				 new ParDef("UserExtId",GXType.NVarChar,100,60){Nullable=true,ChkEmpty=true} ,
				 new ParDef("UserFirstName",GXType.NChar,60,0){Nullable=true,ChkEmpty=true} ,
				 new ParDef("UserLastName",GXType.NChar,60,0){Nullable=true,ChkEmpty=true} ,
				 new ParDef("UserBirthday",GXType.Date,8,0){Nullable=true} ,
				 new ParDef("UserGender",GXType.NChar,1,0){ChkEmpty=true} ,
				 new ParDef("UserURLImage",GXType.NVarChar,2000,250){Nullable=true,ChkEmpty=true} ,
				 new ParDef("UserURLProf",GXType.NVarChar,2000,250){Nullable=true,ChkEmpty=true} ,
				 new ParDef("UserPhone",GXType.NChar,254,0){Nullable=true,ChkEmpty=true} ,
				 new ParDef("UserAddress",GXType.NChar,254,0){Nullable=true,ChkEmpty=true} ,
				 new ParDef("UserAddress2",GXType.NChar,254,0){Nullable=true,ChkEmpty=true} ,
				 new ParDef("UserCity",GXType.NChar,254,0){Nullable=true,ChkEmpty=true} ,
				 new ParDef("UserState",GXType.NChar,254,0){Nullable=true,ChkEmpty=true} ,
				 new ParDef("UserPostCode",GXType.NChar,60,0){Nullable=true,ChkEmpty=true} ,
				 new ParDef("CountryId",GXType.NChar,9,0){Nullable=true,ChkEmpty=true} ,
				 new ParDef("UserLngId",GXType.NChar,15,0){Nullable=true,ChkEmpty=true} ,
				 new ParDef("UserTimeZone",GXType.NChar,60,0){Nullable=true,ChkEmpty=true} ,
				 new ParDef("UserNotChgPwd",GXType.Byte,4,0) ,
				 new ParDef("UserChgPwdNexLog",GXType.Byte,4,0) ,
				 new ParDef("UserPwdNevExp",GXType.Byte,4,0) ,
				 new ParDef("UserNotRcvInf",GXType.Byte,1,0) ,
				 new ParDef("UserDataReqComplete",GXType.Byte,4,0) ,
				 new ParDef("UserDataReqCompleteKey",GXType.NChar,254,0){Nullable=true,ChkEmpty=true} ,
				 new ParDef("UserIsDlt",GXType.Byte,4,0) ,
				 new ParDef("UserIsAct",GXType.Byte,4,0) ,
				 new ParDef("UserUpdUser",GXType.NVarChar,250,60){Nullable=true,ChkEmpty=true} ,
				 new ParDef("UserUpdDate",GXType.DateTime,8,5){Nullable=true} ,
				 new ParDef("UserName",GXType.NVarChar,100,60){ChkEmpty=true} ,
				 new ParDef("UserAutTypeName",GXType.NChar,60,0){ChkEmpty=true} ,
				 new ParDef("UserGUID",GXType.NChar,40,0){ChkEmpty=true}
				 } ;
				 Object[] prmP00M46;
				 // Identical to prmP00M45, because P00M46 has the same UPDATE text as P00M45; a
				 // change to one pair must be repeated in the other.
				 prmP00M46 = new Object[] {
				 new ParDef("UserIsBlk",GXType.Byte,4,0) ,
				 new ParDef("UserBlkLastDate",GXType.DateTime,10,5){Nullable=true} ,
				 new ParDef("UserIsDevice",GXType.Byte,4,0) ,
				 new ParDef("UserEMail",GXType.NVarChar,100,0){ChkEmpty=true} ,
				 new ParDef("UserExtId",GXType.NVarChar,100,60){Nullable=true,ChkEmpty=true} ,
				 new ParDef("UserFirstName",GXType.NChar,60,0){Nullable=true,ChkEmpty=true} ,
				 new ParDef("UserLastName",GXType.NChar,60,0){Nullable=true,ChkEmpty=true} ,
				 new ParDef("UserBirthday",GXType.Date,8,0){Nullable=true} ,
				 new ParDef("UserGender",GXType.NChar,1,0){ChkEmpty=true} ,
				 new ParDef("UserURLImage",GXType.NVarChar,2000,250){Nullable=true,ChkEmpty=true} ,
				 new ParDef("UserURLProf",GXType.NVarChar,2000,250){Nullable=true,ChkEmpty=true} ,
				 new ParDef("UserPhone",GXType.NChar,254,0){Nullable=true,ChkEmpty=true} ,
				 new ParDef("UserAddress",GXType.NChar,254,0){Nullable=true,ChkEmpty=true} ,
				 new ParDef("UserAddress2",GXType.NChar,254,0){Nullable=true,ChkEmpty=true} ,
				 new ParDef("UserCity",GXType.NChar,254,0){Nullable=true,ChkEmpty=true} ,
				 new ParDef("UserState",GXType.NChar,254,0){Nullable=true,ChkEmpty=true} ,
				 new ParDef("UserPostCode",GXType.NChar,60,0){Nullable=true,ChkEmpty=true} ,
				 new ParDef("CountryId",GXType.NChar,9,0){Nullable=true,ChkEmpty=true} ,
				 new ParDef("UserLngId",GXType.NChar,15,0){Nullable=true,ChkEmpty=true} ,
				 new ParDef("UserTimeZone",GXType.NChar,60,0){Nullable=true,ChkEmpty=true} ,
				 new ParDef("UserNotChgPwd",GXType.Byte,4,0) ,
				 new ParDef("UserChgPwdNexLog",GXType.Byte,4,0) ,
				 new ParDef("UserPwdNevExp",GXType.Byte,4,0) ,
				 new ParDef("UserNotRcvInf",GXType.Byte,1,0) ,
				 new ParDef("UserDataReqComplete",GXType.Byte,4,0) ,
				 new ParDef("UserDataReqCompleteKey",GXType.NChar,254,0){Nullable=true,ChkEmpty=true} ,
				 new ParDef("UserIsDlt",GXType.Byte,4,0) ,
				 new ParDef("UserIsAct",GXType.Byte,4,0) ,
				 new ParDef("UserUpdUser",GXType.NVarChar,250,60){Nullable=true,ChkEmpty=true} ,
				 new ParDef("UserUpdDate",GXType.DateTime,8,5){Nullable=true} ,
				 new ParDef("UserName",GXType.NVarChar,100,60){ChkEmpty=true} ,
				 new ParDef("UserAutTypeName",GXType.NChar,60,0){ChkEmpty=true} ,
				 new ParDef("UserGUID",GXType.NChar,40,0){ChkEmpty=true}
				 } ;
				 Object[] prmP00M47;
				 prmP00M47 = new Object[] {
				 new ParDef("AV23User__Guid",GXType.Char,40,0){ChkEmpty=true} ,
				 new ParDef("AV9CacheRepository__Id",GXType.Int32,9,0)
				 } ;
				 Object[] prmP00M48;
				 // Same five entries, in the same order, as prmP00M44, because P00M48 has the same
				 // text as P00M44.
				 prmP00M48 = new Object[] {
				 new ParDef("UserRepSecPolId",GXType.Int32,9,0){Nullable=true} ,
				 new ParDef("UserRepUpdDate",GXType.DateTime,10,5){Nullable=true} ,
				 new ParDef("UserRepUpdUser",GXType.NVarChar,250,60){Nullable=true,ChkEmpty=true} ,
				 new ParDef("UserGUID",GXType.NChar,40,0){ChkEmpty=true} ,
				 new ParDef("RepId",GXType.Int32,9,0)
				 } ;
				 // Positions in this array are the cursor numbers, running from P00M42 at 0 to
				 // P00M48 at 6. The SELECTs use FOR UPDATE with NOWAIT, so they lock the matched
				 // row for the later UPDATE and fail at once, without waiting, if another
				 // transaction already holds the lock. P00M42 also reads UserDateLastAuth and
				 // UserNameSpace, which no UPDATE here writes.
				 def= new GeneXus.Data.NTier.ADO.CursorDef[] {
					new GeneXus.Data.NTier.ADO.CursorDef("P00M42", "SELECT UserGUID, UserIsBlk, UserBlkLastDate, UserDateLastAuth, UserIsDevice, UserEMail, UserExtId, UserFirstName, UserLastName, UserBirthday, UserGender, UserURLImage, UserURLProf, UserPhone, UserAddress, UserAddress2, UserCity, UserState, UserPostCode, CountryId, UserLngId, UserTimeZone, UserNotChgPwd, UserChgPwdNexLog, UserPwdNevExp, UserNotRcvInf, UserDataReqComplete, UserDataReqCompleteKey, UserIsDlt, UserIsAct, UserUpdUser, UserUpdDate, UserName, UserAutTypeName, UserNameSpace FROM \"User\" WHERE UserGUID = :AV29UserGUID ORDER BY UserGUID  FOR UPDATE OF UserIsBlk, UserBlkLastDate, UserIsDevice, UserEMail, UserExtId, UserFirstName, UserLastName, UserBirthday, UserGender, UserURLImage, UserURLProf, UserPhone, UserAddress, UserAddress2, UserCity, UserState, UserPostCode, CountryId, UserLngId, UserTimeZone, UserNotChgPwd, UserChgPwdNexLog, UserPwdNevExp, UserNotRcvInf, UserDataReqComplete, UserDataReqCompleteKey, UserIsDlt, UserIsAct, UserUpdUser, UserUpdDate, UserName, UserAutTypeName NOWAIT", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00M42,1, GxCacheFrequency.OFF ,true,true )
					,new GeneXus.Data.NTier.ADO.CursorDef("P00M43", "SELECT RepId, UserGUID, UserRepSecPolId, UserRepUpdDate, UserRepUpdUser FROM UserRepository WHERE UserGUID = :AV23User__Guid and RepId = :AV9CacheRepository__Id ORDER BY UserGUID, RepId  FOR UPDATE OF UserRepSecPolId, UserRepUpdDate, UserRepUpdUser NOWAIT", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00M43,1, GxCacheFrequency.OFF ,true,true )
					,new GeneXus.Data.NTier.ADO.CursorDef("P00M44", "UPDATE UserRepository SET UserRepSecPolId=:UserRepSecPolId, UserRepUpdDate=:UserRepUpdDate, UserRepUpdUser=:UserRepUpdUser  WHERE UserGUID = :UserGUID AND RepId = :RepId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00M44)
					,new GeneXus.Data.NTier.ADO.CursorDef("P00M45", "UPDATE \"User\" SET UserIsBlk=:UserIsBlk, UserBlkLastDate=:UserBlkLastDate, UserIsDevice=:UserIsDevice, UserEMail=:UserEMail, UserExtId=:UserExtId, UserFirstName=:UserFirstName, UserLastName=:UserLastName, UserBirthday=:UserBirthday, UserGender=:UserGender, UserURLImage=:UserURLImage, UserURLProf=:UserURLProf, UserPhone=:UserPhone, UserAddress=:UserAddress, UserAddress2=:UserAddress2, UserCity=:UserCity, UserState=:UserState, UserPostCode=:UserPostCode, CountryId=:CountryId, UserLngId=:UserLngId, UserTimeZone=:UserTimeZone, UserNotChgPwd=:UserNotChgPwd, UserChgPwdNexLog=:UserChgPwdNexLog, UserPwdNevExp=:UserPwdNevExp, UserNotRcvInf=:UserNotRcvInf, UserDataReqComplete=:UserDataReqComplete, UserDataReqCompleteKey=:UserDataReqCompleteKey, UserIsDlt=:UserIsDlt, UserIsAct=:UserIsAct, UserUpdUser=:UserUpdUser, UserUpdDate=:UserUpdDate, UserName=:UserName, UserAutTypeName=:UserAutTypeName  WHERE UserGUID = :UserGUID", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00M45)
					,new GeneXus.Data.NTier.ADO.CursorDef("P00M46", "UPDATE \"User\" SET UserIsBlk=:UserIsBlk, UserBlkLastDate=:UserBlkLastDate, UserIsDevice=:UserIsDevice, UserEMail=:UserEMail, UserExtId=:UserExtId, UserFirstName=:UserFirstName, UserLastName=:UserLastName, UserBirthday=:UserBirthday, UserGender=:UserGender, UserURLImage=:UserURLImage, UserURLProf=:UserURLProf, UserPhone=:UserPhone, UserAddress=:UserAddress, UserAddress2=:UserAddress2, UserCity=:UserCity, UserState=:UserState, UserPostCode=:UserPostCode, CountryId=:CountryId, UserLngId=:UserLngId, UserTimeZone=:UserTimeZone, UserNotChgPwd=:UserNotChgPwd, UserChgPwdNexLog=:UserChgPwdNexLog, UserPwdNevExp=:UserPwdNevExp, UserNotRcvInf=:UserNotRcvInf, UserDataReqComplete=:UserDataReqComplete, UserDataReqCompleteKey=:UserDataReqCompleteKey, UserIsDlt=:UserIsDlt, UserIsAct=:UserIsAct, UserUpdUser=:UserUpdUser, UserUpdDate=:UserUpdDate, UserName=:UserName, UserAutTypeName=:UserAutTypeName  WHERE UserGUID = :UserGUID", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00M46)
					,new GeneXus.Data.NTier.ADO.CursorDef("P00M47", "SELECT RepId, UserGUID, UserRepSecPolId, UserRepUpdDate, UserRepUpdUser FROM UserRepository WHERE UserGUID = :AV23User__Guid and RepId = :AV9CacheRepository__Id ORDER BY UserGUID, RepId  FOR UPDATE OF UserRepSecPolId, UserRepUpdDate, UserRepUpdUser NOWAIT", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00M47,1, GxCacheFrequency.OFF ,true,true )
					,new GeneXus.Data.NTier.ADO.CursorDef("P00M48", "UPDATE UserRepository SET UserRepSecPolId=:UserRepSecPolId, UserRepUpdDate=:UserRepUpdDate, UserRepUpdUser=:UserRepUpdUser  WHERE UserGUID = :UserGUID AND RepId = :RepId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00M48)
				};
			}
		}

		/// <summary>
		/// Copies the current row of a SELECT cursor into buf, where each slot is a one-element
		/// array the caller owns and reads after the fetch. Columns are read by their 1-based
		/// position in the SELECT list, so the column order in the SQL and the reads here must
		/// change together.
		/// </summary>
		public  void getResults( int cursor ,
		                         IFieldGetter rslt ,
		                         Object[] buf )
		{
			// UPDATE cursors 2, 3, 4 and 6 return no rows, so they match no case and leave buf
			// untouched.
			switch ( cursor )
			{
				// For P00M42, each nullable column takes two slots: its value, then the wasNull
				// flag. This makes buffer indexes run ahead of column numbers. Column 3,
				// UserBlkLastDate, fills buf[2] and buf[3], and column 7, UserExtId, fills buf[8]
				// and buf[9]. The thirty-five columns fill fifty-five slots, ending with
				// UserNameSpace at buf[54]. getString receives the declared width, such as 40 for
				// UserGUID.
				case 0 :
					((string[]) buf[0])[0] = rslt.getString(1, 40);
					((bool[]) buf[1])[0] = rslt.getBool(2);
					((DateTime[]) buf[2])[0] = rslt.getGXDateTime(3);
					((bool[]) buf[3])[0] = rslt.wasNull(3);
					((DateTime[]) buf[4])[0] = rslt.getGXDateTime(4);
					((bool[]) buf[5])[0] = rslt.wasNull(4);
					((bool[]) buf[6])[0] = rslt.getBool(5);
					((string[]) buf[7])[0] = rslt.getVarchar(6);
					((string[]) buf[8])[0] = rslt.getVarchar(7);
					((bool[]) buf[9])[0] = rslt.wasNull(7);
					((string[]) buf[10])[0] = rslt.getString(8, 60);
					((bool[]) buf[11])[0] = rslt.wasNull(8);
					((string[]) buf[12])[0] = rslt.getString(9, 60);
					((bool[]) buf[13])[0] = rslt.wasNull(9);
					((DateTime[]) buf[14])[0] = rslt.getGXDate(10);
					((bool[]) buf[15])[0] = rslt.wasNull(10);
					((string[]) buf[16])[0] = rslt.getString(11, 1);
					((string[]) buf[17])[0] = rslt.getVarchar(12);
					((bool[]) buf[18])[0] = rslt.wasNull(12);
					((string[]) buf[19])[0] = rslt.getVarchar(13);
					((bool[]) buf[20])[0] = rslt.wasNull(13);
					((string[]) buf[21])[0] = rslt.getString(14, 254);
					((bool[]) buf[22])[0] = rslt.wasNull(14);
					((string[]) buf[23])[0] = rslt.getString(15, 254);
					((bool[]) buf[24])[0] = rslt.wasNull(15);
					((string[]) buf[25])[0] = rslt.getString(16, 254);
					((bool[]) buf[26])[0] = rslt.wasNull(16);
					((string[]) buf[27])[0] = rslt.getString(17, 254);
					((bool[]) buf[28])[0] = rslt.wasNull(17);
					((string[]) buf[29])[0] = rslt.getString(18, 254);
					((bool[]) buf[30])[0] = rslt.wasNull(18);
					((string[]) buf[31])[0] = rslt.getString(19, 60);
					((bool[]) buf[32])[0] = rslt.wasNull(19);
					((string[]) buf[33])[0] = rslt.getString(20, 9);
					((bool[]) buf[34])[0] = rslt.wasNull(20);
					((string[]) buf[35])[0] = rslt.getString(21, 15);
					((bool[]) buf[36])[0] = rslt.wasNull(21);
					((string[]) buf[37])[0] = rslt.getString(22, 60);
					((bool[]) buf[38])[0] = rslt.wasNull(22);
					((bool[]) buf[39])[0] = rslt.getBool(23);
					((bool[]) buf[40])[0] = rslt.getBool(24);
					((bool[]) buf[41])[0] = rslt.getBool(25);
					((bool[]) buf[42])[0] = rslt.getBool(26);
					((bool[]) buf[43])[0] = rslt.getBool(27);
					((string[]) buf[44])[0] = rslt.getString(28, 254);
					((bool[]) buf[45])[0] = rslt.wasNull(28);
					((bool[]) buf[46])[0] = rslt.getBool(29);
					((bool[]) buf[47])[0] = rslt.getBool(30);
					((string[]) buf[48])[0] = rslt.getVarchar(31);
					((bool[]) buf[49])[0] = rslt.wasNull(31);
					((DateTime[]) buf[50])[0] = rslt.getGXDateTime(32);
					((bool[]) buf[51])[0] = rslt.wasNull(32);
					((string[]) buf[52])[0] = rslt.getVarchar(33);
					((string[]) buf[53])[0] = rslt.getString(34, 60);
					((string[]) buf[54])[0] = rslt.getString(35, 60);
					break;
				// For P00M43, RepId and UserGUID take one slot each, and the three nullable
				// columns each add a null flag, giving eight slots from buf[0] to buf[7].
				case 1 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((string[]) buf[1])[0] = rslt.getString(2, 40);
					((int[]) buf[2])[0] = rslt.getInt(3);
					((bool[]) buf[3])[0] = rslt.wasNull(3);
					((DateTime[]) buf[4])[0] = rslt.getGXDateTime(4);
					((bool[]) buf[5])[0] = rslt.wasNull(4);
					((string[]) buf[6])[0] = rslt.getVarchar(5);
					((bool[]) buf[7])[0] = rslt.wasNull(5);
					break;
				// P00M47 has the same SELECT list as P00M43, so its buffer layout is identical,
				// and the two cases must be edited together.
				case 5 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((string[]) buf[1])[0] = rslt.getString(2, 40);
					((int[]) buf[2])[0] = rslt.getInt(3);
					((bool[]) buf[3])[0] = rslt.wasNull(3);
					((DateTime[]) buf[4])[0] = rslt.getGXDateTime(4);
					((bool[]) buf[5])[0] = rslt.wasNull(4);
					((string[]) buf[6])[0] = rslt.getVarchar(5);
					((bool[]) buf[7])[0] = rslt.wasNull(5);
					break;
			}
		}

		/// <summary>
		/// Names the data store whose connection runs every statement defined above.
		/// </summary>
		public override string getDataStoreName( )
		{
			return "GAM";
		}

		/// <summary>
		/// Explicit interface implementation that passes the same cursor number, statement setter
		/// and parameter values on to the base class unchanged.
		/// </summary>
		void IDataStoreHelper.setParameters( int cursor ,
		                                     IFieldSetter stmt ,
		                                     Object[] parms )
		{
			base.setParameters(cursor, stmt, parms);
		}

	}

}
