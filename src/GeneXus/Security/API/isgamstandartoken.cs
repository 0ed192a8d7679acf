/*
 * Checks the shape of a token string without any lookup. It splits the trimmed token on '!' and
 * accepts it only when there are exactly three pieces, none of them empty, and no '@' anywhere in
 * the token. execute sets the result to false before initialize builds the collection that
 * ExecutePrivate fills.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// True when the token is a standard GAM token: three non-empty parts separated by "!" (the
   /// middle one the repository GUID) and no "@" of an SSO-REST token.
   /// </summary>
   public class isgamstandartoken : GXProcedure
   {
      public isgamstandartoken( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public isgamstandartoken( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Token ,
                           out bool aP1_isOK )
      {
         this.AV8Token = aP0_Token;
         this.AV9isOK = false;
         initialize();
         ExecutePrivate();
         aP1_isOK=this.AV9isOK;
      }

      /// <summary>
      /// The local out variable is discarded. The method returns the field, which execute has
      /// already set.
      /// </summary>
      public bool executeUdp( string aP0_Token )
      {
         bool aP1_isOK;
         execute(aP0_Token, out aP1_isOK);
         return AV9isOK ;
      }

      protected override void ExecutePrivate( )
      {
         // '!' is escaped as a regex literal. Consecutive separators produce empty pieces: "a!!c"
         // splits into "a", "" and "c", which still counts as three.
         AV10aTokenSplit = GxRegex.Split(StringUtil.Trim( AV8Token), "\\!");
         // StringSearch starts at position 1 and returns 0 when the text is absent. So any '@'
         // rejects the token, and the result stays false.
         if ( ( AV10aTokenSplit.Count == 3 ) && ( StringUtil.StringSearch( AV8Token, "@", 1) == 0 ) )
         {
            // GetString is 1-based, so positions 1 to 3 are the three pieces. "a!!c" fails here
            // because the middle piece is empty.
            AV9isOK = ! String.IsNullOrEmpty(AV10aTokenSplit.GetString(1)) && ! String.IsNullOrEmpty(AV10aTokenSplit.GetString(2)) && ! String.IsNullOrEmpty(AV10aTokenSplit.GetString(3));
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
         AV10aTokenSplit = new GxSimpleCollection<string>();
      }

      private string AV8Token ;
      private bool AV9isOK ;
      private GxSimpleCollection<string> AV10aTokenSplit ;
   }

}
