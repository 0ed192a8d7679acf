/*
 * Writes the current state of an in-memory session back to its stored row for a reused token, and
 * reports whether that row was found. execute copies its arguments into fields, initialize resets
 * all working state and builds the data store provider, and ExecutePrivate does the work.
 * ExecutePrivate derives the OAuth renewal limits, the split external token parts and an optional
 * session JSON, then reads the row by repository id and session token and rewrites it through a
 * second cursor. The session comes back through a ref parameter, and success comes back through an
 * out parameter or executeUdp's return value.
 */
using System;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Application;
namespace GeneXus.Security.API
{
   /// <summary>
   /// Runs either as the main program with its own context (IsMain true) or nested in a caller's
   /// context; cleanup closes database connections only in the first case.
   /// </summary>
   public class gamsessionupdatereusedtoken : GeneXus.Procedure.GXProcedure
   {
      /// <summary>
      /// Builds a private context and loads its data stores, so this instance owns the connections
      /// that cleanup closes.
      /// </summary>
      public gamsessionupdatereusedtoken( )
      {
         context = new GeneXus.Application.GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Shares the caller's context and its open connections; IsMain is false, so cleanup leaves
      /// those connections open for the caller.
      /// </summary>
      public gamsessionupdatereusedtoken( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
      }

      /// <summary>
      /// Entry point: stores the arguments in fields, resets working state through initialize, runs
      /// ExecutePrivate, then copies the session and the success flag back to the caller.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtAPISessionParSDT aP1_SessionPar ,
                           ref SdtSessionSDT aP2_Session ,
                           out bool aP3_success )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV24SessionPar = aP1_SessionPar;
         this.AV17Session = aP2_Session;
         // Every call starts with success false; ExecutePrivate sets it true and clears it again
         // if no stored row matches.
         this.AV18success = false ;
         initialize();
         ExecutePrivate();
         // ExecutePrivate never reassigns AV17Session, so the caller gets back the same session
         // object it passed in.
         aP2_Session=this.AV17Session;
         aP3_success=this.AV18success;
      }

