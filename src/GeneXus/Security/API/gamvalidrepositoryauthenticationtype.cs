using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// Finds the authentication type of the name among the repository's (the repository's default
   /// one when the name is empty).
   /// </summary>
   public class gamvalidrepositoryauthenticationtype : GXProcedure
   {
      public gamvalidrepositoryauthenticationtype( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamvalidrepositoryauthenticationtype( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           bool aP1_Flag ,
                           out string aP2_MasterAuthRepositoryGUID ,
                           ref string aP3_AuthTypeName ,
                           out SdtCacheRepository_Authentication aP4_Authentication ,
                           out bool aP5_isValid )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV11Flag = aP1_Flag;
         this.AV12MasterAuthRepositoryGUID = "";
         this.AV13AuthTypeName = aP3_AuthTypeName;
         this.AV14Authentication = new SdtCacheRepository_Authentication(context);
         this.AV15isValid = false;
         initialize();
         ExecutePrivate();
         aP2_MasterAuthRepositoryGUID=this.AV12MasterAuthRepositoryGUID;
         aP3_AuthTypeName=this.AV13AuthTypeName;
         aP4_Authentication=this.AV14Authentication;
         aP5_isValid=this.AV15isValid;
      }

      protected override void ExecutePrivate( )
      {
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV13AuthTypeName)) )
         {
            AV13AuthTypeName = AV8CacheRepository.gxTpr_Defaultauthenticationtypename;
         }
         foreach ( SdtCacheRepository_Authentication AV16Item in AV8CacheRepository.gxTpr_Authentications )
         {
            if ( StringUtil.StrCmp(StringUtil.Lower( StringUtil.Trim( AV16Item.gxTpr_Name)), StringUtil.Lower( StringUtil.Trim( AV13AuthTypeName))) == 0 )
            {
               AV14Authentication = AV16Item;
               AV15isValid = true;
               break;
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
      }

      private SdtCacheRepository AV8CacheRepository ;
      private bool AV11Flag ;
      private string AV12MasterAuthRepositoryGUID ;
      private string AV13AuthTypeName ;
      private SdtCacheRepository_Authentication AV14Authentication ;
      private bool AV15isValid ;
   }

}
