/*
 * Checks whether a security policy id belongs to a repository by looking for a SecurityPolicy row
 * with both ids. The id passed by reference comes back unchanged if that row exists and as 0
 * otherwise. initialize builds pr_default from the companion helper class, which supplies the SQL
 * cursor and copies each fetched row into the procedure's one-element buffer arrays.
 */
using GeneXus.Application;
using GeneXus.Configuration;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using System;

namespace GeneXus.Security.API {
	public class validsecuritypolicyid : GXProcedure {
		public validsecuritypolicyid() {
			/* Constructor for GX objects called from other programs. */
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = this.context.GetDataStore("GAM");
			dsDefault = this.context.GetDataStore("Gam");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public validsecuritypolicyid( IGxContext context )
			{
				this.context = context;
				IsMain = false;
				dsGAM = context.GetDataStore("GAM");
				dsDefault = context.GetDataStore("Gam");
			}

		public void execute(int aP0_RepId,
							ref int aP1_SecurityPolicyId )
		{
			this.AV8RepId = aP0_RepId;
			this.AV9SecurityPolicyId = aP1_SecurityPolicyId;
			initialize();
			ExecutePrivate();
			aP1_SecurityPolicyId=this.AV9SecurityPolicyId;
		}

		public int executeUdp( int aP0_RepId)
		{
			execute(aP0_RepId, ref aP1_SecurityPolicyId);
			return AV9SecurityPolicyId ;
		}

		public void executeSubmit( int aP0_RepId,
								   ref int aP1_SecurityPolicyId )
		{
			this.AV8RepId = aP0_RepId;
			this.AV9SecurityPolicyId = aP1_SecurityPolicyId;
			SubmitImpl();
			aP1_SecurityPolicyId=this.AV9SecurityPolicyId;
		}

		protected override void ExecutePrivate()
		{
			AV10GXLvl1 = 0;
			/* Using cursor P00K02 */
			pr_default.execute(0, new Object[] {AV8RepId, AV9SecurityPolicyId});
			// Status 101 means no more rows. The loop reads at most one row and records in
			// AV10GXLvl1 that a match was found.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A16SecPolId = P00K02_A16SecPolId[0];
				A1RepId = P00K02_A1RepId[0];
				AV10GXLvl1 = 1;
				/* Exiting from a For First loop. */
				if (true) break;
			}
			pr_default.close(0);
			// Example: for repository 3 and policy 7 with no such row, the flag stays 0 and the
			// caller gets 0; if the row exists, 7 is returned as passed.
			if ( AV10GXLvl1 == 0 )
			{
				AV9SecurityPolicyId = 0;
			}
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
			// These arrays are the row buffer: getResults writes each column into element 0, and
			// ExecutePrivate reads it from there.
			P00K02_A16SecPolId = new int[1] ;
			P00K02_A1RepId = new int[1] ;
			pr_default = new DataStoreProvider(context, new validsecuritypolicyid__default(),
				new Object[][] {
					new Object[] {
					P00K02_A16SecPolId, P00K02_A1RepId
					}
				}
			);
		}

		private short AV10GXLvl1 ;
		private int AV8RepId ;
		private int AV9SecurityPolicyId ;
		private int A16SecPolId ;
		private int A1RepId ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private int aP1_SecurityPolicyId ;
		private IDataStoreProvider pr_default ;
		private int[] P00K02_A16SecPolId ;
		private int[] P00K02_A1RepId ;
	}

	public class validsecuritypolicyid__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors()
		{
			cursorDefinitions();
			return new Cursor[] {
			new ForEachCursor(def[0])
			};
		}

		/// <summary>
		/// The field is static, so the definitions are built on first use and then reused by later
		/// instances.
		/// </summary>
		private static CursorDef[] def;

		private void cursorDefinitions()
		{
			if ( def == null )
			{
				def = new CursorDef[] {
					new CursorDef("P00K02", "SELECT SecPolId, RepId FROM SecurityPolicy WHERE RepId = :AV8RepId and SecPolId = :AV9SecurityPolicyId ORDER BY RepId, SecPolId ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {new ParDef("AV8RepId",GXType.Int32,9,0) ,new ParDef("AV9SecurityPolicyId",GXType.Int32,9,0)}, 1, GxCacheFrequency.HARDLY_EVER, false, true)
				};
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
				// Column 1 (SecPolId) goes to buf[0] and column 2 (RepId) to buf[1], matching the
				// SELECT list and the array order given to DataStoreProvider.
				case 0 :
					((int[])buf[0])[0] = rslt.getInt(1);
					((int[])buf[1])[0] = rslt.getInt(2);
					return;
			}
		}

		public override string getDataStoreName( )
		{
			return "GAM";
		}
	}
}
