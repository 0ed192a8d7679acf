/*
 * Keeps short-lived client state in the LoginTmp table of the "GAM" data store and chooses the
 * work by the mode string. ExecutePrivate derives the row key from the state value, then runs
 * cursors by index through pr_default: 0 inserts, 1 reads the stored JSON and 2 deletes. The
 * gamstateclientapi__default helper defines those statements in the same order, and getResults
 * copies the read column into the buffer array that initialize registers for cursor 1. Failures
 * are logged through gamgenerategenerallog and added to the Errors output by S111; a mode other
 * than "set" or "gup" touches nothing.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The state a client keeps in LoginTmp while the browser goes through an identity provider
   /// (the client counterpart of gamstateidpapi), keyed by the SHA-256 of "CLI-"+Gamtokenstate cut
   /// to 60 characters. Mode "set" stores the state (error 532 when it already exists); mode "gup"
   /// gets it back into the parameter and removes it, so it is used once (error 530 when it is
   /// not found). A blank state does nothing.
   /// </summary>
   public class gamstateclientapi : GXProcedure
   {
      public gamstateclientapi( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamstateclientapi( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_WSMode ,
                           ref SdtCacheRepository aP1_CacheRepository ,
                           ref SdtAPIStateClientParSDT aP2_APIStateClientPar ,
                           out GXBaseCollection<SdtErrorSDT> aP3_Errors )
      {
         this.AV8WSMode = aP0_WSMode;
         this.AV9CacheRepository = aP1_CacheRepository;
         this.AV10APIStateClientPar = aP2_APIStateClientPar;
         this.AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         ExecutePrivate();
         aP1_CacheRepository=this.AV9CacheRepository;
         aP2_APIStateClientPar=this.AV10APIStateClientPar;
         aP3_Errors=this.AV11Errors;
      }

      protected override void ExecutePrivate( )
      {
         // RTrim runs first, so a state made only of blanks counts as empty and skips all work.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV10APIStateClientPar.gxTpr_Gamtokenstate)) )
         {
            // Substring is 1-based here: it takes characters 1 to 60 of the hash of "CLI-" plus
            // the state, sized to the NChar(60) key column. The same state always gives the same
            // key in both modes.
            AV12LoginTmpTokenState = StringUtil.Substring( new SdtCryptographicHash(context).create("SHA256").computehash("CLI-" + AV10APIStateClientPar.gxTpr_Gamtokenstate), 1, 60);
            if ( StringUtil.StrCmp(AV8WSMode, "set") == 0 )
            {
               /* Using cursor P00SC2 */
               pr_default.execute(0, new Object[] {AV12LoginTmpTokenState, DateTimeUtil.Now( context), AV10APIStateClientPar.ToJSonString(false, true)});
               // Status 1 after the INSERT is the duplicate-key case, as the log text says.
               if ( pr_default.getStatus(0) == 1 )
               {
                  new gamgenerategenerallog(context ).execute(  AV16Pgmname, "Trying-to-Create-the-State-and-It-is-Duplicated "+AV12LoginTmpTokenState) ;
                  /* Execute user subroutine: S111 */
                  S111 (532);
               }
               pr_default.close(0);
               // The commit runs on the duplicate path as well as after a successful insert.
               context.CommitDataStores("gamstateclientapi",pr_default);
            }
            else if ( StringUtil.StrCmp(AV8WSMode, "gup") == 0 )
            {
               /* Using cursor P00SC3 */
               pr_default.execute(1, new Object[] {AV12LoginTmpTokenState});
               // Status 101 means the SELECT found no row.
               if ( pr_default.getStatus(1) != 101 )
               {
                  // The stored JSON overwrites the caller's parameter object, which execute hands
                  // back through the ref argument.
                  AV10APIStateClientPar.FromJSonString(P00SC3_A1121LoginTmpData[0], null);
                  // The read cursor is closed before the DELETE on the same key runs.
                  pr_default.close(1);
                  /* Using cursor P00SC4 */
                  pr_default.execute(2, new Object[] {AV12LoginTmpTokenState});
                  pr_default.close(2);
                  // Committing the DELETE removes the row, so a second "gup" with the same state
                  // gets error 530.
                  context.CommitDataStores("gamstateclientapi",pr_default);
               }
               else
               {
                  pr_default.close(1);
                  new gamgenerategenerallog(context ).execute(  AV16Pgmname, "Trying-to-Search-the-State-and-It-was-not-found:"+AV12LoginTmpTokenState) ;
                  S111 (530);
               }
            }
         }
         cleanup();
      }

      /// <summary>
      /// Appends one error with the given code and the message looked up for that code in the GAM
      /// error messages domain.
      /// </summary>
      protected void S111( long aP0_Code )
      {
         /* 'ADDERROR' Routine */
         AV13Error = new SdtErrorSDT(context);
         AV13Error.gxTpr_Code = aP0_Code;
         AV13Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV13Error.gxTpr_Code);
         AV11Errors.Add(AV13Error, 0);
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
         AV12LoginTmpTokenState = "";
         AV16Pgmname = "GAMStateClientAPI";
         P00SC3_A1121LoginTmpData = new string[] {""};
         // Each inner array is the result buffer for the cursor at that index; only cursor 1 has
         // one, and it holds the LoginTmpData string.
         pr_default = new DataStoreProvider(context, new gamstateclientapi__default(),
            new Object[][] {
                new Object[] {
               }
               , new Object[] {
               P00SC3_A1121LoginTmpData
               }
               , new Object[] {
               }
            }
         );
      }

      private string AV8WSMode ;
      private string AV12LoginTmpTokenState ;
      private string AV16Pgmname ;
      private SdtCacheRepository AV9CacheRepository ;
      private SdtAPIStateClientParSDT AV10APIStateClientPar ;
      private GXBaseCollection<SdtErrorSDT> AV11Errors ;
      private SdtErrorSDT AV13Error ;
      private IDataStoreProvider pr_default ;
      private string[] P00SC3_A1121LoginTmpData ;
   }

   public class gamstateclientapi__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new UpdateCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new UpdateCursor(def[2])
       };
      }

      /// <summary>
      /// The field is static, so the definitions are built on the first getCursors call and shared
      /// by all instances.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00SC2 = new Object[] {
            new ParDef("LoginTmpTokenState",GXType.NChar,60,0) ,
            new ParDef("LoginTmpDateTime",GXType.DateTime,8,5) ,
            new ParDef("LoginTmpData",GXType.NVarChar,4000,0)
            } ;
            Object[] prmP00SC3 = new Object[] {
            new ParDef("LoginTmpTokenState",GXType.NChar,60,0)
            } ;
            Object[] prmP00SC4 = new Object[] {
            new ParDef("LoginTmpTokenState",GXType.NChar,60,0)
            } ;
            // The order here sets the cursor indexes used in ExecutePrivate, and each parameter
            // list follows the order of the ? placeholders.
            def = new CursorDef[] {
                new CursorDef("P00SC2", "INSERT INTO LoginTmp(LoginTmpTokenState, LoginTmpDateTime, LoginTmpData) VALUES(?, ?, ?)", GxErrorMask.GX_NOMASK,prmP00SC2)
               ,new CursorDef("P00SC3", "SELECT LoginTmpData FROM LoginTmp WHERE LoginTmpTokenState = ?",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00SC3,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P00SC4", "DELETE FROM LoginTmp WHERE LoginTmpTokenState = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00SC4)
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Cursor 1 is the only one that returns a column; LoginTmpData is read as a long
               // varchar into the first slot.
               case 1 :
                  ((string[]) buf[0])[0] = rslt.getLongVarchar(1);
                  return;
         }
      }

      public override string getDataStoreName( )
      {
         return "GAM";
      }
   }

}
