/*
 * Splits a special token into its "@"-separated parts. ExecutePrivate trims the token on both
 * sides and splits it. The split result replaces the collection that execute created, and execute
 * returns it.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// The parts of a special token split on "@": part 1 the token, part 2 the special part
   /// (for an SSO-REST token "SSORT!repository!clientid").
   /// </summary>
   public class gamspecialtokengetparts : GXProcedure
   {
      /// <summary>
      /// Standalone entry point with its own context and data stores; IsMain lets cleanup close
      /// them.
      /// </summary>
      public gamspecialtokengetparts( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamspecialtokengetparts( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Token ,
                           out GxSimpleCollection<string> aP1_aTokenSplit )
      {
         this.AV8Token = aP0_Token;
         this.AV9aTokenSplit = new GxSimpleCollection<string>();
         initialize();
         ExecutePrivate();
         aP1_aTokenSplit=this.AV9aTokenSplit;
      }

      protected override void ExecutePrivate( )
      {
         // Callers read the result 1-based, as gamspecialtokenisssorest does: "abc@SSORT!r!c"
         // gives part 1 "abc" and part 2 "SSORT!r!c". Trimming first keeps leading blanks out of
         // part 1 and trailing blanks out of the last part.
         AV9aTokenSplit = GxRegex.Split(StringUtil.Trim( AV8Token), "@");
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

      private string AV8Token ;
      private GxSimpleCollection<string> AV9aTokenSplit ;
   }

}
