/*
 * Collects eight export settings and forwards them to the type named "dorvotor", which is loaded
 * by name at runtime through ClassLoader.Execute. The settings are admin credentials, a target
 * directory, user and role flags, a repository id, an apps list and a custom role list in JSON. In
 * execute, the fields are filled first, then initialize clears the error code, then executePrivate
 * dispatches and calls cleanup. executeSubmit skips that path and hands the same arguments to a
 * COM queue moniker.
 */
namespace Jalnora.Security.API {
   using System;
   using GeneXus.Application;
   using GeneXus.Metadata;
   using GeneXus.Utils;
   using GeneXus.Data;
   using GeneXus.Data.NTier;
   using GeneXus.Server.Internal;
   using GeneXus.Procedure;
   public class dp_exportgamdata : GXProcedure
   {
      /// <summary>
      /// Creates and owns a new context and loads its data stores, so IsMain is true and cleanup
      /// will close those connections.
      /// </summary>
      public dp_exportgamdata( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
      }

      /// <summary>
      /// Reuses the caller's context with IsMain false, so cleanup leaves the caller's connections
      /// open.
      /// </summary>
      public dp_exportgamdata( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Cleanup method
      /// </summary>
      public void release( )
      {
      }

      /// <summary>
      /// executePrivate reads only the fields, so they must be set before it runs.
      /// </summary>
      public void execute( string aP0_pAdminUser ,
                           string aP1_pAdminPass ,
                           string aP2_TargetDir ,
                           bool aP3_ExportUser ,
                           bool aP4_ExportRoles ,
                           string aP5_RepositoryId ,
                           string aP6_AppsList ,
                           string aP7_pCustomRoleListJson )
      {
         this.AV2pAdminUser = aP0_pAdminUser;
         this.AV3pAdminPass = aP1_pAdminPass;
         this.AV4TargetDir = aP2_TargetDir;
         this.AV5ExportUser = aP3_ExportUser;
         this.AV6ExportRoles = aP4_ExportRoles;
         this.AV7RepositoryId = aP5_RepositoryId;
         this.AV8AppsList = aP6_AppsList;
         this.AV9pCustomRoleListJson = aP7_pCustomRoleListJson;
         initialize();
         executePrivate();
      }

      /// <summary>
      /// Uses neither this instance's fields nor its context. The finally block releases the COM
      /// reference even when execute throws.
      /// </summary>
      public void executeSubmit( string aP0_pAdminUser ,
                                 string aP1_pAdminPass ,
                                 string aP2_TargetDir ,
                                 bool aP3_ExportUser ,
                                 bool aP4_ExportRoles ,
                                 string aP5_RepositoryId ,
                                 string aP6_AppsList ,
                                 string aP7_pCustomRoleListJson )
      {
         IdorvotorQC pr_default = null;
         try
         {
            object procedure = System.Runtime.InteropServices.Marshal.BindToMoniker("new:Jalnora.Security.API.dorvotorQC");
            pr_default = (IdorvotorQC)System.Runtime.InteropServices.Marshal.BindToMoniker("queue:/new:Jalnora.Security.API.dorvotorQC");
            pr_default.execute(aP0_pAdminUser, aP1_pAdminPass, aP2_TargetDir, aP3_ExportUser, aP4_ExportRoles, aP5_RepositoryId, aP6_AppsList, aP7_pCustomRoleListJson);
         }
         finally
         {
            if ( pr_default != null )
            {
               System.Runtime.InteropServices.Marshal.ReleaseComObject(pr_default);
            }
         }
      }

      void executePrivate( )
      {
         // The element order must match the positional parameters of the loaded type's execute
         // method.
         args = new Object[] {(string)AV2pAdminUser,(string)AV3pAdminPass,(string)AV4TargetDir,(bool)AV5ExportUser,(bool)AV6ExportRoles,(string)AV7RepositoryId,(string)AV8AppsList,(string)AV9pCustomRoleListJson} ;
         // The current context is passed as the constructor argument, so the loaded code shares
         // its connections and error state.
         ClassLoader.Execute("dorvotor","Jalnora.Security.API","dorvotor", new Object[] {context }, "execute", args);
         cleanup();
      }

      public override void cleanup()
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Sets Gx_err to zero so that an error code left on a shared context is not read as this
      /// run's result.
      /// </summary>
      public override void initialize( )
      {
         context.Gx_err = 0;
      }

      private string AV3pAdminPass ;
      private string AV4TargetDir ;
      private string AV7RepositoryId ;
      private string AV8AppsList ;
      private string AV9pCustomRoleListJson ;
      private bool AV5ExportUser ;
      private bool AV6ExportRoles ;
      private string AV2pAdminUser ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private Object[] args ;
   }

}
