/*
 * Builds a string that pairs an expiry time 15 minutes from now with a key that gamgenerateuserkey
 * generates for the given repository, joined as "<expiry>;<key>". execute runs initialize, then
 * ExecutePrivate, and returns the string through its out parameter. executeUdp returns the same
 * string directly.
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
   public class gamgeneratekeytocompleteuserdata : GXProcedure
   {
      /// <summary>
      /// Standalone entry with its own context; IsMain lets cleanup close that context's
      /// connections.
      /// </summary>
      public gamgeneratekeytocompleteuserdata( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Shares the caller's context, so cleanup leaves its connections open.
      /// </summary>
      public gamgeneratekeytocompleteuserdata( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           out string aP1_UserDataReqCompleteKey )
      {
         this.AV12CacheRepository = aP0_CacheRepository;
         this.AV10UserDataReqCompleteKey = "" ;
         initialize();
         ExecutePrivate();
         aP1_UserDataReqCompleteKey=this.AV10UserDataReqCompleteKey;
      }

      public string executeUdp( SdtCacheRepository aP0_CacheRepository )
      {
         execute(aP0_CacheRepository, out aP1_UserDataReqCompleteKey);
         return AV10UserDataReqCompleteKey ;
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 out string aP1_UserDataReqCompleteKey )
      {
         this.AV12CacheRepository = aP0_CacheRepository;
         this.AV10UserDataReqCompleteKey = "" ;
         SubmitImpl();
         aP1_UserDataReqCompleteKey=this.AV10UserDataReqCompleteKey;
      }

      protected override void ExecutePrivate( )
      {
         AV9Now = DateTimeUtil.Now( context);
         // TAdd adds 900 seconds, so a call at 10:00:00 gives an expiry of 10:15:00.
         AV8ExpDate = DateTimeUtil.TAdd( AV9Now, 900);
         new gamgenerateuserkey(context ).execute( AV12CacheRepository, out  AV11Key) ;
         // The expiry is written with an 8-character date and a 5-character time (hours and
         // minutes), '/' and ':' as separators and a space between them. The clock is 12-hour when
         // the language's time_fmt is "12" and 24-hour otherwise. Both parts are trimmed, and the
         // semicolon lets a reader split the expiry from the key.
         AV10UserDataReqCompleteKey = StringUtil.Trim( context.localUtil.TToC( AV8ExpDate, 8, 5, (short)(StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0 ? 1 : 0), 1, "/", ":", " ")) + ";" + StringUtil.Trim( AV11Key);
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
      /// Clears the result, key and both times before each run.
      /// </summary>
      public override void initialize( )
      {
         AV10UserDataReqCompleteKey = "";
         AV9Now = DateTime.MinValue;
         AV8ExpDate = DateTime.MinValue;
         AV11Key = "";
      }

      private string AV10UserDataReqCompleteKey ;
      private string AV11Key ;
      private DateTime AV9Now ;
      private DateTime AV8ExpDate ;
      private SdtCacheRepository AV12CacheRepository ;
      private string aP1_UserDataReqCompleteKey ;
   }

}
