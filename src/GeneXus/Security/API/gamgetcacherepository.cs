/*
 * Fetches a repository through gamapirepositorycache with a GET. When that reports any error, it
 * loads the repository with gamloadrepositorycache instead and returns what that last call
 * produced.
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
   /// The repository of the given GUID as it is in the cache, loaded into the cache when it is not
   /// there yet; error 2 when the database has no such repository.
   /// </summary>
   public class gamgetcacherepository : GXProcedure
   {
      public gamgetcacherepository( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamgetcacherepository( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_RepositoryGUID ,
                           out SdtCacheRepository aP1_CacheRepository ,
                           out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         this.AV8RepositoryGUID = aP0_RepositoryGUID;
         this.AV9CacheRepository = new SdtCacheRepository(context) ;
         this.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         ExecutePrivate();
         aP1_CacheRepository=this.AV9CacheRepository;
         aP2_Errors=this.AV10Errors;
      }

      protected override void ExecutePrivate( )
      {
         // The GET starts from an object that holds only the trimmed GUID.
         AV9CacheRepository.gxTpr_Guid = StringUtil.Trim( AV8RepositoryGUID);
         new gamapirepositorycache(context ).execute( "GET", ref  AV9CacheRepository, out  AV10Errors) ;
         // Any error, not one specific code, triggers the load. The load then replaces both the
         // repository and the error list, so the GET's errors are not returned.
         if ( AV10Errors.Count > 0 )
         {
            // Passes the untrimmed GUID, unlike the GET above.
            new gamloadrepositorycache(context ).execute( AV8RepositoryGUID, true, out  AV9CacheRepository, out  AV10Errors) ;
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

      private string AV8RepositoryGUID ;
      private SdtCacheRepository AV9CacheRepository ;
      private GXBaseCollection<SdtErrorSDT> AV10Errors ;
   }

}
