/*
 * Returns the client IP address for GAM, taken from the context's remote address. When that value
 * is a comma-separated list, only the first entry is kept, with its spaces trimmed.
 */
using GeneXus.Application;
using GeneXus.Data.Factory;
using GeneXus.Data.NTier;
using GeneXus.Memory;
using GeneXus.Program;
using GeneXus.Metadata;
using GeneXus.Services;
using GeneXus.Configuration;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Security.API
{
   public class gamreturncurrentipaddress : GXProcedure
   {
      public gamreturncurrentipaddress( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamreturncurrentipaddress( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( out string aP0_GAMIPAddress )
      {
         this.AV8GAMIPAddress = "" ;
         initialize();
         ExecutePrivate();
         aP0_GAMIPAddress=this.AV8GAMIPAddress;
      }

      public string executeUdp( )
      {
         this.execute(out aP0_GAMIPAddress);
         return AV8GAMIPAddress ;
      }

      public void executeSubmit( out string aP0_GAMIPAddress )
      {
         this.AV8GAMIPAddress = "" ;
         SubmitImpl();
         aP0_GAMIPAddress=this.AV8GAMIPAddress;
      }

      protected override void ExecutePrivate( )
      {
         AV9GAMIPAddresses = this.context.GetRemoteAddress();
         AV10aGAMIPAddress = GxRegex.Split(AV9GAMIPAddresses,",");
         if ( AV10aGAMIPAddress.Count > 0 )
         {
            // The collection index starts at 1, so GetString(1) is the first entry. Trim drops the
            // space left after each comma.
            AV8GAMIPAddress = StringUtil.Trim( AV10aGAMIPAddress.GetString(1));
         }
         else
         {
            // When the split gives no entries, the raw value is used instead, cut to its first 60
            // characters and trimmed.
            AV8GAMIPAddress = StringUtil.Trim( StringUtil.Substring( AV9GAMIPAddresses, 1, 60));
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
         AV8GAMIPAddress = "";
         AV9GAMIPAddresses = "";
         AV10aGAMIPAddress = new GeneXus.Utils.GxSimpleCollection<string>();
      }

      private string AV8GAMIPAddress ;
      private string AV9GAMIPAddresses ;
      private GeneXus.Utils.GxSimpleCollection<string> AV10aGAMIPAddress ;
      private string aP0_GAMIPAddress ;
   }

}
