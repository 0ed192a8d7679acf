/*
 * Carries one client connection's settings, the user's password among them, as a plain object
 * whose JSON keys come from the JsonProperty attributes rather than from the C# property names.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The connection a client uses (kept as JSON in the web session under GAMConCli).
   /// </summary>
   [Serializable]
   public class SdtCacheConnectionCli : GxUserType
   {
      public SdtCacheConnectionCli( )
      {
      }

      /// <summary>
      /// The context is neither stored nor passed to a base constructor, so this builds the same
      /// object as the parameterless constructor.
      /// </summary>
      public SdtCacheConnectionCli( IGxContext context )
      {
      }

      [JsonProperty("Key")]
      public string gxTpr_Key { get; set; } = "";

      [JsonProperty("Name")]
      public string gxTpr_Name { get; set; } = "";

      [JsonProperty("Repository")]
      public string gxTpr_Repository { get; set; } = "";

      [JsonProperty("Username")]
      public string gxTpr_Username { get; set; } = "";

      [JsonProperty("Userpassword")]
      public string gxTpr_Userpassword { get; set; } = "";

      /// <summary>
      /// A short, zero until set; the codes it may hold are not named in this code.
      /// </summary>
      [JsonProperty("Type")]
      public short gxTpr_Type { get; set; }

      [JsonProperty("Language")]
      public string gxTpr_Language { get; set; } = "";

   }

}
