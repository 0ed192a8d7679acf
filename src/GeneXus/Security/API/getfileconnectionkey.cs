/*
 * Reads the connection key stored as a text file in the application's physical folder and returns
 * it trimmed. execute clears the key before initialize and ExecutePrivate run, so a missing file
 * yields the empty string. executeUdp wraps execute for callers that want a return value instead
 * of an out parameter.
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
   /// The connection key kept in the file connectionkey.gam of the application folder ("" when there
   /// is no such file).
   /// </summary>
   public class getfileconnectionkey : GXProcedure
   {
      public getfileconnectionkey( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public getfileconnectionkey( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( out string aP0_SysConnCfgKey )
      {
         this.AV8SysConnCfgKey = "" ;
         initialize();
         ExecutePrivate();
         aP0_SysConnCfgKey=this.AV8SysConnCfgKey;
      }

      public string executeUdp( )
      {
         // The out argument goes to a field. The returned value is AV8SysConnCfgKey, which holds
         // the same string once execute finishes.
         execute(out aP0_SysConnCfgKey);
         return AV8SysConnCfgKey ;
      }

      protected override void ExecutePrivate( )
      {
         // This is the same file name that migraconnectiongamfileto405 writes its new key to.
         AV9FileName = System.IO.Path.Combine(context.GetPhysicalPath(), "connectionkey.gam");
         // File.Exists also returns false for a path that cannot be checked, and that case leaves
         // the key empty as well.
         if ( System.IO.File.Exists(AV9FileName) )
         {
            AV8SysConnCfgKey = StringUtil.Trim( System.IO.File.ReadAllText(AV9FileName));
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
         AV9FileName = "";
      }

      private string AV8SysConnCfgKey ;
      private string AV9FileName ;
      private string aP0_SysConnCfgKey ;
   }

}
