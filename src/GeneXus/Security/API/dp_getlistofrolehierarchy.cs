/*
 * Builds the list of role ids reachable from one role through the RoleMemRole parent-child table
 * of a repository, with the role itself first. ExecutePrivate checks that the role exists in Role
 * and adds it. It then reads the role's direct children not yet collected, runs a new instance on
 * each child and merges that child's list without duplicates. Nested instances share the caller's
 * context and receive the chain of ancestor ids, so a cycle stops where a child is already an
 * ancestor. dp_getlistofrolehierarchy__default supplies both cursors and builds the second at run
 * time from the collected ids.
 */
using System;
using System.Text;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
using GeneXus.Web.Security;
namespace GeneXus.Security.API
{
   public class dp_getlistofrolehierarchy : GeneXus.Procedure.GXProcedure
   {
      public dp_getlistofrolehierarchy( )
      {
         context = new GeneXus.Application.GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsGAM = this.context.GetDataStore("GAM");
         dsDefault = this.context.GetDataStore("Gam");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public dp_getlistofrolehierarchy( IGxContext context )
      {
         this.context = context;	
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
      }

      /// <summary>
      /// initialize replaces the result collection again but does not touch AV20PathRoleIds, and
      /// that is how a parent's ancestor path reaches a nested call.
      /// </summary>
      public void execute( int aP0_pRepId ,
                           long aP1_pRoleId ,
                           out GxSimpleCollection<long> aP2_RoleHierarchy )
      {
         this.AV10pRepId = aP0_pRepId;
         this.AV11pRoleId = aP1_pRoleId;
         this.AV12RoleHierarchy = new GxSimpleCollection<long>() ;
         initialize();
         ExecutePrivate();
         aP2_RoleHierarchy=this.AV12RoleHierarchy;
      }

      /// <summary>
      /// Runs the same walk as execute but returns the list instead of passing it through an out
      /// parameter.
      /// </summary>
      public GxSimpleCollection<long> executeUdp( int aP0_pRepId ,
                                                  long aP1_pRoleId )
      {
         execute(aP0_pRepId, aP1_pRoleId, out aP2_RoleHierarchy);
         return AV12RoleHierarchy ;
      }

      public void executeSubmit( int aP0_pRepId ,
                                 long aP1_pRoleId ,
                                 out GxSimpleCollection<long> aP2_RoleHierarchy )
      {
         this.AV10pRepId = aP0_pRepId;
         this.AV11pRoleId = aP1_pRoleId;
         this.AV12RoleHierarchy = new GxSimpleCollection<long>() ;
         SubmitImpl();
         aP2_RoleHierarchy=this.AV12RoleHierarchy;
      }

      protected override void ExecutePrivate( )
      {
         /* Using cursor P00DZ2 */
         pr_default.execute(0, new Object[] {AV10pRepId, AV11pRoleId});
         // Status 101 ends the loop when cursor 0 has no more rows. If the role does not exist in
         // the repository, nothing is added and the result stays empty.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1RepId = P00DZ2_A1RepId[0];
            A2RoleId = P00DZ2_A2RoleId[0];
            AV15tmpRoleId = AV11pRoleId;
            S111 ();
            if ( returnInSub )
            {
               pr_default.close(0);
               cleanup();
               return;
            }
            if ( ! AV9IsIn )
            {
               // After this step the list always holds pRoleId before cursor 1 is built. Its
               // exclusion list is therefore never empty, and a membership row that points a role
               // at itself is filtered out.
               AV12RoleHierarchy.Add(AV15tmpRoleId, 0);
            }
            // Keep these values in this order, because getDynamicStatement casts them by position
            // as child, collected list, repository, role and parent. The list is read as it stands
            // now, so ids merged later in this loop do not change which rows cursor 1 returns.
            pr_default.dynParam(1, new Object[]{ new Object[]{
                                                 A19RoleMemRoleChild ,
                                                 AV12RoleHierarchy ,
                                                 A1RepId ,
                                                 AV11pRoleId ,
                                                 A18RoleMemRoleParent } ,
                                                 new int[]{
                                                 4, 3, 4, 4
                                                 }
            });
            /* Using cursor P00DZ3 */
            pr_default.execute(1, new Object[] {A1RepId, AV11pRoleId});
            while ( (pr_default.getStatus(1) != 101) )
            {
               A19RoleMemRoleChild = P00DZ3_A19RoleMemRoleChild[0];
               A18RoleMemRoleParent = P00DZ3_A18RoleMemRoleParent[0];
               // Cleared so that a child skipped by IsOnPath adds nothing, rather than the
               // previous child's ids.
               AV14RoleIdCollection.Clear();
               // The recursive call runs in a new instance sharing this context. IsMain is false
               // there, so its cleanup leaves the connections open for this loop. A child that is
               // already on the current recursion path is not walked again, so cycles end.
               if ( ! IsOnPath( A19RoleMemRoleChild) )
               {
                  dp_getlistofrolehierarchy GXt_child = new dp_getlistofrolehierarchy(context );
                  // Example: walking 5, whose children are 7 and 9, where 7 has child 5. The
                  // instance for 7 gets path [5], finds 5 on that path, skips it and returns [7].
                  // The merge gives [5,7], and child 9 then gives [5,7,9].
                  GXt_child.AV20PathRoleIds = ChildPath( );
                  GXt_child.execute(  AV10pRepId,  A19RoleMemRoleChild, out  AV14RoleIdCollection) ;
               }
               // S121 merges the child's ids into this list and skips ids already collected.
               S121 ();
               if ( returnInSub )
               {
                  pr_default.close(1);
                  cleanup();
                  return;
               }
               pr_default.readNext(1);
            }
            pr_default.close(1);
            pr_default.readNext(0);
         }
         pr_default.close(0);
         cleanup();
      }

