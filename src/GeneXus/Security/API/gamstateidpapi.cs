/*
 * Stores, checks and removes records in the LoginTmp table, keyed by a hash of a state string the
 * caller supplies. A caller passes a cache repository, a mode string and a state parameter object,
 * and ExecutePrivate derives the key from the state. In "set" mode it inserts the serialized
 * parameter object. In "get" or "gem" mode it reads the record back and checks that it was neither
 * altered nor expired, and "gem" then deletes it; in "rem" mode it deletes the record without
 * checks. Results return through the ref parameter object and an error collection, and every
 * statement runs through the nested helper, whose cursor order must match the execute indices and
 * the buffers wired in initialize.
 */
using System;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using System.Xml.Serialization;
using GeneXus.Programs.genexussecuritycommon;
using GeneXus.Programs.genexussecurity;
using GeneXus.Programs.genexussecurity.api;
namespace GeneXus.Security.API {
   /// <summary>
   /// The A-prefixed fields hold the column values of the LoginTmp row being written or read. The
   /// P00FA-prefixed arrays are the one-element buffers that the select cursors fill.
   /// </summary>
   public class gamstateidpapi : GXProcedure
   {
      /// <summary>
      /// Standalone constructor: it creates its own context and loads the data stores. IsMain is
      /// set to true, so cleanup closes the connections when the call ends.
      /// </summary>
      public gamstateidpapi( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Constructor for calls from other procedures: it reuses the caller's context. IsMain is set
      /// to false, so cleanup leaves the connections open for the caller.
      /// </summary>
      public gamstateidpapi( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
      }

      /// <summary>
      /// Copies the inputs into fields, runs the logic and copies the parameter object and errors
      /// back. initialize builds another empty collection, so errors always start empty. In "get"
      /// and "gem" modes the returned object holds the values restored from the stored JSON.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_WSMode ,
                           ref SdtAPIStateIDPParSDT aP2_APIStateIDPPar ,
                           out GXBaseCollection<SdtErrorSDT> aP3_Errors )
      {
         this.AV19CacheRepository = aP0_CacheRepository;
         this.AV11WSMode = aP1_WSMode;
         this.AV31APIStateIDPPar = aP2_APIStateIDPPar;
         this.AV8Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         ExecutePrivate();
         aP2_APIStateIDPPar=this.AV31APIStateIDPPar;
         aP3_Errors=this.AV8Errors;
      }

      /// <summary>
      /// Returns the errors instead of handing them out. The out value passes through the
      /// aP3_Errors field, and the method returns AV8Errors, which is that same collection.
      /// </summary>
      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       string aP1_WSMode ,
                                                       ref SdtAPIStateIDPParSDT aP2_APIStateIDPPar )
      {
         execute(aP0_CacheRepository, aP1_WSMode, ref aP2_APIStateIDPPar, out aP3_Errors);
         return AV8Errors ;
      }

