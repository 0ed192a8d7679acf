/*
 * Six independent flags, one per scope, each false until set and serialized under the JSON key in
 * its attribute.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The GAM scopes that a scope list asks for.
   /// </summary>
   [Serializable]
   public class SdtGAMApplicationValidScopes_SDT : GxUserType
   {
      public SdtGAMApplicationValidScopes_SDT( )
      {
      }

      /// <summary>
      /// Ignores the context, so both constructors leave every flag false.
      /// </summary>
      public SdtGAMApplicationValidScopes_SDT( IGxContext context )
      {
      }

      [JsonProperty("Gam_user_data")]
      public bool gxTpr_Gam_user_data { get; set; }

      [JsonProperty("Gam_user_additional_data")]
      public bool gxTpr_Gam_user_additional_data { get; set; }

      [JsonProperty("Gam_user_roles")]
      public bool gxTpr_Gam_user_roles { get; set; }

      /// <summary>
      /// The Session_ flags sit beside the Gam_ flags with no rule between them in this class, so
      /// any combination may be set.
      /// </summary>
      [JsonProperty("Session_initial_prop")]
      public bool gxTpr_Session_initial_prop { get; set; }

      [JsonProperty("Session_app_data")]
      public bool gxTpr_Session_app_data { get; set; }

      [JsonProperty("Gam_idp")]
      public bool gxTpr_Gam_idp { get; set; }

   }

}
