/*
 * Reports the absolute URL of the current ASP.NET request, either through an out parameter or as
 * executeUdp's return value. execute clears the result first, so a call made outside a request
 * yields an empty string.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// The URL of the current request (empty outside a web request).
   /// </summary>
   public class gamreturncurrenturl : GXProcedure
   {
      public gamreturncurrenturl( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamreturncurrenturl( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( out string aP0_URL )
      {
         this.AV8URL = "";
         initialize();
         ExecutePrivate();
         aP0_URL=this.AV8URL;
      }

      /// <summary>
      /// Function-style wrapper: runs execute and returns the same field value that the out
      /// parameter received.
      /// </summary>
      public string executeUdp(  )
      {
         string aP0_URL;
         execute(out aP0_URL);
         return AV8URL ;
      }

      protected override void ExecutePrivate( )
      {
         // HttpContext.Current is null when code runs outside request handling, and the URL then
         // stays empty.
         if ( System.Web.HttpContext.Current != null )
         {
            // AbsoluteUri includes the scheme, host, path and query string.
            AV8URL = System.Web.HttpContext.Current.Request.Url.AbsoluteUri;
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
      }

      private string AV8URL ;
   }

}
