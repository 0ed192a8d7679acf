/*
 * Checks whether an active user exists in the GAM data store for a given namespace, authentication
 * type name and external id, and returns that user's GUID. The execute methods copy the inputs
 * into fields and reset the outputs, then ExecutePrivate opens the single forEach cursor defined
 * by the companion helper class. That cursor reads at most one row through one-element buffer
 * arrays shared with the helper's getResults. initialize must run before ExecutePrivate because it
 * builds those buffers and the DataStoreProvider that binds them to the cursor's result columns.
 * The helper's SQL excludes deleted users and returns no more than one row.
 */
using System;
using GeneXus;
using GeneXus.Application;
using GeneXus.Controls;
using GeneXus.Http;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using GeneXus.Storage;
using GeneXus.WebControls;
using System.Xml.Serialization;
namespace GeneXus.Security.API
{
	/// <summary>
	/// Fields carry the inputs, outputs and cursor buffers from execute into ExecutePrivate, so one
	/// instance holds the state of one call.
	/// </summary>
	public class gamexistuserexternalid : GXProcedure
	{
		/// <summary>
		/// Standalone constructor: it creates its own context and loads the data stores, and IsMain
		/// true makes cleanup close the connections this context opened.
		/// </summary>
		public gamexistuserexternalid( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores(context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Runs inside a caller's context; IsMain false leaves closing the connections to the
		/// caller.
		/// </summary>
		public gamexistuserexternalid( IGxContext context )
		{
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// Outputs start as an empty GUID and false, so a blank external id or no matching row
		/// yields ("", false).
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
                        string aP1_UserAutTypeName ,
                        string aP2_pUserExtId ,
                        out string aP3_UserGUID ,
                        out bool aP4_Exist )
                {
                        this.AV9CacheRepository = aP0_CacheRepository;
                        this.AV16UserAutTypeName = aP1_UserAutTypeName;
                        this.AV17pUserExtId = aP2_pUserExtId;
                        this.AV13UserGUID = "" ;
                        this.AV11Exist = false ;
                        initialize();
                        ExecutePrivate();
                        aP3_UserGUID=this.AV13UserGUID;
                        aP4_Exist=this.AV11Exist;
   }

   /// <summary>
   /// Returns the existence flag directly and passes the GUID through the out parameter; the
   /// private field aP4_Exist only receives the flag's copy.
   /// </summary>
   public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
                        string aP1_UserAutTypeName ,
                        string aP2_pUserExtId ,
                        out string aP3_UserGUID )
   {
                        execute(aP0_CacheRepository, aP1_UserAutTypeName, aP2_pUserExtId, out aP3_UserGUID, out aP4_Exist);
                        return AV11Exist ;
                }

                public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                        string aP1_UserAutTypeName ,
                        string aP2_pUserExtId ,
                        out string aP3_UserGUID ,
                        out bool aP4_Exist )
                {
                        this.AV9CacheRepository = aP0_CacheRepository;
                        this.AV16UserAutTypeName = aP1_UserAutTypeName;
                        this.AV17pUserExtId = aP2_pUserExtId;
                        this.AV13UserGUID = "" ;
                        this.AV11Exist = false ;
                        SubmitImpl();
                        aP3_UserGUID=this.AV13UserGUID;
                        aP4_Exist=this.AV11Exist;
        }

		protected override void ExecutePrivate( )
		{
			// Reset here so results from an earlier call on the same instance do not carry over.
			AV11Exist = false;
			AV13UserGUID = "";
			// RTrim before the empty check makes an id of only spaces count as blank, e.g. "   "
			// gives Exist false without running the query.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV17pUserExtId)) )
			{
				// The id is trimmed at both ends before binding, so " abc " is looked up as "abc".
				AV15UserExtId = StringUtil.Trim( AV17pUserExtId);
				/* Using cursor P009Z2 */
				pr_default.execute(0, new Object[] {AV9CacheRepository.gxTpr_Namespace, AV16UserAutTypeName, AV15UserExtId});
				// Status 101 ends the loop when no row is available; the body breaks after the
				// first row, which matches the query's one-row limit.
				while ( (pr_default.getStatus(0) != 101) )
				{
					A39UserIsDlt = P009Z2_A39UserIsDlt[0];
					A42UserExtId = P009Z2_A42UserExtId[0];
					n42UserExtId = P009Z2_n42UserExtId[0];
					A358UserAutTypeName = P009Z2_A358UserAutTypeName[0];
					A437UserNameSpace = P009Z2_A437UserNameSpace[0];
					A286UserGUID = P009Z2_A286UserGUID[0];
					// Only the GUID and the flag leave the procedure; the other copied columns
					// stay in fields and are not used further here.
					AV13UserGUID = A286UserGUID;
					AV11Exist = true;
					if (true) break;
				}
				// The cursor is closed whether or not a row was found, before cleanup runs.
				pr_default.close(0);
			}
			cleanup();
		}

