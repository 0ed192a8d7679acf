using System;
   using GeneXus.Application;
   using GeneXus.Data;
   using GeneXus.Data.ADO;
   using GeneXus.Data.NTier;
   using GeneXus.Data.NTier.ADO;
   using GeneXus.Procedure;
   using GeneXus.Utils;
   using GeneXus.Programs.genexussecuritycommon;
   using GeneXus.Core.genexus.common;
   using GeneXus.Programs;
namespace GeneXus.Security.API {
   /// <summary>
   /// Data-store helper holding two cursors on gam.[Session]. Cursor 0 reads one session row by
   /// repository and token, and cursor 1 writes the updated row back under the same key.
   /// </summary>
   public class gamsessionupdatereusedtoken__default : GeneXus.Data.NTier.DataStoreHelperBase , GeneXus.Data.NTier.IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         Cursor[] cursors = new Cursor[2];
         cursors[0] = new ForEachCursor(def[0])
         ;
         cursors[1] = new UpdateCursor(def[1])
         ;
         return cursors ;
      }

      /// <summary>
      /// The definitions are static and built once on first use, so every instance shares the same
      /// SQL and parameter lists.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00VN2;
            prmP00VN2 = new Object[] {
            new ParDef("@AV8CacheRepository__Id",GXType.Int32,9,0) ,
            new ParDef("@AV17Session__Token",GXType.NChar,120,0)
            };
            Object[] prmP00VN3;
            prmP00VN3 = new Object[] {
            new ParDef("@SesJson",GXType.NVarChar,32768,0){Nullable=true} ,
            new ParDef("@SesSts",GXType.NChar,1,0) ,
            new ParDef("@SesURL",GXType.NVarChar,2048,250) ,
            new ParDef("@SesIPAdd",GXType.NChar,60,0) ,
            new ParDef("@SesDeviceId",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("@BrwId",GXType.Int16,4,0){Nullable=true} ,
            new ParDef("@OpeSysId",GXType.Int16,4,0){Nullable=true} ,
            new ParDef("@SesTimeOut",GXType.Int16,4,0) ,
            new ParDef("@SesExtToken",GXType.NChar,120,0) ,
            new ParDef("@SesExtToken2",GXType.NVarChar,1024,250){Nullable=true} ,
            new ParDef("@SesExtToken3",GXType.NVarChar,8192,2048){Nullable=true} ,
            new ParDef("@SesExtTokenExpires",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@SesExtTokenRefresh",GXType.NVarChar,2000,900){Nullable=true} ,
            new ParDef("@SesIdToken",GXType.NVarChar,4000,0){Nullable=true} ,
            new ParDef("@SesAppTokenExp",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@SesRefreshToken",GXType.NChar,40,0){Nullable=true} ,
            new ParDef("@SesOauthScope",GXType.NVarChar,2048,250){Nullable=true} ,
            new ParDef("@SesOauthTokenMaxRenew",GXType.Int16,4,0){Nullable=true} ,
            new ParDef("@SesOauthTokenExpires",GXType.Int32,6,0){Nullable=true} ,
            new ParDef("@SesLastAcc",GXType.DateTime,10,5) ,
            new ParDef("@SesLastURL",GXType.NVarChar,2048,250) ,
            new ParDef("@SesOTP",GXType.NVarChar,250,0){Nullable=true} ,
            new ParDef("@SesOTPExpire",GXType.DateTime,10,5){Nullable=true} ,
            new ParDef("@RepId",GXType.Int32,9,0) ,
            new ParDef("@SesToken",GXType.NChar,120,0)
            };
            // The SELECT uses UPDLOCK so the row stays locked between the read and the following
            // UPDATE, which keeps two concurrent updates on the same token from overwriting each
            // other. The UPDATE parameters must keep the order of the SET list followed by the two
            // WHERE key values.
            def= new CursorDef[] {
                new CursorDef("P00VN2", "SELECT [SesToken], [RepId], [SesJson], [SesSts], [SesURL], [SesIPAdd], [SesDeviceId], [BrwId], [OpeSysId], [SesTimeOut], [SesExtToken], [SesExtToken2], [SesExtToken3], [SesExtTokenExpires], [SesExtTokenRefresh], [SesIdToken], [SesAppTokenExp], [SesRefreshToken], [SesOauthScope], [SesOauthTokenMaxRenew], [SesOauthTokenExpires], [SesLastAcc], [SesLastURL], [SesOTP], [SesOTPExpire] FROM gam.[Session] WITH (UPDLOCK) WHERE [RepId] = @AV8CacheRepository__Id and [SesToken] = @AV17Session__Token ORDER BY [RepId], [SesToken] ",true, GxErrorMask.GX_NOMASK + GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00VN2,1, GxCacheFrequency.OFF,true,true ),
                new CursorDef("P00VN3", "UPDATE gam.[Session] SET [SesJson]=@SesJson, [SesSts]=@SesSts, [SesURL]=@SesURL, [SesIPAdd]=@SesIPAdd, [SesDeviceId]=@SesDeviceId, [BrwId]=@BrwId, [OpeSysId]=@OpeSysId, [SesTimeOut]=@SesTimeOut, [SesExtToken]=@SesExtToken, [SesExtToken2]=@SesExtToken2, [SesExtToken3]=@SesExtToken3, [SesExtTokenExpires]=@SesExtTokenExpires, [SesExtTokenRefresh]=@SesExtTokenRefresh, [SesIdToken]=@SesIdToken, [SesAppTokenExp]=@SesAppTokenExp, [SesRefreshToken]=@SesRefreshToken, [SesOauthScope]=@SesOauthScope, [SesOauthTokenMaxRenew]=@SesOauthTokenMaxRenew, [SesOauthTokenExpires]=@SesOauthTokenExpires, [SesLastAcc]=@SesLastAcc, [SesLastURL]=@SesLastURL, [SesOTP]=@SesOTP, [SesOTPExpire]=@SesOTPExpire  WHERE [RepId] = @RepId AND [SesToken] = @SesToken", GxErrorMask.GX_NOMASK + GxErrorMask.GX_MASKLOOPLOCK,prmP00VN3)
             };
          }
       }

      /// <summary>
      /// The buffer slots have to match the SELECT column order. Each nullable column is followed
      /// by a bool slot holding its wasNull flag, so adding or removing a column shifts every later
      /// index.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 120);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  ((string[]) buf[2])[0] = rslt.getLongVarchar(3);
                  ((bool[]) buf[3])[0] = rslt.wasNull(3);
                  ((string[]) buf[4])[0] = rslt.getString(4, 1);
                  ((string[]) buf[5])[0] = rslt.getVarchar(5);
                  ((string[]) buf[6])[0] = rslt.getString(6, 60);
                  ((string[]) buf[7])[0] = rslt.getString(7, 40);
                  ((bool[]) buf[8])[0] = rslt.wasNull(7);
                  ((short[]) buf[9])[0] = rslt.getShort(8);
                  ((bool[]) buf[10])[0] = rslt.wasNull(8);
                  ((short[]) buf[11])[0] = rslt.getShort(9);
                  ((bool[]) buf[12])[0] = rslt.wasNull(9);
                  ((short[]) buf[13])[0] = rslt.getShort(10);
                  ((string[]) buf[14])[0] = rslt.getString(11, 120);
                  ((string[]) buf[15])[0] = rslt.getVarchar(12);
                  ((bool[]) buf[16])[0] = rslt.wasNull(12);
                  ((string[]) buf[17])[0] = rslt.getLongVarchar(13);
                  ((bool[]) buf[18])[0] = rslt.wasNull(13);
                  ((DateTime[]) buf[19])[0] = rslt.getGXDateTime(14);
                  ((bool[]) buf[20])[0] = rslt.wasNull(14);
                  ((string[]) buf[21])[0] = rslt.getVarchar(15);
                  ((bool[]) buf[22])[0] = rslt.wasNull(15);
                  ((string[]) buf[23])[0] = rslt.getVarchar(16);
                  ((bool[]) buf[24])[0] = rslt.wasNull(16);
                  ((DateTime[]) buf[25])[0] = rslt.getGXDateTime(17);
                  ((bool[]) buf[26])[0] = rslt.wasNull(17);
                  ((string[]) buf[27])[0] = rslt.getString(18, 40);
                  ((bool[]) buf[28])[0] = rslt.wasNull(18);
                  ((string[]) buf[29])[0] = rslt.getVarchar(19);
                  ((bool[]) buf[30])[0] = rslt.wasNull(19);
                  ((short[]) buf[31])[0] = rslt.getShort(20);
                  ((bool[]) buf[32])[0] = rslt.wasNull(20);
                  ((int[]) buf[33])[0] = rslt.getInt(21);
                  ((bool[]) buf[34])[0] = rslt.wasNull(21);
                  ((DateTime[]) buf[35])[0] = rslt.getGXDateTime(22);
                  ((string[]) buf[36])[0] = rslt.getVarchar(23);
                  ((string[]) buf[37])[0] = rslt.getVarchar(24);
                  ((bool[]) buf[38])[0] = rslt.wasNull(24);
                  ((DateTime[]) buf[39])[0] = rslt.getGXDateTime(25);
                  ((bool[]) buf[40])[0] = rslt.wasNull(25);
                  return;
      }
   }
      public override String getDataStoreName( )
      {
         return "GAM";
      }

      void GeneXus.Data.NTier.IDataStoreHelper.setParameters( int cursor ,
                                                              IFieldSetter stmt ,
                                                              Object[] parms )
      {
         base.setParameters(cursor, stmt, parms);
      }

   }

}

