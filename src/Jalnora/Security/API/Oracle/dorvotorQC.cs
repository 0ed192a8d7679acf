/*
 * Exposes an export routine as a COM+ serviced component by forwarding all eight arguments,
 * unchanged, to the execute method of a new dorvotor instance. Any exception is caught and
 * reported here instead of reaching the caller.
 */
using System;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.EnterpriseServices;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Cache;
using GeneXus.Http.Client;
using GeneXus.Mail;
using GeneXus.Mail.Framework;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Search;
using GeneXus.Services;
using GeneXus.Storage;
using GeneXus.Utils;
using GeneXus.XML;
using GeneXus.Management;
using GeneXus.Configuration;
using GeneXus.Reports;
using System.Xml.Serialization;
using GeneXus.Metadata;
namespace Jalnora.Security.API.Oracle
{
	/// <summary>
	/// NotSupported keeps calls outside any COM+ transaction context.
	/// </summary>
	[Transaction( System.EnterpriseServices.TransactionOption.NotSupported)]
	public class dorvotorQC : ServicedComponent, IdorvotorQC
	{

		public void execute( string aP0_pAdminUser, string aP1_pAdminPass, string aP2_TargetDir, bool aP3_ExportUser, bool aP4_ExportRoles, string aP5_RepositoryId ,string aP6_AppsList, string aP7_pCustomRoleListJson )
		{
			try {
				// A fresh worker per call means no state carries over between calls.
				Jalnora.Security.API.Oracle.dorvotor worker = new Jalnora.Security.API.Oracle.dorvotor();
					worker.execute(aP0_pAdminUser, aP1_pAdminPass, aP2_TargetDir, aP3_ExportUser, aP4_ExportRoles, aP5_RepositoryId, aP6_AppsList, aP7_pCustomRoleListJson );
			}
			catch(Exception e) {
				// Since nothing is rethrown, callers cannot detect a failed export from this
				// method.
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr",e);
				Console.WriteLine(e.ToString());
			}
		}

	}

}
