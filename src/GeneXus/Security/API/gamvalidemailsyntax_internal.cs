/*
 * Normalises an e-mail address and checks its syntax. The normalised address goes back through the
 * ref parameter, and any problem comes back as a collection of error entries. The address is
 * trimmed and lowercased before the check, and a blank address produces no error. A non-blank
 * address that gamisemailregexp rejects yields exactly one error, with code 62 and the message the
 * GAM error-message domain gives for that code.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Mail;
using GeneXus.XML;
using GeneXus.Encryption;
using GeneXus.Http.Client;
using GeneXus.Data.NTier;
using System.Web;
using System.Web.SessionState;
namespace GeneXus.Security.API
{
	public class gamvalidemailsyntax_internal : GXProcedure
	{
		public gamvalidemailsyntax_internal( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public gamvalidemailsyntax_internal( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( ref string aP0_Email ,
                           out GXBaseCollection<SdtErrorSDT> aP1_Errors )
		{
			this.AV8Email = aP0_Email;
			this.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			initialize();
			ExecutePrivate();
			aP0_Email=this.AV8Email;
			aP1_Errors=this.AV10Errors;
		}

		public GXBaseCollection<SdtErrorSDT> executeUdp( ref string aP0_Email )
		{
			// Returns the error list; the normalised address still flows back through the ref
			// parameter.
			execute(ref aP0_Email, out aP1_Errors);
			return AV10Errors ;
		}

		public void executeSubmit( ref string aP0_Email ,
                                   out GXBaseCollection<SdtErrorSDT> aP1_Errors )
		{
			this.AV8Email = aP0_Email;
			this.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			SubmitImpl();
			aP0_Email=this.AV8Email;
			aP1_Errors=this.AV10Errors;
		}

		protected override void ExecutePrivate( )
		{
			AV8Email = StringUtil.Trim( StringUtil.Lower( AV8Email));
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8Email)) )
			{
			}
			else
			{
				if ( new gamisemailregexp(context).executeUdp( AV8Email) )
				{
				}
				else
				{
					AV9Error = new SdtErrorSDT(context);
					AV9Error.gxTpr_Code = 62;
					// The message is looked up from the code rather than written here, so the text
					// always matches the shared error domain.
					AV9Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code);
					AV10Errors.Add(AV9Error, 0);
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
			// An empty collection on return means the address passed or was blank.
			AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV9Error = new SdtErrorSDT(context);
		}

		private string AV8Email ;
		private GXBaseCollection<SdtErrorSDT> AV10Errors ;
		private SdtErrorSDT AV9Error ;
		private string aP0_Email ;
		private GXBaseCollection<SdtErrorSDT> aP1_Errors ;
	}

}
