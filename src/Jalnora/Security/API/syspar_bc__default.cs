/*
 * Supplies the SQL and the parameter and result bindings for reading, inserting, updating and
 * deleting rows of the SYSPAR table, keyed by SysParId. cursorDefinitions builds eight statement
 * definitions once, into a static array that every instance shares. getCursors wraps each
 * definition as a query or update cursor. The data layer then uses the same cursor index with
 * setParameters to bind inputs and with getResults to copy columns into buffers. The array order,
 * the switch cases and the parameter order within each statement must stay in step.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
namespace Jalnora.Security.API
{
public class syspar_bc__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
{
 /// <summary>
 /// Array positions are the cursor numbers used by getResults and setParameters: indexes 0–3 and 7
 /// are queries, and 4–6 are insert, update and delete.
 /// </summary>
 public GeneXus.Data.NTier.ICursor[] getCursors( )
 {
    cursorDefinitions();
    return new GeneXus.Data.NTier.ADO.Cursor[] {
      new GeneXus.Data.NTier.ADO.ForEachCursor(def[0]) ,new GeneXus.Data.NTier.ADO.ForEachCursor(def[1]) ,new GeneXus.Data.NTier.ADO.ForEachCursor(def[2]) ,new GeneXus.Data.NTier.ADO.ForEachCursor(def[3]) ,new GeneXus.Data.NTier.ADO.UpdateCursor(def[4]) ,new GeneXus.Data.NTier.ADO.UpdateCursor(def[5]) ,new GeneXus.Data.NTier.ADO.UpdateCursor(def[6]) ,new GeneXus.Data.NTier.ADO.ForEachCursor(def[7])    };
 }

 /// <summary>
 /// Static, so the definitions are built once and then reused by every instance.
 /// </summary>
 private static GeneXus.Data.NTier.ADO.CursorDef[] def;
 private void cursorDefinitions( )
 {
    if ( def == null )
    {
     // Each descriptor gives the parameter name, type and length; 30 and 254 match the lengths
     // read back in getResults.
     Object[] prmBC00042;
     prmBC00042 = new Object[] {
     new Object[] {"?SysParId",GXType.NChar,30,0}
     };
     Object[] prmBC00043;
     prmBC00043 = new Object[] {
     new Object[] {"?SysParId",GXType.NChar,30,0}
     };
     Object[] prmBC00044;
     prmBC00044 = new Object[] {
     new Object[] {"?SysParId",GXType.NChar,30,0}
     };
     Object[] prmBC00045;
     prmBC00045 = new Object[] {
     new Object[] {"?SysParId",GXType.NChar,30,0}
     };
     Object[] prmBC00046;
     prmBC00046 = new Object[] {
     new Object[] {"?SysParId",GXType.NChar,30,0} ,
     new Object[] {"?SysParVal",GXType.NChar,254,0}
     };
     // The value comes first because the SET placeholder comes before the WHERE placeholder in the
     // UPDATE text.
     Object[] prmBC00047;
     prmBC00047 = new Object[] {
     new Object[] {"?SysParVal",GXType.NChar,254,0} ,
     new Object[] {"?SysParId",GXType.NChar,30,0}
     };
     Object[] prmBC00048;
     prmBC00048 = new Object[] {
     new Object[] {"?SysParId",GXType.NChar,30,0}
     };
     Object[] prmBC00049;
     prmBC00049 = new Object[] {
     new Object[] {"?SysParId",GXType.NChar,30,0}
     };
     // Cursor 0 reads the row and locks SYSPARVAL for update, cursor 1 reads it without a lock, 2
     // and 7 run the same ordered key lookup, and 3 fetches only the key to test whether the row
     // exists.
     def= new GeneXus.Data.NTier.ADO.CursorDef[] {
         new GeneXus.Data.NTier.ADO.CursorDef("BC00042", "SELECT \"SYSPARID\", \"SYSPARVAL\" FROM \"SYSPAR\" WHERE \"SYSPARID\" = ?  FOR UPDATE OF \"SYSPARVAL\"",true, GxErrorMask.GX_NOMASK, false, this,prmBC00042,1,GeneXus.Data.NTier.ADO.GxCacheFrequency.OFF,true,false ),
         new GeneXus.Data.NTier.ADO.CursorDef("BC00043", "SELECT \"SYSPARID\", \"SYSPARVAL\" FROM \"SYSPAR\" WHERE \"SYSPARID\" = ? ",true, GxErrorMask.GX_NOMASK, false, this,prmBC00043,1,GeneXus.Data.NTier.ADO.GxCacheFrequency.OFF,true,false ),
         new GeneXus.Data.NTier.ADO.CursorDef("BC00044", "SELECT TM1.\"SYSPARID\", TM1.\"SYSPARVAL\" FROM \"SYSPAR\" TM1 WHERE TM1.\"SYSPARID\" = ? ORDER BY TM1.\"SYSPARID\" ",true, GxErrorMask.GX_NOMASK, false, this,prmBC00044,100,GeneXus.Data.NTier.ADO.GxCacheFrequency.OFF,true,false ),
         new GeneXus.Data.NTier.ADO.CursorDef("BC00045", "SELECT \"SYSPARID\" FROM \"SYSPAR\" WHERE \"SYSPARID\" = ? ",true, GxErrorMask.GX_NOMASK, false, this,prmBC00045,1,GeneXus.Data.NTier.ADO.GxCacheFrequency.OFF,true,false ),
         new GeneXus.Data.NTier.ADO.CursorDef("BC00046", "INSERT INTO \"SYSPAR\"(\"SYSPARID\", \"SYSPARVAL\") VALUES(?, ?)", GxErrorMask.GX_NOMASK,prmBC00046)
         ,new GeneXus.Data.NTier.ADO.CursorDef("BC00047", "UPDATE \"SYSPAR\" SET \"SYSPARVAL\"=?  WHERE \"SYSPARID\" = ?", GxErrorMask.GX_NOMASK,prmBC00047)
         ,new GeneXus.Data.NTier.ADO.CursorDef("BC00048", "DELETE FROM \"SYSPAR\"  WHERE \"SYSPARID\" = ?", GxErrorMask.GX_NOMASK,prmBC00048)
         ,new GeneXus.Data.NTier.ADO.CursorDef("BC00049", "SELECT TM1.\"SYSPARID\", TM1.\"SYSPARVAL\" FROM \"SYSPAR\" TM1 WHERE TM1.\"SYSPARID\" = ? ORDER BY TM1.\"SYSPARID\" ",true, GxErrorMask.GX_NOMASK, false, this,prmBC00049,100,GeneXus.Data.NTier.ADO.GxCacheFrequency.OFF,true,false )
     };
   }
 }

 /// <summary>
 /// Each buffer slot is a one-element string array filled from the 1-based column; cursors 4–6
 /// return no rows and so have no case.
 /// </summary>
 public void getResults( int cursor ,
                         IFieldGetter rslt ,
                         Object[] buf )
 {
    switch ( cursor )
    {
          case 0 :
             ((string[]) buf[0])[0] = rslt.getString(1, 30) ;
             ((string[]) buf[1])[0] = rslt.getString(2, 254) ;
             return;
          case 1 :
             ((string[]) buf[0])[0] = rslt.getString(1, 30) ;
             ((string[]) buf[1])[0] = rslt.getString(2, 254) ;
             return;
          case 2 :
             ((string[]) buf[0])[0] = rslt.getString(1, 30) ;
             ((string[]) buf[1])[0] = rslt.getString(2, 254) ;
             return;
          // Existence check: only the key column is selected.
          case 3 :
             ((string[]) buf[0])[0] = rslt.getString(1, 30) ;
             return;
          case 7 :
             ((string[]) buf[0])[0] = rslt.getString(1, 30) ;
             ((string[]) buf[1])[0] = rslt.getString(2, 254) ;
             return;
    }
 }

 /// <summary>
 /// Binds parms into 1-based placeholders in the order they appear in the statement's SQL.
 /// </summary>
 public void setParameters( int cursor ,
                            IFieldSetter stmt ,
                            Object[] parms )
 {
    switch ( cursor )
    {
          case 0 :
             stmt.SetParameter(1, (string)parms[0]);
             return;
          case 1 :
             stmt.SetParameter(1, (string)parms[0]);
             return;
          case 2 :
             stmt.SetParameter(1, (string)parms[0]);
             return;
          case 3 :
             stmt.SetParameter(1, (string)parms[0]);
             return;
          // Insert binds the key first, then the value, matching VALUES(?, ?).
          case 4 :
             stmt.SetParameter(1, (string)parms[0]);
             stmt.SetParameter(2, (string)parms[1]);
             return;
          // Update: parms[0] is the value for SET and parms[1] is the key for WHERE, the reverse
          // of the insert order.
          case 5 :
             stmt.SetParameter(1, (string)parms[0]);
             stmt.SetParameter(2, (string)parms[1]);
             return;
          case 6 :
             stmt.SetParameter(1, (string)parms[0]);
             return;
          case 7 :
             stmt.SetParameter(1, (string)parms[0]);
             return;
    }
 }

 /// <summary>
 /// Names the data store these cursors run against.
 /// </summary>
 public string getDataStoreName( )
 {
    return "GAM";
 }

}

}
