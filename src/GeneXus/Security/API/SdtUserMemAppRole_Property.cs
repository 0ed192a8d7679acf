/*
 * Holds one property row of a user application role and marks itself modified whenever one of its
 * three values is assigned.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>A property of a user application role (level Prop of SdtUserMemAppRole).</summary>
   [Serializable]
   public class SdtUserMemAppRole_Property : GxUserType
   {
      public SdtUserMemAppRole_Property( )
      {
      }

      public SdtUserMemAppRole_Property( IGxContext context )
      {
      }

      [JsonProperty("Mode")] public string gxTpr_Mode { get; set; } = "";
      /// <summary>1 once a value of the row is set: the business component then saves the row.</summary>
      public short gxTpr_Modified { get; set; }
      /// <summary>
      /// Any assignment through these setters sets Modified to 1, even when the value is already
      /// held and including Newtonsoft deserialization. The backing fields are initialized
      /// directly, so a new instance starts with Modified 0, and nothing here resets it.
      /// </summary>
      [JsonProperty("UserMemAppRolePropId")] public string gxTpr_Usermemapprolepropid { get { return userMemAppRolePropId ; } set { userMemAppRolePropId = value; gxTpr_Modified = 1; } }
      [JsonProperty("UserMemAppRolePropToken")] public string gxTpr_Usermemapproleproptoken { get { return userMemAppRolePropToken ; } set { userMemAppRolePropToken = value; gxTpr_Modified = 1; } }
      [JsonProperty("UserMemAppRolePropValue")] public string gxTpr_Usermemapprolepropvalue { get { return userMemAppRolePropValue ; } set { userMemAppRolePropValue = value; gxTpr_Modified = 1; } }
      /// <summary>
      /// The _Z members are plain properties, so setting them does not mark the row modified.
      /// </summary>
      public string gxTpr_Usermemapprolepropid_Z { get; set; } = "";
      public string gxTpr_Usermemapproleproptoken_Z { get; set; } = "";
      public string gxTpr_Usermemapprolepropvalue_Z { get; set; } = "";
      private string userMemAppRolePropId = "" ;
      private string userMemAppRolePropToken = "" ;
      private string userMemAppRolePropValue = "" ;
   }

}
