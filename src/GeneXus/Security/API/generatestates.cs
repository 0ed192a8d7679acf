/*
 * Builds a state value from a token made by gamgeneratetoken. For Type 1 or 2 the value is a
 * six-letter marker ("SLOInt" or "SLOExt") followed by the token's first 44 characters. For any
 * other Type it is the token's first 50 characters.
 */
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using System;
using System.Text;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data.NTier.ADO;
using GeneXus.Data;
using GeneXus.Procedure;
namespace GeneXus.Security.API
{
	public class generatestates : GXProcedure
	{
		public generatestates( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public generatestates( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( short aP0_Type ,
								  out string aP1_GAMState )
		{
			this.AV8Type = aP0_Type;
			this.AV10GAMState = "" ;
			initialize();
			ExecutePrivate();
			aP1_GAMState=this.AV10GAMState;
		}

		public string executeUdp( short aP0_Type )
		{
			// Returns the state instead of writing it to an out parameter; the aP1_GAMState field
			// only receives the copy.
			execute(aP0_Type, out aP1_GAMState);
			return AV10GAMState ;
		}

		public void executeSubmit( short aP0_Type ,
										out string aP1_GAMState )
		{
			this.AV8Type = aP0_Type;
			this.AV10GAMState = "" ;
			SubmitImpl();
			aP1_GAMState=this.AV10GAMState;
		}

		protected override void ExecutePrivate( )
		{
			// The token call gets the freshly created cache repository and the minimum date that
			// initialize sets.
			new GeneXus.Security.API.gamgeneratetoken(context ).execute( AV11CacheRepository, 80, ref  AV12Now, out  AV9State) ;
			if ( AV8Type == 1 )
			{
				// Six marker characters plus 44 keep the result at the same 50-character length as
				// the unmarked branch.
				AV10GAMState = "SLOInt" + StringUtil.Substring( AV9State, 1, 44);
			}
			else if ( AV8Type == 2 )
			{
				AV10GAMState = "SLOExt" + StringUtil.Substring( AV9State, 1, 44);
			}
			else
			{
				AV10GAMState = StringUtil.Substring( AV9State, 1, 50);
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
			AV10GAMState = "";
			AV9State = "";
			AV11CacheRepository = new SdtCacheRepository(context);
			AV12Now = DateTime.MinValue;
		}

		private short AV8Type ;
		private string AV10GAMState ;
		private DateTime AV12Now ;
		private string AV9State ;
		private SdtCacheRepository AV11CacheRepository ;
		private string aP1_GAMState ;
	}

}
