/*
 * Holds SQL Server statements on the default store for setconnection_internal. They read the
 * sessions of a user in a repository, a user's session found by its token, and the applications of
 * a repository. getCursors wraps the shared definitions in fresh cursors. getResults copies each
 * fetched row into the caller's buffers according to the cursor's position.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
namespace GeneXus.Security.API
{
   public class setconnection_internal__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
       };
    }

    /// <summary>
    /// Static: built by the first getCursors call and then shared by every instance in the process.
    /// </summary>
    private static CursorDef[] def;

    private void cursorDefinitions( )
    {
       // Later calls skip the build, so the statements are fixed for the life of the process.
       if ( def == null )
       {
          Object[] prmP00L62;
          prmP00L62 = new Object[] {
          new ParDef("@AV44SESSI_GXI_UserGUID",GXType.NChar,40,0) ,
          new ParDef("@AV14Cache_Id",GXType.Int32,9,0)
          };
          Object[] prmP00L63;
          prmP00L63 = new Object[] {
          new ParDef("@AV44SESSI_GXI_SesToken",GXType.NVarChar,1024,0) ,
          new ParDef("@AV44SESSI_GXI_UserGUID",GXType.NChar,40,0)
          };
          Object[] prmP00L64;
          prmP00L64 = new Object[] {
          new ParDef("@AV14Cache_Id",GXType.Int32,9,0)
          };
          def= new CursorDef[] {
              new CursorDef("P00L62", "SELECT [RepId], [UserGUID] FROM [GAMUserSession] WITH (NOLOCK) WHERE ([UserGUID] = @AV44SESSI_GXI_UserGUID) AND ([RepId] = @AV14Cache_Id) ORDER BY [RepId], [UserGUID] ",false, true, false, false,false,false,"Optimistic",0,(short)0,false)
             ,new CursorDef("P00L63", "SELECT [RepId], [UserGUID], [SesToken], [RepGUID] FROM [GAMUserSession] WITH (NOLOCK) WHERE ([SesToken] = @AV44SESSI_GXI_SesToken) AND ([UserGUID] = @AV44SESSI_GXI_UserGUID) ORDER BY [RepId], [UserGUID] ,[SesToken] ",true, true, false, false,false,false,"Optimistic",0,(short)0,false)
             ,new CursorDef("P00L64", "SELECT [RepId], [AppId] FROM [GAMRepositoryApplication] WITH (NOLOCK) WHERE [RepId] = @AV14Cache_Id ORDER BY [RepId], [AppId] ",true, true, false, false,false,false,"Optimistic",0,(short)0,false)
          };
       }
    }

    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       // Case numbers are positions in def, so the order of the definitions and of these cases
       // must agree; each buf entry is a one-element array whose type matches its column.
       switch ( cursor )
       {
             case 0 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((string[]) buf[1])[0] = rslt.getString(2, 40);
                ((bool[]) buf[2])[0] = rslt.wasNull(2);
                return;
             case 1 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((string[]) buf[1])[0] = rslt.getString(2, 40);
                ((bool[]) buf[2])[0] = rslt.wasNull(2);
                ((string[]) buf[3])[0] = rslt.getString(3, 1024);
                ((string[]) buf[4])[0] = rslt.getString(4, 40);
                return;
             // AppId is read as a long, while RepId is an int.
             case 2 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((long[]) buf[1])[0] = rslt.getLong(2);
                return;
       }
    }

 }

}
