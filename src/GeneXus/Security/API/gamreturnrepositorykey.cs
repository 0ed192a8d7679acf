/*
 * Derives a repository key deterministically. execute stores the inputs, and ExecutePrivate joins
 * them into one text, hashes it with SHA-256 and keeps part of the hex form. cleanup then closes
 * connections only for a self-created context.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The encryption key of a repository (32 hex digits), derived from its version and upgrade values
   /// and the two given prefixes; the same values always give the same key.
   /// </summary>
   public class gamreturnrepositorykey : GXProcedure
   {
      public gamreturnrepositorykey( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamreturnrepositorykey( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Prefix ,
                           string aP1_RepVer ,
                           string aP2_Separator ,
                           short aP3_RepUpg ,
                           out string aP4_Repkey )
      {
         this.AV8Prefix = aP0_Prefix;
         this.AV9RepVer = aP1_RepVer;
         this.AV10Separator = aP2_Separator;
         this.AV11RepUpg = aP3_RepUpg;
         this.AV12Repkey = "" ;
         initialize();
         ExecutePrivate();
         aP4_Repkey=this.AV12Repkey;
      }

      protected override void ExecutePrivate( )
      {
         // Only the version and the upgrade number are trimmed, while the prefix and separator are
         // used as given. For example, prefix "A", version " 2 ", separator "_" and upgrade 5 give
         // "A2_5".
         AV13Text = AV8Prefix + StringUtil.Trim( AV9RepVer) + AV10Separator + StringUtil.Trim( StringUtil.Str( AV11RepUpg, 4, 0));
         using ( System.Security.Cryptography.SHA256 sha = System.Security.Cryptography.SHA256.Create() )
         {
            // The 32-byte hash becomes 64 uppercase hex digits once BitConverter's dashes are
            // removed, and Substring keeps the first 32, which are the first 16 bytes of the hash.
            // The text is encoded as UTF-8, so any non-ASCII characters affect the key through
            // their UTF-8 bytes.
            AV12Repkey = BitConverter.ToString(sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(AV13Text))).Replace("-", "").Substring(0, 32);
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
         AV13Text = "";
      }

      private short AV11RepUpg ;
      private string AV8Prefix ;
      private string AV9RepVer ;
      private string AV10Separator ;
      private string AV12Repkey ;
      private string AV13Text ;
   }

}
