/*
 * Turns an external language code into a language value by lowercasing its first 15 characters. It
 * runs either with its own context or inside a caller's context.
 */
using GeneXus.Utils;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Security.API
{
	public class gamconvertexternallanguage : GXProcedure
	{
		public gamconvertexternallanguage( )
		{
			context = new GxContext();
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}
		public gamconvertexternallanguage( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}
		public void execute( string aP0_LanguageExt ,
		                     out string aP1_Language )
		{
			this.AV9LanguageExt = aP0_LanguageExt;
			this.AV8Language = "" ;
			initialize();
			ExecutePrivate();
			aP1_Language=this.AV8Language;
		}

		public string executeUdp( string aP0_LanguageExt )
		{
			execute(aP0_LanguageExt, out aP1_Language);
			return AV8Language ;
		}

		public void executeSubmit( string aP0_LanguageExt ,
		                           out string aP1_Language )
		{
			this.AV9LanguageExt = aP0_LanguageExt;
			this.AV8Language = "" ;
			SubmitImpl();
			aP1_Language=this.AV8Language;
		}

		protected override void ExecutePrivate( )
		{
			// Substring is 1-based here. A 16-character input such as "SpanishArgentina" becomes
			// "spanishargentin".
			AV8Language = StringUtil.Lower( StringUtil.Substring( AV9LanguageExt, 1, 15)) ;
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
			AV8Language = "" ;
		}

		private string AV9LanguageExt ;
		private string AV8Language ;
		private string aP1_Language ;
	}

}
