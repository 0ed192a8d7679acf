/*
 * Writes a remember-me cookie after login. execute stores the repository settings, session
 * parameters and session. ExecutePrivate builds the cookie value from them and hands it to
 * gamcookieapi with an expiry date, or writes nothing when the condition fails.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// Remembers the user of the session in the "GAMRememberUser" cookie ("type,token") for the
   /// repository's remember-me timeout (days), when asked to and the repository remembers users.
   /// </summary>
   public class gamsaverememberuser : GXProcedure
   {
      public gamsaverememberuser( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamsaverememberuser( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtAPISessionParSDT aP1_SessionPar ,
                           SdtSessionSDT aP2_Session )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV11SessionPar = aP1_SessionPar;
         this.AV12Session = aP2_Session;
         initialize();
         ExecutePrivate();
      }

      protected override void ExecutePrivate( )
      {
         // Rememberuser serves both as the switch (any value above 0) and as the number stored at
         // the front of the cookie.
         if ( ( AV11SessionPar.gxTpr_Rememberuser > 0 ) && ( StringUtil.StrCmp(AV8CacheRepository.gxTpr_Userremembermetype, "None") != 0 ) )
         {
            // For example, Rememberuser 2 and token "abc" give "2,abc". Str with width 4 pads the
            // number, and Trim strips that padding.
            AV13Value = StringUtil.Trim( StringUtil.Str( AV11SessionPar.gxTpr_Rememberuser, 4, 0)) + "," + StringUtil.Trim( AV12Session.gxTpr_Token);
            // The expiry is now plus the timeout times 86400 seconds, so a timeout of 7 adds
            // 604800 seconds.
            new gamcookieapi(context ).execute(  "set",  "GAMRememberUser", ref  AV13Value,  DateTimeUtil.TAdd( DateTimeUtil.Now( context), 86400*AV8CacheRepository.gxTpr_Userremembermetimeout), ref  AV14Errors) ;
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
         AV13Value = "";
         // Created fresh on each run to receive the cookie call's errors through its ref
         // parameter.
         AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "GeneXus.Security.API");
      }

      private SdtCacheRepository AV8CacheRepository ;
      private SdtAPISessionParSDT AV11SessionPar ;
      private SdtSessionSDT AV12Session ;
      private string AV13Value ;
      private GXBaseCollection<SdtErrorSDT> AV14Errors ;
   }

}
