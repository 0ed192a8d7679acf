/*
 * Ends GAM sessions found by a token. Each matching Session row gets the caller's end date and
 * status, and the parent session and the sessions linked through SesExtToken can be ended too.
 * execute stores the arguments in fields, builds the cursor providers in initialize, then runs
 * ExecutePrivate. ExecutePrivate issues updates through pr_default, whose cursor indices 0 to 9
 * map to the definitions in gamendsessionsbytoken__default. The SQL filters exclude rows whose
 * status is already F or R from every update. When no session matches the token, the procedure
 * stops before any related session is touched.
 */
using System;
using System.Web.Services;
using System.Xml.Serialization;
using GeneXus.Mail;
using GeneXus.Http;
using GeneXus.Application;
using GeneXus.Resources;
using GeneXus.Metadata;
using GeneXus.Utils;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using System.Web;
using System.Web.SessionState;
using System.Web.Mail;
namespace GeneXus.Security.API
{
	/// <summary>
	/// All parameters live in instance fields, so each execute call overwrites the values left by
	/// the previous call on the same instance.
	/// </summary>
	public class gamendsessionsbytoken : GXProcedure
	{
		/// <summary>
		/// Creates and owns a new context and loads its data stores; IsMain true makes cleanup
		/// close that context's connections at the end.
		/// </summary>
		public gamendsessionsbytoken( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Reuses the caller's context; IsMain false keeps cleanup from closing connections the
		/// caller still owns.
		/// </summary>
		public gamendsessionsbytoken( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Gam");
		}

		/// <summary>
		/// Runs the procedure synchronously. initialize must come before ExecutePrivate, because it
		/// builds pr_default and the single-row result buffers that the cursors write into.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
                           int aP1_SessionRepId ,
                           string aP2_Token ,
                           string aP3_ParentTokenPar ,
                           string aP4_UserGUID ,
                           string aP5_SesSts ,
                           DateTime aP6_Now ,
                           bool aP7_EndSessionRelated )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV12SessionRepId = aP1_SessionRepId;
         this.AV14Token = aP2_Token;
         this.AV16ParentTokenPar = aP3_ParentTokenPar;
         this.AV15UserGUID = aP4_UserGUID;
         this.AV13SesSts = aP5_SesSts;
         this.AV9Now = aP6_Now;
         this.AV17EndSessionRelated = aP7_EndSessionRelated;
         initialize();
         ExecutePrivate();
      }

