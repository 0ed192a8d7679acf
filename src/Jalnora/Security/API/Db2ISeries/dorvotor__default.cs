/*
 * Supplies the Db2 for i SQL text, parameter layouts and column readers for twenty-eight read-only
 * cursors indexed 0 to 27. cursorDefinitions fills the static def table once, getCursors wraps
 * each entry in a ForEachCursor, setParameters binds a cursor's ? markers and getResults copies
 * each fetched row into typed caller arrays. For cursors 12 to 20 and 22 to 27,
 * getDynamicStatement passes constraint values to a conditional_ method. That method builds the
 * statement text, adding IN lists made from collections. A cursor index must denote the same
 * statement in every switch here.
 */
using System;
using IBM.Data.DB2.iSeries;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using GeneXus.Data;

namespace Jalnora.Security.API.Db2ISeries {
   /// <summary>
   /// Every member keys on the same cursor index: def[i], case i of getResults and setParameters,
   /// and for dynamic cursors case i of getDynamicStatement. Inserting or reordering a cursor means
   /// renumbering all of them together.
   /// </summary>
   public class dorvotor__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
   {
      /// <summary>
      /// Shared by all instances and filled lazily by cursorDefinitions. It stays null until
      /// getCursors first runs, and once set it is never rebuilt.
      /// </summary>
      private static CursorDef[] def;

      /// <summary>
      /// Builds cursor 12's text: applications whose AppGUID is among the values of
      /// AV12AppGUIDCollection, restricted to one repository by a single ? marker that
      /// setParameters case 12 binds. The GUID values are written into the SQL by ValueList rather
      /// than bound, so only RepId needs a parameter.
      /// </summary>
      protected Object[] conditional_P00BS14( IGxContext context ,
                                              string A311AppGUID ,
                                              IGxCollection AV12AppGUIDCollection ,
                                              int A1RepId ,
                                              int AV48RepId )
      {
         String scmdbuf;
         String sWhereString;
         short[] GXv_int29;
         sWhereString = "";
         // One entry per ? marker in the text built below; a new short array starts with every
         // entry at zero.
         GXv_int29 = new short [1] ;
         scmdbuf = "SELECT RepId, AppGUID, AppId FROM Application";
         // The IN list comes first in the WHERE clause and adds no marker, so the lone ? that
         // follows is parameter position 1.
         scmdbuf = scmdbuf + " WHERE (" + new GxDbmsUtils( new GxDb2() ).ValueList( AV12AppGUIDCollection, "AppGUID IN (", ")") + ")";
         scmdbuf += " and (RepId = ?)";
         scmdbuf += sWhereString;
         scmdbuf = scmdbuf + "";
         // Appended last on every statement in this class, after any ORDER BY; it declares the
         // result read-only to Db2.
         scmdbuf += " FOR FETCH ONLY";
         // Element 0 is the SQL text and element 1 the per-marker short array; getDynamicStatement
         // returns this pair unchanged.
         return new Object[] {scmdbuf, GXv_int29} ;
      }

      /// <summary>
      /// Builds cursor 13's text over AppEnvironment, selecting rows whose AppId is in
      /// AV14AppIdCollection within one repository. The column order RepId, AppId, AppEnvSrvPgmPac,
      /// AppEnvId is what getResults case 13 reads by position, so any change to the selected
      /// columns must be mirrored there.
      /// </summary>
      protected Object[] conditional_P00BS15( IGxContext context ,
                                              long A131AppId ,
                                              IGxCollection AV14AppIdCollection ,
                                              int A1RepId ,
                                              int AV48RepId )
      {
         String scmdbuf;
         String sWhereString;
         short[] GXv_int30;
         sWhereString = "";
         GXv_int30 = new short [1] ;
         scmdbuf = "SELECT RepId, AppId, AppEnvSrvPgmPac, AppEnvId FROM AppEnvironment";
         scmdbuf = scmdbuf + " WHERE (" + new GxDbmsUtils( new GxDb2() ).ValueList( AV14AppIdCollection, "AppId IN (", ")") + ")";
         scmdbuf += " and (RepId = ?)";
         scmdbuf += sWhereString;
         scmdbuf = scmdbuf + "";
         scmdbuf += " FOR FETCH ONLY";
         return new Object[] {scmdbuf, GXv_int30} ;
      }

      /// <summary>
      /// Builds cursor 14's text for AppPrmTokenType, with the same AppId IN list and single RepId
      /// marker as cursor 13. getResults case 14 reads the third column as a 40-character string.
      /// </summary>
      protected Object[] conditional_P00BS16( IGxContext context ,
                                              long A131AppId ,
                                              IGxCollection AV14AppIdCollection ,
                                              int A1RepId ,
                                              int AV48RepId )
      {
         String scmdbuf;
         String sWhereString;
         short[] GXv_int31;
         sWhereString = "";
         GXv_int31 = new short [1] ;
         scmdbuf = "SELECT RepId, AppId, AppPrmTokenTypeGUID FROM AppPrmTokenType";
         scmdbuf = scmdbuf + " WHERE (" + new GxDbmsUtils( new GxDb2() ).ValueList( AV14AppIdCollection, "AppId IN (", ")") + ")";
         scmdbuf += " and (RepId = ?)";
         scmdbuf += sWhereString;
         scmdbuf = scmdbuf + "";
         scmdbuf += " FOR FETCH ONLY";
         return new Object[] {scmdbuf, GXv_int31} ;
      }

      /// <summary>
      /// Builds cursor 15's text over AppRole. The application filter always applies, but the role
      /// filter is added only when AV37ExportRoles is false, so with it true every role linked to
      /// the listed applications comes back. Neither filter adds a marker, so the short array has
      /// length 1 in both branches.
      /// </summary>
      protected Object[] conditional_P00BS17( IGxContext context ,
                                              long A487AppRoleAppId ,
                                              IGxCollection AV14AppIdCollection ,
                                              long A488AppRoleRoleId ,
                                              IGxCollection AV59RoleIdCollection ,
                                              bool AV37ExportRoles ,
                                              int A1RepId ,
                                              int AV48RepId )
      {
         String scmdbuf;
         String sWhereString;
         short[] GXv_int32;
         sWhereString = "";
         GXv_int32 = new short [1] ;
         scmdbuf = "SELECT RepId, AppRoleRoleId, AppRoleAppId FROM AppRole";
         scmdbuf = scmdbuf + " WHERE (" + new GxDbmsUtils( new GxDb2() ).ValueList( AV14AppIdCollection, "AppRoleAppId IN (", ")") + ")";
         scmdbuf += " and (RepId = ?)";
         // With ExportRoles false, an AppRoleRoleId IN clause listing the values of
         // AV59RoleIdCollection is appended. With it true, sWhereString stays empty and nothing is
         // added.
         if ( ! AV37ExportRoles )
         {
            // The role clause goes after the RepId test, so it never shifts the position of that
            // test's marker.
            sWhereString = sWhereString + " and (" + new GxDbmsUtils( new GxDb2() ).ValueList( AV59RoleIdCollection, "AppRoleRoleId IN (", ")") + ")";
         }
         scmdbuf += sWhereString;
         scmdbuf = scmdbuf + "";
         scmdbuf += " FOR FETCH ONLY";
         return new Object[] {scmdbuf, GXv_int32} ;
      }

