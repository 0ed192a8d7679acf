/*
 * Masks a secret for trace logs: it keeps the first four and last four characters around ten
 * asterisks, and returns an empty string when the key is blank. The sign-out procedure calls
 * executeUdp with tokens and client secrets before writing them to its trace entries.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Security.API
{
   public class generatelogmaskkeys : GXProcedure
   {
      /// <summary>
      /// Runs after execute stores the key, so only the mask is cleared.
      /// </summary>
      public override void initialize( )
      {
         AV9Mask = "";
      }

      public generatelogmaskkeys( )
      {
         context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
      }

      public generatelogmaskkeys( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( String aP0_Key ,
                           out String aP1_Mask )
      {
         this.AV8Key = aP0_Key;
         this.AV9Mask = "" ;
         initialize();
         ExecutePrivate();
         aP1_Mask=this.AV9Mask;
      }

      public String executeUdp( String aP0_Key )
      {
         execute(aP0_Key, out aP1_Mask);
         return AV9Mask ;
      }

      public void executeSubmit( String aP0_Key ,
                                 out String aP1_Mask )
      {
         this.AV8Key = aP0_Key;
         this.AV9Mask = "" ;
         SubmitImpl();
         aP1_Mask=this.AV9Mask;
      }

      protected override void ExecutePrivate( )
      {
         // A key that is blank after RTrim, such as "   ", leaves the mask as "".
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV8Key)) )
         {
            // Positions are 1-based: for "abcdefghij" (length 10) the tail starts at 10-3=7,
            // giving "abcd**********ghij".
            AV9Mask = StringUtil.Substring( AV8Key, 1, 4) + "**********" + StringUtil.Substring( AV8Key, StringUtil.Len( AV8Key)-3, 4);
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

      private String aP1_Mask ;
      private String AV8Key ;
      private String AV9Mask ;
   }

}
