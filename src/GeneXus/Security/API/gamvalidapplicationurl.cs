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
   public class gamvalidapplicationurl : GXProcedure {
      /// <summary>
      /// Standalone entry: builds its own context and data stores and sets IsMain, so cleanup also
      /// closes the connections; the other constructor runs on the caller's context and leaves them
      /// open.
      /// </summary>
      public gamvalidapplicationurl( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamvalidapplicationurl( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtApplicationSDT aP1_Application ,
                           ref string aP2_URL )
      {
         this.AV12CacheRepository = aP0_CacheRepository;
         this.AV9Application = aP1_Application;
         this.AV8URL = aP2_URL;
         initialize();
         ExecutePrivate();
         aP2_URL=this.AV8URL;
      }

      /// <summary>
      /// Passes the aP2_URL field as the in-out URL and returns the result instead of writing it
      /// back.
      /// </summary>
      public string executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                SdtApplicationSDT aP1_Application )
      {
         execute(aP0_CacheRepository, aP1_Application, ref aP2_URL);
         return AV8URL ;
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 SdtApplicationSDT aP1_Application ,
                                 ref string aP2_URL )
      {
         this.AV12CacheRepository = aP0_CacheRepository;
         this.AV9Application = aP1_Application;
         this.AV8URL = aP2_URL;
         SubmitImpl();
         aP2_URL=this.AV8URL;
      }

      protected override void ExecutePrivate( )
      {
         /* GeneXus formulas. */
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV8URL)) )
         {
            if ( ( StringUtil.StartsWith( StringUtil.Lower( AV8URL), "http://") ) || ( StringUtil.StartsWith( StringUtil.Lower( AV8URL), "https://") ) || ( StringUtil.StartsWith( StringUtil.Lower( AV8URL), "ftp://") ) )
            {
            }
            else
            {
               if ( AV9Application.gxTpr_Type == 2 )
               {
               }
               else
               {
                  if ( StringUtil.StartsWith( AV8URL, "/") )
                  {
                     // Removes the first character, the slash; such a path gets no extension,
                     // package or query handling, only the absolute prefix below.
                     AV8URL = StringUtil.Substring( AV8URL, 2, StringUtil.Len( AV8URL));
                  }
                  else
                  {
                     // For "home?x=1" this gives 5 (1-based, 0 when absent), so Params becomes
                     // "x=1" and the URL "home"; the query is cut off so the tests below see only
                     // the path.
                     AV11IndexPar = (short)(StringUtil.StringSearch( AV8URL, "?", 1));
                     if ( AV11IndexPar > 0 )
                     {
                        AV10Params = StringUtil.Substring( AV8URL, AV11IndexPar+1, StringUtil.Len( AV8URL));
                        AV8URL = StringUtil.Substring( AV8URL, 1, AV11IndexPar-1);
                     }
                     if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9Application.gxTpr_Environment.gxTpr_Programextension)) )
                     {
                        // The extension is appended only when "."+extension occurs nowhere in the
                        // path: with "aspx", "home" becomes "home.aspx" and "home.aspx" stays.
                        if ( StringUtil.StringSearch( AV8URL, "."+AV9Application.gxTpr_Environment.gxTpr_Programextension, 1) == 0 )
                        {
                           AV8URL = AV8URL + "." + StringUtil.Trim( AV9Application.gxTpr_Environment.gxTpr_Programextension);
                        }
                     }
                     // A package written as the text "null" counts as none; otherwise "pkg" turns
                     // "home.aspx" into "pkg.home.aspx" unless ".pkg" already occurs.
                     if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9Application.gxTpr_Environment.gxTpr_Programpackage)) && ( StringUtil.StrCmp(AV9Application.gxTpr_Environment.gxTpr_Programpackage, "null") != 0 ) )
                     {
                        if ( StringUtil.StringSearch( AV8URL, "."+AV9Application.gxTpr_Environment.gxTpr_Programpackage, 1) == 0 )
                        {
                           AV8URL = StringUtil.Trim( AV9Application.gxTpr_Environment.gxTpr_Programpackage) + "." + AV8URL;
                        }
                     }
                     if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV10Params)) )
                     {
                        AV8URL = AV8URL + "?" + StringUtil.Trim( AV10Params);
                     }
                  }
                  if ( AV9Application.gxTpr_Useabsoluteurlbyenvironment && ! String.IsNullOrEmpty(StringUtil.RTrim( AV9Application.gxTpr_Environment.gxTpr_Url)) )
                  {
                     AV8URL = StringUtil.Trim( AV9Application.gxTpr_Environment.gxTpr_Url) + AV8URL;
                  }
               }
            }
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
         // Params must be cleared on each run, or a URL without a query would get the previous
         // call's query appended.
         AV10Params = "";
      }

      private short AV11IndexPar ;
      private string AV8URL ;
      private string AV10Params ;
      private SdtCacheRepository AV12CacheRepository ;
      private SdtApplicationSDT AV9Application ;
      private string aP2_URL ;
   }

}
