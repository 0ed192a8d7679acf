/*
 * Wraps a call to dorvotor as a COM+ serviced component, passing all eight arguments through
 * unchanged. Exceptions are caught instead of rethrown, so callers always see a normal return,
 * even when the call fails.
 */
namespace Jalnora.Security.API.Db2Udb

{
   using System;
   using System.EnterpriseServices;
   using Jalnora.Security.API.Db2Udb;
   using GeneXus.Utils;


	using GeneXus;

   using System; 

   /// <summary>
   /// NotSupported keeps the component out of any caller's transaction.
   /// </summary>
   [Transaction(TransactionOption.NotSupported)]
   public class dorvotorQC : ServicedComponent, IdorvotorQC
   {


      public void execute( string aP0_pAdminUser ,
                       string aP1_pAdminPass ,
                       string aP2_TargetDir ,
                       bool aP3_ExportUser ,
                       bool aP4_ExportRoles ,
                       string aP5_RepositoryId ,
                       string aP6_AppsList ,
                       string aP7_pCustomRoleListJson )
      {
         try
         {
            // A new instance per call, so no state carries between calls.
            new  Jalnora.Security.API.Db2Udb.dorvotor().execute(  aP0_pAdminUser,  aP1_pAdminPass,  aP2_TargetDir,  aP3_ExportUser,  aP4_ExportRoles,  aP5_RepositoryId,  aP6_AppsList,  aP7_pCustomRoleListJson ) ;
         }
         catch( Exception ex)
         {
            // Logs the failure to the event log, then echoes it to the console.
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U13 - Tr",ex);
            System.Console.WriteLine(ex.ToString());
         }
      }

   }

}
