/*
 * Rebuilds a session's external token from its two stored parts by plain concatenation.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// The external token from the two columns that store it: the first 1024 characters
   /// (SesExtToken2) followed by the rest (SesExtToken3). The inverse of gamexternaltokendecompose.
   /// </summary>
   public class gamexternaltokencompose : GXProcedure
   {
      /// <summary>
      /// Standalone use builds its own context; the IGxContext constructor shares a caller's and
      /// leaves its connections open.
      /// </summary>
      public gamexternaltokencompose( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamexternaltokencompose( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_SesExtToken2 ,
                           string aP1_SesExtToken3 ,
                           out string aP2_ExternalToken )
      {
         this.AV8SesExtToken2 = aP0_SesExtToken2;
         this.AV9SesExtToken3 = aP1_SesExtToken3;
         this.AV10ExternalToken = "";
         initialize();
         ExecutePrivate();
         aP2_ExternalToken=this.AV10ExternalToken;
      }

      protected override void ExecutePrivate( )
      {
         // Joined as given, with no trimming, so padding in either part stays in the token. A
         // 1024-character first part and a 476-character second part give back the 1500-character
         // token that decompose split, and an empty second part returns the first unchanged.
         AV10ExternalToken = AV8SesExtToken2 + AV9SesExtToken3;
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

      private string AV8SesExtToken2 ;
      private string AV9SesExtToken3 ;
      private string AV10ExternalToken ;
   }

}
