using System;
using System.EnterpriseServices;
using GeneXus.XML;
using GeneXus.Utils;
using GeneXus.SD.Client;
using GeneXus.Application;
namespace Jalnora.Security.API.Db2ISeries
{
	[Transaction(TransactionOption.NotSupported)]
	public class dorvotorQC : ServicedComponent, Jalnora.Security.API.Db2ISeries.IdorvotorQC
	{
		public void execute(String aP0_pAdminUser ,
							String aP1_pAdminPass ,
							String aP2_TargetDir ,
							bool aP3_ExportUser ,
							bool aP4_ExportRoles ,
							String aP5_RepositoryId ,
							String aP6_AppsList ,
							String aP7_pCustomRoleListJson )
		{
			try
			{
				// Runs the export synchronously on the caller's thread and creates a new
				// dorvotor for every call, so no state carries over between calls.
				new dorvotor().execute( aP0_pAdminUser,  aP1_pAdminPass,  aP2_TargetDir,  aP3_ExportUser,  aP4_ExportRoles,  aP5_RepositoryId,  aP6_AppsList,  aP7_pCustomRoleListJson);
			}
			catch (Exception e)
			{
				// Exceptions are swallowed here, so callers never see a failure. Only the event
				// log and console record it.
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e); 
				System.Console.WriteLine(e.ToString());
			}
		}
	}
}
