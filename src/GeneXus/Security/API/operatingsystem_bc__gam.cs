using System;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The cursors of operatingsystem_bc on the GAM store: none (all its statements are in
   /// operatingsystem_bc__default).
   /// </summary>
   public class operatingsystem_bc__gam : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         return new Cursor[] {  };
      }

      public override string getDataStoreName( )
      {
         return "GAM";
      }

   }

}
