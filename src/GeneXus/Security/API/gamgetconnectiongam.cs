/*
 * Finds a named connection. It loads the general settings, gets the connection list through
 * gamgetcacheconnectiongam with reload off, and copies the first matching entry into a client
 * connection. An empty name after the search means no match and adds error 30. Otherwise, when
 * asked, gamsetconnectioncli receives the copy.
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
   /// The configured connection of the given name (and repository, when one is given), as a client
   /// connection; error 30 when there is none. SetConnectionCli also binds it to the web session.
   /// </summary>
   public class gamgetconnectiongam : GXProcedure
   {
      public gamgetconnectiongam( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamgetconnectiongam( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_ConName ,
                           string aP1_RepositoryGUID ,
                           bool aP2_SetConnectionCli ,
                           out SdtCacheConnectionCli aP3_CacheConnectionCli ,
                           out GXBaseCollection<SdtErrorSDT> aP4_Errors )
      {
         this.AV8ConName = aP0_ConName;
         this.AV9RepositoryGUID = aP1_RepositoryGUID;
         this.AV10SetConnectionCli = aP2_SetConnectionCli;
         // Starts blank, so a blank Name after the loop is how a missing match is detected.
         this.AV11CacheConnectionCli = new SdtCacheConnectionCli(context) ;
         this.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         ExecutePrivate();
         aP3_CacheConnectionCli=this.AV11CacheConnectionCli;
         aP4_Errors=this.AV12Errors;
      }

      protected override void ExecutePrivate( )
      {
         new gamgetgamgeneralsetting(context ).execute( out  AV13GAMGeneralSettingSDT) ;
         // The errors from loading the connections replace the empty list made in execute, and
         // error 30 is later appended to them.
         new gamgetcacheconnectiongam(context ).execute( AV13GAMGeneralSettingSDT, false, out  AV12Errors, out  AV14Connections) ;
         foreach ( SdtConnection connection in AV14Connections )
         {
            // Names compare case-insensitively, and only the wanted name is trimmed: " Main "
            // matches "main". The repository must match exactly, case included, and is not checked
            // when no GUID is given.
            if ( ( StringUtil.StrCmp(StringUtil.Lower( connection.gxTpr_Name), StringUtil.Lower( StringUtil.Trim( AV8ConName))) == 0 ) && ( String.IsNullOrEmpty(StringUtil.RTrim( AV9RepositoryGUID)) || ( StringUtil.StrCmp(connection.gxTpr_Repository, StringUtil.Trim( AV9RepositoryGUID)) == 0 ) ) )
            {
               AV11CacheConnectionCli.gxTpr_Key = connection.gxTpr_Key;
               AV11CacheConnectionCli.gxTpr_Name = connection.gxTpr_Name;
               AV11CacheConnectionCli.gxTpr_Repository = connection.gxTpr_Repository;
               AV11CacheConnectionCli.gxTpr_Username = connection.gxTpr_Username;
               AV11CacheConnectionCli.gxTpr_Userpassword = connection.gxTpr_Userpassword;
               AV11CacheConnectionCli.gxTpr_Type = connection.gxTpr_Type;
               AV11CacheConnectionCli.gxTpr_Language = connection.gxTpr_Language;
               // The first match wins, so duplicate names within one repository resolve to the
               // earliest entry in list order.
               break;
            }
         }
         // A match whose own name is blank also lands here and gets error 30.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV11CacheConnectionCli.gxTpr_Name)) )
         {
            AV15Error = new SdtErrorSDT(context);
            AV15Error.gxTpr_Code = 30;
            AV15Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
            AV12Errors.Add(AV15Error, 0);
         }
         else if ( AV10SetConnectionCli )
         {
            // Replaces the error list with the one gamsetconnectioncli returns.
            new gamsetconnectioncli(context ).execute( AV11CacheConnectionCli, out  AV12Errors) ;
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
         AV13GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context);
         AV14Connections = new GXBaseCollection<SdtConnection>( context, "Connection", "");
      }

      private bool AV10SetConnectionCli ;
      private string AV8ConName ;
      private string AV9RepositoryGUID ;
      private SdtCacheConnectionCli AV11CacheConnectionCli ;
      private SdtGAMGeneralSettingSDT AV13GAMGeneralSettingSDT ;
      private SdtErrorSDT AV15Error ;
      private GXBaseCollection<SdtErrorSDT> AV12Errors ;
      private GXBaseCollection<SdtConnection> AV14Connections ;
   }

}