      /// <summary>
      /// Searches the collected list linearly (1-based) for AV15tmpRoleId and sets AV9IsIn. Callers
      /// add the id only when it is absent, which keeps the list free of duplicates.
      /// </summary>
      protected void S111( )
      {
         returnInSub = false;
         AV9IsIn = false;
         AV18GXV1 = 1;
         while ( AV18GXV1 <= AV12RoleHierarchy.Count )
         {
            AV8itRoleId = AV12RoleHierarchy.GetNumeric(AV18GXV1);
            if ( AV8itRoleId == AV15tmpRoleId )
            {
               AV9IsIn = true;
               if (true) break;
            }
            AV18GXV1 = AV18GXV1+1;
         }
      }

      /// <summary>
      /// Walks AV14RoleIdCollection from index 1 and checks each id with S111. returnInSub is reset
      /// first and tested after each S111 call.
      /// </summary>
      protected void S121( )
      {
         returnInSub = false;
         AV19GXV2 = 1;
         while ( AV19GXV2 <= AV14RoleIdCollection.Count )
         {
            AV13RoleId = AV14RoleIdCollection.GetNumeric(AV19GXV2);
            AV15tmpRoleId = AV13RoleId;
            S111 ();
            if (returnInSub) return;
            if ( ! AV9IsIn )
            {
               AV12RoleHierarchy.Add(AV15tmpRoleId, 0);
            }
            AV19GXV2 = AV19GXV2+1;
         }
      }

      /// <summary>
      /// Returns true for this instance's own role or for any ancestor passed down in
      /// AV20PathRoleIds. A null path means a top-level call, where only the own role counts.
      /// </summary>
      private bool IsOnPath( long roleId )
      {
         if ( roleId == AV11pRoleId )
         {
            return true;
         }
         if ( AV20PathRoleIds != null )
         {
            for ( int i = 1 ; i <= AV20PathRoleIds.Count ; i++ )
            {
               if ( AV20PathRoleIds.GetNumeric(i) == roleId )
               {
                  return true;
               }
            }
         }
         return false;
      }

      /// <summary>
      /// Builds a new collection instead of adding to AV20PathRoleIds, so each sibling child gets
      /// the ancestors plus this role and nothing from the other siblings. Example: path [5] in the
      /// instance for 7 gives its children [5,7].
      /// </summary>
      private GxSimpleCollection<long> ChildPath( )
      {
         GxSimpleCollection<long> ids = new GxSimpleCollection<long>();
         if ( AV20PathRoleIds != null )
         {
            for ( int i = 1 ; i <= AV20PathRoleIds.Count ; i++ )
            {
               ids.Add(AV20PathRoleIds.GetNumeric(i), 0);
            }
         }
         ids.Add(AV11pRoleId, 0);
         return ids;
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
         // Each run starts with a new result. The one-element arrays below are the buffers that
         // getResults fills for each row read.
         AV12RoleHierarchy = new GxSimpleCollection<long>();
         P00DZ2_A1RepId = new int[1] ;
         P00DZ2_A2RoleId = new long[1] ;
         P00DZ3_A1RepId = new int[1] ;
         P00DZ3_A19RoleMemRoleChild = new long[1] ;
         P00DZ3_A18RoleMemRoleParent = new long[1] ;
         AV14RoleIdCollection = new GxSimpleCollection<long>();
         // The buffer order for each cursor must match the column positions that getResults
         // writes.
         pr_default = new DataStoreProvider(context, new dp_getlistofrolehierarchy__default(),
            new Object[][] {
                new Object[] {
               P00DZ2_A1RepId, P00DZ2_A2RoleId
               }
               , new Object[] {
               P00DZ3_A1RepId, P00DZ3_A19RoleMemRoleChild, P00DZ3_A18RoleMemRoleParent
               }
            }
         );
      }

