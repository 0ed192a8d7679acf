/*
 * Resolves two things from a cached repository. When the repository's authentication master ID is
 * positive, a one-row query reads that repository's GUID from the GAM store. It then scans the
 * cached authentication entries for the requested or default type name. DataStoreProvider ties
 * this procedure to the __default helper, which defines the query and copies its column into the
 * string array set up in initialize.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// Finds the authentication type of the name among the repository's (the repository's default
   /// one when the name is empty), and the GUID of the repository's authentication master
   /// repository when it has one.
   /// </summary>
   public class gamvalidrepositoryauthenticationtype : GXProcedure
   {
      public gamvalidrepositoryauthenticationtype( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamvalidrepositoryauthenticationtype( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// Outputs start as an empty GUID, a new empty Authentication and isValid false, and that is
      /// what returns when nothing is found. The ref type name comes back replaced when the caller
      /// passed a blank one.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           bool aP1_Flag ,
                           out string aP2_MasterAuthRepositoryGUID ,
                           ref string aP3_AuthTypeName ,
                           out SdtCacheRepository_Authentication aP4_Authentication ,
                           out bool aP5_isValid )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV11Flag = aP1_Flag;
         this.AV12MasterAuthRepositoryGUID = "";
         this.AV13AuthTypeName = aP3_AuthTypeName;
         this.AV14Authentication = new SdtCacheRepository_Authentication(context);
         this.AV15isValid = false;
         initialize();
         ExecutePrivate();
         aP2_MasterAuthRepositoryGUID=this.AV12MasterAuthRepositoryGUID;
         aP3_AuthTypeName=this.AV13AuthTypeName;
         aP4_Authentication=this.AV14Authentication;
         aP5_isValid=this.AV15isValid;
      }

      protected override void ExecutePrivate( )
      {
         // A master ID of zero or less skips the query, so the GUID output stays "".
         if ( AV8CacheRepository.gxTpr_Authenticationmasterrepositoryid > 0 )
         {
            /* Using cursor P00VR2 */
            pr_default.execute(0, new Object[] {AV8CacheRepository.gxTpr_Authenticationmasterrepositoryid});
            // A status of 101 is treated as no row found, which leaves the GUID empty.
            if ( (pr_default.getStatus(0) != 101) )
            {
               AV12MasterAuthRepositoryGUID = StringUtil.Trim( P00VR2_A285RepGUID[0]);
            }
            pr_default.close(0);
         }
         // The default name is written back into the ref parameter, so the caller sees which name
         // was actually used.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV13AuthTypeName)) )
         {
            AV13AuthTypeName = AV8CacheRepository.gxTpr_Defaultauthenticationtypename;
         }
         foreach ( SdtCacheRepository_Authentication AV16Item in AV8CacheRepository.gxTpr_Authentications )
         {
            // Both names are trimmed and lowercased, so "Local " matches "local". The break keeps
            // the first matching entry and ignores any later entry with the same name.
            if ( StringUtil.StrCmp(StringUtil.Lower( StringUtil.Trim( AV16Item.gxTpr_Name)), StringUtil.Lower( StringUtil.Trim( AV13AuthTypeName))) == 0 )
            {
               AV14Authentication = AV16Item;
               AV15isValid = true;
               break;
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

      public override void initialize( )
      {
         // One-slot buffer that getResults fills from column 1. ExecutePrivate reads slot 0 after
         // the cursor runs.
         P00VR2_A285RepGUID = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new gamvalidrepositoryauthenticationtype__default(),
            new Object[][] {
                new Object[] {
               P00VR2_A285RepGUID
               }
            }
         );
      }

      private SdtCacheRepository AV8CacheRepository ;
      private bool AV11Flag ;
      private string AV12MasterAuthRepositoryGUID ;
      private string AV13AuthTypeName ;
      private SdtCacheRepository_Authentication AV14Authentication ;
      private bool AV15isValid ;
      private IDataStoreProvider pr_default ;
      private string[] P00VR2_A285RepGUID ;
   }

   /// <summary>
   /// Supplies the cursor, its SQL and its parameter, plus the mapping of result columns into the
   /// buffers for the procedure above.
   /// </summary>
   public class gamvalidrepositoryauthenticationtype__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
       };
      }

      /// <summary>
      /// Static and built on first use, so every instance shares one set of cursor definitions.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            // The master repository ID is bound as a 9-digit Int32 parameter, and the query
            // matches it against RepId.
            def= new CursorDef[] {
                new CursorDef("P00VR2", "SELECT [RepGUID] FROM gam.[Repository] WHERE [RepId] = @AV8CacheRepository__Authenticationmasterrepositoryid ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {new ParDef("@AV8CacheRepository__Authenticationmasterrepositoryid",GXType.Int32,9,0)}, 1,GxCacheFrequency.OFF,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  return;
         }
      }

      public override string getDataStoreName( )
      {
         // Routes the cursor to the "GAM" data store.
         return "GAM";
      }

   }

}
