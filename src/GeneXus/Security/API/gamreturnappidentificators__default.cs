/*
 * Declares six SQL statements on the ApplicationNum table of the GAM data store and reads back
 * rows from the two queries among them. They form two matching groups, one for the row whose
 * AppNumId is 'AppEnv' and one for 'AppMenu': a select that locks the row, an update, and an
 * insert. getCursors builds the definitions once and wraps each in a cursor object whose position
 * equals its index in def. getResults then copies the columns of a fetched row into the caller's
 * buffers for the two selects only.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Search;
using GeneXus.Utils;
using System;
namespace GeneXus.Security.API
{
	public class gamreturnappidentificators__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Positions 0 and 3 are ForEachCursor because they run the selects, and the rest are
		/// UpdateCursor because they run UPDATE or INSERT. The same numbers are the cursor indexes
		/// that getResults switches on, so reordering this array would break the match with def and
		/// with getResults.
		/// </summary>
		public ICursor[] getCursors( )
		{
			cursorDefinitions( ) ;
			return new Cursor[] {
			new ForEachCursor(def[0]) ,
			new UpdateCursor(def[1]) ,
			new UpdateCursor(def[2]) ,
			new ForEachCursor(def[3]) ,
			new UpdateCursor(def[4]) ,
			new UpdateCursor(def[5])
			 } ;
		}

		/// <summary>
		/// Static, so every instance shares one set of definitions, built on the first call to
		/// cursorDefinitions.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// The null check builds the definitions only once, and later calls reuse them.
			if ( def == null )
			{
				Object[] prmP00B02;
				 // Parameter order follows the :AV10RepId and :AV11AppId placeholders of the
				 // select.
				 prmP00B02 = new Object[] {
				new ParDef("AV10RepId",GXType.Int32,9,0) ,
				new ParDef("AV11AppId",GXType.Number,12,0)
				};
				Object[] prmP00B03;
				 // Order follows the statement text: the two SET values first, then the three key
				 // columns of the WHERE clause.
				 prmP00B03 = new Object[] {
				new ParDef("AppNumLast",GXType.Number,12,0) ,
				new ParDef("AppNumDate",GXType.Date,8,0) ,
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AppId",GXType.Number,12,0) ,
				new ParDef("AppNumId",GXType.NChar,30,0){ChkEmpty=true}
				};
				Object[] prmP00B04;
				 // Order matches the column list of the INSERT: the keys first, then the counter
				 // and its date.
				 prmP00B04 = new Object[] {
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AppId",GXType.Number,12,0) ,
				new ParDef("AppNumId",GXType.NChar,30,0){ChkEmpty=true} ,
				new ParDef("AppNumLast",GXType.Number,12,0) ,
				new ParDef("AppNumDate",GXType.Date,8,0)
				};
				Object[] prmP00B05;
				 prmP00B05 = new Object[] {
				new ParDef("AV10RepId",GXType.Int32,9,0) ,
				new ParDef("AV11AppId",GXType.Number,12,0)
				};
				Object[] prmP00B06;
				 prmP00B06 = new Object[] {
				new ParDef("AppNumLast",GXType.Number,12,0) ,
				new ParDef("AppNumDate",GXType.Date,8,0) ,
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AppId",GXType.Number,12,0) ,
				new ParDef("AppNumId",GXType.NChar,30,0){ChkEmpty=true}
				};
				Object[] prmP00B07;
				 prmP00B07 = new Object[] {
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AppId",GXType.Number,12,0) ,
				new ParDef("AppNumId",GXType.NChar,30,0){ChkEmpty=true} ,
				new ParDef("AppNumLast",GXType.Number,12,0) ,
				new ParDef("AppNumDate",GXType.Date,8,0)
				};
				// FOR UPDATE ... NOWAIT locks the selected row when it is read and fails at once
				// if another session already holds that lock. The literal AppNumId chooses the
				// counter row: 'AppEnv' here and 'AppMenu' at index 3.
				def= new CursorDef[] {
					new CursorDef("P00B02", "SELECT AppNumId, AppId, RepId, AppNumLast, AppNumDate FROM ApplicationNum WHERE RepId = :AV10RepId and AppId = :AV11AppId and AppNumId = N'AppEnv' ORDER BY RepId, AppId, AppNumId  FOR UPDATE OF AppNumLast, AppNumDate NOWAIT",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00B02,1,GxCacheFrequency.OFF,true,true )
					,new CursorDef("P00B03", "UPDATE ApplicationNum SET AppNumLast=:AppNumLast, AppNumDate=:AppNumDate  WHERE RepId = :RepId AND AppId = :AppId AND AppNumId = :AppNumId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00B03)
					,new CursorDef("P00B04", "INSERT INTO ApplicationNum(RepId, AppId, AppNumId, AppNumLast, AppNumDate) VALUES(:RepId, :AppId, :AppNumId, :AppNumLast, :AppNumDate)", GxErrorMask.GX_NOMASK,prmP00B04)
					,new CursorDef("P00B05", "SELECT AppNumId, AppId, RepId, AppNumLast, AppNumDate FROM ApplicationNum WHERE RepId = :AV10RepId and AppId = :AV11AppId and AppNumId = N'AppMenu' ORDER BY RepId, AppId, AppNumId  FOR UPDATE OF AppNumLast, AppNumDate NOWAIT",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00B05,1,GxCacheFrequency.OFF,true,true )
					,new CursorDef("P00B06", "UPDATE ApplicationNum SET AppNumLast=:AppNumLast, AppNumDate=:AppNumDate  WHERE RepId = :RepId AND AppId = :AppId AND AppNumId = :AppNumId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00B06)
					,new CursorDef("P00B07", "INSERT INTO ApplicationNum(RepId, AppId, AppNumId, AppNumLast, AppNumDate) VALUES(:RepId, :AppId, :AppNumId, :AppNumLast, :AppNumDate)", GxErrorMask.GX_NOMASK,prmP00B07)
				};
			}
		}

		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
			switch ( cursor )
			{
				// Each buf element is a one-element array that receives one column, in select
				// order: AppNumId (up to 30 characters), AppId, RepId, AppNumLast and AppNumDate.
				case 0 :
					((string[]) buf[0])[0] = rslt.getString(1, 30);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((int[]) buf[2])[0] = rslt.getInt(3);
					((long[]) buf[3])[0] = rslt.getLong(4);
					((DateTime[]) buf[4])[0] = rslt.getGXDate(5);
					break;
				case 3 :
					((string[]) buf[0])[0] = rslt.getString(1, 30);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((int[]) buf[2])[0] = rslt.getInt(3);
					((long[]) buf[3])[0] = rslt.getLong(4);
					((DateTime[]) buf[4])[0] = rslt.getGXDate(5);
					break;
			}
		}

		/// <summary>
		/// This name must match the data store that callers look up by "GAM".
		/// </summary>
		public override string getDataStoreName( )
		{
			return "GAM";
		}

	}

}
