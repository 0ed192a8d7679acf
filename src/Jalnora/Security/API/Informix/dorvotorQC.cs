/*
 * Exposes the dorvotor export routine as a COM+ serviced component that takes no part in
 * transactions, passing all eight arguments through unchanged.
 */
using System;
using System.EnterpriseServices;
using GeneXus.Services;
using Jalnora.Security.API.Informix;
using Jalnora.Security.API.Informix.Common;

namespace Jalnora.Security.API.Informix {
    [Transaction( TransactionOption.NotSupported )]
    public class dorvotorQC : ServicedComponent, IdorvotorQC
    {
        /// <summary>
        /// Returns nothing and does not rethrow, so callers learn of a failure only through the
        /// event log or console output.
        /// </summary>
        public void execute( string aP0_pAdminUser ,
                             string aP1_pAdminPass ,
                             String aP2_TargetDir ,
                             bool aP3_ExportUser ,
                             bool aP4_ExportRoles ,
                             string aP5_RepositoryId ,
                             string aP6_AppsList ,
                             string aP7_pCustomRoleListJson )
        {
            try
            {
                dorvotor obj;
                obj = new dorvotor();
                obj.execute(aP0_pAdminUser,aP1_pAdminPass,aP2_TargetDir,aP3_ExportUser,aP4_ExportRoles,aP5_RepositoryId,aP6_AppsList,aP7_pCustomRoleListJson);
            }
            catch ( Exception e )
            {
                // Any exception from the export is logged under a fixed source label, printed to
                // the console, then swallowed.
                GeneXus.Utils.GXUtil.SaveToEventLog("GeneXus X Evolution 3 U13 - Tr", e);
                Console.WriteLine(e.ToString());
            }
        }
    }
}
