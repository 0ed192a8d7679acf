/*
 * Acts only in the "rem" mode, where it removes the "GAMRepositoryErrors" key from the web
 * session. Any other mode, including an empty one, changes nothing. The errors collection is
 * passed through by ref and not read or written here.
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
   /// The errors of the repository kept in the web session (key "GAMRepositoryErrors", written by
   /// gamsaverepositoryerror). Mode "rem" removes them; the errors passed are left as they are.
   /// </summary>
   public class gamwebsessionerrorapi : GXProcedure
   {
      public gamwebsessionerrorapi( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamwebsessionerrorapi( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_WSMode ,
                           ref GXBaseCollection<SdtErrorSDT> aP1_Errors )
      {
         this.AV8WSMode = aP0_WSMode;
         this.AV9Errors = aP1_Errors;
         initialize();
         ExecutePrivate();
         aP1_Errors=this.AV9Errors;
      }

      protected override void ExecutePrivate( )
      {
         // Only this exact mode string acts; other values skip the removal.
         if ( StringUtil.StrCmp(AV8WSMode, "rem") == 0 )
         {
            context.GetSession().Remove("GAMRepositoryErrors");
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

      /// <summary>
      /// Nothing needs resetting between calls, because both fields are set from the arguments on
      /// every call.
      /// </summary>
      public override void initialize( )
      {
      }

      private string AV8WSMode ;
      private GXBaseCollection<SdtErrorSDT> AV9Errors ;
   }

}
