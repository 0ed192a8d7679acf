/*
 * Checks a user name and password against the GAM store. One cursor selects the hash algorithm and
 * the stored hash of every User row with that name that has at least one UserRepository row. For
 * each candidate, the given password is hashed and compared with the stored value. The first match
 * ends the loop and sets isOK. If nothing matches, one error is added, and its code depends on
 * whether any row was found. Results leave through the out parameters, and execute creates a new
 * errors collection on each call.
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
   /// Checks the credentials of a repository's administrator: a user of a repository (a User row
   /// joined to UserRepository) with that user name whose stored password (UserPwd) is the hash
   /// (gamhash, algorithm UserPwdEncryption) of the given password. On success the GAM store is
   /// open for the caller's reads; else isOK is false and the errors say why (7 user not found,
   /// 33 wrong password). The third argument is accepted and not used.
   /// </summary>
   public class gamconnectasadministrator : GXProcedure
   {
      public gamconnectasadministrator( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamconnectasadministrator( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_UserName ,
                           string aP1_UserPassword ,
                           bool aP2_Flag ,
                           out bool aP3_isOK ,
                           out GXBaseCollection<SdtErrorSDT> aP4_Errors )
      {
         this.AV8UserName = aP0_UserName;
         this.AV9UserPassword = aP1_UserPassword;
         // isOK starts false so the read loop runs, and it stays false when no row matches.
         this.AV10isOK = false ;
         this.AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         ExecutePrivate();
         aP3_isOK=this.AV10isOK;
         aP4_Errors=this.AV11Errors;
      }

      protected override void ExecutePrivate( )
      {
         AV12UserFound = false;
         /* Using cursor P00AD2 */
         pr_default.execute(0, new Object[] {StringUtil.Trim( AV8UserName)});
         // Reading stops at the first matching row, so when several rows share the name, the rows
         // after it are not hashed.
         while ( (pr_default.getStatus(0) != 101) && ! AV10isOK )
         {
            AV12UserFound = true;
            // The algorithm comes from each row, so users may be hashed differently; getResults
            // reads it as a 3-character string.
            AV13Hash = new gamhash(context ).executeUdp(  StringUtil.Trim( P00AD2_A1UserPwdEncryption[0]),  AV9UserPassword);
            // An empty hash never matches, even an empty stored password, and the stored value is
            // trimmed before the exact comparison.
            AV10isOK = ( ( StringUtil.Len( AV13Hash) > 0 ) && ( StringUtil.StrCmp(AV13Hash, StringUtil.Trim( P00AD2_A2UserPwd[0])) == 0 ) );
            pr_default.readNext(0);
         }
         pr_default.close(0);
         if ( ! AV10isOK )
         {
            AV14Error = new SdtErrorSDT(context);
            // Example: no rows read gives code 7; rows read but none matching gives code 33.
            AV14Error.gxTpr_Code = ( AV12UserFound ? 33 : 7 );
            // The message template for the code is filled with the trimmed user name as its first
            // argument, and the other eight arguments are empty.
            AV14Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code), StringUtil.Trim( AV8UserName), "", "", "", "", "", "", "", "");
            AV11Errors.Add(AV14Error, 0);
         }
         cleanup();
      }

      public override void cleanup( )
      {
         // IsMain is true only for the parameterless constructor, which owns its context, so only
         // then are connections closed here.
         CloseCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      public override void initialize( )
      {
         AV13Hash = "";
         AV14Error = new SdtErrorSDT(context);
         P00AD2_A1UserPwdEncryption = new string[] {""} ;
         P00AD2_A2UserPwd = new string[] {""} ;
         // The buffer array lists what getResults fills, in column order: the algorithm first, the
         // stored hash second.
         pr_default = new DataStoreProvider(context, new gamconnectasadministrator__default(),
            new Object[][] {
                new Object[] {
               P00AD2_A1UserPwdEncryption, P00AD2_A2UserPwd
               }
            }
         );
      }

      private string AV8UserName ;
      private string AV9UserPassword ;
      private bool AV10isOK ;
      private bool AV12UserFound ;
      private string AV13Hash ;
      private SdtErrorSDT AV14Error ;
      private GXBaseCollection<SdtErrorSDT> AV11Errors ;
      private IDataStoreProvider pr_default ;
      private string[] P00AD2_A1UserPwdEncryption ;
      private string[] P00AD2_A2UserPwd ;
   }

   public class gamconnectasadministrator__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         // Index 0 of this array is the cursor number that execute, readNext and close refer to.
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         // The definitions are built once and kept in a static field that all instances share.
         if ( def == null )
         {
            Object[] prmP00AD2;
            prmP00AD2 = new Object[] {
            new ParDef("?UserName",GXType.NChar,100,0)
            };
            def= new CursorDef[] {
                new CursorDef("P00AD2", "SELECT T1.\"UserPwdEncryption\", T1.\"UserPwd\" FROM \"User\" T1 WHERE T1.\"UserName\" = ? AND EXISTS (SELECT 1 FROM \"UserRepository\" T2 WHERE T2.\"UserGUID\" = T1.\"UserGUID\")",false, GxErrorMask.GX_NOMASK, false, this,prmP00AD2,100, GxCacheFrequency.OFF ,false,false )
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
                  ((string[]) buf[0])[0] = rslt.getString(1, 3);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  return;
         }
      }

      public override string getDataStoreName( )
      {
         // The cursor runs against the data store named GAM.
         return "GAM";
      }

   }

}
