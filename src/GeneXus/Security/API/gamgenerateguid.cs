/*
 * Makes a fresh random identifier on each call, independent of any input or stored data.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// A new GUID as 32 hexadecimal digits.
   /// </summary>
   public class gamgenerateguid : GXProcedure
   {
      public gamgenerateguid( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamgenerateguid( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// The only output; a new value is returned each time execute is called.
      /// </summary>
      public void execute( out string aP0_GUID )
      {
         this.AV8GUID = "";
         initialize();
         ExecutePrivate();
         aP0_GUID=this.AV8GUID;
      }

      protected override void ExecutePrivate( )
      {
         // Format N writes the GUID as 32 lowercase hexadecimal digits with no hyphens or braces,
         // instead of the usual 36-character form with four hyphens.
         AV8GUID = Guid.NewGuid().ToString("N");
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
      }

      private string AV8GUID ;
   }

}
