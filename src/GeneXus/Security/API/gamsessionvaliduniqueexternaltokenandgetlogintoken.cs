/*
 * Decides which login token a new session gets and whether that token is one already in use. When
 * verifyssoresttokenorgamtoken accepts the request's external token, cursor P00VM2 reads the
 * newest active session in the repository that carries that external token. Depending on whether
 * that session has expired, whether it belongs to the same application, and on the stored and
 * requested session types, the code then ends the session, reuses its token, or links the outgoing
 * session to it as a parent. Otherwise gamsessionvalidtokenreuse may supply a reusable token. A
 * request token or a newly generated one fills any remaining gap, the chosen token is written to
 * the session SDT, and isReusedToken reports whether it was reused.
 */
using System;
using GeneXus.Core.genexus.common;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Security.API;
namespace GeneXus.Security.API
{
   /// <summary>
   /// Runs either standalone, owning its context, or inside a caller's context. Results go back
   /// through the ref and out parameters of execute.
   /// </summary>
   public class gamsessionvaliduniqueexternaltokenandgetlogintoken : GXProcedure
   {
      public gamsessionvaliduniqueexternaltokenandgetlogintoken( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         // Both data stores are looked up by name. The cursors defined in the __default helper
         // report the store name GAM.
         dsGAM = context.GetDataStore("GAM");dsDefault = context.GetDataStore("Gam");
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamsessionvaliduniqueexternaltokenandgetlogintoken( IGxContext context )
      {
         this.context = context;
         // IsMain false means cleanup leaves the caller's connections open.
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");dsDefault = context.GetDataStore("Gam");
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           short aP1_SessionType ,
                           ref SdtAPISessionParSDT aP2_SessionPar ,
                           ref SdtSessionSDT aP3_Session ,
                           out bool aP4_isReusedToken )
      {
         this.AV9CacheRepository = aP0_CacheRepository;
         this.AV16SessionType = aP1_SessionType;
         this.AV15SessionPar = aP2_SessionPar;
         this.AV14Session = aP3_Session;
         // The reused flag starts false, so it is true only when a branch of ExecutePrivate sets
         // it.
         this.AV8isReusedToken = false ;
         initialize();
         ExecutePrivate();
         // Copies the SDT references back to the caller, because gamsessionvalidtokenreuse
         // receives the parameters object by ref and may replace it.
         aP2_SessionPar=this.AV15SessionPar;
         aP3_Session=this.AV14Session;
         aP4_isReusedToken=this.AV8isReusedToken;
      }

      public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
                              short aP1_SessionType ,
                              ref SdtAPISessionParSDT aP2_SessionPar ,
                              ref SdtSessionSDT aP3_Session )
      {
         // The out value lands in the aP4_isReusedToken field. The returned value is read from
         // AV8isReusedToken, which holds the same value after execute.
         execute(aP0_CacheRepository, aP1_SessionType, ref aP2_SessionPar, ref aP3_Session, out aP4_isReusedToken);
         return AV8isReusedToken ;
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 short aP1_SessionType ,
                                 ref SdtAPISessionParSDT aP2_SessionPar ,
                                 ref SdtSessionSDT aP3_Session ,
                                 out bool aP4_isReusedToken )
      {
         this.AV9CacheRepository = aP0_CacheRepository;
         this.AV16SessionType = aP1_SessionType;
         this.AV15SessionPar = aP2_SessionPar;
         this.AV14Session = aP3_Session;
         this.AV8isReusedToken = false ;
         // The ref and out parameters are copied back from the fields only after SubmitImpl
         // returns.
         SubmitImpl();
         aP2_SessionPar=this.AV15SessionPar;
         aP3_Session=this.AV14Session;
         aP4_isReusedToken=this.AV8isReusedToken;
      }

