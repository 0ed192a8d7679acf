/*
 * Sends one templated HTML mail. execute stores the arguments and creates an empty error list.
 * ExecutePrivate checks the recipient, fills the placeholders, builds a MailMessage and sends it
 * with an SmtpClient, and execute then returns the error list. Send failures of three exception
 * types become error entries, while any other exception is not caught. When the repository enables
 * tracing, start and end messages bracket the run.
 */
using System;
using System.Net;
using System.Net.Mail;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Programs.genexussecuritycommon;
using GeneXus.Utils;
namespace GeneXus.Security.API {
   /// <summary>
   /// Sends a mail of the given type to the user by SMTP, through the server of the repository's
   /// e-mail settings (host, port, SSL, timeout in seconds, sender, optional authentication).
   /// %1 of the subject becomes TextToReplaceSubject; the body's remaining %1 and %2 become
   /// TextToReplaceBody; the body is HTML. An old e-mail, when given, receives the mail too.
   /// Error 470 when the user has no e-mail, 471 when the server does not take the mail.
   /// </summary>
   public class gamsendemail : GXProcedure
   {
      public gamsendemail( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamsendemail( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_EmailType ,
                           string aP2_OLDUserEmail ,
                           SdtUserSDT aP3_User ,
                           string aP4_Subject ,
                           string aP5_Body ,
                           string aP6_TextToReplaceSubject ,
                           string aP7_TextToReplaceBody ,
                           out GXBaseCollection<SdtErrorSDT> aP8_Errors )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9EmailType = aP1_EmailType;
         this.AV10OLDUserEmail = aP2_OLDUserEmail;
         this.AV11User = aP3_User;
         this.AV12Subject = aP4_Subject;
         this.AV13Body = aP5_Body;
         this.AV14TextToReplaceSubject = aP6_TextToReplaceSubject;
         this.AV15TextToReplaceBody = aP7_TextToReplaceBody;
         // A new list on every call, so the caller only sees errors from this send.
         this.AV16Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         ExecutePrivate();
         aP8_Errors=this.AV16Errors;
      }

      protected override void ExecutePrivate( )
      {
         // All server settings come from the repository's cached e-mail block, replacing the
         // placeholder that initialize created.
         AV18Email = AV8CacheRepository.gxTpr_Email;
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+++GAMSendEmail ====== START ---");
            context.StatusMessage( "GAMTrace-Parm1:" + AV9EmailType);
            context.StatusMessage( "GAMTrace-Server:" + StringUtil.Trim( AV18Email.gxTpr_Serverhost) + ":" + StringUtil.Trim( StringUtil.Str( AV18Email.gxTpr_Serverport, 4, 0)));
         }
         // A blank address ends the run before any formatting or network work, with 470 as the
         // only error.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV11User.gxTpr_Email)) )
         {
            AV17Error = new SdtErrorSDT(context);
            AV17Error.gxTpr_Code = 470;
            AV17Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV17Error.gxTpr_Code);
            AV16Errors.Add(AV17Error, 0);
            cleanup();
            return  ;
         }
         // Only %1 is filled in the subject. For example, "Welcome %1" with " Ann " gives "Welcome
         // Ann".
         AV12Subject = StringUtil.Format( AV12Subject, StringUtil.Trim( AV14TextToReplaceSubject), "", "", "", "", "", "", "", "");
         // Both %1 and %2 receive the same trimmed text, so a body that uses either placeholder
         // gets it.
         AV13Body = StringUtil.Format( AV13Body, StringUtil.Trim( AV15TextToReplaceBody), StringUtil.Trim( AV15TextToReplaceBody), "", "", "", "", "", "", "");
         try
         {
            // The using blocks dispose MailMessage and SmtpClient even when Send throws.
            using ( MailMessage message = new MailMessage() )
            {
               message.From = new MailAddress( StringUtil.Trim( AV18Email.gxTpr_Serversenderaddress), StringUtil.Trim( AV18Email.gxTpr_Serversendername));
               // The display name is built from the trimmed first and last names and trimmed
               // again, so a user with only the first name "Ann" gets "Ann" rather than "Ann ".
               // Because MailAddress is built inside the try, an address it rejects with
               // FormatException becomes error 471.
               message.To.Add( new MailAddress( StringUtil.Trim( AV11User.gxTpr_Email), StringUtil.Trim( StringUtil.Trim( AV11User.gxTpr_Firstname) + " " + StringUtil.Trim( AV11User.gxTpr_Lastname))));
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV10OLDUserEmail)) )
               {
                  // The old address goes on the To line beside the new one, without a display
                  // name.
                  message.To.Add( new MailAddress( StringUtil.Trim( AV10OLDUserEmail)));
               }
               message.Subject = AV12Subject;
               message.Body = AV13Body;
               message.IsBodyHtml = true;
               // A port of 0 or less falls back to 25, the standard SMTP port.
               using ( SmtpClient smtp = new SmtpClient( StringUtil.Trim( AV18Email.gxTpr_Serverhost), ((AV18Email.gxTpr_Serverport>0) ? AV18Email.gxTpr_Serverport : 25)) )
               {
                  smtp.EnableSsl = AV18Email.gxTpr_Serversecure;
                  if ( AV18Email.gxTpr_Servertimeout > 0 )
                  {
                     // The setting is in seconds and SmtpClient expects milliseconds, so 30
                     // becomes 30000. A value of 0 or less keeps the client's default timeout.
                     smtp.Timeout = AV18Email.gxTpr_Servertimeout*1000;
                  }
                  if ( AV18Email.gxTpr_Serverusesauthentication )
                  {
                     // The user name is trimmed but the password is passed as stored, so any
                     // spaces in it are kept.
                     smtp.Credentials = new NetworkCredential( StringUtil.Trim( AV18Email.gxTpr_Serverauthenticationusername), AV18Email.gxTpr_Serverauthenticationuserpassword);
                  }
                  smtp.Send( message);
               }
            }
         }
         catch ( Exception e ) when ( e is SmtpException || e is FormatException || e is InvalidOperationException )
         {
            AV17Error = new SdtErrorSDT(context);
            AV17Error.gxTpr_Code = 471;
            // The exception's message fills %1 of the 471 description text.
            AV17Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV17Error.gxTpr_Code), e.Message, "", "", "", "", "", "", "", "");
            AV16Errors.Add(AV17Error, 0);
         }
         if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
         {
            // The error list is traced as JSON whether the send succeeded or failed.
            context.StatusMessage( "GAMTrace-&Errors:" + AV16Errors.ToJSonString(false));
            context.StatusMessage( "GAMTrace-==++-GAMSendEmail ====== END !!!");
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
         AV17Error = new SdtErrorSDT(context);
         AV18Email = new SdtCacheRepository_Email(context);
      }

      private SdtCacheRepository AV8CacheRepository ;
      private string AV9EmailType ;
      private string AV10OLDUserEmail ;
      private SdtUserSDT AV11User ;
      private string AV12Subject ;
      private string AV13Body ;
      private string AV14TextToReplaceSubject ;
      private string AV15TextToReplaceBody ;
      private GXBaseCollection<SdtErrorSDT> AV16Errors ;
      private SdtErrorSDT AV17Error ;
      private SdtCacheRepository_Email AV18Email ;
   }

}