namespace GeneXus.Security.API {
   public class gamvalidapplicationurl : GXProcedure {
      public gamvalidapplicationurl( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamvalidapplicationurl( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// aP2_URL is both input and output. Empty or blank input, and addresses that already have a
      /// scheme, come back unchanged.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtApplicationSDT aP1_Application ,
                           ref string aP2_URL )
      {
         this.AV12CacheRepository = aP0_CacheRepository;
         this.AV9Application = aP1_Application;
         this.AV8URL = aP2_URL;
         initialize();
         ExecutePrivate();
         aP2_URL=this.AV8URL;
      }

      public string executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                SdtApplicationSDT aP1_Application )
      {
         // Passes the aP2_URL field only to fill the ref slot; the result is read back from
         // AV8URL.
         execute(aP0_CacheRepository, aP1_Application, ref aP2_URL);
         return AV8URL ;
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 SdtApplicationSDT aP1_Application ,
                                 ref string aP2_URL )
      {
         this.AV12CacheRepository = aP0_CacheRepository;
         this.AV9Application = aP1_Application;
         this.AV8URL = aP2_URL;
         SubmitImpl();
         aP2_URL=this.AV8URL;
      }

      protected override void ExecutePrivate( )
      {
         /* GeneXus formulas. */
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV8URL)) )
         {
            if ( ( StringUtil.StartsWith( StringUtil.Lower( AV8URL), "http://") ) || ( StringUtil.StartsWith( StringUtil.Lower( AV8URL), "https://") ) || ( StringUtil.StartsWith( StringUtil.Lower( AV8URL), "ftp://") ) )
            {
            }
            else
            {
               // Applications of type 2 keep a relative address as given; no extension, package or
               // environment URL is added for them.
               if ( AV9Application.gxTpr_Type == 2 )
               {
               }
               else
               {
                  if ( StringUtil.StartsWith( AV8URL, "/") )
                  {
                     // StringUtil.Substring is 1-based, so starting at 2 drops only the leading
                     // slash: "/home" becomes "home". A slash-prefixed address skips the extension
                     // and package steps and only gets the environment URL prefix below.
                     AV8URL = StringUtil.Substring( AV8URL, 2, StringUtil.Len( AV8URL));
                  }
                  else
                  {
                     // StringSearch returns the 1-based position of the first "?", or 0 when there
                     // is none, so a positive value means a query string is present.
                     AV11IndexPar = (short)(StringUtil.StringSearch( AV8URL, "?", 1));
                     if ( AV11IndexPar > 0 )
                     {
                        // The query is split off before the extension and package are added, so
                        // those go onto the program name and not after the parameters. For
                        // "home?a=1" the position is 5, giving "a=1" here and "home" on the next
                        // line.
                        AV10Params = StringUtil.Substring( AV8URL, AV11IndexPar+1, StringUtil.Len( AV8URL));
                        AV8URL = StringUtil.Substring( AV8URL, 1, AV11IndexPar-1);
                     }
                     if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9Application.gxTpr_Environment.gxTpr_Programextension)) )
                     {
                        // The extension is appended only when ".ext" does not already appear
                        // anywhere in the address, so calling this again on its own output does
                        // not add it twice. For "home" with extension "aspx" the result is
                        // "home.aspx".
                        if ( StringUtil.StringSearch( AV8URL, "."+AV9Application.gxTpr_Environment.gxTpr_Programextension, 1) == 0 )
                        {
                           AV8URL = AV8URL + "." + StringUtil.Trim( AV9Application.gxTpr_Environment.gxTpr_Programextension);
                        }
                     }
                     // A package value of the literal text "null" is treated the same as an empty
                     // one, so it never becomes a "null." prefix.
                     if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9Application.gxTpr_Environment.gxTpr_Programpackage)) && ( StringUtil.StrCmp(AV9Application.gxTpr_Environment.gxTpr_Programpackage, "null") != 0 ) )
                     {
                        // Like the extension, the package prefix is skipped when ".package"
                        // already occurs in the address. For "home.aspx" with package "app" the
                        // result is "app.home.aspx".
                        if ( StringUtil.StringSearch( AV8URL, "."+AV9Application.gxTpr_Environment.gxTpr_Programpackage, 1) == 0 )
                        {
                           AV8URL = StringUtil.Trim( AV9Application.gxTpr_Environment.gxTpr_Programpackage) + "." + AV8URL;
                        }
                     }
                     // The query string comes back last, after the extension and package, so
                     // "app.home.aspx?a=1" keeps its parameters at the end.
                     if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV10Params)) )
                     {
                        AV8URL = AV8URL + "?" + StringUtil.Trim( AV10Params);
                     }
                  }
                  if ( AV9Application.gxTpr_Useabsoluteurlbyenvironment && ! String.IsNullOrEmpty(StringUtil.RTrim( AV9Application.gxTpr_Environment.gxTpr_Url)) )
                  {
                     AV8URL = StringUtil.Trim( AV9Application.gxTpr_Environment.gxTpr_Url) + AV8URL;
                  }
               }
            }
         }
         cleanup();
      }

      public override void cleanup( )
      {
         CloseCursors();
         if ( IsMain )
         {
            context.CloseConnections() ;
         }
         ExitApp();
      }

      public override void initialize( )
      {
         // AV10Params has to be reset on every run, or a query string left over from an earlier
         // call on the same instance would be appended to an address that has none.
         AV10Params = "";
      }

      private short AV11IndexPar ;
      private string AV8URL ;
      private string AV10Params ;
      private SdtCacheRepository AV12CacheRepository ;
      private SdtApplicationSDT AV9Application ;
      private string aP2_URL ;
   }

}

