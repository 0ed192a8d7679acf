/*
 * Supplies the SQL, parameter binding and row reading for 29 SELECT queries against a security
 * data store: repositories, roles, applications and their environments, menus, permissions, users
 * and their memberships, countries and event subscriptions. The cursor list is built once into a
 * static array and wrapped by getCursors, and a cursor's position in that array is the number that
 * getDynamicStatement, setParameters and getResults switch on. Fifteen cursors get their SQL built
 * per call, with id lists written inline as IN clauses and a role filter added only when the
 * export-roles flag is false. setParameters binds the ? markers in order, and getResults copies
 * each fetched row into one-element typed arrays.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Data;
using GeneXus.Programs;
using Jalnora.Security.API;
using Jalnora.Security.API.Storage;
namespace Jalnora.Security.API
{
   /// <summary>
   /// Data store helper for the export queries. It owns the cursor definitions and answers each
   /// per-cursor call for SQL text, parameter binding and row reading, always keyed by the cursor's
   /// position in def.
   /// </summary>
   public class dp_exportgamdatainternal__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Built once by cursorDefinitions and, being static, shared by every instance. Entry i is
      /// cursor number i, so P00J82 sits at 0 and P00J830 at 28: the number after P00J8 minus two,
      /// e.g. P00J819 is cursor 17. Inserting or reordering an entry would shift every case in the
      /// switches below.
      /// </summary>
      private static CursorDef[] def ;

      /// <summary>
      /// Builds cursor 12: application rows of the bound repository whose APPGUID is in
      /// AV13AppGUIDCollection, ordered by REPID then APPID. It returns a pair holding the SQL text
      /// and a short array with one entry per ? marker in that text.
      /// </summary>
      protected Object[] conditional_P00J814( IGxContext context ,
                                              string A311AppGUID ,
                                              GxSimpleCollection<string> AV13AppGUIDCollection ,
                                              int AV51RepId ,
                                              int A1RepId )
      {
         String sWhereString = "";
         String scmdbuf ;
         short[] GXv_int48 ;
         // One zero flag per ? marker, here only REPID. setParameters reads leading short flags
         // and binds a marker only when its flag is zero, and a newly created short array holds
         // zeros.
         GXv_int48 = new short [1] ;
         Object[] GXv_Object49 ;
         GXv_Object49 = new Object [2] ;
         scmdbuf = "SELECT \"REPID\", \"APPGUID\", \"APPID\" FROM \"APPLICATION\"";
         scmdbuf = scmdbuf + " WHERE (\"REPID\" = ?)";
         // ValueList writes the collection's values straight into the SQL text inside "APPGUID" IN
         // ( ... ), formatted for SQL Server. The list therefore needs no ? marker and does not
         // change the flag count, whatever its length.
         scmdbuf = scmdbuf + " and (" + new GxDbmsUtils(new GxSqlServer()).ValueList(AV13AppGUIDCollection, "\"APPGUID\" IN (", ")") + ")";
         scmdbuf = scmdbuf + sWhereString;
         scmdbuf = scmdbuf + " ORDER BY \"REPID\", \"APPID\"";
         // Slot 0 carries the finished SQL and slot 1 the flag array. getDynamicStatement returns
         // this pair unchanged.
         GXv_Object49[0] = scmdbuf;
         GXv_Object49[1] = GXv_int48;
         return GXv_Object49 ;
      }

      /// <summary>
      /// Builds cursor 13: environment rows whose APPID is in AV15AppIdCollection, within the bound
      /// repository. It has no ORDER BY, so row order is left to the database.
      /// </summary>
      protected Object[] conditional_P00J815( IGxContext context ,
                                              long A131AppId ,
                                              GxSimpleCollection<long> AV15AppIdCollection ,
                                              int A1RepId ,
                                              int AV51RepId )
      {
         String sWhereString = "";
         String scmdbuf ;
         short[] GXv_int50 ;
         GXv_int50 = new short [1] ;
         Object[] GXv_Object51 ;
         GXv_Object51 = new Object [2] ;
         scmdbuf = "SELECT \"REPID\", \"APPID\", \"APPENVSRVPGMPAC\", \"APPENVID\" FROM \"APPENVIRONMENT\"";
         scmdbuf = scmdbuf + " WHERE (" + new GxDbmsUtils(new GxSqlServer()).ValueList(AV15AppIdCollection, "\"APPID\" IN (", ")") + ")";
         // The only marker comes after the inline list, so it is still parameter 1 for
         // setParameters case 13.
         scmdbuf = scmdbuf + " and (\"REPID\" = ?)";
         scmdbuf = scmdbuf + sWhereString;
         scmdbuf = scmdbuf + "";
         GXv_Object51[0] = scmdbuf;
         GXv_Object51[1] = GXv_int50;
         return GXv_Object51 ;
      }

      /// <summary>
      /// Builds cursor 14: token-type GUIDs of the listed applications in the bound repository,
      /// with the same shape and single marker as cursor 13.
      /// </summary>
      protected Object[] conditional_P00J816( IGxContext context ,
                                              long A131AppId ,
                                              GxSimpleCollection<long> AV15AppIdCollection ,
                                              int A1RepId ,
                                              int AV51RepId )
      {
         String sWhereString = "";
         String scmdbuf ;
         short[] GXv_int52 ;
         GXv_int52 = new short [1] ;
         Object[] GXv_Object53 ;
         GXv_Object53 = new Object [2] ;
         scmdbuf = "SELECT \"REPID\", \"APPID\", \"APPPRMTOKENTYPEGUID\" FROM \"APPPRMTOKENTYPE\"";
         scmdbuf = scmdbuf + " WHERE (" + new GxDbmsUtils(new GxSqlServer()).ValueList(AV15AppIdCollection, "\"APPID\" IN (", ")") + ")";
         scmdbuf = scmdbuf + " and (\"REPID\" = ?)";
         scmdbuf = scmdbuf + sWhereString;
         scmdbuf = scmdbuf + "";
         GXv_Object53[0] = scmdbuf;
         GXv_Object53[1] = GXv_int52;
         return GXv_Object53 ;
      }

      /// <summary>
      /// Builds cursor 15: application-role links for the listed applications in the bound
      /// repository. Role ids are filtered only when AV39ExportRoles is false. The flag array stays
      /// at one entry either way, because the role list is written inline and not bound.
      /// </summary>
      protected Object[] conditional_P00J817( IGxContext context ,
                                              long A487AppRoleAppId ,
                                              GxSimpleCollection<long> AV15AppIdCollection ,
                                              long A488AppRoleRoleId ,
                                              GxSimpleCollection<long> AV62RoleIdCollection ,
                                              bool AV39ExportRoles ,
                                              int A1RepId ,
                                              int AV51RepId )
      {
         String sWhereString = "";
         String scmdbuf ;
         short[] GXv_int54 ;
         GXv_int54 = new short [1] ;
         Object[] GXv_Object55 ;
         GXv_Object55 = new Object [2] ;
         scmdbuf = "SELECT \"REPID\", \"APPROLEROLEID\", \"APPROLEAPPID\" FROM \"APPROLE\"";
         scmdbuf = scmdbuf + " WHERE (" + new GxDbmsUtils(new GxSqlServer()).ValueList(AV15AppIdCollection, "\"APPROLEAPPID\" IN (", ")") + ")";
         scmdbuf = scmdbuf + " and (\"REPID\" = ?)";
         // When the flag is true, every role linked to the listed applications is returned. When
         // it is false, only links whose APPROLEROLEID is in AV62RoleIdCollection are kept: with
         // ids {3, 7}, a link to role 7 stays and a link to role 9 is dropped.
         if ( ! AV39ExportRoles )
         {
            sWhereString = sWhereString + " and (" + new GxDbmsUtils(new GxSqlServer()).ValueList(AV62RoleIdCollection, "\"APPROLEROLEID\" IN (", ")") + ")";
         }
         scmdbuf = scmdbuf + sWhereString;
         scmdbuf = scmdbuf + "";
         GXv_Object55[0] = scmdbuf;
         GXv_Object55[1] = GXv_int54;
         return GXv_Object55 ;
      }

      /// <summary>
      /// Builds cursor 16: menu ids of the listed applications in the bound repository, in no set
      /// order.
      /// </summary>
      protected Object[] conditional_P00J818( IGxContext context ,
                                              long A131AppId ,
                                              GxSimpleCollection<long> AV15AppIdCollection ,
                                              int A1RepId ,
                                              int AV51RepId )
      {
         String sWhereString = "";
         String scmdbuf ;
         short[] GXv_int56 ;
         GXv_int56 = new short [1] ;
         Object[] GXv_Object57 ;
         GXv_Object57 = new Object [2] ;
         scmdbuf = "SELECT \"REPID\", \"APPID\", \"APPMNUID\" FROM \"APPMENU\"";
         scmdbuf = scmdbuf + " WHERE (" + new GxDbmsUtils(new GxSqlServer()).ValueList(AV15AppIdCollection, "\"APPID\" IN (", ")") + ")";
         scmdbuf = scmdbuf + " and (\"REPID\" = ?)";
         scmdbuf = scmdbuf + sWhereString;
         scmdbuf = scmdbuf + "";
         GXv_Object57[0] = scmdbuf;
         GXv_Object57[1] = GXv_int56;
         return GXv_Object57 ;
      }

      /// <summary>
      /// Builds cursor 17: the options of one menu. Three markers bind repository, application and
      /// menu in that order, and the inline APPID list is then tested as well. Rows come back only
      /// if the bound APPID is also in AV15AppIdCollection. Results are ordered by REPID, APPID,
      /// APPMNUID.
      /// </summary>
      protected Object[] conditional_P00J819( IGxContext context ,
                                              long A131AppId ,
                                              GxSimpleCollection<long> AV15AppIdCollection ,
                                              int AV51RepId ,
                                              short AV18AppMenuId ,
                                              int A1RepId ,
                                              long A604AppMnuId )
      {
         String sWhereString = "";
         String scmdbuf ;
         short[] GXv_int58 ;
         // Three flags, one for each marker in the WHERE below. setParameters case 17 walks them
         // in the same order.
         GXv_int58 = new short [3] ;
         Object[] GXv_Object59 ;
         GXv_Object59 = new Object [2] ;
         scmdbuf = "SELECT \"APPID\", \"APPMNUID\", \"REPID\", \"APPMNUOPTID\" FROM \"APPMENUOPTION\"";
         // The marker order here (REPID, APPID, APPMNUID) must stay in step with prmP00J819 and
         // with the value order in setParameters case 17.
         scmdbuf = scmdbuf + " WHERE (\"REPID\" = ? and \"APPID\" = ? and \"APPMNUID\" = ?)";
         scmdbuf = scmdbuf + " and (" + new GxDbmsUtils(new GxSqlServer()).ValueList(AV15AppIdCollection, "\"APPID\" IN (", ")") + ")";
         scmdbuf = scmdbuf + sWhereString;
         scmdbuf = scmdbuf + " ORDER BY \"REPID\", \"APPID\", \"APPMNUID\"";
         GXv_Object59[0] = scmdbuf;
         GXv_Object59[1] = GXv_int58;
         return GXv_Object59 ;
      }

      /// <summary>
      /// Builds cursor 18: permission GUIDs of the listed applications in the bound repository.
      /// </summary>
      protected Object[] conditional_P00J820( IGxContext context ,
                                              long A131AppId ,
                                              GxSimpleCollection<long> AV15AppIdCollection ,
                                              int A1RepId ,
                                              int AV51RepId )
      {
         String sWhereString = "";
         String scmdbuf ;
         short[] GXv_int60 ;
         GXv_int60 = new short [1] ;
         Object[] GXv_Object61 ;
         GXv_Object61 = new Object [2] ;
         scmdbuf = "SELECT \"REPID\", \"APPID\", \"APPPRMGUID\" FROM \"APPPERMISSION\"";
         scmdbuf = scmdbuf + " WHERE (" + new GxDbmsUtils(new GxSqlServer()).ValueList(AV15AppIdCollection, "\"APPID\" IN (", ")") + ")";
         scmdbuf = scmdbuf + " and (\"REPID\" = ?)";
         scmdbuf = scmdbuf + sWhereString;
         scmdbuf = scmdbuf + "";
         GXv_Object61[0] = scmdbuf;
         GXv_Object61[1] = GXv_int60;
         return GXv_Object61 ;
      }

      /// <summary>
      /// Builds cursor 19: parent and child permission pairs of the listed applications in the
      /// bound repository.
      /// </summary>
      protected Object[] conditional_P00J821( IGxContext context ,
                                              long A131AppId ,
                                              GxSimpleCollection<long> AV15AppIdCollection ,
                                              int A1RepId ,
                                              int AV51RepId )
      {
         String sWhereString = "";
         String scmdbuf ;
         short[] GXv_int62 ;
         GXv_int62 = new short [1] ;
         Object[] GXv_Object63 ;
         GXv_Object63 = new Object [2] ;
         scmdbuf = "SELECT \"REPID\", \"APPID\", \"APPPRMMEMPRMCHILD\", \"APPPRMMEMPRMPARENT\" FROM \"APPPRMMEMPRM\"";
         scmdbuf = scmdbuf + " WHERE (" + new GxDbmsUtils(new GxSqlServer()).ValueList(AV15AppIdCollection, "\"APPID\" IN (", ")") + ")";
         scmdbuf = scmdbuf + " and (\"REPID\" = ?)";
         scmdbuf = scmdbuf + sWhereString;
         scmdbuf = scmdbuf + "";
         GXv_Object63[0] = scmdbuf;
         GXv_Object63[1] = GXv_int62;
         return GXv_Object63 ;
      }

      /// <summary>
      /// Builds cursor 20: role permission grants, meaning role, application, token and permission
      /// GUID, for the listed applications. As with cursor 15, roles are narrowed to
      /// AV62RoleIdCollection only when AV39ExportRoles is false.
      /// </summary>
      protected Object[] conditional_P00J822( IGxContext context ,
                                              long A131AppId ,
                                              GxSimpleCollection<long> AV15AppIdCollection ,
                                              long A2RoleId ,
                                              GxSimpleCollection<long> AV62RoleIdCollection ,
                                              bool AV39ExportRoles ,
                                              int A1RepId ,
                                              int AV51RepId )
      {
         String sWhereString = "";
         String scmdbuf ;
         short[] GXv_int64 ;
         GXv_int64 = new short [1] ;
         Object[] GXv_Object65 ;
         GXv_Object65 = new Object [2] ;
         scmdbuf = "SELECT \"REPID\", \"ROLEID\", \"APPID\", \"ROLEAPPPRMTOKEN\", \"APPPRMGUID\" FROM \"ROLEAPPPRM\"";
         scmdbuf = scmdbuf + " WHERE (" + new GxDbmsUtils(new GxSqlServer()).ValueList(AV15AppIdCollection, "\"APPID\" IN (", ")") + ")";
         scmdbuf = scmdbuf + " and (\"REPID\" = ?)";
         // Same role rule as conditional_P00J817, applied here to ROLEID.
         if ( ! AV39ExportRoles )
         {
            sWhereString = sWhereString + " and (" + new GxDbmsUtils(new GxSqlServer()).ValueList(AV62RoleIdCollection, "\"ROLEID\" IN (", ")") + ")";
         }
         scmdbuf = scmdbuf + sWhereString;
         scmdbuf = scmdbuf + "";
         GXv_Object65[0] = scmdbuf;
         GXv_Object65[1] = GXv_int64;
         return GXv_Object65 ;
      }

      /// <summary>
      /// Builds cursor 22: the role memberships of one user in one repository. Its two markers,
      /// user GUID then repository id, match the two flags and the order in prmP00J824. The role
      /// list, when used, is written inline after them. Index 21 is the fixed user join, so this
      /// builder serves index 22.
      /// </summary>
      protected Object[] conditional_P00J824( IGxContext context ,
                                              long A78UserMemRoleRoleId ,
                                              GxSimpleCollection<long> AV62RoleIdCollection ,
                                              bool AV39ExportRoles ,
                                              string AV72UserGUID ,
                                              int AV51RepId ,
                                              string A286UserGUID ,
                                              int A1RepId )
      {
         String sWhereString = "";
         String scmdbuf ;
         short[] GXv_int66 ;
         // Two flags for the two markers. setParameters case 22 binds the string before the int to
         // match.
         GXv_int66 = new short [2] ;
         Object[] GXv_Object67 ;
         GXv_Object67 = new Object [2] ;
         scmdbuf = "SELECT \"USERMEMROLEROLEID\", \"REPID\", \"USERGUID\", \"USERMEMROLECREUSER\" FROM \"USERMEMROLE\"";
         scmdbuf = scmdbuf + " WHERE (\"USERGUID\" = ? and \"REPID\" = ?)";
         // Skipped when AV39ExportRoles is true, which leaves every role membership of the user.
         if ( ! AV39ExportRoles )
         {
            sWhereString = sWhereString + " and (" + new GxDbmsUtils(new GxSqlServer()).ValueList(AV62RoleIdCollection, "\"USERMEMROLEROLEID\" IN (", ")") + ")";
         }
         scmdbuf = scmdbuf + sWhereString;
         scmdbuf = scmdbuf + " ORDER BY \"USERGUID\", \"REPID\"";
         GXv_Object67[0] = scmdbuf;
         GXv_Object67[1] = GXv_int66;
         return GXv_Object67 ;
      }

      /// <summary>
      /// Builds cursor 23: application-role memberships of one user, limited to the listed
      /// applications and, when AV39ExportRoles is false, to the listed roles. The binding order is
      /// user GUID then repository id, as in cursor 22.
      /// </summary>
      protected Object[] conditional_P00J825( IGxContext context ,
                                              long A493UserMemAppRoleAppId ,
                                              GxSimpleCollection<long> AV15AppIdCollection ,
                                              long A494UserMemAppRoleRoleId ,
                                              GxSimpleCollection<long> AV62RoleIdCollection ,
                                              bool AV39ExportRoles ,
                                              string AV72UserGUID ,
                                              int AV51RepId ,
                                              string A286UserGUID ,
                                              int A1RepId )
      {
         String sWhereString = "";
         String scmdbuf ;
         short[] GXv_int68 ;
         GXv_int68 = new short [2] ;
         Object[] GXv_Object69 ;
         GXv_Object69 = new Object [2] ;
         scmdbuf = "SELECT \"USERMEMAPPROLEROLEID\", \"USERMEMAPPROLEAPPID\", \"REPID\", \"USERGUID\" FROM \"USERMEMAPPROLE\"";
         scmdbuf = scmdbuf + " WHERE (\"USERGUID\" = ? and \"REPID\" = ?)";
         // The application list is always applied. Only the role list below depends on the flag.
         scmdbuf = scmdbuf + " and (" + new GxDbmsUtils(new GxSqlServer()).ValueList(AV15AppIdCollection, "\"USERMEMAPPROLEAPPID\" IN (", ")") + ")";
         if ( ! AV39ExportRoles )
         {
            sWhereString = sWhereString + " and (" + new GxDbmsUtils(new GxSqlServer()).ValueList(AV62RoleIdCollection, "\"USERMEMAPPROLEROLEID\" IN (", ")") + ")";
         }
         scmdbuf = scmdbuf + sWhereString;
         scmdbuf = scmdbuf + " ORDER BY \"USERGUID\", \"REPID\"";
         GXv_Object69[0] = scmdbuf;
         GXv_Object69[1] = GXv_int68;
         return GXv_Object69 ;
      }

      /// <summary>
      /// Builds cursor 24: one user's application permission tokens, limited to the listed
      /// applications. Here the markers run REPID then USERGUID, the reverse of cursors 22 and 23.
      /// prmP00J826 and setParameters case 24 follow the same reversed order, so changing one of
      /// the three without the others swaps the bound values.
      /// </summary>
      protected Object[] conditional_P00J826( IGxContext context ,
                                              long A131AppId ,
                                              GxSimpleCollection<long> AV15AppIdCollection ,
                                              int AV51RepId ,
                                              string AV72UserGUID ,
                                              int A1RepId ,
                                              string A286UserGUID )
      {
         String sWhereString = "";
         String scmdbuf ;
         short[] GXv_int70 ;
         GXv_int70 = new short [2] ;
         Object[] GXv_Object71 ;
         GXv_Object71 = new Object [2] ;
         scmdbuf = "SELECT \"APPID\", \"USERGUID\", \"REPID\", \"USERAPPPRMTOKEN\", \"APPPRMGUID\" FROM \"USERAPPPRM\"";
         scmdbuf = scmdbuf + " WHERE (\"REPID\" = ? and \"USERGUID\" = ?)";
         scmdbuf = scmdbuf + " and (" + new GxDbmsUtils(new GxSqlServer()).ValueList(AV15AppIdCollection, "\"APPID\" IN (", ")") + ")";
         scmdbuf = scmdbuf + sWhereString;
         scmdbuf = scmdbuf + " ORDER BY \"REPID\", \"USERGUID\"";
         GXv_Object71[0] = scmdbuf;
         GXv_Object71[1] = GXv_int70;
         return GXv_Object71 ;
      }

      /// <summary>
      /// Builds cursor 25: roles of the bound repository. It returns all of them when
      /// AV39ExportRoles is true, and otherwise only those in AV62RoleIdCollection.
      /// </summary>
      protected Object[] conditional_P00J827( IGxContext context ,
                                              long A2RoleId ,
                                              GxSimpleCollection<long> AV62RoleIdCollection ,
                                              bool AV39ExportRoles ,
                                              int A1RepId ,
                                              int AV51RepId )
      {
         String sWhereString = "";
         String scmdbuf ;
         short[] GXv_int72 ;
         GXv_int72 = new short [1] ;
         Object[] GXv_Object73 ;
         GXv_Object73 = new Object [2] ;
         scmdbuf = "SELECT \"REPID\", \"ROLEID\" FROM \"ROLE\"";
         scmdbuf = scmdbuf + " WHERE (\"REPID\" = ?)";
         if ( ! AV39ExportRoles )
         {
            sWhereString = sWhereString + " and (" + new GxDbmsUtils(new GxSqlServer()).ValueList(AV62RoleIdCollection, "\"ROLEID\" IN (", ")") + ")";
         }
         scmdbuf = scmdbuf + sWhereString;
         scmdbuf = scmdbuf + "";
         GXv_Object73[0] = scmdbuf;
         GXv_Object73[1] = GXv_int72;
         return GXv_Object73 ;
      }

      /// <summary>
      /// Builds cursor 26: role hierarchy pairs of the bound repository.
      /// </summary>
      protected Object[] conditional_P00J828( IGxContext context ,
                                              long A18RoleMemRoleParent ,
                                              GxSimpleCollection<long> AV62RoleIdCollection ,
                                              long A19RoleMemRoleChild ,
                                              bool AV39ExportRoles ,
                                              int A1RepId ,
                                              int AV51RepId )
      {
         String sWhereString = "";
         String scmdbuf ;
         short[] GXv_int74 ;
         GXv_int74 = new short [1] ;
         Object[] GXv_Object75 ;
         GXv_Object75 = new Object [2] ;
         scmdbuf = "SELECT \"REPID\", \"ROLEMEMROLECHILD\", \"ROLEMEMROLEPARENT\" FROM \"ROLEMEMROLE\"";
         scmdbuf = scmdbuf + " WHERE (\"REPID\" = ?)";
         // With the flag false, both tests below are appended and joined by and. A pair therefore
         // survives only when its parent and its child are both listed: with ids {1, 2}, the pair
         // 1→2 stays while 1→5 is dropped.
         if ( ! AV39ExportRoles )
         {
            sWhereString = sWhereString + " and (" + new GxDbmsUtils(new GxSqlServer()).ValueList(AV62RoleIdCollection, "\"ROLEMEMROLEPARENT\" IN (", ")") + ")";
         }
         if ( ! AV39ExportRoles )
         {
            sWhereString = sWhereString + " and (" + new GxDbmsUtils(new GxSqlServer()).ValueList(AV62RoleIdCollection, "\"ROLEMEMROLECHILD\" IN (", ")") + ")";
         }
         scmdbuf = scmdbuf + sWhereString;
         scmdbuf = scmdbuf + "";
         GXv_Object75[0] = scmdbuf;
         GXv_Object75[1] = GXv_int74;
         return GXv_Object75 ;
      }

      /// <summary>
      /// Builds cursor 27: the country ids from AV34CountryIdCollection that exist in COUNTRY.
      /// There is no ? marker, so no flag array is made and slot 1 of the result stays null. For
      /// the same reason setParameters has no case 27 and prmP00J829 is empty.
      /// </summary>
      protected Object[] conditional_P00J829( IGxContext context ,
                                              string A510CountryId ,
                                              GxSimpleCollection<string> AV34CountryIdCollection )
      {
         String sWhereString = "";
         String scmdbuf ;
         Object[] GXv_Object76 ;
         GXv_Object76 = new Object [2] ;
         scmdbuf = "SELECT \"COUNTRYID\" FROM \"COUNTRY\"";
         scmdbuf = scmdbuf + " WHERE (" + new GxDbmsUtils(new GxSqlServer()).ValueList(AV34CountryIdCollection, "\"COUNTRYID\" IN (", ")") + ")";
         scmdbuf = scmdbuf + sWhereString;
         scmdbuf = scmdbuf + "";
         GXv_Object76[0] = scmdbuf;
         return GXv_Object76 ;
      }

      /// <summary>
      /// Sends a dynamic cursor number to its builder, casting dynConstraints in the exact order
      /// and types each builder declares. A value boxed as another type, such as a long where an
      /// int is cast, throws InvalidCastException. Numbers 12–20 and 22–27 are handled here, and 21
      /// is not.
      /// </summary>
      public override Object[] getDynamicStatement( int cursor ,
                                                    IGxContext context ,
                                                    Object[] dynConstraints )
      {
         switch ( cursor )
         {
               case 12 :
                     return conditional_P00J814(context, (string)dynConstraints[0] , (GxSimpleCollection<string>)dynConstraints[1] , (int)dynConstraints[2] , (int)dynConstraints[3] );
               case 13 :
                     return conditional_P00J815(context, (long)dynConstraints[0] , (GxSimpleCollection<long>)dynConstraints[1] , (int)dynConstraints[2] , (int)dynConstraints[3] );
               case 14 :
                     return conditional_P00J816(context, (long)dynConstraints[0] , (GxSimpleCollection<long>)dynConstraints[1] , (int)dynConstraints[2] , (int)dynConstraints[3] );
               case 15 :
                     return conditional_P00J817(context, (long)dynConstraints[0] , (GxSimpleCollection<long>)dynConstraints[1] , (long)dynConstraints[2] , (GxSimpleCollection<long>)dynConstraints[3] , (bool)dynConstraints[4] , (int)dynConstraints[5] , (int)dynConstraints[6] );
               case 16 :
                     return conditional_P00J818(context, (long)dynConstraints[0] , (GxSimpleCollection<long>)dynConstraints[1] , (int)dynConstraints[2] , (int)dynConstraints[3] );
               case 17 :
                     return conditional_P00J819(context, (long)dynConstraints[0] , (GxSimpleCollection<long>)dynConstraints[1] , (int)dynConstraints[2] , (short)dynConstraints[3] , (int)dynConstraints[4] , (long)dynConstraints[5] );
               case 18 :
                     return conditional_P00J820(context, (long)dynConstraints[0] , (GxSimpleCollection<long>)dynConstraints[1] , (int)dynConstraints[2] , (int)dynConstraints[3] );
               case 19 :
                     return conditional_P00J821(context, (long)dynConstraints[0] , (GxSimpleCollection<long>)dynConstraints[1] , (int)dynConstraints[2] , (int)dynConstraints[3] );
               case 20 :
                     return conditional_P00J822(context, (long)dynConstraints[0] , (GxSimpleCollection<long>)dynConstraints[1] , (long)dynConstraints[2] , (GxSimpleCollection<long>)dynConstraints[3] , (bool)dynConstraints[4] , (int)dynConstraints[5] , (int)dynConstraints[6] );
               case 22 :
                     return conditional_P00J824(context, (long)dynConstraints[0] , (GxSimpleCollection<long>)dynConstraints[1] , (bool)dynConstraints[2] , (string)dynConstraints[3] , (int)dynConstraints[4] , (string)dynConstraints[5] , (int)dynConstraints[6] );
               case 23 :
                     return conditional_P00J825(context, (long)dynConstraints[0] , (GxSimpleCollection<long>)dynConstraints[1] , (long)dynConstraints[2] , (GxSimpleCollection<long>)dynConstraints[3] , (bool)dynConstraints[4] , (string)dynConstraints[5] , (int)dynConstraints[6] , (string)dynConstraints[7] , (int)dynConstraints[8] );
               case 24 :
                     return conditional_P00J826(context, (long)dynConstraints[0] , (GxSimpleCollection<long>)dynConstraints[1] , (int)dynConstraints[2] , (string)dynConstraints[3] , (int)dynConstraints[4] , (string)dynConstraints[5] );
               case 25 :
                     return conditional_P00J827(context, (long)dynConstraints[0] , (GxSimpleCollection<long>)dynConstraints[1] , (bool)dynConstraints[2] , (int)dynConstraints[3] , (int)dynConstraints[4] );
               case 26 :
                     return conditional_P00J828(context, (long)dynConstraints[0] , (GxSimpleCollection<long>)dynConstraints[1] , (long)dynConstraints[2] , (bool)dynConstraints[3] , (int)dynConstraints[4] , (int)dynConstraints[5] );
               case 27 :
                     return conditional_P00J829(context, (string)dynConstraints[0] , (GxSimpleCollection<string>)dynConstraints[1] );
         }
         // Indexes 0–11, 21 and 28 use the fixed SQL in def and go to the base class.
         return base.getDynamicStatement(cursor, context, dynConstraints);
      }

      /// <summary>
      /// Makes sure def exists, then wraps each of its 29 entries in a ForEachCursor. The array
      /// position of each wrapper is the cursor number used by every switch in this class.
      /// </summary>
      public ICursor[] getCursors( )
      {
         // Must run first: def is null until cursorDefinitions fills it, and the indexing below
         // reads it.
         cursorDefinitions();
         Cursor[] cursors = new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
         ,new ForEachCursor(def[3])
         ,new ForEachCursor(def[4])
         ,new ForEachCursor(def[5])
         ,new ForEachCursor(def[6])
         ,new ForEachCursor(def[7])
         ,new ForEachCursor(def[8])
         ,new ForEachCursor(def[9])
         ,new ForEachCursor(def[10])
         ,new ForEachCursor(def[11])
         ,new ForEachCursor(def[12])
         ,new ForEachCursor(def[13])
         ,new ForEachCursor(def[14])
         ,new ForEachCursor(def[15])
         ,new ForEachCursor(def[16])
         ,new ForEachCursor(def[17])
         ,new ForEachCursor(def[18])
         ,new ForEachCursor(def[19])
         ,new ForEachCursor(def[20])
         ,new ForEachCursor(def[21])
         ,new ForEachCursor(def[22])
         ,new ForEachCursor(def[23])
         ,new ForEachCursor(def[24])
         ,new ForEachCursor(def[25])
         ,new ForEachCursor(def[26])
         ,new ForEachCursor(def[27])
         ,new ForEachCursor(def[28])
       };
       return cursors;
    }

    /// <summary>
    /// Builds the parameter descriptions and the 29 cursor definitions on the first call. Later
    /// calls find def already set and do nothing.
    /// </summary>
    private void cursorDefinitions( )
    {
       // def is assigned only at the end of this block, after every prm array exists.
       if ( def == null )
       {
          Object[] prmP00J82;
          // Each prm array lists its cursor's ? markers in the order they appear in the SQL, with
          // type and size. P00J82 takes a 40-character repository GUID.
          prmP00J82 = new Object[] {
          new ParDef("?AV57RepositoryId",GXType.NChar,40,0)
          };
          Object[] prmP00J83;
          // P00J83 takes a 40-character role GUID, then a 32-bit repository id. Its SQL applies
          // LOWER and TRIM to both sides, so a stored " AbC " matches a passed "abc".
          prmP00J83 = new Object[] {
          new ParDef("?AV82RoleGUID",GXType.NChar,40,0) ,
          new ParDef("?AV51RepId",GXType.Int32,9,0)
          };
          // Empty arrays belong to cursors whose SQL has no markers, such as SYSPAR, BROWSER and
          // AUDITORYACTION. setParameters has no case for these.
          Object[] prmP00J84;
          prmP00J84 = new Object[] {
          };
          Object[] prmP00J85;
          prmP00J85 = new Object[] {
          };
          Object[] prmP00J86;
          prmP00J86 = new Object[] {
          };
          Object[] prmP00J87;
          // P00J87 filters language rows by one 64-bit audit action id.
          prmP00J87 = new Object[] {
          new ParDef("?AudActId",GXType.Int64,12,0)
          };
          Object[] prmP00J88;
          prmP00J88 = new Object[] {
          };
          Object[] prmP00J89;
          prmP00J89 = new Object[] {
          new ParDef("?AV57RepositoryId",GXType.NChar,40,0)
          };
          Object[] prmP00J810;
          prmP00J810 = new Object[] {
          new ParDef("?AV51RepId",GXType.Int32,9,0)
          };
          Object[] prmP00J811;
          prmP00J811 = new Object[] {
          new ParDef("?AV51RepId",GXType.Int32,9,0)
          };
          Object[] prmP00J812;
          prmP00J812 = new Object[] {
          new ParDef("?AV51RepId",GXType.Int32,9,0)
          };
          Object[] prmP00J813;
          prmP00J813 = new Object[] {
          new ParDef("?AV51RepId",GXType.Int32,9,0)
          };
          // Cursor 21 joins USERREPOSITORY to USER on USERGUID with an inner join. A repository
          // membership without a matching USER row is therefore not returned.
          Object[] prmP00J823;
          prmP00J823 = new Object[] {
          new ParDef("?AV51RepId",GXType.Int32,9,0)
          };
          Object[] prmP00J830;
          prmP00J830 = new Object[] {
          new ParDef("?AV51RepId",GXType.Int32,9,0)
          };
          Object[] prmP00J814;
          prmP00J814 = new Object[] {
          new ParDef("?AV51RepId",GXType.Int32,9,0)
          };
          Object[] prmP00J815;
          prmP00J815 = new Object[] {
          new ParDef("?AV51RepId",GXType.Int32,9,0)
          };
          Object[] prmP00J816;
          prmP00J816 = new Object[] {
          new ParDef("?AV51RepId",GXType.Int32,9,0)
          };
          Object[] prmP00J817;
          prmP00J817 = new Object[] {
          new ParDef("?AV51RepId",GXType.Int32,9,0)
          };
          Object[] prmP00J818;
          prmP00J818 = new Object[] {
          new ParDef("?AV51RepId",GXType.Int32,9,0)
          };
          // Three entries with the same order and types as the markers in conditional_P00J819 and
          // the values bound by setParameters case 17: an int repository, a long application and a
          // short menu id.
          Object[] prmP00J819;
          prmP00J819 = new Object[] {
          new ParDef("?AV51RepId",GXType.Int32,9,0) ,
          new ParDef("?AppId",GXType.Int64,12,0) ,
          new ParDef("?AV18AppMenuId",GXType.Int16,4,0)
          };
          Object[] prmP00J820;
          prmP00J820 = new Object[] {
          new ParDef("?AV51RepId",GXType.Int32,9,0)
          };
          Object[] prmP00J821;
          prmP00J821 = new Object[] {
          new ParDef("?AV51RepId",GXType.Int32,9,0)
          };
          Object[] prmP00J822;
          prmP00J822 = new Object[] {
          new ParDef("?AV51RepId",GXType.Int32,9,0)
          };
          // User GUID comes before repository id, matching the WHERE clause of
          // conditional_P00J824. prmP00J825 below follows the same order.
          Object[] prmP00J824;
          prmP00J824 = new Object[] {
          new ParDef("?AV72UserGUID",GXType.NChar,40,0) ,
          new ParDef("?AV51RepId",GXType.Int32,9,0)
          };
          Object[] prmP00J825;
          prmP00J825 = new Object[] {
          new ParDef("?AV72UserGUID",GXType.NChar,40,0) ,
          new ParDef("?AV51RepId",GXType.Int32,9,0)
          };
          // Repository comes first here because conditional_P00J826 writes REPID = ? before
          // USERGUID = ?.
          Object[] prmP00J826;
          prmP00J826 = new Object[] {
          new ParDef("?AV51RepId",GXType.Int32,9,0) ,
          new ParDef("?AV72UserGUID",GXType.NChar,40,0)
          };
          Object[] prmP00J827;
          prmP00J827 = new Object[] {
          new ParDef("?AV51RepId",GXType.Int32,9,0)
          };
          Object[] prmP00J828;
          prmP00J828 = new Object[] {
          new ParDef("?AV51RepId",GXType.Int32,9,0)
          };
          // No markers: the only filter of cursor 27 is the inline country list.
          Object[] prmP00J829;
          prmP00J829 = new Object[] {
          };
          // The order of this array fixes the cursor numbers. The prm declarations above are in a
          // different order, so each entry is tied to its parameters only by the variable passed,
          // not by position. For entries 12–20 and 22–27, the SQL used at run time is the text
          // getDynamicStatement builds. Each query carries its own GxCacheFrequency setting, from
          // OFF through TIME_TO_TIME to HARDLY_EVER.
          def= new CursorDef[] {
              new CursorDef("P00J82", "SELECT \"REPGUID\", \"REPID\" FROM \"REPOSITORY\" WHERE \"REPGUID\" = ? ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00J82,100, GxCacheFrequency.HARDLY_EVER ,false,false )
             ,new CursorDef("P00J83", "SELECT \"REPID\", \"ROLEGUID\", \"ROLEID\" FROM \"ROLE\" WHERE (LOWER(TRIM(\"ROLEGUID\")) = LOWER(TRIM(?))) AND (\"REPID\" = ?) ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00J83,100, GxCacheFrequency.TIME_TO_TIME ,true,false )
             ,new CursorDef("P00J84", "SELECT \"SYSPARVAL\", \"SYSPARID\" FROM \"SYSPAR\" ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00J84,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00J85", "SELECT \"BRWDSC\", \"BRWID\" FROM \"BROWSER\" ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00J85,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00J86", "SELECT \"AUDACTID\", \"AUDACTDSC\" FROM \"AUDITORYACTION\" ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00J86,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00J87", "SELECT \"AUDACTID\", \"AUDACTDSCLNG\", \"AUDACTLNGID\" FROM \"AUDITORYACTIONLNG\" WHERE \"AUDACTID\" = ? ORDER BY \"AUDACTID\" ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00J87,100, GxCacheFrequency.OFF ,false,false )
             ,new CursorDef("P00J88", "SELECT \"OPESYSCREDATE\", \"OPESYSID\" FROM \"OPERATINGSYSTEM\" ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00J88,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00J89", "SELECT \"REPGUID\", \"REPID\", \"REPDEFROLEID\", \"REPANOUSERSDROLEID\" FROM \"REPOSITORY\" WHERE \"REPGUID\" = ? ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00J89,100, GxCacheFrequency.HARDLY_EVER ,true,false )
             ,new CursorDef("P00J810", "SELECT \"REPID\", \"REPCONLNG\", \"REPCONNAME\" FROM \"REPOSITORYCONNECTION\" WHERE \"REPID\" = ? ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00J810,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00J811", "SELECT \"REPID\", \"REPCOUNTRYCREDATE\", \"COUNTRYID\" FROM \"REPOSITORYCOUNTRY\" WHERE \"REPID\" = ? ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00J811,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00J812", "SELECT \"REPID\", \"AUTTYPEFUNC\", \"AUTTYPENAME\" FROM \"AUTHENTICATIONTYPE\" WHERE \"REPID\" = ? ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00J812,100, GxCacheFrequency.HARDLY_EVER ,true,false )
             ,new CursorDef("P00J813", "SELECT \"REPID\", \"SECPOLID\" FROM \"SECURITYPOLICY\" WHERE \"REPID\" = ? ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00J813,100, GxCacheFrequency.HARDLY_EVER ,true,false )
             ,new CursorDef("P00J814", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00J814,100, GxCacheFrequency.HARDLY_EVER ,true,false )
             ,new CursorDef("P00J815", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00J815,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00J816", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00J816,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00J817", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00J817,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00J818", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00J818,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00J819", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00J819,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00J820", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00J820,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00J821", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00J821,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00J822", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00J822,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00J823", "SELECT T1.\"REPID\", T1.\"USERREPCREDATE\", T2.\"USERNAME\", T1.\"USERGUID\", T1.\"USERREPQSTUSERID\", T2.\"COUNTRYID\" FROM (\"USERREPOSITORY\" T1 INNER JOIN \"USER\" T2 ON T2.\"USERGUID\" = T1.\"USERGUID\") WHERE T1.\"REPID\" = ? ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00J823,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00J824", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00J824,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00J825", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00J825,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00J826", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00J826,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00J827", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00J827,100, GxCacheFrequency.TIME_TO_TIME ,true,false )
             ,new CursorDef("P00J828", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00J828,100, GxCacheFrequency.TIME_TO_TIME ,true,false )
             ,new CursorDef("P00J829", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00J829,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00J830", "SELECT \"REPID\", \"EVESUSID\" FROM \"EVENTSUSCRIPTION\" WHERE \"REPID\" = ? ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00J830,100, GxCacheFrequency.OFF ,true,false )
          };
       }
    }

    /// <summary>
    /// Copies the current row of a cursor into buf, where each slot is a one-element typed array
    /// supplied by the caller. Slots follow the SELECT column order, but a nullable column adds a
    /// bool slot from wasNull right after its value, so slot and column numbers drift. In case 7,
    /// columns 1–4 fill slots 0–5.
    /// </summary>
    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             // Repository lookup by GUID: the GUID, then the numeric id.
             case 0 :
                ((string[]) buf[0])[0] = rslt.getString(1, 40);
                ((int[]) buf[1])[0] = rslt.getInt(2);
                break;
             // Role lookup: repository id, role GUID, then the role's 64-bit id.
             case 1 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((string[]) buf[1])[0] = rslt.getString(2, 40);
                ((long[]) buf[2])[0] = rslt.getLong(3);
                break;
             case 2 :
                ((string[]) buf[0])[0] = rslt.getString(1, 254);
                ((string[]) buf[1])[0] = rslt.getString(2, 30);
                break;
             // Browser rows: the description may be null, so its null flag takes slot 1 and the id
             // moves to slot 2.
             case 3 :
                ((string[]) buf[0])[0] = rslt.getString(1, 60);
                ((bool[]) buf[1])[0] = rslt.wasNull(1);
                ((short[]) buf[2])[0] = rslt.getShort(2);
                break;
             case 4 :
                ((long[]) buf[0])[0] = rslt.getLong(1);
                ((string[]) buf[1])[0] = rslt.getString(2, 254);
                break;
             case 5 :
                ((long[]) buf[0])[0] = rslt.getLong(1);
                ((string[]) buf[1])[0] = rslt.getString(2, 254);
                ((string[]) buf[2])[0] = rslt.getString(3, 3);
                break;
             // Operating system rows: the creation date may be null, and it is read through
             // getGXDateTime.
             case 6 :
                ((DateTime[]) buf[0])[0] = rslt.getGXDateTime(1);
                ((bool[]) buf[1])[0] = rslt.wasNull(1);
                ((short[]) buf[2])[0] = rslt.getShort(2);
                break;
             // Repository defaults: both role-id columns may be null and each is followed by its
             // flag, giving six slots for four columns.
             case 7 :
                ((string[]) buf[0])[0] = rslt.getString(1, 40);
                ((int[]) buf[1])[0] = rslt.getInt(2);
                ((long[]) buf[2])[0] = rslt.getLong(3);
                ((bool[]) buf[3])[0] = rslt.wasNull(3);
                ((long[]) buf[4])[0] = rslt.getLong(4);
                ((bool[]) buf[5])[0] = rslt.wasNull(4);
                break;
             case 8 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((string[]) buf[1])[0] = rslt.getString(2, 3);
                ((string[]) buf[2])[0] = rslt.getString(3, 120);
                break;
             case 9 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((DateTime[]) buf[1])[0] = rslt.getGXDateTime(2);
                ((bool[]) buf[2])[0] = rslt.wasNull(2);
                ((string[]) buf[3])[0] = rslt.getString(3, 9);
                break;
             case 10 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((string[]) buf[1])[0] = rslt.getString(2, 30);
                ((string[]) buf[2])[0] = rslt.getString(3, 60);
                break;
             case 11 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((int[]) buf[1])[0] = rslt.getInt(2);
                break;
             // Cases 12–20 and 22–27 read the dynamic cursors. A change to a SELECT list in a
             // conditional_ method must be mirrored here; cursor 12 reads REPID, APPGUID, APPID in
             // that order.
             case 12 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((string[]) buf[1])[0] = rslt.getString(2, 40);
                ((long[]) buf[2])[0] = rslt.getLong(3);
                break;
             // Environment rows: the string column in position 3 may be null, so APPENVID lands in
             // slot 4.
             case 13 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((long[]) buf[1])[0] = rslt.getLong(2);
                ((string[]) buf[2])[0] = rslt.getString(3, 254);
                ((bool[]) buf[3])[0] = rslt.wasNull(3);
                ((long[]) buf[4])[0] = rslt.getLong(4);
                break;
             case 14 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((long[]) buf[1])[0] = rslt.getLong(2);
                ((string[]) buf[2])[0] = rslt.getString(3, 40);
                break;
             case 15 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((long[]) buf[1])[0] = rslt.getLong(2);
                ((long[]) buf[2])[0] = rslt.getLong(3);
                break;
             case 16 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((long[]) buf[1])[0] = rslt.getLong(2);
                ((long[]) buf[2])[0] = rslt.getLong(3);
                break;
             // Reads APPID, APPMNUID, REPID, APPMNUOPTID, the order in which conditional_P00J819
             // selects them. It is not the REPID-first order used by most other cases.
             case 17 :
                ((long[]) buf[0])[0] = rslt.getLong(1);
                ((long[]) buf[1])[0] = rslt.getLong(2);
                ((int[]) buf[2])[0] = rslt.getInt(3);
                ((long[]) buf[3])[0] = rslt.getLong(4);
                break;
             case 18 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((long[]) buf[1])[0] = rslt.getLong(2);
                ((string[]) buf[2])[0] = rslt.getString(3, 40);
                break;
             case 19 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((long[]) buf[1])[0] = rslt.getLong(2);
                ((string[]) buf[2])[0] = rslt.getString(3, 40);
                ((string[]) buf[3])[0] = rslt.getString(4, 40);
                break;
             case 20 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((long[]) buf[1])[0] = rslt.getLong(2);
                ((long[]) buf[2])[0] = rslt.getLong(3);
                ((string[]) buf[3])[0] = rslt.getString(4, 254);
                ((string[]) buf[4])[0] = rslt.getString(5, 40);
                break;
             // The user join: six columns go into nine slots, because the creation date, the int
             // column in position 5 and COUNTRYID may be null. USERNAME is read with getVarchar
             // rather than with a fixed length.
             case 21 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((DateTime[]) buf[1])[0] = rslt.getGXDateTime(2);
                ((bool[]) buf[2])[0] = rslt.wasNull(2);
                ((string[]) buf[3])[0] = rslt.getVarchar(3);
                ((string[]) buf[4])[0] = rslt.getString(4, 40);
                ((int[]) buf[5])[0] = rslt.getInt(5);
                ((bool[]) buf[6])[0] = rslt.wasNull(5);
                ((string[]) buf[7])[0] = rslt.getString(6, 9);
                ((bool[]) buf[8])[0] = rslt.wasNull(6);
                break;
             // The creating-user column is read as a variable-length string and may be null.
             case 22 :
                ((long[]) buf[0])[0] = rslt.getLong(1);
                ((int[]) buf[1])[0] = rslt.getInt(2);
                ((string[]) buf[2])[0] = rslt.getString(3, 40);
                ((string[]) buf[3])[0] = rslt.getVarchar(4);
                ((bool[]) buf[4])[0] = rslt.wasNull(4);
                break;
             case 23 :
                ((long[]) buf[0])[0] = rslt.getLong(1);
                ((long[]) buf[1])[0] = rslt.getLong(2);
                ((int[]) buf[2])[0] = rslt.getInt(3);
                ((string[]) buf[3])[0] = rslt.getString(4, 40);
                break;
             case 24 :
                ((long[]) buf[0])[0] = rslt.getLong(1);
                ((string[]) buf[1])[0] = rslt.getString(2, 40);
                ((int[]) buf[2])[0] = rslt.getInt(3);
                ((string[]) buf[3])[0] = rslt.getString(4, 254);
                ((string[]) buf[4])[0] = rslt.getString(5, 40);
                break;
             case 25 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((long[]) buf[1])[0] = rslt.getLong(2);
                break;
             case 26 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((long[]) buf[1])[0] = rslt.getLong(2);
                ((long[]) buf[2])[0] = rslt.getLong(3);
                break;
             // Only the country id, read with length 9, the same length used for COUNTRYID in
             // cases 9 and 21.
             case 27 :
                ((string[]) buf[0])[0] = rslt.getString(1, 9);
                break;
             case 28 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((string[]) buf[1])[0] = rslt.getString(2, 40);
                break;
       }
    }

    /// <summary>
    /// Binds values to a cursor's ? markers, with parameter numbers starting at 1. For fixed SQL,
    /// parms holds the values in marker order. For dynamic cursors, parms starts with one short
    /// flag per marker, followed by the values. A marker is bound only when its flag is zero, and a
    /// running counter gives each bound value the next position, so a skipped marker does not leave
    /// a gap.
    /// </summary>
    public void setParameters( int cursor ,
                               IFieldSetter stmt ,
                               Object[] parms )
    {
       switch ( cursor )
       {
             case 0 :
                stmt.SetParameter(1, (string)parms[0]);
                break;
             case 1 :
                stmt.SetParameter(1, (string)parms[0]);
                stmt.SetParameter(2, (int)parms[1]);
                break;
             // Cursor 5 binds the 64-bit audit action id.
             case 5 :
                stmt.SetParameter(1, (long)parms[0]);
                break;
             case 7 :
                stmt.SetParameter(1, (string)parms[0]);
                break;
             case 8 :
                stmt.SetParameter(1, (int)parms[0]);
                break;
             case 9 :
                stmt.SetParameter(1, (int)parms[0]);
                break;
             case 10 :
                stmt.SetParameter(1, (int)parms[0]);
                break;
             case 11 :
                stmt.SetParameter(1, (int)parms[0]);
                break;
             // Only one marker: with the flag at zero, the repository id from parms[1] goes to
             // position 1. With a nonzero flag, nothing is bound.
             case 12 :
                short gxdynsqlEnd12 = 0;
                if ( (short)parms[0] == 0 )
                {
                   gxdynsqlEnd12 = (short)(gxdynsqlEnd12 + 1);
                   stmt.SetParameter(gxdynsqlEnd12, (int)parms[1]);
                }
                break;
             case 13 :
                short gxdynsqlEnd13 = 0;
                if ( (short)parms[0] == 0 )
                {
                   gxdynsqlEnd13 = (short)(gxdynsqlEnd13 + 1);
                   stmt.SetParameter(gxdynsqlEnd13, (int)parms[1]);
                }
                break;
             case 14 :
                short gxdynsqlEnd14 = 0;
                if ( (short)parms[0] == 0 )
                {
                   gxdynsqlEnd14 = (short)(gxdynsqlEnd14 + 1);
                   stmt.SetParameter(gxdynsqlEnd14, (int)parms[1]);
                }
                break;
             case 15 :
                short gxdynsqlEnd15 = 0;
                if ( (short)parms[0] == 0 )
                {
                   gxdynsqlEnd15 = (short)(gxdynsqlEnd15 + 1);
                   stmt.SetParameter(gxdynsqlEnd15, (int)parms[1]);
                }
                break;
             case 16 :
                short gxdynsqlEnd16 = 0;
                if ( (short)parms[0] == 0 )
                {
                   gxdynsqlEnd16 = (short)(gxdynsqlEnd16 + 1);
                   stmt.SetParameter(gxdynsqlEnd16, (int)parms[1]);
                }
                break;
             // Flags sit in parms[0..2] and values in parms[3..5]. With all flags zero the counter
             // runs 1, 2, 3 and binds repository, application and menu id in that order. If
             // parms[1] were nonzero, the menu id would take position 2.
             case 17 :
                short gxdynsqlEnd17 = 0;
                if ( (short)parms[0] == 0 )
                {
                   gxdynsqlEnd17 = (short)(gxdynsqlEnd17 + 1);
                   stmt.SetParameter(gxdynsqlEnd17, (int)parms[3]);
                }
                if ( (short)parms[1] == 0 )
                {
                   gxdynsqlEnd17 = (short)(gxdynsqlEnd17 + 1);
                   stmt.SetParameter(gxdynsqlEnd17, (long)parms[4]);
                }
                if ( (short)parms[2] == 0 )
                {
                   gxdynsqlEnd17 = (short)(gxdynsqlEnd17 + 1);
                   stmt.SetParameter(gxdynsqlEnd17, (short)parms[5]);
                }
                break;
             case 18 :
                short gxdynsqlEnd18 = 0;
                if ( (short)parms[0] == 0 )
                {
                   gxdynsqlEnd18 = (short)(gxdynsqlEnd18 + 1);
                   stmt.SetParameter(gxdynsqlEnd18, (int)parms[1]);
                }
                break;
             case 19 :
                short gxdynsqlEnd19 = 0;
                if ( (short)parms[0] == 0 )
                {
                   gxdynsqlEnd19 = (short)(gxdynsqlEnd19 + 1);
                   stmt.SetParameter(gxdynsqlEnd19, (int)parms[1]);
                }
                break;
             case 20 :
                short gxdynsqlEnd20 = 0;
                if ( (short)parms[0] == 0 )
                {
                   gxdynsqlEnd20 = (short)(gxdynsqlEnd20 + 1);
                   stmt.SetParameter(gxdynsqlEnd20, (int)parms[1]);
                }
                break;
             case 21 :
                stmt.SetParameter(1, (int)parms[0]);
                break;
             // Flags sit in parms[0..1], then the string user GUID and the int repository id
             // follow, in the order conditional_P00J824 and conditional_P00J825 write their
             // markers.
             case 22 :
                short gxdynsqlEnd22 = 0;
                if ( (short)parms[0] == 0 )
                {
                   gxdynsqlEnd22 = (short)(gxdynsqlEnd22 + 1);
                   stmt.SetParameter(gxdynsqlEnd22, (string)parms[2]);
                }
                if ( (short)parms[1] == 0 )
                {
                   gxdynsqlEnd22 = (short)(gxdynsqlEnd22 + 1);
                   stmt.SetParameter(gxdynsqlEnd22, (int)parms[3]);
                }
                break;
             case 23 :
                short gxdynsqlEnd23 = 0;
                if ( (short)parms[0] == 0 )
                {
                   gxdynsqlEnd23 = (short)(gxdynsqlEnd23 + 1);
                   stmt.SetParameter(gxdynsqlEnd23, (string)parms[2]);
                }
                if ( (short)parms[1] == 0 )
                {
                   gxdynsqlEnd23 = (short)(gxdynsqlEnd23 + 1);
                   stmt.SetParameter(gxdynsqlEnd23, (int)parms[3]);
                }
                break;
             // Same layout as case 22 but with the int before the string, matching the REPID-first
             // WHERE clause of conditional_P00J826.
             case 24 :
                short gxdynsqlEnd24 = 0;
                if ( (short)parms[0] == 0 )
                {
                   gxdynsqlEnd24 = (short)(gxdynsqlEnd24 + 1);
                   stmt.SetParameter(gxdynsqlEnd24, (int)parms[2]);
                }
                if ( (short)parms[1] == 0 )
                {
                   gxdynsqlEnd24 = (short)(gxdynsqlEnd24 + 1);
                   stmt.SetParameter(gxdynsqlEnd24, (string)parms[3]);
                }
                break;
             case 25 :
                short gxdynsqlEnd25 = 0;
                if ( (short)parms[0] == 0 )
                {
                   gxdynsqlEnd25 = (short)(gxdynsqlEnd25 + 1);
                   stmt.SetParameter(gxdynsqlEnd25, (int)parms[1]);
                }
                break;
             case 26 :
                short gxdynsqlEnd26 = 0;
                if ( (short)parms[0] == 0 )
                {
                   gxdynsqlEnd26 = (short)(gxdynsqlEnd26 + 1);
                   stmt.SetParameter(gxdynsqlEnd26, (int)parms[1]);
                }
                break;
             // Event subscription query: the repository id goes to position 1.
             case 28 :
                stmt.SetParameter(1, (int)parms[0]);
                break;
       }
    }

    /// <summary>
    /// Name of the data store these cursors belong to. It is a constant, so every cursor in this
    /// helper uses that one store.
    /// </summary>
    public string getDataStoreName( )
    {
       return "GAM";
    }

}

}
