/*
 * Looks up the caller's open session in gam.[Session] by repository, external token, user GUID and
 * application. It returns that row's own token as the reused token only when the session is
 * neither expired nor close to losing its application token. A matching session that fails either
 * check is deleted, and the output stays empty. execute runs initialize, then ExecutePrivate,
 * which reads at most one row through cursor 0 and may delete it through S111 on cursor 1. cleanup
 * then commits the GAM store. The nested helper class holds both SQL statements and copies result
 * columns into the one-element buffers that initialize creates.
 */
using System;
using GeneXus.Core.genexus.common;
using GeneXus.Utils;
using GeneXus.Core.genexus.clientconnections;
using GeneXus.Application;
using GeneXus.Resources;
using System.Data.SqlTypes;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
#pragma warning disable GX0100
namespace GeneXus.Security.API {
   /// <summary>
   /// Procedure GAMSessionValidChildrenUserApplication
   /// </summary>
   public class gamsessionvalidchildrenuserapplication : GXProcedure
   {
      /// <summary>
      /// Standalone entry: builds and owns a fresh context and loads its data stores, so IsMain is
      /// true and cleanup will close the connections.
      /// </summary>
      public gamsessionvalidchildrenuserapplication( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores(context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Nested call: shares the caller's context, and IsMain false keeps cleanup from closing
      /// connections the caller still uses.
      /// </summary>
      public gamsessionvalidchildrenuserapplication( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
      }

      /// <summary>
      /// The output starts empty and stays empty unless ExecutePrivate finds a live session, so
      /// callers can treat an empty string as nothing reusable.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtSessionSDT aP1_Session ,
                           out string aP2_ReusedToken )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV18Session = aP1_Session;
         this.AV24ReusedToken = "" ;
         initialize();
         ExecutePrivate();
         aP2_ReusedToken=this.AV24ReusedToken;
      }

      /// <summary>
      /// Same as execute, but returns the reused token instead of using an out parameter.
      /// </summary>
      public string executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                SdtSessionSDT aP1_Session )
      {
         execute(aP0_CacheRepository, aP1_Session, out aP2_ReusedToken);
         return AV24ReusedToken ;
      }

