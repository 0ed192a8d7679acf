/*
 * Holds one id and value pair as two strings under the JSON keys "Id" and "Value", both starting
 * empty. It is the element type of the Initialproperties lists in SdtSessionSDT and
 * SdtGAMSessionJSON_SDT.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// A property given by id and value.
   /// </summary>
   [Serializable]
   public class SdtPropertySimpleSDT : GxUserType
   {
      public SdtPropertySimpleSDT( )
      {
      }

      public SdtPropertySimpleSDT( IGxContext context )
      {
      }

      [JsonProperty("Id")]
      public string gxTpr_Id { get; set; } = "";

      [JsonProperty("Value")]
      public string gxTpr_Value { get; set; } = "";

   }

}
