/*
 * Forwards an export request of eight parameters (admin credentials, a target directory, two
 * export flags, a repository id, an application list and a custom role list as JSON) to another
 * procedure. execute stores the arguments in fields. ExecutePrivate then packs them into an array
 * and has ClassLoader create dorvotor with the shared context and call its execute. cleanup closes
 * cursors afterwards and, for a top-level instance, connections. executeSubmit skips the fields
 * and passes the same arguments straight to a COM object bound through a queue moniker.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Reorg;
using GeneXus.XML;
using GeneXus.Art.Email;
using System.Runtime.InteropServices;
namespace GeneXus.Security.API
{
   /// <summary>
   /// Runs the export either in-process (execute) or queued through a COM+ component
   /// (executeSubmit); the real work is done by dorvotor, loaded by name at run time.
   /// </summary>
   public class dp_exportgamdata : GXProcedure
   {
      /// <summary>
      /// Top-level entry: builds its own context and loads its data stores, so IsMain is true and
      /// cleanup will close the connections.
      /// </summary>
      public dp_exportgamdata( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
         IsMain = true;
      }

      /// <summary>
      /// Nested call: reuses the caller's context, which keeps ownership of its connections, so
      /// IsMain is false.
      /// </summary>
      public dp_exportgamdata( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Gam");
      }

      public void execute( String aP0_pAdminUser ,
                           String aP1_pAdminPass ,
                           String aP2_TargetDir ,
                           bool aP3_ExportUser ,
                           bool aP4_ExportRoles ,
                           String aP5_RepositoryId ,
                           String aP6_AppsList ,
                           String aP7_pCustomRoleListJson )
      {
         AV2pAdminUser = aP0_pAdminUser;
         AV3pAdminPass = aP1_pAdminPass;
         AV4TargetDir = aP2_TargetDir;
         AV5ExportUser = aP3_ExportUser;
         AV6ExportRoles = aP4_ExportRoles;
         AV7RepositoryId = aP5_RepositoryId;
         AV8AppsList = aP6_AppsList;
         AV9pCustomRoleListJson = aP7_pCustomRoleListJson;
         initialize();
         ExecutePrivate();
      }

      public void executeSubmit( String aP0_pAdminUser ,
                                 String aP1_pAdminPass ,
                                 String aP2_TargetDir ,
                                 bool aP3_ExportUser ,
                                 bool aP4_ExportRoles ,
                                 String aP5_RepositoryId ,
                                 String aP6_AppsList ,
                                 String aP7_pCustomRoleListJson )
      {
         IdorvotorQC objdorvotor = null;
         try
         {
            Marshal.BindToMoniker("new:GeneXus.Security.API.dorvotorQC");
            // With the queue moniker the call to execute is recorded and delivered later, so this
            // method returns without any result from the export.
            objdorvotor = (IdorvotorQC)Marshal.BindToMoniker("queue:/new:GeneXus.Security.API.dorvotorQC");
            objdorvotor.execute(aP0_pAdminUser, aP1_pAdminPass, aP2_TargetDir, aP3_ExportUser, aP4_ExportRoles, aP5_RepositoryId, aP6_AppsList, aP7_pCustomRoleListJson);
         }
         finally
         {
            // Runs even if binding or the call throws; the null check covers a failure before the
            // cast assigned the proxy.
            if ( objdorvotor != null )
            {
               Marshal.ReleaseComObject(objdorvotor);
            }
         }
      }

      protected override void ExecutePrivate( )
      {
         // The array order must match the parameter order of the target's execute, because the
         // call is resolved by name at run time and not checked at compile time.
         args = new Object[] {AV2pAdminUser, AV3pAdminPass, AV4TargetDir, AV5ExportUser, AV6ExportRoles, AV7RepositoryId, AV8AppsList, AV9pCustomRoleListJson};
         ClassLoader.Execute("dorvotor", "GeneXus.Security.API", "dorvotor", new Object[] {context}, "execute", args);
         /* Exiting from a server program */
         cleanup();
      }
      public override void cleanup( )
      {
         CloseCursors();
         // Connections are closed only by the instance that created the context; a nested instance
         // leaves them to its caller.
         if ( IsMain )
         {
            context.CloseConnections();
         }
      }

      public override void initialize( )
      {
      }

      /// <summary>
      /// Parameter values held between execute and ExecutePrivate.
      /// </summary>
      private String AV2pAdminUser ;
      private String AV3pAdminPass ;
      private String AV4TargetDir ;
      private String AV7RepositoryId ;
      private String AV8AppsList ;
      private String AV9pCustomRoleListJson ;
      private bool AV5ExportUser ;
      private bool AV6ExportRoles ;
      protected IGxDataStore dsGAM ;
      protected IGxDataStore dsDefault ;
      private Object[] args ;
   }

}
