/*
 * Reads every SysConnectionConfig row whose key matches the key returned by getconnectionkey. Each
 * row becomes an SdtConnection built from its trimmed columns plus the type, language and property
 * list parsed from its JSON column, is passed through gamrepconnectiondecrypt, and is returned to
 * the caller in a collection. execute resets the fields first. ExecutePrivate then loads the
 * tracing setting and the key, calls S111 to fill AV8Connections, and builds a JSON message of the
 * connections with their passwords blanked. S121 shows that message as a status message when
 * tracing is enabled. The nested __default helper defines the one parameterized cursor and copies
 * each row into the one-element P00CB2 buffers that S111 reads.
 */
using GeneXus.Application;
using GeneXus.Cryptography;
using System;


using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;


using GeneXus.Utils;
using GeneXus.Procedure;
using System.Collections.Generic;
namespace GeneXus.Security.API
{
	public class gamgetfileconnectiongam : GXProcedure
	{
		/// <summary>
		/// Standalone constructor that creates its own context and loads the data stores; IsMain
		/// true makes cleanup close that context's connections.
		/// </summary>
		public gamgetfileconnectiongam( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Nested-call constructor that reuses the caller's context; IsMain false leaves its
		/// connections open in cleanup.
		/// </summary>
		public gamgetfileconnectiongam(IGxContext context)
		{
			this.context = context;	
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
		}

		public void execute( out GXBaseCollection<SdtConnection> aP0_Connections )
		{
			// initialize assigns a fresh collection to AV8Connections again, so the out parameter
			// receives the one created there and filled by S111.
			this.AV8Connections = new GXBaseCollection<SdtConnection>( context, "Connection", "") ;
			initialize();
			ExecutePrivate();
			aP0_Connections=this.AV8Connections;
		}

		/// <summary>
		/// Returns the same collection that execute writes to its out parameter; the
		/// aP0_Connections field serves only as the out target.
		/// </summary>
		public GXBaseCollection<SdtConnection> executeUdp( )
		{
			execute(out aP0_Connections);
			return AV8Connections ;
		}

		/// <summary>
		/// Goes through SubmitImpl instead of calling initialize and ExecutePrivate directly; the
		/// out value is read as soon as SubmitImpl returns.
		/// </summary>
		public void executeSubmit( out GXBaseCollection<SdtConnection> aP0_Connections )
		{
			this.AV8Connections = new GXBaseCollection<SdtConnection>( context, "Connection", "") ;
			SubmitImpl();
			aP0_Connections=this.AV8Connections;
		}

		protected override void ExecutePrivate( )
		{
			// Both values must be loaded before the subroutines run: S111 binds AV30SysConnCfgKey
			// as the cursor parameter, and S121 reads Enabletracing.
			new getgeneralsettingenabletracing(context ).execute( ref  AV19GAMGeneralSettingSDT) ;
			new getconnectionkey(context ).execute( out  AV30SysConnCfgKey) ;
			S111 ();
			if ( returnInSub )
			{
				cleanup();
				return;
			}
			// Passwords are set aside and blanked so that the JSON in AV20Message contains no
			// password text, then written back by position. The second loop relies on enumerating
			// in the same order as the first; for example, three connections are restored from
			// indices 0, 1 and 2.
			List<string> savedPasswords = new List<string>();
			foreach ( SdtConnection connection in AV8Connections )
			{
				savedPasswords.Add(connection.gxTpr_Userpassword);
				connection.gxTpr_Userpassword = "";
			}
			AV20Message = "&Connections: " + AV8Connections.ToJSonString(false);
			int passwordIndex = 0;
			foreach ( SdtConnection connection in AV8Connections )
			{
				connection.gxTpr_Userpassword = savedPasswords[passwordIndex++];
			}
			S121 ();
			if ( returnInSub )
			{
				cleanup();
				return;
			}
			cleanup();
		}

		/// <summary>
		/// Runs cursor 0 with the key and builds one SdtConnection for each returned row from the
		/// buffers that the helper filled.
		/// </summary>
		protected void S111( )
		{
			returnInSub = false;
			/* Using cursor P00CB2 */
			pr_default.execute(0, new Object[] {AV30SysConnCfgKey});
			// The loop stops once getStatus reports 101; readNext overwrites the buffers at index
			// 0 with the next row on each pass.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A1142SysConnCfgJson = P00CB2_A1142SysConnCfgJson[0];
				n1142SysConnCfgJson = P00CB2_n1142SysConnCfgJson[0];
				A1144SysConnCfgKey = P00CB2_A1144SysConnCfgKey[0];
				A1145SysConnCfgRep = P00CB2_A1145SysConnCfgRep[0];
				A1146SysConnCfgName = P00CB2_A1146SysConnCfgName[0];
				A1148SysConnCfgUser = P00CB2_A1148SysConnCfgUser[0];
				n1148SysConnCfgUser = P00CB2_n1148SysConnCfgUser[0];
				A1147SysConnCfgPwd = P00CB2_A1147SysConnCfgPwd[0];
				AV14Connection.gxTpr_Key = StringUtil.Trim( A1144SysConnCfgKey);
				AV14Connection.gxTpr_Repository = StringUtil.Trim( A1145SysConnCfgRep);
				AV14Connection.gxTpr_Name = StringUtil.Trim( A1146SysConnCfgName);
				AV14Connection.gxTpr_Username = StringUtil.Trim( A1148SysConnCfgUser);
				AV14Connection.gxTpr_Userpassword = StringUtil.Trim( A1147SysConnCfgPwd);
				// The JSON column supplies the type, the language and the property list, and it is
				// loaded into the reused AV28 structure each time.
				AV28SysConnCfgJsonStructure.FromJSonString(StringUtil.Trim( A1142SysConnCfgJson), null);
				AV14Connection.gxTpr_Type = AV28SysConnCfgJsonStructure.gxTpr_Type;
				AV14Connection.gxTpr_Language = StringUtil.Trim( AV28SysConnCfgJsonStructure.gxTpr_Language);
				// AV33GXV1 counts from 1 to Count as the index for Item; with two properties,
				// items 1 and 2 are added and the loop stops at 3.
				AV33GXV1 = 1;
				while ( AV33GXV1 <= AV28SysConnCfgJsonStructure.gxTpr_Properties.Count )
				{
					AV29SysConnCfgJsonStructureProperty = AV28SysConnCfgJsonStructure.gxTpr_Properties.Item(AV33GXV1);
					AV27ConnectionProperty.gxTpr_Id = AV29SysConnCfgJsonStructureProperty.gxTpr_Id;
					AV27ConnectionProperty.gxTpr_Value = AV29SysConnCfgJsonStructureProperty.gxTpr_Value;
					AV14Connection.gxTpr_Properties.Add(AV27ConnectionProperty, 0);
					// A new property object is created after each Add so that the next pass does
					// not write into the one just stored.
					AV27ConnectionProperty = new SdtConnection_Property(context);
					AV33GXV1 = AV33GXV1+1;
				}
				// Decryption is applied to the fully built connection before it enters the
				// collection.
				new gamrepconnectiondecrypt(context ).execute( ref  AV14Connection) ;
				AV8Connections.Add(AV14Connection, 0);
				// A fresh connection object is created for the next row, for the same reason as
				// the property object.
				AV14Connection = new SdtConnection(context);
				pr_default.readNext(0);
			}
			pr_default.close(0);
		}

