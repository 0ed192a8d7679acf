/*
 * Carries the inputs of an external sign-in or sign-out request as JSON-mapped properties. These
 * are the Parm_ strings and shorts as received, an origin value, two flags and the application the
 * request is for.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The parameters of a request to sign in or out through an external or remote identity
   /// provider, and the application it comes for.
   /// </summary>
   [Serializable]
   public class SdtGAMExternalAuthenticatinInputSDT : GxUserType
   {
      public SdtGAMExternalAuthenticatinInputSDT( )
      {
      }

      /// <summary>
      /// The context is ignored, but the Application member is still built with its own
      /// parameterless constructor.
      /// </summary>
      public SdtGAMExternalAuthenticatinInputSDT( IGxContext context )
      {
      }

      /// <summary>
      /// Every Parm_ string defaults to empty rather than null, so a missing parameter reads as an
      /// empty string.
      /// </summary>
      [JsonProperty("Parm_token")]
      public string gxTpr_Parm_token { get; set; } = "";

      [JsonProperty("Parm_state")]
      public string gxTpr_Parm_state { get; set; } = "";

      [JsonProperty("Parm_clientid")]
      public string gxTpr_Parm_clientid { get; set; } = "";

      [JsonProperty("Parm_redirecturi")]
      public string gxTpr_Parm_redirecturi { get; set; } = "";

      [JsonProperty("Parm_repositoryssorest")]
      public string gxTpr_Parm_repositoryssorest { get; set; } = "";

      [JsonProperty("Parm_scope")]
      public string gxTpr_Parm_scope { get; set; } = "";

      /// <summary>
      /// The PKCE method and challenge are stored as given; nothing here checks that they match or
      /// are present together.
      /// </summary>
      [JsonProperty("Parm_pkce_method")]
      public string gxTpr_Parm_pkce_method { get; set; } = "";

      [JsonProperty("Parm_pkce_challenge")]
      public string gxTpr_Parm_pkce_challenge { get; set; } = "";

      [JsonProperty("Parm_nonce")]
      public string gxTpr_Parm_nonce { get; set; } = "";

      [JsonProperty("Parm_custom")]
      public string gxTpr_Parm_custom { get; set; } = "";

      [JsonProperty("Parm_initialproperties")]
      public string gxTpr_Parm_initialproperties { get; set; } = "";

      /// <summary>
      /// Parm_isserverip and Parm_firstcall are shorts rather than booleans, and both default to
      /// zero.
      /// </summary>
      [JsonProperty("Parm_isserverip")]
      public short gxTpr_Parm_isserverip { get; set; }

      [JsonProperty("Parm_firstcall")]
      public short gxTpr_Parm_firstcall { get; set; }

      [JsonProperty("Origintypevalue")]
      public string gxTpr_Origintypevalue { get; set; } = "";

      [JsonProperty("Isidentityprovider")]
      public bool gxTpr_Isidentityprovider { get; set; }

      [JsonProperty("Scope_gam_idp")]
      public bool gxTpr_Scope_gam_idp { get; set; }

      /// <summary>
      /// Application starts as a new SdtApplicationSDT instance, so it is not null after
      /// construction unless reassigned.
      /// </summary>
      [JsonProperty("Application")]
      public SdtApplicationSDT gxTpr_Application { get; set; } = new SdtApplicationSDT();

   }

}
