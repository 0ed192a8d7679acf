/*
 * Carries thirteen yes/no flags, one for each piece of user data, plus a text field for the
 * authentication type's type. It is a plain data object with no logic.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// Which of the data a repository may require a user has, and the type of the user's
   /// authentication type.
   /// </summary>
   [Serializable]
   public class SdtValidRequiredDataParSDT : GxUserType
   {
      public SdtValidRequiredDataParSDT( )
      {
      }

      public SdtValidRequiredDataParSDT( IGxContext context )
      {
      }

      /// <summary>
      /// Every flag starts false, so a new instance reports that none of the data is present until
      /// a caller sets it.
      /// </summary>
      [JsonProperty("Hasemail")]
      public bool gxTpr_Hasemail { get; set; }

      [JsonProperty("Hasfirstname")]
      public bool gxTpr_Hasfirstname { get; set; }

      [JsonProperty("Haslastname")]
      public bool gxTpr_Haslastname { get; set; }

      [JsonProperty("Hasbirthday")]
      public bool gxTpr_Hasbirthday { get; set; }

      [JsonProperty("Hasgender")]
      public bool gxTpr_Hasgender { get; set; }

      [JsonProperty("Hasphone")]
      public bool gxTpr_Hasphone { get; set; }

      [JsonProperty("Hasaddress")]
      public bool gxTpr_Hasaddress { get; set; }

      [JsonProperty("Hascity")]
      public bool gxTpr_Hascity { get; set; }

      [JsonProperty("Hasstate")]
      public bool gxTpr_Hasstate { get; set; }

      [JsonProperty("Haspostcode")]
      public bool gxTpr_Haspostcode { get; set; }

      [JsonProperty("Haslanguage")]
      public bool gxTpr_Haslanguage { get; set; }

      [JsonProperty("Hastimezone")]
      public bool gxTpr_Hastimezone { get; set; }

      [JsonProperty("Hasphoto")]
      public bool gxTpr_Hasphoto { get; set; }

      /// <summary>
      /// Starts as the empty string; no allowed values are checked here.
      /// </summary>
      [JsonProperty("Userauttypetype")]
      public string gxTpr_Userauttypetype { get; set; } = "";

   }

}
