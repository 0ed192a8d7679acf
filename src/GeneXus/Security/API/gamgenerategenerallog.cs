/*
 * Writes a formatted error trace line and a stack trace to the context's status output, but only
 * when the GAM general settings have tracing enabled. execute stores the program name and message
 * and initializes the settings object. ExecutePrivate then reads the settings through another
 * procedure that shares this context and decides whether to log.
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
	public class gamgenerategenerallog : GXProcedure
	{
		public gamgenerategenerallog( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public gamgenerategenerallog( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( string aP0_pPgmname ,
                        string aP1_Message )
                {
                        this.AV11pPgmname = aP0_pPgmname;
                        this.AV9Message = aP1_Message;
                        initialize();
                        ExecutePrivate();
   }

                public void executeSubmit( string aP0_pPgmname ,
                        string aP1_Message )
                {
                        this.AV11pPgmname = aP0_pPgmname;
                        this.AV9Message = aP1_Message;
                        SubmitImpl();
        }

		protected override void ExecutePrivate( )
		{
			new gamgetgamgeneralsetting(context ).execute( out  AV8GAMGeneralSettingSDT) ;
			// Any positive EnableTracing value turns logging on; zero or a negative value logs
			// nothing and only runs cleanup.
			if ( AV8GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 )
			{
				// Example: pgmname "Login" with message " bad token " gives "GAMTrace-Error when
				// Login bad token"; the trailing empty arguments fill placeholders the pattern
				// does not use.
				AV10Text = StringUtil.Format( "GAMTrace-Error when %1 %2", AV11pPgmname, StringUtil.Trim( AV9Message), "", "", "", "", "", "", "");
				context.StatusMessage( AV10Text);
				// The stack trace is written after the message, so the message line comes first in
				// the output.
				new gamgetstacktrace(context ).execute( ) ;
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
			AV8GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context);
			AV10Text = "";
		}

		private string AV11pPgmname ;
		private string AV9Message ;
		private string AV10Text ;
		private SdtGAMGeneralSettingSDT AV8GAMGeneralSettingSDT ;
	}

}
