// Stand-in for the runtime's collections and SDT base classes (GeneXus.Utils): 1-based items,
// and JSON of SDTs and collections through Newtonsoft.Json. An SDT names the JSON field of each
// of its gxTpr_ properties with [JsonProperty("Name")]; other members are not serialised.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using GeneXus.Application;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace GeneXus.Utils
{
   public interface IGxCollection
   {
      int Count { get; }
      void Add(object item, int index);
      object Item(int index);
      decimal GetNumeric(int index);
      string GetString(int index);
      void Clear();
      string ToJSonString(bool includeState);
      bool FromJSonString(string json);
   }

   internal static class GxJson
   {
      private sealed class SdtContractResolver : DefaultContractResolver
      {
         protected override IList<JsonProperty> CreateProperties(Type type, MemberSerialization memberSerialization)
         {
            IList<JsonProperty> properties = base.CreateProperties(type, memberSerialization);
            if (!typeof(GxUserType).IsAssignableFrom(type))
               return properties;
            List<JsonProperty> named = new List<JsonProperty>();
            foreach (JsonProperty property in properties)
            {
               if (property.AttributeProvider.GetAttributes(typeof(JsonPropertyAttribute), true).Count > 0)
                  named.Add(property);
            }
            return named;
         }
      }

      internal static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
      {
         ContractResolver = new SdtContractResolver(),
         DateFormatString = "yyyy-MM-ddTHH:mm:ss",
         ObjectCreationHandling = ObjectCreationHandling.Replace,
         MissingMemberHandling = MissingMemberHandling.Ignore,
         NullValueHandling = NullValueHandling.Ignore,
         Culture = CultureInfo.InvariantCulture,
      };

      internal static string Serialize(object value) => JsonConvert.SerializeObject(value, Settings);

      internal static bool Populate(string json, object target)
      {
         try
         {
            JsonConvert.PopulateObject(json, target, Settings);
            return true;
         }
         catch (JsonException)
         {
            return false;
         }
      }
   }

   /// <summary>Base of every SDT.</summary>
   public class GxUserType
   {
      /// <summary>The JSON settings of SDTs, for code that writes an SDT or a collection of them.</summary>
      public static JsonSerializerSettings JsonSettings => GxJson.Settings;

      public virtual string ToJSonString(bool includeState) => ToJSonString(includeState, true);
      public virtual string ToJSonString(bool includeState, bool includeNonInitialized) => GxJson.Serialize(this);

      public bool FromJSonString(string json, GXBaseCollection<SdtMessages_Message> messages)
      {
         if (string.IsNullOrWhiteSpace(json))
            return false;
         return GxJson.Populate(json, this);
      }

      public bool FromJSonString(string json) => FromJSonString(json, null);

      /// <summary>A deep copy, made through the SDT's JSON.</summary>
      public object Clone()
      {
         GxUserType copy = (GxUserType)Activator.CreateInstance(GetType());
         GxJson.Populate(GxJson.Serialize(this), copy);
         return copy;
      }

      public void Copy(GxUserType source) => GxJson.Populate(GxJson.Serialize(source), this);
   }

   /// <summary>Base of the business-component SDTs.</summary>
   public class GxSilentTrnSdt : GxUserType
   {
   }

   public interface IGxSilentTrn
   {
      IGxContext context { get; set; }
      int Errors();
      msglist GetMessages();
      string GetMode();
   }

   /// <summary>A collection of SDTs; items are numbered from 1.</summary>
   public class GXBaseCollection<T> : List<T>
   {
      public GXBaseCollection() { }
      public GXBaseCollection(IGxContext context, string type, string nameSpace) { }

      /// <summary>Adds at the end when index is 0, else at the 1-based position index.</summary>
      public void Add(T item, int index)
      {
         if (index <= 0 || index > Count)
            base.Add(item);
         else
            Insert(index - 1, item);
      }

      public T Item(int index) => this[index - 1];

      /// <summary>Removes the 1-based item index.</summary>
      public void RemoveElement(int index) => RemoveAt(index - 1);

      public void ClearCollection() => Clear();

      public string ToJSonString(bool includeState) => GxJson.Serialize(this);

      public bool FromJSonString(string json, GXBaseCollection<SdtMessages_Message> messages)
      {
         Clear();
         return !string.IsNullOrWhiteSpace(json) && GxJson.Populate(json, this);
      }
   }

   /// <summary>A collection of simple values (strings, numbers); items are numbered from 1.</summary>
   public class GxSimpleCollection<T> : List<T>, IGxCollection
   {
      public void Add(T item, int index)
      {
         if (index <= 0 || index > Count)
            base.Add(item);
         else
            Insert(index - 1, item);
      }

      void IGxCollection.Add(object item, int index) => Add((T)Convert.ChangeType(item, typeof(T), CultureInfo.InvariantCulture), index);
      object IGxCollection.Item(int index) => this[index - 1];
      public T Item(int index) => this[index - 1];
      decimal IGxCollection.GetNumeric(int index) => Convert.ToDecimal(this[index - 1], CultureInfo.InvariantCulture);
      /// <summary>The 1-based item index of a collection of numbers, in its own type.</summary>
      public T GetNumeric(int index) => this[index - 1];
      public string GetString(int index) => Convert.ToString(this[index - 1], CultureInfo.InvariantCulture);
      public string ToJSonString(bool includeState) => GxJson.Serialize(this);

      public bool FromJSonString(string json)
      {
         Clear();
         return !string.IsNullOrWhiteSpace(json) && GxJson.Populate(json, this);
      }

      public bool FromJSonString(string json, GXBaseCollection<SdtMessages_Message> messages) => FromJSonString(json);
   }

   /// <summary>A collection of objects of any type; items are numbered from 1.</summary>
   public class GxUnknownObjectCollection : List<object>
   {
      public object Item(int index) => this[index - 1];
   }
}
