/*
 * Holds the state of one session: tokens, status, timestamps, origin, the authentication used, and
 * nested user, policy, role, retry and property data. Each member is mapped to the JSON key in its
 * JsonProperty. Strings start empty and DateTime values start at DateTime.MinValue. Each nested
 * object and list is created with the instance, so a new session has no null members.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// A GAM session as kept in the web session and in the Session table.
   /// </summary>
   [Serializable]
   public class SdtSessionSDT : GxUserType
   {
      public SdtSessionSDT( )
      {
      }

      public SdtSessionSDT( IGxContext context )
      {
      }

      [JsonProperty("Token")]
      public string gxTpr_Token { get; set; } = "";

      [JsonProperty("Status")]
      public string gxTpr_Status { get; set; } = "";

      [JsonProperty("Type")]
      public short gxTpr_Type { get; set; }

      [JsonProperty("Date")]
      public DateTime gxTpr_Date { get; set; }

      [JsonProperty("Lastaccess")]
      public DateTime gxTpr_Lastaccess { get; set; }

      /// <summary>
      /// Lastaccess and Lastaccessdb are separate values, so one can change without the other.
      /// </summary>
      [JsonProperty("Lastaccessdb")]
      public DateTime gxTpr_Lastaccessdb { get; set; }

      [JsonProperty("Logindate")]
      public DateTime gxTpr_Logindate { get; set; }

      /// <summary>
      /// Ended is a date and Isended is a separate bool; neither is derived from the other here.
      /// </summary>
      [JsonProperty("Ended")]
      public DateTime gxTpr_Ended { get; set; }

      [JsonProperty("Isended")]
      public bool gxTpr_Isended { get; set; }

      [JsonProperty("Expires")]
      public DateTime gxTpr_Expires { get; set; }

      [JsonProperty("Initialurl")]
      public string gxTpr_Initialurl { get; set; } = "";

      [JsonProperty("Lasturl")]
      public string gxTpr_Lasturl { get; set; } = "";

      [JsonProperty("Initialipaddress")]
      public string gxTpr_Initialipaddress { get; set; } = "";

      [JsonProperty("Initialdeviceid")]
      public string gxTpr_Initialdeviceid { get; set; } = "";

      /// <summary>
      /// Browserid and Operatingsystemid are shorts, the same type as
      /// SdtOperatingSystem.gxTpr_Opesysid.
      /// </summary>
      [JsonProperty("Browserid")]
      public short gxTpr_Browserid { get; set; }

      [JsonProperty("Operatingsystemid")]
      public short gxTpr_Operatingsystemid { get; set; }

      /// <summary>
      /// This is a long, like SdtOTPEventSubscriptionSDT.gxTpr_Applicationid.
      /// </summary>
      [JsonProperty("Applicationid")]
      public long gxTpr_Applicationid { get; set; }

      [JsonProperty("Authenticatedlogin")]
      public string gxTpr_Authenticatedlogin { get; set; } = "";

      [JsonProperty("Authenticationtype")]
      public string gxTpr_Authenticationtype { get; set; } = "";

      [JsonProperty("Authenticationtypename")]
      public string gxTpr_Authenticationtypename { get; set; } = "";

      [JsonProperty("Parenttoken")]
      public string gxTpr_Parenttoken { get; set; } = "";

      [JsonProperty("Externaltoken")]
      public string gxTpr_Externaltoken { get; set; } = "";

      [JsonProperty("Externalrefreshtoken")]
      public string gxTpr_Externalrefreshtoken { get; set; } = "";

      /// <summary>
      /// The external expiry is its own DateTime, set apart from Expires.
      /// </summary>
      [JsonProperty("Externalexpires")]
      public DateTime gxTpr_Externalexpires { get; set; }

      [JsonProperty("Idtoken")]
      public string gxTpr_Idtoken { get; set; } = "";

      [JsonProperty("Ssoresttoken")]
      public string gxTpr_Ssoresttoken { get; set; } = "";

      [JsonProperty("Refreshtoken")]
      public string gxTpr_Refreshtoken { get; set; } = "";

      [JsonProperty("Scope")]
      public string gxTpr_Scope { get; set; } = "";

      [JsonProperty("Isanonymous")]
      public bool gxTpr_Isanonymous { get; set; }

      [JsonProperty("Sessionindb")]
      public bool gxTpr_Sessionindb { get; set; }

      /// <summary>
      /// Loginretrycount is a plain int kept beside the Loginretries list, and nothing in this
      /// class keeps the two in step.
      /// </summary>
      [JsonProperty("Loginretrycount")]
      public int gxTpr_Loginretrycount { get; set; }

      [JsonProperty("User")]
      public SdtUserSDT gxTpr_User { get; set; } = new SdtUserSDT();

      [JsonProperty("Securitypolicy")]
      public SdtSecurityPolicySDT gxTpr_Securitypolicy { get; set; } = new SdtSecurityPolicySDT();

      [JsonProperty("Roles")]
      public GXBaseCollection<SdtRoleSDT> gxTpr_Roles { get; set; } = new GXBaseCollection<SdtRoleSDT>();

      /// <summary>
      /// Each entry pairs a user login string with a short count.
      /// </summary>
      [JsonProperty("Loginretries")]
      public GXBaseCollection<SdtSessionSDT_LoginRetry> gxTpr_Loginretries { get; set; } = new GXBaseCollection<SdtSessionSDT_LoginRetry>();

      /// <summary>
      /// This has the same element type as SdtGAMSessionJSON_SDT.gxTpr_Initialproperties.
      /// </summary>
      [JsonProperty("Initialproperties")]
      public GXBaseCollection<SdtPropertySimpleSDT> gxTpr_Initialproperties { get; set; } = new GXBaseCollection<SdtPropertySimpleSDT>();

   }

}
