/*
 * Saves a collection of system connection configurations one item at a time through
 * savesysconnectionconfig, and reports whether this succeeded along with the errors.
 * ExecutePrivate stops at the first item whose save reports failure.
 */
using GeneXus;
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	public class savesysconnectionconfigs : GXProcedure
	{
		public savesysconnectionconfigs( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public savesysconnectionconfigs(IGxContext context)
		{
			this.context = context;	
			IsMain = false;
		}

		public void execute( GXBaseCollection<SdtSysConnectionConfigSDT> aP0_SysConnectionConfigSDTColl ,
                             out bool aP1_isOK ,
                             out GXBaseCollection<SdtErrorSDT> aP2_Errors )
		{
			// The collection is used as passed, without a null check, so a null collection would
			// fail when the loop reads Count.
			this.AV11SysConnectionConfigSDTColl = aP0_SysConnectionConfigSDTColl;
			this.AV9isOK = false ;
			this.AV8Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			initialize();
			ExecutePrivate();
			aP1_isOK=this.AV9isOK;
			aP2_Errors=this.AV8Errors;
		}

		public GXBaseCollection<SdtErrorSDT> executeUdp( GXBaseCollection<SdtSysConnectionConfigSDT> aP0_SysConnectionConfigSDTColl ,
                                                         out bool aP1_isOK )
		{
			execute(aP0_SysConnectionConfigSDTColl, out aP1_isOK, out aP2_Errors);
			return AV8Errors ;
		}

		public void executeSubmit( GXBaseCollection<SdtSysConnectionConfigSDT> aP0_SysConnectionConfigSDTColl ,
                                   out bool aP1_isOK ,
                                   out GXBaseCollection<SdtErrorSDT> aP2_Errors )
		{
			this.AV11SysConnectionConfigSDTColl = aP0_SysConnectionConfigSDTColl;
			this.AV9isOK = false ;
			this.AV8Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			SubmitImpl();
			aP1_isOK=this.AV9isOK;
			aP2_Errors=this.AV8Errors;
		}

		protected override void ExecutePrivate( )
		{
			// With an empty collection the loop never runs, so isOK stays false and the error list
			// stays empty.
			AV9isOK = false;
			// Items are numbered from 1: for three items AV13GXV1 takes the values 1, 2 and 3 and
			// the loop ends at 4.
			AV13GXV1 = 1;
			while ( AV13GXV1 <= AV11SysConnectionConfigSDTColl.Count )
			{
				AV10SysConnectionConfigSDT = AV11SysConnectionConfigSDTColl.Item(AV13GXV1);
				// Each call overwrites isOK and replaces the error list, so after the loop both
				// hold the result of the last item attempted.
				new savesysconnectionconfig(context ).execute(  AV10SysConnectionConfigSDT, out  AV9isOK, out  AV8Errors) ;
				if ( ! AV9isOK )
				{
					// Items after a failed one are not attempted; for example, a failure at item 2
					// of 5 leaves items 3 to 5 unsaved.
					break;
				}
				AV13GXV1 = AV13GXV1+1;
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
			// Replaces the error list that execute created, and sets up an empty item that the
			// loop overwrites.
			AV8Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV10SysConnectionConfigSDT = new SdtSysConnectionConfigSDT(context);
		}

		private int AV13GXV1 ;
		private bool AV9isOK ;
		private GXBaseCollection<SdtSysConnectionConfigSDT> AV11SysConnectionConfigSDTColl ;
		private GXBaseCollection<SdtErrorSDT> AV8Errors ;
		private SdtSysConnectionConfigSDT AV10SysConnectionConfigSDT ;
		private bool aP1_isOK ;
		private GXBaseCollection<SdtErrorSDT> aP2_Errors ;
	}

}
