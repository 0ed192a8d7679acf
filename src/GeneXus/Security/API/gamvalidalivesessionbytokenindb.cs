/*
 * Looks up and validates a session by its token, but first checks the token itself. A blank token
 * ends the run with error 122. A caller-supplied token is resolved to a repository GUID by
 * gamgetrepositoryguidgiventoken. If that check passes, a lookup SDT (by token, in the current
 * repository) and a validation SDT (which checks to run) are filled. Both go to
 * gamgetsessionfromdbandcompletews, which fills the session, user and errors. The caller's
 * doCommit is set to true only on that last path.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// Validates the live session of the token in the Session table (status, expiry, user, last
   /// access) and completes the session from it. A token given by the caller (from the request or the
   /// parameters) must also belong to the current repository (else error 114).
   /// </summary>
   public class gamvalidalivesessionbytokenindb : GXProcedure
   {
      /// <summary>
      /// Standalone use: builds its own context and loads the data stores, and IsMain makes cleanup
      /// close the connections at the end.
      /// </summary>
      public gamvalidalivesessionbytokenindb( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Shared-context use: IsMain is false, so cleanup leaves the caller's connections open.
      /// </summary>
      public gamvalidalivesessionbytokenindb( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// Session and doCommit are ref parameters. On either early error they come back exactly as
      /// passed; only the full lookup path changes them.
      /// </summary>
      public void execute( ref SdtCacheRepository aP0_CacheRepository ,
                           bool aP1_LoadUserRoles ,
                           bool aP2_SaveWebSession ,
                           bool aP3_isGivenToken ,
                           string aP4_Token ,
                           ref bool aP5_doCommit ,
                           ref SdtSessionSDT aP6_Session ,
                           out GXBaseCollection<SdtErrorSDT> aP7_Errors )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV11LoadUserRoles = aP1_LoadUserRoles;
         this.AV12SaveWebSession = aP2_SaveWebSession;
         this.AV13isGivenToken = aP3_isGivenToken;
         this.AV14Token = aP4_Token;
         this.AV15doCommit = aP5_doCommit;
         this.AV16Session = aP6_Session;
         // Each call starts with an empty collection. The early-error paths add to it, but the
         // main path replaces it with the collection returned by gamgetsessionfromdbandcompletews.
         this.AV9Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "GeneXus.Security.API");
         initialize();
         ExecutePrivate();
         aP0_CacheRepository=this.AV8CacheRepository;
         aP5_doCommit=this.AV15doCommit;
         aP6_Session=this.AV16Session;
         aP7_Errors=this.AV9Errors;
      }

      protected override void ExecutePrivate( )
      {
         // RTrim before the empty test makes an all-spaces token count as missing, the same as
         // null or "".
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV14Token)) )
         {
            AV10Error = new SdtErrorSDT(context);
            AV10Error.gxTpr_Code = 122;
            AV10Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
            AV9Errors.Add(AV10Error, 0);
            cleanup();
            // Stops before any lookup, so doCommit keeps the caller's value.
            if (true) return;
         }
         if ( AV13isGivenToken )
         {
            new gamgetrepositoryguidgiventoken(context ).execute(  AV14Token, out  AV17RepositoryGUID) ;
            // Only a non-empty GUID that differs from the cached repository's GUID fails. If no
            // GUID is found for the token, the run goes on to the lookup. Both sides are trimmed,
            // so trailing blanks do not cause a mismatch.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV17RepositoryGUID)) && ( StringUtil.StrCmp(StringUtil.Trim( AV17RepositoryGUID), StringUtil.Trim( AV8CacheRepository.gxTpr_Guid)) != 0 ) )
            {
               AV10Error = new SdtErrorSDT(context);
               AV10Error.gxTpr_Code = 114;
               AV10Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
               AV9Errors.Add(AV10Error, 0);
               cleanup();
               if (true) return;
            }
         }
         AV18Foreach.gxTpr_Sessionfromdbmode = 1;
         AV18Foreach.gxTpr_Token = AV14Token;
         AV18Foreach.gxTpr_Usecurrentrepository = true;
         // These turn on the status, expiry, session-update and user-validity checks in the
         // lookup. Role loading and web-session saving follow the caller's two flags.
         AV19Valid.gxTpr_Sessionstatus = true;
         AV19Valid.gxTpr_Sessionexpired = true;
         AV19Valid.gxTpr_Updatesession = true;
         AV19Valid.gxTpr_Uservalid = true;
         AV19Valid.gxTpr_Loaduserroles = AV11LoadUserRoles;
         AV19Valid.gxTpr_Savewebsession = AV12SaveWebSession;
         // The session's current user seeds the ref user argument, which the lookup may replace.
         AV20User = AV16Session.gxTpr_User;
         new gamgetsessionfromdbandcompletews(context ).execute(  AV8CacheRepository,  AV18Foreach,  AV19Valid, ref  AV20User, ref  AV16Session, out  AV21Output, out  AV9Errors) ;
         // Set after the lookup even when it reported errors, so the caller commits whatever the
         // lookup wrote.
         AV15doCommit = true;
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
         AV10Error = new SdtErrorSDT(context);
         AV17RepositoryGUID = "";
         AV18Foreach = new SdtGAMGetSessionFromDBForeach_SDT(context);
         AV19Valid = new SdtGAMGetSessionFromDBValid_SDT(context);
         AV20User = new SdtUserSDT(context);
         AV21Output = new SdtGAMGetSessionFromDBOutput_SDT(context);
      }

      private SdtCacheRepository AV8CacheRepository ;
      private bool AV11LoadUserRoles ;
      private bool AV12SaveWebSession ;
      private bool AV13isGivenToken ;
      private string AV14Token ;
      private bool AV15doCommit ;
      private SdtSessionSDT AV16Session ;
      private GXBaseCollection<SdtErrorSDT> AV9Errors ;
      private SdtErrorSDT AV10Error ;
      private string AV17RepositoryGUID ;
      private SdtGAMGetSessionFromDBForeach_SDT AV18Foreach ;
      private SdtGAMGetSessionFromDBValid_SDT AV19Valid ;
      private SdtUserSDT AV20User ;
      private SdtGAMGetSessionFromDBOutput_SDT AV21Output ;
   }

}
