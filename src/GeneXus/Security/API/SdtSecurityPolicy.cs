/*
 * Holds one SecurityPolicy row keyed by the ints RepId and SecPolId, which Load passes to LoadRow.
 * Every setting column is a long.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>A row of SecurityPolicy (see SdtTableRow).</summary>
   [Serializable]
   public class SdtSecurityPolicy : SdtTableRow
   {
      public SdtSecurityPolicy( )
      {
      }

      public SdtSecurityPolicy( IGxContext context ) : base(context)
      {
      }

      [JsonProperty("RepId")] public int gxTpr_Repid { get; set; }
      [JsonProperty("SecPolId")] public int gxTpr_Secpolid { get; set; }
      /// <summary>
      /// SdtSecurityPolicySDT holds the same settings as int or short, so copying a value from here
      /// needs a narrowing cast. For example, 40000 fits an int but not a short.
      /// </summary>
      [JsonProperty("SecPolWebSesTimeout")] public long gxTpr_Secpolwebsestimeout { get; set; }
      [JsonProperty("SecPolOauthTknExp")] public long gxTpr_Secpoloauthtknexp { get; set; }
      [JsonProperty("SecPolOauthTknMaxRenew")] public long gxTpr_Secpoloauthtknmaxrenew { get; set; }
      [JsonProperty("SecPolOauthRefreshTknExp")] public long gxTpr_Secpoloauthrefreshtknexp { get; set; }
      [JsonProperty("SecPolOauthAccessCodeExp")] public long gxTpr_Secpoloauthaccesscodeexp { get; set; }
      [JsonProperty("SecPolPeriodChgPwd")] public long gxTpr_Secpolperiodchgpwd { get; set; }
      /// <summary>
      /// This is held as a long number, not a bool.
      /// </summary>
      [JsonProperty("SecPolAllowMultConcurrentWebSes")] public long gxTpr_Secpolallowmultconcurrentwebses { get; set; }

      public void Load( int RepId, int SecPolId )
      {
         LoadRow("SecurityPolicy", RepId, SecPolId);
      }

   }

}
