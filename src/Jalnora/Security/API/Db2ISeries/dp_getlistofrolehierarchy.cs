/*
 * Collects, for one repository and one role, that role's id plus the ids of the roles found below
 * it through parent-child rows of RoleMemRole, with each id listed once. executePrivate first
 * looks the role up in Role and seeds the result with it. It then reads the direct children that
 * are not yet collected, runs a new instance in the same context for each child, and merges the
 * list that instance returns. Each nested instance receives the chain of ancestor ids, so a child
 * already on that chain is skipped and cycles end. The helper class supplies the SQL text,
 * parameter binding and row reading for both cursors.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using IBM.Data.DB2.iSeries;
using System;
namespace Jalnora.Security.API.Db2ISeries
{
   public class dp_getlistofrolehierarchy : GXProcedure
   {
      /// <summary>
      /// A top-level instance creates and owns its context and data stores; IsMain true makes
      /// cleanup close the connections afterwards.
      /// </summary>
      public dp_getlistofrolehierarchy( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Used for nested calls: the instance shares the caller's context, and IsMain false leaves
      /// the connections open for the caller.
      /// </summary>
      public dp_getlistofrolehierarchy( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// The collection is created fresh on every call, so results from an earlier run are not
      /// carried over; it stays empty when no Role row matches the repository and role.
      /// </summary>
      public void execute( int aP0_pRepId ,
                           long aP1_pRoleId ,
                           out IGxCollection aP2_RoleHierarchy )
      {
         this.AV10pRepId = aP0_pRepId;
         this.AV11pRoleId = aP1_pRoleId;
         this.AV12RoleHierarchy = new GxSimpleCollection() ;
         initialize();
         executePrivate();
         aP2_RoleHierarchy=this.AV12RoleHierarchy;
      }

      /// <summary>
      /// Runs the same path as execute, but returns the collection instead of writing it to an out
      /// parameter.
      /// </summary>
      public IGxCollection executeUdp( int aP0_pRepId ,
                                       long aP1_pRoleId )
      {
         this.AV10pRepId = aP0_pRepId;
         this.AV11pRoleId = aP1_pRoleId;
         this.AV12RoleHierarchy = new GxSimpleCollection() ;
         initialize();
         executePrivate();
         aP2_RoleHierarchy=this.AV12RoleHierarchy;
         return AV12RoleHierarchy ;
      }

      /// <summary>
      /// Runs the work on a copy that has its own new context, queued on the thread pool, and
      /// returns without waiting for it to finish.
      /// </summary>
      public void executeSubmit( int aP0_pRepId ,
                                 long aP1_pRoleId ,
                                 out IGxCollection aP2_RoleHierarchy )
      {
         dp_getlistofrolehierarchy objdp_getlistofrolehierarchy;
         objdp_getlistofrolehierarchy = new dp_getlistofrolehierarchy();
         objdp_getlistofrolehierarchy.AV10pRepId = aP0_pRepId;
         objdp_getlistofrolehierarchy.AV11pRoleId = aP1_pRoleId;
         objdp_getlistofrolehierarchy.AV12RoleHierarchy = new GxSimpleCollection() ;
         objdp_getlistofrolehierarchy.context.SetSubmitInitialConfig(context);
         objdp_getlistofrolehierarchy.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),(Object)(objdp_getlistofrolehierarchy));
         aP2_RoleHierarchy=this.AV12RoleHierarchy;
      }

      /// <summary>
      /// Thread-pool entry point: the state object is the queued copy; an exception is logged to
      /// the event log and then rethrown.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((dp_getlistofrolehierarchy)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
            throw e;
         }
      }

      /// <summary>
      /// Cursor 0 yields the matching Role row. For example, with 1→2, 2→3 and 1→3, the roles are
      /// collected as [1]. The child calls then return [2,3] and [3], and merging skips the
      /// duplicate, which gives [1,2,3].
      /// </summary>
      void executePrivate( )
      {
         /* Using cursor P00DZ2 */
         pr_default.execute(0, new Object[] {AV10pRepId, AV11pRoleId});
         // Loops over the fetched rows until the cursor reports status 101.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1RepId = P00DZ2_A1RepId[0];
            A2RoleId = P00DZ2_A2RoleId[0];
            // S111 compares AV15tmpRoleId with AV12RoleHierarchy. The collection is new at this
            // point, so the requested role is always added, and the child query's NOT IN list is
            // never empty.
            AV15tmpRoleId = AV11pRoleId;
            S111 ();
            if ( returnInSub )
            {
               pr_default.close(0);
               this.cleanup();
               return;
            }
            if ( ! AV9IsIn )
            {
               AV12RoleHierarchy.Add(AV15tmpRoleId, 0);
            }
            // These constraints are passed in the order conditional_P00DZ3 expects, with the
            // current hierarchy last used as the exclusion list when cursor 1 builds its SQL.
            pr_default.dynParam(1, new Object[]{ new Object[]{
                                                 A19RoleMemRoleChild ,
                                                 AV12RoleHierarchy ,
                                                 A1RepId ,
                                                 AV11pRoleId ,
                                                 A18RoleMemRoleParent } ,
                                                 new int[] {
                                                 4, 3, 4, 4
                                                 }
            });
            /* Using cursor P00DZ3 */
            pr_default.execute(1, new Object[] {A1RepId, AV11pRoleId});
            while ( (pr_default.getStatus(1) != 101) )
            {
               A19RoleMemRoleChild = P00DZ3_A19RoleMemRoleChild[0];
               A18RoleMemRoleParent = P00DZ3_A18RoleMemRoleParent[0];
               // Clearing first means a child that is skipped merges nothing in S121. After a
               // nested call, AV14RoleIdCollection refers to the collection that call returned.
               AV14RoleIdCollection.Clear();
               // Recursion runs in the shared context so the child call neither reloads data
               // stores nor closes connections (IsMain is false there). A child that is already
               // on the current recursion path is not walked again, so cycles end.
               if ( ! IsOnPath( A19RoleMemRoleChild) )
               {
                  dp_getlistofrolehierarchy GXt_child = new dp_getlistofrolehierarchy(context );
                  // The child's path is this instance's path plus this role. For the cycle 1→2,
                  // 2→1, the call for 2 gets path [1]. IsOnPath(1) is then true there, so it
                  // returns [2], and the final result is [1,2].
                  GXt_child.AV22PathRoleIds = ChildPath( );
                  GXt_child.execute(  AV10pRepId,  A19RoleMemRoleChild, out  AV14RoleIdCollection) ;
               }
               S121 ();
               if ( returnInSub )
               {
                  pr_default.close(1);
                  this.cleanup();
                  return;
               }
               pr_default.readNext(1);
            }
            pr_default.close(1);
            pr_default.readNext(0);
         }
         pr_default.close(0);
         this.cleanup();
      }

      /// <summary>
      /// Linear scan of the 1-based collection that sets AV9IsIn when AV15tmpRoleId is already
      /// present; it stops at the first match.
      /// </summary>
      protected void S111( )
      {
         /* 'ISINROLEHIERARCHY' Routine */
         AV9IsIn = false;
         AV20GXV1 = 1;
         while ( AV20GXV1 <= AV12RoleHierarchy.Count )
         {
            AV8itRoleId = (long)(AV12RoleHierarchy.GetNumeric(AV20GXV1));
            if ( ( AV8itRoleId == AV15tmpRoleId ) )
            {
               AV9IsIn = true;
               if (true) break;
            }
            AV20GXV1 = (int)(AV20GXV1+1);
         }
      }

      /// <summary>
      /// Appends each id from a child's result that is not already in AV12RoleHierarchy, checking
      /// through S111, so the merged list keeps unique ids.
      /// </summary>
      protected void S121( )
      {
         /* 'RECORRERHIJOSYANIDAR' Routine */
         AV21GXV2 = 1;
         while ( AV21GXV2 <= AV14RoleIdCollection.Count )
         {
            AV13RoleId = (long)(AV14RoleIdCollection.GetNumeric(AV21GXV2));
            AV15tmpRoleId = AV13RoleId;
            S111 ();
            if (returnInSub) return;
            if ( ! AV9IsIn )
            {
               AV12RoleHierarchy.Add(AV15tmpRoleId, 0);
            }
            AV21GXV2 = (int)(AV21GXV2+1);
         }
      }

      /// <summary>
      /// True for this instance's own role or any ancestor in AV22PathRoleIds; AV22PathRoleIds is
      /// null on the top-level call.
      /// </summary>
      private bool IsOnPath( long roleId )
      {
         if ( roleId == AV11pRoleId )
         {
            return true;
         }
         if ( AV22PathRoleIds != null )
         {
            for ( int i = 1 ; i <= AV22PathRoleIds.Count ; i++ )
            {
               if ( (long)(AV22PathRoleIds.GetNumeric(i)) == roleId )
               {
                  return true;
               }
            }
         }
         return false;
      }

      /// <summary>
      /// Builds a new collection rather than appending to AV22PathRoleIds, so sibling calls each
      /// see only their own ancestors.
      /// </summary>
      private IGxCollection ChildPath( )
      {
         IGxCollection ids = new GxSimpleCollection();
         if ( AV22PathRoleIds != null )
         {
            for ( int i = 1 ; i <= AV22PathRoleIds.Count ; i++ )
            {
               ids.Add(AV22PathRoleIds.GetNumeric(i), 0);
            }
         }
         ids.Add(AV11pRoleId, 0);
         return ids;
      }

      /// <summary>
      /// CloseOpenCursors does nothing here; connections are closed only by the instance that owns
      /// its context.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Each row buffer is a one-element array; getResults overwrites index 0 for every fetched
      /// row. The arrays are handed to the provider in cursor order, 0 then 1.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         P00DZ2_A1RepId = new int[1] ;
         P00DZ2_A2RoleId = new long[1] ;
         P00DZ3_A1RepId = new int[1] ;
         P00DZ3_A19RoleMemRoleChild = new long[1] ;
         P00DZ3_A18RoleMemRoleParent = new long[1] ;
         AV14RoleIdCollection = new GxSimpleCollection();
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
         context.Gx_err = 0;
      }

      private int AV10pRepId ;
      private int A1RepId ;
      private int AV20GXV1 ;
      private int AV21GXV2 ;
      private long AV11pRoleId ;
      private long A2RoleId ;
      private long AV15tmpRoleId ;
      private long A19RoleMemRoleChild ;
      private long A18RoleMemRoleParent ;
      private long AV8itRoleId ;
      private long AV13RoleId ;
      private String scmdbuf ;
      private bool returnInSub ;
      private bool AV9IsIn ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private int[] P00DZ2_A1RepId ;
      private long[] P00DZ2_A2RoleId ;
      private int[] P00DZ3_A1RepId ;
      private long[] P00DZ3_A19RoleMemRoleChild ;
      private long[] P00DZ3_A18RoleMemRoleParent ;
      private IGxCollection aP2_RoleHierarchy ;
      [ObjectCollection(ItemType=typeof( double ))]
      private IGxCollection AV12RoleHierarchy ;
      [ObjectCollection(ItemType=typeof( double ))]
      private IGxCollection AV14RoleIdCollection ;
      /// <summary>
      /// Ancestor role ids of the current nested call; it is set by the caller before execute and
      /// left null at the top level.
      /// </summary>
      private IGxCollection AV22PathRoleIds ;
   }

   /// <summary>
   /// Cursor plumbing for the GAM data store: statement text, dynamic SQL, parameters and result
   /// mapping.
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

    /// <summary>
    /// Excludes children already collected. For a hierarchy holding 1 and 2, the filter removes
    /// rows whose RoleMemRoleChild is 1 or 2. sWhereString stays empty, and the flag array is
    /// returned all zero.
    /// </summary>
    protected Object[] conditional_P00DZ3(IGxContext context, long A19RoleMemRoleChild ,
                                          IGxCollection AV12RoleHierarchy ,
                                          int A1RepId ,
                                          long AV11pRoleId ,
                                          long A18RoleMemRoleParent )
    {
       String sWhereString = "";
       String scmdbuf;
       short[] GXv_int1 = new short[2];
       Object[] GXv_Object2 = new Object[2];
       scmdbuf = "SELECT RepId, RoleMemRoleChild, RoleMemRoleParent FROM RoleMemRole";
       scmdbuf = scmdbuf + " WHERE (RepId = ? and RoleMemRoleParent = ?)";
       scmdbuf = scmdbuf + " and (Not ( " + new GxDbmsUtils( new GxDb2()).ValueList(AV12RoleHierarchy, "RoleMemRoleChild IN (", ")") + "))";
       scmdbuf = scmdbuf + sWhereString;
       scmdbuf = scmdbuf + " ORDER BY RepId, RoleMemRoleParent";
       scmdbuf = scmdbuf + " FOR FETCH ONLY";
       GXv_Object2[0] = scmdbuf;
       GXv_Object2[1] = GXv_int1;
       return GXv_Object2 ;
    }

    /// <summary>
    /// Only cursor 1 is built dynamically; dynConstraints arrive in the order given to dynParam.
    /// </summary>
    public override Object[] getDynamicStatement( int cursor ,
                                                  IGxContext context ,
                                                  Object[] dynConstraints )
    {
       switch ( cursor )
       {
             case 1 :
                   return conditional_P00DZ3(context, (long)dynConstraints[0] , (IGxCollection)dynConstraints[1] , (int)dynConstraints[2] , (long)dynConstraints[3] , (long)dynConstraints[4] );
       }
       return base.getDynamicStatement(cursor, context, dynConstraints);
    }

    /// <summary>
    /// Column positions follow the SELECT lists: RepId, then RoleId or RoleMemRoleChild, then
    /// RoleMemRoleParent.
    /// </summary>
    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             case 0 :
                   ((int[]) buf[0])[0] = rslt.getInt(1);
                   ((long[]) buf[1])[0] = rslt.getLong(2);
                   return;
             case 1 :
                   ((int[]) buf[0])[0] = rslt.getInt(1);
                   ((long[]) buf[1])[0] = rslt.getLong(2);
                   ((long[]) buf[2])[0] = rslt.getLong(3);
                   return;
       }
    }

    public void setParameters( int cursor ,
                               IFieldSetter stmt ,
                               Object[] parms )
    {
       switch ( cursor )
       {
             case 0 :
                   stmt.SetParameter(1, (int)parms[0]);
                   stmt.SetParameter(2, (long)parms[1]);
                   return;
             // The first two entries are the flags from conditional_P00DZ3. A zero flag binds the
             // matching value, so with both zero, RepId and the parent role id fill the two
             // placeholders in order.
             case 1 :
                   short sIdx = 0;
                   if ( (short)parms[0] == 0 )
                   {
                      sIdx = (short)(sIdx+1);
                      stmt.SetParameter(sIdx, (int)parms[2]);
                   }
                   if ( (short)parms[1] == 0 )
                   {
                      sIdx = (short)(sIdx+1);
                      stmt.SetParameter(sIdx, (long)parms[3]);
                   }
                   return;
       }
    }

    public String getDataStoreName( )
    {
       return "GAM";
    }

    /// <summary>
    /// The definitions are static and built once, on the first getCursors call, then shared by all
    /// instances.
    /// </summary>
    private void cursorDefinitions( )
    {
       if ( def == null )
       {
          Object[] prmP00DZ2;
          prmP00DZ2 = new Object[] {
          new Object[] {"AV10pRepId", iDB2DbType.iDB2Integer,9,0} ,
          new Object[] {"AV11pRoleId", iDB2DbType.iDB2BigInt,12,0}
          } ;
          // The parameters for cursor 1 match the two placeholders produced by conditional_P00DZ3.
          Object[] prmP00DZ3;
          prmP00DZ3 = new Object[] {
          new Object[] {"RepId", iDB2DbType.iDB2Integer,9,0}
          , new Object[] {"AV11pRoleId", iDB2DbType.iDB2BigInt,12,0}
          } ;
          def= new CursorDef[] {
              new CursorDef("P00DZ2", "SELECT RepId, RoleId FROM Role WHERE (RepId = ?) AND (RoleId = ?)  FOR FETCH ONLY",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00DZ2,100, 1, true, false )
             ,new CursorDef("P00DZ3", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00DZ3,100, 1, true, false )
          };
       }
    }

    private static CursorDef[] def;
 }

}