namespace GeneXus.Security.API {
   /// <summary>
   /// Finds the connection whose repository GUID matches the cached repository and returns its
   /// name. If none matches it returns error 30, and it can also make that connection the current
   /// client connection.
   /// </summary>
   public class gamgetconnectionnamebyrepositoryguid : GXProcedure {
      public gamgetconnectionnamebyrepositoryguid( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamgetconnectionnamebyrepositoryguid( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// AV14Errors is replaced by whatever the called procedures return, so errors set before the
      /// search may be overwritten.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           bool aP1_SetConnectionCli ,
                           out string aP2_GAMConnectionName ,
                           out GXBaseCollection<SdtErrorSDT> aP3_Errors )
      {
         this.AV10CacheRepository = aP0_CacheRepository;
         this.AV21SetConnectionCli = aP1_SetConnectionCli;
         this.AV16GAMConnectionName = "" ;
         this.AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         ExecutePrivate();
         aP2_GAMConnectionName=this.AV16GAMConnectionName;
         aP3_Errors=this.AV14Errors;
      }

      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       bool aP1_SetConnectionCli ,
                                                       out string aP2_GAMConnectionName )
      {
         execute(aP0_CacheRepository, aP1_SetConnectionCli, out aP2_GAMConnectionName, out aP3_Errors);
         return AV14Errors ;
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 bool aP1_SetConnectionCli ,
                                 out string aP2_GAMConnectionName ,
                                 out GXBaseCollection<SdtErrorSDT> aP3_Errors )
      {
         this.AV10CacheRepository = aP0_CacheRepository;
         this.AV21SetConnectionCli = aP1_SetConnectionCli;
         this.AV16GAMConnectionName = "" ;
         this.AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         SubmitImpl();
         aP2_GAMConnectionName=this.AV16GAMConnectionName;
         aP3_Errors=this.AV14Errors;
      }

