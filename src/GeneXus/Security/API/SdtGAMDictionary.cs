using System;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace GeneXus.Security.API
{
   /// <summary>
   /// Named values gathered for a log entry, written out as one JSON object. SDTs and
   /// collections are written as their own JSON.
   /// </summary>
   public class SdtGAMDictionary
   {
      public SdtGAMDictionary( IGxContext context )
      {
      }

      public void set( string key ,
                       object value )
      {
         if ( value is GxUserType )
         {
            values[key] = JToken.Parse(((GxUserType)value).ToJSonString(false, true));
         }
         else if ( value is System.Collections.IEnumerable && ! ( value is string ) )
         {
            values[key] = JToken.Parse(JsonConvert.SerializeObject(value, GxUserType.JsonSettings));
         }
         else
         {
            values[key] = ( value == null ) ? JValue.CreateNull() : JToken.FromObject(value);
         }
      }

      public string tojsonstring( )
      {
         return values.ToString(Formatting.None) ;
      }

      private readonly JObject values = new JObject();
   }

}
