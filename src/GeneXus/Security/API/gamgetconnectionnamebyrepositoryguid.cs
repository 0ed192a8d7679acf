/*
 * Finds the name of the database connection that serves a repository. It reads the GAM general
 * settings, fetches the cached GAM connections with gamgetcacheconnectiongam, and takes the first
 * connection whose Repository equals the repository's GUID. When asked, it copies the matched
 * connection into a client connection record and hands it to gamsetconnectioncli. A missing or
 * blank name adds error 30 to the errors instead. Start and end entries go to the debug log: the
 * start entry is gated on the repository's tracing level, the end entry on the general settings'
 * level.
 */
using System;
   using GeneXus.Application;
   using GeneXus.Data;
   using GeneXus.Data.ADO;
   using GeneXus.Data.NTier;
   using GeneXus.Data.NTier.ADO;
   using GeneXus.Procedure;
   using GeneXus.Utils;
   using GeneXus.Programs.genexussecuritycommon;
   using GeneXus.Core.genexus.common;
   using GeneXus.Programs;
namespace GeneXus.Security.API {
   public class gamgetconnectionnamebyrepositoryguid : GXProcedure {
      /// <summary>
      /// Standalone use builds its own context, and IsMain true makes cleanup close that context's
      /// connections.
      /// </summary>
      public gamgetconnectionnamebyrepositoryguid( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Runs inside the caller's context; IsMain false keeps cleanup from closing the caller's
      /// connections.
      /// </summary>
      public gamgetconnectionnamebyrepositoryguid( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           bool aP1_SetConnectionCli ,
                           out string aP2_GAMConnectionName ,
                           out GXBaseCollection<SdtErrorSDT> aP3_Errors )
      {
         this.AV10CacheRepository = aP0_CacheRepository;
         this.AV21SetConnectionCli = aP1_SetConnectionCli;
         this.AV16GAMConnectionName = "" ;
         this.AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         ExecutePrivate();
         aP2_GAMConnectionName=this.AV16GAMConnectionName;
         aP3_Errors=this.AV14Errors;
      }

      /// <summary>
      /// Runs execute and hands the errors back as the return value; this is the same collection
      /// execute wrote to the out field.
      /// </summary>
      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       bool aP1_SetConnectionCli ,
                                                       out string aP2_GAMConnectionName )
      {
         execute(aP0_CacheRepository, aP1_SetConnectionCli, out aP2_GAMConnectionName, out aP3_Errors);
         return AV14Errors ;
      }

      /// <summary>
      /// Sets the same inputs as execute but runs through SubmitImpl, and the outputs are read back
      /// from the fields once that returns.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 bool aP1_SetConnectionCli ,
                                 out string aP2_GAMConnectionName ,
                                 out GXBaseCollection<SdtErrorSDT> aP3_Errors )
      {
         this.AV10CacheRepository = aP0_CacheRepository;
         this.AV21SetConnectionCli = aP1_SetConnectionCli;
         this.AV16GAMConnectionName = "" ;
         this.AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         SubmitImpl();
         aP2_GAMConnectionName=this.AV16GAMConnectionName;
         aP3_Errors=this.AV14Errors;
      }

