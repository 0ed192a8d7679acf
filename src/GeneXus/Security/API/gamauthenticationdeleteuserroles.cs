/*
 * Removes every role membership a user holds in one repository, then sets that user's main role
 * there to 0, and reports how many memberships were deleted. The procedure class runs the work and
 * its helper class defines three cursors on the "GAM" data store: a locking select over
 * UserMemRole, a delete by full key, and an update of UserRepository. ExecutePrivate walks the
 * select, deletes and counts each row it reads, and runs the update once the scan is closed.
 * initialize has to run before ExecutePrivate because it creates the cursor provider and the
 * buffers the select fills.
 */
using GeneXus;
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	public class gamauthenticationdeleteuserroles : GXProcedure
	{
		/// <summary>
		/// Standalone entry point that builds its own context and loads the data stores; IsMain set
		/// to true makes cleanup close the connections at the end.
		/// </summary>
		public gamauthenticationdeleteuserroles( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			 dsGAM = this.context.GetDataStore("GAM");
			 dsDefault = this.context.GetDataStore("Gam");
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Shares the caller's context, and with IsMain false cleanup leaves the caller's
		/// connections open.
		/// </summary>
		public gamauthenticationdeleteuserroles(IGxContext context)
		{
			this.context = context;	
			IsMain = false;
			 dsGAM = context.GetDataStore("GAM");
			 dsDefault = context.GetDataStore("Gam");
		}

		/// <summary>
		/// The count starts at 0 and is copied out after the run; it equals the number of rows the
		/// select returned.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
                             string aP1_UserGUID ,
                             out short aP2_CountDeletedRoles )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV10UserGUID = aP1_UserGUID;
			this.AV11CountDeletedRoles = 0 ;
			initialize();
			ExecutePrivate();
			aP2_CountDeletedRoles=this.AV11CountDeletedRoles;
		}

		public short executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                 string aP1_UserGUID )
		{
			// Returns the same count that execute writes to its out parameter.
			execute(aP0_CacheRepository, aP1_UserGUID, out aP2_CountDeletedRoles);
			return AV11CountDeletedRoles ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                   string aP1_UserGUID ,
                                   out short aP2_CountDeletedRoles )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV10UserGUID = aP1_UserGUID;
			this.AV11CountDeletedRoles = 0 ;
			SubmitImpl();
			aP2_CountDeletedRoles=this.AV11CountDeletedRoles;
		}

		protected override void ExecutePrivate( )
		{
			if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+++GAMAuthenticationDeleteUserRoles ====== START ---") ;
				context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Str( AV8CacheRepository.gxTpr_Id, 9, 0)) ;
				context.StatusMessage( "GAMTrace-Parm2:"+AV10UserGUID) ;
			}
			// If the user has no memberships in this repository, the loop body never runs and the
			// count stays 0, but the UserRepository update below still runs.
			AV11CountDeletedRoles = 0;
			/* Using cursor P00MY2 */
			pr_default.execute(0, new Object[] {AV10UserGUID, AV8CacheRepository.gxTpr_Id});
			// Status 101 ends the scan; on each pass the current row is read out of the one-slot
			// arrays that getResults filled.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A286UserGUID = P00MY2_A286UserGUID[0];
				A1RepId = P00MY2_A1RepId[0];
				A78UserMemRoleRoleId = P00MY2_A78UserMemRoleRoleId[0];
				// The cast keeps the count a short, so past 32767 it wraps to a negative value.
				AV11CountDeletedRoles = (short)(AV11CountDeletedRoles+1);
				/* Using cursor P00MY3 */
				pr_default.execute(1, new Object[] {A286UserGUID, A1RepId, A78UserMemRoleRoleId});
				pr_default.close(1);
				// Marks UserMemRole as changed in the smart cache after each delete.
				pr_default.SmartCacheProvider.SetUpdated("UserMemRole");
				// Moves the select on to the next row, or sets its status to 101 when there are no
				// more rows.
				pr_default.readNext(0);
			}
			pr_default.close(0);
			n503UserRepMainRoleId = false;
			/* Using cursor P00MY4 */
			pr_default.execute(2, new Object[] {AV10UserGUID, AV8CacheRepository.gxTpr_Id});
			pr_default.close(2);
			pr_default.SmartCacheProvider.SetUpdated("UserRepository");
			if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-&CountDeletedRoles:"+StringUtil.Str( AV11CountDeletedRoles, 4, 0)) ;
				context.StatusMessage( "GAMTrace-==++-GAMAuthenticationDeleteUserRoles ====== END !!!") ;
			}
			// Closes the cursors and, for a standalone run, the connections.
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
			P00MY2_A286UserGUID = new string[] {""} ;
			P00MY2_A1RepId = new int[1] ;
			P00MY2_A78UserMemRoleRoleId = new long[1] ;
			A286UserGUID = "";
			// Registers one buffer set per cursor, in the same order as the helper's definitions.
			// Index 0 holds the three arrays the select fills. The delete and the update return no
			// rows, so their sets are empty.
			pr_default = new DataStoreProvider(context, new gamauthenticationdeleteuserroles__default(),
				new Object[][] {
					new Object[] {
					P00MY2_A286UserGUID, P00MY2_A1RepId, P00MY2_A78UserMemRoleRoleId
					}
					, new Object[] {
					}
					, new Object[] {
					}
				}
			);
		}

		private short AV11CountDeletedRoles ;
		private int A1RepId ;
		private long A78UserMemRoleRoleId ;
		private string AV10UserGUID ;
		private string A286UserGUID ;
		private bool n503UserRepMainRoleId ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private string[] P00MY2_A286UserGUID ;
		private int[] P00MY2_A1RepId ;
		private long[] P00MY2_A78UserMemRoleRoleId ;
		private SdtCacheRepository AV8CacheRepository ;
		private short aP2_CountDeletedRoles ;
	}

	public class gamauthenticationdeleteuserroles__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 new ForEachCursor(def[0])
			,new UpdateCursor(def[1])
			,new UpdateCursor(def[2])
		   };
		}

		/// <summary>
		/// Static, so the definitions are built on first use and shared by every instance.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP00MY2 = new Object[] {new ParDef("AV10UserGUID",GXType.VarChar,40,0){ChkEmpty=true} ,new ParDef("AV8CacheRepository__Id",GXType.Int32,9,0) };
				Object[] prmP00MY3 = new Object[] {new ParDef("UserGUID",GXType.VarChar,40,0){ChkEmpty=true} ,new ParDef("RepId",GXType.Int32,9,0) ,new ParDef("UserMemRoleRoleId",GXType.Int64,12,0) };
				Object[] prmP00MY4 = new Object[] {new ParDef("AV10UserGUID",GXType.VarChar,40,0){ChkEmpty=true} ,new ParDef("AV8CacheRepository__Id",GXType.Int32,9,0) };
				 // FOR UPDATE OF ... NOWAIT locks the selected rows, so if another transaction
				 // already holds a lock the select fails at once instead of waiting. The user GUID
				 // parameter is VarChar 40 and the repository id is Int32.
				 def = new CursorDef[] {
					 new CursorDef("P00MY2", "SELECT UserGUID, RepId, UserMemRoleRoleId FROM UserMemRole WHERE UserGUID = :AV10UserGUID and RepId = :AV8CacheRepository__Id ORDER BY UserGUID, RepId  FOR UPDATE OF UserMemRoleRoleId NOWAIT",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00MY2,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("P00MY3", "DELETE FROM UserMemRole  WHERE UserGUID = :UserGUID AND RepId = :RepId AND UserMemRoleRoleId = :UserMemRoleRoleId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00MY3)
					,new CursorDef("P00MY4", "UPDATE UserRepository SET UserRepMainRoleId=0  WHERE UserGUID = :AV10UserGUID and RepId = :AV8CacheRepository__Id", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00MY4)
				};
			}
		}

		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
			switch ( cursor )
			{
						// Only cursor 0 returns rows. Columns 1 to 3 go into the user, repository
						// and role arrays, which are the same arrays ExecutePrivate reads.
						case 0 :
							((string[]) buf[0])[0] = rslt.getString(1, 40);
							((int[]) buf[1])[0] = rslt.getInt(2);
							((long[]) buf[2])[0] = rslt.getLong(3);
							return;
			}
		}

		public override string getDataStoreName( )
		{
			// Ties this helper to the same "GAM" data store the procedure opens.
			return "GAM";
		}

		void IDataStoreHelper.setParameters( int cursor ,
                                             IFieldSetter stmt ,
                                             object[] parms )
		{
			base.setParameters(cursor, stmt, parms);
		}

      public gamauthenticationdeleteuserroles__default()
        : base()
      {
      }
	}

}
