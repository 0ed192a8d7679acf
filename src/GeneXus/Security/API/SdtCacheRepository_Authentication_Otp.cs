/*
 * Carries three string settings for one-time passwords, all empty by default and mapped one-to-one
 * to JSON keys by their JsonProperty attributes.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The one-time password settings of a cached authentication type.
   /// </summary>
   [Serializable]
   public class SdtCacheRepository_Authentication_Otp : GxUserType
   {
      public SdtCacheRepository_Authentication_Otp( )
      {
      }

      /// <summary>
      /// The context is ignored, so both constructors give the same empty state.
      /// </summary>
      public SdtCacheRepository_Authentication_Otp( IGxContext context )
      {
      }

      [JsonProperty("Eventsendcode")]
      public string gxTpr_Eventsendcode { get; set; } = "";

      [JsonProperty("Mailmessagesubject")]
      public string gxTpr_Mailmessagesubject { get; set; } = "";

      [JsonProperty("Mailmessagebodyhtml")]
      public string gxTpr_Mailmessagebodyhtml { get; set; } = "";

   }

}
