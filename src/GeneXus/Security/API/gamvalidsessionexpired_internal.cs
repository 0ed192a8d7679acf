/*
 * Decides whether a session has expired from its type, idle timeout, last access time and fixed
 * expiry time, measured against the context's current time. ExecutePrivate logs the inputs when
 * the cache repository enables tracing and the log runs at debug level. It then applies a rule
 * that depends on the session type, and finally applies the fixed expiry check whatever the type
 * is. The result starts false and can only be switched to true.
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
   public class gamvalidsessionexpired_internal : GXProcedure
   {
      /// <summary>
      /// Session type code. Only values 1 and 3 have their own rule below; every other value relies
      /// on the shared expiry check alone.
      /// </summary>
      private short AV24SessionType ;
      /// <summary>
      /// Idle timeout in minutes for type 1 sessions; a value of zero or less disables it.
      /// </summary>
      private short AV25WebSessionTimeout ;
      private System.DateTime AV26LastAccess ;
      /// <summary>
      /// DateTime.MinValue here means the session has no fixed expiry.
      /// </summary>
      private System.DateTime AV27Expires ;
      private System.DateTime AV14Now ;
      private System.DateTime AV20ExpiredTime ;
      private String AV29Pgmname ;
      private bool AV15isExpired ;
      private SdtCacheRepository AV8CacheRepository ;
      private SdtGAMDictionary AV28GAMDictionary ;
      private bool aP5_isExpired ;

      public gamvalidsessionexpired_internal( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamvalidsessionexpired_internal( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           short aP1_SessionType ,
                           short aP2_WebSessionTimeout ,
                           System.DateTime aP3_LastAccess ,
                           System.DateTime aP4_Expires ,
                           out bool aP5_isExpired )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV24SessionType = aP1_SessionType;
         this.AV25WebSessionTimeout = aP2_WebSessionTimeout;
         this.AV26LastAccess = aP3_LastAccess;
         this.AV27Expires = aP4_Expires;
         this.AV15isExpired = false ;
         initialize();
         ExecutePrivate();
         aP5_isExpired=this.AV15isExpired;
      }

      public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
                              short aP1_SessionType ,
                              short aP2_WebSessionTimeout ,
                              System.DateTime aP3_LastAccess ,
                              System.DateTime aP4_Expires )
      {
         execute(aP0_CacheRepository, aP1_SessionType, aP2_WebSessionTimeout, aP3_LastAccess, aP4_Expires, out aP5_isExpired);
         return AV15isExpired ;
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 short aP1_SessionType ,
                                 short aP2_WebSessionTimeout ,
                                 System.DateTime aP3_LastAccess ,
                                 System.DateTime aP4_Expires ,
                                 out bool aP5_isExpired )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV24SessionType = aP1_SessionType;
         this.AV25WebSessionTimeout = aP2_WebSessionTimeout;
         this.AV26LastAccess = aP3_LastAccess;
         this.AV27Expires = aP4_Expires;
         this.AV15isExpired = false ;
         SubmitImpl();
         aP5_isExpired=this.AV15isExpired;
      }

      protected override void ExecutePrivate( )
      {
         // The current time is read once, so every comparison below uses the same instant.
         AV14Now = DateTimeUtil.Now( context);
         // The inputs are traced only when Enabletracing is above zero and debug logging is
         // enabled.
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            if ( new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled())
            {
               AV28GAMDictionary = new SdtGAMDictionary(context);
               AV28GAMDictionary.set("SessionType", AV24SessionType);
               AV28GAMDictionary.set("WebSessionTimeout", AV25WebSessionTimeout);
               AV28GAMDictionary.set("LastAccess", AV26LastAccess);
               AV28GAMDictionary.set("Expires", AV27Expires);
               new GeneXus.Core.genexus.common.SdtLog(context).write("Start_Method", "$genexus.security.api."+AV29Pgmname, 5, AV28GAMDictionary.tojsonstring());
            }
         }
         if ( AV24SessionType == 1 )
         {
            // A timeout of zero or less means a type 1 session has no idle limit.
            if ( AV25WebSessionTimeout > 0 )
            {
               // TAdd adds seconds, so the timeout is multiplied by 60. For example, a last access
               // at 10:00:00 with a timeout of 20 gives 10:20:00, and the session counts as
               // expired only when now is strictly later than that.
               AV20ExpiredTime = DateTimeUtil.TAdd( AV26LastAccess, 60*AV25WebSessionTimeout);
               if ( AV14Now > AV20ExpiredTime )
               {
                  AV15isExpired = true;
               }
            }
         }
         else if ( AV24SessionType == 3 )
         {
            // For type 3, an unset expiry (DateTime.MinValue) or a current time not yet past the
            // expiry leaves the session valid; only an expiry that is set and already passed marks
            // it expired.
            if ( ( DateTime.MinValue == AV27Expires ) || ( DateTime.MinValue == AV27Expires ) || ( AV14Now <= AV27Expires ) )
            {
            }
            else
            {
               AV15isExpired = true;
            }
         }
         // This check applies to every session type: an expiry that is set and has passed marks
         // the session expired even when the idle timeout has not run out, for example a type 1
         // session accessed a minute ago.
         if ( ! AV15isExpired && ! ( DateTime.MinValue == AV27Expires ) && ( AV14Now > AV27Expires ) )
         {
            AV15isExpired = true;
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
         AV14Now = DateTime.MinValue;
         AV28GAMDictionary = new SdtGAMDictionary(context);
         AV29Pgmname = "";
         AV20ExpiredTime = DateTime.MinValue;
         /* GeneXus formulas. */
         AV29Pgmname = "GAMValidSessionExpired_internal";
         AV29Pgmname = "GAMValidSessionExpired_internal";
      }

   }

}
