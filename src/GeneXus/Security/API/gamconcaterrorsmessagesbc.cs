/*
 * Converts the caller's message collection into error entries, appending one error with code 42
 * for each message whose Type is 1, and returns the grown error collection through the ref
 * argument. The parameterless constructor creates its own context and marks the procedure as main,
 * so cleanup also closes that context's connections. The constructor given a context shares it
 * instead. execute stores both arguments in fields, runs initialize and then ExecutePrivate, and
 * copies the errors back.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Configuration;
using GeneXus.Mail;
using GeneXus.Mail.Facade;
using GeneXus.Management;
using GeneXus.Utils;
using GeneXus.XML;
using GeneXus.Xml;
using GeneXus.Encryption;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using System.Xml.Serialization;
namespace GeneXus.Security.API
{
   public class gamconcaterrorsmessagesbc : GXProcedure
   {
      public gamconcaterrorsmessagesbc( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamconcaterrorsmessagesbc( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( ref GXBaseCollection<SdtErrorSDT> aP0_Errors ,
                           GXBaseCollection<GeneXus.Utils.SdtMessages_Message> aP1_Messages )
      {
         this.AV9Errors = aP0_Errors;
         this.AV10Messages = aP1_Messages;
         initialize();
         ExecutePrivate();
         aP0_Errors=this.AV9Errors;
      }

      public void executeSubmit( ref GXBaseCollection<SdtErrorSDT> aP0_Errors ,
                                 GXBaseCollection<GeneXus.Utils.SdtMessages_Message> aP1_Messages )
      {
         this.AV9Errors = aP0_Errors;
         this.AV10Messages = aP1_Messages;
         // Unlike execute, initialize is not called here before SubmitImpl runs.
         SubmitImpl();
         aP0_Errors=this.AV9Errors;
      }

      protected override void ExecutePrivate( )
      {
         // The collection is indexed from 1 up to Count inclusive, so three messages are read at
         // indexes 1, 2 and 3, and an empty collection adds nothing.
         AV12GXV1 = 1;
         while ( AV12GXV1 <= AV10Messages.Count )
         {
            AV11Message = AV10Messages.Item(AV12GXV1);
            // Messages of any other Type are skipped without producing an error.
            if ( AV11Message.gxTpr_Type == 1 )
            {
               // A new error object is created for each match, so entries already added to the
               // list are not changed by the next one.
               AV8Error = new SdtErrorSDT(context);
               AV8Error.gxTpr_Code = 42;
               AV8Error.gxTpr_Message = StringUtil.Trim( AV11Message.gxTpr_Description);
               AV9Errors.Add(AV8Error, 0);
            }
            AV12GXV1 = AV12GXV1+1;
         }
         cleanup();
      }

      public override void cleanup( )
      {
         CloseCursors();
         // Only a procedure that created its own context closes connections, which leaves a shared
         // caller context open.
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      public override void initialize( )
      {
         AV11Message = new GeneXus.Utils.SdtMessages_Message(context);
         AV8Error = new SdtErrorSDT(context);
      }

      private int AV12GXV1 ;
      private GXBaseCollection<SdtErrorSDT> AV9Errors ;
      private GXBaseCollection<SdtErrorSDT> aP0_Errors ;
      private GXBaseCollection<GeneXus.Utils.SdtMessages_Message> AV10Messages ;
      private GeneXus.Utils.SdtMessages_Message AV11Message ;
      private SdtErrorSDT AV8Error ;
   }

}
