/*
 * Runs without touching any data store: initialize only fetches the web session from the context,
 * and ExecutePrivate parses the stored value into the object that execute created.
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
   /// The session kept as JSON under the web-session key "GAMSession" (written by
   /// gamsavewebsessionsession); an empty session when there is none.
   /// </summary>
   public class gamreadwebsessionsession : GXProcedure
   {
      public gamreadwebsessionsession( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamreadwebsessionsession( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( out SdtSessionSDT aP0_Session )
      {
         // The object is created before the read, so a missing or blank value still returns this
         // fresh, empty object.
         this.AV8Session = new SdtSessionSDT(context);
         initialize();
         ExecutePrivate();
         aP0_Session=this.AV8Session;
      }

      protected override void ExecutePrivate( )
      {
         AV9String = AV20WebSession.Get("GAMSession");
         // RTrim makes a value made only of spaces count as absent, so FromJSonString is never
         // handed blank text.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9String)) )
         {
            AV8Session.FromJSonString(AV9String, null);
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
         AV9String = "";
         AV20WebSession = context.GetSession();
      }

      private SdtSessionSDT AV8Session ;
      private string AV9String ;
      private IGxSession AV20WebSession ;
   }

}
