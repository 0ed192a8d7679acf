/*
 * Rewrites a redirect URL so that its path becomes the current web application's virtual
 * directory, taken from the incoming request's script path. Callers pass a cache repository and
 * the URL through execute, executeUdp or executeSubmit. Each entry point stores them in fields,
 * calls initialize to build the request wrapper, then runs executePrivate, which ends in cleanup.
 * The URL is changed only when gamiswebapplication reports true, and trace messages are written
 * only when the repository's EnableTracing value is above zero.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Security.API;
namespace Jalnora.Security.API
{
   public class changeurltocurrentvirtualdir : GXProcedure
   {
      /// <summary>
      /// Standalone use: creates and owns its own context, so cleanup will also close that
      /// context's connections.
      /// </summary>
      public changeurltocurrentvirtualdir( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Nested use: borrows the caller's context, and IsMain false keeps cleanup from closing the
      /// caller's connections.
      /// </summary>
      public changeurltocurrentvirtualdir( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// RedirURL is in/out: the rewritten value is copied back only after executePrivate has
      /// finished.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           ref string aP1_RedirURL )
      {
         this.AV13CacheRepository = aP0_CacheRepository;
         this.AV10RedirURL = aP1_RedirURL;
         initialize();
         executePrivate();
         aP1_RedirURL=this.AV10RedirURL;
      }

      public string executeUdp( SdtCacheRepository aP0_CacheRepository )
      {
         this.AV13CacheRepository = aP0_CacheRepository;
         this.AV10RedirURL = aP1_RedirURL;
         initialize();
         executePrivate();
         aP1_RedirURL=this.AV10RedirURL;
         return AV10RedirURL ;
      }

      /// <summary>
      /// Runs the work on a thread-pool thread using a separate instance and context, and does not
      /// wait for it to finish.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 ref string aP1_RedirURL )
      {
         changeurltocurrentvirtualdir objchangeurltocurrentvirtualdir;
         objchangeurltocurrentvirtualdir = new changeurltocurrentvirtualdir();
         objchangeurltocurrentvirtualdir.AV13CacheRepository = aP0_CacheRepository;
         objchangeurltocurrentvirtualdir.AV10RedirURL = aP1_RedirURL;
         objchangeurltocurrentvirtualdir.context.SetSubmitInitialConfig(context);
         objchangeurltocurrentvirtualdir.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objchangeurltocurrentvirtualdir);
         aP1_RedirURL=this.AV10RedirURL;
      }

      /// <summary>
      /// Logs any failure from the background run to the event log before rethrowing it.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((changeurltocurrentvirtualdir)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
             GXUtil.SaveToEventLog("GeneXus 15 U12 - Trunk", e);
            throw e ;
         }
      }

      void executePrivate( )
      {
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace"+"-==+++ChangeURLToCurrentVirtualDir"+" ====== START ---");
            context.StatusMessage( "GAMTrace"+"-Parm1:"+AV13CacheRepository.ToJSonString(false));
            context.StatusMessage( "GAMTrace"+"-Parm2:"+AV10RedirURL);
         }
         // Outside a web application there is no request script path, so the URL is returned
         // unchanged.
         if ( new gamiswebapplication(context).executeUdp( ) )
         {
            AV15ScriptPath = StringUtil.Trim( AV9HttpRequest.ScriptPath);
            if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace"+"-&BaseUrl:"+StringUtil.Trim( AV9HttpRequest.BaseURL));
               context.StatusMessage( "GAMTrace"+"-&ScriptPath:"+AV15ScriptPath);
            }
            // Strips one leading and one trailing slash, so "/myapp/" becomes "myapp".
            if ( StringUtil.StrCmp(StringUtil.Substring( AV15ScriptPath, 1, 1), "/") == 0 )
            {
               AV15ScriptPath = StringUtil.Substring( AV15ScriptPath, 2, StringUtil.Len( AV15ScriptPath));
            }
            if ( StringUtil.StrCmp(StringUtil.Substring( AV15ScriptPath, StringUtil.Len( AV15ScriptPath), 1), "/") == 0 )
            {
               AV15ScriptPath = StringUtil.Substring( AV15ScriptPath, 1, StringUtil.Len( AV15ScriptPath)-1);
            }
            // Removes OAuth and servlet path segments so only the virtual directory remains;
            // "oauth/gam" must go before "oauth", or the "/gam" tail would be left behind.
            AV15ScriptPath = StringUtil.StringReplace( AV15ScriptPath, "oauth/gam", "");
            AV15ScriptPath = StringUtil.StringReplace( AV15ScriptPath, "oauth", "");
            AV15ScriptPath = StringUtil.StringReplace( AV15ScriptPath, "servlet", "");
            AV11pos = (short)(StringUtil.StringSearch( AV10RedirURL, "//", 1));
            AV11pos = (short)(AV11pos+2);
            AV12pos2 = (short)(StringUtil.StringSearch( AV10RedirURL, "/", AV11pos));
            // No slash after the host: the script path is appended after a new "/", or the URL is
            // left as is when the script path is empty.
            if ( AV12pos2 == 0 )
            {
               if ( (String.IsNullOrEmpty(StringUtil.RTrim( AV15ScriptPath))) )
               {
               }
               else
               {
                  AV10RedirURL = AV10RedirURL + "/" + StringUtil.Trim( AV15ScriptPath);
               }
            }
            else
            {
               // The only slash after the host is the last character: it is dropped when there is
               // no script path, otherwise the script path is added after it.
               if ( AV12pos2 == StringUtil.Len( AV10RedirURL) )
               {
                  if ( (String.IsNullOrEmpty(StringUtil.RTrim( AV15ScriptPath))) )
                  {
                     AV10RedirURL = StringUtil.Substring( AV10RedirURL, 1, StringUtil.Len( AV10RedirURL)-1);
                  }
                  else
                  {
                     AV10RedirURL = StringUtil.Trim( AV10RedirURL) + StringUtil.Trim( AV15ScriptPath);
                  }
               }
               else
               {
                  if ( (String.IsNullOrEmpty(StringUtil.RTrim( AV15ScriptPath))) )
                  {
                     AV10RedirURL = StringUtil.Substring( AV10RedirURL, 1, AV12pos2-1);
                  }
                  else
                  {
                     AV10RedirURL = StringUtil.Substring( AV10RedirURL, 1, AV12pos2) + StringUtil.Trim( AV15ScriptPath);
                  }
               }
            }
         }
         if ( AV13CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace"+"-&RedirURL:"+AV10RedirURL);
            context.StatusMessage( "GAMTrace"+"-==++-ChangeURLToCurrentVirtualDir"+" ====== END !!!");
         }
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Must run before executePrivate, which reads AV9HttpRequest.
      /// </summary>
      public override void initialize( )
      {
         AV15ScriptPath = "";
         AV9HttpRequest = new GeneXus.Http.Server.GxHttpRequest( context);
         context.Gx_err = 0;
      }

      /// <summary>
      /// 1-based positions in the redirect URL: just past "//", and the first "/" after the host.
      /// </summary>
      private short AV11pos ;
      private short AV12pos2 ;
      private string AV10RedirURL ;
      private string AV15ScriptPath ;
      private string aP1_RedirURL ;
      private GeneXus.Http.Server.GxHttpRequest AV9HttpRequest ;
      private SdtCacheRepository AV13CacheRepository ;
   }

}
