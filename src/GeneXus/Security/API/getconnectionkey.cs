/*
 * Finds the key for the system connection configuration by trying sources in order. It checks the
 * environment first, then a file, and runs the migration procedure when both give nothing. The
 * first non-blank result wins and is returned through execute or executeUdp.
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
   public class getconnectionkey : GXProcedure
   {
      public getconnectionkey( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public getconnectionkey( IGxContext context )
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
         // Returns the same key that execute hands out through its out parameter.
         this.execute(out aP0_SysConnCfgKey);
         return AV8SysConnCfgKey ;
      }

      public void executeSubmit( out string aP0_SysConnCfgKey )
      {
         this.AV8SysConnCfgKey = "" ;
         SubmitImpl();
         aP0_SysConnCfgKey=this.AV8SysConnCfgKey;
      }

      protected override void ExecutePrivate( )
      {
         // The environment value has priority. RTrim makes a value of only spaces count as
         // missing, so the file is read next.
         new getenvironmentconnectionkey(context ).execute( out  AV8SysConnCfgKey) ;
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8SysConnCfgKey)) )
         {
            new getfileconnectionkey(context ).execute( out  AV8SysConnCfgKey) ;
         }
         else
         {
            // Only a key from the environment is trimmed. A key read from the file is passed on as
            // it was read.
            AV8SysConnCfgKey = StringUtil.Trim( AV8SysConnCfgKey);
         }
         // When neither source gives a key, the migration procedure runs and gives the key.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8SysConnCfgKey)) )
         {
            new migraconnectiongamfileto405(context ).execute( out  AV8SysConnCfgKey) ;
         }
         // cleanup closes cursors, and it closes connections only when this instance created its
         // own context.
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
         AV8SysConnCfgKey = "";
      }

      private string AV8SysConnCfgKey ;
      private string aP0_SysConnCfgKey ;
   }

}
