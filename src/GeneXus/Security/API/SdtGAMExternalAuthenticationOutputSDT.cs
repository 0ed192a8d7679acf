using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// What an external authentication gives back to its caller.
   /// </summary>
   [Serializable]
   public class SdtGAMExternalAuthenticationOutputSDT : GxUserType
   {
      public SdtGAMExternalAuthenticationOutputSDT( )
      {
      }

      public SdtGAMExternalAuthenticationOutputSDT( IGxContext context )
      {
      }

   }

}
