/*
 * Holds one connection entry as JSON-mapped properties: key, repository, name, user, password, a
 * short type code, a language and a list of id/value properties.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// A connection of the connection configuration, with its decrypted user and password.
   /// </summary>
   [Serializable]
   public class SdtConnection : GxUserType
   {
      public SdtConnection( )
      {
      }

      public SdtConnection( IGxContext context )
      {
      }

      [JsonProperty("Key")]
      public string gxTpr_Key { get; set; } = "";

      [JsonProperty("Repository")]
      public string gxTpr_Repository { get; set; } = "";

      [JsonProperty("Name")]
      public string gxTpr_Name { get; set; } = "";

      [JsonProperty("Username")]
      public string gxTpr_Username { get; set; } = "";

      [JsonProperty("Userpassword")]
      public string gxTpr_Userpassword { get; set; } = "";

      /// <summary>
      /// Type is a short code that defaults to zero; this class gives its values no meaning.
      /// </summary>
      [JsonProperty("Type")]
      public short gxTpr_Type { get; set; }

      [JsonProperty("Language")]
      public string gxTpr_Language { get; set; } = "";

      /// <summary>
      /// Starts as an empty collection of SdtConnection_Property, so it is not null after
      /// construction unless reassigned.
      /// </summary>
      [JsonProperty("Properties")]
      public GXBaseCollection<SdtConnection_Property> gxTpr_Properties { get; set; } = new GXBaseCollection<SdtConnection_Property>();

   }

}
