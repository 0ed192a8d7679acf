/*
 * Matches a session URL against each entry of the application's custom single-logout list and
 * returns the matching entry as written. Entries are checked in list order and the loop stops at
 * the first match, so an earlier entry wins over any later one. A trace line is written only when
 * the repository enables tracing.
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
   /// Like gamremotlogoutdetectappcallbackurl, over the application's custom single-logout URLs
   /// (";"-separated): returns the first one whose site (scheme, host and port) begins the
   /// session's URL, compared without regard to case; "" when none does.
   /// </summary>
   public class gamremotlogoutdetectappslourl : GXProcedure
   {
      public gamremotlogoutdetectappslourl( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamremotlogoutdetectappslourl( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtApplicationSDT aP1_Application ,
                           string aP2_SesURL ,
                           out string aP3_AppSLOURL )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9Application = aP1_Application;
         this.AV10SesURL = aP2_SesURL;
         this.AV11AppSLOURL = "" ;
         initialize();
         ExecutePrivate();
         aP3_AppSLOURL=this.AV11AppSLOURL;
      }

      protected override void ExecutePrivate( )
      {
         // The session URL is lowered once here, while each site is lowered inside the loop, so
         // both sides of the comparison are lower case. The returned value keeps the entry's own
         // trimmed text.
         AV12SessionURL = StringUtil.Lower( StringUtil.Trim( AV10SesURL));
         AV13aSLOURL = GeneXus.Utils.GxRegex.Split(AV9Application.gxTpr_Clientsinglelogoutcustomurlsslo,";");
         // The collection is 1-based, so the index runs from 1 up to Count.
         AV14i = 1;
         while ( AV14i <= AV13aSLOURL.Count )
         {
            AV15SLOURL = StringUtil.Trim( AV13aSLOURL.Item(AV14i));
            // The site ends at the first "/" after "://".
            AV16Pos = StringUtil.StringSearch( AV15SLOURL, "/", StringUtil.StringSearch( AV15SLOURL, "://", 1)+3);
            // StringSearch is 1-based and returns 0 when nothing is found. If "://" sits at
            // position 6, the "/" search starts at 9, and a "/" found at 15 makes the site the
            // first 14 characters. With no "/", the whole entry is the site. With no "://", the
            // search starts at position 3.
            AV17Site = StringUtil.Lower( ( AV16Pos > 0 ) ? StringUtil.Substring( AV15SLOURL, 1, AV16Pos-1) : AV15SLOURL);
            // An empty site, which comes from an empty entry such as one between doubled ";", is
            // skipped rather than compared, since the zero-length start of any session URL would
            // otherwise match it.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV17Site)) && ( StringUtil.StrCmp(AV17Site, StringUtil.Substring( AV12SessionURL, 1, StringUtil.Len( AV17Site))) == 0 ) )
            {
               AV11AppSLOURL = AV15SLOURL;
               if (true) break;
            }
            AV14i = AV14i+1;
         }
         // The trace is written whenever tracing is on, and it shows an empty result when no entry
         // matched.
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&AppSLOURL:"+AV11AppSLOURL);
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
         AV12SessionURL = "";
         AV13aSLOURL = new GxSimpleCollection<string>();
         AV15SLOURL = "";
         AV17Site = "";
      }

      private int AV14i ;
      private int AV16Pos ;
      private string AV10SesURL ;
      private string AV11AppSLOURL ;
      private string AV12SessionURL ;
      private string AV15SLOURL ;
      private string AV17Site ;
      private SdtCacheRepository AV8CacheRepository ;
      private SdtApplicationSDT AV9Application ;
      private GxSimpleCollection<string> AV13aSLOURL ;
   }

}
