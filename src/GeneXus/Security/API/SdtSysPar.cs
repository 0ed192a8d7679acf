/*
 * Holds one SysPar row of two strings, the id and the value. Load reads the row through cursor 1
 * of syspar_bc__default. It sets Mode to "UPD" when the row exists and "INS" when it does not.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using Jalnora.Security.API;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>A row of SysPar, read through the cursors of syspar_bc__default.</summary>
   [Serializable]
   public class SdtSysPar : SdtTableRow
   {
      public SdtSysPar( )
      {
      }

      public SdtSysPar( IGxContext context ) : base(context)
      {
      }

      [JsonProperty("SysParId")] public string gxTpr_Sysparid { get; set; } = "";
      [JsonProperty("SysParVal")] public string gxTpr_Sysparval { get; set; } = "";

      public void Load( string SysParId )
      {
         // Cursor 1 (BC00043) reads the row by its key.
         string[] BC00043_A36SysParId = new string[] {""} ;
         // Each output buffer is a one-element array, and slot 0 is read after execute.
         string[] BC00043_A37SysParVal = new string[] {""} ;
         // The buffer table has a null slot 0 and puts the buffers in slot 1, matching the cursor
         // number 1 used below.
         IDataStoreProvider pr_default = new DataStoreProvider(context, new syspar_bc__default(), new Object[][] { null, new Object[] {BC00043_A36SysParId, BC00043_A37SysParVal} });
         pr_default.execute(1, new Object[] {SysParId});
         // This code treats status 101 as meaning no row was found.
         bool found = ( pr_default.getStatus(1) != 101 );
         pr_default.close(1);
         // For example, Load("A") with no matching row gives id "A", value "" and Mode "INS". With
         // a matching row, both values come from the buffers and Mode is "UPD".
         gxTpr_Sysparid = ( found ? BC00043_A36SysParId[0] : SysParId );
         gxTpr_Sysparval = ( found ? BC00043_A37SysParVal[0] : "" );
         gxTpr_Mode = ( found ? "UPD" : "INS" );
      }

   }

}
