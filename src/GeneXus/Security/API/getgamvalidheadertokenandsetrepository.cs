/*
 * Validates the access token from a request header and makes sure the cache repository matches the
 * repository the request names. ExecutePrivate reads the repository GUID and application client id
 * through gamreadheaderssorest, cleans the header token with cleanaccesstoken, and splits it with
 * gamspecialtokenisssorest into a server token, SSO REST parts and an isSSORest flag. It then
 * picks the SSO application client id and decides whether the repository must be reloaded; if so,
 * it replaces the cache repository through gamgetrepositoryandsetconnection. Errors from cleaning
 * or from reloading end the run early. The cache repository and the cleaned header token go back
 * to the caller through the ref parameters.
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
   public class getgamvalidheadertokenandsetrepository : GXProcedure
   {
      /// <summary>
      /// Passed by ref; it may be replaced by a freshly loaded repository, which the caller
      /// receives on return.
      /// </summary>
      private SdtCacheRepository AV8CacheRepository ;
      private String AV15ServerToken ;
      private String AV20SSOAppCliId ;
      private String AV25Pgmname ;
      private String AV14RepositoryGUID ;
      private String AV23ApplicationCliId ;
      private bool AV13isSSORest ;
      private bool AV22setRepo ;
      /// <summary>
      /// Passed by ref and rewritten by cleanaccesstoken before it is returned.
      /// </summary>
      private String AV11HeaderToken ;
      private String AV16TokenSSORest ;
      private GxSimpleCollection<String> AV9GAMArraySpecialToken ;
      private SdtGAMGeneralSettingSDT AV17GAMGeneralSettingSDT ;
      private GXBaseCollection<SdtErrorSDT> AV18Errors ;
      private SdtGAMDictionary AV24GAMDictionary ;
      private SdtCacheRepository aP1_CacheRepository ;
      private String aP2_HeaderToken ;
      private String aP3_ServerToken ;
      private String aP4_SSOAppCliId ;
      private bool aP5_isSSORest ;
      private GXBaseCollection<SdtErrorSDT> aP6_Errors ;

      /// <summary>
      /// Standalone entry that owns its context; IsMain makes cleanup close that context's
      /// connections.
      /// </summary>
      public getgamvalidheadertokenandsetrepository( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Nested entry that shares the caller's context and leaves its connections open at cleanup.
      /// </summary>
      public getgamvalidheadertokenandsetrepository( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtGAMGeneralSettingSDT aP0_GAMGeneralSettingSDT ,
                           ref SdtCacheRepository aP1_CacheRepository ,
                           ref String aP2_HeaderToken ,
                           out String aP3_ServerToken ,
                           out String aP4_SSOAppCliId ,
                           out bool aP5_isSSORest ,
                           out GXBaseCollection<SdtErrorSDT> aP6_Errors )
      {
         this.AV17GAMGeneralSettingSDT = aP0_GAMGeneralSettingSDT;
         this.AV8CacheRepository = aP1_CacheRepository;
         this.AV11HeaderToken = aP2_HeaderToken;
         this.AV15ServerToken = "" ;
         this.AV20SSOAppCliId = "" ;
         this.AV13isSSORest = false ;
         this.AV18Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         ExecutePrivate();
         aP1_CacheRepository=this.AV8CacheRepository;
         aP2_HeaderToken=this.AV11HeaderToken;
         aP3_ServerToken=this.AV15ServerToken;
         aP4_SSOAppCliId=this.AV20SSOAppCliId;
         aP5_isSSORest=this.AV13isSSORest;
         aP6_Errors=this.AV18Errors;
      }

      /// <summary>
      /// Returns the error collection. It is empty when neither token cleaning nor the repository
      /// reload reported an error.
      /// </summary>
      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtGAMGeneralSettingSDT aP0_GAMGeneralSettingSDT ,
                                                       ref SdtCacheRepository aP1_CacheRepository ,
                                                       ref String aP2_HeaderToken ,
                                                       out String aP3_ServerToken ,
                                                       out String aP4_SSOAppCliId ,
                                                       out bool aP5_isSSORest )
      {
         execute(aP0_GAMGeneralSettingSDT, ref aP1_CacheRepository, ref aP2_HeaderToken, out aP3_ServerToken, out aP4_SSOAppCliId, out aP5_isSSORest, out aP6_Errors);
         return AV18Errors ;
      }

      public void executeSubmit( SdtGAMGeneralSettingSDT aP0_GAMGeneralSettingSDT ,
                                 ref SdtCacheRepository aP1_CacheRepository ,
                                 ref String aP2_HeaderToken ,
                                 out String aP3_ServerToken ,
                                 out String aP4_SSOAppCliId ,
                                 out bool aP5_isSSORest ,
                                 out GXBaseCollection<SdtErrorSDT> aP6_Errors )
      {
         this.AV17GAMGeneralSettingSDT = aP0_GAMGeneralSettingSDT;
         this.AV8CacheRepository = aP1_CacheRepository;
         this.AV11HeaderToken = aP2_HeaderToken;
         this.AV15ServerToken = "" ;
         this.AV20SSOAppCliId = "" ;
         this.AV13isSSORest = false ;
         this.AV18Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         // Runs through SubmitImpl instead of calling initialize and ExecutePrivate directly.
         SubmitImpl();
         aP1_CacheRepository=this.AV8CacheRepository;
         aP2_HeaderToken=this.AV11HeaderToken;
         aP3_ServerToken=this.AV15ServerToken;
         aP4_SSOAppCliId=this.AV20SSOAppCliId;
         aP5_isSSORest=this.AV13isSSORest;
         aP6_Errors=this.AV18Errors;
      }

      protected override void ExecutePrivate( )
      {
         // Tracing needs both Enabletracing above zero and debug logging on, and the token is
         // masked before it is logged.
         if ( AV17GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 )
         {
            if ( new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled())
            {
               AV24GAMDictionary = new SdtGAMDictionary(context);
               AV24GAMDictionary.set("HeaderToken", MaskToken( AV11HeaderToken));
               new GeneXus.Core.genexus.common.SdtLog(context).write("Start_Method", "$genexus.security.api."+AV25Pgmname, 5, AV24GAMDictionary.tojsonstring(), true);
            }
         }
         // The header values are read before the token is touched; an empty GUID or client id here
         // drives the fallbacks below.
         new gamreadheaderssorest(context ).execute(  AV8CacheRepository,  AV17GAMGeneralSettingSDT, out  AV14RepositoryGUID, out  AV23ApplicationCliId) ;
         // Errors from cleaning stop the run before the token is examined or the repository is
         // changed.
         new cleanaccesstoken(context ).execute( ref  AV11HeaderToken,  out AV18Errors) ;
         if ( AV18Errors.Count > 0 )
         {
            cleanup();
            return  ;
         }
         // Splits the cleaned token; the parts array and the isSSORest flag feed the choice of
         // client id below.
         new gamspecialtokenisssorest(context ).execute(  AV11HeaderToken,  out AV15ServerToken,  out AV16TokenSSORest, out  AV9GAMArraySpecialToken, out  AV13isSSORest) ;
         if ( AV17GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 )
         {
            if ( new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled())
            {
               AV24GAMDictionary = new SdtGAMDictionary(context);
               AV24GAMDictionary.set("ServerToken", MaskToken( AV15ServerToken));
               new GeneXus.Core.genexus.common.SdtLog(context).write("After-GAMSpecialTokenIsSSORest", "$genexus.security.api."+AV25Pgmname, 5, AV24GAMDictionary.tojsonstring());
            }
         }
         if ( AV13isSSORest )
         {
            // For an SSO REST token, a client id from the header takes precedence, and position 3
            // of the token parts is used only when the header gives none.
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV23ApplicationCliId)) )
            {
               AV20SSOAppCliId = ((IGxCollection)AV9GAMArraySpecialToken).Item(3).ToString();
            }
            else
            {
               AV20SSOAppCliId = AV23ApplicationCliId;
            }
         }
         // Non-SSO tokens, and SSO tokens that yielded no client id, fall back to the header
         // client id, which may itself be empty.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV20SSOAppCliId)) )
         {
            AV20SSOAppCliId = AV23ApplicationCliId;
         }
         // Reload rule: a header GUID that differs from the cached one forces a reload, and with
         // no header GUID a reload happens only when the cache has no GUID either. For example,
         // header "R2" with cache "R1" reloads, while an empty header with cache "R1" keeps R1.
         AV22setRepo = false;
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14RepositoryGUID)) )
         {
            if ( StringUtil.StrCmp(AV8CacheRepository.gxTpr_Guid, AV14RepositoryGUID) != 0 )
            {
               AV22setRepo = true;
            }
         }
         else
         {
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8CacheRepository.gxTpr_Guid)) )
            {
               AV22setRepo = true;
            }
         }
         if ( AV22setRepo )
         {
            // Loads the repository for the GUID and replaces both the cache repository and the
            // error collection with what the call returns; the GUID is passed by ref and logged
            // afterwards as it comes back.
            new gamgetrepositoryandsetconnection(context ).execute(  false,  true, ref  AV14RepositoryGUID, out  AV8CacheRepository, out  AV18Errors) ;
            // A failed reload stops the run here, after the cache repository variable has already
            // been overwritten by the load.
            if ( AV18Errors.Count > 0 )
            {
               cleanup();
               return  ;
            }
            if ( AV17GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 )
            {
               if ( new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled())
               {
                  AV24GAMDictionary = new SdtGAMDictionary(context);
                  AV24GAMDictionary.set("RepositoryGUID", AV14RepositoryGUID);
                  new GeneXus.Core.genexus.common.SdtLog(context).write("After-GetGAMValidHeaderTokenAndSetRepository", "$genexus.security.api."+AV25Pgmname, 5, AV24GAMDictionary.tojsonstring());
               }
            }
         }
         // The closing log records the repository now in use, the masked tokens, the client id,
         // the flag and the errors.
         if ( AV17GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 )
         {
            if ( new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled())
            {
               AV24GAMDictionary = new SdtGAMDictionary(context);
               AV24GAMDictionary.set("RepositoryGUID", AV8CacheRepository.gxTpr_Guid);
               AV24GAMDictionary.set("HeaderToken", MaskToken( AV11HeaderToken));
               AV24GAMDictionary.set("ServerToken", MaskToken( AV15ServerToken));
               AV24GAMDictionary.set("SSOAppCliId", AV20SSOAppCliId);
               AV24GAMDictionary.set("isSSORest", AV13isSSORest);
               AV24GAMDictionary.set("Errors", AV18Errors);
               new GeneXus.Core.genexus.common.SdtLog(context).write("End_Method", "$genexus.security.api."+AV25Pgmname, 5, AV24GAMDictionary.tojsonstring());
            }
         }
         cleanup();
      }

      /// <summary>
      /// Replaces any non-blank token with eight asterisks and a blank one with an empty string, so
      /// the logs show only whether a token was present, never its value.
      /// </summary>
      private static String MaskToken( String token )
      {
         return String.IsNullOrEmpty(StringUtil.RTrim( token)) ? "" : "********";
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
         AV15ServerToken = "";
         AV20SSOAppCliId = "";
         AV18Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV24GAMDictionary = new SdtGAMDictionary(context);
         AV25Pgmname = "";
         AV14RepositoryGUID = "";
         AV23ApplicationCliId = "";
         AV16TokenSSORest = "";
         AV9GAMArraySpecialToken = new GxSimpleCollection<String>();
         /* GeneXus formulas. */
         AV25Pgmname = "GetGAMValidHeaderTokenAndSetRepository";
         AV25Pgmname = "GetGAMValidHeaderTokenAndSetRepository";
      }

   }

}
