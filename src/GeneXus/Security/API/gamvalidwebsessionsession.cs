/*
 * Checks the session object the caller already holds, in order. The ended and status test comes
 * first. Expiry is then checked by gamvalidsessionexpired_internal, using the session type, web
 * session timeout, last access and expiry time. Only a session that passes both gets its last
 * access set to now. It is then handed to gamsavewebsessionsession with the caller's save flag.
 * The flag passed first is only stored.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// Validates the session kept in the web session without reading the table: an ended or
   /// not active session gives error 16, an expired one error 13 (and the web session is deleted);
   /// otherwise its last access moves to now and it is saved back when asked.
   /// </summary>
   public class gamvalidwebsessionsession : GXProcedure
   {
      public gamvalidwebsessionsession( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamvalidwebsessionsession( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           bool aP1_Flag ,
                           bool aP2_isSaveWebSession ,
                           ref SdtSessionSDT aP3_Session ,
                           out GXBaseCollection<SdtErrorSDT> aP4_Errors )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV11Flag = aP1_Flag;
         this.AV12isSaveWebSession = aP2_isSaveWebSession;
         // Returned through the ref parameter, so the caller sees the new last access time.
         this.AV13Session = aP3_Session;
         this.AV9Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "GeneXus.Security.API");
         initialize();
         ExecutePrivate();
         aP3_Session=this.AV13Session;
         aP4_Errors=this.AV9Errors;
      }

      protected override void ExecutePrivate( )
      {
         // Read once at the start and used as the new last access value.
         AV14Now = DateTimeUtil.Now( context);
         // The status must be exactly "A". Any other value, including empty, gives error 16, as
         // does an ended session even when its status is "A". The expiry check does not run in
         // that case.
         if ( AV13Session.gxTpr_Isended || ( StringUtil.StrCmp(AV13Session.gxTpr_Status, "A") != 0 ) )
         {
            AV10Error = new SdtErrorSDT(context);
            AV10Error.gxTpr_Code = 16;
            AV10Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
            AV9Errors.Add(AV10Error, 0);
         }
         else
         {
            // The policy's web session timeout is narrowed to short before it is passed.
            new gamvalidsessionexpired_internal(context ).execute(  AV8CacheRepository,  AV13Session.gxTpr_Type,  (short)(AV13Session.gxTpr_Securitypolicy.gxTpr_Websessiontimeout),  AV13Session.gxTpr_Lastaccess,  AV13Session.gxTpr_Expires, out  AV15isExpired) ;
            if ( AV15isExpired )
            {
               AV10Error = new SdtErrorSDT(context);
               AV10Error.gxTpr_Code = 13;
               AV10Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
               AV9Errors.Add(AV10Error, 0);
               // After error 13 the web session and its cookie are removed, so a later request no
               // longer finds this session.
               new gamdeletewebsessionandcookie(context ).execute(  AV8CacheRepository,  false) ;
            }
            else
            {
               // Only a session that is neither ended nor expired has its last access moved
               // forward.
               AV13Session.gxTpr_Lastaccess = AV14Now;
               // Save errors go into a separate collection that is never copied to the caller's,
               // so a failed save does not show up in the returned errors.
               new gamsavewebsessionsession(context ).execute(  AV8CacheRepository,  AV12isSaveWebSession,  AV13Session, out  AV16Errors) ;
            }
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
         AV10Error = new SdtErrorSDT(context);
         AV16Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "GeneXus.Security.API");
      }

      private SdtCacheRepository AV8CacheRepository ;
      private bool AV11Flag ;
      private bool AV12isSaveWebSession ;
      private SdtSessionSDT AV13Session ;
      private GXBaseCollection<SdtErrorSDT> AV9Errors ;
      private SdtErrorSDT AV10Error ;
      private DateTime AV14Now ;
      private bool AV15isExpired ;
      private GXBaseCollection<SdtErrorSDT> AV16Errors ;
   }

}
