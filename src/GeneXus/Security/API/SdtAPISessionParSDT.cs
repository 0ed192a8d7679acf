/*
 * Carries the input and the results of one gamsessionapi call as a single JSON-serializable
 * object, so one instance travels in and comes back filled. Every string starts as an empty
 * string, and every nested object and the Roles collection start as new empty instances, so a
 * freshly built object needs no null checks. The JsonProperty attributes fix the JSON names that
 * Newtonsoft.Json writes and reads, whatever the C# property is called.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The parameters of a call to gamsessionapi: its mode and the values the mode reads or hands back.
   /// </summary>
   [Serializable]
   public class SdtAPISessionParSDT : GxUserType
   {
      public SdtAPISessionParSDT( )
      {
      }

      /// <summary>
      /// The context argument is neither kept nor used, so both constructors leave every property
      /// at its initializer value.
      /// </summary>
      public SdtAPISessionParSDT( IGxContext context )
      {
      }

      [JsonProperty("Mode")]
      public string gxTpr_Mode { get; set; } = "";

      [JsonProperty("Type")]
      public short gxTpr_Type { get; set; }

      [JsonProperty("Applicationid")]
      public long gxTpr_Applicationid { get; set; }

      [JsonProperty("Deviceid")]
      public string gxTpr_Deviceid { get; set; } = "";

      [JsonProperty("Url")]
      public string gxTpr_Url { get; set; } = "";

      [JsonProperty("Loginurl")]
      public string gxTpr_Loginurl { get; set; } = "";

      [JsonProperty("Logouturl")]
      public string gxTpr_Logouturl { get; set; } = "";

      [JsonProperty("Token")]
      public string gxTpr_Token { get; set; } = "";

      [JsonProperty("Accesstoken")]
      public string gxTpr_Accesstoken { get; set; } = "";

      [JsonProperty("Oldaccesstoken")]
      public string gxTpr_Oldaccesstoken { get; set; } = "";

      [JsonProperty("Refreshtoken")]
      public string gxTpr_Refreshtoken { get; set; } = "";

      [JsonProperty("Parenttoken")]
      public string gxTpr_Parenttoken { get; set; } = "";

      [JsonProperty("Parentexternaltoken")]
      public string gxTpr_Parentexternaltoken { get; set; } = "";

      [JsonProperty("Externaltoken")]
      public string gxTpr_Externaltoken { get; set; } = "";

      [JsonProperty("Externalrefreshtoken")]
      public string gxTpr_Externalrefreshtoken { get; set; } = "";

      /// <summary>
      /// A DateTime with no initializer, so it holds DateTime.MinValue until set. Test for that
      /// value rather than for null.
      /// </summary>
      [JsonProperty("Externalexpires")]
      public DateTime gxTpr_Externalexpires { get; set; }

      [JsonProperty("Idtoken")]
      public string gxTpr_Idtoken { get; set; } = "";

      [JsonProperty("Scope")]
      public string gxTpr_Scope { get; set; } = "";

      [JsonProperty("Shareddata")]
      public string gxTpr_Shareddata { get; set; } = "";

      [JsonProperty("Authenticationtype")]
      public string gxTpr_Authenticationtype { get; set; } = "";

      [JsonProperty("Authenticationtypename")]
      public string gxTpr_Authenticationtypename { get; set; } = "";

      [JsonProperty("Logouttype")]
      public short gxTpr_Logouttype { get; set; }

      [JsonProperty("Rememberuser")]
      public short gxTpr_Rememberuser { get; set; }

      /// <summary>
      /// Zero until set. Its long type matches the keys of gxdomaingamerrormessages.getDescription,
      /// which turns a code into message text.
      /// </summary>
      [JsonProperty("Errorcode")]
      public long gxTpr_Errorcode { get; set; }

      /// <summary>
      /// The boolean flags have no initializer and start false, so a caller sets only the ones that
      /// apply.
      /// </summary>
      [JsonProperty("Notusewebsession")]
      public bool gxTpr_Notusewebsession { get; set; }

      [JsonProperty("Notforsereloadsession")]
      public bool gxTpr_Notforsereloadsession { get; set; }

      [JsonProperty("Logingamremote")]
      public bool gxTpr_Logingamremote { get; set; }

      [JsonProperty("Isloginfromgamremote")]
      public bool gxTpr_Isloginfromgamremote { get; set; }

      [JsonProperty("Loginoauthonestep")]
      public bool gxTpr_Loginoauthonestep { get; set; }

      /// <summary>
      /// The nested objects and the Roles collection are created here, so their members can be
      /// assigned without creating them first. A caller that assigns null to one of these
      /// properties loses that.
      /// </summary>
      [JsonProperty("User")]
      public SdtUserSDT gxTpr_User { get; set; } = new SdtUserSDT();

      [JsonProperty("Roles")]
      public GXBaseCollection<SdtRoleSDT> gxTpr_Roles { get; set; } = new GXBaseCollection<SdtRoleSDT>();

      [JsonProperty("Sessionjson")]
      public SdtGAMSessionJSON_SDT gxTpr_Sessionjson { get; set; } = new SdtGAMSessionJSON_SDT();

      [JsonProperty("Onetimepassword")]
      public SdtOneTimePasswordSDT gxTpr_Onetimepassword { get; set; } = new SdtOneTimePasswordSDT();

      [JsonProperty("Twofactorauthentication")]
      public SdtAPISessionParSDT_Twofactorauthentication gxTpr_Twofactorauthentication { get; set; } = new SdtAPISessionParSDT_Twofactorauthentication();

   }

}