		protected void S121( )
		{
			returnInSub = false;
			// The message is emitted only when Enabletracing is above zero; %1 receives the
			// trimmed key and %2 the password-free JSON.
			if ( AV19GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 )
			{
				AV31Text = StringUtil.Format( "GAMTrace-GAMGetFileConnectionGAM-Read connections from key:%1 (%2).", StringUtil.Trim( AV30SysConnCfgKey), StringUtil.Trim( AV20Message), "", "", "", "", "", "", "");
				context.StatusMessage( AV31Text);
			}
		}

		/// <summary>
		/// Closes cursors, closes connections only when this instance owns the context, then calls
		/// ExitApp.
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

		/// <summary>
		/// Resets every variable before each run and wires pr_default to the helper.
		/// </summary>
		public override void initialize( )
		{
			AV8Connections = new GXBaseCollection<SdtConnection>( context, "Connection", "");
			AV19GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context);
			AV30SysConnCfgKey = "";
			AV20Message = "";
			P00CB2_A1142SysConnCfgJson = new string[] {""} ;
			P00CB2_n1142SysConnCfgJson = new bool[] {false} ;
			P00CB2_A1144SysConnCfgKey = new string[] {""} ;
			P00CB2_A1145SysConnCfgRep = new string[] {""} ;
			P00CB2_A1146SysConnCfgName = new string[] {""} ;
			P00CB2_A1148SysConnCfgUser = new string[] {""} ;
			P00CB2_n1148SysConnCfgUser = new bool[] {false} ;
			P00CB2_A1147SysConnCfgPwd = new string[] {""} ;
			A1142SysConnCfgJson = "";
			A1144SysConnCfgKey = "";
			A1145SysConnCfgRep = "";
			A1146SysConnCfgName = "";
			A1148SysConnCfgUser = "";
			A1147SysConnCfgPwd = "";
			AV14Connection = new SdtConnection(context);
			AV28SysConnCfgJsonStructure = new SdtSysConnCfgJsonStructureSDT(context);
			AV29SysConnCfgJsonStructureProperty = new SdtSysConnCfgJsonStructureSDT_Property(context);
			AV27ConnectionProperty = new SdtConnection_Property(context);
			AV31Text = "";
			// The buffer array order here must match the buf indices in getResults; reordering one
			// side misassigns columns.
			pr_default = new DataStoreProvider(context, new gamgetfileconnectiongam__default(),
				new Object[][] {
					new Object[] {
					P00CB2_A1142SysConnCfgJson, P00CB2_n1142SysConnCfgJson, P00CB2_A1144SysConnCfgKey, P00CB2_A1145SysConnCfgRep, P00CB2_A1146SysConnCfgName, P00CB2_A1148SysConnCfgUser, P00CB2_n1148SysConnCfgUser, P00CB2_A1147SysConnCfgPwd
					}
				}
			);
		}

