/*
 * Decides whether a session belongs to a real signed-in user, with no database access. The flag is
 * true only when every test in one condition passes. The session is passed by `ref` but is
 * returned unchanged.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
namespace GeneXus.Security.API 
{
	public class sessionislogged : GXProcedure
	{
		public sessionislogged( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public sessionislogged( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 ref SdtSessionSDT aP1_Session ,
							 out bool aP2_isLogged )
		{
			this.AV10CacheRepository = aP0_CacheRepository;
			this.AV9Session = aP1_Session;
			this.AV8isLogged = false ;
			initialize();
			ExecutePrivate();
			aP1_Session=this.AV9Session;
			aP2_isLogged=this.AV8isLogged;
		}

		/// <summary>
		/// Returns the flag directly. Its out target is the `aP2_isLogged` field.
		/// </summary>
		public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
								ref SdtSessionSDT aP1_Session )
		{
			execute(aP0_CacheRepository, ref aP1_Session, out aP2_isLogged);
			return AV8isLogged ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   ref SdtSessionSDT aP1_Session ,
								   out bool aP2_isLogged )
		{
			this.AV10CacheRepository = aP0_CacheRepository;
			this.AV9Session = aP1_Session;
			this.AV8isLogged = false ;
			SubmitImpl();
			aP1_Session=this.AV9Session;
			aP2_isLogged=this.AV8isLogged;
		}

		protected override void ExecutePrivate( )
		{
			// All of these must hold: the repository has a non-blank GUID and a non-blank
			// anonymous-user GUID; the session user is not that anonymous user; the session token
			// is non-blank; the session is not marked anonymous; and the user GUID is non-blank
			// and not an auto-registered user. Any failure leaves the flag false.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV10CacheRepository.gxTpr_Guid)) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV10CacheRepository.gxTpr_Anonymoususerguid)) && ( StringUtil.StrCmp(AV10CacheRepository.gxTpr_Anonymoususerguid, AV9Session.gxTpr_User.gxTpr_Guid) != 0 ) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV9Session.gxTpr_Token)) && ! AV9Session.gxTpr_Isanonymous && ! String.IsNullOrEmpty(StringUtil.RTrim( AV9Session.gxTpr_User.gxTpr_Guid)) && ! AV9Session.gxTpr_User.gxTpr_Isautoregistereduser )
			{
				AV8isLogged = true;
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

		/// <summary>
		/// Nothing to reset: `execute` sets the only working fields itself.
		/// </summary>
		public override void initialize( )
		{
		}

		private bool AV8isLogged ;
		private SdtCacheRepository AV10CacheRepository ;
		private SdtSessionSDT AV9Session ;
		private SdtSessionSDT aP1_Session ;
		private bool aP2_isLogged ;
	}

}