      protected override void ExecutePrivate( )
      {
         /* GeneXus formulas. */
         new gamgetgamgeneralsetting(context ).execute( out  AV18GAMGeneralSettingSDT) ;
         // Start tracing depends on the repository's tracing setting, while end tracing below
         // depends on the general settings. So one may be written without the other.
         if ( ( AV10CacheRepository.gxTpr_Enabletracing > 0 ) && new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled())
         {
            AV20GAMDictionary = new SdtGAMDictionary(context);
            AV20GAMDictionary.set("Parm1", AV10CacheRepository.gxTpr_Guid)
            ;
            new GeneXus.Core.genexus.common.SdtLog(context).write("Start_Method", "$genexus.security.api."+AV22Pgmname, 5, AV20GAMDictionary.tojsonstring());
         }
         GXt_objcol_SdtConnection1 = AV12Connections;
         // The error collection is overwritten by this call and checked nowhere here. A failed
         // load leaves an empty list and ends in error 30.
         new gamgetcacheconnectiongam(context ).execute( AV18GAMGeneralSettingSDT, false, out  AV14Errors, out  GXt_objcol_SdtConnection1) ;
         AV12Connections = GXt_objcol_SdtConnection1;
         // The name is cleared again right before the search, so an empty name always means no
         // match was found.
         AV16GAMConnectionName = "";
         AV23GXV1 = 1;
         while ( AV23GXV1 <= AV12Connections.Count )
         {
            AV11Connection = ((SdtConnection)AV12Connections.Item(AV23GXV1));
            // The GUID comparison is exact and case-sensitive. The first match wins, so if
            // repository GUIDs repeat, the first connection in list order is used.
            if ( StringUtil.StrCmp(AV11Connection.gxTpr_Repository, AV10CacheRepository.gxTpr_Guid) == 0 )
            {
               AV16GAMConnectionName = AV11Connection.gxTpr_Name;
               AV19CacheConnectionCli.gxTpr_Key = AV11Connection.gxTpr_Key;
               AV19CacheConnectionCli.gxTpr_Name = AV11Connection.gxTpr_Name;
               AV19CacheConnectionCli.gxTpr_Repository = AV11Connection.gxTpr_Repository;
               AV19CacheConnectionCli.gxTpr_Username = AV11Connection.gxTpr_Username;
               AV19CacheConnectionCli.gxTpr_Userpassword = AV11Connection.gxTpr_Userpassword;
               AV19CacheConnectionCli.gxTpr_Type = AV11Connection.gxTpr_Type;
               AV19CacheConnectionCli.gxTpr_Language = AV11Connection.gxTpr_Language;
               if (true) break;
            }
            AV23GXV1 = (int)(AV23GXV1+1);
         }
         // A blank name, including a matching connection whose name is blank, counts as not found
         // and produces error 30.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV16GAMConnectionName)) )
         {
            AV13Error = new SdtErrorSDT(context);
            AV13Error.gxTpr_Code = 30;
            AV13Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV13Error.gxTpr_Code);
            AV14Errors.Add(AV13Error, 0);
         }
         else
         {
            // Setting the client connection replaces AV14Errors with what gamsetconnectioncli
            // returns.
            if ( AV21SetConnectionCli )
            {
               new gamsetconnectioncli(context ).execute( AV19CacheConnectionCli, out  AV14Errors) ;
            }
         }
         if ( ( AV18GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 ) && new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled())
         {
            AV20GAMDictionary = new SdtGAMDictionary(context);
            AV20GAMDictionary.set("Connections", AV12Connections)
            ;
            AV20GAMDictionary.set("GAMConnectionName", AV16GAMConnectionName)
            ;
            new GeneXus.Core.genexus.common.SdtLog(context).write("End_Method", "$genexus.security.api."+AV22Pgmname, 5, AV20GAMDictionary.tojsonstring());
         }
         cleanup();
      }

