/*
 * Defines two SQL Server cursors over gam.AuthenticationTypeProp and copies their rows into the
 * caller's buffers. The cursor definitions are built once into a static array on the first
 * getCursors call and are shared by every instance. Index 0 runs P00ST2 and index 1 runs P00ST3,
 * and getResults fills the same six buffer slots for both.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// Cursors of authenticationtypegetemailtext: the properties of one authentication type of a
   /// repository stored for one language (the property token); P00ST2 is read for the subject and
   /// P00ST3 for the body.
   /// </summary>
   public class authenticationtypegetemailtext__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
       };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00ST2;
            // One parameter list serves both cursors, in this order: repository id, authentication
            // type name, language token.
            prmP00ST2 = new Object[] {
            new ParDef("@AV9Cach_1Id",GXType.Int32,9,0) ,
            new ParDef("@AV16AuthTypeName",GXType.NChar,60,0) ,
            new ParDef("@AV15Language",GXType.NChar,40,0)
            };
            // Both statements are identical and read WITH (NOLOCK), so they do not wait on locks
            // held by writers and may see uncommitted rows.
            def= new CursorDef[] {
                new CursorDef("P00ST2", "SELECT [AutTypePropToken], [AutTypePropId], [AutTypeName], [RepId], [AutTypePropValue] FROM gam.[AuthenticationTypeProp] WITH (NOLOCK) WHERE ([RepId] = @AV9Cach_1Id and [AutTypeName] = @AV16AuthTypeName) AND ([AutTypePropToken] = @AV15Language) ORDER BY [RepId], [AutTypeName] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00ST2,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P00ST3", "SELECT [AutTypePropToken], [AutTypePropId], [AutTypeName], [RepId], [AutTypePropValue] FROM gam.[AuthenticationTypeProp] WITH (NOLOCK) WHERE ([RepId] = @AV9Cach_1Id and [AutTypeName] = @AV16AuthTypeName) AND ([AutTypePropToken] = @AV15Language) ORDER BY [RepId], [AutTypeName] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00ST2,100, GxCacheFrequency.OFF ,false,false )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
               // Slot 5 flags a NULL AutTypePropValue next to the value in slot 4. The lengths 40
               // and 60 match the sizes of the language and type-name parameters.
               case 1 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  ((string[]) buf[1])[0] = rslt.getString(2, 60);
                  ((string[]) buf[2])[0] = rslt.getString(3, 60);
                  ((int[]) buf[3])[0] = rslt.getInt(4);
                  ((string[]) buf[4])[0] = rslt.getVarchar(5);
                  ((bool[]) buf[5])[0] = rslt.wasNull(5);
                  return;
         }
      }

      public override string getDataStoreName( )
      {
         // Names the data store that these cursors run against.
         return "GAM";
      }

   }

}
