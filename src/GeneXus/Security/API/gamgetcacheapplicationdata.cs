/*
 * Resolves one application of a repository to an SdtApplicationSDT, trying the cache first and the
 * database only after that. ExecutePrivate turns the given id, GUID or client id into a cursor
 * number from 0 to 2 and a lookup value. It builds a cache key from the repository id, that number
 * and the value, and returns the cached JSON when there is one. On a miss it runs the cursor of
 * that number from the __default helper, fills the application from the row and stores it under
 * the same key. Both paths read row buffers set up in initialize, so execute must call initialize
 * before ExecutePrivate.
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
   /// An application of the repository, found by its id, else by its GUID, else by its client id,
   /// else the web application of the request (gamgetwebapplicationguid).
   /// It is read from the cache area com.genexus.gam.applications, or from the Application row
   /// (id, GUID, name, client id and the JSON of its other settings), which is then cached. When
   /// none is found the application passed is left as it is.
   /// </summary>
   public class gamgetcacheapplicationdata : GXProcedure
   {
      /// <summary>
      /// Standalone use: this instance creates and owns its own context, so cleanup closes that
      /// context's connections.
      /// </summary>
      public gamgetcacheapplicationdata( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Called from another procedure: this instance shares the caller's context, and cleanup
      /// leaves its connections open.
      /// </summary>
      public gamgetcacheapplicationdata( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           long aP1_AppId ,
                           string aP2_AppGUID ,
                           string aP3_AppClientId ,
                           ref SdtApplicationSDT aP4_Application )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9AppId = aP1_AppId;
         this.AV10AppGUID = aP2_AppGUID;
         this.AV11AppClientId = aP3_AppClientId;
         // The incoming object is kept as the result, so it comes back as passed when neither the
         // cache nor the database has a match.
         this.AV12Application = aP4_Application;
         initialize();
         ExecutePrivate();
         aP4_Application=this.AV12Application;
      }

      protected override void ExecutePrivate( )
      {
         // The lookup picks one way: the id when it is set, else the GUID, else the client id, else
         // the GUID of the web application.
         if ( 0 != AV9AppId )
         {
            // Cursor 0 queries by AppId. The value is the id as text: for 42, Str pads it to 12
            // places and Trim strips the padding, giving "42".
            AV13Cursor = 0;
            AV14Value = StringUtil.Trim( StringUtil.Str( AV9AppId, 12, 0));
         }
         else if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV10AppGUID)) )
         {
            AV13Cursor = 1;
            AV14Value = StringUtil.Trim( AV10AppGUID);
         }
         else if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV11AppClientId)) )
         {
            AV13Cursor = 2;
            AV14Value = StringUtil.Trim( AV11AppClientId);
         }
         else
         {
            // None is given: the web application of the request.
            new gamgetwebapplicationguid(context ).execute( AV8CacheRepository, out  AV10AppGUID) ;
            // There is no web application GUID either, so the method returns before touching the
            // cache and the application stays as passed.
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV10AppGUID)) )
            {
               cleanup();
               return;
            }
            // Uses the GUID cursor, so the web application is looked up exactly like an explicit
            // GUID and shares its cache entries.
            AV13Cursor = 1;
            AV14Value = StringUtil.Trim( AV10AppGUID);
         }
         // The key is the repository id, cursor number and value joined by dashes. For example,
         // repository 7 looked up by GUID "abc" gives "7-1-abc". The cursor number keeps an id and
         // a client id with the same text apart.
         AV15GAMCacheKey = StringUtil.Trim( StringUtil.Str( AV8CacheRepository.gxTpr_Id, 9, 0)) + "-" + StringUtil.Trim( StringUtil.Str( AV13Cursor, 1, 0)) + "-" + AV14Value;
         // The key is passed by ref, so gamsetcache below uses whatever key gamgetcache leaves in
         // it.
         new gamgetcache(context ).execute( AV8CacheRepository, "com.genexus.gam.applications", "", ref  AV15GAMCacheKey, out  AV16Cache, out  AV17GAMCacheValue) ;
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV17GAMCacheValue)) )
         {
            AV12Application = new SdtApplicationSDT(context);
            AV12Application.FromJSonString(AV17GAMCacheValue, null);
         }
         else
         {
            // Cursor 0 binds the id as a long to match its Int64 parameter. The other cursors bind
            // the trimmed string.
            pr_default.execute(AV13Cursor, new Object[] {AV8CacheRepository.gxTpr_Id, ( AV13Cursor == 0 ) ? AV9AppId : AV14Value});
            // Only this first row is read, with no readNext. Because of ORDER BY AppId, the lowest
            // AppId wins when several rows share a GUID or client id.
            if ( pr_default.getStatus(AV13Cursor) != 101 )
            {
               AV12Application = new SdtApplicationSDT(context);
               // The JSON is loaded first and the column values are written after it. The table
               // columns therefore win over any id, GUID, name or client id stored in the JSON.
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( P00AD2_AppJson[0])) )
               {
                  AV12Application.FromJSonString(P00AD2_AppJson[0], null);
               }
               AV12Application.gxTpr_Id = P00AD2_AppId[0];
               AV12Application.gxTpr_Guid = StringUtil.Trim( P00AD2_AppGUID[0]);
               AV12Application.gxTpr_Name = P00AD2_AppName[0];
               AV12Application.gxTpr_Clientid = StringUtil.Trim( P00AD2_AppClientId[0]);
               // Caches the merged object, so the next call with the same key takes the cache
               // branch.
               new gamsetcache(context ).execute( AV8CacheRepository, ref  AV16Cache, AV15GAMCacheKey, AV12Application.ToJSonString(false, true)) ;
            }
            pr_default.close(AV13Cursor);
         }
         cleanup();
      }

      /// <summary>
      /// Closes cursors, then closes the connections only when this procedure owns the context,
      /// then ends through ExitApp.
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

      public override void initialize( )
      {
         AV14Value = "";
         AV15GAMCacheKey = "";
         AV17GAMCacheValue = "";
         P00AD2_AppId = new long[1];
         P00AD2_AppGUID = new string[] {""};
         P00AD2_AppName = new string[] {""};
         P00AD2_AppClientId = new string[] {""};
         P00AD2_AppJson = new string[] {""};
         Object[] buffers = new Object[] {P00AD2_AppId, P00AD2_AppGUID, P00AD2_AppName, P00AD2_AppClientId, P00AD2_AppJson};
         // The same buffers array is given to all three cursors. Whichever cursor runs, its row
         // lands in the P00AD2_ arrays that ExecutePrivate reads.
         pr_default = new DataStoreProvider(context, new gamgetcacheapplicationdata__default(), new Object[][] {buffers, buffers, buffers});
      }

      private int AV13Cursor ;
      private long AV9AppId ;
      private string AV10AppGUID ;
      private string AV11AppClientId ;
      private string AV14Value ;
      private string AV15GAMCacheKey ;
      private string AV17GAMCacheValue ;
      private SdtCacheRepository AV8CacheRepository ;
      private SdtApplicationSDT AV12Application ;
      private GeneXus.Utils.CacheAPI AV16Cache ;
      private IDataStoreProvider pr_default ;
      private long[] P00AD2_AppId ;
      private string[] P00AD2_AppGUID ;
      private string[] P00AD2_AppName ;
      private string[] P00AD2_AppClientId ;
      private string[] P00AD2_AppJson ;
   }

   public class gamgetcacheapplicationdata__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
       };
      }

      /// <summary>
      /// Static: built once on the first getCursors call and then shared by every instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            // The RepId and AppId widths, 9 and 12, match the Str widths used to build the cache
            // key.
            Object[] prmP00AD2 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("AppId",GXType.Int64,12,0)
            } ;
            Object[] prmP00AD3 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("AppGUID",GXType.Char,40,0)
            } ;
            Object[] prmP00AD4 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("AppClientId",GXType.VarChar,254,0)
            } ;
            // The array index is the cursor number chosen in ExecutePrivate: 0 looks up by AppId,
            // 1 by AppGUID and 2 by AppClientId.
            def = new CursorDef[] {
                new CursorDef("P00AD2", "SELECT AppId, AppGUID, AppName, AppClientId, AppJson FROM Application WHERE RepId = ? AND AppId = ? ORDER BY AppId",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00AD2,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P00AD3", "SELECT AppId, AppGUID, AppName, AppClientId, AppJson FROM Application WHERE RepId = ? AND AppGUID = ? ORDER BY AppId",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00AD3,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P00AD4", "SELECT AppId, AppGUID, AppName, AppClientId, AppJson FROM Application WHERE RepId = ? AND AppClientId = ? ORDER BY AppId",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00AD4,1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      /// <summary>
      /// Copies columns 1 to 5 into slot 0 of each buffer in SELECT order. The casts must match the
      /// arrays built in initialize.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         ((long[]) buf[0])[0] = rslt.getLong(1);
         ((string[]) buf[1])[0] = rslt.getVarchar(2);
         ((string[]) buf[2])[0] = rslt.getVarchar(3);
         ((string[]) buf[3])[0] = rslt.getVarchar(4);
         ((string[]) buf[4])[0] = rslt.getVarchar(5);
      }

      public override string getDataStoreName( )
      {
         return "GAM";
      }
   }

}
