/*
 * Loads a session by its token from the Session table, copies the row into the caller's session
 * and user SDTs, then applies the checks and updates that the Valid flags switch on. The
 * repository comes from the cache when Usecurrentrepository is set, else from Usethisrepositoryid.
 * A value of zero or less searches every repository and takes the newest session with that token.
 * A missing row, a different user, or (when status is checked) a wrong or ended status adds error
 * 16; an expired session is ended with status E and adds error 13; failed user checks return
 * gamgetuserdata's errors. Each failure returns at once, skipping every later step.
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
   /// Reads the session of the token (mode 1) from the Session table, in the current repository or
   /// the given one (any repository when neither), checks it as asked and completes the session SDT and
   /// its user: Sessionstatus (status A, or the given one, and not ended, else error 16), Sessionexpired
   /// (expired sessions are ended with status E, error 13), Uservalid (gamgetuserdata checks),
   /// Updatesession (new last access), Loaduserroles and Savewebsession.
   /// </summary>
   public class gamgetsessionfromdbandcompletews : GXProcedure
   {
      public gamgetsessionfromdbandcompletews( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamgetsessionfromdbandcompletews( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtGAMGetSessionFromDBForeach_SDT aP1_Foreach ,
                           SdtGAMGetSessionFromDBValid_SDT aP2_Valid ,
                           ref SdtUserSDT aP3_User ,
                           ref SdtSessionSDT aP4_Session ,
                           out SdtGAMGetSessionFromDBOutput_SDT aP5_Output ,
                           out GXBaseCollection<SdtErrorSDT> aP6_Errors )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV11Foreach = aP1_Foreach;
         this.AV12Valid = aP2_Valid;
         this.AV13User = aP3_User;
         this.AV14Session = aP4_Session;
         this.AV15Output = new SdtGAMGetSessionFromDBOutput_SDT(context);
         this.AV9Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "GeneXus.Security.API");
         initialize();
         ExecutePrivate();
         aP3_User=this.AV13User;
         aP4_Session=this.AV14Session;
         aP5_Output=this.AV15Output;
         aP6_Errors=this.AV9Errors;
      }

      protected override void ExecutePrivate( )
      {
         // Taken once, so ending the session, the last-access update and the returned fields all
         // use the same instant.
         AV16Now = DateTimeUtil.Now( context);
         AV17RepositoryId = ( AV11Foreach.gxTpr_Usecurrentrepository ? AV8CacheRepository.gxTpr_Id : AV11Foreach.gxTpr_Usethisrepositoryid );
         // Records which cursor runs, so the status check and every close address the same one.
         // With Usecurrentrepository false and Usethisrepositoryid 0, the id is 0 and cursor 1
         // searches by token alone.
         AV25Cursor = (short)(( AV17RepositoryId > 0 ) ? 0 : 1);
         if ( AV17RepositoryId > 0 )
         {
            // Cursor 0 requires both the repository and the token to match.
            pr_default.execute(0, new Object[] {AV17RepositoryId, AV11Foreach.gxTpr_Token});
         }
         else
         {
            // Cursor 1 orders by SesDate descending, so the first row read is the newest session
            // with this token across repositories.
            pr_default.execute(1, new Object[] {AV11Foreach.gxTpr_Token});
         }
         // Status 101 is taken as no row fetched.
         AV18Found = ( pr_default.getStatus(AV25Cursor) != 101 );
         // When a user GUID is supplied, both sides are trimmed and compared, and a session of
         // another user counts as not found.
         if ( AV18Found && ! String.IsNullOrEmpty(StringUtil.RTrim( AV11Foreach.gxTpr_Userguid)) && ( StringUtil.StrCmp(StringUtil.Trim( P00G2_UserGUID[0]), StringUtil.Trim( AV11Foreach.gxTpr_Userguid)) != 0 ) )
         {
            AV18Found = false;
         }
         // With Sessionstatus on, the row must carry the trimmed Foreach status, or "A" when that
         // is blank, and an end date equal to DateTime.MinValue. For example, an "A" row with any
         // end date set still gives error 16, the same code as a missing row.
         if ( ! AV18Found || ( AV12Valid.gxTpr_Sessionstatus && ( ( StringUtil.StrCmp(StringUtil.Trim( P00G2_SesSts[0]), ( String.IsNullOrEmpty(StringUtil.RTrim( AV11Foreach.gxTpr_Sessionstatus)) ? "A" : StringUtil.Trim( AV11Foreach.gxTpr_Sessionstatus) )) != 0 ) || ( DateTime.MinValue != P00G2_SesEndDate[0] ) ) ) )
         {
            // The cursor is closed before the early return, and the session and user SDTs keep the
            // values they came in with.
            pr_default.close(AV25Cursor);
            AV10Error = new SdtErrorSDT(context);
            AV10Error.gxTpr_Code = 16;
            AV10Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
            AV9Errors.Add(AV10Error, 0);
            cleanup();
            if (true) return;
         }
         // Both select cursors write into the same buffer arrays, so these reads hold the row of
         // whichever cursor ran.
         AV14Session.gxTpr_Token = StringUtil.Trim( P00G2_SesToken[0]);
         AV14Session.gxTpr_Date = P00G2_SesDate[0];
         AV14Session.gxTpr_Status = StringUtil.Trim( P00G2_SesSts[0]);
         AV14Session.gxTpr_Type = P00G2_SesType[0];
         AV14Session.gxTpr_Initialurl = P00G2_SesURL[0];
         AV14Session.gxTpr_Initialipaddress = StringUtil.Trim( P00G2_SesIPAdd[0]);
         AV14Session.gxTpr_Lastaccess = P00G2_SesLastAcc[0];
         // Lastaccessdb keeps the stored value, while Lastaccess may be moved to the captured time
         // further down.
         AV14Session.gxTpr_Lastaccessdb = P00G2_SesLastAcc[0];
         AV14Session.gxTpr_Loginretrycount = P00G2_SesLogAtt[0];
         AV14Session.gxTpr_Logindate = P00G2_SesLogDate[0];
         AV14Session.gxTpr_Ended = P00G2_SesEndDate[0];
         // DateTime.MinValue in the end date means the session has not ended.
         AV14Session.gxTpr_Isended = ( DateTime.MinValue != P00G2_SesEndDate[0] );
         AV14Session.gxTpr_Browserid = P00G2_BrwId[0];
         AV14Session.gxTpr_Lasturl = P00G2_SesLastURL[0];
         AV14Session.gxTpr_Parenttoken = StringUtil.Trim( P00G2_SesExtToken[0]);
         AV14Session.gxTpr_Expires = P00G2_SesAppTokenExp[0];
         AV14Session.gxTpr_Refreshtoken = StringUtil.Trim( P00G2_SesRefreshToken[0]);
         AV14Session.gxTpr_Applicationid = P00G2_SesAppId[0];
         AV14Session.gxTpr_Initialdeviceid = StringUtil.Trim( P00G2_SesDeviceId[0]);
         // The external token is rebuilt from two further stored columns by
         // gamexternaltokencompose.
         new gamexternaltokencompose(context ).execute(  P00G2_SesExtToken2[0],  P00G2_SesExtToken3[0], out  AV19ExternalToken) ;
         AV14Session.gxTpr_Externaltoken = AV19ExternalToken;
         AV14Session.gxTpr_Authenticationtypename = StringUtil.Trim( P00G2_SesAutTypeName[0]);
         AV14Session.gxTpr_Scope = P00G2_SesOauthScope[0];
         AV14Session.gxTpr_Externalexpires = P00G2_SesExtTokenExpires[0];
         AV14Session.gxTpr_Externalrefreshtoken = P00G2_SesExtTokenRefresh[0];
         AV14Session.gxTpr_Idtoken = P00G2_SesIdToken[0];
         AV14Session.gxTpr_Operatingsystemid = P00G2_OpeSysId[0];
         // Marks that this session object was read from the table.
         AV14Session.gxTpr_Sessionindb = true;
         // The session is anonymous when the stored user GUID is blank or equals the repository's
         // anonymous user GUID, after trimming both.
         AV14Session.gxTpr_Isanonymous = ( String.IsNullOrEmpty(StringUtil.RTrim( P00G2_UserGUID[0])) || ( StringUtil.StrCmp(StringUtil.Trim( P00G2_UserGUID[0]), StringUtil.Trim( AV8CacheRepository.gxTpr_Anonymoususerguid)) == 0 ) );
         // The output carries the row's repository, which matters when the search ran across all
         // repositories.
         AV15Output.gxTpr_Repositoryid = P00G2_RepId[0];
         AV13User.gxTpr_Guid = StringUtil.Trim( P00G2_UserGUID[0]);
         AV13User.gxTpr_Login = StringUtil.Trim( P00G2_SesLogin[0]);
         // Closing leaves the buffers intact, so the session columns read into the policy below
         // still hold this row.
         pr_default.close(AV25Cursor);
         // Errors from the policy lookup go into AV21Errors and are not returned.
         new gamgetsecuritypolicy(context ).execute(  AV8CacheRepository,  AV13User.gxTpr_Guid, out  AV20SecurityPolicy, out  AV21Errors) ;
         // Values stored with the session override the policy's token expiry, renewal limit and
         // web session timeout, and the expiry check below uses this timeout.
         AV20SecurityPolicy.gxTpr_Oauthtokenexpire = P00G2_SesOauthTokenExpires[0];
         AV20SecurityPolicy.gxTpr_Oauthtokenmaximumrenovations = P00G2_SesOauthTokenMaxRenew[0];
         AV20SecurityPolicy.gxTpr_Websessiontimeout = P00G2_SesTimeOut[0];
         AV14Session.gxTpr_Securitypolicy = AV20SecurityPolicy;
         if ( AV12Valid.gxTpr_Sessionexpired )
         {
            // Passes the session type, the timeout narrowed to short, the last access read from
            // the row and the application token expiry.
            new gamvalidsessionexpired_internal(context ).execute(  AV8CacheRepository,  AV14Session.gxTpr_Type,  (short)(AV20SecurityPolicy.gxTpr_Websessiontimeout),  AV14Session.gxTpr_Lastaccess,  AV14Session.gxTpr_Expires, out  AV22isExpired) ;
            if ( AV22isExpired )
            {
               // Ends the session in the data store using the row's repository id, the token, the
               // parent token and the user GUID, with status "E" and the captured time.
               new gamendsessionsbytoken(context ).execute(  AV8CacheRepository,  AV15Output.gxTpr_Repositoryid,  AV14Session.gxTpr_Token,  AV14Session.gxTpr_Parenttoken,  AV13User.gxTpr_Guid,  "E",  AV16Now,  false) ;
               // The returned SDT mirrors that end, so the caller sees status E, Isended and the
               // end time without rereading the row.
               AV14Session.gxTpr_Status = "E";
               AV14Session.gxTpr_Isended = true;
               AV14Session.gxTpr_Ended = AV16Now;
               AV10Error = new SdtErrorSDT(context);
               AV10Error.gxTpr_Code = 13;
               AV10Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
               AV9Errors.Add(AV10Error, 0);
               cleanup();
               if (true) return;
            }
         }
         // User checks never run for anonymous sessions, even with Uservalid on.
         if ( AV12Valid.gxTpr_Uservalid && ! AV14Session.gxTpr_Isanonymous )
         {
            // Every check flag is switched on except the namespace one, which takes the inverse of
            // Ignorevalidusernamespace.
            AV23UserValid.gxTpr_Isdeleted = true;
            AV23UserValid.gxTpr_Isactive = true;
            AV23UserValid.gxTpr_Isblocked = true;
            AV23UserValid.gxTpr_Issamenamespace = ! AV12Valid.gxTpr_Ignorevalidusernamespace;
            // Fills the caller's user by ref and replaces AV9Errors with the errors it reports.
            new gamgetuserdata(context ).execute(  AV8CacheRepository,  AV13User.gxTpr_Guid,  AV23UserValid, ref  AV13User, out  AV9Errors) ;
            // Any reported error returns here, before the user is attached to the session or the
            // session is saved.
            if ( AV9Errors.Count > 0 )
            {
               cleanup();
               if (true) return;
            }
         }
         // The user is attached only after any requested validation has passed.
         AV14Session.gxTpr_User = AV13User;
         if ( AV12Valid.gxTpr_Updatesession )
         {
            // Update cursor 2 writes the captured time as last access for the row's repository and
            // token, so it also works when the row was found by token alone.
            pr_default.execute(2, new Object[] {AV16Now, AV15Output.gxTpr_Repositoryid, AV14Session.gxTpr_Token});
            // Both in-memory fields follow the stored value, keeping Lastaccessdb in step with the
            // table.
            AV14Session.gxTpr_Lastaccess = AV16Now;
            AV14Session.gxTpr_Lastaccessdb = AV16Now;
         }
         if ( AV12Valid.gxTpr_Loaduserroles )
         {
            // Roles are read for the user and then assigned onto the session passed by ref.
            new gamgetuserroles(context ).execute(  AV8CacheRepository,  AV13User, out  AV24Roles) ;
            new gamassignuserrolestosession(context ).execute(  AV8CacheRepository,  AV24Roles, ref  AV14Session) ;
         }
         // Runs on every path that gets this far; the Savewebsession flag is passed through, and
         // errors from this call go into AV21Errors, not the returned collection.
         new gamsavewebsessionsession(context ).execute(  AV8CacheRepository,  AV12Valid.gxTpr_Savewebsession,  AV14Session, out  AV21Errors) ;
         cleanup();
      }

      public override void cleanup( )
      {
         CloseCursors();
         // Only an instance that created its own context closes the connections.
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      public override void initialize( )
      {
         AV10Error = new SdtErrorSDT(context);
         P00G2_RepId = new int[1];
         // Each run starts with fresh one-element buffers, with strings empty and dates at
         // DateTime.MinValue.
         P00G2_SesToken = new string[] {""};
         P00G2_SesDate = new DateTime[] {DateTime.MinValue};
         P00G2_SesSts = new string[] {""};
         P00G2_SesType = new short[1];
         P00G2_SesURL = new string[] {""};
         P00G2_SesIPAdd = new string[] {""};
         P00G2_SesLastAcc = new DateTime[] {DateTime.MinValue};
         P00G2_SesTimeOut = new short[1];
         P00G2_SesLogAtt = new int[1];
         P00G2_SesLogDate = new DateTime[] {DateTime.MinValue};
         P00G2_SesEndDate = new DateTime[] {DateTime.MinValue};
         P00G2_BrwId = new short[1];
         P00G2_SesLastURL = new string[] {""};
         P00G2_SesLogin = new string[] {""};
         P00G2_SesExtToken = new string[] {""};
         P00G2_UserGUID = new string[] {""};
         P00G2_SesAppTokenExp = new DateTime[] {DateTime.MinValue};
         P00G2_SesRefreshToken = new string[] {""};
         P00G2_SesAppId = new long[1];
         P00G2_SesDeviceId = new string[] {""};
         P00G2_SesExtToken2 = new string[] {""};
         P00G2_SesAutTypeName = new string[] {""};
         P00G2_SesOauthTokenMaxRenew = new short[1];
         P00G2_SesOauthTokenExpires = new int[1];
         P00G2_SesOauthScope = new string[] {""};
         P00G2_SesExtToken3 = new string[] {""};
         P00G2_SesExtTokenExpires = new DateTime[] {DateTime.MinValue};
         P00G2_SesExtTokenRefresh = new string[] {""};
         P00G2_SesIdToken = new string[] {""};
         P00G2_OpeSysId = new short[1];
         AV19ExternalToken = "";
         AV20SecurityPolicy = new SdtSecurityPolicySDT(context);
         AV21Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "GeneXus.Security.API");
         AV23UserValid = new SdtGAMGetUserDataValid_SDT(context);
         AV24Roles = new GXBaseCollection<SdtRoleSDT>( context, "RoleSDT", "GeneXus.Security.API");
         // There is one entry per cursor: cursors 0 and 1 register the same arrays in the same
         // order, and the update cursor has no output buffers.
         pr_default = new DataStoreProvider(context, new gamgetsessionfromdbandcompletews__default(), new Object[][] {
            new Object[] {P00G2_RepId, P00G2_SesToken, P00G2_SesDate, P00G2_SesSts, P00G2_SesType, P00G2_SesURL, P00G2_SesIPAdd, P00G2_SesLastAcc, P00G2_SesTimeOut, P00G2_SesLogAtt, P00G2_SesLogDate, P00G2_SesEndDate, P00G2_BrwId, P00G2_SesLastURL, P00G2_SesLogin, P00G2_SesExtToken, P00G2_UserGUID, P00G2_SesAppTokenExp, P00G2_SesRefreshToken, P00G2_SesAppId, P00G2_SesDeviceId, P00G2_SesExtToken2, P00G2_SesAutTypeName, P00G2_SesOauthTokenMaxRenew, P00G2_SesOauthTokenExpires, P00G2_SesOauthScope, P00G2_SesExtToken3, P00G2_SesExtTokenExpires, P00G2_SesExtTokenRefresh, P00G2_SesIdToken, P00G2_OpeSysId}, new Object[] {P00G2_RepId, P00G2_SesToken, P00G2_SesDate, P00G2_SesSts, P00G2_SesType, P00G2_SesURL, P00G2_SesIPAdd, P00G2_SesLastAcc, P00G2_SesTimeOut, P00G2_SesLogAtt, P00G2_SesLogDate, P00G2_SesEndDate, P00G2_BrwId, P00G2_SesLastURL, P00G2_SesLogin, P00G2_SesExtToken, P00G2_UserGUID, P00G2_SesAppTokenExp, P00G2_SesRefreshToken, P00G2_SesAppId, P00G2_SesDeviceId, P00G2_SesExtToken2, P00G2_SesAutTypeName, P00G2_SesOauthTokenMaxRenew, P00G2_SesOauthTokenExpires, P00G2_SesOauthScope, P00G2_SesExtToken3, P00G2_SesExtTokenExpires, P00G2_SesExtTokenRefresh, P00G2_SesIdToken, P00G2_OpeSysId}, new Object[] {}
         }
         );
      }

      private SdtCacheRepository AV8CacheRepository ;
      private SdtGAMGetSessionFromDBForeach_SDT AV11Foreach ;
      private SdtGAMGetSessionFromDBValid_SDT AV12Valid ;
      private SdtUserSDT AV13User ;
      private SdtSessionSDT AV14Session ;
      private SdtGAMGetSessionFromDBOutput_SDT AV15Output ;
      private GXBaseCollection<SdtErrorSDT> AV9Errors ;
      private SdtErrorSDT AV10Error ;
      private int[] P00G2_RepId ;
      private string[] P00G2_SesToken ;
      private DateTime[] P00G2_SesDate ;
      private string[] P00G2_SesSts ;
      private short[] P00G2_SesType ;
      private string[] P00G2_SesURL ;
      private string[] P00G2_SesIPAdd ;
      private DateTime[] P00G2_SesLastAcc ;
      private short[] P00G2_SesTimeOut ;
      private int[] P00G2_SesLogAtt ;
      private DateTime[] P00G2_SesLogDate ;
      private DateTime[] P00G2_SesEndDate ;
      private short[] P00G2_BrwId ;
      private string[] P00G2_SesLastURL ;
      private string[] P00G2_SesLogin ;
      private string[] P00G2_SesExtToken ;
      private string[] P00G2_UserGUID ;
      private DateTime[] P00G2_SesAppTokenExp ;
      private string[] P00G2_SesRefreshToken ;
      private long[] P00G2_SesAppId ;
      private string[] P00G2_SesDeviceId ;
      private string[] P00G2_SesExtToken2 ;
      private string[] P00G2_SesAutTypeName ;
      private short[] P00G2_SesOauthTokenMaxRenew ;
      private int[] P00G2_SesOauthTokenExpires ;
      private string[] P00G2_SesOauthScope ;
      private string[] P00G2_SesExtToken3 ;
      private DateTime[] P00G2_SesExtTokenExpires ;
      private string[] P00G2_SesExtTokenRefresh ;
      private string[] P00G2_SesIdToken ;
      private short[] P00G2_OpeSysId ;
      private DateTime AV16Now ;
      private int AV17RepositoryId ;
      private short AV25Cursor ;
      private bool AV18Found ;
      private string AV19ExternalToken ;
      private SdtSecurityPolicySDT AV20SecurityPolicy ;
      private GXBaseCollection<SdtErrorSDT> AV21Errors ;
      private bool AV22isExpired ;
      private SdtGAMGetUserDataValid_SDT AV23UserValid ;
      private GXBaseCollection<SdtRoleSDT> AV24Roles ;
      private IDataStoreProvider pr_default ;
   }

   /// <summary>
   /// Holds the query texts and the result mapping for the session lookup; its definitions are
   /// static and built on the first getCursors call.
   /// </summary>
   public class gamgetsessionfromdbandcompletews__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         // The indexes matter: 0 and 1 are the two selects chosen by repository id, and 2 is the
         // update of last access.
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new UpdateCursor(def[2])
       };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            // Filled in the order of the placeholders: repository id, then token.
            Object[] prmP00G2 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("SesToken",GXType.NChar,120,0)
            } ;
            Object[] prmP00G3 = new Object[] {
            new ParDef("SesToken",GXType.NChar,120,0)
            } ;
            // The order matches the values passed by the update call: last access, repository id,
            // token.
            Object[] prmP00G4 = new Object[] {
            new ParDef("SesLastAcc",GXType.DateTime,10,8) ,
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("SesToken",GXType.NChar,120,0)
            } ;
            // Both selects list the same 31 columns in the same order, so one mapping in
            // getResults serves both.
            def = new CursorDef[] {
                new CursorDef("P00G2", "SELECT RepId, SesToken, SesDate, SesSts, SesType, SesURL, SesIPAdd, SesLastAcc, SesTimeOut, SesLogAtt, SesLogDate, SesEndDate, BrwId, SesLastURL, SesLogin, SesExtToken, UserGUID, SesAppTokenExp, SesRefreshToken, SesAppId, SesDeviceId, SesExtToken2, SesAutTypeName, SesOauthTokenMaxRenew, SesOauthTokenExpires, SesOauthScope, SesExtToken3, SesExtTokenExpires, SesExtTokenRefresh, SesIdToken, OpeSysId FROM \"Session\" WHERE RepId = ? and SesToken = ?",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00G2,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P00G3", "SELECT RepId, SesToken, SesDate, SesSts, SesType, SesURL, SesIPAdd, SesLastAcc, SesTimeOut, SesLogAtt, SesLogDate, SesEndDate, BrwId, SesLastURL, SesLogin, SesExtToken, UserGUID, SesAppTokenExp, SesRefreshToken, SesAppId, SesDeviceId, SesExtToken2, SesAutTypeName, SesOauthTokenMaxRenew, SesOauthTokenExpires, SesOauthScope, SesExtToken3, SesExtTokenExpires, SesExtTokenRefresh, SesIdToken, OpeSysId FROM \"Session\" WHERE SesToken = ? ORDER BY SesDate DESC",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00G3,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P00G4", "UPDATE \"Session\" SET SesLastAcc=? WHERE RepId = ? and SesToken = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP00G4)
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Column n goes into buf[n-1], and each read type must match the array type
               // allocated in initialize, such as long for SesAppId at column 20.
               case 0 :
               case 1 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  ((DateTime[]) buf[2])[0] = rslt.getGXDateTime(3);
                  ((string[]) buf[3])[0] = rslt.getVarchar(4);
                  ((short[]) buf[4])[0] = rslt.getShort(5);
                  ((string[]) buf[5])[0] = rslt.getVarchar(6);
                  ((string[]) buf[6])[0] = rslt.getVarchar(7);
                  ((DateTime[]) buf[7])[0] = rslt.getGXDateTime(8);
                  ((short[]) buf[8])[0] = rslt.getShort(9);
                  ((int[]) buf[9])[0] = rslt.getInt(10);
                  ((DateTime[]) buf[10])[0] = rslt.getGXDateTime(11);
                  ((DateTime[]) buf[11])[0] = rslt.getGXDateTime(12);
                  ((short[]) buf[12])[0] = rslt.getShort(13);
                  ((string[]) buf[13])[0] = rslt.getVarchar(14);
                  ((string[]) buf[14])[0] = rslt.getVarchar(15);
                  ((string[]) buf[15])[0] = rslt.getVarchar(16);
                  ((string[]) buf[16])[0] = rslt.getVarchar(17);
                  ((DateTime[]) buf[17])[0] = rslt.getGXDateTime(18);
                  ((string[]) buf[18])[0] = rslt.getVarchar(19);
                  ((long[]) buf[19])[0] = rslt.getLong(20);
                  ((string[]) buf[20])[0] = rslt.getVarchar(21);
                  ((string[]) buf[21])[0] = rslt.getVarchar(22);
                  ((string[]) buf[22])[0] = rslt.getVarchar(23);
                  ((short[]) buf[23])[0] = rslt.getShort(24);
                  ((int[]) buf[24])[0] = rslt.getInt(25);
                  ((string[]) buf[25])[0] = rslt.getVarchar(26);
                  ((string[]) buf[26])[0] = rslt.getVarchar(27);
                  ((DateTime[]) buf[27])[0] = rslt.getGXDateTime(28);
                  ((string[]) buf[28])[0] = rslt.getVarchar(29);
                  ((string[]) buf[29])[0] = rslt.getVarchar(30);
                  ((short[]) buf[30])[0] = rslt.getShort(31);
                  return;
         }
      }

      public override string getDataStoreName( )
      {
         return "GAM";
      }
   }

}
