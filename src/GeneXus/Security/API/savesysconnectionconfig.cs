/*
 * Writes one connection config by deleting any row with the same key and trimmed name, then
 * inserting the new row. It then commits and clears the connection cache. The key comes from the
 * config or, if blank, from getconnectionkey. With dashes removed, that key is the encryption key
 * for the password. Cursor 0 must run before cursor 1, and only the insert's status decides isOK.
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
   /// Saves a connection as the SysConnectionConfig row of its key and name (replacing the row there
   /// was), its password encrypted with the connection key (see gamrepconnectiondecrypt). A blank key
   /// means the current connection key. The cached connections are dropped so they are read again.
   /// </summary>
   public class savesysconnectionconfig : GXProcedure
   {
      public savesysconnectionconfig( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public savesysconnectionconfig( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtSysConnectionConfigSDT aP0_SysConnectionConfig ,
                           out bool aP1_isOK ,
                           out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         this.AV8SysConnectionConfig = aP0_SysConnectionConfig;
         this.AV9isOK = false ;
         // A new error collection is created on each call. No entries are added to it in this
         // procedure.
         this.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         ExecutePrivate();
         aP1_isOK=this.AV9isOK;
         aP2_Errors=this.AV10Errors;
      }

      protected override void ExecutePrivate( )
      {
         AV11Key = StringUtil.Trim( AV8SysConnectionConfig.gxTpr_Key);
         // RTrim makes a key of only spaces count as blank, so the current connection key is
         // fetched instead.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV11Key)) )
         {
            new getconnectionkey(context ).execute( out  AV11Key) ;
         }
         // Dashes are stripped before encrypting, so a GUID-form key of 36 characters becomes 32.
         // The same key text is still stored with its dashes.
         AV12Password = this.Encrypt64( AV8SysConnectionConfig.gxTpr_Userpassword, StringUtil.StringReplace( AV11Key, "-", ""));
         /* Using cursor P00SC2 */
         pr_default.execute(0, new Object[] {AV11Key, StringUtil.Trim( AV8SysConnectionConfig.gxTpr_Name)});
         /* Using cursor P00SC3 */
         pr_default.execute(1, new Object[] {AV8SysConnectionConfig.gxTpr_Json.ToJSonString(false, true), AV11Key, StringUtil.Trim( AV8SysConnectionConfig.gxTpr_Repository), StringUtil.Trim( AV8SysConnectionConfig.gxTpr_Name), StringUtil.Trim( AV8SysConnectionConfig.gxTpr_Username), AV12Password});
         // Status 0 from the insert means success. The delete's status is not consulted, so having
         // no earlier row to remove is fine.
         AV9isOK = (pr_default.getStatus(1) == 0);
         // The commit comes before the cache is cleared, so the new row is already committed when
         // cached connections are dropped.
         context.CommitDataStores("savesysconnectionconfig",pr_default);
         new clearconnectioncache(context ).execute( ) ;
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
         AV11Key = "";
         AV12Password = "";
         // Both buffer arrays are empty because neither cursor returns rows.
         pr_default = new DataStoreProvider(context, new savesysconnectionconfig__default(), new Object[][] { new Object[] { }, new Object[] { } });
      }

      private bool AV9isOK ;
      private string AV11Key ;
      private string AV12Password ;
      private SdtSysConnectionConfigSDT AV8SysConnectionConfig ;
      private GXBaseCollection<SdtErrorSDT> AV10Errors ;
      private IDataStoreProvider pr_default ;
   }

}
