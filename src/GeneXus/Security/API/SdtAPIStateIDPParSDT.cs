/*
 * Holds, as one JSON-serializable object, what is needed to resume a sign-in when the identity
 * provider answers: the state value, the client and its URLs, PKCE data, the nonce and the allowed
 * scopes. Strings start empty, and both collections and the scope object start as new instances.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The login state an identity provider keeps between the sign-in request and its answer
   /// (table LoginTmp, through gamstateidpapi).
   /// </summary>
   [Serializable]
   public class SdtAPIStateIDPParSDT : GxUserType
   {
      public SdtAPIStateIDPParSDT( )
      {
      }

      public SdtAPIStateIDPParSDT( IGxContext context )
      {
      }

      [JsonProperty("State")]
      public string gxTpr_State { get; set; } = "";

      [JsonProperty("Type")]
      public string gxTpr_Type { get; set; } = "";

      [JsonProperty("Applicationid")]
      public long gxTpr_Applicationid { get; set; }

      [JsonProperty("Localloginurl")]
      public string gxTpr_Localloginurl { get; set; } = "";

      [JsonProperty("Clientid")]
      public string gxTpr_Clientid { get; set; } = "";

      [JsonProperty("Clienturl")]
      public string gxTpr_Clienturl { get; set; } = "";

      [JsonProperty("Repositoryssorest")]
      public string gxTpr_Repositoryssorest { get; set; } = "";

      [JsonProperty("Oauthtype")]
      public string gxTpr_Oauthtype { get; set; } = "";

      [JsonProperty("Pkce_method")]
      public string gxTpr_Pkce_method { get; set; } = "";

      /// <summary>
      /// The JSON name is spelled Pkce_challange, and serialized text carries that exact spelling.
      /// Renaming it changes what stored state contains.
      /// </summary>
      [JsonProperty("Pkce_challange")]
      public string gxTpr_Pkce_challange { get; set; } = "";

      [JsonProperty("Nonce")]
      public string gxTpr_Nonce { get; set; } = "";

      [JsonProperty("Custom")]
      public string gxTpr_Custom { get; set; } = "";

      /// <summary>
      /// Created empty here, so items can be added without allocating the collection first.
      /// </summary>
      [JsonProperty("Initialproperties")]
      public GXBaseCollection<SdtPropertySimpleSDT> gxTpr_Initialproperties { get; set; } = new GXBaseCollection<SdtPropertySimpleSDT>();

      /// <summary>
      /// A short with no initializer, so it reads zero until set.
      /// </summary>
      [JsonProperty("Idptype")]
      public short gxTpr_Idptype { get; set; }

      [JsonProperty("Scopeallow")]
      public SdtGAMApplicationValidScopes_SDT gxTpr_Scopeallow { get; set; } = new SdtGAMApplicationValidScopes_SDT();

      [JsonProperty("Scopeslist")]
      public string gxTpr_Scopeslist { get; set; } = "";

   }

}
