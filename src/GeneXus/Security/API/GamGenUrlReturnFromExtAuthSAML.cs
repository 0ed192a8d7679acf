/*
 * Builds the return URL used after external SAML authentication by trimming the given base URL,
 * dropping one trailing slash and appending the SAML callback path. The single string is passed in
 * and handed back by reference, so the caller's variable is rewritten in place.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// Procedure whose only state is the URL being rewritten.
   /// </summary>
   public class gamgenurlreturnfromextauthsaml : GXProcedure
   {
      /// <summary>
      /// Standalone entry: creates and owns its own context and data stores, so cleanup closes
      /// connections.
      /// </summary>
      public gamgenurlreturnfromextauthsaml( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Nested entry: reuses the caller's context and leaves its connections open.
      /// </summary>
      public gamgenurlreturnfromextauthsaml( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( ref String aP0_RedirURL )
      {
         this.AV9RedirURL = aP0_RedirURL;
         initialize();
         ExecutePrivate();
         aP0_RedirURL=this.AV9RedirURL;
      }

      public String executeUdp( )
      {
         execute(ref aP0_RedirURL);
         return AV9RedirURL ;
      }

      public void executeSubmit( ref String aP0_RedirURL )
      {
         this.AV9RedirURL = aP0_RedirURL;
         SubmitImpl();
         aP0_RedirURL=this.AV9RedirURL;
      }

      protected override void ExecutePrivate( )
      {
         // Spaces are trimmed first so a trailing blank cannot hide a final slash.
         AV9RedirURL = StringUtil.Trim( AV9RedirURL);
         if ( StringUtil.StrCmp(StringUtil.Substring( AV9RedirURL, StringUtil.Len( AV9RedirURL), 1), "/") == 0 )
         {
            // Only one slash is dropped: "x//" becomes "x/" and ends as "x//saml/gam/callback".
            AV9RedirURL = StringUtil.Substring( AV9RedirURL, 1, StringUtil.Len( AV9RedirURL)-1);
         }
         AV9RedirURL = AV9RedirURL + "/saml/gam/callback";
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

      private String AV9RedirURL ;
      private String aP0_RedirURL ;
   }

}
