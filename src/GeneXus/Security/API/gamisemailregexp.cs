/*
 * Decides whether a text is an e-mail address by matching it against a regular expression. The
 * pattern comes from the GAM general settings. They are read first from the cache under
 * "com.genexus.gam.general" / "GeneralSettings", and otherwise the pattern is read from the SysPar
 * row whose id is 'emailregexp'. When neither source gives a pattern, a built-in one is used. S111
 * loads the settings into AV10GAMGeneralSettingSDT and ExecutePrivate then matches.
 * gamisemailregexp__default defines the single SQL cursor that the fallback query runs through
 * pr_default.
 */
using System;
using GeneXus.Builders;
using GeneXus.Configuration;
using GeneXus.Data;
using GeneXus.Data.Types;
using GeneXus.Db;
using GeneXus.Mail;
using GeneXus.Metadata;
using GeneXus.Security;
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Office;
using GeneXus.Reorg;
using GeneXus.Coffee;
using GeneXus.Data.ADO;
using GeneXus.Management;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.WebControls;
using GeneXus.Http.Client;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Encryption;
using GeneXus.Http.Server;
using GeneXus.Mime;
using GeneXus.Utils;
using System.Web.Security;
using System.Web.Services.Protocols;
using System.Web;
using System.Web.UI;
using System.Xml.Serialization;
namespace GeneXus.Security.API
{
   public class gamisemailregexp : GXProcedure
   {
      /// <summary>
      /// Besides creating its own context, looks up the "GAM" and "Gam" data stores by name.
      /// </summary>
      public gamisemailregexp( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsGAM = this.context.GetDataStore("GAM");
         dsDefault = this.context.GetDataStore("Gam");
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamisemailregexp( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
      }

      /// <summary>
      /// The result is false unless a match is found. initialize must run before ExecutePrivate,
      /// because it creates the settings object and the cursor provider that S111 uses.
      /// </summary>
      public void execute( string aP0_Text ,
                           out bool aP1_isEmail )
      {
         this.AV9Text = aP0_Text;
         this.AV8isEmail = false ;
         initialize();
         ExecutePrivate();
         aP1_isEmail=this.AV8isEmail;
      }

      public bool executeUdp( string aP0_Text )
      {
         execute(aP0_Text, out aP1_isEmail);
         return AV8isEmail ;
      }

      public void executeSubmit( string aP0_Text ,
                                 out bool aP1_isEmail )
      {
         this.AV9Text = aP0_Text;
         this.AV8isEmail = false ;
         SubmitImpl();
         aP1_isEmail=this.AV8isEmail;
      }

      protected override void ExecutePrivate( )
      {
         AV8isEmail = false;
         // Blank or whitespace-only text is never an e-mail: the settings are not loaded and the
         // result stays false.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9Text)) )
         {
            /* Execute user subroutine: 'LOADMAILREGULAREXPRESSION' */
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
            // A configured pattern takes priority over the built-in one.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV10GAMGeneralSettingSDT.gxTpr_Emailregularexpression)) )
            {
               if ( GxRegex.IsMatch(AV9Text,AV10GAMGeneralSettingSDT.gxTpr_Emailregularexpression) )
               {
                  AV8isEmail = true;
               }
               else
               {
                  AV8isEmail = false;
               }
            }
            else
            {
               if ( GxRegex.IsMatch(AV9Text,"^((\\w+([-+.']\\w+)*[-+.']?@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*)|(\\s*))$") )
               {
                  AV8isEmail = true;
               }
               else
               {
                  AV8isEmail = false;
               }
            }
         }
         cleanup();
      }

      protected void S111( )
      {
         /* 'LOADMAILREGULAREXPRESSION' Routine */
         returnInSub = false;
         // All the settings are cached as one JSON document under this fixed key.
         AV13GAMCacheKey = "GeneralSettings";
         // The repository passed is the empty one made in initialize, and the additional name is
         // empty.
         new gamgetcache(context ).execute( AV12CacheRepository, "com.genexus.gam.general", AV15GAMChacheAdditionalName, ref AV13GAMCacheKey, out AV11Cache, out  AV14GAMCacheValue) ;
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14GAMCacheValue)) )
         {
            // A cache hit fills the whole settings object, including the e-mail pattern, and the
            // database is not queried.
            AV10GAMGeneralSettingSDT.FromJSonString(AV14GAMCacheValue, null);
         }
         else
         {
            /* Using cursor P00EH2 */
            pr_default.execute(0);
            // At most one row is read: the query is limited to one row and the loop breaks after
            // the first. With no row the pattern stays empty and the built-in one applies.
            while ( (pr_default.getStatus(0) != 101) )
            {
               A36SysParId = P00EH2_A36SysParId[0];
               A37SysParVal = P00EH2_A37SysParVal[0];
               // Only the e-mail pattern field is set on this path. The value read from the
               // database is not written back to the cache.
               AV10GAMGeneralSettingSDT.gxTpr_Emailregularexpression = StringUtil.Trim( A37SysParVal);
               /* Exiting from a For First loop. */
               if (true) break;
            }
            pr_default.close(0);
         }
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
         AV10GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context);
         AV13GAMCacheKey = "";
         AV14GAMCacheValue = "";
         AV12CacheRepository = new SdtCacheRepository(context);
         AV15GAMChacheAdditionalName = "";
         AV11Cache = new GeneXus.Utils.CacheAPI();
         // One-element buffers that getResults fills for each fetched row.
         P00EH2_A36SysParId = new string[] {""} ;
         P00EH2_A37SysParVal = new string[] {""} ;
         A36SysParId = "";
         A37SysParVal = "";
         // Binds cursor 0 of the helper to these buffers, in the same order that getResults writes
         // them.
         pr_default = new DataStoreProvider(context, new gamisemailregexp__default(),
            new Object[][] {
                new Object[] {
               P00EH2_A36SysParId, P00EH2_A37SysParVal
               }
            }
         );
      }

      private string AV13GAMCacheKey ;
      private string A36SysParId ;
      private string A37SysParVal ;
      private bool AV8isEmail ;
      private bool returnInSub ;
      private string AV9Text ;
      private string AV14GAMCacheValue ;
      private string AV15GAMChacheAdditionalName ;
      private GeneXus.Utils.CacheAPI AV11Cache ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private SdtGAMGeneralSettingSDT AV10GAMGeneralSettingSDT ;
      private SdtCacheRepository AV12CacheRepository ;
      private IDataStoreProvider pr_default ;
      private string[] P00EH2_A36SysParId ;
      private string[] P00EH2_A37SysParVal ;
      private bool aP1_isEmail ;
   }

   public class gamisemailregexp__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// Built on first use and then shared by every instance, since def is static.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00EH2;
            prmP00EH2 = new Object[] {
            };
            // LOWER makes the id match case-insensitive, and rownum <= 1 keeps only the first row
            // in SysParId order. The cursor takes no parameters.
            def= new CursorDef[] {
                new CursorDef("P00EH2", "SELECT * FROM (SELECT SysParId, SysParVal FROM SysPar WHERE LOWER(SysParId) = N'emailregexp' ORDER BY SysParId) WHERE rownum <= 1 ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00EH2,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // SysParId is read up to 30 characters and SysParVal up to 254.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 30);
                  ((string[]) buf[1])[0] = rslt.getString(2, 254);
                  break;
         }
      }

      public override string getDataStoreName( )
      {
         // Runs the cursor against the "GAM" data store.
         return "GAM";
      }

   }

}
