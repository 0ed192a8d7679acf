/*
 * Wraps the dorvotor procedure as a COM+ serviced component that never joins a caller's
 * transaction, passing all eight arguments through unchanged.
 */
using System;
using System.EnterpriseServices;
using System.Resources;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Security;
using Jalnora.Security;
namespace Jalnora.Security.API.MySQL
{
	[Transaction(TransactionOption.NotSupported)]
	public class dorvotorQC : ServicedComponent , IdorvotorQC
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
				new dorvotor().execute(aP0_pAdminUser,aP1_pAdminPass,aP2_TargetDir,aP3_ExportUser,aP4_ExportRoles,aP5_RepositoryId,aP6_AppsList,aP7_pCustomRoleListJson);
			}
			catch (Exception e)
			{
				// Failures never reach the caller: the exception goes to the event log and the
				// console, then execute returns normally, so callers cannot tell success from
				// failure.
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U13 - Tr",e);
				System.Console.WriteLine(e.ToString());
			}
		}
	}
}
