/*
 * Performs one cookie operation, chosen by an exact, case-sensitive match on the operation string;
 * any other value does nothing. The cookie path is the request's script path, and the secure flag
 * follows whether the request was secure. The value is both input and output: get replaces it with
 * the cookie read, rem clears it, and set leaves it as given. The errors collection passes through
 * unchanged.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Server;
namespace GeneXus.Security.API {
   /// <summary>
   /// Reads ("get"), writes ("set", until Expires; an empty date keeps it for the browser
   /// session) or removes ("rem") the named cookie on the path of the application.
   /// </summary>
   public class gamcookieapi : GXProcedure
   {
      public gamcookieapi( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamcookieapi( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Operation ,
                           string aP1_Name ,
                           ref string aP2_Value ,
                           DateTime aP3_Expires ,
                           ref GXBaseCollection<SdtErrorSDT> aP4_Errors )
      {
         this.AV8Operation = aP0_Operation;
         this.AV9Name = aP1_Name;
         this.AV10Value = aP2_Value;
         this.AV11Expires = aP3_Expires;
         this.AV12Errors = aP4_Errors;
         initialize();
         ExecutePrivate();
         aP2_Value=this.AV10Value;
         aP4_Errors=this.AV12Errors;
      }

      protected override void ExecutePrivate( )
      {
         // The path is read for every operation, so set and rem write the cookie on the same path.
         AV14ScriptPath = AV13HTTPRequest.ScriptPath;
         if ( StringUtil.StrCmp(AV8Operation, "get") == 0 )
         {
            AV10Value = context.GetCookie( AV9Name);
         }
         else if ( StringUtil.StrCmp(AV8Operation, "set") == 0 )
         {
            context.SetCookie( AV9Name, AV10Value, AV14ScriptPath, AV11Expires, "", AV13HTTPRequest.Secure) ;
         }
         else if ( StringUtil.StrCmp(AV8Operation, "rem") == 0 )
         {
            AV10Value = "";
            // Removal writes an empty value with an expiry in the past, which makes the browser
            // discard the cookie. It must use the same path as set, or a different cookie would be
            // written instead of replacing this one.
            context.SetCookie( AV9Name, "", AV14ScriptPath, DateTimeUtil.TAdd( DateTimeUtil.Now( context), -86400), "", AV13HTTPRequest.Secure) ;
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
         AV14ScriptPath = "";
         // The request wrapper is created from the current context on each call.
         AV13HTTPRequest = new GxHttpRequest( context);
      }

      private string AV8Operation ;
      private string AV9Name ;
      private string AV10Value ;
      private DateTime AV11Expires ;
      private GXBaseCollection<SdtErrorSDT> AV12Errors ;
      private string AV14ScriptPath ;
      private GxHttpRequest AV13HTTPRequest ;
   }

}