      protected override void ExecutePrivate( )
      {
         // One timestamp is taken up front and passed to token generation and to session ending.
         // gamgeneratetoken receives it by ref and may change it.
         AV11Now = DateTimeUtil.Now( context);
         // Only a verified external token leads to the session lookup. An unverified one goes to
         // the else branch, which may reuse a token instead.
         if ( new verifyssoresttokenorgamtoken(context).executeUdp(  AV9CacheRepository,  AV15SessionPar.gxTpr_Externaltoken) )
         {
            /* Using cursor P00VM2 */
            pr_default.execute(0, new Object[] {AV9CacheRepository.gxTpr_Id, AV15SessionPar.gxTpr_Externaltoken});
            // At most one row is read: the query returns TOP 1, and the break leaves after the
            // first row. Status 101 means no row, in which case AV19Token keeps the empty value
            // set by initialize.
            while ( (pr_default.getStatus(0) != 101) )
            {
               A1RepId = P00VM2_A1RepId[0];
               A1067SesExtToken2 = P00VM2_A1067SesExtToken2[0];
               n1067SesExtToken2 = P00VM2_n1067SesExtToken2[0];
               A82SesSts = P00VM2_A82SesSts[0];
               A276SesToken = P00VM2_A276SesToken[0];
               A259SesType = P00VM2_A259SesType[0];
               A1031SesAppId = P00VM2_A1031SesAppId[0];
               n1031SesAppId = P00VM2_n1031SesAppId[0];
               A286UserGUID = P00VM2_A286UserGUID[0];
               n286UserGUID = P00VM2_n286UserGUID[0];
               A534SesExtToken = P00VM2_A534SesExtToken[0];
               A87SesLastAcc = P00VM2_A87SesLastAcc[0];
               A275SesTimeOut = P00VM2_A275SesTimeOut[0];
               A892SesAppTokenExp = P00VM2_A892SesAppTokenExp[0];
               n892SesAppTokenExp = P00VM2_n892SesAppTokenExp[0];
               A1128SesExtTokenExpires = P00VM2_A1128SesExtTokenExpires[0];
               n1128SesExtTokenExpires = P00VM2_n1128SesExtTokenExpires[0];
               A80SesDate = P00VM2_A80SesDate[0];
               OV22SesTimeOut = AV22SesTimeOut;
               // The token and GUID are trimmed because they come from fixed-width Char columns of
               // 120 and 40 characters.
               AV19Token = StringUtil.Trim( A276SesToken);
               AV18SesType = A259SesType;
               AV13SesAppId = A1031SesAppId;
               AV17SessionUserGUID = StringUtil.Trim( A286UserGUID);
               AV12ParentToken = StringUtil.Trim( A534SesExtToken);
               AV23SesLastAcc = A87SesLastAcc;
               AV22SesTimeOut = A275SesTimeOut;
               AV20SesAppTokenExp = A892SesAppTokenExp;
               AV21SesExtTokenExpires = A1128SesExtTokenExpires;
               /* Exit For each command. Update data (if necessary), close cursors & exit. */
               if (true) break;
            }
            pr_default.close(0);
            // Tracing runs only when the repository enables it and the logger has debug on. The
            // dictionary is serialized to JSON as the log payload.
            if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
            {
               if ( new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled() )
               {
                  AV27GAMDictionary = new SdtGAMDictionary(context);
                  AV27GAMDictionary.set("SesType", AV18SesType);
                  AV27GAMDictionary.set("AppId", AV13SesAppId);
                  AV27GAMDictionary.set("UserGUID", AV17SessionUserGUID);
                  new GeneXus.Core.genexus.common.SdtLog(context).write("This-token-was-found", "$genexus.security.api." + AV29Pgmname, 5, AV27GAMDictionary.tojsonstring());
               }
            }
            // The found session is acted on only if a token was found, the request names a
            // non-zero application and a user GUID, and that GUID equals the session's user.
            // Otherwise no session is touched and the token is chosen further down.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV19Token)) && ( 0 != AV15SessionPar.gxTpr_Applicationid ) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV15SessionPar.gxTpr_User.gxTpr_Guid)) && ( StringUtil.StrCmp(AV17SessionUserGUID, AV15SessionPar.gxTpr_User.gxTpr_Guid) == 0 ) )
            {
               // An expired session is ended with status E for its token, parent token and user.
               // AV10NewToken stays empty, so a request token or a fresh one is picked later.
               if ( new gamvalidsessionexpired_internal(context).executeUdp(  AV9CacheRepository,  AV18SesType,  AV22SesTimeOut,  AV23SesLastAcc,  AV20SesAppTokenExp) )
               {
                  new gamendsessionsbytoken(context ).execute(  AV9CacheRepository,  AV9CacheRepository.gxTpr_Id,  AV19Token,  AV12ParentToken,  AV17SessionUserGUID,  "E",  AV11Now,  true) ;
               }
               else if ( AV13SesAppId != AV15SessionPar.gxTpr_Applicationid )
               {
                  if ( AV18SesType == 3 )
                  {
                     if ( AV16SessionType == 1 )
                     {
                        // The request's own token is preferred. Only when the request has none is
                        // a token generated and the external token carried over to the outgoing
                        // session.
                        if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV15SessionPar.gxTpr_Token)) )
                        {
                           AV10NewToken = AV15SessionPar.gxTpr_Token;
                        }
                        else
                        {
                           new gamgeneratetoken(context ).execute(  AV9CacheRepository,  115, ref AV11Now, out  AV10NewToken) ;
                           AV14Session.gxTpr_Externaltoken = AV15SessionPar.gxTpr_Externaltoken;
                        }
                        n1127SesExtToken3 = false;
                        n1067SesExtToken2 = false;
                        /* Using cursor P00VM3 */
                        pr_default.execute(1, new Object[] {AV10NewToken, AV9CacheRepository.gxTpr_Id, AV19Token});
                        pr_default.close(1);
                        // Marks the Session table as changed for the smart cache after the update.
                        pr_default.SmartCacheProvider.SetUpdated("Session") ;
                     }
                     else
                     {
                        // The parent becomes the found session's own parent when it has one, else
                        // the found session itself. Example: a found session T2 with parent T1
                        // gives the outgoing session parent T1, so links point to the first
                        // session of a chain rather than nesting.
                        if ( String.IsNullOrEmpty(StringUtil.RTrim( AV12ParentToken)) )
                        {
                           AV14Session.gxTpr_Parenttoken = AV19Token;
                           AV14Session.gxTpr_Externaltoken = "";
                        }
                        else
                        {
                           AV14Session.gxTpr_Parenttoken = AV12ParentToken;
                           AV14Session.gxTpr_Externaltoken = "";
                        }
                     }
                  }
                  else
                  {
                     // Both request types here do the same parent linking as the type 3 branch
                     // above.
                     if ( AV16SessionType == 1 )
                     {
                        if ( String.IsNullOrEmpty(StringUtil.RTrim( AV12ParentToken)) )
                        {
                           AV14Session.gxTpr_Parenttoken = AV19Token;
                           AV14Session.gxTpr_Externaltoken = "";
                        }
                        else
                        {
                           AV14Session.gxTpr_Parenttoken = AV12ParentToken;
                           AV14Session.gxTpr_Externaltoken = "";
                        }
                     }
                     else
                     {
                        if ( String.IsNullOrEmpty(StringUtil.RTrim( AV12ParentToken)) )
                        {
                           AV14Session.gxTpr_Parenttoken = AV19Token;
                           AV14Session.gxTpr_Externaltoken = "";
                        }
                        else
                        {
                           AV14Session.gxTpr_Parenttoken = AV12ParentToken;
                           AV14Session.gxTpr_Externaltoken = "";
                        }
                     }
                  }
               }
               else
               {
                  // Same application: reuse is decided by the stored session type and the
                  // requested type.
                  if ( AV18SesType == 3 )
                  {
                     if ( AV16SessionType == 1 )
                     {
                        /* Using cursor P00VM4 */
                        pr_default.execute(2, new Object[] {AV9CacheRepository.gxTpr_Id, AV19Token});
                        pr_default.close(2);
                        pr_default.SmartCacheProvider.SetUpdated("Session") ;
                        AV10NewToken = AV19Token;
                        AV8isReusedToken = true;
                     }
                     else
                     {
                        if ( String.IsNullOrEmpty(StringUtil.RTrim( AV12ParentToken)) )
                        {
                           AV14Session.gxTpr_Parenttoken = AV19Token;
                           AV14Session.gxTpr_Externaltoken = "";
                        }
                        else
                        {
                           AV14Session.gxTpr_Parenttoken = AV12ParentToken;
                           AV14Session.gxTpr_Externaltoken = "";
                        }
                     }
                  }
                  else
                  {
                     if ( AV16SessionType == 1 )
                     {
                        // For a type 1 request on a session that is not type 3, the repository
                        // setting decides. It either hands back the active token or ends that
                        // session; in the second case AV10NewToken stays empty and a token is
                        // picked below.
                        if ( AV9CacheRepository.gxTpr_Enablereusingactiveusertokens )
                        {
                           AV10NewToken = AV19Token;
                           AV8isReusedToken = true;
                        }
                        else
                        {
                           new gamendsessionsbytoken(context ).execute(  AV9CacheRepository,  AV9CacheRepository.gxTpr_Id,  AV19Token,  AV12ParentToken,  AV17SessionUserGUID,  "E",  AV11Now,  true) ;
                        }
                     }
                     else
                     {
                        // Any other request type reuses the found token.
                        AV10NewToken = AV19Token;
                        AV8isReusedToken = true;
                     }
                  }
               }
            }
         }
         else
         {
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV15SessionPar.gxTpr_Authenticationtypename)) )
            {
               // Without a verified external token, an empty authentication type name is filled
               // from the user's before gamsessionvalidtokenreuse sees the parameters.
               AV15SessionPar.gxTpr_Authenticationtypename = AV15SessionPar.gxTpr_User.gxTpr_Authenticationtypename;
            }
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV15SessionPar.gxTpr_Externaltoken)) )
            {
               // Reuse is looked up only when the request carries no external token. The callee
               // may update the parameters by ref, and it returns the reusable token and its
               // expiry.
               if ( new gamsessionvalidtokenreuse(context).executeUdp(  AV9CacheRepository,  AV16SessionType, ref  AV15SessionPar, out  AV26TokenReuseExpire, out  AV25TokenReuse) )
               {
                  AV10NewToken = AV25TokenReuse;
                  AV8isReusedToken = true;
               }
            }
         }
         // Fills AV10NewToken when no branch above set it. For a type 3 request, the session SDT's
         // existing token wins, else a token is generated; for other types, the request's token is
         // used if present.
         if ( AV16SessionType == 3 )
         {
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV10NewToken)) )
            {
               if ( String.IsNullOrEmpty(StringUtil.RTrim( AV14Session.gxTpr_Token)) )
               {
                  new gamgeneratetoken(context ).execute(  AV9CacheRepository,  115, ref AV11Now, out  AV10NewToken) ;
               }
               else
               {
                  AV10NewToken = AV14Session.gxTpr_Token;
               }
            }
         }
         else
         {
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV10NewToken)) )
            {
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV15SessionPar.gxTpr_Token)) )
               {
                  AV10NewToken = AV15SessionPar.gxTpr_Token;
               }
            }
         }
         // Final fallback: a request still without a token gets a generated one. Example: a type 1
         // request with an empty request token, whose expired session was just ended.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV10NewToken)) )
         {
            new gamgeneratetoken(context ).execute(  AV9CacheRepository,  115, ref AV11Now, out  AV10NewToken) ;
         }
         // The outgoing session carries the chosen token, whether it was reused, supplied or
         // generated.
         AV14Session.gxTpr_Token = AV10NewToken;
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            if ( new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled() )
            {
               AV27GAMDictionary = new SdtGAMDictionary(context);
               // The end-of-method log records only whether the token was reused.
               AV27GAMDictionary.set("isReusedToken", AV8isReusedToken);
               new GeneXus.Core.genexus.common.SdtLog(context).write("End_Method", "$genexus.security.api." + AV29Pgmname, 5, AV27GAMDictionary.tojsonstring());
            }
         }
         cleanup();
      }

      public override void cleanup( )
      {
         // Connections are closed only when this procedure created its own context, so a caller's
         // shared context stays open.
         CloseCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      public override void initialize( )
      {
         // Resets the working state and allocates the one-element arrays that receive a P00VM2
         // row. They are handed to the DataStoreProvider in the same order as the slots that
         // getResults fills, so reordering one list means reordering the other.
         AV11Now = DateTime.MinValue;
         P00VM2_A1RepId = new int[1] ;
         P00VM2_A1067SesExtToken2 = new string[] {""} ;
         P00VM2_n1067SesExtToken2 = new bool[] {false} ;
         P00VM2_A82SesSts = new string[] {""} ;
         P00VM2_A276SesToken = new string[] {""} ;
         P00VM2_A259SesType = new short[1] ;
         P00VM2_A1031SesAppId = new long[1] ;
         P00VM2_n1031SesAppId = new bool[] {false} ;
         P00VM2_A286UserGUID = new string[] {""} ;
         P00VM2_n286UserGUID = new bool[] {false} ;
         P00VM2_A534SesExtToken = new string[] {""} ;
         P00VM2_A87SesLastAcc = new DateTime[] {DateTime.MinValue} ;
         P00VM2_A275SesTimeOut = new short[1] ;
         P00VM2_A892SesAppTokenExp = new DateTime[] {DateTime.MinValue} ;
         P00VM2_n892SesAppTokenExp = new bool[] {false} ;
         P00VM2_A1128SesExtTokenExpires = new DateTime[] {DateTime.MinValue} ;
         P00VM2_n1128SesExtTokenExpires = new bool[] {false} ;
         P00VM2_A80SesDate = new DateTime[] {DateTime.MinValue} ;
         A1067SesExtToken2 = "";
         A82SesSts = "";
         A276SesToken = "";
         A286UserGUID = "";
         A534SesExtToken = "";
         A87SesLastAcc = DateTime.MinValue;
         A892SesAppTokenExp = DateTime.MinValue;
         A1128SesExtTokenExpires = DateTime.MinValue;
         A80SesDate = DateTime.MinValue;
         AV22SesTimeOut = 0;
         // AV19Token must start empty, because an empty value signals that no active session
         // matched.
         AV19Token = "";
         AV17SessionUserGUID = "";
         AV12ParentToken = "";
         AV23SesLastAcc = DateTime.MinValue;
         AV20SesAppTokenExp = DateTime.MinValue;
         AV21SesExtTokenExpires = DateTime.MinValue;
         AV27GAMDictionary = new SdtGAMDictionary(context);
         AV29Pgmname = "";
         AV24ParentExternalToken = "";
         AV10NewToken = "";
         AV26TokenReuseExpire = DateTime.MinValue;
         AV25TokenReuse = "";
         // The three inner arrays match cursors 0 to 2. The two update cursors return no columns,
         // so their buffer lists are empty.
         pr_default = new DataStoreProvider(context, new gamsessionvaliduniqueexternaltokenandgetlogintoken__default(),
            new Object[][] {
                new Object[] {
               P00VM2_A1RepId, P00VM2_A1067SesExtToken2, P00VM2_n1067SesExtToken2, P00VM2_A82SesSts, P00VM2_A276SesToken, P00VM2_A259SesType, P00VM2_A1031SesAppId, P00VM2_n1031SesAppId, P00VM2_A286UserGUID, P00VM2_n286UserGUID,
               P00VM2_A534SesExtToken, P00VM2_A87SesLastAcc, P00VM2_A275SesTimeOut, P00VM2_A892SesAppTokenExp, P00VM2_n892SesAppTokenExp, P00VM2_A1128SesExtTokenExpires, P00VM2_n1128SesExtTokenExpires, P00VM2_A80SesDate
               }
               , new Object[] {
               }
               , new Object[] {
               }
            }
         );
         // The program name forms the log source, "$genexus.security.api." followed by this name.
         AV29Pgmname = "GAMSessionValidUniqueExternalTokenAndGetLoginToken";
         /* GeneXus formulas. */
         AV29Pgmname = "GAMSessionValidUniqueExternalTokenAndGetLoginToken";
      }

      private short AV16SessionType ;
      private short A259SesType ;
      private short A275SesTimeOut ;
      private short OV22SesTimeOut ;
      private short AV22SesTimeOut ;
      private short AV18SesType ;
      private int A1RepId ;
      private long A1031SesAppId ;
      private long AV13SesAppId ;
      private string A82SesSts ;
      private string A276SesToken ;
      private string A286UserGUID ;
      private string A534SesExtToken ;
      /// <summary>
      /// Token of the matched active session, or empty when none matched.
      /// </summary>
      private string AV19Token ;
      private string AV17SessionUserGUID ;
      private string AV12ParentToken ;
      private string AV29Pgmname ;
      /// <summary>
      /// Token chosen for the outgoing session. It stays empty until a branch or a fallback sets
      /// it.
      /// </summary>
      private string AV10NewToken ;
      private string AV25TokenReuse ;
      private DateTime AV11Now ;
      private DateTime A87SesLastAcc ;
      private DateTime A892SesAppTokenExp ;
      private DateTime A1128SesExtTokenExpires ;
      private DateTime A80SesDate ;
      private DateTime AV23SesLastAcc ;
      private DateTime AV20SesAppTokenExp ;
      private DateTime AV21SesExtTokenExpires ;
      private DateTime AV26TokenReuseExpire ;
      private bool AV8isReusedToken ;
      private bool n1067SesExtToken2 ;
      private bool n1031SesAppId ;
      private bool n286UserGUID ;
      private bool n892SesAppTokenExp ;
      private bool n1128SesExtTokenExpires ;
      private bool n1127SesExtToken3 ;
      private string AV24ParentExternalToken ;
      private string A1067SesExtToken2 ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private SdtCacheRepository AV9CacheRepository ;
      private SdtAPISessionParSDT AV15SessionPar ;
      private SdtAPISessionParSDT aP2_SessionPar ;
      private SdtSessionSDT AV14Session ;
      private SdtSessionSDT aP3_Session ;
      /// <summary>
      /// Runs the helper's cursors by index: 0 is the session lookup, and 1 and 2 are the updates.
      /// </summary>
      private IDataStoreProvider pr_default ;
      private int[] P00VM2_A1RepId ;
      private string[] P00VM2_A1067SesExtToken2 ;
      private bool[] P00VM2_n1067SesExtToken2 ;
      private string[] P00VM2_A82SesSts ;
      private string[] P00VM2_A276SesToken ;
      private short[] P00VM2_A259SesType ;
      private long[] P00VM2_A1031SesAppId ;
      private bool[] P00VM2_n1031SesAppId ;
      private string[] P00VM2_A286UserGUID ;
      private bool[] P00VM2_n286UserGUID ;
      private string[] P00VM2_A534SesExtToken ;
      private DateTime[] P00VM2_A87SesLastAcc ;
      private short[] P00VM2_A275SesTimeOut ;
      private DateTime[] P00VM2_A892SesAppTokenExp ;
      private bool[] P00VM2_n892SesAppTokenExp ;
      private DateTime[] P00VM2_A1128SesExtTokenExpires ;
      private bool[] P00VM2_n1128SesExtTokenExpires ;
      private DateTime[] P00VM2_A80SesDate ;
      private SdtGAMDictionary AV27GAMDictionary ;
      /// <summary>
      /// Receives the out value when executeUdp calls execute.
      /// </summary>
      private bool aP4_isReusedToken ;
   }

   /// <summary>
   /// Supplies the SQL text, parameter definitions and result mapping for the three cursors that
   /// ExecutePrivate uses.
   /// </summary>
   public class gamsessionvaliduniqueexternaltokenandgetlogintoken__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         // The order of this array sets the indexes passed to pr_default.execute and close: 0
         // reads, and 1 and 2 update.
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new UpdateCursor(def[1])
         ,new UpdateCursor(def[2])
       };
     }

     /// <summary>
     /// Static, so it is built on the first cursorDefinitions call and shared by all instances.
     /// </summary>
     private static CursorDef[] def;
     private void cursorDefinitions( )
     {
       if ( def == null )
       {
          Object[] prmP00VM2;
          // Each parameter list follows the order of the @ placeholders in its statement. The
          // external token is VarChar of length 9216, and the session tokens are Char of 120.
          prmP00VM2 = new Object[] {
          new ParDef("@AV9CacheRepository__Id",GXType.Int32,9,0) ,
          new ParDef("@AV15SessionPar__Externaltoken",GXType.VarChar,9216,3072)
          } ;
          Object[] prmP00VM3;
          prmP00VM3 = new Object[] {
          new ParDef("@SesExtToken",GXType.Char,120,0) ,
          new ParDef("@AV9CacheRepository__Id",GXType.Int32,9,0) ,
          new ParDef("@AV19Token",GXType.Char,120,0)
          } ;
          Object[] prmP00VM4;
          prmP00VM4 = new Object[] {
          new ParDef("@AV9CacheRepository__Id",GXType.Int32,9,0) ,
          new ParDef("@AV19Token",GXType.Char,120,0)
          } ;
          // P00VM2 picks the newest active ('A') session by SesDate for the repository and
          // external token; the NOLOCK hint makes it read without shared locks. P00VM3 and P00VM4
          // update the row identified by repository and session token.
          def= new CursorDef[] {
              new CursorDef("P00VM2", "SELECT TOP 1 [RepId], [SesExtToken2], [SesSts], [SesToken], [SesType], [SesAppId], [UserGUID], [SesExtToken], [SesLastAcc], [SesTimeOut], [SesAppTokenExp], [SesExtTokenExpires], [SesDate] FROM gam.[Session] WITH (NOLOCK) WHERE [RepId] = @AV9CacheRepository__Id and [SesExtToken2] = @AV15SessionPar__Externaltoken and [SesSts] = 'A' ORDER BY [RepId], [SesExtToken2], [SesSts], [SesDate] DESC ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00VM2,1, GxCacheFrequency.OFF,false,true )
             ,new CursorDef("P00VM3", "UPDATE gam.[Session] SET [SesExtToken3]='', [SesExtToken2]='', [SesExtToken]=@SesExtToken  WHERE [RepId] = @AV9CacheRepository__Id and [SesToken] = @AV19Token", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00VM3 )
             ,new CursorDef("P00VM4", "UPDATE gam.[Session] SET [SesType]=1  WHERE [RepId] = @AV9CacheRepository__Id and [SesToken] = @AV19Token", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00VM4 )
          };
       }
    }

    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             // Copies cursor 0's single row into the buffers in SELECT order. Each nullable column
             // (SesExtToken2, SesAppId, UserGUID, SesAppTokenExp, SesExtTokenExpires) gets a
             // wasNull slot right after its value, so 13 columns fill 18 slots.
             case 0 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((string[]) buf[1])[0] = rslt.getVarchar(2);
                ((bool[]) buf[2])[0] = rslt.wasNull(2);
                ((string[]) buf[3])[0] = rslt.getString(3, 1);
                ((string[]) buf[4])[0] = rslt.getString(4, 120);
                ((short[]) buf[5])[0] = rslt.getShort(5);
                ((long[]) buf[6])[0] = rslt.getLong(6);
                ((bool[]) buf[7])[0] = rslt.wasNull(6);
                ((string[]) buf[8])[0] = rslt.getString(7, 40);
                ((bool[]) buf[9])[0] = rslt.wasNull(7);
                ((string[]) buf[10])[0] = rslt.getString(8, 120);
                ((DateTime[]) buf[11])[0] = rslt.getGXDateTime(9);
                ((short[]) buf[12])[0] = rslt.getShort(10);
                ((DateTime[]) buf[13])[0] = rslt.getGXDateTime(11);
                ((bool[]) buf[14])[0] = rslt.wasNull(11);
                ((DateTime[]) buf[15])[0] = rslt.getGXDateTime(12);
                ((bool[]) buf[16])[0] = rslt.wasNull(12);
                ((DateTime[]) buf[17])[0] = rslt.getGXDateTime(13);
                return;
       }
    }

    public override string getDataStoreName( )
    {
       // Names the data store the cursors run on, the same key that dsGAM is looked up by.
       return "GAM";
    }

 }

}
