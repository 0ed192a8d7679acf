/*
 * Registers a helper for the "GAM" store whose cursor list is empty and whose result reader has no
 * cases, so nothing is queried or read through it.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// gamsessionapi runs no statement on the Gam store.
   /// </summary>
   public class gamsessionapi__gam : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         return new Cursor[] {};
      }

      /// <summary>
      /// The body is empty, so any buffer passed in comes back unchanged whatever the cursor
      /// number.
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
