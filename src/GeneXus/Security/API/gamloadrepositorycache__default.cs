/*
 * Defines the five read-only cursors that load a cached repository from the GAM store, and copies
 * each fetched row into buffers supplied by the caller. getCursors builds the shared definitions
 * on its first call and wraps each one in a ForEachCursor, so the cursor number later passed to
 * getResults is that cursor's index in def. The first cursor finds the repository by GUID. The
 * others take its numeric id, and the last one also narrows by authentication type name and
 * property token. getResults writes fixed buffer slots, so callers must supply buffers laid out
 * exactly as each case fills them.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	/// <summary>
	/// Cursors of gamloadrepositorycache: the repository by GUID, its properties, its
	/// authentication types, their properties and its connections.
	/// </summary>
	public class gamloadrepositorycache__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// The data-store provider calls this, and the array order must stay aligned with def and
		/// with the case numbers in getResults.
		/// </summary>
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 new ForEachCursor(def[0])
			,new ForEachCursor(def[1])
			,new ForEachCursor(def[2])
			,new ForEachCursor(def[3])
			,new ForEachCursor(def[4])
			};
		}

		/// <summary>
		/// Static, so the definitions are built once and shared by every instance of this helper.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// The definitions are built only while def is still null, and later calls reuse the
			// same CursorDef objects.
			if ( def == null )
			{
				Object[] prmP00CL2;
				prmP00CL2 = new Object[] {
				new ParDef("@AV30RepositoryGUID",GXType.NChar,40,0)
				};
				Object[] prmP00CL3;
				prmP00CL3 = new Object[] {
				new ParDef("@AV12CacheRepository__Id",GXType.Int32,9,0)
				};
				Object[] prmP00CL6;
				prmP00CL6 = new Object[] {
				new ParDef("@AV12CacheRepository__Id",GXType.Int32,9,0) ,
				new ParDef("@AV53Authentication__Name",GXType.NChar,60,0) ,
				new ParDef("@AV55AutTypePropToken",GXType.NChar,40,0)
				};
				// P00CL3, P00CL4 and P00CL5 all reuse prmP00CL3 because each filters only on the
				// repository id. P00CL6 adds the authentication name and the token, in the order
				// its @ placeholders appear.
				def= new CursorDef[] {
					new CursorDef("P00CL2", "SELECT [RepGUID], [RepVer], [RepUpg], [RepId], [RepNameSpace], [RepName], [RepDsc], [RepDefAutTypeName], [RepUserIdentification], [RepUserTimeToUnblock], [RepUserEmailUnique], [RepAllowOauthAccess], [RepGenAud], [RepGenSesSta], [RepUserActType], [RepUserActTimeOut], [RepUserRemMeType], [RepUserRemMeTimeOut], [RepUserRecPwdKeyTimeOut], [RepUserChrMinLog], [RepUserAttLogLockUser], [RepUserAttLogLockSession], [RepUserSessionCacheTimeout], [RepUserEmailSecAdm], [RepCanRegUser], [RepGiveAnoSes], [RepKeepSesOnlyOriIP], [RepAnoUserGUID], [RepDefRoleId], [RepDefSecPolId], [RepUserReqPwd], [RepUserReqEmail], [RepUserReqFirstName], [RepUserReqLastName], [RepUserReqBir], [RepUserReqGen], [RepUserReqPhone], [RepUserReqAddress], [RepUserReqCity], [RepUserReqState], [RepUserReqCountry], [RepUserReqPostCode], [RepUserReqLng], [RepUserReqTimeZone], [RepUserReqPhoto] FROM gam.[Repository] WHERE [RepGUID] = @AV30RepositoryGUID",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00CL2, 1,GxCacheFrequency.OFF,false,true )
					,new CursorDef("P00CL3", "SELECT [RepId], [RepPropToken], [RepPropId], [RepPropVal] FROM gam.[RepositoryProperty] WHERE [RepId] = @AV12CacheRepository__Id ORDER BY [RepId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00CL3, 100,GxCacheFrequency.OFF,false,false )
					,new CursorDef("P00CL4", "SELECT [RepId], [AutTypeName], [AutTypeType] FROM gam.[AuthenticationType] WHERE [RepId] = @AV12CacheRepository__Id ORDER BY [RepId], [AutTypeName] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00CL3, 100,GxCacheFrequency.OFF,false,false )
					,new CursorDef("P00CL5", "SELECT [RepId], [RepConName], [RepConUser], [RepConPwd] FROM gam.[RepositoryConnection] WHERE [RepId] = @AV12CacheRepository__Id ORDER BY [RepId], [RepConName] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00CL3, 100,GxCacheFrequency.OFF,false,false )
					,new CursorDef("P00CL6", "SELECT [RepId], [AutTypeName], [AutTypePropId], [AutTypePropValue] FROM gam.[AuthenticationTypeProp] WHERE [RepId] = @AV12CacheRepository__Id and [AutTypeName] = @AV53Authentication__Name and [AutTypePropToken] = @AV55AutTypePropToken ORDER BY [RepId], [AutTypeName] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00CL6, 100,GxCacheFrequency.OFF,false,false )
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			switch ( cursor )
			{
				// Buffer slots run ahead of column numbers because each nullable column is
				// followed by its wasNull flag. Column 7 fills buf[6] and its flag buf[7], so
				// column 8 lands in buf[8]. After six flags (columns 7, 8, 24, 28, 29 and 30),
				// column 45 lands in buf[50]. Each wasNull call comes right after the read of the
				// same column.
				case 0 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((short[]) buf[2])[0] = rslt.getShort(3);
					((int[]) buf[3])[0] = rslt.getInt(4);
					((string[]) buf[4])[0] = rslt.getVarchar(5);
					((string[]) buf[5])[0] = rslt.getVarchar(6);
					((string[]) buf[6])[0] = rslt.getVarchar(7);
					((bool[]) buf[7])[0] = rslt.wasNull(7);
					((string[]) buf[8])[0] = rslt.getVarchar(8);
					((bool[]) buf[9])[0] = rslt.wasNull(8);
					((string[]) buf[10])[0] = rslt.getVarchar(9);
					((int[]) buf[11])[0] = rslt.getInt(10);
					((bool[]) buf[12])[0] = rslt.getBool(11);
					((bool[]) buf[13])[0] = rslt.getBool(12);
					((string[]) buf[14])[0] = rslt.getVarchar(13);
					((string[]) buf[15])[0] = rslt.getVarchar(14);
					((string[]) buf[16])[0] = rslt.getVarchar(15);
					((int[]) buf[17])[0] = rslt.getInt(16);
					((string[]) buf[18])[0] = rslt.getVarchar(17);
					((int[]) buf[19])[0] = rslt.getInt(18);
					((int[]) buf[20])[0] = rslt.getInt(19);
					((short[]) buf[21])[0] = rslt.getShort(20);
					((short[]) buf[22])[0] = rslt.getShort(21);
					((short[]) buf[23])[0] = rslt.getShort(22);
					((int[]) buf[24])[0] = rslt.getInt(23);
					((string[]) buf[25])[0] = rslt.getVarchar(24);
					((bool[]) buf[26])[0] = rslt.wasNull(24);
					((bool[]) buf[27])[0] = rslt.getBool(25);
					((bool[]) buf[28])[0] = rslt.getBool(26);
					((bool[]) buf[29])[0] = rslt.getBool(27);
					((string[]) buf[30])[0] = rslt.getVarchar(28);
					((bool[]) buf[31])[0] = rslt.wasNull(28);
					((long[]) buf[32])[0] = rslt.getLong(29);
					((bool[]) buf[33])[0] = rslt.wasNull(29);
					((int[]) buf[34])[0] = rslt.getInt(30);
					((bool[]) buf[35])[0] = rslt.wasNull(30);
					((bool[]) buf[36])[0] = rslt.getBool(31);
					((bool[]) buf[37])[0] = rslt.getBool(32);
					((bool[]) buf[38])[0] = rslt.getBool(33);
					((bool[]) buf[39])[0] = rslt.getBool(34);
					((bool[]) buf[40])[0] = rslt.getBool(35);
					((bool[]) buf[41])[0] = rslt.getBool(36);
					((bool[]) buf[42])[0] = rslt.getBool(37);
					((bool[]) buf[43])[0] = rslt.getBool(38);
					((bool[]) buf[44])[0] = rslt.getBool(39);
					((bool[]) buf[45])[0] = rslt.getBool(40);
					((bool[]) buf[46])[0] = rslt.getBool(41);
					((bool[]) buf[47])[0] = rslt.getBool(42);
					((bool[]) buf[48])[0] = rslt.getBool(43);
					((bool[]) buf[49])[0] = rslt.getBool(44);
					((bool[]) buf[50])[0] = rslt.getBool(45);
					return;
				// The repository id is read first. The token and the property id are fixed-width
				// reads of 40 and 60 characters. The value is a nullable varchar, and its null
				// flag goes in buf[4].
				case 1 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((string[]) buf[1])[0] = rslt.getString(2, 40);
					((string[]) buf[2])[0] = rslt.getString(3, 60);
					((string[]) buf[3])[0] = rslt.getVarchar(4);
					((bool[]) buf[4])[0] = rslt.wasNull(4);
					return;
				// Reads the authentication types, with the name and the type read as fixed-width
				// strings of 60 and 20 characters.
				case 2 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((string[]) buf[1])[0] = rslt.getString(2, 60);
					((string[]) buf[2])[0] = rslt.getString(3, 20);
					return;
				// Reads the connections, with the name fixed at 60 characters and the user and
				// password read as varchar, with no null flags.
				case 3 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((string[]) buf[1])[0] = rslt.getString(2, 60);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((string[]) buf[3])[0] = rslt.getVarchar(4);
					return;
				// Reads an authentication type property, with its id read at 60 characters and its
				// value as a varchar, with no null flag.
				case 4 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((string[]) buf[1])[0] = rslt.getString(2, 60);
					((string[]) buf[2])[0] = rslt.getString(3, 60);
					((string[]) buf[3])[0] = rslt.getVarchar(4);
					return;
			}
		}

		/// <summary>
		/// Names the data store these cursors belong to, matching the gam schema used in every
		/// statement above.
		/// </summary>
		public override string getDataStoreName( )
		{
			return "GAM";
		}

	}

}
