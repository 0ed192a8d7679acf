/*
 * Reads and then rewrites one gam.[Session] row. On its first call, getCursors builds the static
 * statement definitions and returns them as two cursors: index 0 runs the locked SELECT and index
 * 1 runs the UPDATE. getResults copies each row from cursor 0 into caller-supplied single-element
 * arrays. setParameters binds values for either cursor through the base class. Both statements
 * filter on the same RepId and SesToken pair, so cursor 1 rewrites the row that cursor 0 returned,
 * and every column except those two keys is overwritten.
 */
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
         // This call must come first, because def is null until it runs; indexing def[0] before it
         // would throw on the first use in the process.
         cursorDefinitions();
         // The array position is the cursor number that getResults and setParameters receive: 0
         // for the read and 1 for the update.
         Cursor[] cursors = new Cursor[2];
         // Iterates the rows of the locked SELECT; each row is handed to getResults case 0.
         cursors[0] = new ForEachCursor(def[0])
         ;
         // The UPDATE cursor returns no rows, which is why getResults has no case for index 1.
         cursors[1] = new UpdateCursor(def[1])
         ;
         // A fresh Cursor array is built on each call, but the CursorDef objects inside it are the
         // shared static ones.
         return cursors ;
      }

      /// <summary>
      /// The definitions are static and built once on first use, so every instance shares the same
      /// SQL and parameter lists.
      /// </summary>
      private static CursorDef[] def;
      /// <summary>
      /// Fills def only when it is still null; every later call returns at once and reuses the same
      /// definitions.
      /// </summary>
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00VN2;
            // Binds the two WHERE values in placeholder order: the repository id as a 9-digit
            // Int32 and the token as a 120-character NChar. The token width matches the
            // getString(1, 120) read in getResults.
            prmP00VN2 = new Object[] {
            new ParDef("@AV8CacheRepository__Id",GXType.Int32,9,0) ,
            new ParDef("@AV17Session__Token",GXType.NChar,120,0)
            };
            Object[] prmP00VN3;
            // Holds 25 parameters: 23 SET columns, then RepId and SesToken. The columns without
            // Nullable=true are SesSts, SesURL, SesIPAdd, SesTimeOut, SesExtToken, SesLastAcc,
            // SesLastURL and the two keys. These are exactly the columns that getResults reads
            // with no wasNull flag.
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
         // Any cursor other than 0 falls through and leaves buf untouched. Fixed-width NChar
         // columns are read with getString and their declared length (120 for SesToken, 1 for
         // SesSts), while variable-width columns use getVarchar or getLongVarchar.
         switch ( cursor )
         {
               // Slot trace: column 3 (SesJson) goes to buf[2] with its null flag in buf[3], so
               // column 4 (SesSts) lands in buf[4]. The 25 columns plus 16 null flags fill buf[0]
               // through buf[40], so the caller must supply at least 41 arrays of the matching
               // types.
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
      /// <summary>
      /// Returns the same store name as the other helpers, so both cursors run against the GAM data
      /// store.
      /// </summary>
      public override String getDataStoreName( )
      {
         return "GAM";
      }

      /// <summary>
      /// This explicit interface implementation leaves all binding to the base class. The parms
      /// array therefore has to line up with the chosen cursor's ParDef list: 2 values for cursor 0
      /// and 25 for cursor 1.
      /// </summary>
      void GeneXus.Data.NTier.IDataStoreHelper.setParameters( int cursor ,
                                                              IFieldSetter stmt ,
                                                              Object[] parms )
      {
         base.setParameters(cursor, stmt, parms);
      }

   }

}
