/*
 * Reads the remember-me cookie and, unless the repository's remember-me type is "None", splits its
 * value at the first comma into a numeric type and a trimmed token. execute stores the inputs,
 * resets the working string, runs ExecutePrivate (which ends by calling cleanup) and then hands
 * back the output object.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// The user remembered in the "GAMRememberUser" cookie (written by gamsaverememberuser as
   /// "type,token"), when the repository remembers users.
   /// </summary>
   public class gamgetrememberuser : GXProcedure
   {
      public gamgetrememberuser( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      /// <summary>
      /// Shares the caller's context; IsMain stays false, so cleanup leaves the caller's
      /// connections open.
      /// </summary>
      public gamgetrememberuser( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           short aP1_Type ,
                           bool aP2_Flag ,
                           out SdtGAMGetRememberUser_Out aP3_Out )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV11Type = aP1_Type;
         this.AV12Flag = aP2_Flag;
         this.AV13Out = new SdtGAMGetRememberUser_Out(context);
         initialize();
         ExecutePrivate();
         aP3_Out=this.AV13Out;
      }

      protected override void ExecutePrivate( )
      {
         if ( StringUtil.StrCmp(AV8CacheRepository.gxTpr_Userremembermetype, "None") != 0 )
         {
            AV14Value = context.GetCookie( "GAMRememberUser");
            // The position is 1-based and is 0 when the value holds no comma.
            AV15Pos = StringUtil.StringSearch( AV14Value, ",", 1);
            // At least one character must come before the comma: "2,abc" gives position 2, type 2
            // and token "abc", while ",abc" or a value without a comma leaves the output as
            // constructed.
            if ( AV15Pos > 1 )
            {
               AV13Out.gxTpr_Rememberusertype = (short)(NumberUtil.Val( StringUtil.Substring( AV14Value, 1, AV15Pos-1), "."));
               AV13Out.gxTpr_Token = StringUtil.Trim( StringUtil.Substring( AV14Value, AV15Pos+1, StringUtil.Len( AV14Value)));
               // A value such as "1, " yields type 1 but Isok false, since the trimmed token is
               // empty.
               AV13Out.gxTpr_Isok = ! String.IsNullOrEmpty(AV13Out.gxTpr_Token);
            }
         }
         cleanup();
      }

      public override void cleanup( )
      {
         CloseCursors();
         // Only an instance that created its own context closes the connections.
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      public override void initialize( )
      {
         AV14Value = "";
      }

      private SdtCacheRepository AV8CacheRepository ;
      private short AV11Type ;
      private bool AV12Flag ;
      private SdtGAMGetRememberUser_Out AV13Out ;
      private string AV14Value ;
      private int AV15Pos ;
   }

}
