using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// Base of the business-component SDTs whose transaction is not in the repository. Each one
   /// declares the columns of its table as [JsonProperty] members named like the columns, keys
   /// first; Load(keys) reads its row with one parameterised query (sdttablerow__default) and sets
   /// Mode to UPD when the row is found, INS when not.
   /// </summary>
   public abstract class SdtTableRow : GxSilentTrnSdt
   {
      protected SdtTableRow( )
      {
      }

      protected SdtTableRow( IGxContext context )
      {
         this.context = context;
      }

      protected IGxContext context ;

      [JsonProperty("Mode")]
      public string gxTpr_Mode { get; set; } = "";

      /// <summary>The column members of the SDT, in declaration order (scalar values only).</summary>
      private PropertyInfo[] Columns( )
      {
         List<PropertyInfo> columns = new List<PropertyInfo>();
         foreach ( PropertyInfo property in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) )
         {
            JsonPropertyAttribute name = property.GetCustomAttribute<JsonPropertyAttribute>();
            if ( name != null && ( property.PropertyType.IsPrimitive || property.PropertyType == typeof(string) || property.PropertyType == typeof(DateTime) ) )
               columns.Add(property);
         }
         return columns.ToArray();
      }

      /// <summary>Reads the row of the table whose first key columns hold the given values.</summary>
      protected void LoadRow( string table ,
                              params object[] keys )
      {
         PropertyInfo[] columns = Columns();
         StringBuilder sql = new StringBuilder("SELECT ");
         for ( int i = 0 ; i < columns.Length ; i++ )
            sql.Append(i == 0 ? "" : ", ").Append('"').Append(columns[i].GetCustomAttribute<JsonPropertyAttribute>().PropertyName).Append('"');
         sql.Append(" FROM \"").Append(table).Append('"');
         for ( int i = 0 ; i < keys.Length ; i++ )
            sql.Append(i == 0 ? " WHERE " : " AND ").Append('"').Append(columns[i].GetCustomAttribute<JsonPropertyAttribute>().PropertyName).Append("\" = ?");
         Type[] types = Array.ConvertAll(columns, c => c.PropertyType);
         Object[] buffer = new Object[columns.Length];
         IDataStoreProvider pr_default = new DataStoreProvider(context, new sdttablerow__default(sql.ToString(), keys, types), new Object[][] {buffer});
         pr_default.execute(0, keys);
         bool found = ( pr_default.getStatus(0) != 101 );
         for ( int i = 0 ; i < columns.Length ; i++ )
            columns[i].SetValue(this, found ? buffer[i] : ( i < keys.Length ? Convert.ChangeType(keys[i], types[i]) : ( types[i] == typeof(string) ? "" : Activator.CreateInstance(types[i]) ) ));
         pr_default.close(0);
         gxTpr_Mode = ( found ? "UPD" : "INS" );
      }

      /// <summary>
      /// Copies onto target the column members of source that hold a value (not the type's
      /// default): the values a caller set on a fresh SDT before an update.
      /// </summary>
      public static void CopySetValues( GxUserType source ,
                                        GxUserType target )
      {
         foreach ( PropertyInfo property in source.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) )
         {
            if ( property.GetCustomAttribute<JsonPropertyAttribute>() == null || property.Name == "gxTpr_Mode" || !property.CanWrite )
               continue;
            object value = property.GetValue(source);
            bool isDefault = ( value == null || ( value is string text && text.Length == 0 ) || ( value is System.Collections.ICollection list && list.Count == 0 ) || ( value.GetType().IsValueType && value.Equals(Activator.CreateInstance(value.GetType())) ) );
            if ( !isDefault )
               property.SetValue(target, value);
         }
      }

   }

}
