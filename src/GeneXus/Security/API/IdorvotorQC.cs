using System;
using System.Runtime.InteropServices;
namespace GeneXus.Security.API
{
   /// <summary>
   /// The interface of the queued component dorvotorQC: the export with its 8 arguments, called
   /// through a "queue:/new:" moniker (dp_exportgamdata.executeSubmit).
   /// </summary>
   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsDual)]
   public interface IdorvotorQC
   {
      void execute( string aP0_pAdminUser ,
                    string aP1_pAdminPass ,
                    string aP2_TargetDir ,
                    bool aP3_ExportUser ,
                    bool aP4_ExportRoles ,
                    string aP5_RepositoryId ,
                    string aP6_AppsList ,
                    string aP7_pCustomRoleListJson );
   }

}
