/*
 * Works out which application the current request belongs to and returns it as a numeric id, a
 * GUID or a client ID, leaving the others empty. It asks the device-access helper for the
 * request's header token and client ID; for device calls it takes the client ID from the header,
 * or else finds the application through the session stored for the token in the database or the
 * web session. When nothing is found that way, it falls back to the application GUID supplied by
 * the web application lookup. The procedure also owns the session-table cursor defined by the
 * helper class below, and when repository tracing and debug logging are both on it writes progress
 * entries with the header token masked.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// The outputs AV10AppId, AV9AppGUID and AV8AppClientID are class fields filled by
   /// ExecutePrivate and copied out by the public entry points.
   /// </summary>
   public class getcurrentapplication_internal : GXProcedure
   {
      /// <summary>
      /// Standalone entry: creates its own context and loads the data stores before looking up the
      /// two handles.
      /// </summary>
      public getcurrentapplication_internal( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsGAM = this.context.GetDataStore("GAM");
         dsDefault = this.context.GetDataStore("Gam");
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Nested entry: shares the caller's context, so cleanup will not close its connections.
      /// </summary>
      public getcurrentapplication_internal( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = this.context.GetDataStore("GAM");
         dsDefault = this.context.GetDataStore("Gam");
      }

      /// <summary>
      /// Outputs are reset before initialize runs, so any early return yields 0 and empty strings.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           out long aP1_AppId ,
                           out string aP2_AppGUID ,
                           out string aP3_AppClientID )
      {
         this.AV11CacheRepository = aP0_CacheRepository;
         this.AV10AppId = 0 ;
         this.AV9AppGUID = "" ;
         this.AV8AppClientID = "" ;
         initialize();
         ExecutePrivate();
         aP1_AppId=this.AV10AppId;
         aP2_AppGUID=this.AV9AppGUID;
         aP3_AppClientID=this.AV8AppClientID;
      }

      /// <summary>
      /// Returns the client ID as the function result, with the id and GUID still passed out.
      /// </summary>
      public string executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                out long aP1_AppId ,
                                out string aP2_AppGUID )
      {
         execute(aP0_CacheRepository, out aP1_AppId, out aP2_AppGUID, out aP3_AppClientID);
         return AV8AppClientID ;
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 out long aP1_AppId ,
                                 out string aP2_AppGUID ,
                                 out string aP3_AppClientID )
      {
         this.AV11CacheRepository = aP0_CacheRepository;
         this.AV10AppId = 0 ;
         this.AV9AppGUID = "" ;
         this.AV8AppClientID = "" ;
         SubmitImpl();
         aP1_AppId=this.AV10AppId;
         aP2_AppGUID=this.AV9AppGUID;
         aP3_AppClientID=this.AV8AppClientID;
      }

      protected override void ExecutePrivate( )
      {
         // Tracing needs both the repository's EnableTracing value above zero and debug logging
         // turned on; the same check guards every log entry below.
         if ( ( AV11CacheRepository.gxTpr_Enabletracing > 0 ) && new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled() )
         {
            AV12GAMDictionary = new SdtGAMDictionary(context);
            AV12GAMDictionary.set("CacheRepository.Id", AV11CacheRepository.gxTpr_Id);
            new GeneXus.Core.genexus.common.SdtLog(context).write("Start_Method", "$genexus.security.api."+AV17Pgmname, 5, AV12GAMDictionary.tojsonstring()) ;
         }
         // For a repository with this fixed GUID the procedure stops at once, so all three outputs
         // stay 0 or empty.
         if ( ( StringUtil.StrCmp(AV11CacheRepository.gxTpr_Guid, "92b783a2-2a50-4261-8ba7-684fb780967d") == 0 ) )
         {
            cleanup();
            return  ;
         }
         AV10AppId = 0 ;
         AV9AppGUID = "" ;
         // Gives the bearer token and client ID found in the request header and whether the call
         // counts as coming from a device.
         new gamaccessfromdevice(context ).execute( out  AV14HeaderToken, out  AV13HeaderAppClientID, out  AV15isFromDevice) ;
         if ( ( AV11CacheRepository.gxTpr_Enabletracing > 0 ) && new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled() )
         {
            AV12GAMDictionary = new SdtGAMDictionary(context);
            AV12GAMDictionary.set("isFromDevice", AV15isFromDevice);
            // The token is masked before being logged so the raw value never reaches the trace.
            AV12GAMDictionary.set("Token", new gammaskclientsecret(context ).executeUdp(  AV14HeaderToken));
            AV12GAMDictionary.set("AppClientID", AV13HeaderAppClientID);
            new GeneXus.Core.genexus.common.SdtLog(context).write("after-GAMAccessFromDevice", "$genexus.security.api."+AV17Pgmname, 5, AV12GAMDictionary.tojsonstring()) ;
         }
         if ( AV15isFromDevice )
         {
            // With no client ID in the header, the application has to be inferred from the session
            // that owns the token.
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV13HeaderAppClientID)) )
            {
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14HeaderToken)) )
               {
                  AV19Sessions_1_repositoryid = AV11CacheRepository.gxTpr_Id;
                  AV20Sessions_2_token = AV14HeaderToken;
                  /* Using cursor P00W12 */
                  pr_default.execute(0, new Object[] {AV19Sessions_1_repositoryid, AV20Sessions_2_token});
                  // Status 101 marks the end of the rows; the loop takes the first matching
                  // session and stops, since a repository and token pair is expected to identify
                  // one session.
                  while ( (pr_default.getStatus(0) != 101) )
                  {
                     A276SesToken = P00W12_A276SesToken[0];
                     A1RepId = P00W12_A1RepId[0];
                     A1031SesAppId = P00W12_A1031SesAppId[0];
                     n1031SesAppId = P00W12_n1031SesAppId[0];
                     // If the matching row has a NULL application id, the value copied here is
                     // whatever the buffer holds, and the null flag is not checked.
                     AV10AppId = A1031SesAppId;
                     break;
                  }
                  pr_default.close(0);
               }
               // Reached both when no session row matched and when there was no token at all.
               if ( 0 == AV10AppId )
               {
                  new gamreadwebsessionsession(context ).execute( out  AV16Session) ;
                  // The web session is accepted only if its token is non-empty, equals the header
                  // token and carries a non-zero application id; otherwise AppId stays 0.
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV16Session.gxTpr_Token)) && ( StringUtil.StrCmp(AV16Session.gxTpr_Token, AV14HeaderToken) == 0 ) && ( AV16Session.gxTpr_Applicationid != 0 ) )
                  {
                     AV10AppId = AV16Session.gxTpr_Applicationid;
                  }
               }
            }
            else
            {
               // A client ID in the header is returned as is, with no database lookup.
               AV8AppClientID = AV13HeaderAppClientID;
               if ( ( AV11CacheRepository.gxTpr_Enabletracing > 0 ) && new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled() )
               {
                  AV12GAMDictionary = new SdtGAMDictionary(context);
                  AV12GAMDictionary.set("AppClientID", AV13HeaderAppClientID);
                  new GeneXus.Core.genexus.common.SdtLog(context).write("Get-App-from-Header", "$genexus.security.api."+AV17Pgmname, 5, AV12GAMDictionary.tojsonstring()) ;
               }
            }
         }
         // The fallback runs only when no header client ID exists and no id was found; a non-empty
         // header client ID skips it even if the call was not from a device, so all outputs then
         // stay empty.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV13HeaderAppClientID)) && ( 0 == AV10AppId ) )
         {
            new gamgetwebapplicationguid(context ).execute(  AV11CacheRepository, out  AV9AppGUID) ;
            if ( ( AV11CacheRepository.gxTpr_Enabletracing > 0 ) && new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled() )
            {
               AV12GAMDictionary = new SdtGAMDictionary(context);
               AV12GAMDictionary.set("AppGUID", AV9AppGUID);
               new GeneXus.Core.genexus.common.SdtLog(context).write("Get-App-from-application.gam", "$genexus.security.api."+AV17Pgmname, 5, AV12GAMDictionary.tojsonstring()) ;
            }
         }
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

      /// <summary>
      /// Prepares the single-row buffers that cursor 0 fills and hands them to the data store
      /// provider in the column order getResults writes.
      /// </summary>
      public override void initialize( )
      {
         AV9AppGUID = "" ;
         AV8AppClientID = "" ;
         AV12GAMDictionary = new SdtGAMDictionary(context);
         AV17Pgmname = "" ;
         AV14HeaderToken = "" ;
         AV13HeaderAppClientID = "" ;
         AV20Sessions_2_token = "" ;
         P00W12_A276SesToken = new string[] {""} ;
         P00W12_A1RepId = new int[1] ;
         P00W12_A1031SesAppId = new long[1] ;
         P00W12_n1031SesAppId = new bool[] {false} ;
         A276SesToken = "" ;
         AV16Session = new SdtSessionSDT(context);
         pr_default = new DataStoreProvider(context, new getcurrentapplication_internal__default(),
            new Object[][] {
                new Object[] {
               P00W12_A276SesToken, P00W12_A1RepId, P00W12_A1031SesAppId, P00W12_n1031SesAppId
               }
            }
         );
         /* GeneXus formula. */
         AV17Pgmname = "GetCurrentApplication_internal";
      }

      /// <summary>
      /// The two Sessions_ fields hold the query parameters copied from the repository and header
      /// just before the cursor runs.
      /// </summary>
      private int AV19Sessions_1_repositoryid ;
      private int A1RepId ;
      private long AV10AppId ;
      private long A1031SesAppId ;
      private string AV9AppGUID ;
      private string AV8AppClientID ;
      private string AV17Pgmname ;
      private string AV13HeaderAppClientID ;
      private string AV20Sessions_2_token ;
      private string A276SesToken ;
      private bool AV15isFromDevice ;
      private bool n1031SesAppId ;
      private string AV14HeaderToken ;
      private GeneXus.Data.IGxDataStore dsGAM ;
      private GeneXus.Data.IGxDataStore dsDefault ;
      private SdtCacheRepository AV11CacheRepository ;
      private SdtGAMDictionary AV12GAMDictionary ;
      private IDataStoreProvider pr_default ;
      private string[] P00W12_A276SesToken ;
      private int[] P00W12_A1RepId ;
      private long[] P00W12_A1031SesAppId ;
      private bool[] P00W12_n1031SesAppId ;
      private SdtSessionSDT AV16Session ;
      private long aP1_AppId ;
      private string aP2_AppGUID ;
      private string aP3_AppClientID ;
   }

   /// <summary>
   /// Cursor helper for the session-table lookup used by the procedure above.
   /// </summary>
   public class getcurrentapplication_internal__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
       };
    }

    /// <summary>
    /// Shared by every instance and built once, on first use.
    /// </summary>
    private static CursorDef[] def;
    private void cursorDefinitions( )
    {
       if ( def == null )
       {
          Object[] prmP00W12;
          prmP00W12 = new Object[] {
          new ParDef("@AV19Sessions_1_repositoryid",GXType.Int32,9,0) ,
          new ParDef("@AV20Sessions_2_token",GXType.NVarChar,120,0)
          };
          // Filters on repository id and token in that parameter order; caching is off so each
          // call sees current sessions.
          def= new CursorDef[] {
              new CursorDef("P00W12", "SELECT [SesToken], [RepId], [SesAppId] FROM gam.[Session] WITH (NOLOCK) WHERE [RepId] = @AV19Sessions_1_repositoryid and [SesToken] = @AV20Sessions_2_token ORDER BY [RepId], [SesToken] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00W12, 1,GxCacheFrequency.OFF,false,true )
          };
       }
    }

    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             // Session application id is the third column, and its null flag goes into buf[3].
             case 0 :
                ((string[]) buf[0])[0] = rslt.getString(1, 120);
                ((int[]) buf[1])[0] = rslt.getInt(2);
                ((long[]) buf[2])[0] = rslt.getLong(3);
                ((bool[]) buf[3])[0] = rslt.wasNull(3);
                return;
       }
    }

    public override string getDataStoreName( )
    {
       return "GAM";
    }

 }

}
