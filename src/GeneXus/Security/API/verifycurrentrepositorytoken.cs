/*
 * Checks whether an external token belongs to the repository currently held in the cache.
 * ExecutePrivate asks gamgetrepositoryguidgiventoken for the token's repository GUID and sets isOK
 * only when that GUID equals the cached repository's GUID. A blank token skips the lookup and
 * leaves isOK false. The result is then logged at debug level when the cache repository enables
 * tracing.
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
   public class verifycurrentrepositorytoken : GXProcedure
   {
      private bool AV15isOK ;
      private String AV14RepGUID ;
      private String AV21Pgmname ;
      private SdtCacheRepository AV8CacheRepository ;
      private String AV9ExternalToken ;
      private SdtGAMDictionary AV20GAMDictionary ;
      private bool aP2_isOK ;

      public verifycurrentrepositorytoken( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Nested entry that shares the caller's context; IsMain stays false, so cleanup leaves the
      /// caller's connections open.
      /// </summary>
      public verifycurrentrepositorytoken( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           String aP1_ExternalToken ,
                           out bool aP2_isOK )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9ExternalToken = aP1_ExternalToken;
         this.AV15isOK = false ;
         initialize();
         ExecutePrivate();
         aP2_isOK=this.AV15isOK;
      }

      /// <summary>
      /// Returns the match flag directly in place of the out parameter.
      /// </summary>
      public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
                              String aP1_ExternalToken )
      {
         execute(aP0_CacheRepository, aP1_ExternalToken, out aP2_isOK);
         return AV15isOK ;
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 String aP1_ExternalToken ,
                                 out bool aP2_isOK )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9ExternalToken = aP1_ExternalToken;
         this.AV15isOK = false ;
         // Runs through SubmitImpl instead of calling initialize and ExecutePrivate directly.
         SubmitImpl();
         aP2_isOK=this.AV15isOK;
      }

      protected override void ExecutePrivate( )
      {
         // Reset so that a blank token or a mismatch reports false.
         AV15isOK = false;
         // RTrim makes a token holding only spaces count as blank, so the repository lookup is
         // skipped.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9ExternalToken)) )
         {
            new gamgetrepositoryguidgiventoken(context ).execute(  AV9ExternalToken, out  AV14RepGUID) ;
            // StrCmp returns zero on a match; for example, cached "R1" against token GUID "R1"
            // sets isOK, while "R2" leaves it false.
            if ( StringUtil.StrCmp(AV8CacheRepository.gxTpr_Guid, AV14RepGUID) == 0 )
            {
               AV15isOK = true;
            }
         }
         // The log is written whichever way the check went, so a false result is traced too.
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            if ( new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled())
            {
               AV20GAMDictionary = new SdtGAMDictionary(context);
               AV20GAMDictionary.set("isOK", AV15isOK);
               new GeneXus.Core.genexus.common.SdtLog(context).write("End_Method", "$genexus.security.api."+AV21Pgmname, 5, AV20GAMDictionary.tojsonstring());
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
         AV14RepGUID = "";
         AV20GAMDictionary = new SdtGAMDictionary(context);
         AV21Pgmname = "";
         /* GeneXus formulas. */
         AV21Pgmname = "VerifyCurrentRepositoryToken";
         AV21Pgmname = "VerifyCurrentRepositoryToken";
      }

   }

}
