/*
 * Holds a security policy for a session in narrower types than the SecurityPolicy row. The id and
 * four settings are ints, and three settings are shorts. The JSON keys are spelled-out names such
 * as "Websessiontimeout" rather than the row's column names.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The security policy in force for a user's sessions.
   /// </summary>
   [Serializable]
   public class SdtSecurityPolicySDT : GxUserType
   {
      public SdtSecurityPolicySDT( )
      {
      }

      public SdtSecurityPolicySDT( IGxContext context )
      {
      }

      [JsonProperty("Id")]
      public int gxTpr_Id { get; set; }

      [JsonProperty("Websessiontimeout")]
      public int gxTpr_Websessiontimeout { get; set; }

      [JsonProperty("Oauthtokenexpire")]
      public int gxTpr_Oauthtokenexpire { get; set; }

      /// <summary>
      /// This is a short, so it holds at most 32767.
      /// </summary>
      [JsonProperty("Oauthtokenmaximumrenovations")]
      public short gxTpr_Oauthtokenmaximumrenovations { get; set; }

      [JsonProperty("Oauthrefreshtokenexpire")]
      public int gxTpr_Oauthrefreshtokenexpire { get; set; }

      [JsonProperty("Oauthaccesscodeexpire")]
      public int gxTpr_Oauthaccesscodeexpire { get; set; }

      /// <summary>
      /// This is a short here, while the matching SecPolPeriodChgPwd column is a long.
      /// </summary>
      [JsonProperty("Periodchangepassword")]
      public short gxTpr_Periodchangepassword { get; set; }

      [JsonProperty("Allowmultipleconcurrentwebsessions")]
      public short gxTpr_Allowmultipleconcurrentwebsessions { get; set; }

   }

}
