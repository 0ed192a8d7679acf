/*
 * Reports whether the code is running inside an HTTP context by reading GxContext.IsHttpContext,
 * and returns the answer as a bool. The constructors follow the same pattern as other procedures:
 * without an argument the procedure builds and owns a context, and with one it shares the caller's
 * context. execute resets the result and runs ExecutePrivate. executeUdp returns the same value
 * directly.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Configuration;
using GeneXus.Mail;
using GeneXus.Mail.Facade;
using GeneXus.Management;
using GeneXus.Utils;
using GeneXus.XML;
using GeneXus.Xml;
using GeneXus.Encryption;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using System.Xml.Serialization;
namespace GeneXus.Security.API
{
   public class gamiswebapplication : GXProcedure
   {
      public gamiswebapplication( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamiswebapplication( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( out bool aP0_IsWebApplication )
      {
         this.AV8IsWebApplication = false ;
         initialize();
         ExecutePrivate();
         aP0_IsWebApplication=this.AV8IsWebApplication;
      }

      public bool executeUdp( )
      {
         // The field aP0_IsWebApplication only receives the out value here, and the result is read
         // back from AV8IsWebApplication.
         execute( out aP0_IsWebApplication);
         return AV8IsWebApplication ;
      }

      public void executeSubmit( out bool aP0_IsWebApplication )
      {
         this.AV8IsWebApplication = false ;
         SubmitImpl();
         aP0_IsWebApplication=this.AV8IsWebApplication;
      }

      protected override void ExecutePrivate( )
      {
         // Starting from false means any run outside an HTTP context reports false.
         AV8IsWebApplication = false;
         if ( GxContext.IsHttpContext )
         {
            AV8IsWebApplication = true;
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
      }

      private bool AV8IsWebApplication ;
      private bool aP0_IsWebApplication ;
   }

}