      /// <summary>
      /// Builds cursor 16's text, listing AppMenu rows for the collected applications in one
      /// repository. getResults case 16 reads the three columns as int, long and long.
      /// </summary>
      protected Object[] conditional_P00BS18( IGxContext context ,
                                              long A131AppId ,
                                              IGxCollection AV14AppIdCollection ,
                                              int A1RepId ,
                                              int AV48RepId )
      {
         String scmdbuf;
         String sWhereString;
         short[] GXv_int33;
         sWhereString = "";
         GXv_int33 = new short [1] ;
         scmdbuf = "SELECT RepId, AppId, AppMnuId FROM AppMenu";
         scmdbuf = scmdbuf + " WHERE (" + new GxDbmsUtils( new GxDb2() ).ValueList( AV14AppIdCollection, "AppId IN (", ")") + ")";
         scmdbuf += " and (RepId = ?)";
         scmdbuf += sWhereString;
         scmdbuf = scmdbuf + "";
         scmdbuf += " FOR FETCH ONLY";
         return new Object[] {scmdbuf, GXv_int33} ;
      }

      /// <summary>
      /// Builds cursor 17's text for one menu's options. Unlike the other conditional_ methods, its
      /// equality tests come before the IN list, in the order RepId, AppId, AppMnuId. prmP00BS19
      /// declares and setParameters case 17 binds the markers in that same order.
      /// </summary>
      protected Object[] conditional_P00BS19( IGxContext context ,
                                              long A131AppId ,
                                              IGxCollection AV14AppIdCollection ,
                                              int AV48RepId ,
                                              short AV17AppMenuId ,
                                              int A1RepId ,
                                              long A604AppMnuId )
      {
         String scmdbuf;
         String sWhereString;
         short[] GXv_int34;
         sWhereString = "";
         // Three entries, because this statement carries three ? markers instead of one.
         GXv_int34 = new short [3] ;
         scmdbuf = "SELECT AppId, AppMnuId, RepId, AppMnuOptId FROM AppMenuOption";
         scmdbuf += " WHERE (RepId = ? and AppId = ? and AppMnuId = ?)";
         // AppId is tested both by equality and by the IN list, so a row returns only when the
         // bound AppId is also in AV14AppIdCollection.
         scmdbuf = scmdbuf + " and (" + new GxDbmsUtils( new GxDb2() ).ValueList( AV14AppIdCollection, "AppId IN (", ")") + ")";
         scmdbuf += sWhereString;
         // ORDER BY is appended before FOR FETCH ONLY, the same order the fixed statement of
         // cursor 5 uses.
         scmdbuf += " ORDER BY RepId, AppId, AppMnuId";
         scmdbuf += " FOR FETCH ONLY";
         return new Object[] {scmdbuf, GXv_int34} ;
      }

      /// <summary>
      /// Builds cursor 18's text over AppPermission for the listed applications. It has the same
      /// one-marker shape as cursors 13, 14 and 16, which is why setParameters cases 13, 14, 16 and
      /// 18 are identical.
      /// </summary>
      protected Object[] conditional_P00BS20( IGxContext context ,
                                              long A131AppId ,
                                              IGxCollection AV14AppIdCollection ,
                                              int A1RepId ,
                                              int AV48RepId )
      {
         String scmdbuf;
         String sWhereString;
         short[] GXv_int35;
         sWhereString = "";
         GXv_int35 = new short [1] ;
         scmdbuf = "SELECT RepId, AppId, AppPrmGUID FROM AppPermission";
         scmdbuf = scmdbuf + " WHERE (" + new GxDbmsUtils( new GxDb2() ).ValueList( AV14AppIdCollection, "AppId IN (", ")") + ")";
         scmdbuf += " and (RepId = ?)";
         scmdbuf += sWhereString;
         scmdbuf = scmdbuf + "";
         scmdbuf += " FOR FETCH ONLY";
         return new Object[] {scmdbuf, GXv_int35} ;
      }

      /// <summary>
      /// Builds cursor 19's text over AppPrmMemPrm, returning child and parent permission links for
      /// the listed applications. getResults case 19 reads both link columns as 40-character
      /// strings.
      /// </summary>
      protected Object[] conditional_P00BS21( IGxContext context ,
                                              long A131AppId ,
                                              IGxCollection AV14AppIdCollection ,
                                              int A1RepId ,
                                              int AV48RepId )
      {
         String scmdbuf;
         String sWhereString;
         short[] GXv_int36;
         sWhereString = "";
         GXv_int36 = new short [1] ;
         scmdbuf = "SELECT RepId, AppId, AppPrmMemPrmChild, AppPrmMemPrmParent FROM AppPrmMemPrm";
         scmdbuf = scmdbuf + " WHERE (" + new GxDbmsUtils( new GxDb2() ).ValueList( AV14AppIdCollection, "AppId IN (", ")") + ")";
         scmdbuf += " and (RepId = ?)";
         scmdbuf += sWhereString;
         scmdbuf = scmdbuf + "";
         scmdbuf += " FOR FETCH ONLY";
         return new Object[] {scmdbuf, GXv_int36} ;
      }

      /// <summary>
      /// Builds cursor 20's text over RoleAppPrm, limited to the listed applications and one
      /// repository. When AV37ExportRoles is false, rows are also limited to roles in
      /// AV59RoleIdCollection. The role test is inlined text, so it never adds a marker.
      /// </summary>
      protected Object[] conditional_P00BS22( IGxContext context ,
                                              long A131AppId ,
                                              IGxCollection AV14AppIdCollection ,
                                              long A2RoleId ,
                                              IGxCollection AV59RoleIdCollection ,
                                              bool AV37ExportRoles ,
                                              int A1RepId ,
                                              int AV48RepId )
      {
         String scmdbuf;
         String sWhereString;
         short[] GXv_int37;
         sWhereString = "";
         GXv_int37 = new short [1] ;
         scmdbuf = "SELECT RepId, RoleId, AppId, RoleAppPrmToken, AppPrmGUID FROM RoleAppPrm";
         scmdbuf = scmdbuf + " WHERE (" + new GxDbmsUtils( new GxDb2() ).ValueList( AV14AppIdCollection, "AppId IN (", ")") + ")";
         scmdbuf += " and (RepId = ?)";
         if ( ! AV37ExportRoles )
         {
            sWhereString = sWhereString + " and (" + new GxDbmsUtils( new GxDb2() ).ValueList( AV59RoleIdCollection, "RoleId IN (", ")") + ")";
         }
         scmdbuf += sWhereString;
         scmdbuf = scmdbuf + "";
         scmdbuf += " FOR FETCH ONLY";
         return new Object[] {scmdbuf, GXv_int37} ;
      }

