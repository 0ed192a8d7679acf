using System;
using System.Collections.Generic;
using GeneXus.Application;
namespace GeneXus.Programs.genexussecuritycommon {
   /// <summary>
   /// Domain of the steps of an OAuth 2.0 access that the PKCE check knows: 1 the authorization
   /// request (code challenge and method), 2 the token request (code verifier), 3 any other
   /// request. getDescription returns the name of a step, or "" for an unknown one.
   /// </summary>
   public class gxdomaingamoauth20access
   {
      private static Dictionary<short,string> domain = new Dictionary<short,string>();
      static gxdomaingamoauth20access ()
      {
         domain[1] = "Authorize";
         domain[2] = "Token";
         domain[3] = "Other";
      }

      public static string getDescription( IGxContext context ,
                                           short key )
      {
         string value;
         if ( domain.TryGetValue( key, out value) )
         {
            return context.GetMessage( value, "") ;
         }
         return "" ;
      }

   }

}
