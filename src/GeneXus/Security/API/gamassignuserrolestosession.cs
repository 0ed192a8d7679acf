/*
 * Stores the given role collection in the session object that the caller passes by reference and
 * gets back.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// Puts the roles into the session.
   /// </summary>
   public class gamassignuserrolestosession : GXProcedure
   {
      public gamassignuserrolestosession( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamassignuserrolestosession( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// The session returns to the caller through the same ref parameter after its roles are set.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           GXBaseCollection<SdtRoleSDT> aP1_Roles ,
                           ref SdtSessionSDT aP2_Session )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV11Roles = aP1_Roles;
         this.AV12Session = aP2_Session;
         initialize();
         ExecutePrivate();
         aP2_Session=this.AV12Session;
      }

      protected override void ExecutePrivate( )
      {
         // The session's Roles property is assigned the given collection, whatever roles the
         // session held before.
         AV12Session.gxTpr_Roles = AV11Roles;
         cleanup();
      }

      /// <summary>
      /// Connections are closed only when this procedure created its own context through the
      /// parameterless constructor.
      /// </summary>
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

      private SdtCacheRepository AV8CacheRepository ;
      private GXBaseCollection<SdtRoleSDT> AV11Roles ;
      private SdtSessionSDT AV12Session ;
   }

}
