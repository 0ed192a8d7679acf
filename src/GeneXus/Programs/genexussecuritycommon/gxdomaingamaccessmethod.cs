using System;
using System.Collections.Generic;
using GeneXus.Application;
namespace GeneXus.Programs.genexussecuritycommon {
   /// <summary>
   /// Domain of the HTTP methods an identity provider's endpoint is called with. getDescription
   /// returns the name of a method, or "" for an unknown one.
   /// </summary>
   public class gxdomaingamaccessmethod
   {
      private static Dictionary<string,string> domain = new Dictionary<string,string>();
      static gxdomaingamaccessmethod ()
      {
         domain["GET"] = "GET";
         domain["POST"] = "POST";
      }

      public static string getDescription( IGxContext context ,
                                           string key )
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