      /// <summary>
      /// Unlike execute, this does not call initialize or ExecutePrivate directly; both are left to
      /// SubmitImpl.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 SdtSessionSDT aP1_Session ,
                                 out string aP2_ReusedToken )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV18Session = aP1_Session;
         this.AV24ReusedToken = "" ;
         SubmitImpl();
         aP2_ReusedToken=this.AV24ReusedToken;
      }

      protected override void ExecutePrivate( )
      {
         AV13Now = DateTimeUtil.Now( context);
         AV12Token = "";
         // Each trace block checks the repository's tracing flag before the debug level, so no log
         // objects are built when tracing is off.
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            if ( new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled())
            {
               new GeneXus.Core.genexus.common.SdtLog(context).write("Start_Sub", "$genexus.security.api."+AV26Pgmname, 5);
            }
         }
         // A blank session token skips the lookup entirely, leaving the reused token empty.
         if ( StringUtil.StrCmp(StringUtil.RTrim( AV18Session.gxTpr_Token), "") != 0 )
         {
            /* Using cursor P00VJ2 */
            pr_default.execute(0, new Object[] {AV8CacheRepository.gxTpr_Id, AV18Session.gxTpr_Token, AV18Session.gxTpr_User.gxTpr_Guid, AV18Session.gxTpr_Applicationid});
            // The query is TOP 1 and the body ends in break, so at most one row is read; with no
            // match the body never runs and AV12Token stays empty.
            while ( (pr_default.getStatus(0) != 101) )
            {
               A94SesEndDate = P00VJ2_A94SesEndDate[0];
               A1031SesAppId = P00VJ2_A1031SesAppId[0];
               n1031SesAppId = P00VJ2_n1031SesAppId[0];
               A82SesSts = P00VJ2_A82SesSts[0];
               A286UserGUID = P00VJ2_A286UserGUID[0];
               n286UserGUID = P00VJ2_n286UserGUID[0];
               A534SesExtToken = P00VJ2_A534SesExtToken[0];
               A1RepId = P00VJ2_A1RepId[0];
               A276SesToken = P00VJ2_A276SesToken[0];
               A259SesType = P00VJ2_A259SesType[0];
               A87SesLastAcc = P00VJ2_A87SesLastAcc[0];
               A275SesTimeOut = P00VJ2_A275SesTimeOut[0];
               A892SesAppTokenExp = P00VJ2_A892SesAppTokenExp[0];
               n892SesAppTokenExp = P00VJ2_n892SesAppTokenExp[0];
               OV21SesTimeOut = AV21SesTimeOut;
               AV12Token = StringUtil.Trim( A276SesToken);
               AV22SesType = A259SesType;
               AV20SesLastAcc = A87SesLastAcc;
               AV21SesTimeOut = A275SesTimeOut;
               AV15SesAppTokenExp = A892SesAppTokenExp;
               break;
            }
            pr_default.close(0);
            if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
            {
               if ( new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled())
               {
                  AV25GAMDictionary = new SdtGAMDictionary(context);
                  AV25GAMDictionary.set("Token", AV12Token);
                  new GeneXus.Core.genexus.common.SdtLog(context).write("Searched", "$genexus.security.api."+AV26Pgmname, 5, AV25GAMDictionary.tojsonstring());
               }
            }
            // An empty AV12Token here means no live session matched, so nothing is checked or
            // deleted.
            if ( StringUtil.StrCmp(StringUtil.RTrim( AV12Token), "") != 0 )
            {
               // The session type, timeout, last access and app-token expiry from the row decide
               // expiry.
               new gamvalidsessionexpired_internal(context ).execute(  AV8CacheRepository, AV22SesType, AV21SesTimeOut, AV20SesLastAcc, AV15SesAppTokenExp, out  AV23isExpired) ;
               if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  if ( new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled())
                  {
                     AV25GAMDictionary = new SdtGAMDictionary(context);
                     AV25GAMDictionary.set("isExpired", AV23isExpired);
                     new GeneXus.Core.genexus.common.SdtLog(context).write("Valid-expiration-token", "$genexus.security.api."+AV26Pgmname, 5, AV25GAMDictionary.tojsonstring());
                  }
               }
               // An expired session is deleted by S111, and the output stays empty.
               if ( AV23isExpired )
               {
                  S111 ();
                  // S111 always sets returnInSub to false, so control goes on to the closing trace
                  // and cleanup.
                  if ( returnInSub )
                  {
                     this.cleanup();
                     return;
                  }
               }
               else
               {
                  // A policy value of 0 falls back to 180 as the access-code window.
                  if ( 0 == AV18Session.gxTpr_Securitypolicy.gxTpr_Oauthaccesscodeexpire )
                  {
                     AV17OauthAccessCodeExpire = 180;
                  }
                  else
                  {
                     AV17OauthAccessCodeExpire = AV18Session.gxTpr_Securitypolicy.gxTpr_Oauthaccesscodeexpire;
                  }
                  // With the default window, a session whose application-token expiry is at or
                  // before now plus 180 is deleted rather than reused, because a login started now
                  // could outlast that token.
                  AV19MaxTimeToLogin = DateTimeUtil.TAdd( AV13Now, AV17OauthAccessCodeExpire);
                  // DateTime.MinValue, the initial value of AV15SesAppTokenExp, means no
                  // application-token expiry is recorded, so the token is reused without this
                  // check.
                  if ( DateTime.MinValue != AV15SesAppTokenExp && AV19MaxTimeToLogin >= AV15SesAppTokenExp )
                  {
                     S111 ();
                     if ( returnInSub )
                     {
                        this.cleanup();
                        return;
                     }
                  }
                  else
                  {
                     // Reuse hands back the row's internal SesToken, trimmed, not the external
                     // token used for the search.
                     AV24ReusedToken = AV12Token;
                  }
               }
            }
         }
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            if ( new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled())
            {
               AV25GAMDictionary = new SdtGAMDictionary(context);
               AV25GAMDictionary.set("ReusedToken", AV24ReusedToken);
               new GeneXus.Core.genexus.common.SdtLog(context).write("End_Method", "$genexus.security.api."+AV26Pgmname, 5, AV25GAMDictionary.tojsonstring());
            }
         }
         this.cleanup();
      }

      /// <summary>
      /// Deletes the session by repository and its internal SesToken, matching the row read
      /// earlier. SetUpdated tells the smart cache that Session data changed, and cleanup later
      /// commits the delete.
      /// </summary>
      protected void S111( )
      {
         returnInSub = false;
         /* Using cursor P00VJ3 */
         pr_default.execute(1, new Object[] {AV8CacheRepository.gxTpr_Id, AV12Token});
         pr_default.close(1);
         pr_default.SmartCacheProvider.SetUpdated("Session") ;
      }

      /// <summary>
      /// Commit has to come before the cursors are closed. Connections are closed only by an
      /// instance that created its own context.
      /// </summary>
      public override void cleanup( )
      {
         context.CommitDataStores("gamsessionvalidchildrenuserapplication",pr_default);
         CloseCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      /// <summary>
      /// Resets all working values, then wires the one-element arrays into the data-store provider.
      /// Their order in the first Object[] must match the buf indices used in getResults. The
      /// second, empty Object[] belongs to the delete cursor, which returns no rows.
      /// </summary>
      public override void initialize( )
      {
         AV24ReusedToken = "";
         AV13Now = DateTime.MinValue;
         AV12Token = "";
         AV26Pgmname = "";
         P00VJ2_A94SesEndDate = new DateTime[] {DateTime.MinValue} ;
         P00VJ2_A1031SesAppId = new long[1] ;
         P00VJ2_n1031SesAppId = new bool[] {false} ;
         P00VJ2_A82SesSts = new string[] {""} ;
         P00VJ2_A286UserGUID = new string[] {""} ;
         P00VJ2_n286UserGUID = new bool[] {false} ;
         P00VJ2_A534SesExtToken = new string[] {""} ;
         P00VJ2_A1RepId = new int[1] ;
         P00VJ2_A276SesToken = new string[] {""} ;
         P00VJ2_A259SesType = new short[1] ;
         P00VJ2_A87SesLastAcc = new DateTime[] {DateTime.MinValue} ;
         P00VJ2_A275SesTimeOut = new short[1] ;
         P00VJ2_A892SesAppTokenExp = new DateTime[] {DateTime.MinValue} ;
         P00VJ2_n892SesAppTokenExp = new bool[] {false} ;
         A94SesEndDate = DateTime.MinValue;
         A82SesSts = "";
         A286UserGUID = "";
         A534SesExtToken = "";
         A276SesToken = "";
         A87SesLastAcc = DateTime.MinValue;
         A892SesAppTokenExp = DateTime.MinValue;
         AV21SesTimeOut = 0;
         AV20SesLastAcc = DateTime.MinValue;
         AV15SesAppTokenExp = DateTime.MinValue;
         AV25GAMDictionary = new SdtGAMDictionary(context);
         AV19MaxTimeToLogin = DateTime.MinValue;
         pr_default = new DataStoreProvider(context, new gamsessionvalidchildrenuserapplication__default(),
            new Object[][] {
                new Object[] {
               P00VJ2_A94SesEndDate, P00VJ2_A1031SesAppId, P00VJ2_n1031SesAppId, P00VJ2_A82SesSts, P00VJ2_A286UserGUID, P00VJ2_n286UserGUID, P00VJ2_A534SesExtToken, P00VJ2_A1RepId, P00VJ2_A276SesToken, P00VJ2_A259SesType,
               P00VJ2_A87SesLastAcc, P00VJ2_A275SesTimeOut, P00VJ2_A892SesAppTokenExp, P00VJ2_n892SesAppTokenExp
               }
               , new Object[] {
               }
            }
         );
         AV26Pgmname = "GAMSessionValidChildrenUserApplication";
         /* GeneXus formulas. */
         AV26Pgmname = "GAMSessionValidChildrenUserApplication";
      }

      private short A259SesType ;
      private short A275SesTimeOut ;
      private short OV21SesTimeOut ;
      private short AV21SesTimeOut ;
      private short AV22SesType ;
      private int A1RepId ;
      private int AV17OauthAccessCodeExpire ;
      private long A1031SesAppId ;
      /// <summary>
      /// Output token: empty unless a matching session passes both the expiry check and the
      /// application-token check.
      /// </summary>
      private string AV24ReusedToken ;
      private string AV12Token ;
      private string AV26Pgmname ;
      private string A82SesSts ;
      private string A286UserGUID ;
      private string A534SesExtToken ;
      private string A276SesToken ;
      private DateTime AV13Now ;
      private DateTime A94SesEndDate ;
      private DateTime A87SesLastAcc ;
      private DateTime A892SesAppTokenExp ;
      private DateTime AV20SesLastAcc ;
      private DateTime AV15SesAppTokenExp ;
      private DateTime AV19MaxTimeToLogin ;
      private bool n1031SesAppId ;
      private bool n286UserGUID ;
      private bool n892SesAppTokenExp ;
      private bool AV23isExpired ;
      /// <summary>
      /// Flag checked after each S111 call.
      /// </summary>
      private bool returnInSub ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private SdtCacheRepository AV8CacheRepository ;
      private SdtSessionSDT AV18Session ;
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// One-element receive buffers for cursor P00VJ2; getResults writes element 0, and
      /// ExecutePrivate copies it into the A-prefixed fields.
      /// </summary>
      private DateTime[] P00VJ2_A94SesEndDate ;
      private long[] P00VJ2_A1031SesAppId ;
      private bool[] P00VJ2_n1031SesAppId ;
      private string[] P00VJ2_A82SesSts ;
      private string[] P00VJ2_A286UserGUID ;
      private bool[] P00VJ2_n286UserGUID ;
      private string[] P00VJ2_A534SesExtToken ;
      private int[] P00VJ2_A1RepId ;
      private string[] P00VJ2_A276SesToken ;
      private short[] P00VJ2_A259SesType ;
      private DateTime[] P00VJ2_A87SesLastAcc ;
      private short[] P00VJ2_A275SesTimeOut ;
      private DateTime[] P00VJ2_A892SesAppTokenExp ;
      private bool[] P00VJ2_n892SesAppTokenExp ;
      private SdtGAMDictionary AV25GAMDictionary ;
      private string aP2_ReusedToken ;
   }

   /// <summary>
   /// Supplies the SQL and result mapping for pr_default, served through the GAM data store.
   /// </summary>
   public class gamsessionvalidchildrenuserapplication__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Array positions are the cursor numbers used in pr_default.execute: 0 reads rows, and 1
      /// runs the delete.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new UpdateCursor(def[1])
         };
      }

      /// <summary>
      /// Static, so the definitions are built once and shared by every instance.
      /// </summary>
      private static CursorDef[] def;

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00VJ2;
            // Parameter sizes follow the column widths read back in getResults: 120 for tokens and
            // 40 for the GUID.
            prmP00VJ2 = new Object[] {
            new ParDef("@AV8CacheRepository__Id",GXType.Int32,9,0) ,
            new ParDef("@AV18Session__Token",GXType.NChar,120,0) ,
            new ParDef("@AV18Session__User__Guid",GXType.NChar,40,0) ,
            new ParDef("@AV18Session__Applicationid",GXType.Decimal,12,0)
            };
            Object[] prmP00VJ3;
            prmP00VJ3 = new Object[] {
            new ParDef("@AV8CacheRepository__Id",GXType.Int32,9,0) ,
            new ParDef("@AV12Token",GXType.NChar,120,0)
            };
            // The read uses NOLOCK and TOP 1. It keeps rows with status 'A' or 'T' whose
            // SesEndDate equals the fixed date constant, and it also matches the application id.
            // The delete applies the same SesEndDate condition but matches SesToken, not
            // SesExtToken.
            def= new CursorDef[] {
                new CursorDef("P00VJ2", "SELECT TOP 1 [SesEndDate], [SesAppId], [SesSts], [UserGUID], [SesExtToken], [RepId], [SesToken], [SesType], [SesLastAcc], [SesTimeOut], [SesAppTokenExp] FROM gam.[Session] WITH (NOLOCK) WHERE ([RepId] = @AV8CacheRepository__Id and [SesExtToken] = @AV18Session__Token and [UserGUID] = @AV18Session__User__Guid) AND ([SesSts] = 'A' or [SesSts] = 'T') AND (([SesEndDate] = convert( DATETIME, '17530101', 112 ))) AND ([SesAppId] = @AV18Session__Applicationid) ORDER BY [RepId], [SesExtToken], [UserGUID], [SesSts] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00VJ2,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P00VJ3", "DELETE FROM gam.[Session]  WHERE ([RepId] = @AV8CacheRepository__Id and [SesToken] = @AV12Token) AND (([SesEndDate] = convert( DATETIME, '17530101', 112 )))", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00VJ3)
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         // Only cursor 0 produces rows, so it is the only case. Column numbers are 1-based in
         // SELECT order, and each wasNull call follows the read of the column it tests.
         switch ( cursor )
         {
               case 0 :
                  ((DateTime[]) buf[0])[0] = rslt.getGXDateTime(1);
                  ((long[]) buf[1])[0] = rslt.getLong(2);
                  ((bool[]) buf[2])[0] = rslt.wasNull(2);
                  ((string[]) buf[3])[0] = rslt.getString(3, 1);
                  ((string[]) buf[4])[0] = rslt.getString(4, 40);
                  ((bool[]) buf[5])[0] = rslt.wasNull(4);
                  ((string[]) buf[6])[0] = rslt.getString(5, 120);
                  ((int[]) buf[7])[0] = rslt.getInt(6);
                  ((string[]) buf[8])[0] = rslt.getString(7, 120);
                  ((short[]) buf[9])[0] = rslt.getShort(8);
                  ((DateTime[]) buf[10])[0] = rslt.getGXDateTime(9);
                  ((short[]) buf[11])[0] = rslt.getShort(10);
                  ((DateTime[]) buf[12])[0] = rslt.getGXDateTime(11);
                  ((bool[]) buf[13])[0] = rslt.wasNull(11);
                  break;
         }
      }

      public override string getDataStoreName( )
      {
         // Must name the same store that the constructors fetch as dsGAM.
         return "GAM";
      }

   }

}
