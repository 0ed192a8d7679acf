/*
 * Cuts an external token at a fixed 1024 characters so that it fits the two columns it is stored
 * in, and gamexternaltokencompose joins the parts again.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// Splits an external token for its two columns: the first 1024 characters (SesExtToken2,
   /// NVARCHAR 1024) and the rest (SesExtToken3).
   /// </summary>
   public class gamexternaltokendecompose : GXProcedure
   {
      public gamexternaltokendecompose( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamexternaltokendecompose( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_ExternalToken ,
                           out string aP1_SesExtToken2 ,
                           out string aP2_SesExtToken3 )
      {
         this.AV8ExternalToken = aP0_ExternalToken;
         this.AV9SesExtToken2 = "";
         this.AV10SesExtToken3 = "";
         initialize();
         ExecutePrivate();
         aP1_SesExtToken2=this.AV9SesExtToken2;
         aP2_SesExtToken3=this.AV10SesExtToken3;
      }

      protected override void ExecutePrivate( )
      {
         // A token of 1024 characters or fewer is not split: it goes whole into the first part and
         // the second part stays empty.
         if ( StringUtil.Len( AV8ExternalToken) > 1024 )
         {
            AV9SesExtToken2 = StringUtil.Substring( AV8ExternalToken, 1, 1024);
            // Positions count from 1, so the second part starts at 1025 and takes the remaining
            // length. For a 1500-character token that is 1500 - 1024 = 476 characters, and the two
            // parts joined give the token back.
            AV10SesExtToken3 = StringUtil.Substring( AV8ExternalToken, 1025, StringUtil.Len( AV8ExternalToken)-1024);
         }
         else
         {
            AV9SesExtToken2 = AV8ExternalToken;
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

      private string AV8ExternalToken ;
      private string AV9SesExtToken2 ;
      private string AV10SesExtToken3 ;
   }

}
