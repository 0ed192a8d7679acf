/*
 * Describes the SQL Server queries over the GAM authentication-type property table that load
 * properties of one named authentication type in one repository. One query returns the property
 * whose token equals a given value and the other returns every property whose token differs, and
 * both copy the same five columns into the caller's buffers. The owning procedure drives the
 * cursors through a data store provider, which calls getResults once per fetched row.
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
   /// Cursor helper bound to the GAM data store.
   /// </summary>
   public class gamloadrepositorycacheauthenticationoauth20__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// The index of each cursor here is the number the caller passes to execute and getResults: 0
      /// is the equal-token query, 1 the other-token query.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
       };
    }

    /// <summary>
    /// Shared by every instance and built only once, on first use.
    /// </summary>
    private static CursorDef[] def;
    private void cursorDefinitions( )
    {
       // Lazy guard: definitions are created on the first call and reused afterwards.
       if ( def == null )
       {
          // Parameter order must match the @ placeholders: repository id, authentication type
          // name, property token.
          Object[] prmP00UK2;
          prmP00UK2 = new Object[] {
          new ParDef("@AV14RepositoryID",GXType.Int32,9,0) ,
          new ParDef("@AV13RepositoryAuth__Name",GXType.NVarChar,60,0) ,
          new ParDef("@AV8RepAutTypePropToken",GXType.NVarChar,40,0)
          };
          Object[] prmP00UK3;
          prmP00UK3 = new Object[] {
          new ParDef("@AV14RepositoryID",GXType.Int32,9,0) ,
          new ParDef("@AV13RepositoryAuth__Name",GXType.NVarChar,60,0) ,
          new ParDef("@AV8RepAutTypePropToken",GXType.NChar,40,0)
          };
          // Both queries filter on repository and type name and differ only in = versus <> on the
          // token, so together they split that type's properties into the one requested and the
          // rest.
          def= new CursorDef[] {
              new CursorDef("P00UK2", "SELECT [AutTypePropToken], [AutTypeName], [RepId], [AutTypePropId], [AutTypePropValue] FROM gam.[AuthenticationTypeProp] WITH (NOLOCK) WHERE ([RepId] = @AV14RepositoryID and [AutTypeName] = @AV13RepositoryAuth__Name) AND ([AutTypePropToken] = @AV8RepAutTypePropToken) ORDER BY [RepId], [AutTypeName] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00UK2, 100,GxCacheFrequency.HARDLY_EVER,false,false )
             ,new CursorDef("P00UK3", "SELECT [AutTypePropToken], [AutTypeName], [RepId], [AutTypePropId], [AutTypePropValue] FROM gam.[AuthenticationTypeProp] WITH (NOLOCK) WHERE ([RepId] = @AV14RepositoryID and [AutTypeName] = @AV13RepositoryAuth__Name) AND ([AutTypePropToken] <> @AV8RepAutTypePropToken) ORDER BY [RepId], [AutTypeName] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00UK3, 100,GxCacheFrequency.HARDLY_EVER,false,false )
          };
       }
    }

    /// <summary>
    /// Copies the current row into single-element arrays in buf, in SELECT column order; the owner
    /// must supply buffers of matching types in this order.
    /// </summary>
    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             // Column 5 is variable length, and its null flag goes into buf[5] so an empty value
             // can be told apart from a NULL.
             case 0 :
                ((string[]) buf[0])[0] = rslt.getString(1, 40);
                ((string[]) buf[1])[0] = rslt.getString(2, 60);
                ((int[]) buf[2])[0] = rslt.getInt(3);
                ((string[]) buf[3])[0] = rslt.getString(4, 60);
                ((string[]) buf[4])[0] = rslt.getVarchar(5);
                ((bool[]) buf[5])[0] = rslt.wasNull(5);
                return;
             // Same layout as cursor 0, because both queries select identical columns.
             case 1 :
                ((string[]) buf[0])[0] = rslt.getString(1, 40);
                ((string[]) buf[1])[0] = rslt.getString(2, 60);
                ((int[]) buf[2])[0] = rslt.getInt(3);
                ((string[]) buf[3])[0] = rslt.getString(4, 60);
                ((string[]) buf[4])[0] = rslt.getVarchar(5);
                ((bool[]) buf[5])[0] = rslt.wasNull(5);
                return;
       }
    }

    /// <summary>
    /// Ties these cursors to the data store named GAM.
    /// </summary>
    public override string getDataStoreName( )
    {
       return "GAM";
    }

 }

}
