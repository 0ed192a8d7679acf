/*
 * Reads two headers of the current HTTP request and decides whether the call comes from a device.
 * ExecutePrivate passes a non-blank Authorization value to cleanaccesstoken and bases the answer
 * on whether that call reported errors.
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
   /// Whether the request comes from a device (an OAuth client): it does when it carries an access
   /// token in its "Authorization" header; hands back the token without its scheme and the client id of
   /// the "GXClientId" header.
   /// </summary>
   public class gamaccessfromdevice : GXProcedure
   {
      public gamaccessfromdevice( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamaccessfromdevice( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( out string aP0_OauthToken ,
                           out string aP1_AppClientId ,
                           out bool aP2_isFromDevice )
      {
         this.AV8OauthToken = "";
         this.AV9AppClientId = "";
         this.AV10isFromDevice = false;
         initialize();
         ExecutePrivate();
         aP0_OauthToken=this.AV8OauthToken;
         aP1_AppClientId=this.AV9AppClientId;
         aP2_isFromDevice=this.AV10isFromDevice;
      }

      protected override void ExecutePrivate( )
      {
         // The raw header value is kept as is until cleanaccesstoken rewrites it through its ref
         // parameter.
         AV8OauthToken = AV11HTTPRequest.GetHeader("Authorization");
         AV9AppClientId = StringUtil.Trim( AV11HTTPRequest.GetHeader("GXClientId"));
         // Without an Authorization value the answer stays false, though the client id is still
         // returned.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV8OauthToken)) )
         {
            new cleanaccesstoken(context ).execute( ref  AV8OauthToken, out  AV12Errors) ;
            // Any error from the token cleanup means the request is not treated as coming from a
            // device.
            AV10isFromDevice = ( AV12Errors.Count == 0 );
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
         // Wraps the request of this context, so the headers come from the request being served.
         AV11HTTPRequest = new GxHttpRequest( context);
         AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "GeneXus.Security.API");
      }

      private string AV8OauthToken ;
      private string AV9AppClientId ;
      private bool AV10isFromDevice ;
      private GxHttpRequest AV11HTTPRequest ;
      private GXBaseCollection<SdtErrorSDT> AV12Errors ;
   }

}
