/*
 * Describes how to ask an external identity provider for a user's roles: the endpoint and method,
 * a custom header, optional parameters switched by _include flags and labelled by _name fields,
 * and the labels used to read errors and roles from the answer. It shares most fields with
 * SdtAuthenticationExternalSignoutSDT but has no state or redirect parameters, and it adds the
 * role response labels.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// How to ask an external identity provider for the roles of a user: the endpoint, the
   /// headers and parameters to send and the labels to read from its answer.
   /// </summary>
   [Serializable]
   public class SdtAuthenticationExternalUserRolesSDT : GxUserType
   {
      public SdtAuthenticationExternalUserRolesSDT( )
      {
      }

      public SdtAuthenticationExternalUserRolesSDT( IGxContext context )
      {
      }

      [JsonProperty("Url")]
      public string gxTpr_Url { get; set; } = "";

      [JsonProperty("Method")]
      public string gxTpr_Method { get; set; } = "";

      [JsonProperty("Header_key")]
      public string gxTpr_Header_key { get; set; } = "";

      [JsonProperty("Header_value")]
      public string gxTpr_Header_value { get; set; } = "";

      [JsonProperty("Header_authorization_include")]
      public bool gxTpr_Header_authorization_include { get; set; }

      [JsonProperty("Header_userid_include")]
      public bool gxTpr_Header_userid_include { get; set; }

      [JsonProperty("Uri_userid_include")]
      public bool gxTpr_Uri_userid_include { get; set; }

      [JsonProperty("Accesstoken_include")]
      public bool gxTpr_Accesstoken_include { get; set; }

      [JsonProperty("Accesstoken_name")]
      public string gxTpr_Accesstoken_name { get; set; } = "";

      [JsonProperty("Clientid_include")]
      public bool gxTpr_Clientid_include { get; set; }

      [JsonProperty("Clientid_name")]
      public string gxTpr_Clientid_name { get; set; } = "";

      [JsonProperty("Clientsecret_include")]
      public bool gxTpr_Clientsecret_include { get; set; }

      [JsonProperty("Clientsecret_name")]
      public string gxTpr_Clientsecret_name { get; set; } = "";

      /// <summary>
      /// The flags default to false, so a new object switches on no parameter.
      /// </summary>
      [JsonProperty("Userid_include")]
      public bool gxTpr_Userid_include { get; set; }

      [JsonProperty("Userid_name")]
      public string gxTpr_Userid_name { get; set; } = "";

      [JsonProperty("Additionalparameters")]
      public string gxTpr_Additionalparameters { get; set; } = "";

      [JsonProperty("Responseerrordescription_name")]
      public string gxTpr_Responseerrordescription_name { get; set; } = "";

      /// <summary>
      /// The label of the field in the answer that holds a role's external id.
      /// </summary>
      [JsonProperty("Responserole_externalid_name")]
      public string gxTpr_Responserole_externalid_name { get; set; } = "";

      /// <summary>
      /// Starts as a new empty collection, so the properties to read from each role can be added
      /// directly.
      /// </summary>
      [JsonProperty("Responseroleproperties")]
      public GXBaseCollection<SdtPropertySimpleSDT> gxTpr_Responseroleproperties { get; set; } = new GXBaseCollection<SdtPropertySimpleSDT>();

   }

}
