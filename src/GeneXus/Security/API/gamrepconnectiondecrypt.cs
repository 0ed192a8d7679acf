using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
   /// <summary>
   /// Decrypts in place the password of a connection read from SysConnectionConfig. The key is the
   /// connection key without its dashes (a GUID gives the 32 hex digits of the cipher key).
   /// </summary>
   public class gamrepconnectiondecrypt : GXProcedure
   {
      public gamrepconnectiondecrypt( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamrepconnectiondecrypt( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( ref SdtConnection aP0_Connection )
      {
         this.AV8Connection = aP0_Connection;
         initialize();
         ExecutePrivate();
         aP0_Connection=this.AV8Connection;
      }

      protected override void ExecutePrivate( )
      {
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV8Connection.gxTpr_Userpassword)) )
         {
            AV8Connection.gxTpr_Userpassword = StringUtil.Trim( this.Decrypt64( AV8Connection.gxTpr_Userpassword, StringUtil.StringReplace( AV8Connection.gxTpr_Key, "-", "")));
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
      }

      private SdtConnection AV8Connection ;
   }

}
