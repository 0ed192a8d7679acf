/*
 * Masks a client secret or token so it can be written to logs, handing the actual masking to the
 * log key masking procedure. The unmasked input goes in and only the masked string comes out.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   public class gammaskclientsecret : GXProcedure
   {
      /// <summary>
      /// Standalone entry owning its own context and data stores.
      /// </summary>
      public gammaskclientsecret( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Nested entry reusing the caller's context; connections remain open after cleanup.
      /// </summary>
      public gammaskclientsecret( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// The output is reset to empty before running, so it is empty if the masking call writes
      /// nothing.
      /// </summary>
      public void execute( string aP0_ClientSecret ,
                           out string aP1_MaskClientSecret )
      {
         this.AV8ClientSecret = aP0_ClientSecret;
         this.AV9MaskClientSecret = "" ;
         initialize();
         ExecutePrivate();
         aP1_MaskClientSecret=this.AV9MaskClientSecret;
      }

      /// <summary>
      /// Function form used inline when building log entries, for example to mask the header token
      /// before tracing it.
      /// </summary>
      public string executeUdp( string aP0_ClientSecret )
      {
         execute(aP0_ClientSecret, out aP1_MaskClientSecret);
         return AV9MaskClientSecret ;
      }

      public void executeSubmit( string aP0_ClientSecret ,
                                 out string aP1_MaskClientSecret )
      {
         this.AV8ClientSecret = aP0_ClientSecret;
         this.AV9MaskClientSecret = "" ;
         SubmitImpl();
         aP1_MaskClientSecret=this.AV9MaskClientSecret;
      }

      /// <summary>
      /// The masked value comes wholly from generatelogmaskkeys; nothing here changes the string.
      /// </summary>
      protected override void ExecutePrivate( )
      {
         new generatelogmaskkeys(context ).execute(  AV8ClientSecret, out  AV9MaskClientSecret) ;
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
         // Also set in execute; both ensure the output starts empty.
         AV9MaskClientSecret = "" ;
      }

      private string AV8ClientSecret ;
      private string AV9MaskClientSecret ;
      private string aP1_MaskClientSecret ;
   }

}
