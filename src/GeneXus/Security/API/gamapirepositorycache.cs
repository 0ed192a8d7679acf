/*
 * Reads, writes or removes a cached repository record, chosen by a mode string. GET fills the
 * caller's SdtCacheRepository from the cached JSON, SET stamps it with the current time and stores
 * it as JSON, and RLO removes its entry. All three use the namespace
 * "com.genexus.gam.repositories" and the trimmed Guid as key, going through gamgetcache,
 * gamsetcache and gamremovecache. Failures are not thrown: in GET and SET each one adds an
 * SdtErrorSDT with code 2 to the returned collection. execute and executeUdp run initialize before
 * ExecutePrivate, while executeSubmit hands off to SubmitImpl.
 */
using System;
using GeneXus.Builders;
using GeneXus.Configuration;
using GeneXus.Data;
using GeneXus.Data.Types;
using GeneXus.Db;
using GeneXus.Mail;
using GeneXus.Metadata;
using GeneXus.Security;
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Office;
using GeneXus.Reorg;
using GeneXus.Coffee;
using GeneXus.Data.ADO;
using GeneXus.Management;
using GeneXus.Data.NTier;
using GeneXus.WebControls;
using GeneXus.Http.Client;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Encryption;
using GeneXus.Http.Server;
using GeneXus.Mime;
using GeneXus.Utils;
using System.Web.Security;
using System.Web.Services.Protocols;
using System.Web;
using System.Web.UI;
using System.Xml.Serialization;
namespace GeneXus.Security.API
{
   public class gamapirepositorycache : GXProcedure
   {
      /// <summary>
      /// Standalone entry: builds its own context and loads the data stores, and IsMain makes
      /// cleanup close that context's connections at the end.
      /// </summary>
      public gamapirepositorycache( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Nested call: shares the caller's context, and IsMain stays false so cleanup leaves the
      /// caller's connections open.
      /// </summary>
      public gamapirepositorycache( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// The repository is held by reference, so GET fills the caller's object in place and hands
      /// it back through the ref parameter. initialize replaces the collection built here with a
      /// fresh empty one before the work starts, so Errors holds only this call's problems, and an
      /// empty collection means success.
      /// </summary>
      public void execute( string aP0_GAMMode ,
                           ref SdtCacheRepository aP1_CacheRepository ,
                           out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         this.AV8GAMMode = aP0_GAMMode;
         this.AV14CacheRepository = aP1_CacheRepository;
         this.AV15Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         ExecutePrivate();
         aP1_CacheRepository=this.AV14CacheRepository;
         aP2_Errors=this.AV15Errors;
      }

      public GXBaseCollection<SdtErrorSDT> executeUdp( string aP0_GAMMode ,
                                                       ref SdtCacheRepository aP1_CacheRepository )
      {
         // Errors come back as the return value instead of an out parameter; the field aP2_Errors
         // only receives the out copy.
         execute(aP0_GAMMode, ref aP1_CacheRepository, out aP2_Errors);
         return AV15Errors ;
      }

      public void executeSubmit( string aP0_GAMMode ,
                                 ref SdtCacheRepository aP1_CacheRepository ,
                                 out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         this.AV8GAMMode = aP0_GAMMode;
         this.AV14CacheRepository = aP1_CacheRepository;
         this.AV15Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         SubmitImpl();
         aP1_CacheRepository=this.AV14CacheRepository;
         aP2_Errors=this.AV15Errors;
      }

      protected override void ExecutePrivate( )
      {
         // The key is the trimmed Guid, e.g. " abc " becomes "abc". The checks below test the
         // right-trimmed Guid, so a blank Guid never reaches the cache in GET or SET.
         AV25GAMCacheKey = StringUtil.Trim( AV14CacheRepository.gxTpr_Guid);
         if ( StringUtil.StrCmp(AV8GAMMode, "GET") == 0 )
         {
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14CacheRepository.gxTpr_Guid)) )
            {
               // On a miss AV26GAMCacheValue comes back empty; AV24Cache receives the CacheAPI
               // object the call works with.
               new gamgetcache(context ).execute( AV14CacheRepository, "com.genexus.gam.repositories", AV28GAMCacheAdditionalName, ref AV25GAMCacheKey, out AV24Cache, out  AV26GAMCacheValue) ;
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV26GAMCacheValue)) )
               {
                  // Overwrites the caller's repository fields with the values in the cached JSON.
                  AV14CacheRepository.FromJSonString(AV26GAMCacheValue, null);
                  // An Id of 0 after parsing counts as not found and is reported with the same
                  // code 2 as a miss.
                  if ( 0 == AV14CacheRepository.gxTpr_Id )
                  {
                     AV9Error = new SdtErrorSDT(context);
                     AV9Error.gxTpr_Code = 2;
                     // The Guid fills the first placeholder of the code-2 message text, and the
                     // other eight arguments are blank.
                     AV9Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code), StringUtil.Trim( AV14CacheRepository.gxTpr_Guid), "", "", "", "", "", "", "", "");
                     AV15Errors.Add(AV9Error, 0);
                  }
               }
               else
               {
                  // Cache miss: nothing is loaded and the repository stays as the caller passed
                  // it.
                  AV9Error = new SdtErrorSDT(context);
                  AV9Error.gxTpr_Code = 2;
                  AV9Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code), StringUtil.Trim( AV14CacheRepository.gxTpr_Guid), "", "", "", "", "", "", "", "");
                  AV15Errors.Add(AV9Error, 0);
               }
            }
            else
            {
               // Blank Guid: no lookup is made at all.
               AV9Error = new SdtErrorSDT(context);
               AV9Error.gxTpr_Code = 2;
               AV9Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code), StringUtil.Trim( AV14CacheRepository.gxTpr_Guid), "", "", "", "", "", "", "", "");
               AV15Errors.Add(AV9Error, 0);
            }
         }
         else if ( StringUtil.StrCmp(AV8GAMMode, "SET") == 0 )
         {
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14CacheRepository.gxTpr_Guid)) )
            {
               // The value looked up here is replaced below. This call provides the CacheAPI
               // object and the key, which is passed by ref, for gamsetcache.
               new gamgetcache(context ).execute( AV14CacheRepository, "com.genexus.gam.repositories", AV28GAMCacheAdditionalName, ref AV25GAMCacheKey, out AV24Cache, out  AV26GAMCacheValue) ;
               AV23Now = DateTimeUtil.Now( context);
               // The load time goes into the caller's object before serializing, so both the
               // stored JSON and the returned repository carry it.
               AV14CacheRepository.gxTpr_Cacheloaddatetime = AV23Now;
               AV26GAMCacheValue = AV14CacheRepository.ToJSonString(false, true);
               new gamsetcache(context ).execute( AV14CacheRepository, ref AV24Cache, AV25GAMCacheKey, AV26GAMCacheValue) ;
            }
            else
            {
               AV9Error = new SdtErrorSDT(context);
               AV9Error.gxTpr_Code = 2;
               AV9Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code), StringUtil.Trim( AV14CacheRepository.gxTpr_Guid), "", "", "", "", "", "", "", "");
               AV15Errors.Add(AV9Error, 0);
            }
         }
         else if ( StringUtil.StrCmp(AV8GAMMode, "RLO") == 0 )
         {
            // RLO has no Guid check, so an empty key goes straight to gamremovecache. Any other
            // mode string does nothing and reports no error.
            new gamremovecache(context ).execute( AV14CacheRepository, "com.genexus.gam.repositories", AV28GAMCacheAdditionalName, AV25GAMCacheKey) ;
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

      /// <summary>
      /// Resets every working variable. AV28GAMCacheAdditionalName stays empty and is passed that
      /// way to each cache call.
      /// </summary>
      public override void initialize( )
      {
         AV15Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV25GAMCacheKey = "";
         AV26GAMCacheValue = "";
         AV28GAMCacheAdditionalName = "";
         AV24Cache = new GeneXus.Utils.CacheAPI();
         AV9Error = new SdtErrorSDT(context);
         AV23Now = DateTime.MinValue;
      }

      private string AV8GAMMode ;
      private string AV25GAMCacheKey ;
      private DateTime AV23Now ;
      private string AV26GAMCacheValue ;
      private string AV28GAMCacheAdditionalName ;
      private GeneXus.Utils.CacheAPI AV24Cache ;
      private SdtCacheRepository AV14CacheRepository ;
      private SdtCacheRepository aP1_CacheRepository ;
      private GXBaseCollection<SdtErrorSDT> AV15Errors ;
      private SdtErrorSDT AV9Error ;
      private GXBaseCollection<SdtErrorSDT> aP2_Errors ;
   }

}
