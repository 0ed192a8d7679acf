/*
 * Builds an SSO REST external token string by joining the token, repository and client id fields
 * of a SdtGAMGenerateSSORestToken_SDT. ExecutePrivate writes the result to AV11TokenSSORest, which
 * execute copies to the out parameter and executeUdp returns. The result stays empty unless all
 * three fields contain text.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web.Security;
using GeneXus.Application;
using GeneXus.WebControls;
using GeneXus.Metadata;
using GeneXus.Data.NTier;
using GeneXus.Security.API;
namespace GeneXus.Security.API {
   public class gamgenerateexternaltokenssorest : GXProcedure
   {
      private String AV11TokenSSORest ;
      private SdtCacheRepository AV9CacheRepository ;
      private SdtGAMGenerateSSORestToken_SDT AV10GAMGenerateSSORestToken_SDT ;
      private String aP2_TokenSSORest ;

      public gamgenerateexternaltokenssorest( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Nested entry that shares the caller's context; IsMain stays false, so cleanup keeps the
      /// caller's connections open.
      /// </summary>
      public gamgenerateexternaltokenssorest( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtGAMGenerateSSORestToken_SDT aP1_GAMGenerateSSORestToken_SDT ,
                           out String aP2_TokenSSORest )
      {
         this.AV9CacheRepository = aP0_CacheRepository;
         this.AV10GAMGenerateSSORestToken_SDT = aP1_GAMGenerateSSORestToken_SDT;
         this.AV11TokenSSORest = "" ;
         initialize();
         ExecutePrivate();
         aP2_TokenSSORest=this.AV11TokenSSORest;
      }

      /// <summary>
      /// Returns the generated token directly; an empty string means at least one input field was
      /// blank.
      /// </summary>
      public String executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                SdtGAMGenerateSSORestToken_SDT aP1_GAMGenerateSSORestToken_SDT )
      {
         execute(aP0_CacheRepository, aP1_GAMGenerateSSORestToken_SDT, out aP2_TokenSSORest);
         return AV11TokenSSORest ;
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 SdtGAMGenerateSSORestToken_SDT aP1_GAMGenerateSSORestToken_SDT ,
                                 out String aP2_TokenSSORest )
      {
         this.AV9CacheRepository = aP0_CacheRepository;
         this.AV10GAMGenerateSSORestToken_SDT = aP1_GAMGenerateSSORestToken_SDT;
         this.AV11TokenSSORest = "" ;
         // Runs through SubmitImpl instead of calling initialize and ExecutePrivate directly.
         SubmitImpl();
         aP2_TokenSSORest=this.AV11TokenSSORest;
      }

      protected override void ExecutePrivate( )
      {
         // Reset first, so that a blank field yields an empty result rather than a leftover value.
         AV11TokenSSORest = "";
         // RTrim before the emptiness test makes a field holding only spaces count as missing, and
         // all three fields must be present.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV10GAMGenerateSSORestToken_SDT.gxTpr_Token)) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV10GAMGenerateSSORestToken_SDT.gxTpr_Repositoryssorest)) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV10GAMGenerateSSORestToken_SDT.gxTpr_Clientidssorest)) )
         {
            // The format is Token@SSORT!Repository!ClientId with each part trimmed; for example
            // token "abc ", repository "R1" and client "C9" give "abc@SSORT!R1!C9".
            AV11TokenSSORest = StringUtil.Trim( AV10GAMGenerateSSORestToken_SDT.gxTpr_Token) + "@SSORT!" + StringUtil.Trim( AV10GAMGenerateSSORestToken_SDT.gxTpr_Repositoryssorest) + "!" + StringUtil.Trim( AV10GAMGenerateSSORestToken_SDT.gxTpr_Clientidssorest);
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
         AV11TokenSSORest = "";
      }

   }

}
