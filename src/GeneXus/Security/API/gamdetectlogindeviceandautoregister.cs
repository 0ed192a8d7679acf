/*
 * Decides whether the user of a login session is an already registered device user and, if so,
 * reports that user's GUID. execute copies the inputs into fields and runs ExecutePrivate. That
 * method checks the database only when the session type is 3 and the session user is flagged as
 * auto-registered. It then runs cursor P00M32 through the GAM data store, defined by the __default
 * helper, looking for a User row with that GUID and UserIsDevice set. A match sets the exists flag
 * and writes the GUID into both the out parameter and the ref user object, and when the cache
 * repository enables tracing, inputs and results are written as status messages.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Reorg;
using GeneXus.XML;
using GeneXus.Art.Email;
namespace GeneXus.Security.API
{
   public class gamdetectlogindeviceandautoregister : GXProcedure
   {
      /// <summary>
      /// Sets the default theme only for a top-level instance; the nested constructor keeps the
      /// caller's context as it is.
      /// </summary>
      public gamdetectlogindeviceandautoregister( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamdetectlogindeviceandautoregister( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtSessionSDT aP1_Session ,
                           ref SdtUserSDT aP2_User ,
                           out string aP3_UserGUID ,
                           out bool aP4_UserExist )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9Session = aP1_Session;
         this.AV12User = aP2_User;
         // Out values are reset before every run, so a call that skips the lookup still returns an
         // empty GUID and false.
         this.AV13UserGUID = "" ;
         this.AV11UserExist = false ;
         initialize();
         ExecutePrivate();
         aP2_User=this.AV12User;
         aP3_UserGUID=this.AV13UserGUID;
         aP4_UserExist=this.AV11UserExist;
      }

      public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
                              SdtSessionSDT aP1_Session ,
                              ref SdtUserSDT aP2_User ,
                              out string aP3_UserGUID )
      {
         // Passes the aP4_UserExist field only to satisfy the out signature; the return value is
         // AV11UserExist, which holds the same result.
         execute(aP0_CacheRepository, aP1_Session, ref aP2_User, out aP3_UserGUID, out aP4_UserExist);
         return AV11UserExist ;
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 SdtSessionSDT aP1_Session ,
                                 ref SdtUserSDT aP2_User ,
                                 out string aP3_UserGUID ,
                                 out bool aP4_UserExist )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9Session = aP1_Session;
         this.AV12User = aP2_User;
         this.AV13UserGUID = "" ;
         this.AV11UserExist = false ;
         SubmitImpl();
         // Copying back guarantees the ref and out parameters are assigned when SubmitImpl
         // returns, as C# requires for out parameters.
         aP2_User=this.AV12User;
         aP3_UserGUID=this.AV13UserGUID;
         aP4_UserExist=this.AV11UserExist;
      }

      protected override void ExecutePrivate( )
      {
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++GAMDetectLoginDeviceAndAutoRegister ====== START ---" );
            context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Str( AV8CacheRepository.gxTpr_Id, 9, 0) );
            context.StatusMessage( "GAMTrace-Parm2:"+AV9Session.ToJSonString(false, true) );
         }
         AV11UserExist = false;
         // A session type other than 3, or a user not flagged as auto-registered, leaves the
         // result at false without any query.
         if ( AV9Session.gxTpr_Type == 3 )
         {
            if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-GAMDetectLoginDeviceAndAutoRegister &isFromDevice: True  -  IsAutoRegisteredUser: "+StringUtil.BoolToStr( AV9Session.gxTpr_User.gxTpr_Isautoregistereduser) );
            }
            if ( AV9Session.gxTpr_User.gxTpr_Isautoregistereduser )
            {
               /* Using cursor P00M32 */
               pr_default.execute(0, new Object[] {AV9Session.gxTpr_User.gxTpr_Guid});
               // At most one row is read: the first match proves the device user exists, and the
               // break leaves the loop before another fetch.
               while ( (pr_default.getStatus(0) != 101) )
               {
                  A1040UserIsDevice = P00M32_A1040UserIsDevice[0];
                  A286UserGUID = P00M32_A286UserGUID[0];
                  if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
                  {
                     context.StatusMessage( "GAMTrace-GAMDetectLoginDeviceAndAutoRegister AutoRegistered User GUID:"+StringUtil.Trim( AV9Session.gxTpr_User.gxTpr_Guid) );
                  }
                  AV11UserExist = true;
                  /* Exit For each command. Update data (if necessary), close cursors & exit. */
                  break;
               }
               // The cursor is closed on both paths, after a match and when no row was found.
               pr_default.close(0);
               if ( AV11UserExist )
               {
                  // The GUID comes from the session rather than the row, since the query already
                  // required them to be equal; a session GUID that matches a device row is copied
                  // unchanged.
                  AV13UserGUID = AV9Session.gxTpr_User.gxTpr_Guid;
                  AV12User.gxTpr_Guid = AV13UserGUID;
               }
            }
         }
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&User:"+AV12User.ToJSonString(false, true) );
            context.StatusMessage( "GAMTrace-&UserGUID:"+AV13UserGUID );
            context.StatusMessage( "GAMTrace-&UserExist:"+StringUtil.BoolToStr( AV11UserExist) );
            context.StatusMessage( "GAMTrace-==++-GAMDetectLoginDeviceAndAutoRegister ====== END !!!" );
         }
         /* Exiting from a server program */
         cleanup();
      }
      public override void cleanup( )
      {
         CloseCursors();
         // Connections are closed only by the instance that owns the context; ExitApp is then
         // called in both cases.
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      public override void initialize( )
      {
         AV13UserGUID = "";
         // Single-element buffers that the provider fills for each fetched row; their order is the
         // order getResults writes them, UserIsDevice first, then UserGUID.
         P00M32_A1040UserIsDevice = new bool[] {false} ;
         P00M32_A286UserGUID = new string[] {""} ;
         A286UserGUID = "";
         // Position 0 of the outer array is the buffer set for cursor 0, the only cursor the
         // helper defines.
         this.pr_default = new DataStoreProvider(context, new gamdetectlogindeviceandautoregister__default(),
            new Object[][] {
                new Object[] {
               P00M32_A1040UserIsDevice, P00M32_A286UserGUID
               }
            }
         );
      }

      protected IGxDataStore dsGAM ;
      protected IGxDataStore dsDefault ;
      private String AV13UserGUID ;
      private String A286UserGUID ;
      private bool AV11UserExist ;
      private bool A1040UserIsDevice ;
      private SdtCacheRepository AV8CacheRepository ;
      private SdtSessionSDT AV9Session ;
      private IDataStoreProvider pr_default ;
      private bool[] P00M32_A1040UserIsDevice ;
      private String[] P00M32_A286UserGUID ;
      private SdtUserSDT aP2_User ;
      private SdtUserSDT AV12User ;
      private String aP3_UserGUID ;
      private bool aP4_UserExist ;
   }

   public class gamdetectlogindeviceandautoregister__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
       };
    }

    /// <summary>
    /// Static, so the definitions are built once and shared by every helper instance.
    /// </summary>
    private static CursorDef[] def;

    private void cursorDefinitions( )
    {
       // Built lazily on the first getCursors call; later calls reuse def.
       if ( def == null )
       {
 	Object[] prmP00M32;
 	// The single parameter binds the session user's GUID as a 40-character value; the SQL also
 	// requires UserIsDevice = 1, so only device users match.
 	prmP00M32 = new Object[] {
 	new ParDef("AV9Session__User__Guid",GXType.Char,40,0){ChkEmpty=true}
 	};
          def= new CursorDef[] {
          new CursorDef("P00M32", "SELECT UserIsDevice, UserGUID FROM \"User\" WHERE (UserGUID = :AV9Session__User__Guid) AND (UserIsDevice = 1) ORDER BY UserGUID ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00M32,1, GxCacheFrequency.OFF ,false,true )
         };
       }
    }

    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             // Result columns are 1-based while buffer slots are 0-based: column 1 goes to buf[0],
             // and column 2, read as up to 40 characters, goes to buf[1].
             case 0 :
                ((bool[]) buf[0])[0] = rslt.getBool(1);
                ((string[]) buf[1])[0] = rslt.getString(2, 40) ;
                return;
       }
    }

    public override string getDataStoreName( )
    {
       // Makes these cursors run against the store named GAM.
       return "GAM";
    }

 }

}
