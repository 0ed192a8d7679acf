/*
 * Makes a random key for a user from a cryptographic random number generator; the cache repository
 * is taken as an argument but not read.
 */
using System;
using System.Security.Cryptography;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// A new random key for a user (a key sent to complete the user's data): 32 random bytes as
   /// 64 hexadecimal digits.
   /// </summary>
   public class gamgenerateuserkey : GXProcedure
   {
      public gamgenerateuserkey( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamgenerateuserkey( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           out string aP1_UserKey )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9UserKey = "" ;
         initialize();
         ExecutePrivate();
         aP1_UserKey=this.AV9UserKey;
      }

      protected override void ExecutePrivate( )
      {
         // A new generator is created and disposed on each call. It fills the 32-byte array that
         // initialize allocated, so initialize must run first.
         using ( RandomNumberGenerator rng = RandomNumberGenerator.Create() )
         {
            rng.GetBytes( AV10Bytes);
         }
         // BitConverter gives uppercase pairs joined by hyphens, so bytes 10 and 255 become 0A-FF.
         // Removing the hyphens and lowering the case gives 0aff, so 32 bytes give 64 characters.
         AV9UserKey = BitConverter.ToString( AV10Bytes).Replace( "-", "").ToLower();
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
         AV10Bytes = new byte[32] ;
      }

      private SdtCacheRepository AV8CacheRepository ;
      private string AV9UserKey ;
      private byte[] AV10Bytes ;
   }

}