      /// <summary>
      /// Builds cursor 22's text: the role memberships of one user in one repository. Its two
      /// markers are UserGUID then RepId. That is why prmP00BS24 and setParameters case 22 both put
      /// a string first and an int second, and the three must keep that order.
      /// </summary>
      protected Object[] conditional_P00BS24( IGxContext context ,
                                              long A78UserMemRoleRoleId ,
                                              IGxCollection AV59RoleIdCollection ,
                                              bool AV37ExportRoles ,
                                              String AV69UserGUID ,
                                              int AV48RepId ,
                                              String A286UserGUID ,
                                              int A1RepId )
      {
         String scmdbuf;
         String sWhereString;
         short[] GXv_int38;
         sWhereString = "";
         // Two entries, one for each of the UserGUID and RepId markers.
         GXv_int38 = new short [2] ;
         scmdbuf = "SELECT UserMemRoleRoleId, RepId, UserGUID, UserMemRoleCreUser FROM UserMemRole";
         scmdbuf += " WHERE (UserGUID = ? and RepId = ?)";
         // When all roles are exported, every UserMemRole row for the user is returned; otherwise
         // only memberships in the collected roles are returned.
         if ( ! AV37ExportRoles )
         {
            sWhereString = sWhereString + " and (" + new GxDbmsUtils( new GxDb2() ).ValueList( AV59RoleIdCollection, "UserMemRoleRoleId IN (", ")") + ")";
         }
         scmdbuf += sWhereString;
         scmdbuf += " ORDER BY UserGUID, RepId";
         scmdbuf += " FOR FETCH ONLY";
         return new Object[] {scmdbuf, GXv_int38} ;
      }

      /// <summary>
      /// Builds cursor 23's text for a user's application-role memberships. It combines two leading
      /// markers for UserGUID and RepId with an IN list on UserMemAppRoleAppId that always applies.
      /// An IN list on UserMemAppRoleRoleId is added only when AV37ExportRoles is false.
      /// </summary>
      protected Object[] conditional_P00BS25( IGxContext context ,
                                              long A493UserMemAppRoleAppId ,
                                              IGxCollection AV14AppIdCollection ,
                                              long A494UserMemAppRoleRoleId ,
                                              IGxCollection AV59RoleIdCollection ,
                                              bool AV37ExportRoles ,
                                              String AV69UserGUID ,
                                              int AV48RepId ,
                                              String A286UserGUID ,
                                              int A1RepId )
      {
         String scmdbuf;
         String sWhereString;
         short[] GXv_int39;
         sWhereString = "";
         GXv_int39 = new short [2] ;
         scmdbuf = "SELECT UserMemAppRoleRoleId, UserMemAppRoleAppId, RepId, UserGUID FROM UserMemAppRole";
         scmdbuf += " WHERE (UserGUID = ? and RepId = ?)";
         scmdbuf = scmdbuf + " and (" + new GxDbmsUtils( new GxDb2() ).ValueList( AV14AppIdCollection, "UserMemAppRoleAppId IN (", ")") + ")";
         if ( ! AV37ExportRoles )
         {
            sWhereString = sWhereString + " and (" + new GxDbmsUtils( new GxDb2() ).ValueList( AV59RoleIdCollection, "UserMemAppRoleRoleId IN (", ")") + ")";
         }
         scmdbuf += sWhereString;
         scmdbuf += " ORDER BY UserGUID, RepId";
         scmdbuf += " FOR FETCH ONLY";
         return new Object[] {scmdbuf, GXv_int39} ;
      }

      /// <summary>
      /// Builds cursor 24's text for a user's per-application permissions. Its markers run RepId
      /// then UserGUID, the reverse of cursors 22 and 23, and setParameters case 24 follows that
      /// reversed order with an int first and a string second.
      /// </summary>
      protected Object[] conditional_P00BS26( IGxContext context ,
                                              long A131AppId ,
                                              IGxCollection AV14AppIdCollection ,
                                              int AV48RepId ,
                                              String AV69UserGUID ,
                                              int A1RepId ,
                                              String A286UserGUID )
      {
         String scmdbuf;
         String sWhereString;
         short[] GXv_int40;
         sWhereString = "";
         GXv_int40 = new short [2] ;
         scmdbuf = "SELECT AppId, UserGUID, RepId, UserAppPrmToken, AppPrmGUID FROM UserAppPrm";
         scmdbuf += " WHERE (RepId = ? and UserGUID = ?)";
         scmdbuf = scmdbuf + " and (" + new GxDbmsUtils( new GxDb2() ).ValueList( AV14AppIdCollection, "AppId IN (", ")") + ")";
         scmdbuf += sWhereString;
         scmdbuf += " ORDER BY RepId, UserGUID";
         scmdbuf += " FOR FETCH ONLY";
         return new Object[] {scmdbuf, GXv_int40} ;
      }

      /// <summary>
      /// Builds cursor 25's text listing the roles of one repository. With AV37ExportRoles true it
      /// returns all of them; otherwise it returns only those whose RoleId is in
      /// AV59RoleIdCollection.
      /// </summary>
      protected Object[] conditional_P00BS27( IGxContext context ,
                                              long A2RoleId ,
                                              IGxCollection AV59RoleIdCollection ,
                                              bool AV37ExportRoles ,
                                              int A1RepId ,
                                              int AV48RepId )
      {
         String scmdbuf;
         String sWhereString;
         short[] GXv_int41;
         sWhereString = "";
         GXv_int41 = new short [1] ;
         scmdbuf = "SELECT RepId, RoleId FROM Role";
         scmdbuf += " WHERE (RepId = ?)";
         if ( ! AV37ExportRoles )
         {
            sWhereString = sWhereString + " and (" + new GxDbmsUtils( new GxDb2() ).ValueList( AV59RoleIdCollection, "RoleId IN (", ")") + ")";
         }
         scmdbuf += sWhereString;
         scmdbuf = scmdbuf + "";
         scmdbuf += " FOR FETCH ONLY";
         return new Object[] {scmdbuf, GXv_int41} ;
      }