		private int AV33GXV1 ;
		private string AV30SysConnCfgKey ;
		private string AV20Message ;
		private string A1144SysConnCfgKey ;
		private string A1145SysConnCfgRep ;
		private string A1147SysConnCfgPwd ;
		private bool returnInSub ;
		private bool n1142SysConnCfgJson ;
		private bool n1148SysConnCfgUser ;
		private string A1142SysConnCfgJson ;
		private string A1146SysConnCfgName ;
		private string A1148SysConnCfgUser ;
		private string AV31Text ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private GXBaseCollection<SdtConnection> AV8Connections ;
		private SdtGAMGeneralSettingSDT AV19GAMGeneralSettingSDT ;
		private GeneXus.Data.NTier.IDataStoreProvider pr_default ;
		private string[] P00CB2_A1142SysConnCfgJson ;
		private bool[] P00CB2_n1142SysConnCfgJson ;
		private string[] P00CB2_A1144SysConnCfgKey ;
		private string[] P00CB2_A1145SysConnCfgRep ;
		private string[] P00CB2_A1146SysConnCfgName ;
		private string[] P00CB2_A1148SysConnCfgUser ;
		private bool[] P00CB2_n1148SysConnCfgUser ;
		private string[] P00CB2_A1147SysConnCfgPwd ;
		private SdtConnection AV14Connection ;
		private SdtSysConnCfgJsonStructureSDT AV28SysConnCfgJsonStructure ;
		private SdtSysConnCfgJsonStructureSDT_Property AV29SysConnCfgJsonStructureProperty ;
		private SdtConnection_Property AV27ConnectionProperty ;
		private GXBaseCollection<SdtConnection> aP0_Connections ;
	}

	/// <summary>
	/// Supplies the SQL definition and the row-reading code for the single cursor that S111 uses.
	/// </summary>
	public class gamgetfileconnectiongam__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				 new ForEachCursor(def[0])
			};
		}

		/// <summary>
		/// Being static, the definition is built on the first getCursors call and then shared by
		/// every instance.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP00CB2;
				prmP00CB2 = new Object[] {
				new ParDef("AV30SysConnCfgKey",GXType.NChar,40,0){ChkEmpty=true}
				};
				// Selects the rows for one key, ordered by that key; the key is passed as a
				// 40-character NChar parameter.
				def= new CursorDef[] {
					 new CursorDef("P00CB2", "SELECT SysConnCfgJson, SysConnCfgKey, SysConnCfgRep, SysConnCfgName, SysConnCfgUser, SysConnCfgPwd FROM SysConnectionConfig WHERE SysConnCfgKey = :AV30SysConnCfgKey ORDER BY SysConnCfgKey ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00CB2,100, GxCacheFrequency.OFF ,true,false )
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			switch ( cursor )
			{
				// Column 1 is the JSON with its null flag, columns 2 and 3 are fixed 40-character
				// strings, columns 4 and 5 are varchar with a null flag for 5, and column 6 is a
				// fixed 254-character string.
				case 0 :
					((string[]) buf[0])[0] = rslt.getLongVarchar(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((string[]) buf[2])[0] = rslt.getString(2, 40);
					((string[]) buf[3])[0] = rslt.getString(3, 40);
					((string[]) buf[4])[0] = rslt.getVarchar(4);
					((string[]) buf[5])[0] = rslt.getVarchar(5);
					((bool[]) buf[6])[0] = rslt.wasNull(5);
					((string[]) buf[7])[0] = rslt.getString(6, 254);
					return;
			}
		}

		/// <summary>
		/// Ties this helper's cursor to the data store named GAM.
		/// </summary>
		public override string getDataStoreName()
		{
			return "GAM";
		}

	}

}
