/*
 * Builds one read cursor at run time from a caller-supplied SELECT, key values and column types,
 * and reads each row into a plain object array. It keeps no static definitions: each instance
 * carries its own SQL, and getCursors builds a new CursorDef on every call.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The one cursor of SdtTableRow.Load: the given SELECT, its key markers bound in order, its
   /// columns read by the types of the SDT's members.
   /// </summary>
   public class sdttablerow__default : DataStoreHelperBase, IDataStoreHelper
   {
      public sdttablerow__default( string sql ,
                                   Object[] keys ,
                                   Type[] types )
      {
         this.sql = sql;
         this.keys = keys;
         this.types = types;
      }

      public ICursor[] getCursors( )
      {
         Object[] prmLoad = new Object[keys.Length];
         for ( int i = 0 ; i < keys.Length ; i++ )
            prmLoad[i] = new ParDef("?Key" + i, ( keys[i] is string ? GXType.NChar : GXType.Int64 ), 40, 0);
         return new Cursor[] {
          new ForEachCursor(new CursorDef("Load", sql, false, GxErrorMask.GX_NOMASK, false, this, prmLoad, 1, GxCacheFrequency.OFF, true, true))
         };
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         // Column i+1 is read according to types[i]: string, DateTime, bool, short or int, with
         // any other type read as long. For example, types {string, int} fill buf[0] from column 1
         // and buf[1] from column 2.
         for ( int i = 0 ; i < types.Length ; i++ )
         {
            Type type = types[i];
            buf[i] = ( type == typeof(string) ? rslt.getVarchar(i+1) : type == typeof(DateTime) ? rslt.getGXDateTime(i+1) : type == typeof(bool) ? rslt.getBool(i+1) : type == typeof(short) ? rslt.getShort(i+1) : type == typeof(int) ? rslt.getInt(i+1) : (Object)rslt.getLong(i+1) );
         }
      }

      public override string getDataStoreName( )
      {
         return "GAM";
      }

      private readonly string sql ;
      private readonly Object[] keys ;
      private readonly Type[] types ;
   }

}