      protected override void ExecutePrivate( )
      {
         /* GeneXus formulas. */
         new gamgetgamgeneralsetting(context ).execute( out  AV18GAMGeneralSettingSDT) ;
         if ( ( AV10CacheRepository.gxTpr_Enabletracing > 0 ) && new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled())
         {
            AV20GAMDictionary = new SdtGAMDictionary(context);
            AV20GAMDictionary.set("Parm1", AV10CacheRepository.gxTpr_Guid)
            ;
            new GeneXus.Core.genexus.common.SdtLog(context).write("Start_Method", "$genexus.security.api."+AV22Pgmname, 5, AV20GAMDictionary.tojsonstring());
         }
         // The errors collection is replaced here by the one the cache lookup returns, so error 30
         // below is appended to that collection.
         new gamgetcacheconnectiongam(context ).execute( AV18GAMGeneralSettingSDT, false, out  AV14Errors, out  AV12Connections) ;
         AV16GAMConnectionName = "";
         AV23GXV1 = 1;
         // Collections are 1-based: with three connections the index runs 1, 2, 3. An empty list
         // leaves the name empty, which leads to error 30.
         while ( AV23GXV1 <= AV12Connections.Count )
         {
            AV11Connection = AV12Connections.Item(AV23GXV1);
            if ( StringUtil.StrCmp(AV11Connection.gxTpr_Repository, AV10CacheRepository.gxTpr_Guid) == 0 )
            {
               AV16GAMConnectionName = AV11Connection.gxTpr_Name;
               AV19CacheConnectionCli.gxTpr_Key = AV11Connection.gxTpr_Key;
               AV19CacheConnectionCli.gxTpr_Name = AV11Connection.gxTpr_Name;
               AV19CacheConnectionCli.gxTpr_Repository = AV11Connection.gxTpr_Repository;
               AV19CacheConnectionCli.gxTpr_Username = AV11Connection.gxTpr_Username;
               AV19CacheConnectionCli.gxTpr_Userpassword = AV11Connection.gxTpr_Userpassword;
               AV19CacheConnectionCli.gxTpr_Type = AV11Connection.gxTpr_Type;
               AV19CacheConnectionCli.gxTpr_Language = AV11Connection.gxTpr_Language;
               // Stops at the first match, so a later connection naming the same repository is
               // never used.
               if (true) break;
            }
            AV23GXV1 = AV23GXV1+1;
         }
         // RTrim makes a matched connection whose name is only spaces count as not found as well,
         // so it also gets error 30 and skips gamsetconnectioncli.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV16GAMConnectionName)) )
         {
            AV13Error = new SdtErrorSDT(context);
            AV13Error.gxTpr_Code = 30;
            AV13Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV13Error.gxTpr_Code);
            AV14Errors.Add(AV13Error, 0);
         }
         else
         {
            if ( AV21SetConnectionCli )
            {
               // The out argument replaces the errors collection with the one gamsetconnectioncli
               // returns, so errors from the cache lookup are no longer in the result.
               new gamsetconnectioncli(context ).execute( AV19CacheConnectionCli, out  AV14Errors) ;
            }
         }
         // Gated on the general settings rather than the repository's tracing level used at the
         // start, so one log entry can be written without the other.
         if ( ( AV18GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 ) && new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled())
         {
            AV20GAMDictionary = new SdtGAMDictionary(context);
            AV20GAMDictionary.set("Connections", AV12Connections)
            ;
            AV20GAMDictionary.set("GAMConnectionName", AV16GAMConnectionName)
            ;
            new GeneXus.Core.genexus.common.SdtLog(context).write("End_Method", "$genexus.security.api."+AV22Pgmname, 5, AV20GAMDictionary.tojsonstring());
         }
         cleanup();
      }

      public override void cleanup( )
      {
         CloseCursors();
         if ( IsMain )
         {
            context.CloseConnections() ;
         }
         ExitApp();
      }

      public override void initialize( )
      {
         AV16GAMConnectionName = "";
         AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV18GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context);
         AV20GAMDictionary = new SdtGAMDictionary(context);
         AV22Pgmname = "";
         AV12Connections = new GXBaseCollection<SdtConnection>( context, "Connection", "");
         AV11Connection = new SdtConnection(context);
         AV19CacheConnectionCli = new SdtCacheConnectionCli(context);
         AV13Error = new SdtErrorSDT(context);
         // The program name tags both log entries as
         // $genexus.security.api.GAMGetConnectionNameByRepositoryGUID.
         AV22Pgmname = "GAMGetConnectionNameByRepositoryGUID";
         /* GeneXus formulas. */
         AV22Pgmname = "GAMGetConnectionNameByRepositoryGUID";
      }

      private int AV23GXV1 ;
      private string AV16GAMConnectionName ;
      private string AV22Pgmname ;
      private bool AV21SetConnectionCli ;
      private SdtCacheRepository AV10CacheRepository ;
      private GXBaseCollection<SdtErrorSDT> AV14Errors ;
      private GXBaseCollection<SdtConnection> AV12Connections ;
      private SdtGAMGeneralSettingSDT AV18GAMGeneralSettingSDT ;
      private SdtGAMDictionary AV20GAMDictionary ;
      private SdtConnection AV11Connection ;
      private SdtCacheConnectionCli AV19CacheConnectionCli ;
      private SdtErrorSDT AV13Error ;
      /// <summary>
      /// These fields exist so executeUdp can pass them as out arguments to execute.
      /// </summary>
      private string aP2_GAMConnectionName ;
      private GXBaseCollection<SdtErrorSDT> aP3_Errors ;
   }

}