		/// <summary>
		/// Closes the cursors, closes connections only when this instance created its own context,
		/// then calls ExitApp.
		/// </summary>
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
			AV13UserGUID = "";
			AV15UserExtId = "";
			P009Z2_A39UserIsDlt = new bool[] {false} ;
			P009Z2_A42UserExtId = new string[] {""} ;
			P009Z2_n42UserExtId = new bool[] {false} ;
			P009Z2_A358UserAutTypeName = new string[] {""} ;
			P009Z2_A437UserNameSpace = new string[] {""} ;
			P009Z2_A286UserGUID = new string[] {""} ;
			A42UserExtId = "";
			A358UserAutTypeName = "";
			A437UserNameSpace = "";
			A286UserGUID = "";
			// Cursor 0 is bound to the six buffers in the same order in which getResults fills
			// buf[0] to buf[5]; changing either order sends columns to the wrong fields.
			pr_default = new DataStoreProvider(context, new gamexistuserexternalid__default(),
				new Object[][] {
					new Object[] {
					P009Z2_A39UserIsDlt, P009Z2_A42UserExtId, P009Z2_n42UserExtId, P009Z2_A358UserAutTypeName, P009Z2_A437UserNameSpace, P009Z2_A286UserGUID
					}
				}
			);
		}

		private string AV16UserAutTypeName ;
		private string AV13UserGUID ;
		private string A358UserAutTypeName ;
		private string A437UserNameSpace ;
		private string A286UserGUID ;
		private bool AV11Exist ;
		private bool A39UserIsDlt ;
		private bool n42UserExtId ;
		private string AV17pUserExtId ;
		private string AV15UserExtId ;
		private string A42UserExtId ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private SdtCacheRepository AV9CacheRepository ;
		private IDataStoreProvider pr_default ;
		private bool[] P009Z2_A39UserIsDlt ;
		private string[] P009Z2_A42UserExtId ;
		private bool[] P009Z2_n42UserExtId ;
		private string[] P009Z2_A358UserAutTypeName ;
		private string[] P009Z2_A437UserNameSpace ;
		private string[] P009Z2_A286UserGUID ;
		private string aP3_UserGUID ;
		private bool aP4_Exist ;
	}

	/// <summary>
	/// Supplies the SQL cursor definition and the result-column mapping for the DataStoreProvider
	/// built in initialize.
	/// </summary>
	public class gamexistuserexternalid__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				 new ForEachCursor(def[0])
			 };
		}

		/// <summary>
		/// Static, so the definitions are built once and shared by all instances; cursorDefinitions
		/// fills it only while it is null.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 Object[] prmP009Z2;
				 prmP009Z2 = new Object[] {
				new ParDef("AV9CacheRepository__Namespace",GXType.Char,60,0){ChkEmpty=true} ,
				new ParDef("AV16UserAutTypeName",GXType.NChar,60,0){ChkEmpty=true} ,
				new ParDef("AV15UserExtId",GXType.NVarChar,100,60){ChkEmpty=true}
				};
				// The nested SELECT with rownum <= 1 returns at most one row with UserIsDlt = 0
				// that matches all three keys.
				def= new CursorDef[] {
				    new CursorDef("P009Z2", "SELECT * FROM (SELECT UserIsDlt, UserExtId, UserAutTypeName, UserNameSpace, UserGUID FROM \"User\" WHERE (UserNameSpace = :AV9CacheRepository__Namespace and UserAutTypeName = :AV16UserAutTypeName and UserExtId = :AV15UserExtId) AND (UserIsDlt = 0) ORDER BY UserNameSpace, UserAutTypeName, UserExtId, UserIsDlt) WHERE rownum <= 1 ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP009Z2,1, GxCacheFrequency.OFF ,false,true)
				};
			 }
		}

		public void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
                {
                        switch ( cursor )
			{
					// Column 2 is read twice, once for its value and once for its null flag, which
					// goes to the n42UserExtId buffer; the type name, namespace and GUID are read
					// at fixed lengths of 60, 60 and 40.
					case 0 :
						((bool[]) buf[0])[0] = rslt.getBool(1);
						((string[]) buf[1])[0] = rslt.getVarchar(2);
						((bool[]) buf[2])[0] = rslt.wasNull(2);
						((string[]) buf[3])[0] = rslt.getString(3, 60);
						((string[]) buf[4])[0] = rslt.getString(4, 60);
						((string[]) buf[5])[0] = rslt.getString(5, 40);
						break;
			}
       }

       /// <summary>
       /// Sends this helper's cursors to the GAM data store.
       /// </summary>
       public override string getDataStoreName( )
       {
               return "GAM";
       }
	}

}