      /// <summary>
      /// Convenience form that returns the success flag; the out value is routed through the
      /// aP3_success field and then discarded in favour of AV18success, which holds the same value.
      /// </summary>
      public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
                              SdtAPISessionParSDT aP1_SessionPar ,
                              ref SdtSessionSDT aP2_Session )
      {
         execute(aP0_CacheRepository, aP1_SessionPar, ref aP2_Session, out aP3_success);
         return AV18success ;
      }

      /// <summary>
      /// Same inputs and outputs as execute, but execution goes through the base class's SubmitImpl
      /// instead of calling initialize and ExecutePrivate directly.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 SdtAPISessionParSDT aP1_SessionPar ,
                                 ref SdtSessionSDT aP2_Session ,
                                 out bool aP3_success )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV24SessionPar = aP1_SessionPar;
         this.AV17Session = aP2_Session;
         this.AV18success = false ;
         SubmitImpl();
         // The outputs are whatever the fields hold at the moment SubmitImpl returns.
         aP2_Session=this.AV17Session;
         aP3_success=this.AV18success;
      }

      /// <summary>
      /// Builds every column value from the session and the parameters, updates at most one
      /// matching row, sets the success flag, optionally logs, and finally calls cleanup.
      /// </summary>
      protected override void ExecutePrivate( )
      {
         // Taken once, so the stored last-access time is a single consistent timestamp for this
         // call.
         AV21Now = DateTimeUtil.Now( context) ;
         // Splits the session's external token into the second and third parts that are stored in
         // their own columns below.
         new gamexternaltokendecompose(context ).execute(  AV17Session.gxTpr_Externaltoken, out  AV14SesExtToken2, out  AV15SesExtToken3) ;
         // Remote GAM logins of session type 1 or status "T" get zero for both OAuth limits.
         // Example: remote login, type 2, status "A" gives the security policy's maximum
         // renovations and expiry. Every non-remote login also takes the policy values, whatever
         // its type or status.
         if ( AV24SessionPar.gxTpr_Isloginfromgamremote )
         {
            if ( ( AV17Session.gxTpr_Type == 1 ) || ( StringUtil.StrCmp(AV17Session.gxTpr_Status, "T") == 0 ) )
            {
               AV23SesOauthTokenMaxRenew = 0 ;
               AV22SesOauthTokenExpires = 0 ;
            }
            else
            {
               AV23SesOauthTokenMaxRenew = AV17Session.gxTpr_Securitypolicy.gxTpr_Oauthtokenmaximumrenovations ;
               AV22SesOauthTokenExpires = AV17Session.gxTpr_Securitypolicy.gxTpr_Oauthtokenexpire ;
            }
         }
         else
         {
            AV23SesOauthTokenMaxRenew = AV17Session.gxTpr_Securitypolicy.gxTpr_Oauthtokenmaximumrenovations ;
            AV22SesOauthTokenExpires = AV17Session.gxTpr_Securitypolicy.gxTpr_Oauthtokenexpire ;
         }
         // SesJson stays empty unless the JSON object ends up carrying data; see the check below.
         AV10GAMSessionJSON_SDT = AV24SessionPar.gxTpr_Sessionjson ;
         AV16SesJson = "" ;
         // Looks for an SSO REST token in the external token first, and in the separate SSO REST
         // token field second. Only a hit in the separate field is copied into the JSON's
         // Tokenssorest. When the external token itself is the SSO REST one, Tokenssorest is left
         // as it came in the parameters.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV17Session.gxTpr_Externaltoken)) )
         {
            new gamspecialtokenisssorest(context ).execute(  AV17Session.gxTpr_Externaltoken, out  AV13ServerToken, out  AV20TokenSSORest, out  AV9GAMArraySpecialToken, out  AV11isSSORest) ;
            // Each call to gamspecialtokenisssorest overwrites the same output variables, so
            // AV11isSSORest and AV20TokenSSORest reflect only the most recent check.
            if ( ! AV11isSSORest )
            {
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV17Session.gxTpr_Ssoresttoken)) )
               {
                  new gamspecialtokenisssorest(context ).execute(  AV17Session.gxTpr_Ssoresttoken, out  AV13ServerToken, out  AV20TokenSSORest, out  AV9GAMArraySpecialToken, out  AV11isSSORest) ;
                  if ( AV11isSSORest )
                  {
                     AV10GAMSessionJSON_SDT.gxTpr_Tokenssorest = AV20TokenSSORest ;
                  }
               }
            }
         }
         else
         {
            // With no external token, only the dedicated SSO REST token field is examined.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV17Session.gxTpr_Ssoresttoken)) )
            {
               new gamspecialtokenisssorest(context ).execute(  AV17Session.gxTpr_Ssoresttoken, out  AV13ServerToken, out  AV20TokenSSORest, out  AV9GAMArraySpecialToken, out  AV11isSSORest) ;
               if ( AV11isSSORest )
               {
                  AV10GAMSessionJSON_SDT.gxTpr_Tokenssorest = AV20TokenSSORest ;
               }
            }
         }
         // Serialises the JSON only if at least one of these holds: it has initial properties, an
         // SSO REST token, a PKCE challenge, a PKCE method or a nonce. Otherwise the empty string
         // from above is written.
         if ( ( AV10GAMSessionJSON_SDT.gxTpr_Initialproperties.Count > 0 ) || ! String.IsNullOrEmpty(StringUtil.RTrim( AV10GAMSessionJSON_SDT.gxTpr_Tokenssorest)) || ! String.IsNullOrEmpty(StringUtil.RTrim( AV10GAMSessionJSON_SDT.gxTpr_Pkce_challange)) || ! String.IsNullOrEmpty(StringUtil.RTrim( AV10GAMSessionJSON_SDT.gxTpr_Pkce_method)) || ! String.IsNullOrEmpty(StringUtil.RTrim( AV10GAMSessionJSON_SDT.gxTpr_Nonce)) )
         {
            AV16SesJson = AV10GAMSessionJSON_SDT.ToJSonString(false, true) ;
         }
         // Set before the lookup; AV27GXLvl55 records whether the cursor returned a row so success
         // can be withdrawn afterwards.
         AV18success = true ;
         AV27GXLvl55 = 0 ;
         /* Using cursor P00VN2 */
         pr_default.execute(0, new Object[] {AV8CacheRepository.gxTpr_Id, AV17Session.gxTpr_Token});
         // The body runs only while getStatus differs from 101; when the lookup returns nothing
         // the loop is skipped and AV27GXLvl55 stays 0.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // Loads the fetched row into the A fields. Every column except the key values A1RepId
            // and A276SesToken is overwritten below, and those two key values are passed last to
            // the update cursor.
            A276SesToken = P00VN2_A276SesToken[0] ;
            A1RepId = P00VN2_A1RepId[0] ;
            A1138SesJson = P00VN2_A1138SesJson[0] ;
            n1138SesJson = P00VN2_n1138SesJson[0] ;
            A82SesSts = P00VN2_A82SesSts[0] ;
            A83SesURL = P00VN2_A83SesURL[0] ;
            A84SesIPAdd = P00VN2_A84SesIPAdd[0] ;
            A1043SesDeviceId = P00VN2_A1043SesDeviceId[0] ;
            n1043SesDeviceId = P00VN2_n1043SesDeviceId[0] ;
            A85BrwId = P00VN2_A85BrwId[0] ;
            n85BrwId = P00VN2_n85BrwId[0] ;
            A86OpeSysId = P00VN2_A86OpeSysId[0] ;
            n86OpeSysId = P00VN2_n86OpeSysId[0] ;
            A275SesTimeOut = P00VN2_A275SesTimeOut[0] ;
            A534SesExtToken = P00VN2_A534SesExtToken[0] ;
            A1067SesExtToken2 = P00VN2_A1067SesExtToken2[0] ;
            n1067SesExtToken2 = P00VN2_n1067SesExtToken2[0] ;
            A1127SesExtToken3 = P00VN2_A1127SesExtToken3[0] ;
            n1127SesExtToken3 = P00VN2_n1127SesExtToken3[0] ;
            A1128SesExtTokenExpires = P00VN2_A1128SesExtTokenExpires[0] ;
            n1128SesExtTokenExpires = P00VN2_n1128SesExtTokenExpires[0] ;
            A1129SesExtTokenRefresh = P00VN2_A1129SesExtTokenRefresh[0] ;
            n1129SesExtTokenRefresh = P00VN2_n1129SesExtTokenRefresh[0] ;
            A1151SesIdToken = P00VN2_A1151SesIdToken[0] ;
            n1151SesIdToken = P00VN2_n1151SesIdToken[0] ;
            A892SesAppTokenExp = P00VN2_A892SesAppTokenExp[0] ;
            n892SesAppTokenExp = P00VN2_n892SesAppTokenExp[0] ;
            A1030SesRefreshToken = P00VN2_A1030SesRefreshToken[0] ;
            n1030SesRefreshToken = P00VN2_n1030SesRefreshToken[0] ;
            A1085SesOauthScope = P00VN2_A1085SesOauthScope[0] ;
            n1085SesOauthScope = P00VN2_n1085SesOauthScope[0] ;
            A1083SesOauthTokenMaxRenew = P00VN2_A1083SesOauthTokenMaxRenew[0] ;
            n1083SesOauthTokenMaxRenew = P00VN2_n1083SesOauthTokenMaxRenew[0] ;
            A1084SesOauthTokenExpires = P00VN2_A1084SesOauthTokenExpires[0] ;
            n1084SesOauthTokenExpires = P00VN2_n1084SesOauthTokenExpires[0] ;
            A87SesLastAcc = P00VN2_A87SesLastAcc[0] ;
            A339SesLastURL = P00VN2_A339SesLastURL[0] ;
            A1150SesOTP = P00VN2_A1150SesOTP[0] ;
            n1150SesOTP = P00VN2_n1150SesOTP[0] ;
            A1152SesOTPExpire = P00VN2_A1152SesOTPExpire[0] ;
            n1152SesOTPExpire = P00VN2_n1152SesOTPExpire[0] ;
            // Marks that a matching row exists.
            AV27GXLvl55 = 1 ;
            // Null flags set to false make the update write the value, even an empty string or
            // DateTime.MinValue, instead of a database null.
            A1138SesJson = AV16SesJson ;
            n1138SesJson = false ;
            A82SesSts = AV17Session.gxTpr_Status ;
            A83SesURL = AV17Session.gxTpr_Initialurl ;
            A84SesIPAdd = AV17Session.gxTpr_Initialipaddress ;
            A1043SesDeviceId = AV17Session.gxTpr_Initialdeviceid ;
            n1043SesDeviceId = false ;
            A85BrwId = AV17Session.gxTpr_Browserid ;
            n85BrwId = false ;
            A86OpeSysId = AV17Session.gxTpr_Operatingsystemid ;
            n86OpeSysId = false ;
            // Narrowing cast of the policy's web session timeout to short to fit the column.
            A275SesTimeOut = (short)(AV17Session.gxTpr_Securitypolicy.gxTpr_Websessiontimeout) ;
            // The stored main external token is the session's parent token, while parts 2 and 3
            // come from the external token decomposed above.
            A534SesExtToken = AV17Session.gxTpr_Parenttoken ;
            A1067SesExtToken2 = AV14SesExtToken2 ;
            n1067SesExtToken2 = false ;
            A1127SesExtToken3 = AV15SesExtToken3 ;
            n1127SesExtToken3 = false ;
            A1128SesExtTokenExpires = AV17Session.gxTpr_Externalexpires ;
            n1128SesExtTokenExpires = false ;
            A1129SesExtTokenRefresh = AV17Session.gxTpr_Externalrefreshtoken ;
            n1129SesExtTokenRefresh = false ;
            A1128SesExtTokenExpires = AV17Session.gxTpr_Externalexpires ;
            n1128SesExtTokenExpires = false ;
            A1129SesExtTokenRefresh = AV17Session.gxTpr_Externalrefreshtoken ;
            n1129SesExtTokenRefresh = false ;
            A1151SesIdToken = AV17Session.gxTpr_Idtoken ;
            n1151SesIdToken = false ;
            A892SesAppTokenExp = AV17Session.gxTpr_Expires ;
            n892SesAppTokenExp = false ;
            // The refresh token is trimmed before storing; the other strings are stored as given.
            A1030SesRefreshToken = StringUtil.Trim( AV17Session.gxTpr_Refreshtoken) ;
            n1030SesRefreshToken = false ;
            A1085SesOauthScope = AV17Session.gxTpr_Scope ;
            n1085SesOauthScope = false ;
            // Stores the OAuth limits computed above, so the zero case for remote type-1 or "T"
            // sessions lands here.
            A1083SesOauthTokenMaxRenew = AV23SesOauthTokenMaxRenew ;
            n1083SesOauthTokenMaxRenew = false ;
            A1084SesOauthTokenExpires = AV22SesOauthTokenExpires ;
            n1084SesOauthTokenExpires = false ;
            // Last access is the moment this call started, not the time of the write.
            A87SesLastAcc = AV21Now ;
            A339SesLastURL = AV17Session.gxTpr_Lasturl ;
            // The one-time password and its expiry come from the call parameters, not from the
            // session object.
            A1150SesOTP = AV24SessionPar.gxTpr_Onetimepassword.gxTpr_Code ;
            n1150SesOTP = false ;
            A1152SesOTPExpire = AV24SessionPar.gxTpr_Onetimepassword.gxTpr_Expired ;
            n1152SesOTPExpire = false ;
            /* Using cursor P00VN3 */
            pr_default.execute(1, new Object[] {n1138SesJson, A1138SesJson, A82SesSts, A83SesURL, A84SesIPAdd, n1043SesDeviceId, A1043SesDeviceId, n85BrwId, A85BrwId, n86OpeSysId, A86OpeSysId, A275SesTimeOut, A534SesExtToken, n1067SesExtToken2, A1067SesExtToken2, n1127SesExtToken3, A1127SesExtToken3, n1128SesExtTokenExpires, A1128SesExtTokenExpires, n1129SesExtTokenRefresh, A1129SesExtTokenRefresh, n1151SesIdToken, A1151SesIdToken, n892SesAppTokenExp, A892SesAppTokenExp, n1030SesRefreshToken, A1030SesRefreshToken, n1085SesOauthScope, A1085SesOauthScope, n1083SesOauthTokenMaxRenew, A1083SesOauthTokenMaxRenew, n1084SesOauthTokenExpires, A1084SesOauthTokenExpires, A87SesLastAcc, A339SesLastURL, n1150SesOTP, A1150SesOTP, n1152SesOTPExpire, A1152SesOTPExpire, A1RepId, A276SesToken});
            // Closes the update cursor and marks the Session table as updated in the smart cache
            // provider.
            pr_default.close(1);
            pr_default.SmartCacheProvider.SetUpdated("Session") ;
            // Always leaves after the first row, so at most one stored session is rewritten even
            // if more rows were to match.
            if (true) break;
         }
         // The lookup cursor is closed on both paths, found or not found.
         pr_default.close(0);
         // No matching row means nothing was written, so the caller receives false.
         if ( AV27GXLvl55 == 0 )
         {
            AV18success = false ;
         }
         // Logging needs both repository tracing enabled (above zero) and debug level active in
         // the log component; the entry holds the session token and the outcome.
         if ( (AV8CacheRepository.gxTpr_Enabletracing > 0) && new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled())
         {
            AV26GAMDictionary = new SdtGAMDictionary(context);
            AV26GAMDictionary.set("Session.Token", AV17Session.gxTpr_Token);
            AV26GAMDictionary.set("success", AV18success);
            // AV28Pgmname is set in initialize, so the log source reads as the program name under
            // the API namespace.
            new GeneXus.Core.genexus.common.SdtLog(context).write("End_Method", "$genexus.security.api." + AV28Pgmname, 5, AV26GAMDictionary.tojsonstring());
         }
         // ExecutePrivate ends by calling cleanup itself, which closes the cursors and calls
         // ExitApp.
         cleanup();
      }

      /// <summary>
      /// Closes the cursors; the connections are closed only when this instance created its own
      /// context.
      /// </summary>
      public override void cleanup( )
      {
         CloseCursors();
         if ( IsMain )
         {
            context.CloseConnections() ;
         }
         ExitApp();
      }

      /// <summary>
      /// Resets every working field so a reused instance starts clean, then builds the data store
      /// provider that binds the cursors to their buffers.
      /// </summary>
      public override void initialize( )
      {
         AV21Now = DateTime.MinValue;
         AV14SesExtToken2 = "";
         AV15SesExtToken3 = "";
         AV10GAMSessionJSON_SDT = new SdtGAMSessionJSON_SDT(context);
         AV16SesJson = "";
         AV13ServerToken = "";
         AV20TokenSSORest = "";
         AV9GAMArraySpecialToken = new GxSimpleCollection<string>();
         // One-element arrays act as fetch buffers: the provider fills element 0 with the current
         // row's column values and null flags when cursor 0 advances.
         P00VN2_A276SesToken = new string[] {""} ;
         P00VN2_A1RepId = new int[1] ;
         P00VN2_A1138SesJson = new string[] {""} ;
         P00VN2_n1138SesJson = new bool[] {false} ;
         P00VN2_A82SesSts = new string[] {""} ;
         P00VN2_A83SesURL = new string[] {""} ;
         P00VN2_A84SesIPAdd = new string[] {""} ;
         P00VN2_A1043SesDeviceId = new string[] {""} ;
         P00VN2_n1043SesDeviceId = new bool[] {false} ;
         P00VN2_A85BrwId = new short[1] ;
         P00VN2_n85BrwId = new bool[] {false} ;
         P00VN2_A86OpeSysId = new short[1] ;
         P00VN2_n86OpeSysId = new bool[] {false} ;
         P00VN2_A275SesTimeOut = new short[1] ;
         P00VN2_A534SesExtToken = new string[] {""} ;
         P00VN2_A1067SesExtToken2 = new string[] {""} ;
         P00VN2_n1067SesExtToken2 = new bool[] {false} ;
         P00VN2_A1127SesExtToken3 = new string[] {""} ;
         P00VN2_n1127SesExtToken3 = new bool[] {false} ;
         P00VN2_A1128SesExtTokenExpires = new DateTime[] {DateTime.MinValue} ;
         P00VN2_n1128SesExtTokenExpires = new bool[] {false} ;
         P00VN2_A1129SesExtTokenRefresh = new string[] {""} ;
         P00VN2_n1129SesExtTokenRefresh = new bool[] {false} ;
         P00VN2_A1151SesIdToken = new string[] {""} ;
         P00VN2_n1151SesIdToken = new bool[] {false} ;
         P00VN2_A892SesAppTokenExp = new DateTime[] {DateTime.MinValue} ;
         P00VN2_n892SesAppTokenExp = new bool[] {false} ;
         P00VN2_A1030SesRefreshToken = new string[] {""} ;
         P00VN2_n1030SesRefreshToken = new bool[] {false} ;
         P00VN2_A1085SesOauthScope = new string[] {""} ;
         P00VN2_n1085SesOauthScope = new bool[] {false} ;
         P00VN2_A1083SesOauthTokenMaxRenew = new short[1] ;
         P00VN2_n1083SesOauthTokenMaxRenew = new bool[] {false} ;
         P00VN2_A1084SesOauthTokenExpires = new int[1] ;
         P00VN2_n1084SesOauthTokenExpires = new bool[] {false} ;
         P00VN2_A87SesLastAcc = new DateTime[] {DateTime.MinValue} ;
         P00VN2_A339SesLastURL = new string[] {""} ;
         P00VN2_A1150SesOTP = new string[] {""} ;
         P00VN2_n1150SesOTP = new bool[] {false} ;
         P00VN2_A1152SesOTPExpire = new DateTime[] {DateTime.MinValue} ;
         P00VN2_n1152SesOTPExpire = new bool[] {false} ;
         A276SesToken = "";
         A1138SesJson = "";
         A82SesSts = "";
         A83SesURL = "";
         A84SesIPAdd = "";
         A1043SesDeviceId = "";
         A534SesExtToken = "";
         A1067SesExtToken2 = "";
         A1127SesExtToken3 = "";
         A1128SesExtTokenExpires = DateTime.MinValue;
         A1129SesExtTokenRefresh = "";
         A1151SesIdToken = "";
         A892SesAppTokenExp = DateTime.MinValue;
         A1030SesRefreshToken = "";
         A1085SesOauthScope = "";
         A87SesLastAcc = DateTime.MinValue;
         A339SesLastURL = "";
         A1150SesOTP = "";
         A1152SesOTPExpire = DateTime.MinValue;
         AV26GAMDictionary = new SdtGAMDictionary(context);
         AV28Pgmname = "";
         // Cursor 0, the lookup, is bound to the buffers in the exact column order of the first
         // array; cursor 1, the update, returns no columns, so its array is empty.
         pr_default = new DataStoreProvider(context, new gamsessionupdatereusedtoken__default(),
            new Object[][] {
                new Object[] {
               P00VN2_A276SesToken, P00VN2_A1RepId, P00VN2_A1138SesJson, P00VN2_n1138SesJson, P00VN2_A82SesSts, P00VN2_A83SesURL, P00VN2_A84SesIPAdd, P00VN2_A1043SesDeviceId, P00VN2_n1043SesDeviceId, P00VN2_A85BrwId,
               P00VN2_n85BrwId, P00VN2_A86OpeSysId, P00VN2_n86OpeSysId, P00VN2_A275SesTimeOut, P00VN2_A534SesExtToken, P00VN2_A1067SesExtToken2, P00VN2_n1067SesExtToken2, P00VN2_A1127SesExtToken3, P00VN2_n1127SesExtToken3, P00VN2_A1128SesExtTokenExpires,
               P00VN2_n1128SesExtTokenExpires, P00VN2_A1129SesExtTokenRefresh, P00VN2_n1129SesExtTokenRefresh, P00VN2_A1151SesIdToken, P00VN2_n1151SesIdToken, P00VN2_A892SesAppTokenExp, P00VN2_n892SesAppTokenExp, P00VN2_A1030SesRefreshToken, P00VN2_n1030SesRefreshToken, P00VN2_A1085SesOauthScope,
               P00VN2_n1085SesOauthScope, P00VN2_A1083SesOauthTokenMaxRenew, P00VN2_n1083SesOauthTokenMaxRenew, P00VN2_A1084SesOauthTokenExpires, P00VN2_n1084SesOauthTokenExpires, P00VN2_A87SesLastAcc, P00VN2_A339SesLastURL, P00VN2_A1150SesOTP, P00VN2_n1150SesOTP, P00VN2_A1152SesOTPExpire,
               P00VN2_n1152SesOTPExpire
               }
               , new Object[] {
               }
            }
         );
         // Program name used in the trace log source.
         AV28Pgmname = "GAMSessionUpdateReusedToken";
         /* GeneXus formulas. */
         AV28Pgmname = "GAMSessionUpdateReusedToken";
      }

      private short AV23SesOauthTokenMaxRenew ;
      /// <summary>
      /// Found flag for the lookup: 0 before it, 1 once a row has been fetched.
      /// </summary>
      private short AV27GXLvl55 ;
      private short A85BrwId ;
      private short A86OpeSysId ;
      private short A275SesTimeOut ;
      private short A1083SesOauthTokenMaxRenew ;
      private int AV22SesOauthTokenExpires ;
      private int A1RepId ;
      private int A1084SesOauthTokenExpires ;
      private string A276SesToken ;
      private string A82SesSts ;
      private string A84SesIPAdd ;
      private string A1043SesDeviceId ;
      private string A534SesExtToken ;
      private string A1030SesRefreshToken ;
      private string AV28Pgmname ;
      private DateTime AV21Now ;
      private DateTime A1128SesExtTokenExpires ;
      private DateTime A892SesAppTokenExp ;
      private DateTime A87SesLastAcc ;
      private DateTime A1152SesOTPExpire ;
      private bool AV18success ;
      private bool AV11isSSORest ;
      /// <summary>
      /// The n-prefixed flags mark the matching column as database null; ExecutePrivate clears each
      /// one before writing.
      /// </summary>
      private bool n1138SesJson ;
      private bool n1043SesDeviceId ;
      private bool n85BrwId ;
      private bool n86OpeSysId ;
      private bool n1067SesExtToken2 ;
      private bool n1127SesExtToken3 ;
      private bool n1128SesExtTokenExpires ;
      private bool n1129SesExtTokenRefresh ;
      private bool n1151SesIdToken ;
      private bool n892SesAppTokenExp ;
      private bool n1030SesRefreshToken ;
      private bool n1085SesOauthScope ;
      private bool n1083SesOauthTokenMaxRenew ;
      private bool n1084SesOauthTokenExpires ;
      private bool n1150SesOTP ;
      private bool n1152SesOTPExpire ;
      private string AV15SesExtToken3 ;
      private string AV16SesJson ;
      private string AV13ServerToken ;
      private string A1138SesJson ;
      private string A1127SesExtToken3 ;
      private string AV14SesExtToken2 ;
      private string AV20TokenSSORest ;
      private string A83SesURL ;
      private string A1067SesExtToken2 ;
      private string A1129SesExtTokenRefresh ;
      private string A1151SesIdToken ;
      private string A1085SesOauthScope ;
      private string A339SesLastURL ;
      private string A1150SesOTP ;
      /// <summary>
      /// Data stores taken from the context under two names in both constructors.
      /// </summary>
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private SdtCacheRepository AV8CacheRepository ;
      private SdtAPISessionParSDT AV24SessionPar ;
      private SdtSessionSDT AV17Session ;
      private SdtSessionSDT aP2_Session ;
      private SdtGAMSessionJSON_SDT AV10GAMSessionJSON_SDT ;
      private GxSimpleCollection<string> AV9GAMArraySpecialToken ;
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// Fetch buffers for the lookup cursor, filled by the data store provider and copied into the
      /// A fields one row at a time.
      /// </summary>
      private string[] P00VN2_A276SesToken ;
      private int[] P00VN2_A1RepId ;
      private string[] P00VN2_A1138SesJson ;
      private bool[] P00VN2_n1138SesJson ;
      private string[] P00VN2_A82SesSts ;
      private string[] P00VN2_A83SesURL ;
      private string[] P00VN2_A84SesIPAdd ;
      private string[] P00VN2_A1043SesDeviceId ;
      private bool[] P00VN2_n1043SesDeviceId ;
      private short[] P00VN2_A85BrwId ;
      private bool[] P00VN2_n85BrwId ;
      private short[] P00VN2_A86OpeSysId ;
      private bool[] P00VN2_n86OpeSysId ;
      private short[] P00VN2_A275SesTimeOut ;
      private string[] P00VN2_A534SesExtToken ;
      private string[] P00VN2_A1067SesExtToken2 ;
      private bool[] P00VN2_n1067SesExtToken2 ;
      private string[] P00VN2_A1127SesExtToken3 ;
      private bool[] P00VN2_n1127SesExtToken3 ;
      private DateTime[] P00VN2_A1128SesExtTokenExpires ;
      private bool[] P00VN2_n1128SesExtTokenExpires ;
      private string[] P00VN2_A1129SesExtTokenRefresh ;
      private bool[] P00VN2_n1129SesExtTokenRefresh ;
      private string[] P00VN2_A1151SesIdToken ;
      private bool[] P00VN2_n1151SesIdToken ;
      private DateTime[] P00VN2_A892SesAppTokenExp ;
      private bool[] P00VN2_n892SesAppTokenExp ;
      private string[] P00VN2_A1030SesRefreshToken ;
      private bool[] P00VN2_n1030SesRefreshToken ;
      private string[] P00VN2_A1085SesOauthScope ;
      private bool[] P00VN2_n1085SesOauthScope ;
      private short[] P00VN2_A1083SesOauthTokenMaxRenew ;
      private bool[] P00VN2_n1083SesOauthTokenMaxRenew ;
      private int[] P00VN2_A1084SesOauthTokenExpires ;
      private bool[] P00VN2_n1084SesOauthTokenExpires ;
      private DateTime[] P00VN2_A87SesLastAcc ;
      private string[] P00VN2_A339SesLastURL ;
      private string[] P00VN2_A1150SesOTP ;
      private bool[] P00VN2_n1150SesOTP ;
      private DateTime[] P00VN2_A1152SesOTPExpire ;
      private bool[] P00VN2_n1152SesOTPExpire ;
      private SdtGAMDictionary AV26GAMDictionary ;
      /// <summary>
      /// Receives executeUdp's out argument, which is not read afterwards.
      /// </summary>
      private bool aP3_success ;
   }

}
