/*
 * Fills in the environment URL of an application object passed by reference. A blank URL is
 * replaced with the current domain from gamreturncurrentdomain, and a non-blank result gets a
 * trailing slash. The object is changed in place and also handed back through the ref parameter.
 * When built without a context, the procedure creates and loads its own context and closes its
 * connections in cleanup.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
   /// <summary>
   /// Fills the URL of the application's environment when it has none with the current domain
   /// (scheme, host, port and virtual directory of the request), and makes it end with "/".
   /// </summary>
   public class gambuildapplicationenvironmenturl : GXProcedure
   {
      public gambuildapplicationenvironmenturl( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gambuildapplicationenvironmenturl( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( ref SdtApplicationSDT aP0_Application )
      {
         this.AV8Application = aP0_Application;
         initialize();
         ExecutePrivate();
         aP0_Application=this.AV8Application;
      }

      protected override void ExecutePrivate( )
      {
         // Trimming first means a URL made only of spaces counts as blank and is replaced.
         AV9URL = StringUtil.Trim( AV8Application.gxTpr_Environment.gxTpr_Url);
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV9URL)) )
         {
            new gamreturncurrentdomain(context ).execute(  true, out  AV9URL) ;
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9URL)) && ! AV9URL.EndsWith("/") )
         {
            AV9URL = AV9URL + "/";
         }
         AV8Application.gxTpr_Environment.gxTpr_Url = AV9URL;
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
         AV9URL = "";
      }

      private string AV9URL ;
      private SdtApplicationSDT AV8Application ;
   }

}
