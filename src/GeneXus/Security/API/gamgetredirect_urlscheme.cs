/*
 * Returns the URL scheme used for redirects. For a web application it reads the redirect_urlscheme
 * request header, and a blank result in any case falls back to gxgam.
 */
using GeneXus.Application;
using GeneXus.Data.Factory;
using GeneXus.Data.NTier;
using GeneXus.Http.Server;
using GeneXus.Memory;
using GeneXus.Program;
using GeneXus.Metadata;
using GeneXus.Services;
using GeneXus.Configuration;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Security.API
{
   public class gamgetredirect_urlscheme : GXProcedure
   {
      public gamgetredirect_urlscheme( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamgetredirect_urlscheme( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( out string aP0_redirect_urlscheme )
      {
         this.AV9redirect_urlscheme = "" ;
         // initialize resets the result to empty and creates the request wrapper that
         // ExecutePrivate reads the header from.
         initialize();
         ExecutePrivate();
         aP0_redirect_urlscheme=this.AV9redirect_urlscheme;
      }

      public string executeUdp( )
      {
         this.execute(out aP0_redirect_urlscheme);
         return AV9redirect_urlscheme ;
      }

      public void executeSubmit( out string aP0_redirect_urlscheme )
      {
         this.AV9redirect_urlscheme = "" ;
         SubmitImpl();
         aP0_redirect_urlscheme=this.AV9redirect_urlscheme;
      }

      protected override void ExecutePrivate( )
      {
         // When this is not a web application the header is never read, and the empty value from
         // initialize leads to the default below.
         if ( new gamiswebapplication(context).executeUdp( ) )
         {
            AV9redirect_urlscheme = AV8HttpRequest.GetHeader( context.GetMessage( "redirect_urlscheme", ""));
         }
         // RTrim makes a header of only spaces count as blank, so a value of "  " yields gxgam.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV9redirect_urlscheme)) )
         {
            AV9redirect_urlscheme = "gxgam";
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
         AV9redirect_urlscheme = "";
         AV8HttpRequest = new GxHttpRequest( context);
      }

      private string AV9redirect_urlscheme ;
      private GxHttpRequest AV8HttpRequest ;
      private string aP0_redirect_urlscheme ;
   }

}
