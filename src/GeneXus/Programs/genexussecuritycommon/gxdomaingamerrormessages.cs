using System;
using System.Collections.Generic;
using GeneXus.Application;
namespace GeneXus.Programs.genexussecuritycommon {
   /// <summary>
   /// Domain of GAM error codes. getDescription returns the message template of a code, passed
   /// through the context's translation, or "" for an unknown code. Templates may hold %1, %2
   /// placeholders that callers fill with StringUtil.Format.
   /// </summary>
   public class gxdomaingamerrormessages
   {
      private static Dictionary<long,string> domain = new Dictionary<long,string>();
      static gxdomaingamerrormessages ()
      {
         domain[(long)2] = "Repository %1 not found.";
         domain[(long)3] = "The authentication type is not valid for this repository.";
         domain[(long)7] = "User not found.";
         domain[(long)10] = "The user is blocked after too many failed login attempts.";
         domain[(long)13] = "The session has expired.";
         domain[(long)16] = "The session was not found or is not valid.";
         domain[(long)23] = "The user must change the password.";
         domain[(long)24] = "The password has expired and must be changed.";
         domain[(long)25] = "The session was ended after too many failed login attempts.";
         domain[(long)30] = "The connection was not found for the repository.";
         domain[(long)32] = "The user %1 is not valid for this connection.";
         domain[(long)33] = "Wrong password for user %1.";
         domain[(long)39] = "The current application was not found.";
         domain[(long)60] = "%1 is required.";
         domain[(long)62] = "The e-mail address is not valid.";
         domain[(long)79] = "The user name is required.";
         domain[(long)85] = "The user is already logged in.";
         domain[(long)98] = "An empty or anonymous user cannot log in.";
         domain[(long)101] = "The refresh token is not valid.";
         domain[(long)103] = "The token is not valid or has expired.";
         domain[(long)104] = "The token cannot be used by an empty or anonymous user.";
         domain[(long)112] = "The session to end was not found.";
         domain[(long)114] = "The token belongs to another repository.";
         domain[(long)122] = "The access token is missing.";
         domain[(long)132] = "The user was not found in the repository.";
         domain[(long)168] = "The refresh token has exceeded its maximum number of renewals.";
         domain[(long)240] = "No GAMRemote authentication type matches the session.";
         domain[(long)280] = "The %1 authentication service returned an error: %2";
         domain[(long)400] = "A one-time password is required to complete the login.";
         domain[(long)410] = "Two-factor authentication is required to complete the login.";
         domain[(long)445] = "The OTP send-code event could not be executed.";
         domain[(long)446] = "The OTP send-code event returned an error: %1";
         domain[(long)470] = "The user has no e-mail address.";
         domain[(long)471] = "The e-mail could not be sent: %1";
         domain[(long)472] = "The e-mail type is not supported.";
         domain[(long)510] = "No valid OpenID Connect certificate or discovery URL is configured.";
         domain[(long)511] = "The OpenID Connect server certificate could not be loaded.";
         domain[(long)512] = "The ID token header has no signing algorithm.";
         domain[(long)513] = "The ID token algorithm is not supported, only RS256 is allowed.";
         domain[(long)514] = "An error occurred while verifying the ID token.";
         domain[(long)515] = "The ID token signature or claims are not valid.";
         domain[(long)516] = "The user's e-mail address has not been verified.";
         domain[(long)519] = "The OpenID Connect public key could not be loaded.";
         domain[(long)525] = "PKCE parameters are not allowed for this application.";
         domain[(long)527] = "The PKCE code challenge and code challenge method are required.";
         domain[(long)528] = "The PKCE code verifier is required.";
         domain[(long)530] = "The authentication state was not found.";
         domain[(long)532] = "The authentication state already exists.";
         domain[(long)533] = "The authentication state has expired.";
         domain[(long)534] = "The authentication state has been altered.";
         domain[(long)621] = "The redirect URL is not in the application's list of valid URLs.";
      }

      public static string getDescription( IGxContext context ,
                                           long key )
      {
         string value;
         if ( domain.TryGetValue( key, out value) )
         {
            return context.GetMessage( value, "") ;
         }
         return "" ;
      }

   }

}
