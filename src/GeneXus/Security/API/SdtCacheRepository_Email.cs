/*
 * Holds the SMTP server settings and, for four user events, a send flag with a subject and a body,
 * as JSON-mapped properties. Strings default to empty, flags to false and the two short values to
 * zero. Nothing here checks or combines them.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The e-mail settings of a cached repository (SMTP server and the mails sent to users).
   /// </summary>
   [Serializable]
   public class SdtCacheRepository_Email : GxUserType
   {
      public SdtCacheRepository_Email( )
      {
      }

      /// <summary>
      /// The context argument is not kept, so the instance matches one built by the parameterless
      /// constructor.
      /// </summary>
      public SdtCacheRepository_Email( IGxContext context )
      {
      }

      [JsonProperty("Serverhost")]
      public string gxTpr_Serverhost { get; set; } = "";

      /// <summary>
      /// Serverport is a short, so it cannot hold values above 32767, and it is zero when no port
      /// is set.
      /// </summary>
      [JsonProperty("Serverport")]
      public short gxTpr_Serverport { get; set; }

      [JsonProperty("Serversecure")]
      public bool gxTpr_Serversecure { get; set; }

      /// <summary>
      /// Servertimeout is also a short that defaults to zero; this class does not fix its unit.
      /// </summary>
      [JsonProperty("Servertimeout")]
      public short gxTpr_Servertimeout { get; set; }

      [JsonProperty("Serversenderaddress")]
      public string gxTpr_Serversenderaddress { get; set; } = "";

      [JsonProperty("Serversendername")]
      public string gxTpr_Serversendername { get; set; } = "";

      /// <summary>
      /// Serverusesauthentication is a separate flag, and the username and password below keep
      /// their values even when it is false.
      /// </summary>
      [JsonProperty("Serverusesauthentication")]
      public bool gxTpr_Serverusesauthentication { get; set; }

      [JsonProperty("Serverauthenticationusername")]
      public string gxTpr_Serverauthenticationusername { get; set; } = "";

      [JsonProperty("Serverauthenticationuserpassword")]
      public string gxTpr_Serverauthenticationuserpassword { get; set; } = "";

      /// <summary>
      /// The same triple repeats for four events: a Send... flag, a Subject... string and a Body...
      /// string, with matching suffixes in their names.
      /// </summary>
      [JsonProperty("Sendemailwhenuseractivateaccount")]
      public bool gxTpr_Sendemailwhenuseractivateaccount { get; set; }

      [JsonProperty("Subjectwhenuseractivateaccount")]
      public string gxTpr_Subjectwhenuseractivateaccount { get; set; } = "";

      [JsonProperty("Bodywhenuseractivateaccount")]
      public string gxTpr_Bodywhenuseractivateaccount { get; set; } = "";

      [JsonProperty("Sendemailwhenuserchangepassword")]
      public bool gxTpr_Sendemailwhenuserchangepassword { get; set; }

      [JsonProperty("Subjectwhenuserchangepassword")]
      public string gxTpr_Subjectwhenuserchangepassword { get; set; } = "";

      [JsonProperty("Bodywhenuserchangepassword")]
      public string gxTpr_Bodywhenuserchangepassword { get; set; } = "";

      [JsonProperty("Sendemailtorecoveruserpassword")]
      public bool gxTpr_Sendemailtorecoveruserpassword { get; set; }

      [JsonProperty("Subjecttorecoveruserpassword")]
      public string gxTpr_Subjecttorecoveruserpassword { get; set; } = "";

      [JsonProperty("Bodytorecoveruserpassword")]
      public string gxTpr_Bodytorecoveruserpassword { get; set; } = "";

      [JsonProperty("Sendemailwhenuserchangeemail")]
      public bool gxTpr_Sendemailwhenuserchangeemail { get; set; }

      [JsonProperty("Subjectwhenuserchangeemail")]
      public string gxTpr_Subjectwhenuserchangeemail { get; set; } = "";

      [JsonProperty("Bodywhenuserchangeemail")]
      public string gxTpr_Bodywhenuserchangeemail { get; set; } = "";

   }

}
