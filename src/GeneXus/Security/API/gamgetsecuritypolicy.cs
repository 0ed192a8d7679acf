/*
 * Chooses one security policy for a user in a repository and copies its fields into a new
 * SecurityPolicySDT. A single query lists the repository's policies, left-joined to the user's
 * assignment. It ranks the user's assigned policy first, the repository default second and the
 * rest by identifier, and only the first row is read. When the repository has no policies, the
 * returned SDT keeps its constructed values and no error is added. The helper class below holds
 * the query text and maps its columns into the one-element buffers that initialize registers.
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
   /// The security policy of the user in the repository: the one set for the user, else the
   /// repository's default one, else the first of the repository; an empty policy when there is none.
   /// </summary>
   public class gamgetsecuritypolicy : GXProcedure
   {
      public gamgetsecuritypolicy( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamgetsecuritypolicy( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_UserGUID ,
                           out SdtSecurityPolicySDT aP2_SecurityPolicy ,
                           out GXBaseCollection<SdtErrorSDT> aP3_Errors )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV11UserGUID = aP1_UserGUID;
         this.AV12SecurityPolicy = new SdtSecurityPolicySDT(context);
         this.AV9Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "GeneXus.Security.API");
         initialize();
         ExecutePrivate();
         aP2_SecurityPolicy=this.AV12SecurityPolicy;
         aP3_Errors=this.AV9Errors;
      }

      protected override void ExecutePrivate( )
      {
         // Values follow the placeholders in order: the user GUID goes into the join, the
         // repository id into WHERE, and the default policy id into the ORDER BY case.
         pr_default.execute(0, new Object[] {AV11UserGUID, AV8CacheRepository.gxTpr_Id, AV8CacheRepository.gxTpr_Defaultsecuritypolicyid});
         // Status 101 is taken as no row fetched.
         if ( pr_default.getStatus(0) != 101 )
         {
            // Only the first row is copied, and the ordering makes that the highest-ranked policy.
            AV12SecurityPolicy.gxTpr_Id = P00P2_SecPolId[0];
            AV12SecurityPolicy.gxTpr_Websessiontimeout = P00P2_SecPolWebSesTimeout[0];
            AV12SecurityPolicy.gxTpr_Oauthtokenexpire = P00P2_SecPolOauthTknExp[0];
            AV12SecurityPolicy.gxTpr_Oauthtokenmaximumrenovations = P00P2_SecPolOauthTknMaxRenew[0];
            AV12SecurityPolicy.gxTpr_Oauthrefreshtokenexpire = P00P2_SecPolOauthRefreshTknExp[0];
            AV12SecurityPolicy.gxTpr_Oauthaccesscodeexpire = P00P2_SecPolOauthAccessCodeExp[0];
            AV12SecurityPolicy.gxTpr_Periodchangepassword = P00P2_SecPolPeriodChgPwd[0];
            AV12SecurityPolicy.gxTpr_Allowmultipleconcurrentwebsessions = P00P2_SecPolAllowMultConcurrentWebSes[0];
         }
         // Closing here drops the remaining lower-ranked rows unread.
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
         AV10Error = new SdtErrorSDT(context);
         // These one-element arrays are the buffers getResults writes the fetched row into.
         P00P2_SecPolWebSesTimeout = new short[1];
         P00P2_SecPolOauthTknExp = new int[1];
         P00P2_SecPolOauthTknMaxRenew = new short[1];
         P00P2_SecPolOauthRefreshTknExp = new int[1];
         P00P2_SecPolOauthAccessCodeExp = new int[1];
         P00P2_SecPolPeriodChgPwd = new short[1];
         P00P2_SecPolAllowMultConcurrentWebSes = new short[1];
         P00P2_SecPolId = new int[1];
         // There is one inner array per cursor, and its buffers must be listed in the same order
         // as the indexes getResults writes, with matching element types.
         pr_default = new DataStoreProvider(context, new gamgetsecuritypolicy__default(), new Object[][] {
            new Object[] {P00P2_SecPolWebSesTimeout, P00P2_SecPolOauthTknExp, P00P2_SecPolOauthTknMaxRenew, P00P2_SecPolOauthRefreshTknExp, P00P2_SecPolOauthAccessCodeExp, P00P2_SecPolPeriodChgPwd, P00P2_SecPolAllowMultConcurrentWebSes, P00P2_SecPolId}
         }
         );
      }

      private SdtCacheRepository AV8CacheRepository ;
      private string AV11UserGUID ;
      private SdtSecurityPolicySDT AV12SecurityPolicy ;
      private GXBaseCollection<SdtErrorSDT> AV9Errors ;
      private SdtErrorSDT AV10Error ;
      private short[] P00P2_SecPolWebSesTimeout ;
      private int[] P00P2_SecPolOauthTknExp ;
      private short[] P00P2_SecPolOauthTknMaxRenew ;
      private int[] P00P2_SecPolOauthRefreshTknExp ;
      private int[] P00P2_SecPolOauthAccessCodeExp ;
      private short[] P00P2_SecPolPeriodChgPwd ;
      private short[] P00P2_SecPolAllowMultConcurrentWebSes ;
      private int[] P00P2_SecPolId ;
      private IDataStoreProvider pr_default ;
   }

   /// <summary>
   /// Holds the policy query and its column mapping for the GAM data store.
   /// </summary>
   public class gamgetsecuritypolicy__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
       };
      }

      /// <summary>
      /// Static and filled once while null, so all instances share the definitions.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            // The parameter definitions must follow the order of the ? placeholders in the query
            // text.
            Object[] prmP00P2 = new Object[] {
            new ParDef("UserGUID",GXType.NChar,40,0) ,
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("SecPolId",GXType.Int32,9,0)
            } ;
            // The join matches a user row only where the user's assigned policy equals T1's
            // policy, so T2.UserGUID is non-null only on the policy assigned to this user.
            // Example: with policies 3, 5 and 7, default 5 and user assigned 7, the order is 7, 5,
            // 3; with no assignment it is 5, 3, 7; with neither it is 3, 5, 7.
            def = new CursorDef[] {
                new CursorDef("P00P2", "SELECT T1.SecPolWebSesTimeout, T1.SecPolOauthTknExp, T1.SecPolOauthTknMaxRenew, T1.SecPolOauthRefreshTknExp, T1.SecPolOauthAccessCodeExp, T1.SecPolPeriodChgPwd, T1.SecPolAllowMultConcurrentWebSes, T1.SecPolId FROM SecurityPolicy T1 LEFT JOIN UserRepository T2 ON T2.RepId = T1.RepId AND T2.UserGUID = ? AND T2.UserRepSecPolId = T1.SecPolId WHERE T1.RepId = ? ORDER BY CASE WHEN T2.UserGUID IS NOT NULL THEN 0 WHEN T1.SecPolId = ? THEN 1 ELSE 2 END, T1.SecPolId",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00P2,100, GxCacheFrequency.OFF ,false,false )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Column n of the select goes into buf[n-1]; each short or int read must match the
               // array type allocated for that buffer.
               case 0 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  ((short[]) buf[2])[0] = rslt.getShort(3);
                  ((int[]) buf[3])[0] = rslt.getInt(4);
                  ((int[]) buf[4])[0] = rslt.getInt(5);
                  ((short[]) buf[5])[0] = rslt.getShort(6);
                  ((short[]) buf[6])[0] = rslt.getShort(7);
                  ((int[]) buf[7])[0] = rslt.getInt(8);
                  return;
         }
      }

      public override string getDataStoreName( )
      {
         return "GAM";
      }
   }

}
