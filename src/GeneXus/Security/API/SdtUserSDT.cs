/*
 * Carries a user's identity, profile and password settings as a plain data object with no
 * behaviour of its own. Each member is read and written directly and serialized under its
 * JsonProperty name.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// A user as a session and the login procedures see it.
   /// </summary>
   [Serializable]
   public class SdtUserSDT : GxUserType
   {
      public SdtUserSDT( )
      {
      }

      public SdtUserSDT( IGxContext context )
      {
      }

      /// <summary>
      /// The JSON names come from JsonProperty, not from the C# member names. Renaming a member
      /// keeps the wire format, while changing an attribute name changes it.
      /// </summary>
      [JsonProperty("Guid")]
      public string gxTpr_Guid { get; set; } = "";

      [JsonProperty("Login")]
      public string gxTpr_Login { get; set; } = "";

      [JsonProperty("Name")]
      public string gxTpr_Name { get; set; } = "";

      [JsonProperty("Namespace")]
      public string gxTpr_Namespace { get; set; } = "";

      [JsonProperty("Authenticationtypename")]
      public string gxTpr_Authenticationtypename { get; set; } = "";

      /// <summary>
      /// Bools default to false, so a flag absent from incoming JSON reads as false.
      /// </summary>
      [JsonProperty("Isautoregistereduser")]
      public bool gxTpr_Isautoregistereduser { get; set; }

      [JsonProperty("Enabletwofactorauthentication")]
      public bool gxTpr_Enabletwofactorauthentication { get; set; }

      [JsonProperty("Mustchangepassword")]
      public bool gxTpr_Mustchangepassword { get; set; }

      [JsonProperty("Passwordneverexpires")]
      public bool gxTpr_Passwordneverexpires { get; set; }

      /// <summary>
      /// An unset DateTime holds default(DateTime), which is what a caller sees when the date was
      /// never filled in.
      /// </summary>
      [JsonProperty("Datelastchangepassword")]
      public DateTime gxTpr_Datelastchangepassword { get; set; }

      /// <summary>
      /// Strings start as the empty string rather than null, so readers need no null check on a
      /// fresh instance.
      /// </summary>
      [JsonProperty("Email")]
      public string gxTpr_Email { get; set; } = "";

      [JsonProperty("Firstname")]
      public string gxTpr_Firstname { get; set; } = "";

      [JsonProperty("Lastname")]
      public string gxTpr_Lastname { get; set; } = "";

      [JsonProperty("Gender")]
      public string gxTpr_Gender { get; set; } = "";

      [JsonProperty("Birthday")]
      public DateTime gxTpr_Birthday { get; set; }

      [JsonProperty("Language")]
      public string gxTpr_Language { get; set; } = "";

      [JsonProperty("Timezone")]
      public string gxTpr_Timezone { get; set; } = "";

      [JsonProperty("Urlprofile")]
      public string gxTpr_Urlprofile { get; set; } = "";

      [JsonProperty("Urlimage")]
      public string gxTpr_Urlimage { get; set; } = "";

      [JsonProperty("Phone")]
      public string gxTpr_Phone { get; set; } = "";

      [JsonProperty("Address")]
      public string gxTpr_Address { get; set; } = "";

      [JsonProperty("City")]
      public string gxTpr_City { get; set; } = "";

      [JsonProperty("State")]
      public string gxTpr_State { get; set; } = "";

      [JsonProperty("Postcode")]
      public string gxTpr_Postcode { get; set; } = "";

      [JsonProperty("Externalid")]
      public string gxTpr_Externalid { get; set; } = "";

   }

}
