/*
 * Groups the client id and secret, the remote repository GUID, a server key and URL, and a
 * single-logout flag that one cached authentication type keeps under its Gamremote key.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The settings of a cached authentication type that signs in through a remote GAM server.
   /// </summary>
   [Serializable]
   public class SdtCacheRepository_Authentication_Gamremote : GxUserType
   {
      public SdtCacheRepository_Authentication_Gamremote( )
      {
      }

      public SdtCacheRepository_Authentication_Gamremote( IGxContext context )
      {
      }

      [JsonProperty("Clientid")]
      public string gxTpr_Clientid { get; set; } = "";

      /// <summary>
      /// A plain string written out with the rest when the object is serialized.
      /// </summary>
      [JsonProperty("Clientsecret")]
      public string gxTpr_Clientsecret { get; set; } = "";

      [JsonProperty("Remoterepositoryguid")]
      public string gxTpr_Remoterepositoryguid { get; set; } = "";

      [JsonProperty("Remoteserverkey")]
      public string gxTpr_Remoteserverkey { get; set; } = "";

      [JsonProperty("Remoteserverurl")]
      public string gxTpr_Remoteserverurl { get; set; } = "";

      /// <summary>
      /// Separate from the Sloenable flags on the OAuth 2.0 sign-out and logout objects.
      /// </summary>
      [JsonProperty("Sloenable")]
      public bool gxTpr_Sloenable { get; set; }

   }

}