      /// <summary>
      /// Takes the same arguments as execute but hands off to the base class's SubmitImpl instead
      /// of calling initialize and ExecutePrivate itself.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 int aP1_SessionRepId ,
                                 string aP2_Token ,
                                 string aP3_ParentTokenPar ,
                                 string aP4_UserGUID ,
                                 string aP5_SesSts ,
                                 DateTime aP6_Now ,
                                 bool aP7_EndSessionRelated )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV12SessionRepId = aP1_SessionRepId;
         this.AV14Token = aP2_Token;
         this.AV16ParentTokenPar = aP3_ParentTokenPar;
         this.AV15UserGUID = aP4_UserGUID;
         this.AV13SesSts = aP5_SesSts;
         this.AV9Now = aP6_Now;
         this.AV17EndSessionRelated = aP7_EndSessionRelated;
         SubmitImpl();
      }

      protected override void ExecutePrivate( )
      {
         // Tracing is on when the cache repository's Enabletracing value is positive; every trace
         // line in this method is guarded the same way.
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++GAMEndSessionsByToken ====== START ---");
            context.StatusMessage( "GAMTrace-Parm2:"+AV12SessionRepId);
            // Tokens are never written to the trace: a non-empty token is shown as asterisks and
            // an empty one as an empty string.
            context.StatusMessage( "GAMTrace-Parm3:"+(String.IsNullOrEmpty(AV14Token) ? "" : "********"));
            context.StatusMessage( "GAMTrace-Parm4:"+(String.IsNullOrEmpty(AV16ParentTokenPar) ? "" : "********"));
            context.StatusMessage( "GAMTrace-Parm5:"+AV15UserGUID);
            context.StatusMessage( "GAMTrace-Parm6:"+AV13SesSts);
            // Chooses 12-hour formatting when the language's time_fmt property is exactly "12";
            // any other value gives 0.
            context.StatusMessage( "GAMTrace-Parm7:"+context.localUtil.TToC( AV9Now, 10, 5, (short)(((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0)), 1, "/", ":", " "));
            context.StatusMessage( "GAMTrace-Parm8:"+StringUtil.BoolToStr( AV17EndSessionRelated));
         }
         // For status E the token is matched in two steps. P00J12 first updates type 3 sessions
         // and leaves SesRefreshToken as is. Only if that matches nothing does P00J13 update
         // non-type-3 sessions and clear SesRefreshToken. So a type 3 match never clears a refresh
         // token.
         if ( StringUtil.StrCmp(AV13SesSts, "E") == 0 )
         {
            AV18GXLvl14 = 0;
            /* Using cursor P00J12 */
            pr_default.execute(0, new Object[] {AV9Now, AV13SesSts, AV12SessionRepId, AV14Token});
            // Any status other than 101 is taken as a match and sets the flag to 1. With 101 the
            // flag stays 0 and the fallback below runs.
            if ( (pr_default.getStatus(0) != 101) )
            {
               AV18GXLvl14 = 1;
            }
            pr_default.close(0);
            // Flags the Session table as changed in the provider's smart cache after every update,
            // whether or not a row matched.
            pr_default.SmartCacheProvider.SetUpdated("Session") ;
            if ( AV18GXLvl14 == 0 )
            {
               AV19GXLvl23 = 0;
               n1030SesRefreshToken = false ;
               /* Using cursor P00J13 */
               pr_default.execute(1, new Object[] {AV9Now, AV13SesSts, AV12SessionRepId, AV14Token});
               if ( (pr_default.getStatus(1) != 101) )
               {
                  AV19GXLvl23 = 1;
               }
               pr_default.close(1);
               pr_default.SmartCacheProvider.SetUpdated("Session") ;
               // Neither the type 3 update nor the other-types update matched the token and
               // repository.
               if ( AV19GXLvl23 == 0 )
               {
                  if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( "GAMTrace-==++-GAMEndSessionsByToken ====== END !!! - Invalid Token");
                  }
                  // cleanup still commits and releases resources, and the early return skips the
                  // parent and daughter steps.
                  cleanup();
                  return  ;
               }
            }
         }
         else
         {
            // For any status other than E, a single update ends the session whatever its type and
            // clears SesRefreshToken.
            AV20GXLvl39 = 0;
            n1030SesRefreshToken = false ;
            /* Using cursor P00J14 */
            pr_default.execute(2, new Object[] {AV9Now, AV13SesSts, AV12SessionRepId, AV14Token});
            if ( (pr_default.getStatus(2) != 101) )
            {
               AV20GXLvl39 = 1;
            }
            pr_default.close(2);
            pr_default.SmartCacheProvider.SetUpdated("Session") ;
            if ( AV20GXLvl39 == 0 )
            {
               if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-==++-GAMEndSessionsByToken ====== END !!! - Invalid Token");
               }
               cleanup();
               return  ;
            }
         }
         // Commits the token's own session before the related sessions are handled, so its end is
         // stored independently of the later steps.
         context.CommitDataStores("gamendsessionsbytoken",pr_default);
         // The parent token argument is the only input that decides whether a parent session is
         // ended. Either way, the daughter sessions are ended afterwards.
         if ( AV17EndSessionRelated )
         {
            // Trims the parent token so that a blank or space-padded value counts as empty in the
            // test below.
            AV11ParentToken = StringUtil.Trim( AV16ParentTokenPar);
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV11ParentToken)) )
            {
               if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
               {
                  context.StatusMessage( "GAMTrace-End parent session");
               }
               /* Using cursor P00J15 */
               pr_default.execute(3, new Object[] {AV11ParentToken, AV15UserGUID});
               // P00J15 returns at most one row, and the loop breaks after reading it. Only the
               // parent's RepId is kept. If no session matches the parent token and user GUID,
               // AV10ParentRepId keeps its current value, and the parent updates below use it as
               // is.
               while ( (pr_default.getStatus(3) != 101) )
               {
                  A286UserGUID = P00J15_A286UserGUID[0] ;
                  n286UserGUID = P00J15_n286UserGUID[0] ;
                  A276SesToken = P00J15_A276SesToken[0] ;
                  A1RepId = P00J15_A1RepId[0] ;
                  AV10ParentRepId = A1RepId ;
                  break;
               }
               pr_default.close(3);
               // Unlike the first stage, both parent updates run here, one after the other. P00J16
               // covers type 3 sessions and P00J17 the other types, and both clear
               // SesRefreshToken.
               if ( StringUtil.StrCmp(AV13SesSts, "E") == 0 )
               {
                  n1030SesRefreshToken = false ;
                  /* Using cursor P00J16 */
                  pr_default.execute(4, new Object[] {AV9Now, AV13SesSts, AV10ParentRepId, AV11ParentToken});
                  pr_default.close(4);
                  pr_default.SmartCacheProvider.SetUpdated("Session") ;
                  n1030SesRefreshToken = false ;
                  /* Using cursor P00J17 */
                  pr_default.execute(5, new Object[] {AV9Now, AV13SesSts, AV10ParentRepId, AV11ParentToken});
                  pr_default.close(5);
                  pr_default.SmartCacheProvider.SetUpdated("Session") ;
               }
               else
               {
                  // For any status other than E, one update ends the parent whatever its type.
                  n1030SesRefreshToken = false ;
                  /* Using cursor P00J18 */
                  pr_default.execute(6, new Object[] {AV9Now, AV13SesSts, AV10ParentRepId, AV11ParentToken});
                  pr_default.close(6);
                  pr_default.SmartCacheProvider.SetUpdated("Session") ;
               }
               // Commits the parent updates before the daughter sessions are changed.
               context.CommitDataStores("gamendsessionsbytoken",pr_default);
            }
            else
            {
               // With no parent token, the session's own trimmed token becomes the key. The
               // daughter updates then end the sessions whose SesExtToken equals this token.
               AV11ParentToken = StringUtil.Trim( AV14Token);
            }
            if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-End daughter sessions");
            }
            // Daughter sessions are matched by SesExtToken and also by UserGUID, so sessions of
            // other users that share the token stay open. For status E, P00J19 updates type 3 rows
            // and keeps their refresh token. P00J110 updates every other type and clears it.
            if ( StringUtil.StrCmp(AV13SesSts, "E") == 0 )
            {
               /* Using cursor P00J19 */
               pr_default.execute(7, new Object[] {AV9Now, AV13SesSts, AV11ParentToken, AV15UserGUID});
               pr_default.close(7);
               pr_default.SmartCacheProvider.SetUpdated("Session") ;
               n1030SesRefreshToken = false ;
               /* Using cursor P00J110 */
               pr_default.execute(8, new Object[] {AV9Now, AV13SesSts, AV11ParentToken, AV15UserGUID});
               pr_default.close(8);
               pr_default.SmartCacheProvider.SetUpdated("Session") ;
            }
            else
            {
               n1030SesRefreshToken = false ;
               /* Using cursor P00J111 */
               pr_default.execute(9, new Object[] {AV9Now, AV13SesSts, AV11ParentToken, AV15UserGUID});
               pr_default.close(9);
               pr_default.SmartCacheProvider.SetUpdated("Session") ;
            }
         }
         // The daughter updates are not committed in this method; the commit in cleanup stores
         // them.
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==++-GAMEndSessionsByToken ====== END !!!");
         }
         cleanup();
      }

      /// <summary>
      /// Called on both the normal and the invalid-token path. It commits pending updates, closes
      /// cursors, and closes connections only when this instance created its own context.
      /// </summary>
      public override void cleanup( )
      {
         context.CommitDataStores("gamendsessionsbytoken",pr_default);
         CloseCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      /// <summary>
      /// Resets working values and builds both providers. The one-element arrays are the buffers
      /// that getResults fills for cursor 3.
      /// </summary>
      public override void initialize( )
      {
         A94SesEndDate = DateTime.MinValue ;
         A82SesSts = "" ;
         AV11ParentToken = "" ;
         P00J15_A286UserGUID = new string[] {""} ;
         P00J15_n286UserGUID = new bool[] {false} ;
         P00J15_A276SesToken = new string[] {""} ;
         P00J15_A1RepId = new int[1] ;
         A286UserGUID = "" ;
         A276SesToken = "" ;
         // The GAM helper defines no cursors, so this provider gets an empty buffer list.
         pr_gam = new DataStoreProvider(context, new gamendsessionsbytoken__gam(),
            new Object[][] {
            }
         );
         // Entry positions must match the cursor indices passed to execute and the order in
         // getCursors. Only entry 3, the SELECT, gets result buffers; the update cursors return no
         // columns.
         pr_default = new DataStoreProvider(context, new gamendsessionsbytoken__default(),
            new Object[][] {
                new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               P00J15_A286UserGUID, P00J15_n286UserGUID, P00J15_A276SesToken, P00J15_A1RepId
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
            }
         );
      }

      /// <summary>
      /// Each of these flags is set to 1 when its update matched at least one row, and it decides
      /// whether a fallback runs or the call stops.
      /// </summary>
      private short AV18GXLvl14 ;
      private short AV19GXLvl23 ;
      private short AV20GXLvl39 ;
      private int AV12SessionRepId ;
      private int A1RepId ;
      /// <summary>
      /// RepId of the parent session, read by P00J15 and used as the repository filter in the
      /// parent updates.
      /// </summary>
      private int AV10ParentRepId ;
      private string AV14Token ;
      private string AV16ParentTokenPar ;
      private string AV15UserGUID ;
      private string AV13SesSts ;
      private string A82SesSts ;
      private string AV11ParentToken ;
      private string A286UserGUID ;
      private string A276SesToken ;
      private DateTime AV9Now ;
      private DateTime A94SesEndDate ;
      private bool AV17EndSessionRelated ;
      private bool n1030SesRefreshToken ;
      private bool n286UserGUID ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private SdtCacheRepository AV8CacheRepository ;
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// One-element buffers that cursor 3 fills with UserGUID, its null flag, SesToken and RepId.
      /// </summary>
      private string[] P00J15_A286UserGUID ;
      private bool[] P00J15_n286UserGUID ;
      private string[] P00J15_A276SesToken ;
      private int[] P00J15_A1RepId ;
      private IDataStoreProvider pr_gam ;
   }

   /// <summary>
   /// Cursor helper for the GAM data store used by pr_gam; it declares no cursors and returns no
   /// results.
   /// </summary>
   public class gamendsessionsbytoken__gam : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
       };
      }

      /// <summary>
      /// Static, so the empty definition array is built once and shared by every instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def = new CursorDef[] {
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      public override string getDataStoreName( )
      {
         return "GAM";
      }
   }

   /// <summary>
   /// Declares the ten Session statements behind pr_default and maps the single SELECT's columns
   /// into the caller's buffers.
   /// </summary>
   public class gamendsessionsbytoken__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// A cursor's position in this array is the index passed to pr_default.execute. Index 3 is a
      /// ForEachCursor because it reads rows; the rest are update cursors.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
         new UpdateCursor(def[0])
         ,new UpdateCursor(def[1])
         ,new UpdateCursor(def[2])
         ,new ForEachCursor(def[3])
         ,new UpdateCursor(def[4])
         ,new UpdateCursor(def[5])
         ,new UpdateCursor(def[6])
         ,new UpdateCursor(def[7])
         ,new UpdateCursor(def[8])
         ,new UpdateCursor(def[9])
       };
      }

      /// <summary>
      /// Built on the first getCursors call and shared by all instances afterwards.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00J12;
            // Parameter order must follow the placeholder order in the SQL and the order of the
            // values in the matching execute call. For example, P00J12 takes the date, the status,
            // the repository id and then the token.
            prmP00J12 = new Object[] {
            new ParDef("SesEndDate",GXType.DateTime,10,5) ,
            new ParDef("SesSts",GXType.NChar,1,0){ChkEmpty=true} ,
            new ParDef("AV12SessionRepId",GXType.Int32,9,0) ,
            new ParDef("AV14Token",GXType.NChar,120,0){ChkEmpty=true}
            } ;
            Object[] prmP00J13;
            prmP00J13 = new Object[] {
            new ParDef("SesEndDate",GXType.DateTime,10,5) ,
            new ParDef("SesSts",GXType.NChar,1,0){ChkEmpty=true} ,
            new ParDef("AV12SessionRepId",GXType.Int32,9,0) ,
            new ParDef("AV14Token",GXType.NChar,120,0){ChkEmpty=true}
            } ;
            Object[] prmP00J14;
            prmP00J14 = new Object[] {
            new ParDef("SesEndDate",GXType.DateTime,10,5) ,
            new ParDef("SesSts",GXType.NChar,1,0){ChkEmpty=true} ,
            new ParDef("AV12SessionRepId",GXType.Int32,9,0) ,
            new ParDef("AV14Token",GXType.NChar,120,0){ChkEmpty=true}
            } ;
            Object[] prmP00J15;
            prmP00J15 = new Object[] {
            new ParDef("AV11ParentToken",GXType.NChar,120,0){ChkEmpty=true} ,
            new ParDef("AV15UserGUID",GXType.NChar,40,0){ChkEmpty=true}
            } ;
            Object[] prmP00J16;
            prmP00J16 = new Object[] {
            new ParDef("SesEndDate",GXType.DateTime,10,5) ,
            new ParDef("SesSts",GXType.NChar,1,0){ChkEmpty=true} ,
            new ParDef("AV10ParentRepId",GXType.Int32,9,0) ,
            new ParDef("AV11ParentToken",GXType.NChar,120,0){ChkEmpty=true}
            } ;
            Object[] prmP00J17;
            prmP00J17 = new Object[] {
            new ParDef("SesEndDate",GXType.DateTime,10,5) ,
            new ParDef("SesSts",GXType.NChar,1,0){ChkEmpty=true} ,
            new ParDef("AV10ParentRepId",GXType.Int32,9,0) ,
            new ParDef("AV11ParentToken",GXType.NChar,120,0){ChkEmpty=true}
            } ;
            Object[] prmP00J18;
            prmP00J18 = new Object[] {
            new ParDef("SesEndDate",GXType.DateTime,10,5) ,
            new ParDef("SesSts",GXType.NChar,1,0){ChkEmpty=true} ,
            new ParDef("AV10ParentRepId",GXType.Int32,9,0) ,
            new ParDef("AV11ParentToken",GXType.NChar,120,0){ChkEmpty=true}
            } ;
            Object[] prmP00J19;
            prmP00J19 = new Object[] {
            new ParDef("SesEndDate",GXType.DateTime,10,5) ,
            new ParDef("SesSts",GXType.NChar,1,0){ChkEmpty=true} ,
            new ParDef("AV11ParentToken",GXType.NChar,120,0){ChkEmpty=true} ,
            new ParDef("AV15UserGUID",GXType.NChar,40,0){ChkEmpty=true}
            } ;
            Object[] prmP00J110;
            prmP00J110 = new Object[] {
            new ParDef("SesEndDate",GXType.DateTime,10,5) ,
            new ParDef("SesSts",GXType.NChar,1,0){ChkEmpty=true} ,
            new ParDef("AV11ParentToken",GXType.NChar,120,0){ChkEmpty=true} ,
            new ParDef("AV15UserGUID",GXType.NChar,40,0){ChkEmpty=true}
            } ;
            Object[] prmP00J111;
            prmP00J111 = new Object[] {
            new ParDef("SesEndDate",GXType.DateTime,10,5) ,
            new ParDef("SesSts",GXType.NChar,1,0){ChkEmpty=true} ,
            new ParDef("AV11ParentToken",GXType.NChar,120,0){ChkEmpty=true} ,
            new ParDef("AV15UserGUID",GXType.NChar,40,0){ChkEmpty=true}
            } ;
            // Each group of three updates splits by SesType: type 3 only, not type 3, or
            // unrestricted. Only P00J12 and P00J19 leave SesRefreshToken unchanged.
            def = new CursorDef[] {
                new CursorDef("P00J12", "UPDATE \"Session\" SET SesEndDate=:SesEndDate, SesSts=:SesSts  WHERE (RepId = :AV12SessionRepId and SesToken = :AV14Token) AND (SesSts <> N'F' and SesSts <> N'R') AND (SesType = 3)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP00J12)
               ,new CursorDef("P00J13", "UPDATE \"Session\" SET SesEndDate=:SesEndDate, SesSts=:SesSts, SesRefreshToken=''  WHERE (RepId = :AV12SessionRepId and SesToken = :AV14Token) AND (SesSts <> N'F' and SesSts <> N'R') AND (SesType <> 3)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP00J13)
               ,new CursorDef("P00J14", "UPDATE \"Session\" SET SesEndDate=:SesEndDate, SesSts=:SesSts, SesRefreshToken=''  WHERE (RepId = :AV12SessionRepId and SesToken = :AV14Token) AND (SesSts <> N'F' and SesSts <> N'R')", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP00J14)
               ,new CursorDef("P00J15", "SELECT * FROM (SELECT UserGUID, SesToken, RepId FROM \"Session\" WHERE (SesToken = :AV11ParentToken) AND (UserGUID = :AV15UserGUID) ORDER BY SesToken) WHERE rownum <= 1 ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00J15,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P00J16", "UPDATE \"Session\" SET SesEndDate=:SesEndDate, SesSts=:SesSts, SesRefreshToken=''  WHERE (RepId = :AV10ParentRepId and SesToken = :AV11ParentToken) AND (SesSts <> N'F' and SesSts <> N'R') AND (SesType = 3)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP00J16)
               ,new CursorDef("P00J17", "UPDATE \"Session\" SET SesEndDate=:SesEndDate, SesSts=:SesSts, SesRefreshToken=''  WHERE (RepId = :AV10ParentRepId and SesToken = :AV11ParentToken) AND (SesSts <> N'F' and SesSts <> N'R') AND (SesType <> 3)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP00J17)
               ,new CursorDef("P00J18", "UPDATE \"Session\" SET SesEndDate=:SesEndDate, SesSts=:SesSts, SesRefreshToken=''  WHERE (RepId = :AV10ParentRepId and SesToken = :AV11ParentToken) AND (SesSts <> N'F' and SesSts <> N'R')", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP00J18)
               ,new CursorDef("P00J19", "UPDATE \"Session\" SET SesEndDate=:SesEndDate, SesSts=:SesSts  WHERE (SesExtToken = :AV11ParentToken and UserGUID = :AV15UserGUID) AND (SesSts <> N'F' and SesSts <> N'R') AND (SesType = 3)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP00J19)
               ,new CursorDef("P00J110", "UPDATE \"Session\" SET SesEndDate=:SesEndDate, SesSts=:SesSts, SesRefreshToken=''  WHERE (SesExtToken = :AV11ParentToken and UserGUID = :AV15UserGUID) AND (SesSts <> N'F' and SesSts <> N'R') AND (SesType <> 3)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP00J110)
               ,new CursorDef("P00J111", "UPDATE \"Session\" SET SesEndDate=:SesEndDate, SesSts=:SesSts, SesRefreshToken=''  WHERE (SesExtToken = :AV11ParentToken and UserGUID = :AV15UserGUID) AND (SesSts <> N'F' and SesSts <> N'R')", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP00J111)
            };
         }
      }

      /// <summary>
      /// Only cursor 3 returns data; the update cursors fall through the switch unchanged.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Copies the first row's columns into the buffers in SELECT order. UserGUID is read
               // up to 40 characters with its null flag, SesToken up to 120 characters, and RepId
               // as an int.
               case 3 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40) ;
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((string[]) buf[2])[0] = rslt.getString(2, 120) ;
                  ((int[]) buf[3])[0] = rslt.getInt(3) ;
                  break;
         }
      }

      /// <summary>
      /// Both helpers report the GAM store name.
      /// </summary>
      public override string getDataStoreName( )
      {
         return "GAM";
      }
   }

}
