/*
 * Hashes a string for GAM user passwords according to an encryption code. Only the code sh5 is
 * handled: it selects SHA512 through SdtCryptographicHash and returns the digest with line breaks
 * removed. Any other code leaves the output empty.
 */
using GeneXus.Application;
using GeneXus.Data.Factory;
using GeneXus.Data.NTier;
using GeneXus.Memory;
using GeneXus.Program;
using GeneXus.Metadata;
using GeneXus.Services;
using GeneXus.Configuration;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
   public class gamhash : GXProcedure
   {
      public gamhash( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamhash( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_GAMUserPwdEncription ,
                           string aP1_String ,
                           out string aP2_StringHash )
      {
         // Inputs are stored before initialize runs. initialize only resets the output and creates
         // a hash object, so the inputs are kept.
         this.AV12GAMUserPwdEncription = aP0_GAMUserPwdEncription;
         this.AV8String = aP1_String;
         this.AV9StringHash = "" ;
         initialize();
         ExecutePrivate();
         aP2_StringHash=this.AV9StringHash;
      }

      public string executeUdp( string aP0_GAMUserPwdEncription ,
                                string aP1_String )
      {
         this.execute(aP0_GAMUserPwdEncription, aP1_String, out aP2_StringHash);
         return AV9StringHash ;
      }

      public void executeSubmit( string aP0_GAMUserPwdEncription ,
                                 string aP1_String ,
                                 out string aP2_StringHash )
      {
         this.AV12GAMUserPwdEncription = aP0_GAMUserPwdEncription;
         this.AV8String = aP1_String;
         this.AV9StringHash = "" ;
         SubmitImpl();
         aP2_StringHash=this.AV9StringHash;
      }

      protected override void ExecutePrivate( )
      {
         // Any code other than sh5, including an empty one, skips hashing, and the caller receives
         // an empty string.
         if ( StringUtil.StrCmp(AV12GAMUserPwdEncription, "sh5") == 0 )
         {
            // create returns the algorithm object that replaces the one made in initialize. The
            // algorithm name passes through GetMessage first.
            AV11HashAlg = AV11HashAlg.create(context.GetMessage( "SHA512", ""));
            AV9StringHash = AV11HashAlg.computehash(AV8String);
            // Carriage returns and line feeds are stripped, so the digest stays on one line
            // whatever breaks computehash emits.
            AV9StringHash = StringUtil.StringReplace( AV9StringHash, StringUtil.Chr( 13), "");
            AV9StringHash = StringUtil.StringReplace( AV9StringHash, StringUtil.Chr( 10), "");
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
         AV9StringHash = "";
         AV11HashAlg = new SdtCryptographicHash(context);
      }

      private string AV12GAMUserPwdEncription ;
      private string AV8String ;
      private string AV9StringHash ;
      private SdtCryptographicHash AV11HashAlg ;
      private string aP2_StringHash ;
   }

}
