/*
 * Supplies the SQL for one cursor that looks up an existing GAM session to reuse, matched by
 * repository, application, authentication type, user and session type. getDynamicStatement unpacks
 * the caller's constraint array, and conditional_P00VU2 builds the text. The status and
 * one-time-password filters depend on whether a one-time-password code was given.
 * cursorDefinitions declares the five parameters once, getCursors wraps them in a ForEachCursor,
 * and getResults copies the columns of the returned row into the caller's buffers.
 */
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using System;
using System.Text;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data.NTier.ADO;
using GeneXus.Data;
using GeneXus.Procedure;
namespace GeneXus.Security.API
{
	public class gamsessionvalidtokenreuse__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Only the one-time-password code changes the text; the other arguments mirror columns and
		/// parameter values and are not read here.
		/// </summary>
		protected Object[] conditional_P00VU2( IGxContext context ,
												   string AV17SessionPar_gxTpr_Onetimepassword_gxTpr_Code ,
												   string A82SesSts ,
												   string A1150SesOTP ,
												   short A259SesType ,
												   short AV18SessionType ,
												   int AV8CacheRepository_gxTpr_Id ,
												   long AV17SessionPar_gxTpr_Applicationid ,
												   string AV17SessionPar_gxTpr_Authenticationtypename ,
												   string AV17SessionPar_gxTpr_User_gxTpr_Guid ,
												   int A1RepId ,
												   long A1031SesAppId ,
												   string A1093SesAutTypeName ,
												   string A286UserGUID )
		{
			StringBuilder sWhereString = new StringBuilder();
			String scmdbuf;
			short[] GXv_int3;
			GXv_int3 = new short [5];
			Object[] GXv_Object4;
			GXv_Object4 = new Object [2];
			// TOP 1 together with the ORDER BY below returns at most one row. WITH (NOLOCK) reads
			// the table without taking shared locks.
			scmdbuf = "SELECT TOP 1 [SesType], [SesOTP], [SesSts], [UserGUID], [SesAutTypeName], [SesAppId], [RepId], [SesToken], [SesExtToken], [SesLastAcc], [SesTimeOut], [SesAppTokenExp], [SesExtTokenExpires], [SesDate] FROM gam.[Session] WITH (NOLOCK)";
			AddWhere(sWhereString, "([RepId] = @AV8CacheRepository__Id and [SesAppId] = @AV17SessionPar__Applicationid and [SesAutTypeName] = @AV17Sess_1Authenticationtypen and [UserGUID] = @AV17SessionPar__User__Guid)");
			AddWhere(sWhereString, "([SesType] = @AV18SessionType)");
			// With an empty or blank code, only active ('A') sessions with no stored one-time
			// password qualify. With a code, status 'A' or 'T' qualifies and the stored password
			// is not filtered. For example, code "" keeps a row with SesSts 'A' and SesOTP NULL
			// but drops one whose SesOTP is set.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV17SessionPar_gxTpr_Onetimepassword_gxTpr_Code)) )
			{
				AddWhere(sWhereString, "([SesSts] = 'A')");
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV17SessionPar_gxTpr_Onetimepassword_gxTpr_Code)) )
			{
				AddWhere(sWhereString, "([SesSts] = 'A' or [SesSts] = 'T')");
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV17SessionPar_gxTpr_Onetimepassword_gxTpr_Code)) )
			{
				AddWhere(sWhereString, "([SesOTP] IS NULL or ([SesOTP] = ''))");
			}
			scmdbuf += sWhereString;
			// The WHERE clause fixes the first four keys. In effect the order puts 'A' before 'T',
			// then sorts by SesOTP, then puts the newest SesDate first, and TOP 1 keeps that row.
			scmdbuf += " ORDER BY [RepId], [SesAppId], [SesAutTypeName], [UserGUID], [SesSts], [SesOTP], [SesDate] DESC";
			GXv_Object4[0] = scmdbuf;
			// The second element is a short array for the dynamic parameters, returned alongside
			// the SQL text.
			GXv_Object4[1] = GXv_int3;
			return GXv_Object4 ;
		}

		public override Object [] getDynamicStatement( int cursor ,
																  IGxContext context ,
																  Object [] dynConstraints )
		{
			switch ( cursor )
			{
					case 0 :
					return conditional_P00VU2(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (string)dynConstraints[2] , (short)dynConstraints[3] , (short)dynConstraints[4] , (int)dynConstraints[5] , (long)dynConstraints[6] , (string)dynConstraints[7] , (string)dynConstraints[8] , (int)dynConstraints[9] , (long)dynConstraints[10] , (string)dynConstraints[11] , (string)dynConstraints[12] );
			}
			// Any other cursor number falls back to the base class.
			return base.getDynamicStatement(cursor, context, dynConstraints);
		}

		public  ICursor[] getCursors( )
		{
			cursorDefinitions();
			Cursor[] cursors = new Cursor[1];
			cursors[0] = new ForEachCursor(def[0])
			 ;
			return cursors;
		}

		/// <summary>
		/// Static, so the definitions are built on first use and shared by every instance.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP00VU2;
				 // The order must match the placeholders in the WHERE text. The sizes bound the
				 // values, for example 60 characters for the authentication type name and 40 for
				 // the user GUID.
				 prmP00VU2 = new Object[] {
				new ParDef("@AV8CacheRepository__Id",GXType.Int32,9,0) ,
				new ParDef("@AV17SessionPar__Applicationid",GXType.Int64,12,0) ,
				new ParDef("@AV17Sess_1Authenticationtypen",GXType.VarChar,60,0) ,
				new ParDef("@AV17SessionPar__User__Guid",GXType.VarChar,40,0) ,
				new ParDef("@AV18SessionType",GXType.Int16,2,0)
				};
				def= new CursorDef[] {
					new CursorDef("P00VU2", "scmdbuf", false, GxErrorMask.GX_NOMASK + GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00VU2, 1,GxCacheFrequency.OFF ,false,true )
				};
			}
		}

		/// <summary>
		/// Buffers follow column order, with a null flag after each nullable column (2, 4, 5, 6, 12
		/// and 13). Lengths such as 120 for the two token columns give each string column's
		/// declared width.
		/// </summary>
		public  void getResults( int cursor ,
													IFieldGetter rslt ,
													Object[] buf )
		{
			switch ( cursor )
			{
					case 0 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((string[]) buf[3])[0] = rslt.getString(3, 1);
					((string[]) buf[4])[0] = rslt.getString(4, 40);
					((bool[]) buf[5])[0] = rslt.wasNull(4);
					((string[]) buf[6])[0] = rslt.getString(5, 60);
					((bool[]) buf[7])[0] = rslt.wasNull(5);
					((long[]) buf[8])[0] = rslt.getLong(6);
					((bool[]) buf[9])[0] = rslt.wasNull(6);
					((int[]) buf[10])[0] = rslt.getInt(7);
					((string[]) buf[11])[0] = rslt.getString(8, 120);
					((string[]) buf[12])[0] = rslt.getString(9, 120);
					((DateTime[]) buf[13])[0] = rslt.getGXDateTime(10);
					((short[]) buf[14])[0] = rslt.getShort(11);
					((DateTime[]) buf[15])[0] = rslt.getGXDateTime(12);
					((bool[]) buf[16])[0] = rslt.wasNull(12);
					((DateTime[]) buf[17])[0] = rslt.getGXDateTime(13);
					((bool[]) buf[18])[0] = rslt.wasNull(13);
					((DateTime[]) buf[19])[0] = rslt.getGXDateTime(14);
					return;
			}
		}

		public override string getDataStoreName( )
		{
			// Routes these cursors to the data store registered as "GAM".
			return "GAM";
		}

	}

}
