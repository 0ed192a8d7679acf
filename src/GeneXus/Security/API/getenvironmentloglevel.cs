/*
 * Reads the GX_GAMLOGLEVEL environment variable through the runtime object and turns its text into
 * a short. The public execute resets the output, then calls initialize and ExecutePrivate in that
 * order, and copies the field back to the out parameter. cleanup closes connections only when the
 * object built its own context.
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
   /// The GAM log level set in the environment (variable GX_GAMLOGLEVEL); 0 when unset. A level above 0
   /// turns tracing on whatever the repository says.
   /// </summary>
   public class getenvironmentloglevel : GXProcedure
   {
      public getenvironmentloglevel( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         // IsMain marks the object as owner of its context, so cleanup closes that context's
         // connections.
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public getenvironmentloglevel( IGxContext context )
      {
         this.context = context;
         // A borrowed context stays open after this call, because cleanup skips CloseConnections
         // when IsMain is false.
         IsMain = false;
      }

      public void execute( out short aP0_EnvironmentLogLevel )
      {
         this.AV8EnvironmentLogLevel = 0 ;
         initialize();
         ExecutePrivate();
         aP0_EnvironmentLogLevel=this.AV8EnvironmentLogLevel;
      }

      protected override void ExecutePrivate( )
      {
         AV9Value = new GeneXus.Core.genexus.common.SdtRuntime(context).getenvironmentvariable("GX_GAMLOGLEVEL");
         // Val parses the trimmed text with '.' as the decimal separator. Rounding to 18 digits
         // keeps any fraction, so the cast to short truncates it: a value of 2.7 gives 2. A value
         // beyond the short range, such as 40000, makes the decimal-to-short cast throw.
         AV8EnvironmentLogLevel = (short)(Math.Round(NumberUtil.Val( StringUtil.Trim( AV9Value), "."), 18, MidpointRounding.ToEven));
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
         AV9Value = "";
      }

      private short AV8EnvironmentLogLevel ;
      private string AV9Value ;
   }

}