      /// <summary>
      /// Builds cursor 26's text over role-to-role links. When AV37ExportRoles is false both
      /// clauses are added, so a link returns only when its parent and its child are each in
      /// AV59RoleIdCollection. A link from a listed role to an unlisted role is left out.
      /// </summary>
      protected Object[] conditional_P00BS28( IGxContext context ,
                                              long A18RoleMemRoleParent ,
                                              IGxCollection AV59RoleIdCollection ,
                                              long A19RoleMemRoleChild ,
                                              bool AV37ExportRoles ,
                                              int A1RepId ,
                                              int AV48RepId )
      {
         String scmdbuf;
         String sWhereString;
         short[] GXv_int42;
         sWhereString = "";
         GXv_int42 = new short [1] ;
         scmdbuf = "SELECT RepId, RoleMemRoleChild, RoleMemRoleParent FROM RoleMemRole";
         // Links are first filtered by repository alone; the role lists below only narrow that
         // set.
         scmdbuf += " WHERE (RepId = ?)";
         if ( ! AV37ExportRoles )
         {
            sWhereString = sWhereString + " and (" + new GxDbmsUtils( new GxDb2() ).ValueList( AV59RoleIdCollection, "RoleMemRoleParent IN (", ")") + ")";
         }
         // Same flag as the test above, so the two clauses are always added together or not at
         // all.
         if ( ! AV37ExportRoles )
         {
            sWhereString = sWhereString + " and (" + new GxDbmsUtils( new GxDb2() ).ValueList( AV59RoleIdCollection, "RoleMemRoleChild IN (", ")") + ")";
         }
         scmdbuf += sWhereString;
         scmdbuf = scmdbuf + "";
         scmdbuf += " FOR FETCH ONLY";
         return new Object[] {scmdbuf, GXv_int42} ;
      }

      /// <summary>
      /// Builds cursor 27's text: countries whose CountryId is in AV33CountryIdCollection. There is
      /// no ? marker, so null takes the place of the short array, prmP00BS29 is empty, and
      /// setParameters has no case 27.
      /// </summary>
      protected Object[] conditional_P00BS29( IGxContext context ,
                                              String A510CountryId ,
                                              IGxCollection AV33CountryIdCollection )
      {
         String scmdbuf;
         String sWhereString;
         sWhereString = "";
         scmdbuf = "SELECT CountryId FROM Country";
         scmdbuf = scmdbuf + " WHERE (" + new GxDbmsUtils( new GxDb2() ).ValueList( AV33CountryIdCollection, "CountryId IN (", ")") + ")";
         scmdbuf += sWhereString;
         scmdbuf = scmdbuf + "";
         scmdbuf += " FOR FETCH ONLY";
         return new Object[] {scmdbuf, null} ;
      }

      /// <summary>
      /// Dispatches a dynamic cursor index to its conditional_ method, unboxing each dynConstraints
      /// element to the exact type that method declares. Unboxing a value of another type, such as
      /// an int where a long is expected, throws InvalidCastException. For example, cursor 17
      /// expects long, collection, int, short, int, long in that order.
      /// </summary>
      public override Object [] getDynamicStatement( int cursor ,
                                                     IGxContext context ,
                                                     Object [] dynConstraints )
      {
         switch ( cursor )
         {
               // Each index is two less than the number in the method name: index 12 calls
               // P00BS14, which matches the name of def[12].
               case 12 :
                     return conditional_P00BS14( context , (string)dynConstraints[0] , (IGxCollection)dynConstraints[1] , (int)dynConstraints[2] , (int)dynConstraints[3] );
               case 13 :
                     return conditional_P00BS15( context , (long)dynConstraints[0] , (IGxCollection)dynConstraints[1] , (int)dynConstraints[2] , (int)dynConstraints[3] );
               case 14 :
                     return conditional_P00BS16( context , (long)dynConstraints[0] , (IGxCollection)dynConstraints[1] , (int)dynConstraints[2] , (int)dynConstraints[3] );
               case 15 :
                     return conditional_P00BS17( context , (long)dynConstraints[0] , (IGxCollection)dynConstraints[1] , (long)dynConstraints[2] , (IGxCollection)dynConstraints[3] , (bool)dynConstraints[4] , (int)dynConstraints[5] , (int)dynConstraints[6] );
               case 16 :
                     return conditional_P00BS18( context , (long)dynConstraints[0] , (IGxCollection)dynConstraints[1] , (int)dynConstraints[2] , (int)dynConstraints[3] );
               case 17 :
                     return conditional_P00BS19( context , (long)dynConstraints[0] , (IGxCollection)dynConstraints[1] , (int)dynConstraints[2] , (short)dynConstraints[3] , (int)dynConstraints[4] , (long)dynConstraints[5] );
               case 18 :
                     return conditional_P00BS20( context , (long)dynConstraints[0] , (IGxCollection)dynConstraints[1] , (int)dynConstraints[2] , (int)dynConstraints[3] );
               case 19 :
                     return conditional_P00BS21( context , (long)dynConstraints[0] , (IGxCollection)dynConstraints[1] , (int)dynConstraints[2] , (int)dynConstraints[3] );
               case 20 :
                     return conditional_P00BS22( context , (long)dynConstraints[0] , (IGxCollection)dynConstraints[1] , (long)dynConstraints[2] , (IGxCollection)dynConstraints[3] , (bool)dynConstraints[4] , (int)dynConstraints[5] , (int)dynConstraints[6] );
               // There is no case 21, because def[21], the UserRepository join, has fixed text.
               case 22 :
                     return conditional_P00BS24( context , (long)dynConstraints[0] , (IGxCollection)dynConstraints[1] , (bool)dynConstraints[2] , (String)dynConstraints[3] , (int)dynConstraints[4] , (String)dynConstraints[5] , (int)dynConstraints[6] );
               case 23 :
                     return conditional_P00BS25( context , (long)dynConstraints[0] , (IGxCollection)dynConstraints[1] , (long)dynConstraints[2] , (IGxCollection)dynConstraints[3] , (bool)dynConstraints[4] , (String)dynConstraints[5] , (int)dynConstraints[6] , (String)dynConstraints[7] , (int)dynConstraints[8] );
               case 24 :
                     return conditional_P00BS26( context , (long)dynConstraints[0] , (IGxCollection)dynConstraints[1] , (int)dynConstraints[2] , (String)dynConstraints[3] , (int)dynConstraints[4] , (String)dynConstraints[5] );
               case 25 :
                     return conditional_P00BS27( context , (long)dynConstraints[0] , (IGxCollection)dynConstraints[1] , (bool)dynConstraints[2] , (int)dynConstraints[3] , (int)dynConstraints[4] );
               case 26 :
                     return conditional_P00BS28( context , (long)dynConstraints[0] , (IGxCollection)dynConstraints[1] , (long)dynConstraints[2] , (bool)dynConstraints[3] , (int)dynConstraints[4] , (int)dynConstraints[5] );
               case 27 :
                     return conditional_P00BS29( context , (string)dynConstraints[0] , (IGxCollection)dynConstraints[1] );
         }
         // Indices with fixed text, 0 to 11 and 21, fall through to the base implementation.
         return base.getDynamicStatement(cursor, context, dynConstraints);
      }

