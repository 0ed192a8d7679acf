/*
 * Looks up one row of the "User" table by GUID, copies its trimmed fields into the caller's user
 * SDT, then applies only the checks switched on in the Valid SDT. execute stores the inputs,
 * initialize builds the one-element buffer arrays and the data store provider, and ExecutePrivate
 * runs cursor 0, reads element 0 of each buffer and closes the cursor before cleanup. The helper
 * gamgetuserdata__default defines that cursor once for all instances and copies each result column
 * into the buffer at the same position as in the SELECT list.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API {
   /// <summary>
   /// Reads the user of the GUID into the user SDT and checks it as asked: error 7 when it is not
   /// found or (Isdeleted) deleted or (Isactive) not active, 10 when (Isblocked) blocked, 132 when
   /// (Issamenamespace) of another namespace than the repository's.
   /// </summary>
   public class gamgetuserdata : GXProcedure
   {
      /// <summary>
      /// Creates and owns its context and loads its data stores; IsMain true makes cleanup close
      /// the connections too.
      /// </summary>
      public gamgetuserdata( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Shares the caller's context; with IsMain false its connections stay open.
      /// </summary>
      public gamgetuserdata( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// The user SDT is passed by ref and filled in place, so any field the row does not supply
      /// keeps the caller's value; the errors collection is new on every call and stays empty when
      /// no check fails.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_UserGUID ,
                           SdtGAMGetUserDataValid_SDT aP2_Valid ,
                           ref SdtUserSDT aP3_User ,
                           out GXBaseCollection<SdtErrorSDT> aP4_Errors )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV11UserGUID = aP1_UserGUID;
         this.AV12Valid = aP2_Valid;
         this.AV13User = aP3_User;
         this.AV9Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "GeneXus.Security.API");
         // initialize must run before ExecutePrivate: it creates pr_default and the arrays the
         // cursor writes into.
         initialize();
         ExecutePrivate();
         aP3_User=this.AV13User;
         aP4_Errors=this.AV9Errors;
      }

      protected override void ExecutePrivate( )
      {
         // Status 101 after execute marks that no row matched the GUID; the user SDT is then left
         // as passed in and only error 7 is added.
         pr_default.execute(0, new Object[] {AV11UserGUID});
         if ( pr_default.getStatus(0) == 101 )
         {
            AV10Error = new SdtErrorSDT(context);
            AV10Error.gxTpr_Code = 7;
            AV10Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
            AV9Errors.Add(AV10Error, 0);
         }
         else
         {
            // Only the first matching row is used, through element 0 of each buffer. The GUID
            // comes from the argument, trimmed, and both Name and Login take the trimmed UserName.
            AV13User.gxTpr_Guid = StringUtil.Trim( AV11UserGUID);
            AV13User.gxTpr_Name = StringUtil.Trim( P00U2_UserName[0]);
            AV13User.gxTpr_Login = StringUtil.Trim( P00U2_UserName[0]);
            AV13User.gxTpr_Email = StringUtil.Trim( P00U2_UserEMail[0]);
            AV13User.gxTpr_Firstname = StringUtil.Trim( P00U2_UserFirstName[0]);
            AV13User.gxTpr_Lastname = StringUtil.Trim( P00U2_UserLastName[0]);
            AV13User.gxTpr_Authenticationtypename = StringUtil.Trim( P00U2_UserAutTypeName[0]);
            AV13User.gxTpr_Namespace = StringUtil.Trim( P00U2_UserNameSpace[0]);
            AV13User.gxTpr_Passwordneverexpires = P00U2_UserPwdNevExp[0];
            AV13User.gxTpr_Mustchangepassword = P00U2_UserChgPwdNexLog[0];
            AV13User.gxTpr_Datelastchangepassword = P00U2_UserDateLastChgPwd[0];
            AV13User.gxTpr_Enabletwofactorauthentication = P00U2_UserEnableTwoFactorAuth[0];
            // The checks form one else-if chain, so at most one error is added and the order
            // decides which: a row that is both deleted and blocked, with Isdeleted and Isblocked
            // requested, yields only code 7. A flag left false in Valid skips its check even when
            // the row would fail it.
            if ( ( AV12Valid.gxTpr_Isdeleted && P00U2_UserIsDlt[0] ) || ( AV12Valid.gxTpr_Isactive && ! P00U2_UserIsAct[0] ) )
            {
               AV10Error = new SdtErrorSDT(context);
               AV10Error.gxTpr_Code = 7;
               AV10Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
               AV9Errors.Add(AV10Error, 0);
            }
            else if ( AV12Valid.gxTpr_Isblocked && P00U2_UserIsBlk[0] )
            {
               AV10Error = new SdtErrorSDT(context);
               AV10Error.gxTpr_Code = 10;
               AV10Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
               AV9Errors.Add(AV10Error, 0);
            }
            else if ( AV12Valid.gxTpr_Issamenamespace && ( StringUtil.StrCmp(StringUtil.Trim( P00U2_UserNameSpace[0]), StringUtil.Trim( AV8CacheRepository.gxTpr_Namespace)) != 0 ) )
            {
               AV10Error = new SdtErrorSDT(context);
               AV10Error.gxTpr_Code = 132;
               AV10Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
               AV9Errors.Add(AV10Error, 0);
            }
         }
         // The cursor is closed on both paths before cleanup ends the procedure.
         pr_default.close(0);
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
         AV10Error = new SdtErrorSDT(context);
         P00U2_UserName = new string[] {""};
         P00U2_UserEMail = new string[] {""};
         P00U2_UserAutTypeName = new string[] {""};
         P00U2_UserNameSpace = new string[] {""};
         P00U2_UserIsAct = new bool[] {false};
         P00U2_UserIsBlk = new bool[] {false};
         P00U2_UserIsDlt = new bool[] {false};
         P00U2_UserPwdNevExp = new bool[] {false};
         P00U2_UserChgPwdNexLog = new bool[] {false};
         P00U2_UserDateLastChgPwd = new DateTime[] {DateTime.MinValue};
         P00U2_UserEnableTwoFactorAuth = new bool[] {false};
         P00U2_UserFirstName = new string[] {""};
         P00U2_UserLastName = new string[] {""};
         // The buffer order here is the contract with getResults: position n receives column n+1
         // of the SELECT, from UserName at 0 to UserLastName at 12, so a change in one needs the
         // same change in the others.
         pr_default = new DataStoreProvider(context, new gamgetuserdata__default(), new Object[][] {
            new Object[] {P00U2_UserName, P00U2_UserEMail, P00U2_UserAutTypeName, P00U2_UserNameSpace, P00U2_UserIsAct, P00U2_UserIsBlk, P00U2_UserIsDlt, P00U2_UserPwdNevExp, P00U2_UserChgPwdNexLog, P00U2_UserDateLastChgPwd, P00U2_UserEnableTwoFactorAuth, P00U2_UserFirstName, P00U2_UserLastName}
         }
         );
      }

      private SdtCacheRepository AV8CacheRepository ;
      private string AV11UserGUID ;
      private SdtGAMGetUserDataValid_SDT AV12Valid ;
      private SdtUserSDT AV13User ;
      private GXBaseCollection<SdtErrorSDT> AV9Errors ;
      private SdtErrorSDT AV10Error ;
      private string[] P00U2_UserName ;
      private string[] P00U2_UserEMail ;
      private string[] P00U2_UserAutTypeName ;
      private string[] P00U2_UserNameSpace ;
      private bool[] P00U2_UserIsAct ;
      private bool[] P00U2_UserIsBlk ;
      private bool[] P00U2_UserIsDlt ;
      private bool[] P00U2_UserPwdNevExp ;
      private bool[] P00U2_UserChgPwdNexLog ;
      private DateTime[] P00U2_UserDateLastChgPwd ;
      private bool[] P00U2_UserEnableTwoFactorAuth ;
      private string[] P00U2_UserFirstName ;
      private string[] P00U2_UserLastName ;
      private IDataStoreProvider pr_default ;
   }

   /// <summary>
   /// Describes the one query of gamgetuserdata on the "GAM" data store and moves its row values
   /// into the caller's buffers.
   /// </summary>
   public class gamgetuserdata__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
       };
      }

      /// <summary>
      /// Static, so the definitions are built on the first getCursors call and shared by every
      /// instance afterwards.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            // The only parameter, UserGUID, is bound as NChar with length 40.
            Object[] prmP00U2 = new Object[] {
            new ParDef("UserGUID",GXType.NChar,40,0)
            } ;
            def = new CursorDef[] {
                new CursorDef("P00U2", "SELECT UserName, UserEMail, UserAutTypeName, UserNameSpace, UserIsAct, UserIsBlk, UserIsDlt, UserPwdNevExp, UserChgPwdNexLog, UserDateLastChgPwd, UserEnableTwoFactorAuth, UserFirstName, UserLastName FROM \"User\" WHERE UserGUID = ?",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00U2,100, GxCacheFrequency.OFF ,false,false )
            };
         }
      }

      /// <summary>
      /// Result columns are numbered from 1, so column n+1 goes to element 0 of buf[n]; any other
      /// cursor number copies nothing.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  ((string[]) buf[3])[0] = rslt.getVarchar(4);
                  ((bool[]) buf[4])[0] = rslt.getBool(5);
                  ((bool[]) buf[5])[0] = rslt.getBool(6);
                  ((bool[]) buf[6])[0] = rslt.getBool(7);
                  ((bool[]) buf[7])[0] = rslt.getBool(8);
                  ((bool[]) buf[8])[0] = rslt.getBool(9);
                  ((DateTime[]) buf[9])[0] = rslt.getGXDateTime(10);
                  ((bool[]) buf[10])[0] = rslt.getBool(11);
                  ((string[]) buf[11])[0] = rslt.getVarchar(12);
                  ((string[]) buf[12])[0] = rslt.getVarchar(13);
                  return;
         }
      }

      public override string getDataStoreName( )
      {
         return "GAM";
      }
   }

}
