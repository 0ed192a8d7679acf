/*
 * Data store helper for the store named "GAM" that defines no cursors: getCursors fills the shared
 * definition array once and returns an empty cursor array, and getResults reads nothing.
 */
using System;

namespace GeneXus.Security.API {
   public class usermemapprole_bc__gam : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper {
      private static GeneXus.Data.NTier.ADO.CursorDef[] def;
      public GeneXus.Data.NTier.ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new GeneXus.Data.NTier.ADO.Cursor[] {  };
      }

      private void cursorDefinitions( )
      {
         // The array is static, so it is built on the first call and then shared by every
         // instance.
         if ( def == null )
         {
            def = new GeneXus.Data.NTier.ADO.CursorDef[] {  };
         }
      }

      public void getResults( int cursor ,
                              GeneXus.Data.NTier.IFieldGetter rslt ,
                              Object[] buf )
      {
         // With no cursors, every cursor number falls to the default case, leaving buf untouched.
         switch ( cursor )
         {
               default :
                  break;
         }
      }

      public override string getDataStoreName( )
      {
         return "GAM";
      }

      public usermemapprole_bc__gam( )
      {
      }

      /// <summary>
      /// Explicit interface implementation, reachable only through an IDataStoreHelper reference,
      /// forwarding its arguments unchanged to the base class.
      /// </summary>
      void GeneXus.Data.NTier.IDataStoreHelper.setParameters( int af ,
                                                              GeneXus.Data.NTier.IFieldSetter ag ,
                                                              Object[] ah )
      {
          base.setParameters(af, ag, ah);
      }

   }

}
