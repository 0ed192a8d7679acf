/*
 * Builds the base URL of the current web request: scheme, host, an optional port and the script
 * path. It returns an empty string when gamiswebapplication reports that the program is not
 * running as a web application. The request data comes from a GxHttpRequest created in initialize,
 * so execute must run initialize before ExecutePrivate.
 */
using System;
using GeneXus.Builders;
using GeneXus.Configuration;
using GeneXus.Data;
using GeneXus.Data.Types;
using GeneXus.Db;
using GeneXus.Mail;
using GeneXus.Metadata;
using GeneXus.Security;
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Office;
using GeneXus.Reorg;
using GeneXus.Coffee;
using GeneXus.Data.ADO;
using GeneXus.Management;
using GeneXus.Data.NTier;
using GeneXus.WebControls;
using GeneXus.Http.Client;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Encryption;
using GeneXus.Http.Server;
using GeneXus.Mime;
using GeneXus.Utils;
using System.Web.Security;
using System.Web.Services.Protocols;
using System.Web;
using System.Web.UI;
using System.Xml.Serialization;
namespace GeneXus.Security.API
{
   public class gamreturncurrentdomain : GXProcedure
   {
      /// <summary>
      /// Standalone entry with its own context; IsMain lets cleanup close that context's
      /// connections.
      /// </summary>
      public gamreturncurrentdomain( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamreturncurrentdomain( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( bool aP0_IncludePort ,
                           out string aP1_CurrentDomain )
      {
         this.AV15IncludePort = aP0_IncludePort;
         this.AV9CurrentDomain = "" ;
         initialize();
         ExecutePrivate();
         aP1_CurrentDomain=this.AV9CurrentDomain;
      }

      public string executeUdp( bool aP0_IncludePort )
      {
         execute(aP0_IncludePort, out aP1_CurrentDomain);
         return AV9CurrentDomain ;
      }

      public void executeSubmit( bool aP0_IncludePort ,
                                 out string aP1_CurrentDomain )
      {
         this.AV15IncludePort = aP0_IncludePort;
         this.AV9CurrentDomain = "" ;
         SubmitImpl();
         aP1_CurrentDomain=this.AV9CurrentDomain;
      }

      protected override void ExecutePrivate( )
      {
         AV14CurrentURL = "";
         // Outside a web application nothing is appended and the result is empty.
         if ( new gamiswebapplication(context ).executeUdp( ) )
         {
            // A Secure value of 1 selects https; any other value gives http.
            if ( AV12URLExecute.Secure == 1 )
            {
               AV14CurrentURL = "https://";
            }
            else
            {
               AV14CurrentURL = "http://";
            }
            AV14CurrentURL += AV12URLExecute.ServerHost;
            if ( AV15IncludePort )
            {
               AV8CurrentPort = "";
               if ( AV12URLExecute.Secure == 1 )
               {
                  if ( ! ( AV12URLExecute.ServerPort == 443 ) )
                  {
                     // Str formats the port in a 10-wide field with no decimals, and Trim strips
                     // the padding.
                     AV8CurrentPort = ":" + StringUtil.Trim( StringUtil.Str( AV12URLExecute.ServerPort, 10, 0));
                  }
               }
               else
               {
                  if ( ( AV12URLExecute.ServerPort != 80 ) && ( AV12URLExecute.ServerPort != 0 ) )
                  {
                     AV8CurrentPort = ":" + StringUtil.Trim( StringUtil.Str( AV12URLExecute.ServerPort, 10, 0));
                  }
               }
               AV14CurrentURL += AV8CurrentPort;
            }
            // A script path of "//" becomes a single "/", so the URL does not end in a double
            // slash. Any other path is appended as it is.
            if ( StringUtil.StrCmp(StringUtil.Trim( AV12URLExecute.ScriptPath), "//") == 0 )
            {
               AV14CurrentURL += "/";
            }
            else
            {
               AV14CurrentURL += AV12URLExecute.ScriptPath;
            }
         }
         // Trimmed so surrounding spaces from the parts do not reach the caller.
         AV9CurrentDomain = StringUtil.Trim( AV14CurrentURL);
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
         AV9CurrentDomain = "";
         AV14CurrentURL = "";
         AV12URLExecute = new GeneXus.Http.Server.GxHttpRequest(context);
         AV8CurrentPort = "";
      }

      private string AV8CurrentPort ;
      private bool AV15IncludePort ;
      private string AV9CurrentDomain ;
      private string AV14CurrentURL ;
      private GeneXus.Http.Server.GxHttpRequest AV12URLExecute ;
      private string aP1_CurrentDomain ;
   }

}
