/*
 * Resolves the current application of a repository to a full application record. It first calls
 * the internal resolver for an id, GUID or client ID, then loads the matching cached application
 * data when any identifier was found. When no identifier is found, or the loaded record has no
 * GUID, it records error 39 with its domain message, writes a general log entry and saves the
 * errors against the repository. Start and end are traced when repository tracing and debug
 * logging are both on.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// Returns an application record that is empty, never null, when resolution fails.
   /// </summary>
   public class getcurrentapplication : GXProcedure
   {
      public getcurrentapplication( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public getcurrentapplication( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// The application object created here is replaced by the one initialize creates, so the
      /// output is always that later instance.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           out SdtApplicationSDT aP1_Application )
      {
         this.AV9CacheRepository = aP0_CacheRepository;
         this.AV15Application = new SdtApplicationSDT(context) ;
         initialize();
         ExecutePrivate();
         aP1_Application=this.AV15Application;
      }

      public SdtApplicationSDT executeUdp( SdtCacheRepository aP0_CacheRepository )
      {
         execute(aP0_CacheRepository, out aP1_Application);
         return AV15Application ;
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 out SdtApplicationSDT aP1_Application )
      {
         this.AV9CacheRepository = aP0_CacheRepository;
         this.AV15Application = new SdtApplicationSDT(context) ;
         SubmitImpl();
         aP1_Application=this.AV15Application;
      }

      protected override void ExecutePrivate( )
      {
         if ( ( AV9CacheRepository.gxTpr_Enabletracing > 0 ) && new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled() )
         {
            AV23GAMDictionary = new SdtGAMDictionary(context);
            AV23GAMDictionary.set("CacheRepository.Id", AV9CacheRepository.gxTpr_Id);
            new GeneXus.Core.genexus.common.SdtLog(context).write("Start_Method", "$genexus.security.api."+AV24Pgmname, 5, AV23GAMDictionary.tojsonstring()) ;
         }
         // Only one identifier is expected to be set, according to which path the internal
         // resolver took.
         new getcurrentapplication_internal(context ).execute(  AV9CacheRepository, out  AV20AppId, out  AV21AppGUID, out  AV22AppClientID) ;
         // Any one non-empty identifier is enough to try the cache lookup, which receives all
         // three.
         if ( ( 0 != AV20AppId ) || ! String.IsNullOrEmpty(StringUtil.RTrim( AV21AppGUID)) || ! String.IsNullOrEmpty(StringUtil.RTrim( AV22AppClientID)) )
         {
            // The application is passed by reference and filled in place by the cache lookup.
            new gamgetcacheapplicationdata(context ).execute(  AV9CacheRepository,  AV20AppId,  AV21AppGUID,  AV22AppClientID, ref  AV15Application) ;
            // An empty GUID after the lookup means no application matched, and this is reported
            // with the same code 39 as the no-identifier case.
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV15Application.gxTpr_Guid)) )
            {
               AV10Error = new SdtErrorSDT(context);
               AV10Error.gxTpr_Code = 39;
               // The message text comes from the GAM error message domain for the code, so it
               // follows that domain's wording.
               AV10Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription( context, AV10Error.gxTpr_Code);
               AV11Errors.Add(AV10Error, 0);
               new gamgenerategenerallog(context ).execute(  AV24Pgmname,  "Loading-Repository-Application-Errors:"+AV11Errors.ToJSonString(false)) ;
            }
         }
         else
         {
            AV10Error = new SdtErrorSDT(context);
            AV10Error.gxTpr_Code = 39;
            AV10Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription( context, AV10Error.gxTpr_Code);
            AV11Errors.Add(AV10Error, 0);
            // The log label differs from the lookup failure above so the two error causes can be
            // told apart in the general log.
            new gamgenerategenerallog(context ).execute(  AV24Pgmname,  "Validating-Repository-Application-is-empty:"+AV11Errors.ToJSonString(false)) ;
         }
         // Errors are saved only if one was added; on success nothing is written.
         if ( AV11Errors.Count > 0 )
         {
            new gamsaverepositoryerror(context ).execute(  AV11Errors) ;
         }
         if ( ( AV9CacheRepository.gxTpr_Enabletracing > 0 ) && new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled() )
         {
            AV23GAMDictionary = new SdtGAMDictionary(context);
            // The end trace records the resulting application, empty on failure, together with the
            // error list.
            AV23GAMDictionary.set("Application", AV15Application);
            AV23GAMDictionary.set("Errors", AV11Errors);
            new GeneXus.Core.genexus.common.SdtLog(context).write("End_Method", "$genexus.security.api."+AV24Pgmname, 5, AV23GAMDictionary.tojsonstring()) ;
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
         AV15Application = new SdtApplicationSDT(context);
         AV23GAMDictionary = new SdtGAMDictionary(context);
         AV24Pgmname = "" ;
         AV21AppGUID = "" ;
         AV22AppClientID = "" ;
         AV10Error = new SdtErrorSDT(context);
         // The error collection is created fresh on every run, so errors from an earlier call are
         // never carried over.
         AV11Errors = new GeneXus.Utils.GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         /* GeneXus formula. */
         AV24Pgmname = "GetCurrentApplication";
      }

      private long AV20AppId ;
      private string AV24Pgmname ;
      private string AV21AppGUID ;
      private string AV22AppClientID ;
      private SdtCacheRepository AV9CacheRepository ;
      private SdtApplicationSDT AV15Application ;
      private SdtGAMDictionary AV23GAMDictionary ;
      private SdtErrorSDT AV10Error ;
      private GeneXus.Utils.GXBaseCollection<SdtErrorSDT> AV11Errors ;
      private SdtApplicationSDT aP1_Application ;
   }

}
