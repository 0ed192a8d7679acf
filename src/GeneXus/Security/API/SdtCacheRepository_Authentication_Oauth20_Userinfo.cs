/*
 * Carries the Oauth20.Userinfo settings as plain JSON-mapped properties. These cover the request
 * URL and method, which values go into the request and under what names, a header key/value pair,
 * and the names used for each user field read from a response. The class only stores these values.
 * Newtonsoft.Json reads and writes each property under the key in its JsonProperty attribute.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The OAuth 2.0 settings of a cached authentication type: part Oauth20.Userinfo.
   /// </summary>
   [Serializable]
   public class SdtCacheRepository_Authentication_Oauth20_Userinfo : GxUserType
   {
      /// <summary>
      /// Leaves every member at its initializer: strings empty, flags false and the property list
      /// an empty collection, so no member starts null.
      /// </summary>
      public SdtCacheRepository_Authentication_Oauth20_Userinfo( )
      {
      }

      /// <summary>
      /// The context argument is neither stored nor used, so this builds the same empty state as
      /// the parameterless constructor.
      /// </summary>
      public SdtCacheRepository_Authentication_Oauth20_Userinfo( IGxContext context )
      {
      }

      /// <summary>
      /// The _include flags (Accesstoken, Clientid, Clientsecret, Userid) each pair with a _name
      /// string of the same prefix; they default to false and empty.
      /// </summary>
      [JsonProperty("Accesstoken_include")]
      public bool gxTpr_Accesstoken_include { get; set; }

      [JsonProperty("Accesstoken_name")]
      public string gxTpr_Accesstoken_name { get; set; } = "";

      [JsonProperty("Additionalparameters")]
      public string gxTpr_Additionalparameters { get; set; } = "";

      [JsonProperty("Clientid_include")]
      public bool gxTpr_Clientid_include { get; set; }

      [JsonProperty("Clientid_name")]
      public string gxTpr_Clientid_name { get; set; } = "";

      [JsonProperty("Clientsecret_include")]
      public bool gxTpr_Clientsecret_include { get; set; }

      [JsonProperty("Clientsecret_name")]
      public string gxTpr_Clientsecret_name { get; set; } = "";

      /// <summary>
      /// Header_authorization_include and Header_userid_include are separate flags, while
      /// Header_key and Header_value form one key/value pair kept as two strings.
      /// </summary>
      [JsonProperty("Header_authorization_include")]
      public bool gxTpr_Header_authorization_include { get; set; }

      [JsonProperty("Header_key")]
      public string gxTpr_Header_key { get; set; } = "";

      [JsonProperty("Header_userid_include")]
      public bool gxTpr_Header_userid_include { get; set; }

      [JsonProperty("Header_value")]
      public string gxTpr_Header_value { get; set; } = "";

      [JsonProperty("Method")]
      public string gxTpr_Method { get; set; } = "";

      [JsonProperty("Responseerrordescription_name")]
      public string gxTpr_Responseerrordescription_name { get; set; } = "";

      [JsonProperty("Responseuserbirthday_name")]
      public string gxTpr_Responseuserbirthday_name { get; set; } = "";

      [JsonProperty("Responseuseremail_name")]
      public string gxTpr_Responseuseremail_name { get; set; } = "";

      [JsonProperty("Responseuserexternalid_name")]
      public string gxTpr_Responseuserexternalid_name { get; set; } = "";

      [JsonProperty("Responseuserfirstname_name")]
      public string gxTpr_Responseuserfirstname_name { get; set; } = "";

      [JsonProperty("Responseusergender_name")]
      public string gxTpr_Responseusergender_name { get; set; } = "";

      /// <summary>
      /// Responseusergender_values is a single string rather than a collection, and this class does
      /// not parse it.
      /// </summary>
      [JsonProperty("Responseusergender_values")]
      public string gxTpr_Responseusergender_values { get; set; } = "";

      [JsonProperty("Responseuserlanguage_name")]
      public string gxTpr_Responseuserlanguage_name { get; set; } = "";

      /// <summary>
      /// The only boolean among the Response* members; the others are strings holding names.
      /// </summary>
      [JsonProperty("Responseuserlastname_generateautomatic")]
      public bool gxTpr_Responseuserlastname_generateautomatic { get; set; }

      [JsonProperty("Responseuserlastname_name")]
      public string gxTpr_Responseuserlastname_name { get; set; } = "";

      [JsonProperty("Responseusername_name")]
      public string gxTpr_Responseusername_name { get; set; } = "";

      /// <summary>
      /// Starts as an empty collection, so items can be added without a null check; its JSON key
      /// keeps the casing Responseuserproperties.
      /// </summary>
      [JsonProperty("Responseuserproperties")]
      public GXBaseCollection<SdtPropertySimpleSDT> gxTpr_Responseuserproperties { get; set; } = new GXBaseCollection<SdtPropertySimpleSDT>();

      [JsonProperty("Responseusertimezone_name")]
      public string gxTpr_Responseusertimezone_name { get; set; } = "";

      [JsonProperty("Responseuserurlimage_name")]
      public string gxTpr_Responseuserurlimage_name { get; set; } = "";

      [JsonProperty("Responseuserurlprofile_name")]
      public string gxTpr_Responseuserurlprofile_name { get; set; } = "";

      [JsonProperty("Responseuserverifiedemail_name")]
      public string gxTpr_Responseuserverifiedemail_name { get; set; } = "";

      [JsonProperty("Uri_userid_include")]
      public bool gxTpr_Uri_userid_include { get; set; }

      /// <summary>
      /// Url and Method are plain strings with no validation, and an empty string is their default.
      /// </summary>
      [JsonProperty("Url")]
      public string gxTpr_Url { get; set; } = "";

      [JsonProperty("Userid_include")]
      public bool gxTpr_Userid_include { get; set; }

      [JsonProperty("Userid_name")]
      public string gxTpr_Userid_name { get; set; } = "";

   }

}
