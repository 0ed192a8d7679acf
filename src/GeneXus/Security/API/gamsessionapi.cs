/*
 * Runs a session request against the security data stores. The caller passes a cache repository, a
 * session-parameter object and a session object, and gets back an error collection. A caller uses
 * one of two constructors, then calls execute, executeUdp or executeSubmit. The entry points copy
 * the arguments into instance fields, run the procedure body, and copy the same fields back out
 * through the ref and out parameters. The body's working state lives entirely in the many instance
 * fields, so every call on one instance overwrites what an earlier call left there, and calls made
 * at the same time on one instance would share it.
 */
using System;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Http;
using GeneXus.Application;
namespace GeneXus.Security.API {
   public partial class gamsessionapi : GXProcedure
   {
      /// <summary>
      /// Scalar working fields, grouped by type rather than by use. They are instance state, not
      /// locals, so their values outlive a single call until the next call on the same instance
      /// overwrites them.
      /// </summary>
      private short AV12BrowserId ;
      private short AV29OpeSystemId ;
      private short AV66SessionType ;
      private short AV165GXLvl390 ;
      private short A1083SesOauthTokenMaxRenew ;
      private short A85BrwId ;
      private short A275SesTimeOut ;
      private short A86OpeSysId ;
      private short A259SesType ;
      private short AV72CntRefresh ;
      /// <summary>
      /// Each W-prefixed field is declared with the same number and type as an A-prefixed field,
      /// for example W259SesType beside A259SesType and W85BrwId beside A85BrwId. Any type change
      /// to one of a pair has to be made to the other as well.
      /// </summary>
      private short W259SesType ;
      private short W85BrwId ;
      private short W86OpeSysId ;
      private short W275SesTimeOut ;
      private short W1083SesOauthTokenMaxRenew ;
      private short A96SesAttQtyLog ;
      private short W96SesAttQtyLog ;
      private short AV40SessionEnded ;
      private short AV174GXLvl782 ;
      private short A1141UserFailedLoginAttempts ;
      private short AV160UserFailedLoginAttempts ;
      /// <summary>
      /// Repository and counter identifiers are int, while the browser, operating-system and
      /// session-type values above are short; the matching buffer arrays further down use the same
      /// element types.
      /// </summary>
      private int AV35RepositoryId ;
      private int AV163Sessions_1_repositoryid ;
      private int A1084SesOauthTokenExpires ;
      private int A90SesLogAtt ;
      private int A1RepId ;
      private int W1RepId ;
      private int GX_INS40 ;
      private int W90SesLogAtt ;
      private int W1084SesOauthTokenExpires ;
      private int GX_INS41 ;
      private int GX_INS191 ;
      private int AV108SessionRepId ;
      private int AV176GXV1 ;
      private int AV177GXV2 ;
      private int AV178GXV3 ;
      /// <summary>
      /// The application id is the only long-typed identifier, and its buffer P000A3_A1031SesAppId
      /// is declared as long[] to match.
      /// </summary>
      private long A1031SesAppId ;
      private long W1031SesAppId ;
      private string AV20IPAddress ;
      private string AV78OauthToken ;
      private string AV132AppClientID ;
      private string AV71DeviceId ;
      private string AV105EventOutput ;
      private string AV164Sessions_2_token ;
      private string AV49Token ;
      private string AV54UserGUID ;
      private string AV75SesRefreshToken ;
      private string A1030SesRefreshToken ;
      private string A82SesSts ;
      private string A276SesToken ;
      private string A1093SesAutTypeName ;
      private string A1043SesDeviceId ;
      private string A286UserGUID ;
      private string A534SesExtToken ;
      private string A84SesIPAdd ;
      private string AV111SesToken ;
      private string W276SesToken ;
      private string W82SesSts ;
      private string W84SesIPAdd ;
      private string W1043SesDeviceId ;
      private string W286UserGUID ;
      private string W534SesExtToken ;
      private string W1030SesRefreshToken ;
      private string AV154MasterAuthRepositoryGUID ;
      private string Gx_emsg ;
      private string A1118SesLogType ;
      private string A1114SesLogGuid ;
      private string W1114SesLogGuid ;
      private string W1118SesLogType ;
      private string AV73RefreshToken ;
      private string AV47Text ;
      private string AV98SesSts ;
      private string AV106ParentToken ;
      private string AV175Pgmname ;
      private string AV181Userlogin_4_auttypename ;
      private string AV180Userlogin_3_cacherepository_gxTpr_Namespace ;
      private string AV180Userlogin_3_cacherepository_gxTpr_Useridentification ;
      private string AV180Userlogin_3_cacherepository_gxTpr_Anonymoususerguid ;
      private string A437UserNameSpace ;
      private string A358UserAutTypeName ;
      private string AV46String ;
      private string AV34RepositoryGUID ;
      private string GXt_char1 ;
      /// <summary>
      /// AV27Now and the other DateTime fields keep their last value between calls on the same
      /// instance, like every other field here.
      /// </summary>
      private DateTime AV27Now ;
      private DateTime A94SesEndDate ;
      private DateTime A87SesLastAcc ;
      private DateTime A892SesAppTokenExp ;
      private DateTime A1152SesOTPExpire ;
      private DateTime A1128SesExtTokenExpires ;
      private DateTime A91SesLogDate ;
      private DateTime A80SesDate ;
      private DateTime W80SesDate ;
      private DateTime W87SesLastAcc ;
      private DateTime W91SesLogDate ;
      private DateTime W892SesAppTokenExp ;
      private DateTime W94SesEndDate ;
      private DateTime A1122SesLogDateTime ;
      private DateTime W1122SesLogDateTime ;
      private DateTime A546UserBlkLastDate ;
      private DateTime A1155UserLastFailedLoginAttempt ;
      private DateTime AV157UserLastFailedLoginAttempt ;
      private DateTime AV158UserBlkLastDate ;
      private DateTime Gx_date ;
      private DateTime AV104PasswordTimeOut ;
      private bool AV137isSaveWebSession ;
      private bool AV136isLoadUserRoles ;
      private bool AV64doCommit ;
      private bool AV80isFromDevice ;
      private bool returnInSub ;
      private bool AV96isEventOK ;
      private bool AV131isEventLogin ;
      private bool AV109isRevokedSession ;
      private bool AV161isExpiredSession ;
      private bool AV110isDeleteSession ;
      /// <summary>
      /// Bool fields with an n prefix carry the same number and column name as a value field, for
      /// example n1138SesJson beside A1138SesJson and n286UserGUID beside A286UserGUID. The pairing
      /// should be kept when a column is added or removed.
      /// </summary>
      private bool n1138SesJson ;
      private bool n1127SesExtToken3 ;
      private bool n1030SesRefreshToken ;
      private bool n892SesAppTokenExp ;
      private bool A287SesReload ;
      private bool A1139SesEndedByOtherLogin ;
      private bool n1139SesEndedByOtherLogin ;
      private bool n1152SesOTPExpire ;
      private bool n1150SesOTP ;
      private bool n1151SesIdToken ;
      private bool n1129SesExtTokenRefresh ;
      private bool n1128SesExtTokenExpires ;
      private bool n1085SesOauthScope ;
      private bool n1084SesOauthTokenExpires ;
      private bool n1083SesOauthTokenMaxRenew ;
      private bool n1093SesAutTypeName ;
      private bool n1067SesExtToken2 ;
      private bool n1043SesDeviceId ;
      private bool n1031SesAppId ;
      private bool n286UserGUID ;
      private bool n85BrwId ;
      private bool n86OpeSysId ;
      private bool W287SesReload ;
      private bool AV117isValidAuthType ;
      private bool n1119SesLogDetail ;
      private bool AV79FinishSession ;
      private bool A1040UserIsDevice ;
      private bool AV156EndSessionRelated ;
      private bool AV76hasError ;
      private bool AV62isTrayLogin ;
      private bool AV19FoundUserLogin ;
      private bool AV11BlockUser ;
      private bool AV183Udparg6 ;
      private bool A39UserIsDlt ;
      private bool A53UserIsAct ;
      private bool A59UserIsBlk ;
      private bool n546UserBlkLastDate ;
      private bool AV185Udparg7 ;
      private bool n1141UserFailedLoginAttempts ;
      private bool n1155UserLastFailedLoginAttempt ;
      private bool AV159UserIsBlk ;
      private bool AV103isMustChangePassword ;
      private bool AV102CompleteUserDataOK ;
      private bool AV74ReadSessionValidated ;
      private bool GXt_boolean3 ;
      private bool AV155isValidReloadUserRolesSession ;
      private string AV139SesSharedData ;
      private string A1138SesJson ;
      private string A1127SesExtToken3 ;
      private string A93SesSharedData ;
      private string W93SesSharedData ;
      private string A1119SesLogDetail ;
      private string W1119SesLogDetail ;
      private string AV144AccessToken ;
      private string AV8CurrentURL ;
      private string A339SesLastURL ;
      private string A1150SesOTP ;
      private string A1151SesIdToken ;
      private string A1129SesExtTokenRefresh ;
      private string A1085SesOauthScope ;
      private string A1067SesExtToken2 ;
      private string A502SesLogin ;
      private string A83SesURL ;
      private string W502SesLogin ;
      private string W83SesURL ;
      private string W339SesLastURL ;
      private string W1067SesExtToken2 ;
      private string W1085SesOauthScope ;
      private string A95SesAttUserLog ;
      private string W95SesAttUserLog ;
      private string AV182Userlogin_5_username ;
      private string A40UserName ;
      private string A41UserEMail ;
      /// <summary>
      /// The two IGxDataStore fields are filled by both constructors from the instance's context,
      /// under the names GAM and Gam.
      /// </summary>
      private IGxSession AV59WebSession ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// Receives the first argument of execute and executeSubmit. It is only read in, never copied
      /// back to the caller.
      /// </summary>
      private SdtCacheRepository AV13CacheRepository ;
      /// <summary>
      /// Holds the session-parameter argument for the length of a call. Whatever object is in this
      /// field when the body returns is written back to the caller's ref variable, so a replacement
      /// made during the call reaches the caller.
      /// </summary>
      private SdtAPISessionParSDT AV43SessionPar ;
      /// <summary>
      /// Holds the session argument and is written back to the caller's ref variable the same way
      /// as the session-parameter field.
      /// </summary>
      private SdtSessionSDT AV39Session ;
      private SdtSessionSDT aP2_Session ;
      /// <summary>
      /// The error collection handed back to callers. It is replaced with a new, empty collection
      /// at the start of every execute and executeSubmit call.
      /// </summary>
      private GXBaseCollection<SdtErrorSDT> AV15Errors ;
      private GeneXus.Core.genexus.client.SdtClientInformation AV70ClientInformation ;
      private GXBaseCollection<SdtErrorSDT> AV16Errors2 ;
      private IDataStoreProvider pr_default ;
      private SdtExecuteEventSubscriptions_IN AV95ExecuteEventSubscriptions_IN ;
      private SdtErrorSDT AV14Error ;
      private SdtUserSDT AV52User ;
      private GXBaseCollection<SdtRoleSDT> AV37Roles ;
      /// <summary>
      /// Column buffers grouped by the P000A3 prefix. Each value array is named after a scalar
      /// field with the same number and has the same element type, and most are declared next to a
      /// bool array with the n-prefixed name. Later prefixes such as P000A5, P000A7 and P000A15
      /// follow the same naming.
      /// </summary>
      private string[] P000A3_A1138SesJson ;
      private bool[] P000A3_n1138SesJson ;
      private string[] P000A3_A1127SesExtToken3 ;
      private bool[] P000A3_n1127SesExtToken3 ;
      private string[] P000A3_A93SesSharedData ;
      private string[] P000A3_A1030SesRefreshToken ;
      private bool[] P000A3_n1030SesRefreshToken ;
      private DateTime[] P000A3_A892SesAppTokenExp ;
      private bool[] P000A3_n892SesAppTokenExp ;
      private string[] P000A3_A339SesLastURL ;
      private bool[] P000A3_A287SesReload ;
      private DateTime[] P000A3_A94SesEndDate ;
      private DateTime[] P000A3_A87SesLastAcc ;
      private string[] P000A3_A82SesSts ;
      private string[] P000A3_A276SesToken ;
      private bool[] P000A3_A1139SesEndedByOtherLogin ;
      private bool[] P000A3_n1139SesEndedByOtherLogin ;
      private DateTime[] P000A3_A1152SesOTPExpire ;
      private bool[] P000A3_n1152SesOTPExpire ;
      private string[] P000A3_A1150SesOTP ;
      private bool[] P000A3_n1150SesOTP ;
      private string[] P000A3_A1151SesIdToken ;
      private bool[] P000A3_n1151SesIdToken ;
      private string[] P000A3_A1129SesExtTokenRefresh ;
      private bool[] P000A3_n1129SesExtTokenRefresh ;
      private DateTime[] P000A3_A1128SesExtTokenExpires ;
      private bool[] P000A3_n1128SesExtTokenExpires ;
      private string[] P000A3_A1085SesOauthScope ;
      private bool[] P000A3_n1085SesOauthScope ;
      private int[] P000A3_A1084SesOauthTokenExpires ;
      private bool[] P000A3_n1084SesOauthTokenExpires ;
      private short[] P000A3_A1083SesOauthTokenMaxRenew ;
      private bool[] P000A3_n1083SesOauthTokenMaxRenew ;
      private string[] P000A3_A1093SesAutTypeName ;
      private bool[] P000A3_n1093SesAutTypeName ;
      private string[] P000A3_A1067SesExtToken2 ;
      private bool[] P000A3_n1067SesExtToken2 ;
      private string[] P000A3_A1043SesDeviceId ;
      private bool[] P000A3_n1043SesDeviceId ;
      private long[] P000A3_A1031SesAppId ;
      private bool[] P000A3_n1031SesAppId ;
      private string[] P000A3_A286UserGUID ;
      private bool[] P000A3_n286UserGUID ;
      private string[] P000A3_A534SesExtToken ;
      private string[] P000A3_A502SesLogin ;
      private short[] P000A3_A85BrwId ;
      private bool[] P000A3_n85BrwId ;
      private DateTime[] P000A3_A91SesLogDate ;
      private int[] P000A3_A90SesLogAtt ;
      private short[] P000A3_A275SesTimeOut ;
      private short[] P000A3_A86OpeSysId ;
      private bool[] P000A3_n86OpeSysId ;
      private string[] P000A3_A84SesIPAdd ;
      private string[] P000A3_A83SesURL ;
      private short[] P000A3_A259SesType ;
      private DateTime[] P000A3_A80SesDate ;
      private int[] P000A3_A1RepId ;
      private SdtSecurityPolicySDT AV38SecurityPolicy ;
      private SdtGAMSessionJSON_SDT AV135GAMSessionJSON_SDT ;
      private SdtCacheRepository_Authentication AV113AuthenticationType ;
      /// <summary>
      /// Belongs to the P000A3 group, though it is declared apart from the rest of that group's
      /// arrays.
      /// </summary>
      private bool[] P000A3_n94SesEndDate ;
      private int[] P000A5_A1RepId ;
      private string[] P000A5_A276SesToken ;
      private short[] P000A5_A96SesAttQtyLog ;
      private string[] P000A5_A95SesAttUserLog ;
      private string[] P000A7_A1119SesLogDetail ;
      private bool[] P000A7_n1119SesLogDetail ;
      private int[] P000A7_A1RepId ;
      private string[] P000A7_A276SesToken ;
      private string[] P000A7_A1118SesLogType ;
      private DateTime[] P000A7_A1122SesLogDateTime ;
      private string[] P000A7_A1114SesLogGuid ;
      private string[] P000A9_A276SesToken ;
      private int[] P000A9_A1RepId ;
      private SdtOneTimePasswordSDT AV146OneTimePasswordSDT ;
      private string[] P000A15_A276SesToken ;
      private bool[] P000A15_A1040UserIsDevice ;
      private string[] P000A15_A82SesSts ;
      private int[] P000A15_A1RepId ;
      private string[] P000A15_A534SesExtToken ;
      private string[] P000A15_A286UserGUID ;
      private bool[] P000A15_n286UserGUID ;
      private SdtSessionSDT_LoginRetry AV25LoginAttempt ;
      private SdtCacheRepository AV180Userlogin_3_cacherepository ;
      private bool[] P000A16_A59UserIsBlk ;
      private bool[] P000A16_A53UserIsAct ;
      private string[] P000A16_A286UserGUID ;
      private bool[] P000A16_n286UserGUID ;
      private bool[] P000A16_A39UserIsDlt ;
      private bool[] P000A16_A1040UserIsDevice ;
      private string[] P000A16_A41UserEMail ;
      private string[] P000A16_A40UserName ;
      private string[] P000A16_A358UserAutTypeName ;
      private string[] P000A16_A437UserNameSpace ;
      private DateTime[] P000A16_A546UserBlkLastDate ;
      private bool[] P000A16_n546UserBlkLastDate ;
      private bool[] P000A18_A59UserIsBlk ;
      private bool[] P000A18_A53UserIsAct ;
      private string[] P000A18_A286UserGUID ;
      private bool[] P000A18_n286UserGUID ;
      private bool[] P000A18_A39UserIsDlt ;
      private bool[] P000A18_A1040UserIsDevice ;
      private string[] P000A18_A41UserEMail ;
      private string[] P000A18_A40UserName ;
      private string[] P000A18_A358UserAutTypeName ;
      private string[] P000A18_A437UserNameSpace ;
      private short[] P000A18_A1141UserFailedLoginAttempts ;
      private bool[] P000A18_n1141UserFailedLoginAttempts ;
      private DateTime[] P000A18_A1155UserLastFailedLoginAttempt ;
      private bool[] P000A18_n1155UserLastFailedLoginAttempt ;
      private SdtGAMGetSessionFromDBValid_SDT AV149GAMGetSessionFromDBValid_SDT ;
      private SdtGAMGetSessionFromDBForeach_SDT AV148GAMGetSessionFromDBForeach_SDT ;
      private SdtGAMGetSessionFromDBOutput_SDT AV150GAMGetSessionFromDBOutput_SDT ;
      private SdtGAMGetUserDataValid_SDT AV134GAMGetUserDataValid_SDT ;
      private SdtAuthenticationTypeGenericSDT AV130AuthType ;
      private short[] P000A21_A259SesType ;
      private string[] P000A21_A82SesSts ;
      private string[] P000A21_A286UserGUID ;
      private bool[] P000A21_n286UserGUID ;
      private string[] P000A21_A534SesExtToken ;
      private int[] P000A21_A1RepId ;
      private string[] P000A21_A276SesToken ;
      private SdtGAMGetRememberUser_Out AV94GAMGetRememberUser_Out ;
      private short[] P000A22_A259SesType ;
      private string[] P000A22_A82SesSts ;
      private string[] P000A22_A286UserGUID ;
      private bool[] P000A22_n286UserGUID ;
      private string[] P000A22_A534SesExtToken ;
      private int[] P000A22_A1RepId ;
      private string[] P000A22_A276SesToken ;
      private SdtUserSDT GXt_SdtUserSDT5 ;
      private SdtApplicationSDT AV133Application ;
      private SdtSessionSDT AV107SessionTmp ;
      private string[] P000A26_A84SesIPAdd ;
      private DateTime[] P000A26_A94SesEndDate ;
      private short[] P000A26_A259SesType ;
      private string[] P000A26_A286UserGUID ;
      private bool[] P000A26_n286UserGUID ;
      private int[] P000A26_A1RepId ;
      private string[] P000A26_A82SesSts ;
      private bool[] P000A26_A1139SesEndedByOtherLogin ;
      private bool[] P000A26_n1139SesEndedByOtherLogin ;
      private string[] P000A26_A276SesToken ;
      private string[] P000A28_A276SesToken ;
      private DateTime[] P000A28_A94SesEndDate ;
      private short[] P000A28_A259SesType ;
      private string[] P000A28_A286UserGUID ;
      private bool[] P000A28_n286UserGUID ;
      private int[] P000A28_A1RepId ;
      private string[] P000A28_A82SesSts ;
      private bool[] P000A28_A1139SesEndedByOtherLogin ;
      private bool[] P000A28_n1139SesEndedByOtherLogin ;
      private bool[] P000A30_A287SesReload ;
      private string[] P000A30_A82SesSts ;
      private string[] P000A30_A276SesToken ;
      private int[] P000A30_A1RepId ;
      /// <summary>
      /// Used by executeUdp as the out target of its execute call. After that call it refers to the
      /// same collection as AV15Errors.
      /// </summary>
      private GXBaseCollection<SdtErrorSDT> aP3_Errors ;
      private IDataStoreProvider pr_gam ;
      /// <summary>
      /// Builds a top-level instance with its own new context, for callers that have no context to
      /// pass in.
      /// </summary>
      public gamsessionapi( )
      {
         // Both constructors set this flag, so it does not depend on which constructor built the
         // instance.
         DisconnectAtCleanup = true;
         context = new GxContext( );
         // The data stores are loaded into the new context first, because the two GetDataStore
         // lookups on the following lines read from that same context.
         DataStoreUtil.LoadDataStores( context);
         // The two lookups use names that differ only in letter case. Each result is kept in its
         // own field, and both constructors use the same pair of names.
         dsGAM = this.context.GetDataStore("GAM");
         dsDefault = this.context.GetDataStore("Gam");
         // Marks this instance as the main one; the constructor that takes a caller's context sets
         // the flag to false instead.
         IsMain = true;
         // The theme is set only here, on the context this constructor creates, and not in the
         // constructor that receives a context.
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Builds an instance that runs inside a caller's context. It works on a clone of that
      /// context, so changes this instance makes to its context are not made on the caller's object
      /// itself.
      /// </summary>
      public gamsessionapi( IGxContext context )
      {
         DisconnectAtCleanup = true;
         // This assignment goes to the parameter, which shadows the field of the same name. The
         // next line is what stores the clone on the instance, so the two lines must stay together
         // and in this order; otherwise this.context would not hold the clone.
         context = context.UtlClone();
         this.context = context;
         IsMain = false;
         // The data stores are taken from the clone, after this.context has been set. Unlike the
         // other constructor, no LoadDataStores call is made here.
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
      }

      /// <summary>
      /// Main synchronous entry point. It copies the three inputs into fields, starts a new error
      /// list, runs initialize and then ExecutePrivate, and finally returns the session-parameter,
      /// session and error fields through the ref and out parameters.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           ref SdtAPISessionParSDT aP1_SessionPar ,
                           ref SdtSessionSDT aP2_Session ,
                           out GXBaseCollection<SdtErrorSDT> aP3_Errors )
      {
         // The cache repository is copied in but has no matching write-back at the end of this
         // method.
         this.AV13CacheRepository = aP0_CacheRepository;
         this.AV43SessionPar = aP1_SessionPar;
         this.AV39Session = aP2_Session;
         // A fresh collection on each call keeps errors from an earlier call on the same instance
         // from reaching this call's caller. It is created before initialize runs, so the
         // procedure body always sees a non-null list.
         AV15Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         // initialize runs before ExecutePrivate on every call, after the argument fields have
         // been set.
         initialize();
         ExecutePrivate();
         // The write-back happens only after ExecutePrivate returns. The caller's ref variables
         // therefore end up holding the field values as the body left them, which may be different
         // objects from the ones passed in.
         aP1_SessionPar=this.AV43SessionPar;
         aP2_Session=this.AV39Session;
         aP3_Errors=this.AV15Errors;
      }

