/*
 * Strips a leading authorization scheme from a token and reports an error when nothing is left.
 * execute copies the token in and runs ExecutePrivate. It then hands the cleaned token back
 * through the same ref argument, along with the error list.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// Cleans an access token taken from a header: drops the authorization scheme ("OAuth",
   /// "Bearer") and the blanks around it; an empty token gives error 122.
   /// </summary>
   public class cleanaccesstoken : GXProcedure
   {
      public cleanaccesstoken( )
      {
         // Built without a caller's context, the procedure makes its own and counts as the main
         // program, so cleanup closes that context's connections.
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public cleanaccesstoken( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( ref string aP0_Token ,
                           out GXBaseCollection<SdtErrorSDT> aP1_Errors )
      {
         this.AV8Token = aP0_Token;
         this.AV9Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "GeneXus.Security.API");
         initialize();
         ExecutePrivate();
         aP0_Token=this.AV8Token;
         aP1_Errors=this.AV9Errors;
      }

      protected override void ExecutePrivate( )
      {
         AV8Token = StringUtil.Trim( AV8Token);
         // Matching ignores case. The start positions 7 and 8 are one past "oauth " and "bearer ",
         // counting from 1, so "  Bearer abc " becomes "abc".
         if ( StringUtil.StartsWith( StringUtil.Lower( AV8Token), "oauth ") )
         {
            AV8Token = StringUtil.Trim( StringUtil.Substring( AV8Token, 7, StringUtil.Len( AV8Token)));
         }
         else if ( StringUtil.StartsWith( StringUtil.Lower( AV8Token), "bearer ") )
         {
            AV8Token = StringUtil.Trim( StringUtil.Substring( AV8Token, 8, StringUtil.Len( AV8Token)));
         }
         // Only one scheme is removed. A token that is empty after that gets error 122, whose
         // message comes from the error-message domain, and is returned empty.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8Token)) )
         {
            AV10Error = new SdtErrorSDT(context);
            AV10Error.gxTpr_Code = 122;
            AV10Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
            AV9Errors.Add(AV10Error, 0);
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
         AV10Error = new SdtErrorSDT(context);
      }

      private string AV8Token ;
      private GXBaseCollection<SdtErrorSDT> AV9Errors ;
      private SdtErrorSDT AV10Error ;
   }

}
