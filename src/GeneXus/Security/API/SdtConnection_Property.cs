/*
 * A single id/value pair of strings, both empty by default, read and written under the JSON keys
 * Id and Value.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// A property of a connection.
   /// </summary>
   [Serializable]
   public class SdtConnection_Property : GxUserType
   {
      public SdtConnection_Property( )
      {
      }

      /// <summary>
      /// The context argument is ignored.
      /// </summary>
      public SdtConnection_Property( IGxContext context )
      {
      }

      [JsonProperty("Id")]
      public string gxTpr_Id { get; set; } = "";

      [JsonProperty("Value")]
      public string gxTpr_Value { get; set; } = "";

   }

}