      /// <summary>
      /// Returns one ForEachCursor per def entry, in def order, so each cursor's array position
      /// equals the index used by getResults and setParameters. cursorDefinitions must run first
      /// because def is null until then.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         // The entries are listed by hand, so an added def entry is not exposed unless it is
         // listed here too.
         return new Cursor[] {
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
       };
    }

    /// <summary>
    /// Builds def only while it is still null. For each cursor it declares a parameter layout, then
    /// the CursorDef that pairs that layout with its statement. Each layout entry gives a parameter
    /// name, its iDB2DbType and a length, and entries must follow the order of the ? markers they
    /// describe.
    /// </summary>
    private void cursorDefinitions( )
    {
       // Later calls skip all of this, so the first call pays the construction cost and every
       // instance shares the result.
       if ( def == null )
       {
          Object[] prmP00BS2;
          // Repository lookup by RepGUID. The 40-character Char length matches the getString(1,
          // 40) read in getResults case 0.
          prmP00BS2 = new Object[] {
          new Object[] {"AV54RepositoryId",iDB2DbType.iDB2Char,40,0}
          };
          Object[] prmP00BS3;
          prmP00BS3 = new Object[] {
          new Object[] {"AV82RoleGUID",iDB2DbType.iDB2Char,40,0} ,
          new Object[] {"AV48RepId",iDB2DbType.iDB2Integer,9,0}
          };
          // Cursors 2, 3, 4, 6 and 27 take no parameters, so their layouts are empty and
          // setParameters has no case for them.
          Object[] prmP00BS4;
          prmP00BS4 = new Object[] {
          };
          Object[] prmP00BS5;
          prmP00BS5 = new Object[] {
          };
          Object[] prmP00BS6;
          prmP00BS6 = new Object[] {
          };
          Object[] prmP00BS7;
          prmP00BS7 = new Object[] {
          new Object[] {"AudActId",iDB2DbType.iDB2BigInt,12,0}
          };
          Object[] prmP00BS8;
          prmP00BS8 = new Object[] {
          };
          Object[] prmP00BS9;
          prmP00BS9 = new Object[] {
          new Object[] {"AV54RepositoryId",iDB2DbType.iDB2Char,40,0}
          };
          Object[] prmP00BS10;
          prmP00BS10 = new Object[] {
          new Object[] {"AV48RepId",iDB2DbType.iDB2Integer,9,0}
          };
          Object[] prmP00BS11;
          prmP00BS11 = new Object[] {
          new Object[] {"AV48RepId",iDB2DbType.iDB2Integer,9,0}
          };
          Object[] prmP00BS12;
          prmP00BS12 = new Object[] {
          new Object[] {"AV48RepId",iDB2DbType.iDB2Integer,9,0}
          };
          Object[] prmP00BS13;
          prmP00BS13 = new Object[] {
          new Object[] {"AV48RepId",iDB2DbType.iDB2Integer,9,0}
          };
          // The dynamic layouts list only RepId because it is their one marker; the inlined
          // IN-list values need no entry.
          Object[] prmP00BS14;
          prmP00BS14 = new Object[] {
          new Object[] {"AV48RepId",iDB2DbType.iDB2Integer,9,0}
          };
          Object[] prmP00BS15;
          prmP00BS15 = new Object[] {
          new Object[] {"AV48RepId",iDB2DbType.iDB2Integer,9,0}
          };
          Object[] prmP00BS16;
          prmP00BS16 = new Object[] {
          new Object[] {"AV48RepId",iDB2DbType.iDB2Integer,9,0}
          };
          Object[] prmP00BS17;
          prmP00BS17 = new Object[] {
          new Object[] {"AV48RepId",iDB2DbType.iDB2Integer,9,0}
          };
          Object[] prmP00BS18;
          prmP00BS18 = new Object[] {
          new Object[] {"AV48RepId",iDB2DbType.iDB2Integer,9,0}
          };
          // Three entries for cursor 17, in the same RepId, AppId, AppMnuId order as its WHERE
          // clause. The SmallInt entry corresponds to the short that setParameters case 17 binds.
          Object[] prmP00BS19;
          prmP00BS19 = new Object[] {
          new Object[] {"AV48RepId",iDB2DbType.iDB2Integer,9,0} ,
          new Object[] {"AppId",iDB2DbType.iDB2BigInt,12,0} ,
          new Object[] {"AV17AppMenuId",iDB2DbType.iDB2SmallInt,4,0}
          };
          Object[] prmP00BS20;
          prmP00BS20 = new Object[] {
          new Object[] {"AV48RepId",iDB2DbType.iDB2Integer,9,0}
          };
          Object[] prmP00BS21;
          prmP00BS21 = new Object[] {
          new Object[] {"AV48RepId",iDB2DbType.iDB2Integer,9,0}
          };
          Object[] prmP00BS22;
          prmP00BS22 = new Object[] {
          new Object[] {"AV48RepId",iDB2DbType.iDB2Integer,9,0}
          };
          Object[] prmP00BS23;
          prmP00BS23 = new Object[] {
          new Object[] {"AV48RepId",iDB2DbType.iDB2Integer,9,0}
          };
          // For cursors 22 and 23 the UserGUID comes first; cursor 24's layout below declares the
          // reverse.
          Object[] prmP00BS24;
          prmP00BS24 = new Object[] {
          new Object[] {"AV69UserGUID",iDB2DbType.iDB2Char,40,0} ,
          new Object[] {"AV48RepId",iDB2DbType.iDB2Integer,9,0}
          };
          Object[] prmP00BS25;
          prmP00BS25 = new Object[] {
          new Object[] {"AV69UserGUID",iDB2DbType.iDB2Char,40,0} ,
          new Object[] {"AV48RepId",iDB2DbType.iDB2Integer,9,0}
          };
          Object[] prmP00BS26;
          prmP00BS26 = new Object[] {
          new Object[] {"AV48RepId",iDB2DbType.iDB2Integer,9,0} ,
          new Object[] {"AV69UserGUID",iDB2DbType.iDB2Char,40,0}
          };
          Object[] prmP00BS27;
          prmP00BS27 = new Object[] {
          new Object[] {"AV48RepId",iDB2DbType.iDB2Integer,9,0}
          };
          Object[] prmP00BS28;
          prmP00BS28 = new Object[] {
          new Object[] {"AV48RepId",iDB2DbType.iDB2Integer,9,0}
          };
          Object[] prmP00BS29;
          prmP00BS29 = new Object[] {
          };
          // Positions in this array are the cursor indices used everywhere else. For indices 12 to
          // 20 and 22 to 27, the statement is the one getDynamicStatement builds. P00BS3 trims and
          // lowercases both RoleGUID and the cast parameter, so a role GUID matches regardless of
          // case or surrounding spaces.
          def = new CursorDef[] {
              new CursorDef("P00BS2", "SELECT RepGUID, RepId FROM Repository WHERE RepGUID = ?  FOR FETCH ONLY", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS2,100, 2 ,false,false )
             ,new CursorDef("P00BS3", "SELECT RepId, RoleGUID, RoleId FROM Role WHERE (LOWER(RTRIM(LTRIM(RoleGUID))) = LOWER(RTRIM(LTRIM(CAST(? AS GRAPHIC(40) CCSID 13488))))) AND (RepId = ?)  FOR FETCH ONLY", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS3,100, 1 ,true,false )
             ,new CursorDef("P00BS4", "SELECT SysParVal, SysParId FROM SysPar  FOR FETCH ONLY", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS4,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00BS5", "SELECT BrwDsc, BrwId FROM Browser  FOR FETCH ONLY", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS5,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00BS6", "SELECT AudActId, AudActDsc FROM AuditoryAction  FOR FETCH ONLY", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS6,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00BS7", "SELECT AudActId, AudActDscLng, AudActLngId FROM AuditoryActionLng WHERE AudActId = ? ORDER BY AudActId  FOR FETCH ONLY", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS7,100, GxCacheFrequency.OFF ,false,false )
             ,new CursorDef("P00BS8", "SELECT OpeSysCreDate, OpeSysId FROM OperatingSystem  FOR FETCH ONLY", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS8,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00BS9", "SELECT RepGUID, RepId, RepDefRoleId, RepAnoUserSDRoleId FROM Repository WHERE RepGUID = ?  FOR FETCH ONLY", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS9,100, 2 ,true,false )
             ,new CursorDef("P00BS10", "SELECT RepId, RepConLng, RepConName FROM RepositoryConnection WHERE RepId = ?  FOR FETCH ONLY", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS10,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00BS11", "SELECT RepId, RepCountryCreDate, CountryId FROM RepositoryCountry WHERE RepId = ?  FOR FETCH ONLY", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS11,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00BS12", "SELECT RepId, AutTypeFunc, AutTypeName FROM AuthenticationType WHERE RepId = ?  FOR FETCH ONLY", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS12,100, 2 ,true,false )
             ,new CursorDef("P00BS13", "SELECT RepId, SecPolId FROM SecurityPolicy WHERE RepId = ?  FOR FETCH ONLY", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS13,100, 2 ,true,false )
             ,new CursorDef("P00BS14", "scmdbuf",  false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS14,100, 2 ,true,false )
             ,new CursorDef("P00BS15", "scmdbuf",  false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS15,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00BS16", "scmdbuf",  false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS16,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00BS17", "scmdbuf",  false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS17,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00BS18", "scmdbuf",  false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS18,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00BS19", "scmdbuf",  false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS19,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00BS20", "scmdbuf",  false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS20,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00BS21", "scmdbuf",  false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS21,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00BS22", "scmdbuf",  false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS22,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00BS23", "SELECT T1.RepId, T1.UserRepCreDate, T2.UserName, T1.UserGUID, T1.UserRepQstUserId, T2.CountryId FROM (UserRepository T1 INNER JOIN User T2 ON T2.UserGUID = T1.UserGUID) WHERE T1.RepId = ?  FOR FETCH ONLY", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS23,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00BS24", "scmdbuf",  false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS24,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00BS25", "scmdbuf",  false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS25,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00BS26", "scmdbuf",  false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS26,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P00BS27", "scmdbuf",  false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS27,100, 1 ,true,false )
             ,new CursorDef("P00BS28", "scmdbuf",  false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS28,100, 1 ,true,false )
             ,new CursorDef("P00BS29", "scmdbuf",  false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS29,100, GxCacheFrequency.OFF ,true,false )
          };
       }
    }

    /// <summary>
    /// Copies the current row of a cursor into buf, where each element is an array whose slot 0
    /// receives one column, in SELECT order. Strings are read with their column width. A nullable
    /// column gets an extra bool slot right after its value, holding rslt.wasNull. The caller must
    /// lay out buf to match exactly, since each cast fails on a wrong array type.
    /// </summary>
    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       // An index with no case leaves buf untouched.
       switch ( cursor )
       {
             case 0 :
                ((string[]) buf[0])[0] = rslt.getString(1, 40);
                ((int[]) buf[1])[0] = rslt.getInt(2);
                return;
             case 1 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((string[]) buf[1])[0] = rslt.getString(2, 40);
                ((long[]) buf[2])[0] = rslt.getLong(3);
                return;
             // SysPar row: a value of up to 254 characters, then a 30-character id.
             case 2 :
                ((string[]) buf[0])[0] = rslt.getString(1, 254);
                ((string[]) buf[1])[0] = rslt.getString(2, 30);
                return;
             // BrwDsc may be null, so slot 1 records that and BrwId moves to slot 2; each null
             // flag shifts the later slots by one.
             case 3 :
                ((string[]) buf[0])[0] = rslt.getString(1, 60);
                ((bool[]) buf[1])[0] = rslt.wasNull(1);
                ((short[]) buf[2])[0] = rslt.getShort(2);
                return;
             case 4 :
                ((long[]) buf[0])[0] = rslt.getLong(1);
                ((string[]) buf[1])[0] = rslt.getString(2, 254);
                return;
             // AuditoryActionLng row: action id, its 254-character description, and a
             // three-character AudActLngId.
             case 5 :
                ((long[]) buf[0])[0] = rslt.getLong(1);
                ((string[]) buf[1])[0] = rslt.getString(2, 254);
                ((string[]) buf[2])[0] = rslt.getString(3, 3);
                return;
             case 6 :
                ((DateTime[]) buf[0])[0] = rslt.getGXDateTime(1);
                ((bool[]) buf[1])[0] = rslt.wasNull(1);
                ((short[]) buf[2])[0] = rslt.getShort(2);
                return;
             // Repository columns 3 and 4 are both nullable, giving six slots for four columns:
             // values at slots 2 and 4, flags at slots 3 and 5.
             case 7 :
                ((string[]) buf[0])[0] = rslt.getString(1, 40);
                ((int[]) buf[1])[0] = rslt.getInt(2);
                ((long[]) buf[2])[0] = rslt.getLong(3);
                ((bool[]) buf[3])[0] = rslt.wasNull(3);
                ((long[]) buf[4])[0] = rslt.getLong(4);
                ((bool[]) buf[5])[0] = rslt.wasNull(4);
                return;
             case 8 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((string[]) buf[1])[0] = rslt.getString(2, 3);
                ((string[]) buf[2])[0] = rslt.getString(3, 120);
                return;
             // RepCountryCreDate is nullable, so CountryId lands in slot 3 rather than 2.
             case 9 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((DateTime[]) buf[1])[0] = rslt.getGXDateTime(2);
                ((bool[]) buf[2])[0] = rslt.wasNull(2);
                ((string[]) buf[3])[0] = rslt.getString(3, 9);
                return;
             case 10 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((string[]) buf[1])[0] = rslt.getString(2, 30);
                ((string[]) buf[2])[0] = rslt.getString(3, 60);
                return;
             case 11 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((int[]) buf[1])[0] = rslt.getInt(2);
                return;
             // Follows the RepId, AppGUID, AppId column order of conditional_P00BS14.
             case 12 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((string[]) buf[1])[0] = rslt.getString(2, 40);
                ((long[]) buf[2])[0] = rslt.getLong(3);
                return;
             // AppEnvSrvPgmPac is nullable, so AppEnvId lands in slot 4 rather than 3.
             case 13 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((long[]) buf[1])[0] = rslt.getLong(2);
                ((string[]) buf[2])[0] = rslt.getString(3, 254);
                ((bool[]) buf[3])[0] = rslt.wasNull(3);
                ((long[]) buf[4])[0] = rslt.getLong(4);
                return;
             case 14 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((long[]) buf[1])[0] = rslt.getLong(2);
                ((string[]) buf[2])[0] = rslt.getString(3, 40);
                return;
             case 15 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((long[]) buf[1])[0] = rslt.getLong(2);
                ((long[]) buf[2])[0] = rslt.getLong(3);
                return;
             case 16 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((long[]) buf[1])[0] = rslt.getLong(2);
                ((long[]) buf[2])[0] = rslt.getLong(3);
                return;
             // Cursor 17 selects AppId first, so here two longs come before the int RepId, unlike
             // most cursors.
             case 17 :
                ((long[]) buf[0])[0] = rslt.getLong(1);
                ((long[]) buf[1])[0] = rslt.getLong(2);
                ((int[]) buf[2])[0] = rslt.getInt(3);
                ((long[]) buf[3])[0] = rslt.getLong(4);
                return;
             case 18 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((long[]) buf[1])[0] = rslt.getLong(2);
                ((string[]) buf[2])[0] = rslt.getString(3, 40);
                return;
             case 19 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((long[]) buf[1])[0] = rslt.getLong(2);
                ((string[]) buf[2])[0] = rslt.getString(3, 40);
                ((string[]) buf[3])[0] = rslt.getString(4, 40);
                return;
             case 20 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((long[]) buf[1])[0] = rslt.getLong(2);
                ((long[]) buf[2])[0] = rslt.getLong(3);
                ((string[]) buf[3])[0] = rslt.getString(4, 254);
                ((string[]) buf[4])[0] = rslt.getString(5, 40);
                return;
             // Join row: six columns in nine slots, because the creation date, UserRepQstUserId
             // and CountryId each get a null flag. UserName is read with getVarchar, with no fixed
             // width.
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
                return;
             // UserMemRoleCreUser is read as a varchar and may be null, so it takes a flag in slot
             // 4.
             case 22 :
                ((long[]) buf[0])[0] = rslt.getLong(1);
                ((int[]) buf[1])[0] = rslt.getInt(2);
                ((string[]) buf[2])[0] = rslt.getString(3, 40);
                ((string[]) buf[3])[0] = rslt.getVarchar(4);
                ((bool[]) buf[4])[0] = rslt.wasNull(4);
                return;
             case 23 :
                ((long[]) buf[0])[0] = rslt.getLong(1);
                ((long[]) buf[1])[0] = rslt.getLong(2);
                ((int[]) buf[2])[0] = rslt.getInt(3);
                ((string[]) buf[3])[0] = rslt.getString(4, 40);
                return;
             case 24 :
                ((long[]) buf[0])[0] = rslt.getLong(1);
                ((string[]) buf[1])[0] = rslt.getString(2, 40);
                ((int[]) buf[2])[0] = rslt.getInt(3);
                ((string[]) buf[3])[0] = rslt.getString(4, 254);
                ((string[]) buf[4])[0] = rslt.getString(5, 40);
                return;
             case 25 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((long[]) buf[1])[0] = rslt.getLong(2);
                return;
             case 26 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((long[]) buf[1])[0] = rslt.getLong(2);
                ((long[]) buf[2])[0] = rslt.getLong(3);
                return;
             // A single 9-character CountryId, the same width as the CountryId read in cases 9 and
             // 21.
             case 27 :
                ((string[]) buf[0])[0] = rslt.getString(1, 9);
                return;
       }
    }

    /// <summary>
    /// Binds values to a cursor's ? markers. Fixed cursors bind directly to position 1 or 2.
    /// Dynamic cursors receive one short flag per marker first, then the values. Each value is
    /// bound only when its flag is 0, and a running counter numbers the bound markers from 1 so the
    /// positions stay consecutive.
    /// </summary>
    public void setParameters( int cursor ,
                               IFieldSetter stmt ,
                               Object[] parms )
    {
       switch ( cursor )
       {
             // Repository GUID for the RepGUID test of cursor 0; cursor 7 binds the same way.
             case 0 :
                stmt.SetParameter(1, (string)parms[0]);
                return;
             // GUID first, then RepId, in the order of cursor 1's two markers.
             case 1 :
                stmt.SetParameter(1, (string)parms[0]);
                stmt.SetParameter(2, (int)parms[1]);
                return;
             case 5 :
                stmt.SetParameter(1, (long)parms[0]);
                return;
             case 7 :
                stmt.SetParameter(1, (string)parms[0]);
                return;
             case 8 :
                stmt.SetParameter(1, (int)parms[0]);
                return;
             case 9 :
                stmt.SetParameter(1, (int)parms[0]);
                return;
             case 10 :
                stmt.SetParameter(1, (int)parms[0]);
                return;
             case 11 :
                stmt.SetParameter(1, (int)parms[0]);
                return;
             case 12 :
                short gxdynsql_i ;
                gxdynsql_i = 0;
                // One-marker dynamic layout: parms[0] is the flag and parms[1] the RepId; a
                // nonzero flag binds nothing.
                if ( (short)parms[0] == 0 )
                {
                   gxdynsql_i = (short)(gxdynsql_i+1);
                   stmt.SetParameter(gxdynsql_i, (int)parms[1]);
                }
                return;
             case 13 :
                short gxdynsql_i0 ;
                gxdynsql_i0 = 0;
                if ( (short)parms[0] == 0 )
                {
                   gxdynsql_i0 = (short)(gxdynsql_i0+1);
                   stmt.SetParameter(gxdynsql_i0, (int)parms[1]);
                }
                return;
             case 14 :
                short gxdynsql_i1 ;
                gxdynsql_i1 = 0;
                if ( (short)parms[0] == 0 )
                {
                   gxdynsql_i1 = (short)(gxdynsql_i1+1);
                   stmt.SetParameter(gxdynsql_i1, (int)parms[1]);
                }
                return;
             case 15 :
                short gxdynsql_i2 ;
                gxdynsql_i2 = 0;
                if ( (short)parms[0] == 0 )
                {
                   gxdynsql_i2 = (short)(gxdynsql_i2+1);
                   stmt.SetParameter(gxdynsql_i2, (int)parms[1]);
                }
                return;
             case 16 :
                short gxdynsql_i3 ;
                gxdynsql_i3 = 0;
                if ( (short)parms[0] == 0 )
                {
                   gxdynsql_i3 = (short)(gxdynsql_i3+1);
                   stmt.SetParameter(gxdynsql_i3, (int)parms[1]);
                }
                return;
             // Three flags at parms[0] to parms[2] and three values at parms[3] to parms[5]. Flags
             // 0, 0, 0 bind RepId, AppId and the menu id at positions 1, 2 and 3. Flags 0, 1, 0
             // skip AppId and bind the menu id at position 2.
             case 17 :
                short gxdynsql_i4 ;
                gxdynsql_i4 = 0;
                if ( (short)parms[0] == 0 )
                {
                   gxdynsql_i4 = (short)(gxdynsql_i4+1);
                   stmt.SetParameter(gxdynsql_i4, (int)parms[3]);
                }
                if ( (short)parms[1] == 0 )
                {
                   gxdynsql_i4 = (short)(gxdynsql_i4+1);
                   stmt.SetParameter(gxdynsql_i4, (long)parms[4]);
                }
                if ( (short)parms[2] == 0 )
                {
                   gxdynsql_i4 = (short)(gxdynsql_i4+1);
                   stmt.SetParameter(gxdynsql_i4, (short)parms[5]);
                }
                return;
             case 18 :
                short gxdynsql_i5 ;
                gxdynsql_i5 = 0;
                if ( (short)parms[0] == 0 )
                {
                   gxdynsql_i5 = (short)(gxdynsql_i5+1);
                   stmt.SetParameter(gxdynsql_i5, (int)parms[1]);
                }
                return;
             case 19 :
                short gxdynsql_i6 ;
                gxdynsql_i6 = 0;
                if ( (short)parms[0] == 0 )
                {
                   gxdynsql_i6 = (short)(gxdynsql_i6+1);
                   stmt.SetParameter(gxdynsql_i6, (int)parms[1]);
                }
                return;
             case 20 :
                short gxdynsql_i7 ;
                gxdynsql_i7 = 0;
                if ( (short)parms[0] == 0 )
                {
                   gxdynsql_i7 = (short)(gxdynsql_i7+1);
                   stmt.SetParameter(gxdynsql_i7, (int)parms[1]);
                }
                return;
             // Fixed join statement with one marker, for T1.RepId.
             case 21 :
                stmt.SetParameter(1, (int)parms[0]);
                return;
             // Flags are at parms[0] and parms[1], and the values are UserGUID as a string at
             // parms[2] and RepId as an int at parms[3]. This matches the UserGUID-then-RepId
             // marker order of cursors 22 and 23.
             case 22 :
                short gxdynsql_i8 ;
                gxdynsql_i8 = 0;
                if ( (short)parms[0] == 0 )
                {
                   gxdynsql_i8 = (short)(gxdynsql_i8+1);
                   stmt.SetParameter(gxdynsql_i8, (string)parms[2]);
                }
                if ( (short)parms[1] == 0 )
                {
                   gxdynsql_i8 = (short)(gxdynsql_i8+1);
                   stmt.SetParameter(gxdynsql_i8, (int)parms[3]);
                }
                return;
             case 23 :
                short gxdynsql_i9 ;
                gxdynsql_i9 = 0;
                if ( (short)parms[0] == 0 )
                {
                   gxdynsql_i9 = (short)(gxdynsql_i9+1);
                   stmt.SetParameter(gxdynsql_i9, (string)parms[2]);
                }
                if ( (short)parms[1] == 0 )
                {
                   gxdynsql_i9 = (short)(gxdynsql_i9+1);
                   stmt.SetParameter(gxdynsql_i9, (int)parms[3]);
                }
                return;
             // Same two-flag layout, but the values are RepId then UserGUID, because cursor 24's
             // markers are reversed.
             case 24 :
                short gxdynsql_i10 ;
                gxdynsql_i10 = 0;
                if ( (short)parms[0] == 0 )
                {
                   gxdynsql_i10 = (short)(gxdynsql_i10+1);
                   stmt.SetParameter(gxdynsql_i10, (int)parms[2]);
                }
                if ( (short)parms[1] == 0 )
                {
                   gxdynsql_i10 = (short)(gxdynsql_i10+1);
                   stmt.SetParameter(gxdynsql_i10, (string)parms[3]);
                }
                return;
             // Cursors 25 and 26 keep their single RepId marker whatever ExportRoles is, since
             // their role filters are inlined.
             case 25 :
                short gxdynsql_i11 ;
                gxdynsql_i11 = 0;
                if ( (short)parms[0] == 0 )
                {
                   gxdynsql_i11 = (short)(gxdynsql_i11+1);
                   stmt.SetParameter(gxdynsql_i11, (int)parms[1]);
                }
                return;
             case 26 :
                short gxdynsql_i12 ;
                gxdynsql_i12 = 0;
                if ( (short)parms[0] == 0 )
                {
                   gxdynsql_i12 = (short)(gxdynsql_i12+1);
                   stmt.SetParameter(gxdynsql_i12, (int)parms[1]);
                }
                return;
       }
    }

      /// <summary>
      /// Returns the name of the data store these cursors belong to.
      /// </summary>
      public string getDataStoreName( )
      {
         return "GAM" ;
      }

   }

}
