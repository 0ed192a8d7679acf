using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// A property of a repository: its id, token and value.
   /// </summary>
   [Serializable]
   public class SdtPropertySDT : GxUserType
   {
      public SdtPropertySDT( )
      {
      }

      public SdtPropertySDT( IGxContext context )
      {
      }

      [JsonProperty("Id")]
      public string gxTpr_Id { get; set; } = "";

      [JsonProperty("Token")]
      public string gxTpr_Token { get; set; } = "";

      [JsonProperty("Value")]
      public string gxTpr_Value { get; set; } = "";

   }

}
