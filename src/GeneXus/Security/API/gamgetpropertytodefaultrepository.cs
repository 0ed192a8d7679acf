/*
 * Reads the GAM general settings through gamgetgamgeneralsetting and returns the default
 * repository GUID with a flag that is true only when that GUID is not blank. execute returns both
 * values, and executeUdp returns the flag with the GUID as an out parameter.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	public class gamgetpropertytodefaultrepository : GXProcedure
	{
		public gamgetpropertytodefaultrepository( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Shares the caller's context; IsMain set to false leaves that context's connections open
		/// at cleanup.
		/// </summary>
		public gamgetpropertytodefaultrepository( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( out String aP0_RepositoryGUID ,
		                     out bool aP1_isOK )
		{
			this.AV8RepositoryGUID = "" ;
			this.AV9isOK = false ;
			initialize();
			ExecutePrivate();
			aP0_RepositoryGUID=this.AV8RepositoryGUID;
			aP1_isOK=this.AV9isOK;
		}

		/// <summary>
		/// Returns the flag; the flag's out copy goes to the private aP1_isOK field.
		/// </summary>
		public bool executeUdp( out String aP0_RepositoryGUID )
		{
			execute(out aP0_RepositoryGUID, out aP1_isOK);
			return AV9isOK ;
		}

		public void executeSubmit( out String aP0_RepositoryGUID ,
		                           out bool aP1_isOK )
		{
			this.AV8RepositoryGUID = "" ;
			this.AV9isOK = false ;
			SubmitImpl();
			aP0_RepositoryGUID=this.AV8RepositoryGUID;
			aP1_isOK=this.AV9isOK;
		}

		protected override void ExecutePrivate( )
		{
			// A blank or all-space default repository, for example "  ", leaves the GUID as "" and
			// the flag false.
			AV9isOK = false;
			new gamgetgamgeneralsetting(context ).execute( out  AV10GAMGeneralSettingSDT) ;
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV10GAMGeneralSettingSDT.gxTpr_Defaultrepository)) )
			{
				AV8RepositoryGUID = AV10GAMGeneralSettingSDT.gxTpr_Defaultrepository;
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV8RepositoryGUID)) )
				{
					AV9isOK = true;
				}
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
			AV8RepositoryGUID = "";
			AV10GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context);
		}


		private bool AV9isOK ;
		private String AV8RepositoryGUID ;
		private String aP0_RepositoryGUID ;
		private bool aP1_isOK ;
		private SdtGAMGeneralSettingSDT AV10GAMGeneralSettingSDT ;
	}

}
