/*
 * Lists the roles a user belongs to in one repository: cursor 0 joins UserMemRole with Role on
 * repository and role Id, filtered by the user's GUID and the repository Id, and each row becomes
 * a new role SDT added to the returned collection in ascending role Id order. The helper
 * gamgetuserroles__default holds the query and copies each row into the two buffers that
 * initialize binds.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API {
   /// <summary>
   /// The roles the user is a member of in the repository.
   /// </summary>
   public class gamgetuserroles : GXProcedure
   {
      public gamgetuserroles( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamgetuserroles( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// The roles collection is new on every call and comes back empty when the user has no
      /// memberships in that repository.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtUserSDT aP1_User ,
                           out GXBaseCollection<SdtRoleSDT> aP2_Roles )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV11User = aP1_User;
         this.AV12Roles = new GXBaseCollection<SdtRoleSDT>( context, "RoleSDT", "GeneXus.Security.API");
         initialize();
         ExecutePrivate();
         aP2_Roles=this.AV12Roles;
      }

      protected override void ExecutePrivate( )
      {
         // Parameters follow the ParDef order: the user's GUID, then the repository Id.
         pr_default.execute(0, new Object[] {AV11User.gxTpr_Guid, AV8CacheRepository.gxTpr_Id});
         // Status 101 ends the loop, so an empty result adds nothing; readNext refills element 0
         // of both buffers for the next row.
         while ( pr_default.getStatus(0) != 101 )
         {
            // A new SDT per row keeps each added entry a separate object.
            AV13Role = new SdtRoleSDT(context);
            AV13Role.gxTpr_Id = P00R2_UserMemRoleRoleId[0];
            // Only the Id and the trimmed GUID are set on each role.
            AV13Role.gxTpr_Guid = StringUtil.Trim( P00R2_RoleGUID[0]);
            AV12Roles.Add(AV13Role, 0);
            pr_default.readNext(0);
         }
         pr_default.close(0);
         cleanup();
      }

      public override void cleanup( )
      {
         CloseCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      public override void initialize( )
      {
         AV13Role = new SdtRoleSDT(context);
         P00R2_UserMemRoleRoleId = new long[1];
         P00R2_RoleGUID = new string[] {""};
         pr_default = new DataStoreProvider(context, new gamgetuserroles__default(), new Object[][] {
            new Object[] {P00R2_UserMemRoleRoleId, P00R2_RoleGUID}
         }
         );
      }

      private SdtCacheRepository AV8CacheRepository ;
      private SdtUserSDT AV11User ;
      private GXBaseCollection<SdtRoleSDT> AV12Roles ;
      private SdtRoleSDT AV13Role ;
      private long[] P00R2_UserMemRoleRoleId ;
      private string[] P00R2_RoleGUID ;
      private IDataStoreProvider pr_default ;
   }

   public class gamgetuserroles__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
       };
      }

      /// <summary>
      /// Built once on the first getCursors call and shared by every instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00R2 = new Object[] {
            new ParDef("UserGUID",GXType.NChar,40,0) ,
            new ParDef("RepId",GXType.Int32,9,0)
            } ;
            // The inner join drops memberships whose role has no row in Role for the same
            // repository.
            def = new CursorDef[] {
                new CursorDef("P00R2", "SELECT T1.UserMemRoleRoleId, T2.RoleGUID FROM (UserMemRole T1 INNER JOIN Role T2 ON T2.RepId = T1.RepId AND T2.RoleId = T1.UserMemRoleRoleId) WHERE T1.UserGUID = ? and T1.RepId = ? ORDER BY T1.UserMemRoleRoleId",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00R2,100, GxCacheFrequency.OFF ,false,false )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Column 1, the role Id, goes to buf[0] and column 2, the role GUID, to buf[1],
               // matching the order bound in initialize.
               case 0 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  return;
         }
      }

      public override string getDataStoreName( )
      {
         return "GAM";
      }
   }

}
