using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// A new random token of the given length for the repository: two random hexadecimal parts
   /// around the repository GUID, separated by "!" (the form isgamstandartoken accepts and
   /// gamgetrepositoryguidgiventoken reads); a short token is random hexadecimal only. An empty
   /// Now is set to the current time.
   /// </summary>
   public class gamgeneratetoken : GXProcedure
   {
      public gamgeneratetoken( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamgeneratetoken( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           short aP1_Length ,
                           ref DateTime aP2_Now ,
                           out string aP3_Token )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9Length = aP1_Length;
         this.AV10Now = aP2_Now;
         this.AV11Token = "";
         initialize();
         ExecutePrivate();
         aP2_Now=this.AV10Now;
         aP3_Token=this.AV11Token;
      }

      protected override void ExecutePrivate( )
      {
         if ( DateTime.MinValue == AV10Now )
         {
            AV10Now = DateTimeUtil.Now( context);
         }
         AV12RepositoryGUID = StringUtil.Trim( AV8CacheRepository.gxTpr_Guid);
         AV13Random = "";
         while ( StringUtil.Len( AV13Random) < AV9Length )
         {
            AV13Random = AV13Random + Guid.NewGuid().ToString("N");
         }
         AV14PartLength = (short)((AV9Length-StringUtil.Len( AV12RepositoryGUID)-2)/2);
         // A length too short for the GUID and two random parts of 16 characters (the refresh
         // token's 40) gives a token that is random throughout.
         if ( AV14PartLength < 16 )
         {
            AV11Token = StringUtil.Substring( AV13Random, 1, AV9Length);
         }
         else
         {
            AV11Token = StringUtil.Substring( AV13Random, 1, AV14PartLength) + "!" + AV12RepositoryGUID + "!" + StringUtil.Substring( AV13Random, AV14PartLength+1, AV9Length-AV14PartLength-StringUtil.Len( AV12RepositoryGUID)-2);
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
         AV12RepositoryGUID = "";
         AV13Random = "";
      }

      private SdtCacheRepository AV8CacheRepository ;
      private short AV9Length ;
      private DateTime AV10Now ;
      private string AV11Token ;
      private string AV12RepositoryGUID ;
      private string AV13Random ;
      private short AV14PartLength ;
   }

}
