/*
 * Decides whether a token carries an SSO-REST part and, when it does, separates the server token
 * from that part. ExecutePrivate first splits the token on "@" through gamspecialtokengetparts. It
 * passes the parts to gamspecialtokenidentifyssorest only when there are exactly two, and copies
 * them into the outputs only when that call reports SSO-REST. execute presets every output to
 * empty or false, so a token that does not split into two parts returns empty strings, an empty
 * array and false.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// Whether the token is an SSO-REST token (token@SSORT!repository!clientid): hands back the
   /// server token (before "@"), the SSO-REST part (after "@") and that part split on "!".
   /// </summary>
   public class gamspecialtokenisssorest : GXProcedure
   {
      public gamspecialtokenisssorest( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamspecialtokenisssorest( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Token ,
                           out string aP1_ServerToken ,
                           out string aP2_TokenSSORest ,
                           out GxSimpleCollection<string> aP3_GAMArraySpecialToken ,
                           out bool aP4_isSSORest )
      {
         this.AV8Token = aP0_Token;
         this.AV9ServerToken = "";
         this.AV10TokenSSORest = "";
         this.AV11GAMArraySpecialToken = new GxSimpleCollection<string>();
         this.AV12isSSORest = false;
         initialize();
         ExecutePrivate();
         aP1_ServerToken=this.AV9ServerToken;
         aP2_TokenSSORest=this.AV10TokenSSORest;
         aP3_GAMArraySpecialToken=this.AV11GAMArraySpecialToken;
         aP4_isSSORest=this.AV12isSSORest;
      }

      protected override void ExecutePrivate( )
      {
         new gamspecialtokengetparts(context ).execute(  AV8Token, out  AV13aTokenSplit) ;
         // One "@" gives two parts; no "@" or several give another count and skip the check.
         if ( AV13aTokenSplit.Count == 2 )
         {
            new gamspecialtokenidentifyssorest(context ).execute(  AV13aTokenSplit, out  AV11GAMArraySpecialToken, out  AV12isSSORest) ;
            if ( AV12isSSORest )
            {
               // GetString is 1-based: for "abc@SSORT!repo!cli" the server token is "abc" and the
               // SSO-REST token is "SSORT!repo!cli".
               AV9ServerToken = AV13aTokenSplit.GetString(1);
               AV10TokenSSORest = AV13aTokenSplit.GetString(2);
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
         // Placeholder only; gamspecialtokengetparts replaces it through its out parameter.
         AV13aTokenSplit = new GxSimpleCollection<string>();
      }

      private string AV8Token ;
      private string AV9ServerToken ;
      private string AV10TokenSSORest ;
      private GxSimpleCollection<string> AV11GAMArraySpecialToken ;
      private bool AV12isSSORest ;
      private GxSimpleCollection<string> AV13aTokenSplit ;
   }

}
