/*
 * Maps the request's User-Agent header to a small browser code. initialize creates the request
 * wrapper, and execute resets the result to 0. ExecutePrivate lowercases the header and tests
 * substrings in a fixed order, keeping the first match.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Server;
namespace GeneXus.Security.API {
   /// <summary>
   /// The browser of the request, as the Browser ids: 0 unknown (or no request), 1 Edge, 2 Chrome,
   /// 3 Firefox, 4 Safari, 5 Opera, 6 Internet Explorer, from the User-Agent header.
   /// </summary>
   public class gamreturncurrentbrowserid : GXProcedure
   {
      public gamreturncurrentbrowserid( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamreturncurrentbrowserid( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( out short aP0_BrowserId )
      {
         this.AV8BrowserId = 0;
         initialize();
         ExecutePrivate();
         aP0_BrowserId=this.AV8BrowserId;
      }

      protected override void ExecutePrivate( )
      {
         // Lowercasing makes every test below case-insensitive. StringSearch returns a 1-based
         // position, so any value above 0 means the text was found.
         AV9UserAgent = StringUtil.Lower( AV10HTTPRequest.GetHeader("User-Agent"));
         // The order matters because these tokens overlap. Edge agents also contain "chrome" and
         // "safari", and Opera's "opr/" agents contain "chrome", so both are tested before Chrome.
         // Chrome agents contain "safari", so Chrome is tested before Safari. "edg" also matches
         // agents that contain "edge".
         if ( StringUtil.StringSearch( AV9UserAgent, "edg", 1) > 0 )
         {
            AV8BrowserId = 1;
         }
         else if ( ( StringUtil.StringSearch( AV9UserAgent, "opr/", 1) > 0 ) || ( StringUtil.StringSearch( AV9UserAgent, "opera", 1) > 0 ) )
         {
            AV8BrowserId = 5;
         }
         else if ( StringUtil.StringSearch( AV9UserAgent, "chrome", 1) > 0 )
         {
            AV8BrowserId = 2;
         }
         else if ( StringUtil.StringSearch( AV9UserAgent, "firefox", 1) > 0 )
         {
            AV8BrowserId = 3;
         }
         else if ( StringUtil.StringSearch( AV9UserAgent, "safari", 1) > 0 )
         {
            AV8BrowserId = 4;
         }
         else if ( ( StringUtil.StringSearch( AV9UserAgent, "msie", 1) > 0 ) || ( StringUtil.StringSearch( AV9UserAgent, "trident", 1) > 0 ) )
         {
            AV8BrowserId = 6;
         }
         // When no branch matched, the result keeps the 0 that execute set.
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
         AV9UserAgent = "";
         AV10HTTPRequest = new GxHttpRequest( context);
      }

      private short AV8BrowserId ;
      private string AV9UserAgent ;
      private GxHttpRequest AV10HTTPRequest ;
   }

}
