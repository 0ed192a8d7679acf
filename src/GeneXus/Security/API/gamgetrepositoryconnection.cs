/*
 * Finds the client connection for the current request and loads the repository it belongs to. A
 * connection serialized as JSON in the web session under "GAMConCli" is used as is; otherwise the
 * general settings are read, the configured connections are listed and the first one is loaded. A
 * connection with no name gives error 30; otherwise the repository is fetched and, only if that
 * reports no errors, the connection is checked against it. Each called procedure replaces the
 * error collection with its own, so the returned errors are those of the last call made.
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
   /// The repository of the current connection: the client connection bound to the web session
   /// (GAMConCli), else the first configured connection (error 30 when there is none). Its repository
   /// is taken from the cache or loaded (and cached); the connection must be one of the repository's.
   /// </summary>
   public class gamgetrepositoryconnection : GXProcedure
   {
      public gamgetrepositoryconnection( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamgetrepositoryconnection( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( ref SdtCacheRepository aP0_CacheRepository ,
                           out SdtCacheConnectionCli aP1_CacheConnectionCli ,
                           out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9CacheConnectionCli = new SdtCacheConnectionCli(context) ;
         this.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         ExecutePrivate();
         aP0_CacheRepository=this.AV8CacheRepository;
         aP1_CacheConnectionCli=this.AV9CacheConnectionCli;
         aP2_Errors=this.AV10Errors;
      }

      protected override void ExecutePrivate( )
      {
         AV11ConCli = context.GetSession().Get("GAMConCli");
         // RTrim comes first, so a session value made only of spaces counts as absent.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV11ConCli)) )
         {
            AV9CacheConnectionCli.FromJSonString(AV11ConCli, null);
         }
         else
         {
            new gamgetgamgeneralsetting(context ).execute( out  AV12GAMGeneralSettingSDT) ;
            // AV10Errors is replaced here by the collection this call returns.
            new gamgetcacheconnectiongam(context ).execute( AV12GAMGeneralSettingSDT, false, out  AV10Errors, out  AV13Connections) ;
            if ( AV13Connections.Count > 0 )
            {
               // Collections are indexed from 1 here, so this loads the first configured
               // connection; its errors replace those of the listing call.
               new gamgetconnectiongam(context ).execute( AV13Connections.Item(1).gxTpr_Name, AV13Connections.Item(1).gxTpr_Repository, false, out  AV9CacheConnectionCli, out  AV10Errors) ;
            }
         }
         // Both branches reach this check: an empty name, whether from the session JSON or because
         // no connection was loaded, means there is no connection to use.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV9CacheConnectionCli.gxTpr_Name)) )
         {
            AV14Error = new SdtErrorSDT(context);
            AV14Error.gxTpr_Code = 30;
            AV14Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
            AV10Errors.Add(AV14Error, 0);
         }
         else
         {
            // Replaces both the repository passed in by ref and the error collection, so errors
            // from the connection lookup are not carried over.
            new gamgetcacherepository(context ).execute( AV9CacheConnectionCli.gxTpr_Repository, out  AV8CacheRepository, out  AV10Errors) ;
            if ( AV10Errors.Count == 0 )
            {
               // Its result again replaces the error collection.
               new gamvalidconnecioninrepository(context ).execute( AV8CacheRepository, AV9CacheConnectionCli, out  AV10Errors) ;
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
         AV11ConCli = "";
         AV12GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context);
         AV13Connections = new GXBaseCollection<SdtConnection>( context, "Connection", "");
      }

      private string AV11ConCli ;
      private SdtCacheRepository AV8CacheRepository ;
      private SdtCacheConnectionCli AV9CacheConnectionCli ;
      private SdtGAMGeneralSettingSDT AV12GAMGeneralSettingSDT ;
      private SdtErrorSDT AV14Error ;
      private GXBaseCollection<SdtErrorSDT> AV10Errors ;
      private GXBaseCollection<SdtConnection> AV13Connections ;
   }

}
