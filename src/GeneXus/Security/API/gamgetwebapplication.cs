/*
 * Gets the repository's web application through gamgetcacheapplicationdata and turns an
 * application Id of 0 into error 39. The helper gamgetwebapplication__default holds a cursor over
 * the Application table by repository, ordered by AppId, which gamgetwebapplicationguid binds to
 * its own buffers.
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
   /// The web application of the repository with all its data: the one that application.gam names,
   /// else its first application (error 39 when there is none).
   /// </summary>
   public class gamgetwebapplication : GXProcedure
   {
      public gamgetwebapplication( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamgetwebapplication( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// Both outputs are new objects on every call; the errors collection stays empty when an
      /// application is found.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           out SdtApplicationSDT aP1_Application ,
                           out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV11Application = new SdtApplicationSDT(context);
         this.AV9Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "GeneXus.Security.API");
         initialize();
         ExecutePrivate();
         aP1_Application=this.AV11Application;
         aP2_Errors=this.AV9Errors;
      }

      protected override void ExecutePrivate( )
      {
         // Passes Id 0 and two empty strings; the application SDT goes in by reference and is
         // filled there.
         new gamgetcacheapplicationdata(context ).execute( AV8CacheRepository, 0, "", "", ref  AV11Application) ;
         // An Id still 0 after the call counts as no application; the SDT is returned as it is,
         // beside the error.
         if ( 0 == AV11Application.gxTpr_Id )
         {
            AV10Error = new SdtErrorSDT(context);
            AV10Error.gxTpr_Code = 39;
            AV10Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
            AV9Errors.Add(AV10Error, 0);
         }
         // cleanup runs on both paths and closes the connections only when this procedure owns its
         // context.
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
      }

      private SdtCacheRepository AV8CacheRepository ;
      private SdtApplicationSDT AV11Application ;
      private GXBaseCollection<SdtErrorSDT> AV9Errors ;
      private SdtErrorSDT AV10Error ;
   }

   /// <summary>
   /// The cursor of the repository's first application, read by gamgetwebapplicationguid.
   /// </summary>
   public class gamgetwebapplication__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
       };
      }

      /// <summary>
      /// Built on the first getCursors call and shared by every instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00W2 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0)
            } ;
            // Ordering by AppId makes the first row read the application with the lowest Id, for
            // example 3 before 8.
            def = new CursorDef[] {
                new CursorDef("P00W2", "SELECT AppId, AppGUID FROM Application WHERE RepId = ? ORDER BY AppId",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00W2,100, GxCacheFrequency.OFF ,false,false )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // AppId from column 1 goes to buf[0] and AppGUID from column 2 to buf[1]; callers
               // of this helper must bind their buffers in that order.
               case 0 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  return;
         }
      }

      public override string getDataStoreName( )
      {
         return "GAM";
      }
   }

}
