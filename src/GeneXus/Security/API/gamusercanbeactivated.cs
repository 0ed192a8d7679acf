/*
 * Decides whether a user may still be activated, from a cache repository's settings and the user's
 * initial date. Each entry point stores its arguments in fields, ExecutePrivate computes the
 * result into AV11isUserOK, and the caller gets that flag back. Only activation method "U" with a
 * positive timeout can yield false. Every other method, including "D", leaves the result true.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
namespace GeneXus.Security.API
{
   public class gamusercanbeactivated : GXProcedure
   {
      /// <summary>
      /// Creates its own context and sets IsMain, so cleanup also closes the connections.
      /// </summary>
      public gamusercanbeactivated( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores(context);
         IsMain = true ;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Uses the caller's context. IsMain is false, so cleanup leaves its connections open.
      /// </summary>
      public gamusercanbeactivated( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           DateTime aP1_UserInitDate ,
                           out bool aP2_isUserOK )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9UserInitDate = aP1_UserInitDate;
         this.AV11isUserOK = false ;
         initialize();
         ExecutePrivate();
         aP2_isUserOK=this.AV11isUserOK;
      }

      public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
                              DateTime aP1_UserInitDate )
      {
         // The out value goes to a spare field. The result is read back from AV11isUserOK.
         execute(aP0_CacheRepository, aP1_UserInitDate, out aP2_isUserOK);
         return AV11isUserOK ;
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 DateTime aP1_UserInitDate ,
                                 out bool aP2_isUserOK )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9UserInitDate = aP1_UserInitDate;
         this.AV11isUserOK = false ;
         SubmitImpl();
         aP2_isUserOK=this.AV11isUserOK;
      }

      protected override void ExecutePrivate( )
      {
         // Starts permissive, so unknown methods and a zero or negative timeout still give true.
         AV11isUserOK = true ;
         if ( StringUtil.StrCmp(AV8CacheRepository.gxTpr_Useractivationmethod, "U") == 0 )
         {
            if ( AV8CacheRepository.gxTpr_Userautomaticactivationtimeout > 0 )
            {
               AV10Now = DateTimeUtil.Now( context);
               // The timeout times 3600 is added to the initial date: a timeout of 2 passes 7200
               // to TAdd.
               AV9UserInitDate = DateTimeUtil.TAdd( AV9UserInitDate, 3600*(AV8CacheRepository.gxTpr_Userautomaticactivationtimeout));
               // The deadline itself still counts as valid. Only a later current time gives false.
               if ( AV10Now <= AV9UserInitDate )
               {
               }
               else
               {
                  AV11isUserOK = false ;
               }
            }
         }
         else if ( StringUtil.StrCmp(AV8CacheRepository.gxTpr_Useractivationmethod, "D") == 0 )
         {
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
         AV10Now = DateTime.MinValue;
      }

      private DateTime AV9UserInitDate ;
      private DateTime AV10Now ;
      private bool AV11isUserOK ;
      private SdtCacheRepository AV8CacheRepository ;
      /// <summary>
      /// Throwaway target for the out argument in executeUdp.
      /// </summary>
      private bool aP2_isUserOK ;
   }

}
