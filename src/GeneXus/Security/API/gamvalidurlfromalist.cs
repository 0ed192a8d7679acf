/*
 * Splits the list on ";" and compares each entry with the URL, stopping at the first match. A URL
 * that matches no entry adds an error with the caller's code. It also writes a general log line
 * that includes the rejected URL. The repository argument is only stored.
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
   /// Checks that a URL is one of a ";"-separated list of URLs (entries trimmed, compared without
   /// regard to case). A URL not in the list gives the error code passed, with its message.
   /// </summary>
   public class gamvalidurlfromalist : GXProcedure
   {
      public gamvalidurlfromalist( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamvalidurlfromalist( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_URLList ,
                           string aP2_URL ,
                           long aP3_ErrorCode ,
                           out GXBaseCollection<SdtErrorSDT> aP4_Errors )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9URLList = aP1_URLList;
         this.AV10URL = aP2_URL;
         this.AV11ErrorCode = aP3_ErrorCode;
         // Empty on return when the URL was found.
         this.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         ExecutePrivate();
         aP4_Errors=this.AV12Errors;
      }

      protected override void ExecutePrivate( )
      {
         AV14isValid = false;
         AV15aURL = GeneXus.Utils.GxRegex.Split(AV9URLList,";");
         AV16i = 1;
         // The collection is 1-based, so the loop runs from 1 up to and including Count.
         while ( AV16i <= AV15aURL.Count )
         {
            if ( StringUtil.StrCmp(StringUtil.Lower( StringUtil.Trim( AV15aURL.Item(AV16i))), StringUtil.Lower( StringUtil.Trim( AV10URL))) == 0 )
            {
               AV14isValid = true;
               if (true) break;
            }
            AV16i = AV16i+1;
         }
         if ( ! AV14isValid )
         {
            AV13Error = new SdtErrorSDT(context);
            // The message is looked up from the caller's code, so each caller can report its own
            // error for the same check.
            AV13Error.gxTpr_Code = AV11ErrorCode;
            AV13Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV13Error.gxTpr_Code);
            AV12Errors.Add(AV13Error, 0);
            // The rejected URL is appended to the log text after the "URL-not-in-the-list:" label.
            new gamgenerategenerallog(context ).execute(  "GAMValidURLFromAList", "URL-not-in-the-list:"+AV10URL) ;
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
         AV13Error = new SdtErrorSDT(context);
         AV15aURL = new GxSimpleCollection<string>();
      }

      private int AV16i ;
      private long AV11ErrorCode ;
      private bool AV14isValid ;
      private string AV9URLList ;
      private string AV10URL ;
      private SdtCacheRepository AV8CacheRepository ;
      private GXBaseCollection<SdtErrorSDT> AV12Errors ;
      private SdtErrorSDT AV13Error ;
      private GxSimpleCollection<string> AV15aURL ;
   }

}
