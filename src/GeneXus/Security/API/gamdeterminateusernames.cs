/*
 * Splits a trimmed full name at its first space. The text before the space becomes the first name,
 * and the trimmed rest becomes the last name; with no space, the whole name is the first name. The
 * user and required-data objects are changed in place and returned through ref parameters. Name
 * fields that are not filled keep their previous values.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
   /// <summary>
   /// Splits a full name into the user's first name (the first word) and last name (the rest),
   /// and flags in the required-data parameters the names it filled. A blank full name changes
   /// nothing.
   /// </summary>
   public class gamdeterminateusernames : GXProcedure
   {
      public gamdeterminateusernames( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamdeterminateusernames( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_FullName ,
                           ref SdtUserSDT aP1_User ,
                           ref SdtValidRequiredDataParSDT aP2_ValidRequiredDataPar )
      {
         this.AV8FullName = aP0_FullName;
         this.AV9User = aP1_User;
         this.AV10ValidRequiredDataPar = aP2_ValidRequiredDataPar;
         initialize();
         ExecutePrivate();
         aP1_User=this.AV9User;
         aP2_ValidRequiredDataPar=this.AV10ValidRequiredDataPar;
      }

      protected override void ExecutePrivate( )
      {
         // Trimming first keeps a leading space from producing an empty first name.
         AV8FullName = StringUtil.Trim( AV8FullName);
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV8FullName)) )
         {
            // StringSearch positions are 1-based, and 0 means no space was found.
            AV11Space = StringUtil.StringSearch( AV8FullName, " ", 1);
            if ( AV11Space > 0 )
            {
               // Example: "Ana María López" has its first space at position 4, so the first name
               // is "Ana" (positions 1 to 3) and the last name is "María López"; a length of -1
               // takes the rest of the string.
               AV9User.gxTpr_Firstname = StringUtil.Substring( AV8FullName, 1, AV11Space-1);
               AV9User.gxTpr_Lastname = StringUtil.Trim( StringUtil.Substring( AV8FullName, AV11Space+1, -1));
               AV10ValidRequiredDataPar.gxTpr_Haslastname = true;
            }
            else
            {
               AV9User.gxTpr_Firstname = AV8FullName;
            }
            // HasFirstName is set whenever the name is not blank, while HasLastName is set only
            // when a space was found.
            AV10ValidRequiredDataPar.gxTpr_Hasfirstname = true;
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
         AV11Space = 0;
      }

      private int AV11Space ;
      private string AV8FullName ;
      private SdtUserSDT AV9User ;
      private SdtValidRequiredDataParSDT AV10ValidRequiredDataPar ;
   }

}
