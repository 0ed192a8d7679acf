/*
 * Normalizes a scope text in one pass and sets flags for the scopes it recognizes. execute copies
 * the inputs, starts a fresh valid-scopes SDT and error collection, and passes the rebuilt scope
 * text back through its ref parameter. ExecutePrivate splits the text and asks gamsearchscope
 * whether each cleaned entry is already in the list built so far. It appends new entries with "+"
 * between them and raises the flag that matches each appended name.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
   /// <summary>
   /// Reads a "+"-separated scope list of an OAuth request for an application: the list comes
   /// back trimmed and lower-cased, without blank or repeated entries, and the GAM scopes it asks
   /// for (gam_user_data, gam_user_additional_data, gam_user_roles, session_initial_prop,
   /// session_app_data, gam_idp) are flagged in the valid-scopes SDT. Other scopes are kept in
   /// the list as they are.
   /// </summary>
   public class gamapplicationvalidscopes : GXProcedure
   {
      public gamapplicationvalidscopes( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamapplicationvalidscopes( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// Scope is both input and output: on return it holds the rebuilt list, not the text the
      /// caller passed in.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtApplicationSDT aP1_Application ,
                           string aP2_OAuthType ,
                           ref string aP3_Scope ,
                           out SdtGAMApplicationValidScopes_SDT aP4_GAMApplicationValidScopes_SDT ,
                           out GXBaseCollection<SdtErrorSDT> aP5_Errors )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9Application = aP1_Application;
         this.AV10OAuthType = aP2_OAuthType;
         this.AV11Scope = aP3_Scope;
         this.AV12GAMApplicationValidScopes_SDT = new SdtGAMApplicationValidScopes_SDT(context) ;
         this.AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         ExecutePrivate();
         aP3_Scope=this.AV11Scope;
         aP4_GAMApplicationValidScopes_SDT=this.AV12GAMApplicationValidScopes_SDT;
         aP5_Errors=this.AV13Errors;
      }

      protected override void ExecutePrivate( )
      {
         // Tracing records the raw request values before they are changed.
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-GAMApplicationValidScopes - Application:"+AV9Application.gxTpr_Name+" OAuthType:"+AV10OAuthType+" Scope:"+AV11Scope) ;
         }
         // The plus sign is escaped because the separator is read as a regular expression.
         AV14Scopes = GxRegex.Split(AV11Scope,"\\+");
         AV11Scope = "";
         // Item is 1-based, so the index runs from 1 to Count.
         AV16i = 1;
         while ( AV16i <= AV14Scopes.Count )
         {
            // For example, " OpenID+ GAM_User_Roles ++" yields "openid", "gam_user_roles" and
            // blank entries. The blanks are skipped, Scope becomes "openid+gam_user_roles", and
            // only Gam_user_roles is set.
            AV15OneScope = StringUtil.Trim( StringUtil.Lower( AV14Scopes.Item(AV16i)));
            // gamsearchscope receives the list built so far, and an entry is kept only when that
            // call answers false.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV15OneScope)) && ! new gamsearchscope(context).executeUdp( AV8CacheRepository, AV11Scope, AV15OneScope) )
            {
               // The separator is added only when the list already has an entry, so the result
               // never starts with "+".
               AV11Scope += (String.IsNullOrEmpty(StringUtil.RTrim( AV11Scope)) ? "" : "+") + AV15OneScope;
               // Names are compared after lower-casing, so GAM_IDP and gam_idp set the same flag.
               // An entry matching none of these names stays in the list with no flag.
               if ( StringUtil.StrCmp(AV15OneScope, "gam_user_data") == 0 )
               {
                  AV12GAMApplicationValidScopes_SDT.gxTpr_Gam_user_data = true;
               }
               else if ( StringUtil.StrCmp(AV15OneScope, "gam_user_additional_data") == 0 )
               {
                  AV12GAMApplicationValidScopes_SDT.gxTpr_Gam_user_additional_data = true;
               }
               else if ( StringUtil.StrCmp(AV15OneScope, "gam_user_roles") == 0 )
               {
                  AV12GAMApplicationValidScopes_SDT.gxTpr_Gam_user_roles = true;
               }
               else if ( StringUtil.StrCmp(AV15OneScope, "session_initial_prop") == 0 )
               {
                  AV12GAMApplicationValidScopes_SDT.gxTpr_Session_initial_prop = true;
               }
               else if ( StringUtil.StrCmp(AV15OneScope, "session_app_data") == 0 )
               {
                  AV12GAMApplicationValidScopes_SDT.gxTpr_Session_app_data = true;
               }
               else if ( StringUtil.StrCmp(AV15OneScope, "gam_idp") == 0 )
               {
                  AV12GAMApplicationValidScopes_SDT.gxTpr_Gam_idp = true;
               }
            }
            AV16i = AV16i+1;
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
         // This empty collection is replaced by the split result at the start of ExecutePrivate.
         AV14Scopes = new GxSimpleCollection<string>();
         AV15OneScope = "";
      }

      private int AV16i ;
      private string AV10OAuthType ;
      private string AV11Scope ;
      private string AV15OneScope ;
      private GxSimpleCollection<string> AV14Scopes ;
      private SdtCacheRepository AV8CacheRepository ;
      private SdtApplicationSDT AV9Application ;
      private SdtGAMApplicationValidScopes_SDT AV12GAMApplicationValidScopes_SDT ;
      private GXBaseCollection<SdtErrorSDT> AV13Errors ;
   }

}
