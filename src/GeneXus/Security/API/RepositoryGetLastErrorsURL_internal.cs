/*
 * Reads the error URL stored under the "GAMErrorURL" web session key and returns it, optionally
 * removing the key afterwards. A standalone instance creates its own context and later closes its
 * connections, while one built with a caller's context leaves them open. execute copies the inputs
 * into fields, runs initialize to bind the session, then ExecutePrivate reads the value,
 * optionally logs it and calls cleanup.
 */
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Core.genexus.common;
namespace GeneXus.Security.API
{
    public class repositorygetlasterrorsurl_internal : GXProcedure
    {
        public repositorygetlasterrorsurl_internal()
        {
            context = new GxContext();
            DataStoreUtil.LoadDataStores( context);
            IsMain = true;
            context.SetDefaultTheme("Modern", false);
        }

        public repositorygetlasterrorsurl_internal(IGxContext context)
        {
            this.context = context;
            IsMain = false;
        }

        /// <summary>
        /// Fields are set before initialize, which binds AV9WebSession from the context; the URL
        /// reaches the out parameter only after ExecutePrivate has run.
        /// </summary>
        public void execute(short aP0_EnableTracing, bool aP1_DeleteWS, out string aP2_URL )
        {
            this.AV11EnableTracing = aP0_EnableTracing;
            this.AV10DeleteWS = aP1_DeleteWS;
            this.AV8URL = "" ;
            initialize();
            ExecutePrivate();
            aP2_URL=this.AV8URL;
        }

        /// <summary>
        /// Returns the same value execute writes to its out parameter; the aP2_URL field only
        /// receives that out value.
        /// </summary>
        public string executeUdp( short aP0_EnableTracing,
                                  bool aP1_DeleteWS )
        {
            execute(aP0_EnableTracing, aP1_DeleteWS, out aP2_URL);
            return AV8URL ;
        }

        public void executeSubmit( short aP0_EnableTracing,
                                   bool aP1_DeleteWS,
                                   out string aP2_URL )
        {
            this.AV11EnableTracing = aP0_EnableTracing;
            this.AV10DeleteWS = aP1_DeleteWS;
            this.AV8URL = "" ;
            SubmitImpl();
            aP2_URL=this.AV8URL;
        }

        protected override void ExecutePrivate()
        {
            // Get runs before Remove, so with DeleteWS true the URL is still returned once and a
            // later call finds the key gone.
            AV8URL = AV9WebSession.Get("GAMErrorURL");
            if ( AV10DeleteWS )
            {
               AV9WebSession.Remove("GAMErrorURL");
            }
            // Any positive EnableTracing enables logging, but only when the log's debug level is
            // on; the entry holds URL and DeleteWS as JSON, tagged with the program name set in
            // initialize.
            if ( ( AV11EnableTracing > 0 ) && new SdtLog(context).isdebugenabled() )
            {
               AV12GAMDictionary = new SdtGAMDictionary(context);
               AV12GAMDictionary.set("URL", AV8URL);
               AV12GAMDictionary.set("DeleteWS", AV10DeleteWS);
               new SdtLog(context).write("Get-WebSession-Error", "$genexus.security.api."+AV13Pgmname, 5, AV12GAMDictionary.tojsonstring());
            }
            cleanup();
         }

         public override void cleanup( )
         {
            CloseCursors();
            // Only a standalone instance closes connections, so a shared caller context stays
            // open.
            if ( IsMain )
            {
               context.CloseConnections() ;
            }
            ExitApp();
         }

         public override void initialize( )
         {
            AV8URL = "";
            AV9WebSession = context.GetSession();
            AV12GAMDictionary = new SdtGAMDictionary(context);
            AV13Pgmname = "";
            /* GeneXus formulas. */
            AV13Pgmname = "RepositoryGetLastErrorsURL_internal";
            AV13Pgmname = "RepositoryGetLastErrorsURL_internal";
         }

      private short AV11EnableTracing ;
      private string AV13Pgmname ;
      private bool AV10DeleteWS ;
      private string AV8URL ;
      private GeneXus.Http.IGxSession AV9WebSession ;
      private SdtGAMDictionary AV12GAMDictionary ;
      private string aP2_URL ;
   }

}