      /// <summary>
      /// Takes the same inputs as execute but hands off to SubmitImpl. It does not call initialize
      /// or ExecutePrivate directly here.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 string aP1_WSMode ,
                                 ref SdtAPIStateIDPParSDT aP2_APIStateIDPPar ,
                                 out GXBaseCollection<SdtErrorSDT> aP3_Errors )
      {
         this.AV19CacheRepository = aP0_CacheRepository;
         this.AV11WSMode = aP1_WSMode;
         this.AV31APIStateIDPPar = aP2_APIStateIDPPar;
         this.AV8Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         SubmitImpl();
         aP2_APIStateIDPPar=this.AV31APIStateIDPPar;
         aP3_Errors=this.AV8Errors;
      }

      protected override void ExecutePrivate( )
      {
         // The start is logged only when the repository enables tracing and the logger also has
         // debug enabled.
         if ( AV19CacheRepository.gxTpr_Enabletracing > 0 )
         {
            if ( new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled())
            {
               AV32GAMDictionary = new SdtGAMDictionary(context);
               AV32GAMDictionary.set("Parm1", AV19CacheRepository.gxTpr_Guid);
               AV32GAMDictionary.set("Parm2", AV11WSMode);
               AV32GAMDictionary.set("Parm3", AV31APIStateIDPPar.gxTpr_State);
               new GeneXus.Core.genexus.common.SdtLog(context).write("Start_Method", "$genexus.security.api." + AV33Pgmname, 5, AV32GAMDictionary.tojsonstring());
            }
         }
         // One timestamp is read once and reused for the insert time, the hourly check and the
         // expiry check, so every comparison in this call uses the same moment.
         AV12Now = DateTimeUtil.Now( context);
         // An empty or blank state skips all database work. The call then only traces and returns
         // with no errors.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV31APIStateIDPPar.gxTpr_State)) )
         {
            // Key derivation: "IDP-" is prefixed to the state, the result is hashed with sha256,
            // and it is cut to at most 60 characters, the width of the NChar(60) key column. The
            // same state therefore maps to the same key in every mode.
            AV23LoginTmpTokenState = "IDP-" + AV31APIStateIDPPar.gxTpr_State;
            AV23LoginTmpTokenState = new SdtGamUtilsEO(context).sha256(AV23LoginTmpTokenState) ;
            AV23LoginTmpTokenState = StringUtil.Substring( AV23LoginTmpTokenState, 1, 60);
            if ( StringUtil.StrCmp(AV11WSMode, "set") == 0 )
            {
               /*
                  INSERT RECORD ON TABLE LoginTmp

               */
               A1113LoginTmpTokenState = AV23LoginTmpTokenState;
               // The row stores the key, the creation time and the whole parameter object as JSON,
               // which "get" and "gem" later restore.
               A1120LoginTmpDateTime = AV12Now;
               A1121LoginTmpData = AV31APIStateIDPPar.ToJSonString(false, true);
               /* Using cursor P00FA2 */
               pr_default.execute(0, new Object[] {A1113LoginTmpTokenState, A1120LoginTmpDateTime, A1121LoginTmpData});
               pr_default.close(0);
               pr_default.SmartCacheProvider.SetUpdated("LoginTmp") ;
               // A status of 1 after the insert is handled as the duplicate-state case, as the log
               // text below shows. Gx_err is set, the existing row is read under an update lock
               // and deleted, and error 532 is added.
               if ( (pr_default.getStatus(0) == 1) )
               {
                  context.Gx_err = 1;
                  Gx_emsg = context.GetMessage( "GXM_noupdate", "");
                  /* Using cursor P00FA3 */
                  pr_default.execute(1, new Object[] {AV23LoginTmpTokenState});
                  while ( (pr_default.getStatus(1) != 101) )
                  {
                     A1113LoginTmpTokenState = P00FA3_A1113LoginTmpTokenState[0];
                     /* Using cursor P00FA4 */
                     pr_default.execute(2, new Object[] {A1113LoginTmpTokenState});
                     pr_default.close(2);
                     pr_default.SmartCacheProvider.SetUpdated("LoginTmp") ;
                     new gamgenerategenerallog(context ).execute(  AV33Pgmname, "Trying-to-Create-the-State-and-It-is-Duplicated "+AV23LoginTmpTokenState) ;
                     AV16Error = new SdtErrorSDT(context);
                     AV16Error.gxTpr_Code = 532;
                     AV16Error.gxTpr_Message = gxdomaingamerrormessages.getDescription( context, AV16Error.gxTpr_Code) ;
                     AV8Errors.Add(AV16Error, 0);
                     // The loop body runs at most once, for the first matching row.
                     if (true) break;
                  }
                  pr_default.close(1);
               }
               else
               {
                  context.Gx_err = 0;
                  Gx_emsg = "";
               }
               // The insert, or the deletion of the duplicate, is committed here, before the
               // cache-driven check below.
               context.CommitDataStores("gamstateidpapi",pr_default);
               // The time gamlogintmpdemon was last started is kept as text in the general cache
               // under this key. It is parsed back with CToT.
               AV25GAMCacheKey = "LastRunDemon";
               new gamgetcache(context ).execute(  AV19CacheRepository,  "com.genexus.gam.general",  AV28GAMCacheAdditionalName, ref  AV25GAMCacheKey, out  AV24Cache, out  AV26GAMCacheValue) ;
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV26GAMCacheValue)) )
               {
                  AV22LastRunDemon = context.localUtil.CToT( AV26GAMCacheValue, 6);
                  // TAdd adds 3600 seconds, so gamlogintmpdemon is submitted only when more than
                  // an hour has passed. For example, a last run at 10:00:00 with now at 11:00:01
                  // stores 11:00:01 and submits it; now at 10:59:59 does nothing.
                  if ( AV12Now > DateTimeUtil.TAdd( AV22LastRunDemon, 3600) )
                  {
                     AV26GAMCacheValue = context.localUtil.TToC( AV12Now, 8, 5, (short)((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), 1, "/", ":", " ");
                     new gamsetcache(context ).execute(  AV19CacheRepository, ref  AV24Cache,  AV25GAMCacheKey,  AV26GAMCacheValue) ;
                     if ( AV19CacheRepository.gxTpr_Enabletracing > 0 )
                     {
                        new GeneXus.Core.genexus.common.SdtLog(context).write("GAMLoginTmpDemon", "$genexus.security.api." + AV33Pgmname, 5, AV32GAMDictionary.tojsonstring());
                     }
                     new gamlogintmpdemon(context ).executeSubmit();
                  }
               }
               else
               {
                  // When no time is cached yet, only the current time is stored, and
                  // gamlogintmpdemon is not started on this call.
                  AV26GAMCacheValue = context.localUtil.TToC( AV12Now, 8, 5, (short)((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), 1, "/", ":", " ");
                  new gamsetcache(context ).execute(  AV19CacheRepository, ref  AV24Cache,  AV25GAMCacheKey,  AV26GAMCacheValue) ;
               }
            }
            else if ( ( StringUtil.StrCmp(AV11WSMode, "gem") == 0 ) || ( StringUtil.StrCmp(AV11WSMode, "get") == 0 ) )
            {
               // This flag records whether the lookup found a row. It stays 0 when the cursor
               // returns nothing.
               AV35GXLvl57 = 0;
               /* Using cursor P00FA5 */
               pr_default.execute(3, new Object[] {AV23LoginTmpTokenState});
               // The read uses NOLOCK, and the loop keeps only the first row's time and JSON.
               while ( (pr_default.getStatus(3) != 101) )
               {
                  A1113LoginTmpTokenState = P00FA5_A1113LoginTmpTokenState[0];
                  A1120LoginTmpDateTime = P00FA5_A1120LoginTmpDateTime[0];
                  A1121LoginTmpData = P00FA5_A1121LoginTmpData[0];
                  AV35GXLvl57 = 1;
                  AV15LoginTmpDateTime = A1120LoginTmpDateTime;
                  AV14LoginTmpData = A1121LoginTmpData;
                  if (true) break;
               }
               pr_default.close(3);
               // A missing key yields error 530. Because the collection starts empty, this is the
               // only error that makes the checks below get skipped.
               if ( AV35GXLvl57 == 0 )
               {
                  new gamgenerategenerallog(context ).execute(  AV33Pgmname, "Trying-to-Search-the-State-and-It-was-not-found:"+AV23LoginTmpTokenState) ;
                  AV16Error = new SdtErrorSDT(context);
                  AV16Error.gxTpr_Code = 530;
                  AV16Error.gxTpr_Message = gxdomaingamerrormessages.getDescription( context, AV16Error.gxTpr_Code) ;
                  AV8Errors.Add(AV16Error, 0);
               }
               if ( AV8Errors.Count == 0 )
               {
                  // The caller's state is saved before FromJSonString overwrites the parameter
                  // object with the stored copy. A stored state that differs from the received one
                  // yields error 534.
                  AV30RecibedState = AV31APIStateIDPPar.gxTpr_State;
                  AV31APIStateIDPPar.FromJSonString(AV14LoginTmpData, null);
                  if ( StringUtil.StrCmp(AV30RecibedState, AV31APIStateIDPPar.gxTpr_State) == 0 )
                  {
                     // A timeout of 0 is treated as 15 and written back into the repository
                     // object.
                     if ( 0 == AV19CacheRepository.gxTpr_Timeouttofinishoauthauthenticationusingidp )
                     {
                        AV19CacheRepository.gxTpr_Timeouttofinishoauthauthenticationusingidp = 15;
                     }
                     // The timeout is in minutes, so 60 times it gives seconds for TAdd. For
                     // example, a row stored at 10:00 with a timeout of 15 expires after 10:15,
                     // and a read at 10:15:01 adds error 533.
                     if ( AV12Now > DateTimeUtil.TAdd( AV15LoginTmpDateTime, 60*AV19CacheRepository.gxTpr_Timeouttofinishoauthauthenticationusingidp) )
                     {
                        AV16Error = new SdtErrorSDT(context);
                        AV16Error.gxTpr_Code = 533;
                        AV16Error.gxTpr_Message = gxdomaingamerrormessages.getDescription( context, AV16Error.gxTpr_Code) ;
                        AV8Errors.Add(AV16Error, 0);
                     }
                  }
                  else
                  {
                     new gamgenerategenerallog(context ).execute(  AV33Pgmname, "Trying-to-Create-the-State-and-It-is-Altered:"+AV23LoginTmpTokenState) ;
                     AV16Error = new SdtErrorSDT(context);
                     AV16Error.gxTpr_Code = 534;
                     AV16Error.gxTpr_Message = gxdomaingamerrormessages.getDescription( context, AV16Error.gxTpr_Code) ;
                     AV8Errors.Add(AV16Error, 0);
                  }
                  // "gem" deletes the row after the checks, even when 533 or 534 was just added,
                  // so a state can be fetched this way only once. "get" leaves the row in place.
                  if ( StringUtil.StrCmp(AV11WSMode, "gem") == 0 )
                  {
                     if ( AV19CacheRepository.gxTpr_Enabletracing > 0 )
                     {
                        if ( new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled())
                        {
                           AV32GAMDictionary = new SdtGAMDictionary(context);
                           AV32GAMDictionary.set("State", AV31APIStateIDPPar.gxTpr_State);
                           new GeneXus.Core.genexus.common.SdtLog(context).write("Delete-APIStateIDPPar", "$genexus.security.api." + AV33Pgmname, 5, AV32GAMDictionary.tojsonstring());
                        }
                     }
                     /* Using cursor P00FA6 */
                     pr_default.execute(4, new Object[] {AV23LoginTmpTokenState});
                     pr_default.close(4);
                     pr_default.SmartCacheProvider.SetUpdated("LoginTmp") ;
                     context.CommitDataStores("gamstateidpapi",pr_default);
                  }
               }
            }
            else if ( StringUtil.StrCmp(AV11WSMode, "rem") == 0 )
            {
               /* Using cursor P00FA7 */
               pr_default.execute(5, new Object[] {AV23LoginTmpTokenState});
               pr_default.close(5);
               pr_default.SmartCacheProvider.SetUpdated("LoginTmp") ;
               context.CommitDataStores("gamstateidpapi",pr_default);
            }
         }
         // The end trace logs the final parameter object and errors, under the same two conditions
         // as the start trace.
         if ( AV19CacheRepository.gxTpr_Enabletracing > 0 )
         {
            if ( new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled())
            {
               AV32GAMDictionary = new SdtGAMDictionary(context);
               AV32GAMDictionary.set("APIStateIDPPar", AV31APIStateIDPPar);
               AV32GAMDictionary.set("Errors", AV8Errors);
               new GeneXus.Core.genexus.common.SdtLog(context).write("End_Method", "$genexus.security.api." + AV33Pgmname, 5, AV32GAMDictionary.tojsonstring());
            }
         }
         cleanup();
      }

      /// <summary>
      /// Cursors are always closed, but connections are closed only when this instance created its
      /// own context.
      /// </summary>
      public override void cleanup( )
      {
         CloseCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      /// <summary>
      /// Resets every working field so that each call starts from empty values, then builds both
      /// data store providers.
      /// </summary>
      public override void initialize( )
      {
         AV8Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV32GAMDictionary = new SdtGAMDictionary(context);
         AV33Pgmname = "";
         AV12Now = DateTime.MinValue;
         AV23LoginTmpTokenState = "";
         A1113LoginTmpTokenState = "";
         A1120LoginTmpDateTime = DateTime.MinValue;
         A1121LoginTmpData = "";
         Gx_emsg = "";
         P00FA3_A1113LoginTmpTokenState = new string[] {""} ;
         AV16Error = new SdtErrorSDT(context);
         AV25GAMCacheKey = "";
         AV26GAMCacheValue = "";
         AV28GAMCacheAdditionalName = "";
         AV24Cache = new GeneXus.Utils.CacheAPI();
         AV22LastRunDemon = DateTime.MinValue;
         P00FA5_A1113LoginTmpTokenState = new string[] {""} ;
         P00FA5_A1120LoginTmpDateTime = new DateTime[] {DateTime.MinValue} ;
         P00FA5_A1121LoginTmpData = new string[] {""} ;
         AV15LoginTmpDateTime = DateTime.MinValue;
         AV14LoginTmpData = "";
         AV30RecibedState = "";
         pr_gam = new DataStoreProvider(context, new gamstateidpapi__gam(),
            new Object[][] {
            }
         );
         // The buffer entries follow the cursor indices: entry 1 receives P00FA3's key, and entry
         // 3 receives P00FA5's three columns. The other entries belong to statements that return
         // no rows. Reordering cursors means changing this array, the execute indices and
         // getResults together.
         pr_default = new DataStoreProvider(context, new gamstateidpapi__default(),
            new Object[][] {
                new Object[] {
               },
               new Object[] {
               P00FA3_A1113LoginTmpTokenState
               }
               , new Object[] {
               },
               new Object[] {
               P00FA5_A1113LoginTmpTokenState, P00FA5_A1120LoginTmpDateTime, P00FA5_A1121LoginTmpData
               }
               , new Object[] {
               }
               , new Object[] {
               }
            }
         );
         // This name appears in the trace event sources and in the general log calls.
         AV33Pgmname = "GAMStateIDPAPI";
         /* GeneXus formulas. */
         AV33Pgmname = "GAMStateIDPAPI";
      }

      /// <summary>
      /// Set to 1 when the get/gem lookup returns a row; it decides whether error 530 is added.
      /// </summary>
      private short AV35GXLvl57 ;
      private int GX_INS192 ;
      private string AV11WSMode ;
      private string AV33Pgmname ;
      /// <summary>
      /// The hashed key, shared by every mode and passed to each cursor.
      /// </summary>
      private string AV23LoginTmpTokenState ;
      private string A1113LoginTmpTokenState ;
      private string Gx_emsg ;
      private string AV25GAMCacheKey ;
      private DateTime AV12Now ;
      private DateTime A1120LoginTmpDateTime ;
      private DateTime AV22LastRunDemon ;
      private DateTime AV15LoginTmpDateTime ;
      private string A1121LoginTmpData ;
      private string AV26GAMCacheValue ;
      private string AV28GAMCacheAdditionalName ;
      private string AV14LoginTmpData ;
      private string AV30RecibedState ;
      private GeneXus.Utils.CacheAPI AV24Cache ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private SdtCacheRepository AV19CacheRepository ;
      /// <summary>
      /// Both the input and the output: "get" and "gem" overwrite it with the stored JSON.
      /// </summary>
      private SdtAPIStateIDPParSDT AV31APIStateIDPPar ;
      private SdtAPIStateIDPParSDT aP2_APIStateIDPPar ;
      /// <summary>
      /// Collects SdtErrorSDT entries in the order they are found; an empty collection means
      /// success.
      /// </summary>
      private GXBaseCollection<SdtErrorSDT> AV8Errors ;
      private SdtGAMDictionary AV32GAMDictionary ;
      private IDataStoreProvider pr_default ;
      private string[] P00FA3_A1113LoginTmpTokenState ;
      private SdtErrorSDT AV16Error ;
      private string[] P00FA5_A1113LoginTmpTokenState ;
      private DateTime[] P00FA5_A1120LoginTmpDateTime ;
      private string[] P00FA5_A1121LoginTmpData ;
      private GXBaseCollection<SdtErrorSDT> aP3_Errors ;
      private IDataStoreProvider pr_gam ;
   }

   /// <summary>
   /// Helper for the "GAM" data store that defines no cursors and returns no results.
   /// </summary>
   public class gamstateidpapi__gam : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
         };
      }

      /// <summary>
      /// Built once, on the first getCursors call, and shared through the static field by all
      /// instances.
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
   /// Defines the six LoginTmp statements. Each statement's position in getCursors is the index
   /// passed to pr_default.execute, and the select cursors sit at positions 1 and 3.
   /// </summary>
   public class gamstateidpapi__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new UpdateCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new UpdateCursor(def[2])
         ,new ForEachCursor(def[3])
         ,new UpdateCursor(def[4])
         ,new UpdateCursor(def[5])
       };
   }

   /// <summary>
   /// Built once, on the first call, and shared statically; later calls reuse the same definitions.
   /// </summary>
   private static CursorDef[] def;
   private void cursorDefinitions( )
   {
      if ( def == null )
      {
         // Every key parameter is declared as NChar(60), matching the truncated hash. The
         // serialized parameter object goes into an NVarChar(4000) parameter.
         Object[] prmP00FA2;
         prmP00FA2 = new Object[] {
         new ParDef("@LoginTmpTokenState",GXType.NChar,60,0) ,
         new ParDef("@LoginTmpDateTime",GXType.DateTime,10,5) ,
         new ParDef("@LoginTmpData",GXType.NVarChar,4000,0)
         };
         Object[] prmP00FA3;
         prmP00FA3 = new Object[] {
         new ParDef("@AV23LoginTmpTokenState",GXType.NChar,60,0)
         };
         Object[] prmP00FA4;
         prmP00FA4 = new Object[] {
         new ParDef("@LoginTmpTokenState",GXType.NChar,60,0)
         };
         Object[] prmP00FA5;
         prmP00FA5 = new Object[] {
         new ParDef("@AV23LoginTmpTokenState",GXType.NChar,60,0)
         };
         Object[] prmP00FA6;
         prmP00FA6 = new Object[] {
         new ParDef("@AV23LoginTmpTokenState",GXType.NChar,60,0)
         };
         Object[] prmP00FA7;
         prmP00FA7 = new Object[] {
         new ParDef("@AV23LoginTmpTokenState",GXType.NChar,60,0)
         };
         // P00FA3 reads with UPDLOCK before the duplicate row is deleted, while P00FA5 reads with
         // NOLOCK for "get" and "gem". P00FA6 and P00FA7 are the same delete statement, used by
         // "gem" and "rem" respectively.
         def= new CursorDef[] {
             new CursorDef("P00FA2", "INSERT INTO gam.[LoginTmp]([LoginTmpTokenState], [LoginTmpDateTime], [LoginTmpData]) VALUES(@LoginTmpTokenState, @LoginTmpDateTime, @LoginTmpData)", GxErrorMask.GX_NOMASK,prmP00FA2)
            ,new CursorDef("P00FA3", "SELECT [LoginTmpTokenState] FROM gam.[LoginTmp] WITH (UPDLOCK) WHERE [LoginTmpTokenState] = @AV23LoginTmpTokenState ORDER BY [LoginTmpTokenState] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00FA3,1, GxCacheFrequency.OFF ,true,true )
            ,new CursorDef("P00FA4", "DELETE FROM gam.[LoginTmp]  WHERE [LoginTmpTokenState] = @LoginTmpTokenState", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00FA4)
            ,new CursorDef("P00FA5", "SELECT [LoginTmpTokenState], [LoginTmpDateTime], [LoginTmpData] FROM gam.[LoginTmp] WITH (NOLOCK) WHERE [LoginTmpTokenState] = @AV23LoginTmpTokenState ORDER BY [LoginTmpTokenState] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00FA5,1, GxCacheFrequency.OFF ,false,true )
            ,new CursorDef("P00FA6", "DELETE FROM gam.[LoginTmp]  WHERE [LoginTmpTokenState] = @AV23LoginTmpTokenState", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00FA6)
            ,new CursorDef("P00FA7", "DELETE FROM gam.[LoginTmp]  WHERE [LoginTmpTokenState] = @AV23LoginTmpTokenState", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00FA7)
         };
      }
   }

   /// <summary>
   /// Copies the current row into the buffers for cursors 1 and 3 only, in column order, reading
   /// keys at width 60. The other cursors return no rows, so no case is needed for them.
   /// </summary>
   public void getResults( int cursor ,
                           IFieldGetter rslt ,
                           Object[] buf )
   {
      switch ( cursor )
      {
            case 1 :
               ((string[]) buf[0])[0] = rslt.getString(1, 60);
               return;
            case 3 :
               ((string[]) buf[0])[0] = rslt.getString(1, 60);
               ((DateTime[]) buf[1])[0] = rslt.getGXDateTime(2);
               ((string[]) buf[2])[0] = rslt.getVarchar(3);
               return;
      }
   }

   /// <summary>
   /// This helper and the empty one both report "GAM" as their data store name.
   /// </summary>
   public override string getDataStoreName( )
   {
      return "GAM";
   }

}

}
