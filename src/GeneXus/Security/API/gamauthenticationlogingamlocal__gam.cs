/*
 * Registers a helper for the "GAM" data store that defines no statements: its table is empty,
 * getCursors returns an empty array, and getResults writes nothing.
 */
using System;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Security.API{
   public class gamauthenticationlogingamlocal__gam : DataStoreHelperBase, IDataStoreHelper
   {

      private static CursorDef[] def;
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[]{ };
      }

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def = new CursorDef[]{
            };
         }
      }

      /// <summary>
      /// With no cursors defined, there is no row to copy, so buf is left as passed.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      public override string getDataStoreName( )
      {
         return "GAM";
      }

   }

}
