/*
 * Writes a session object to the database through numbered statements of a data store provider. It
 * takes an update path when the session is flagged as already stored and an insert path otherwise.
 * execute copies its arguments into fields, initialize builds the provider and working values, and
 * ExecutePrivate splits the external token, builds an optional JSON text, runs the writes with one
 * or two statements per login retry, and flags the session as stored. The update can take leading
 * values for a one-time password code or shared data through Prefix.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API {
   /// <summary>
   /// Saves the session to the Session table: an update of the stored row (with the one-time password
   /// when there is one, with the shared data when given) or an insert of a new row, then its failed-login
   /// counts per user login to SessionLogAtt. The session is then marked as stored.
   /// </summary>
   public class gamsavesessiontodb : GXProcedure
   {
      /// <summary>
      /// Standalone use: it creates and owns its context, so IsMain makes cleanup close that
      /// context's connections.
      /// </summary>
      public gamsavesessiontodb( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Nested use: it shares the caller's context, and IsMain false leaves the caller's
      /// connections open.
      /// </summary>
      public gamsavesessiontodb( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           ref SdtSessionSDT aP1_Session ,
                           bool aP2_LoginGAMRemote ,
                           string aP3_SesSharedData ,
                           SdtOneTimePasswordSDT aP4_OneTimePassword )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9Session = aP1_Session;
         this.AV10LoginGAMRemote = aP2_LoginGAMRemote;
         this.AV18SesSharedData = aP3_SesSharedData;
         this.AV11OneTimePassword = aP4_OneTimePassword;
         // initialize must run first, because ExecutePrivate needs the provider and the JSON
         // object it creates.
         initialize();
         ExecutePrivate();
         // Copies the same object back; ExecutePrivate changes the session in place, so the caller
         // sees Sessionindb set to true.
         aP1_Session=this.AV9Session;
      }

      protected override void ExecutePrivate( )
      {
         // Both parts of the split external token are written on the update path and on the insert
         // path.
         new gamexternaltokendecompose(context ).execute(  AV9Session.gxTpr_Externaltoken, out  AV12SesExtToken2, out  AV13SesExtToken3) ;
         AV29Sessions_1_repositoryid = AV8CacheRepository.gxTpr_Id;
         AV30Sessions_2_token = AV9Session.gxTpr_Token;
         // The session JSON keeps the initial properties and the SSO REST token, as
         // gamsessionupdatereusedtoken builds it (none when the external token is itself one).
         AV16GAMSessionJSON_SDT.gxTpr_Initialproperties = AV9Session.gxTpr_Initialproperties;
         new gamspecialtokenisssorest(context ).execute(  AV9Session.gxTpr_Externaltoken, out  AV19ServerToken, out  AV20TokenSSORest, out  AV21GAMArraySpecialToken, out  AV22isSSORest) ;
         // The session's own SSO REST token field is examined only when the external token did not
         // qualify.
         if ( ! AV22isSSORest )
         {
            new gamspecialtokenisssorest(context ).execute(  AV9Session.gxTpr_Ssoresttoken, out  AV19ServerToken, out  AV20TokenSSORest, out  AV21GAMArraySpecialToken, out  AV22isSSORest) ;
            AV16GAMSessionJSON_SDT.gxTpr_Tokenssorest = AV20TokenSSORest;
         }
         // JSON text is built only when there is something to hold. For example, zero initial
         // properties and a blank token leave AV15SesJson as the empty string set in initialize.
         if ( ( AV16GAMSessionJSON_SDT.gxTpr_Initialproperties.Count > 0 ) || ! String.IsNullOrEmpty(StringUtil.RTrim( AV16GAMSessionJSON_SDT.gxTpr_Tokenssorest)) )
         {
            AV15SesJson = AV16GAMSessionJSON_SDT.ToJSonString(false, true) ;
         }
         // Built before the branch because statement 2 uses it directly and Prefix appends it to
         // statements 3 and 4. The repository id and token, which identify the row, come last.
         AV14Common = new Object[] {AV9Session.gxTpr_Lasturl, AV9Session.gxTpr_Lastaccess, false, AV9Session.gxTpr_Securitypolicy.gxTpr_Oauthtokenexpire, false, AV9Session.gxTpr_Securitypolicy.gxTpr_Oauthtokenmaximumrenovations, false, AV9Session.gxTpr_Scope, false, AV9Session.gxTpr_Applicationid, AV9Session.gxTpr_Refreshtoken, false, AV9Session.gxTpr_Expires, false, AV9Session.gxTpr_Idtoken, false, AV9Session.gxTpr_Externalrefreshtoken, false, AV9Session.gxTpr_Externalexpires, false, AV13SesExtToken3, false, AV12SesExtToken2, AV9Session.gxTpr_Parenttoken, AV9Session.gxTpr_Authenticationtypename, (short)(AV9Session.gxTpr_Securitypolicy.gxTpr_Websessiontimeout), AV9Session.gxTpr_Logindate, AV9Session.gxTpr_Loginretrycount, false, AV15SesJson, AV9Session.gxTpr_User.gxTpr_Login, false, AV9Session.gxTpr_User.gxTpr_Guid, AV9Session.gxTpr_Status, AV29Sessions_1_repositoryid, AV30Sessions_2_token};
         if ( AV9Session.gxTpr_Sessionindb )
         {
            // A one-time password code takes precedence, so shared data passed together with a
            // code is not written on this path.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV11OneTimePassword.gxTpr_Code)) )
            {
               pr_default.execute(3, Prefix(new Object[] {false, AV11OneTimePassword.gxTpr_Expired, false, AV11OneTimePassword.gxTpr_Code}));
            }
            else if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV18SesSharedData)) )
            {
               pr_default.execute(4, Prefix(new Object[] {AV18SesSharedData}));
            }
            else
            {
               pr_default.execute(2, AV14Common);
            }
            // Each login attempt runs two statements. The attempt count is passed first to one and
            // last to the other, next to the repository id, token and user login.
            foreach ( SdtSessionSDT_LoginRetry AV8LoginAttempt in AV9Session.gxTpr_Loginretries )
            {
               pr_default.execute(0, new Object[] {AV8LoginAttempt.gxTpr_Number, AV29Sessions_1_repositoryid, AV30Sessions_2_token, AV8LoginAttempt.gxTpr_Userlogin});
               pr_default.execute(1, new Object[] {AV29Sessions_1_repositoryid, AV30Sessions_2_token, AV8LoginAttempt.gxTpr_Userlogin, AV8LoginAttempt.gxTpr_Number});
            }
         }
         else
         {
            // The insert always carries shared data and the one-time password values, even when
            // blank. The user login is lowercased here, while the update values pass it unchanged.
            pr_default.execute(5, new Object[] {AV29Sessions_1_repositoryid, AV9Session.gxTpr_Token, AV9Session.gxTpr_Date, AV9Session.gxTpr_Status, AV9Session.gxTpr_Type, AV9Session.gxTpr_Initialurl, AV9Session.gxTpr_Initialipaddress, false, AV9Session.gxTpr_Operatingsystemid, AV9Session.gxTpr_Lastaccess, (short)(AV9Session.gxTpr_Securitypolicy.gxTpr_Websessiontimeout), AV9Session.gxTpr_Loginretrycount, AV9Session.gxTpr_Logindate, AV18SesSharedData, AV9Session.gxTpr_Ended, false, false, AV9Session.gxTpr_Browserid, AV9Session.gxTpr_Lasturl, StringUtil.Lower( AV9Session.gxTpr_User.gxTpr_Login), AV9Session.gxTpr_Parenttoken, false, AV9Session.gxTpr_User.gxTpr_Guid, false, AV9Session.gxTpr_Expires, false, AV9Session.gxTpr_Refreshtoken, false, AV9Session.gxTpr_Applicationid, false, AV9Session.gxTpr_Initialdeviceid, false, AV12SesExtToken2, false, AV9Session.gxTpr_Authenticationtypename, false, AV9Session.gxTpr_Securitypolicy.gxTpr_Oauthtokenmaximumrenovations, false, AV9Session.gxTpr_Securitypolicy.gxTpr_Oauthtokenexpire, false, AV9Session.gxTpr_Scope, false, AV13SesExtToken3, false, AV9Session.gxTpr_Externalexpires, false, AV9Session.gxTpr_Externalrefreshtoken, false, AV15SesJson, false, AV9Session.gxTpr_Idtoken, false, AV11OneTimePassword.gxTpr_Code, false, AV11OneTimePassword.gxTpr_Expired});
            foreach ( SdtSessionSDT_LoginRetry AV8LoginAttempt in AV9Session.gxTpr_Loginretries )
            {
               pr_default.execute(6, new Object[] {AV29Sessions_1_repositoryid, AV30Sessions_2_token, AV8LoginAttempt.gxTpr_Userlogin, AV8LoginAttempt.gxTpr_Number});
            }
         }
         // Set only after all writes, so a later call with the same session takes the update path.
         AV9Session.gxTpr_Sessionindb = true;
         // Runs inside ExecutePrivate, so the procedure releases its cursors before execute
         // returns.
         cleanup();
      }

      /// <summary>
      /// The values of an update with extra leading columns (the one-time password or the shared
      /// data) followed by those of the plain update.
      /// </summary>
      private Object[] Prefix( Object[] first )
      {
         // The result length is the sum of both parts. For example, a 4-value prefix on an N-value
         // common list gives 4 + N, with the common values starting at index 4.
         Object[] all = new Object[first.Length+AV14Common.Length];
         first.CopyTo(all, 0);
         AV14Common.CopyTo(all, first.Length);
         return all;
      }

      public override void cleanup( )
      {
         // Cursors are always closed, but connections only when the context is owned.
         CloseCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      public override void initialize( )
      {
         AV12SesExtToken2 = "";
         AV13SesExtToken3 = "";
         // Stays empty unless ExecutePrivate builds the JSON, and the empty value is then written.
         AV15SesJson = "";
         AV16GAMSessionJSON_SDT = new SdtGAMSessionJSON_SDT(context);
         AV30Sessions_2_token = "";
         // Seven empty buffers, matching the statement indices 0 through 6 used in ExecutePrivate.
         pr_default = new DataStoreProvider(context, new gamsavesessiontodb__default(), new Object[][] {
            new Object[] {}, new Object[] {}, new Object[] {}, new Object[] {}, new Object[] {}, new Object[] {}, new Object[] {}
         }
         );
      }

      private SdtCacheRepository AV8CacheRepository ;
      private SdtSessionSDT AV9Session ;
      private bool AV10LoginGAMRemote ;
      private string AV18SesSharedData ;
      private SdtOneTimePasswordSDT AV11OneTimePassword ;
      private string AV12SesExtToken2 ;
      private string AV13SesExtToken3 ;
      private string AV15SesJson ;
      private SdtGAMSessionJSON_SDT AV16GAMSessionJSON_SDT ;
      private string AV19ServerToken ;
      private string AV20TokenSSORest ;
      private GxSimpleCollection<string> AV21GAMArraySpecialToken ;
      private bool AV22isSSORest ;
      /// <summary>
      /// Repository id and token together identify the session row in every update and login-retry
      /// statement.
      /// </summary>
      private int AV29Sessions_1_repositoryid ;
      private string AV30Sessions_2_token ;
      /// <summary>
      /// Shared update values, kept in a field so that Prefix can append them.
      /// </summary>
      private Object[] AV14Common ;
      private IDataStoreProvider pr_default ;
   }

}
