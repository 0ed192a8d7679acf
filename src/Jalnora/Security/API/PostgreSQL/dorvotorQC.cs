/*
 * Wraps a worker in a COM+ serviced component: each execute call creates a new dorvotor and
 * forwards all eight arguments to it unchanged and in order. Exceptions from it are caught,
 * written to the event log and console, and not rethrown, so callers see no failure.
 */
namespace Jalnora.Security.API.PostgreSQL {
   using System;
   using System.Data.SqlClient;
   using System.Data.SqlTypes;
   using System.EnterpriseServices;
   using System.Web;
   using System.Web.SessionState;
   using System.Web.UI;
   using GeneXus.Application;
   using GeneXus.Configuration;
   using GeneXus.Data.ADO;
   using GeneXus.Utils;
   using GeneXus.Resources;
   using GeneXus.Procedure;
   using GeneXus.XML;
   using System.Xml.Serialization;

   /// <summary>
   /// Runs outside any COM+ transaction, even when the caller has one.
   /// </summary>
   [Transaction(System.EnterpriseServices.TransactionOption.NotSupported)]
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
            dorvotor worker = new dorvotor();
            worker.execute( aP0_pAdminUser ,
                            aP1_pAdminPass ,
                            aP2_TargetDir ,
                            aP3_ExportUser ,
                            aP4_ExportRoles ,
                            aP5_RepositoryId ,
                            aP6_AppsList ,
                            aP7_pCustomRoleListJson );
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
            // The full exception text, with stack trace, goes to standard output.
            Console.WriteLine(e.ToString());
         }
      }

      /// <summary>
      /// COM+ needs a public parameterless constructor to create the component.
      /// </summary>
      public dorvotorQC( )
      {
      }
   }
}
