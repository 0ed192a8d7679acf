/*
 * Works out a short logout-type code from 0 to 3 for a session in a repository. A first query
 * checks for a matching open session and sets the code to 2 if one is found. If a parent token is
 * given, a second query reads the parent session's authentication type name and rebuilds the
 * external token from it. The parent's type name, or else the caller's, selects an authentication
 * type. If that type has single logout enabled and an external token is present, 2 becomes 3 and 0
 * becomes 1. The result can be traced to the log.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using com.genexus;

namespace GeneXus.Security.API {
	public class gamevallogouttype : GXProcedure
	{
		/// <summary>
		/// Standalone use: builds its own context and sets IsMain, so cleanup also closes that
		/// context's connections.
		/// </summary>
		public gamevallogouttype( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
			IsMain = true ;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Nested use: reuses the caller's context and leaves its connections open on cleanup.
		/// </summary>
		public gamevallogouttype( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
		}

		/// <summary>
		/// The output starts at 0. initialize must run before ExecutePrivate, because it creates
		/// the cursor buffers and pr_default that the queries fill.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
		                     string aP1_SesAutTypeName ,
		                     string aP2_ServerToken ,
		                     string aP3_ParentToken ,
		                     string aP4_ExternalToken ,
		                     string aP5_UserGUID ,
		                     out short aP6_GAMLogoutType )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV13SesAutTypeName = aP1_SesAutTypeName;
			this.AV9ServerToken = aP2_ServerToken;
			this.AV10ParentToken = aP3_ParentToken;
			this.AV15ExternalToken = aP4_ExternalToken;
			this.AV11UserGUID = aP5_UserGUID;
			this.AV12GAMLogoutType = 0 ;
			initialize();
			ExecutePrivate();
			aP6_GAMLogoutType=this.AV12GAMLogoutType;
		}

		public short executeUdp( SdtCacheRepository aP0_CacheRepository ,
		                         string aP1_SesAutTypeName ,
		                         string aP2_ServerToken ,
		                         string aP3_ParentToken ,
		                         string aP4_ExternalToken ,
		                         string aP5_UserGUID )
		{
			execute(aP0_CacheRepository, aP1_SesAutTypeName, aP2_ServerToken, aP3_ParentToken, aP4_ExternalToken, aP5_UserGUID, out aP6_GAMLogoutType);
			return AV12GAMLogoutType ;
		}

		/// <summary>
		/// Unlike execute, this method does not call initialize itself before running.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
		                           string aP1_SesAutTypeName ,
		                           string aP2_ServerToken ,
		                           string aP3_ParentToken ,
		                           string aP4_ExternalToken ,
		                           string aP5_UserGUID ,
		                           out short aP6_GAMLogoutType )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV13SesAutTypeName = aP1_SesAutTypeName;
			this.AV9ServerToken = aP2_ServerToken;
			this.AV10ParentToken = aP3_ParentToken;
			this.AV15ExternalToken = aP4_ExternalToken;
			this.AV11UserGUID = aP5_UserGUID;
			this.AV12GAMLogoutType = 0 ;
			SubmitImpl();
			aP6_GAMLogoutType=this.AV12GAMLogoutType;
		}

		protected override void ExecutePrivate( )
		{
			AV12GAMLogoutType = 0;
			/* Using cursor P00VA2 */
			pr_default.execute(0, new Object[] {AV8CacheRepository.gxTpr_Id, AV9ServerToken, AV11UserGUID});
			// Status 101 means no row was found. The break lets the body run at most once, so it
			// acts as an existence test, and any match sets the code to 2.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A259SesType = P00VA2_A259SesType[0];
				A82SesSts = P00VA2_A82SesSts[0];
				A286UserGUID = P00VA2_A286UserGUID[0];
				n286UserGUID = P00VA2_n286UserGUID[0];
				A534SesExtToken = P00VA2_A534SesExtToken[0];
				A1RepId = P00VA2_A1RepId[0];
				A276SesToken = P00VA2_A276SesToken[0];
				AV12GAMLogoutType = 2;
				break;
			}
			pr_default.close(0);
			// The parent lookup runs only when the parent token is non-blank after a right trim.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV10ParentToken)) )
			{
				/* Using cursor P00VA3 */
				pr_default.execute(1, new Object[] {AV8CacheRepository.gxTpr_Id, AV10ParentToken});
				while ( (pr_default.getStatus(1) != 101) )
				{
					A276SesToken = P00VA3_A276SesToken[0];
					A1RepId = P00VA3_A1RepId[0];
					A1093SesAutTypeName = P00VA3_A1093SesAutTypeName[0];
					n1093SesAutTypeName = P00VA3_n1093SesAutTypeName[0];
					A1067SesExtToken2 = P00VA3_A1067SesExtToken2[0];
					n1067SesExtToken2 = P00VA3_n1067SesExtToken2[0];
					A1127SesExtToken3 = P00VA3_A1127SesExtToken3[0];
					n1127SesExtToken3 = P00VA3_n1127SesExtToken3[0];
					AV16ParentSesAutTypeName = A1093SesAutTypeName;
					// The composed value replaces the caller's external token whenever a parent
					// row is found, even if the caller supplied one.
					new gamexternaltokencompose(context ).execute(  A1067SesExtToken2,  A1127SesExtToken3, out  AV15ExternalToken) ;
					break;
				}
				pr_default.close(1);
			}
			// A non-blank parent type name takes precedence. With no parent row, or a blank name,
			// the caller's SesAutTypeName is used.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV16ParentSesAutTypeName)) )
			{
				new gamgetauthtypesignouturlgivenauthtypename(context ).execute(  AV8CacheRepository,  AV16ParentSesAutTypeName, out  AV14AuthType) ;
			}
			else
			{
				new gamgetauthtypesignouturlgivenauthtypename(context ).execute(  AV8CacheRepository,  AV13SesAutTypeName, out  AV14AuthType) ;
			}
			// Worked cases with SLO on and a non-blank token: 2 becomes 3 and 0 becomes 1. In
			// every other case the code stays 0 or 2.
			if ( AV14AuthType.gxTpr_Sloenable && ! String.IsNullOrEmpty(StringUtil.RTrim( AV15ExternalToken)) )
			{
				if ( AV12GAMLogoutType == 2 )
				{
					AV12GAMLogoutType = 3;
				}
				else
				{
					AV12GAMLogoutType = 1;
				}
			}
			// Logging runs only when repository tracing is above 0 and debug is enabled. It
			// records the inputs of the final decision and the code at level 5.
			if ( ( AV8CacheRepository.gxTpr_Enabletracing > 0 ) && new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled() )
			{
				AV17GAMDictionary = new SdtGAMDictionary(context);
				AV17GAMDictionary.set("SLOEnable", AV14AuthType.gxTpr_Sloenable);
				AV17GAMDictionary.set("ExternalToken", AV15ExternalToken);
				AV17GAMDictionary.set("AuthType", AV14AuthType.gxTpr_Name);
				AV17GAMDictionary.set("GAMLogoutType", AV12GAMLogoutType);
				new GeneXus.Core.genexus.common.SdtLog(context).write("End_Method", "$genexus.security.api."+AV20Pgmname, 5, AV17GAMDictionary.tojsonstring());
			}
			cleanup();
		}

		public override void cleanup( )
		{
			this.CloseCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		/// <summary>
		/// Each buffer is a one-element array that getResults overwrites per row. They are
		/// registered in the same order as the helper's buffer indexes, so reordering either side
		/// misassigns columns.
		/// </summary>
		public override void initialize( )
		{
			P00VA2_A259SesType = new short[1] ;
			P00VA2_A82SesSts = new string[] {""} ;
			P00VA2_A286UserGUID = new string[] {""} ;
			P00VA2_n286UserGUID = new bool[] {false} ;
			P00VA2_A534SesExtToken = new string[] {""} ;
			P00VA2_A1RepId = new int[1] ;
			P00VA2_A276SesToken = new string[] {""} ;
			A82SesSts = "";
			A286UserGUID = "";
			A534SesExtToken = "";
			A276SesToken = "";
			P00VA3_A276SesToken = new string[] {""} ;
			P00VA3_A1RepId = new int[1] ;
			P00VA3_A1093SesAutTypeName = new string[] {""} ;
			P00VA3_n1093SesAutTypeName = new bool[] {false} ;
			P00VA3_A1067SesExtToken2 = new string[] {""} ;
			P00VA3_n1067SesExtToken2 = new bool[] {false} ;
			P00VA3_A1127SesExtToken3 = new string[] {""} ;
			P00VA3_n1127SesExtToken3 = new bool[] {false} ;
			A1093SesAutTypeName = "";
			A1067SesExtToken2 = "";
			A1127SesExtToken3 = "";
			AV16ParentSesAutTypeName = "";
			AV14AuthType = new SdtAuthenticationTypeGenericSDT(context);
			AV17GAMDictionary = new SdtGAMDictionary(context);
			pr_default = new DataStoreProvider(context, new GeneXus.Security.API.gamevallogouttype__default(),
			   new Object[][] {
			       new Object[] {
			      P00VA2_A259SesType, P00VA2_A82SesSts, P00VA2_A286UserGUID, P00VA2_n286UserGUID, P00VA2_A534SesExtToken, P00VA2_A1RepId, P00VA2_A276SesToken
			      }
			      , new Object[] {
			      P00VA3_A276SesToken, P00VA3_A1RepId, P00VA3_A1093SesAutTypeName, P00VA3_n1093SesAutTypeName, P00VA3_A1067SesExtToken2, P00VA3_n1067SesExtToken2, P00VA3_A1127SesExtToken3, P00VA3_n1127SesExtToken3
			      }
			   }
			);
			// Forms part of the log category written at the end of ExecutePrivate.
			AV20Pgmname = "GAMEvalLogoutType";
		}

		/// <summary>
		/// Ends as 0, 1, 2 or 3, as decided in ExecutePrivate.
		/// </summary>
		private short AV12GAMLogoutType ;
		private short A259SesType ;
		private int A1RepId ;
		private string AV13SesAutTypeName ;
		private string AV9ServerToken ;
		private string AV11UserGUID ;
		private string A82SesSts ;
		private string A286UserGUID ;
		private string A534SesExtToken ;
		private string A276SesToken ;
		private string A1093SesAutTypeName ;
		private string AV16ParentSesAutTypeName ;
		private string AV20Pgmname ;
		/// <summary>
		/// The n-prefixed flags hold the null indicators reported by getResults for nullable
		/// columns.
		/// </summary>
		private bool n286UserGUID ;
		private bool n1093SesAutTypeName ;
		private bool n1067SesExtToken2 ;
		private bool n1127SesExtToken3 ;
		private string AV10ParentToken ;
		private string AV15ExternalToken ;
		private string A1127SesExtToken3 ;
		private string A1067SesExtToken2 ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private SdtCacheRepository AV8CacheRepository ;
		private IDataStoreProvider pr_default ;
		private short[] P00VA2_A259SesType ;
		private string[] P00VA2_A82SesSts ;
		private string[] P00VA2_A286UserGUID ;
		private bool[] P00VA2_n286UserGUID ;
		private string[] P00VA2_A534SesExtToken ;
		private int[] P00VA2_A1RepId ;
		private string[] P00VA2_A276SesToken ;
		private string[] P00VA3_A276SesToken ;
		private int[] P00VA3_A1RepId ;
		private string[] P00VA3_A1093SesAutTypeName ;
		private bool[] P00VA3_n1093SesAutTypeName ;
		private string[] P00VA3_A1067SesExtToken2 ;
		private bool[] P00VA3_n1067SesExtToken2 ;
		private string[] P00VA3_A1127SesExtToken3 ;
		private bool[] P00VA3_n1127SesExtToken3 ;
		private SdtAuthenticationTypeGenericSDT AV14AuthType ;
		private SdtGAMDictionary AV17GAMDictionary ;
		private short aP6_GAMLogoutType ;
	}

}
