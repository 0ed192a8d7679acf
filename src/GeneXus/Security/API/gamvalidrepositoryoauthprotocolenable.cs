/*
 * Makes one check against the cached repository with no data access. Session type 3 combined with
 * a repository that does not allow OAuth access adds error 3 with its message. Every other case
 * returns an empty collection.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// A device (OAuth, session type 3) session needs a repository that allows OAuth access (else error 3).
   /// </summary>
   public class gamvalidrepositoryoauthprotocolenable : GXProcedure
   {
      public gamvalidrepositoryoauthprotocolenable( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamvalidrepositoryoauthprotocolenable( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           short aP1_SessionType ,
                           out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV11SessionType = aP1_SessionType;
         // A new collection on every call. An empty result means the check passed.
         this.AV9Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "GeneXus.Security.API");
         initialize();
         ExecutePrivate();
         aP2_Errors=this.AV9Errors;
      }

      protected override void ExecutePrivate( )
      {
         // Both conditions must hold, so any session type other than 3 passes whatever the
         // repository setting is.
         if ( ( AV11SessionType == 3 ) && ! AV8CacheRepository.gxTpr_Allowoauthaccess )
         {
            AV10Error = new SdtErrorSDT(context);
            AV10Error.gxTpr_Code = 3;
            AV10Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
            AV9Errors.Add(AV10Error, 0);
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
         // A placeholder instance; the error path replaces it with a new one before use.
         AV10Error = new SdtErrorSDT(context);
      }

      private SdtCacheRepository AV8CacheRepository ;
      private short AV11SessionType ;
      private GXBaseCollection<SdtErrorSDT> AV9Errors ;
      private SdtErrorSDT AV10Error ;
   }

}
