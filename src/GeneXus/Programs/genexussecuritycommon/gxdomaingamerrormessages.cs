/*
 * Turns a numeric GAM error code into a message template through the context. The static
 * constructor fills one shared dictionary before getDescription is first reached, and nothing in
 * the class writes to it afterwards, so every call reads the same table. A lookup either finds the
 * code and returns the template through GetMessage, or returns an empty string; an unknown code
 * never raises an exception. Placeholders are left unfilled here, so the caller supplies their
 * values.
 */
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
      /// <summary>
      /// Keyed by long, the same type as the Errorcode property of SdtAPISessionParSDT. The key set
      /// is sparse: for example, 4 to 6 have no entry between 3 and 7.
      /// </summary>
      private static Dictionary<long,string> domain = new Dictionary<long,string>();
      /// <summary>
      /// Entries are set with the indexer rather than Add, so writing the same code twice does not
      /// throw. The later line silently replaces the earlier template.
      /// </summary>
      static gxdomaingamerrormessages ()
      {
         domain[2] = "Repository %1 not found.";
         domain[3] = "The authentication type is not valid for this repository.";
         domain[7] = "User not found.";
         domain[10] = "The user is blocked after too many failed login attempts.";
         domain[13] = "The session has expired.";
         domain[16] = "The session was not found or is not valid.";
         domain[23] = "The user must change the password.";
         domain[24] = "The password has expired and must be changed.";
         domain[25] = "The session was ended after too many failed login attempts.";
         domain[30] = "The connection was not found for the repository.";
         domain[32] = "The user %1 is not valid for this connection.";
         domain[33] = "Wrong password for user %1.";
         domain[39] = "The current application was not found.";
         domain[60] = "%1 is required.";
         domain[62] = "The e-mail address is not valid.";
         domain[79] = "The user name is required.";
         domain[85] = "The user is already logged in.";
         domain[98] = "An empty or anonymous user cannot log in.";
         domain[101] = "The refresh token is not valid.";
         domain[103] = "The token is not valid or has expired.";
         domain[104] = "The token cannot be used by an empty or anonymous user.";
         domain[112] = "The session to end was not found.";
         domain[114] = "The token belongs to another repository.";
         domain[122] = "The access token is missing.";
         domain[132] = "The user was not found in the repository.";
         domain[168] = "The refresh token has exceeded its maximum number of renewals.";
         domain[240] = "No GAMRemote authentication type matches the session.";
         // This is the only template with two placeholders, so a caller formatting code 280 has to
         // supply values for both %1 and %2.
         domain[280] = "The %1 authentication service returned an error: %2";
         domain[400] = "A one-time password is required to complete the login.";
         domain[410] = "Two-factor authentication is required to complete the login.";
         domain[445] = "The OTP send-code event could not be executed.";
         domain[446] = "The OTP send-code event returned an error: %1";
         domain[470] = "The user has no e-mail address.";
         domain[471] = "The e-mail could not be sent: %1";
         domain[472] = "The e-mail type is not supported.";
         domain[510] = "No valid OpenID Connect certificate or discovery URL is configured.";
         domain[511] = "The OpenID Connect server certificate could not be loaded.";
         domain[512] = "The ID token header has no signing algorithm.";
         domain[513] = "The ID token algorithm is not supported, only RS256 is allowed.";
         domain[514] = "An error occurred while verifying the ID token.";
         domain[515] = "The ID token signature or claims are not valid.";
         domain[516] = "The user's e-mail address has not been verified.";
         domain[519] = "The OpenID Connect public key could not be loaded.";
         domain[525] = "PKCE parameters are not allowed for this application.";
         domain[527] = "The PKCE code challenge and code challenge method are required.";
         domain[528] = "The PKCE code verifier is required.";
         domain[530] = "The authentication state was not found.";
         domain[532] = "The authentication state already exists.";
         domain[533] = "The authentication state has expired.";
         domain[534] = "The authentication state has been altered.";
         domain[621] = "The redirect URL is not in the application's list of valid URLs.";
      }

      /// <summary>
      /// Uses TryGetValue, so a missing key costs no exception. For example, key 33 finds "Wrong
      /// password for user %1." and returns it after GetMessage, while key 5, which is absent from
      /// the table, returns an empty string.
      /// </summary>
      public static string getDescription( IGxContext context ,
                                           long key )
      {
         string value;
         if ( domain.TryGetValue( key, out value) )
         {
            return context.GetMessage( value, "") ;
         }
         // Callers detect an unknown code by testing for this empty string, since neither null nor
         // an exception comes back.
         return "" ;
      }

   }

}
