/*
 * Rewrites an external SSO REST token so that it points at another repository. ExecutePrivate
 * splits the full token with gamspecialtokengetparts and asks gamspecialtokenidentifyssorest
 * whether the parts form an SSO REST token. If they do, it fills a SdtGAMGenerateSSORestToken_SDT
 * with the token part, the target repository GUID and the client id from the identified parts,
 * then hands it with the cache repository to gamgenerateexternaltokenssorest. The rebuilt token
 * and an isOK flag are the outputs, and both keep their empty and false starting values when
 * either check fails.
 */
using System;
using System.Data;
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
   public class gamchangerepositoryinexternaltokenssorest : GXProcedure
   {
      /// <summary>
      /// Parts of the incoming full token; it must hold more than one element before identification
      /// is tried.
      /// </summary>
      private GxSimpleCollection<String> AV9aTokenSplit ;
      private String AV13RepositoryGUID ;
      private bool AV12isOK ;
      private GxSimpleCollection<String> AV18GAMArraySpecialToken ;
      private String AV16TokenSSORestFull ;
      private String AV15TokenSSORest ;
      private SdtCacheRepository AV10CacheRepository ;
      private SdtGAMGenerateSSORestToken_SDT AV11GAMGenerateSSORestToken_SDT ;
      private String aP3_TokenSSORest ;
      private bool aP4_isOK ;

      /// <summary>
      /// Standalone entry: it builds its own context and sets IsMain, so cleanup also closes that
      /// context's connections.
      /// </summary>
      public gamchangerepositoryinexternaltokenssorest( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Nested entry: it reuses the caller's context, and because IsMain is false, cleanup leaves
      /// the shared connections open.
      /// </summary>
      public gamchangerepositoryinexternaltokenssorest( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           String aP1_TokenSSORestFull ,
                           String aP2_RepositoryGUID ,
                           out String aP3_TokenSSORest ,
                           out bool aP4_isOK )
      {
         this.AV10CacheRepository = aP0_CacheRepository;
         this.AV16TokenSSORestFull = aP1_TokenSSORestFull;
         this.AV13RepositoryGUID = aP2_RepositoryGUID;
         this.AV15TokenSSORest = "" ;
         this.AV12isOK = false ;
         initialize();
         ExecutePrivate();
         aP3_TokenSSORest=this.AV15TokenSSORest;
         aP4_isOK=this.AV12isOK;
      }

      /// <summary>
      /// Returns the isOK flag in place of the out parameter; the rebuilt token still comes back
      /// through aP3_TokenSSORest.
      /// </summary>
      public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
                              String aP1_TokenSSORestFull ,
                              String aP2_RepositoryGUID ,
                              out String aP3_TokenSSORest )
      {
         execute(aP0_CacheRepository, aP1_TokenSSORestFull, aP2_RepositoryGUID, out aP3_TokenSSORest, out aP4_isOK);
         return AV12isOK ;
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 String aP1_TokenSSORestFull ,
                                 String aP2_RepositoryGUID ,
                                 out String aP3_TokenSSORest ,
                                 out bool aP4_isOK )
      {
         this.AV10CacheRepository = aP0_CacheRepository;
         this.AV16TokenSSORestFull = aP1_TokenSSORestFull;
         this.AV13RepositoryGUID = aP2_RepositoryGUID;
         this.AV15TokenSSORest = "" ;
         this.AV12isOK = false ;
         // Runs through SubmitImpl instead of calling initialize and ExecutePrivate directly.
         SubmitImpl();
         aP3_TokenSSORest=this.AV15TokenSSORest;
         aP4_isOK=this.AV12isOK;
      }

      protected override void ExecutePrivate( )
      {
         new gamspecialtokengetparts(context ).execute(  AV16TokenSSORestFull, out  AV9aTokenSplit) ;
         // A token with zero or one part lacks the pieces read below, so the outputs stay empty
         // and false.
         if ( AV9aTokenSplit.Count > 1 )
         {
            if ( new gamspecialtokenidentifyssorest(context).executeUdp(  AV9aTokenSplit, out  AV18GAMArraySpecialToken) )
            {
               // isOK is set as soon as the token is recognised, before generation, so it can be
               // true while the rebuilt token is empty: gamgenerateexternaltokenssorest returns an
               // empty string when any of the three fields set below is blank.
               AV12isOK = true;
               AV11GAMGenerateSSORestToken_SDT.gxTpr_Token = AV9aTokenSplit.GetString(1);
               AV11GAMGenerateSSORestToken_SDT.gxTpr_Repositoryssorest = AV13RepositoryGUID;
               // The client id is taken from position 3 of the array returned by the identify
               // step, not from the raw split.
               AV11GAMGenerateSSORestToken_SDT.gxTpr_Clientidssorest = ((IGxCollection)(AV18GAMArraySpecialToken)).Item(3).ToString();
               new gamgenerateexternaltokenssorest(context ).execute(  AV10CacheRepository,  AV11GAMGenerateSSORestToken_SDT, out  AV15TokenSSORest) ;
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
         AV15TokenSSORest = "";
         AV9aTokenSplit = new GxSimpleCollection<String>();
         AV18GAMArraySpecialToken = new GxSimpleCollection<String>();
         AV11GAMGenerateSSORestToken_SDT = new SdtGAMGenerateSSORestToken_SDT(context);
         /* GeneXus formulas. */
      }

   }

}