      /// <summary>
      /// Convenience form of execute that returns the error collection as the method result instead
      /// of through an out parameter. The two ref arguments are still updated for the caller.
      /// </summary>
      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       ref SdtAPISessionParSDT aP1_SessionPar ,
                                                       ref SdtSessionSDT aP2_Session )
      {
         // The aP3_Errors field serves as the out target, so no local variable is needed. Once
         // execute returns, that field and AV15Errors refer to the same collection.
         execute(aP0_CacheRepository, ref aP1_SessionPar, ref aP2_Session, out aP3_Errors);
         // Returns AV15Errors, which is the same object execute has just placed in aP3_Errors.
         return AV15Errors ;
      }

      /// <summary>
      /// Has the same signature and the same copy-in and copy-out steps as execute, but runs the
      /// body through SubmitImpl rather than calling initialize and ExecutePrivate directly.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 ref SdtAPISessionParSDT aP1_SessionPar ,
                                 ref SdtSessionSDT aP2_Session ,
                                 out GXBaseCollection<SdtErrorSDT> aP3_Errors )
      {
         this.AV13CacheRepository = aP0_CacheRepository;
         this.AV43SessionPar = aP1_SessionPar;
         this.AV39Session = aP2_Session;
         // As in execute, a new error collection is created before the body runs, so errors from
         // an earlier call on this instance are dropped.
         AV15Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         // Unlike execute, this method does not call initialize itself; initialize and
         // ExecutePrivate are not called directly here, and the body is started only through
         // SubmitImpl.
         SubmitImpl();
         // The outputs are copied back from the fields as soon as SubmitImpl returns, so the
         // caller receives whatever values those fields hold at that point.
         aP1_SessionPar=this.AV43SessionPar;
         aP2_Session=this.AV39Session;
         aP3_Errors=this.AV15Errors;
      }

   }

}