      public override void cleanup( )
      {
         CloseCursors();
         if ( IsMain )
         {
            context.CloseConnections() ;
         }
         ExitApp();
      }

      public override void initialize( )
      {
         AV16GAMConnectionName = "";
         AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV18GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context);
         AV20GAMDictionary = new SdtGAMDictionary(context);
         AV22Pgmname = "";
         AV12Connections = new GXBaseCollection<SdtConnection>( context, "Connection", "");
         GXt_objcol_SdtConnection1 = new GXBaseCollection<SdtConnection>( context, "Connection", "");
         AV11Connection = new SdtConnection(context);
         AV19CacheConnectionCli = new SdtCacheConnectionCli(context);
         AV13Error = new SdtErrorSDT(context);
         // The program name is part of the log category "$genexus.security.api.<name>" used by
         // both trace writes.
         AV22Pgmname = "GAMGetConnectionNameByRepositoryGUID";
         /* GeneXus formulas. */
         AV22Pgmname = "GAMGetConnectionNameByRepositoryGUID";
      }

      private int AV23GXV1 ;
      private string AV16GAMConnectionName ;
      private string AV22Pgmname ;
      private bool AV21SetConnectionCli ;
      private SdtCacheRepository AV10CacheRepository ;
      private GXBaseCollection<SdtErrorSDT> AV14Errors ;
      private GXBaseCollection<SdtConnection> AV12Connections ;
      private GXBaseCollection<SdtConnection> GXt_objcol_SdtConnection1 ;
      private SdtGAMGeneralSettingSDT AV18GAMGeneralSettingSDT ;
      private SdtGAMDictionary AV20GAMDictionary ;
      private SdtConnection AV11Connection ;
      private SdtCacheConnectionCli AV19CacheConnectionCli ;
      private SdtErrorSDT AV13Error ;
      private string aP2_GAMConnectionName ;
      private GXBaseCollection<SdtErrorSDT> aP3_Errors ;
   }

}