      private int AV10pRepId ;
      private int A1RepId ;
      private int AV18GXV1 ;
      private int AV19GXV2 ;
      private long AV11pRoleId ;
      private long A2RoleId ;
      private long AV15tmpRoleId ;
      private long A19RoleMemRoleChild ;
      private long A18RoleMemRoleParent ;
      private long AV8itRoleId ;
      private long AV13RoleId ;
      private bool returnInSub ;
      private bool AV9IsIn ;
      private IDataStoreProvider pr_default ;
      private int[] P00DZ2_A1RepId ;
      private long[] P00DZ2_A2RoleId ;
      private int[] P00DZ3_A1RepId ;
      private long[] P00DZ3_A19RoleMemRoleChild ;
      private long[] P00DZ3_A18RoleMemRoleParent ;
      private GxSimpleCollection<long> AV14RoleIdCollection ;
      private GxSimpleCollection<long> AV12RoleHierarchy ;
      private GxSimpleCollection<long> aP2_RoleHierarchy ;
      private GxSimpleCollection<long> AV20PathRoleIds ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
   }

   /// <summary>
   /// Cursor helper for the GAM data store. Cursor 0 is fixed SQL, and cursor 1 is assembled for
   /// each call by conditional_P00DZ3.
   /// </summary>
   public class dp_getlistofrolehierarchy__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
         new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
       };
     }

     public override object[] getDynamicStatement(int cursor, IGxContext context, Object[] dynConstraints)
     {
	     int cursorOffset = cursor;
	     switch ( cursorOffset )
	     {
	           case 1 :
	               return conditional_P00DZ3(context, (long)dynConstraints[0] , (GxSimpleCollection<long>)dynConstraints[1] , (int)dynConstraints[2] , (long)dynConstraints[3] , (long)dynConstraints[4] );
	     }
	     return base.getDynamicStatement(cursor, context, dynConstraints);
     }

     protected Object[] conditional_P00DZ3(IGxContext context ,
                                           long A19RoleMemRoleChild ,
                                           GxSimpleCollection<long> AV12RoleHierarchy ,
                                           int A1RepId ,
                                           long AV11pRoleId ,
                                           long A18RoleMemRoleParent )
     {
         StringBuilder sWhereString = new StringBuilder();
         string scmdbuf;
         short[] GXv_int1 = new short[2];
         Object[] GXv_Object2 = new Object[2];
         // Selects memberships whose parent is the current role in its repository. The two
         // placeholders bind in order from prmP00DZ3.
         scmdbuf = "SELECT RepId, RoleMemRoleChild, RoleMemRoleParent FROM RoleMemRole";
         AddWhere(sWhereString, "(RepId = :RepId and RoleMemRoleParent = :AV11pRoleId)");
         // Drops children whose ids are already in the collected list, so rows already gathered
         // are not fetched again.
         AddWhere(sWhereString, "(Not ( " + new GeneXus.Data.GxDbmsUtils(new GeneXus.Data.GxOracle()).ValueList(AV12RoleHierarchy, "RoleMemRoleChild IN (", ")") + "))");
         scmdbuf = scmdbuf + sWhereString;
         scmdbuf = scmdbuf + " ORDER BY RepId, RoleMemRoleParent";
         GXv_Object2[0] = scmdbuf;
         GXv_Object2[1] = GXv_int1;
         return GXv_Object2 ;
     }

     public void getResults( int cursor ,
                             IFieldGetter rslt ,
                             Object[] buf )
     {
           // The column order of each SELECT fixes the index read here.
           switch ( cursor )
           {
                 case 0 :
                       ((int[]) buf[0])[0] = rslt.getInt(1);
                       ((long[]) buf[1])[0] = rslt.getLong(2);
                       break;
                 case 1 :
                       ((int[]) buf[0])[0] = rslt.getInt(1);
                       ((long[]) buf[1])[0] = rslt.getLong(2);
                       ((long[]) buf[2])[0] = rslt.getLong(3);
                       break;
           }
     }

     public override String getDataStoreName( )
     {
        return "GAM";
     }

     private void cursorDefinitions( )
     {
       // def is static, so the definitions are built once and shared by every instance.
       if ( def == null )
       {
          Object[] prmP00DZ2;
          prmP00DZ2 = new Object[] {
          new ParDef("AV10pRepId",GXType.Int32,9,0) ,
          new ParDef("AV11pRoleId",GXType.Number,12,0)
          };
          Object[] prmP00DZ3;
          prmP00DZ3 = new Object[] {
          new ParDef("RepId",GXType.Int32,9,0) ,
          new ParDef("AV11pRoleId",GXType.Number,12,0)
          };
          def = new CursorDef[] {
              new CursorDef("P00DZ2", "SELECT RepId, RoleId FROM Role WHERE (RepId = :AV10pRepId) AND (RoleId = :AV11pRoleId) ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00DZ2,100, GxCacheFrequency.TIME_TO_TIME ,true,false )
             ,new CursorDef("P00DZ3", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00DZ3,100, GxCacheFrequency.TIME_TO_TIME ,true,false )
          };
       }
     }

     private static CursorDef[] def;
  }

}
