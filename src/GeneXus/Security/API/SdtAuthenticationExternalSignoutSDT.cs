/*
 * Describes how to build a sign-out call to an identity provider: the endpoint and HTTP method,
 * one custom header, and optional parameters, each switched by an _include flag and labelled by
 * the _name field beside it. Responseerrordescription_name gives the label of the error text in
 * the answer. All strings start empty and all flags start false, so a new object switches on no
 * parameter.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// How an identity provider is signed out of: its URL and method, the header and the
   /// parameters sent, and the label of its error description.
   /// </summary>
   [Serializable]
   public class SdtAuthenticationExternalSignoutSDT : GxUserType
   {
      public SdtAuthenticationExternalSignoutSDT( )
      {
      }

      public SdtAuthenticationExternalSignoutSDT( IGxContext context )
      {
      }

      [JsonProperty("Url")]
      public string gxTpr_Url { get; set; } = "";

      /// <summary>
      /// A string. The values gxdomaingamaccessmethod knows are GET and POST, and its
      /// getDescription returns an empty string for anything else.
      /// </summary>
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

      /// <summary>
      /// Each _include flag pairs with the _name field that follows it, which gives that
      /// parameter's label.
      /// </summary>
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

      [JsonProperty("State_include")]
      public bool gxTpr_State_include { get; set; }

      [JsonProperty("State_name")]
      public string gxTpr_State_name { get; set; } = "";

      [JsonProperty("Userid_include")]
      public bool gxTpr_Userid_include { get; set; }

      [JsonProperty("Userid_name")]
      public string gxTpr_Userid_name { get; set; } = "";

      [JsonProperty("Redirecturl_include")]
      public bool gxTpr_Redirecturl_include { get; set; }

      [JsonProperty("Redirecturl_name")]
      public string gxTpr_Redirecturl_name { get; set; } = "";

      /// <summary>
      /// Unlike the other parameters, the redirect URL also carries its own value here.
      /// </summary>
      [JsonProperty("Redirecturl_value")]
      public string gxTpr_Redirecturl_value { get; set; } = "";

      /// <summary>
      /// A single free-form string, so its format is set by whoever reads it.
      /// </summary>
      [JsonProperty("Additionalparameters")]
      public string gxTpr_Additionalparameters { get; set; } = "";

      [JsonProperty("Responseerrordescription_name")]
      public string gxTpr_Responseerrordescription_name { get; set; } = "";

   }

}
