/*
 * Checks small GAM helper procedures that need no database. Each test builds one procedure with
 * the instance's context, calls execute with literal input and compares the out or ref results.
 * Several cases in one test show both the normal result and the empty or rejected one. Error
 * builds the ErrorSDT items that the list-merging test starts from.
 */
using GeneXus.Application;
using GeneXus.Security.API;
using GeneXus.Utils;
using Xunit;

namespace Security.Tests
{
   public class UtilityTests
   {
      private readonly IGxContext context = new GxContext();

      /// <summary>
      /// Builds one error with the given code and message, so the collections below can be written
      /// inline.
      /// </summary>
      private SdtErrorSDT Error(long code, string message) => new SdtErrorSDT(context) { gxTpr_Code = code, gxTpr_Message = message };

      [Fact]
      public void HashIsSha512InBase64AndOtherCodesGiveNoHash()
      {
         string hash;
         // Code "sh5" gives an 88-character Base64 string, the length of a 64-byte SHA-512 digest.
         new gamhash(context).execute("sh5", "secret", out hash);
         Assert.Equal("vSsar3708Jvp9Szi2NWZZ02Bqp1qRCFpbcTZPdBhnWgs5WtNZKnvCXdhztmeD2cmW192CF5bDufKRpayrW/isg==", hash);
         // An unsupported code gives an empty string, not an exception.
         new gamhash(context).execute("sh1", "secret", out hash);
         Assert.Equal("", hash);
      }

      [Fact]
      public void UrlIsDecoded()
      {
         string decoded;
         // Percent escapes, including %20 for a space, are all turned back into characters.
         new gamurldecode(context).execute("https%3A%2F%2Fhost%2Fa%20b%3Fx%3D1", out decoded);
         Assert.Equal("https://host/a b?x=1", decoded);
      }

      [Fact]
      public void ErrorsAreAppendedInOrder()
      {
         GXBaseCollection<SdtErrorSDT> errors = new GXBaseCollection<SdtErrorSDT>(context, "ErrorSDT", "GAM") { Error(1, "first") };
         GXBaseCollection<SdtErrorSDT> more = new GXBaseCollection<SdtErrorSDT>(context, "ErrorSDT", "GAM") { Error(2, "second"), Error(3, "third") };
         // The second list's items are added to the end of the first, by reference, in their
         // order.
         new gamconcaterrors(context).execute(ref errors, more);
         Assert.Equal(new long[] { 1, 2, 3 }, errors.ConvertAll(e => e.gxTpr_Code).ToArray());
      }

      [Fact]
      public void ErrorMessagesOfABusinessComponentBecomeErrors42InOrder()
      {
         GXBaseCollection<SdtErrorSDT> errors = new GXBaseCollection<SdtErrorSDT>(context, "ErrorSDT", "GAM");
         // Only type 1 messages become errors; the type 0 "Saved" is skipped.
         GXBaseCollection<SdtMessages_Message> messages = new GXBaseCollection<SdtMessages_Message>
         {
            new SdtMessages_Message(context) { gxTpr_Type = 1, gxTpr_Description = " Name is required " },
            new SdtMessages_Message(context) { gxTpr_Type = 0, gxTpr_Description = "Saved" },
            new SdtMessages_Message(context) { gxTpr_Type = 1, gxTpr_Description = "Code exists" },
         };
         new gamconcaterrorsmessagesbc(context).execute(ref errors, messages);
         // Descriptions are trimmed, and every error gets code 42.
         Assert.Equal(new[] { "Name is required", "Code exists" }, errors.ConvertAll(e => e.gxTpr_Message).ToArray());
         Assert.All(errors, e => Assert.Equal(42, e.gxTpr_Code));
      }

      [Fact]
      public void AgentHeaderDependsOnTheServiceType()
      {
         string name, value;
         // Service type 1 and type 2 share the header name but differ in value, and type 3 gives
         // neither a name nor a value.
         new gamgetagentserviceheader(context).execute(1, out name, out value);
         Assert.Equal(("GeneXus-Agent", "SmartDevice Application"), (name, value));
         new gamgetagentserviceheader(context).execute(2, out name, out value);
         Assert.Equal("STSOAuth Application", value);
         new gamgetagentserviceheader(context).execute(3, out name, out value);
         Assert.Equal(("", ""), (name, value));
      }

      [Fact]
      public void ClientSecretIsMaskedButItsEnds()
      {
         string masked;
         // For this 16-character secret, the first four and last four characters stay, and the
         // middle eight become ten asterisks, making 18 characters.
         new gammaskclientsecret(context).execute("abcdef0123456789", out masked);
         Assert.Equal("abcd**********6789", masked);
         // A blank secret gives an empty result.
         new gammaskclientsecret(context).execute("  ", out masked);
         Assert.Equal("", masked);
      }

      [Fact]
      public void ExternalLanguageIsLowerCased()
      {
         string language;
         new gamconvertexternallanguage(context).execute("EN-US", out language);
         Assert.Equal("en-us", language);
      }

      [Fact]
      public void IdentityProviderScopeIsAdded()
      {
         string scope = "openid";
         // The scope is added with a "+", with nothing before it when the scope is empty, and only
         // when the flag is true.
         new addscopegamidp(context).execute(true, ref scope);
         Assert.Equal("openid+gam_idp", scope);
         scope = "";
         new addscopegamidp(context).execute(true, ref scope);
         Assert.Equal("gam_idp", scope);
         scope = "openid";
         new addscopegamidp(context).execute(false, ref scope);
         Assert.Equal("openid", scope);
      }

      [Fact]
      public void SamlCallbackUrlFollowsTheRedirectUrl()
      {
         string url = " https://host/app/ ";
         // The URL is trimmed, and "saml/gam/callback" is appended after its trailing slash.
         new gamgenurlreturnfromextauthsaml(context).execute(ref url);
         Assert.Equal("https://host/app/saml/gam/callback", url);
      }

      [Fact]
      public void SsoRestSpecialTokenIsRecognisedByItsFirstPart()
      {
         GxSimpleCollection<string> parts;
         bool isOK;
         // The second element is split at "!"; it is accepted only when its first part is exactly
         // "SSORT" in capitals and there are three parts.
         new gamspecialtokenidentifyssorest(context).execute(new GxSimpleCollection<string> { "token", "SSORT!repo!client" }, out parts, out isOK);
         Assert.True(isOK);
         Assert.Equal(new[] { "SSORT", "repo", "client" }, parts.ToArray());
         new gamspecialtokenidentifyssorest(context).execute(new GxSimpleCollection<string> { "token", "ssort!repo!client" }, out parts, out isOK);
         Assert.False(isOK);
         new gamspecialtokenidentifyssorest(context).execute(new GxSimpleCollection<string> { "token", "SSORT!repo" }, out parts, out isOK);
         Assert.False(isOK);
      }
   }
}
