/*
 * Converts each entry of the older connection file into a SysConnectionConfig SDT and saves the
 * whole list in one call to savesysconnectionconfigs. Every migrated connection gets the same
 * freshly generated GUID key. That key is then written to connectionkey.gam, where
 * getfileconnectionkey reads it. initialize must run first because it creates the three
 * collections that ExecutePrivate fills.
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
   /// Moves the connections of the older file connection.gam (a JSON list of connections) of the
   /// application folder into SysConnectionConfig under a new key, which is kept in connectionkey.gam
   /// and returned. Without that file nothing is done and the key is "".
   /// </summary>
   public class migraconnectiongamfileto405 : GXProcedure
   {
      public migraconnectiongamfileto405( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public migraconnectiongamfileto405( IGxContext context )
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

      protected override void ExecutePrivate( )
      {
         AV9FileName = System.IO.Path.Combine(context.GetPhysicalPath(), "connection.gam");
         if ( System.IO.File.Exists(AV9FileName) )
         {
            // The whole file is read and parsed as JSON into the connection collection before
            // anything is built.
            AV10Connections.FromJSonString(System.IO.File.ReadAllText(AV9FileName), null);
            // A single key is used for the whole batch. For example, three connections in the file
            // become three configs that share this key and differ by name.
            AV8SysConnCfgKey = Guid.NewGuid().ToString();
            foreach ( SdtConnection connection in AV10Connections )
            {
               AV11SysConnectionConfig = new SdtSysConnectionConfigSDT(context);
               AV11SysConnectionConfig.gxTpr_Key = AV8SysConnCfgKey;
               AV11SysConnectionConfig.gxTpr_Repository = connection.gxTpr_Repository;
               AV11SysConnectionConfig.gxTpr_Name = connection.gxTpr_Name;
               AV11SysConnectionConfig.gxTpr_Username = connection.gxTpr_Username;
               AV11SysConnectionConfig.gxTpr_Userpassword = connection.gxTpr_Userpassword;
               // Type and language go into the nested Json structure rather than into top-level
               // fields of the config.
               AV11SysConnectionConfig.gxTpr_Json.gxTpr_Type = connection.gxTpr_Type;
               AV11SysConnectionConfig.gxTpr_Json.gxTpr_Language = connection.gxTpr_Language;
               // Properties are copied one by one by id and value into new property SDTs of the
               // Json structure.
               foreach ( SdtConnection_Property property in connection.gxTpr_Properties )
               {
                  AV12Property = new SdtSysConnCfgJsonStructureSDT_Property(context);
                  AV12Property.gxTpr_Id = property.gxTpr_Id;
                  AV12Property.gxTpr_Value = property.gxTpr_Value;
                  AV11SysConnectionConfig.gxTpr_Json.gxTpr_Properties.Add(AV12Property, 0);
               }
               AV13SysConnectionConfigs.Add(AV11SysConnectionConfig, 0);
            }
            // All built configs are saved together under the one new key.
            new savesysconnectionconfigs(context ).execute( AV13SysConnectionConfigs, out  AV14isOK, out  AV15Errors) ;
            // WriteAllText replaces any existing connectionkey.gam. connection.gam is not removed,
            // so running this again migrates the same connections under another new key.
            System.IO.File.WriteAllText(System.IO.Path.Combine(context.GetPhysicalPath(), "connectionkey.gam"), AV8SysConnCfgKey);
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
         AV10Connections = new GXBaseCollection<SdtConnection>( context, "Connection", "");
         AV13SysConnectionConfigs = new GXBaseCollection<SdtSysConnectionConfigSDT>( context, "SysConnectionConfigSDT", "genexus.security");
         AV15Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
      }

      private bool AV14isOK ;
      private string AV8SysConnCfgKey ;
      private string AV9FileName ;
      private GXBaseCollection<SdtConnection> AV10Connections ;
      private SdtSysConnectionConfigSDT AV11SysConnectionConfig ;
      private SdtSysConnCfgJsonStructureSDT_Property AV12Property ;
      private GXBaseCollection<SdtSysConnectionConfigSDT> AV13SysConnectionConfigs ;
      private GXBaseCollection<SdtErrorSDT> AV15Errors ;
   }

}
