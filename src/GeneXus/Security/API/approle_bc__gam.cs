/*
 * Data-store helper for the store named "GAM" that defines no cursors: getCursors returns an empty
 * array, getResults reads nothing, and parameter setting goes to the base class.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Metadata;
using GeneXus.Programs;
using System;
namespace GeneXus.Security.API
{
   public class approle_bc__gam : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
   {
      private static GeneXus.Data.NTier.ADO.CursorDef[] def;
      public override ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {   };
      }

      private void cursorDefinitions( )
      {
         // The static array is created once and shared by all instances; it stays empty because no
         // cursors exist.
         if ( def == null )
         {
            def = new GeneXus.Data.NTier.ADO.CursorDef[0];
         }
      }

      public override void getResults( int cursor ,
                           IFieldGetter rslt ,
                           Object[] buf )
      {
      }

      public override string getDataStoreName()
      {
         return "GAM";
      }

      public approle_bc__gam() : base()
      {
      }

      /// <summary>
      /// Routes interface calls unchanged to the base method.
      /// </summary>
      void IDataStoreHelper.setParameters(int af, IFieldSetter setter, object[] parms) => base.setParameters(af, setter, parms);
   }

}
