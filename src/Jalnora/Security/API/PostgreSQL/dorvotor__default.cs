/*
 * Supplies the PostgreSQL SQL text, parameter bindings and row readers for a set of read-only
 * SELECT queries over tables in the gam schema. These cover the repository, roles, applications
 * with their environments, menus, permissions and token types, users with their role and
 * permission links, and countries. Each statement is addressed by a zero-based cursor index, which
 * is its position in the static def array built by cursorDefinitions. For 15 of the 28 indices,
 * getDynamicStatement builds the SQL at run time from ID collections and an export-roles flag.
 * setParameters binds values in placeholder order, and getResults copies each fetched row into the
 * caller's typed one-element arrays.
 */
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using GeneXus.Data;
using NpgsqlTypes;
using System;

namespace Jalnora.Security.API.PostgreSQL
{
   /// <summary>
   /// The three switch methods (getDynamicStatement, setParameters and getResults) and the def
   /// array are linked only through the cursor index, so adding, removing or reordering a statement
   /// means changing every one of them at that same index.
   /// </summary>
   public class dorvotor__default : DataStoreHelperBase, IDataStoreHelper
   {
	  /// <summary>
	  /// Static, so it is shared by every instance and built once by cursorDefinitions; it stays
	  /// null until getCursors has been called at least once.
	  /// </summary>
	  private static CursorDef[] def;

	  /// <summary>
	  /// Builds the Application query for cursor 12: rows whose AppGUID is in
	  /// AV12AppGUIDCollection, limited to one repository. Only the repository id becomes a bound
	  /// placeholder; the GUIDs are written into the SQL text itself.
	  /// </summary>
	  protected object[] conditional_P00BS14( IGxContext context ,
													  string A311AppGUID ,
													  IGxCollection AV12AppGUIDCollection ,
													  int A1RepId ,
													  int AV48RepId )
	  {
		 String sWhereString = "";
		 String scmdbuf ;
		 // Holds one flag slot per bind placeholder in the built SQL, here one for :AV48RepId; a
		 // newly allocated short array is zero-filled, and this method leaves the slot at zero.
		 short[] GXv_int21 = new short[1] ;
		 Object[] GXv_Object22 = new Object[2] ;
		 scmdbuf = "SELECT RepId, AppGUID, AppId FROM gam.Application";
		 // ValueList wraps the collection's values between the given prefix and suffix, so with
		 // two GUIDs the text reads WHERE (AppGUID IN (...two values...)).
		 scmdbuf = scmdbuf + " WHERE (" + new GxDbmsUtils(new GxPostgreSql()).ValueList(AV12AppGUIDCollection, "AppGUID IN (", ")") + ")";
		 // The only placeholder; setParameters case 12 binds it as position 1 from an int.
		 scmdbuf += " and (RepId = :AV48RepId)";
		 scmdbuf += sWhereString;
		 scmdbuf = scmdbuf + "";
		 // The result layout is the same for every builder here: slot 0 holds the SQL string and
		 // slot 1 holds the per-placeholder flag array.
		 GXv_Object22[0] = scmdbuf;
		 GXv_Object22[1] = GXv_int21;
		 return GXv_Object22;
	  }

	  /// <summary>
	  /// Builds the AppEnvironment query for cursor 13, selecting environments whose AppId is in
	  /// AV14AppIdCollection within repository AV48RepId; getResults case 13 reads its four columns
	  /// in this SELECT order.
	  /// </summary>
	  protected object[] conditional_P00BS15( IGxContext context ,
													  long A131AppId ,
													  IGxCollection AV14AppIdCollection ,
													  int A1RepId ,
													  int AV48RepId )
	  {
		 String sWhereString = "";
		 String scmdbuf ;
		 short[] GXv_int23 = new short[1] ;
		 Object[] GXv_Object24 = new Object[2] ;
		 scmdbuf = "SELECT RepId, AppId, AppEnvSrvPgmPac, AppEnvId FROM gam.AppEnvironment";
		 scmdbuf = scmdbuf + " WHERE (" + new GxDbmsUtils(new GxPostgreSql()).ValueList(AV14AppIdCollection, "AppId IN (", ")") + ")";
		 scmdbuf += " and (RepId = :AV48RepId)";
		 scmdbuf += sWhereString;
		 scmdbuf = scmdbuf + "";
		 GXv_Object24[0] = scmdbuf;
		 GXv_Object24[1] = GXv_int23;
		 return GXv_Object24;
	  }

	  /// <summary>
	  /// Builds the AppPrmTokenType query for cursor 14; it has the same shape as the environment
	  /// query, with the AppId list in the SQL text and one bound repository id.
	  /// </summary>
	  protected object[] conditional_P00BS16( IGxContext context ,
													  long A131AppId ,
													  IGxCollection AV14AppIdCollection ,
													  int A1RepId ,
													  int AV48RepId )
	  {
		 String sWhereString = "";
		 String scmdbuf ;
		 short[] GXv_int25 = new short[1] ;
		 Object[] GXv_Object26 = new Object[2] ;
		 scmdbuf = "SELECT RepId, AppId, AppPrmTokenTypeGUID FROM gam.AppPrmTokenType";
		 scmdbuf = scmdbuf + " WHERE (" + new GxDbmsUtils(new GxPostgreSql()).ValueList(AV14AppIdCollection, "AppId IN (", ")") + ")";
		 scmdbuf += " and (RepId = :AV48RepId)";
		 scmdbuf += sWhereString;
		 scmdbuf = scmdbuf + "";
		 GXv_Object26[0] = scmdbuf;
		 GXv_Object26[1] = GXv_int25;
		 return GXv_Object26;
	  }

	  /// <summary>
	  /// Builds the AppRole query for cursor 15. Rows are always filtered by the application list
	  /// and the repository; when AV37ExportRoles is false they are further narrowed to roles in
	  /// AV59RoleIdCollection.
	  /// </summary>
	  protected object[] conditional_P00BS17( IGxContext context ,
													  long A487AppRoleAppId ,
													  IGxCollection AV14AppIdCollection ,
													  long A488AppRoleRoleId ,
													  IGxCollection AV59RoleIdCollection ,
													  bool AV37ExportRoles ,
													  int A1RepId ,
													  int AV48RepId )
	  {
		 String sWhereString = "";
		 String scmdbuf ;
		 short[] GXv_int27 = new short[1] ;
		 Object[] GXv_Object28 = new Object[2] ;
		 scmdbuf = "SELECT RepId, AppRoleRoleId, AppRoleAppId FROM gam.AppRole";
		 scmdbuf = scmdbuf + " WHERE (" + new GxDbmsUtils(new GxPostgreSql()).ValueList(AV14AppIdCollection, "AppRoleAppId IN (", ")") + ")";
		 scmdbuf += " and (RepId = :AV48RepId)";
		 // When the flag is true, no role filter is added and every role linked to the listed
		 // applications is returned; the added clause carries no placeholder, so the flag array
		 // stays at one slot either way.
		 if ( ! AV37ExportRoles )
		 {
			sWhereString = sWhereString + " and (" + new GxDbmsUtils(new GxPostgreSql()).ValueList(AV59RoleIdCollection, "AppRoleRoleId IN (", ")") + ")";
		 }
		 scmdbuf = scmdbuf + sWhereString;
		 scmdbuf = scmdbuf + "";
		 GXv_Object28[0] = scmdbuf;
		 GXv_Object28[1] = GXv_int27;
		 return GXv_Object28;
	  }

	  /// <summary>
	  /// Builds the AppMenu query for cursor 16, selecting menus of the listed applications within
	  /// the repository.
	  /// </summary>
	  protected object[] conditional_P00BS18( IGxContext context ,
													  long A131AppId ,
													  IGxCollection AV14AppIdCollection ,
													  int A1RepId ,
													  int AV48RepId )
	  {
		 String sWhereString = "";
		 String scmdbuf ;
		 short[] GXv_int29 = new short[1] ;
		 Object[] GXv_Object30 = new Object[2] ;
		 scmdbuf = "SELECT RepId, AppId, AppMnuId FROM gam.AppMenu";
		 scmdbuf = scmdbuf + " WHERE (" + new GxDbmsUtils(new GxPostgreSql()).ValueList(AV14AppIdCollection, "AppId IN (", ")") + ")";
		 scmdbuf += " and (RepId = :AV48RepId)";
		 scmdbuf += sWhereString;
		 scmdbuf = scmdbuf + "";
		 GXv_Object30[0] = scmdbuf;
		 GXv_Object30[1] = GXv_int29;
		 return GXv_Object30;
	  }

	  /// <summary>
	  /// Builds the AppMenuOption query for cursor 17, which has three bound placeholders
	  /// (repository id, a single AppId and a menu id), and also requires that AppId be in
	  /// AV14AppIdCollection.
	  /// </summary>
	  protected object[] conditional_P00BS19( IGxContext context ,
													  long A131AppId ,
													  IGxCollection AV14AppIdCollection ,
													  int AV48RepId ,
													  short AV17AppMenuId ,
													  int A1RepId ,
													  long A604AppMnuId )
	  {
		 String sWhereString = "";
		 String scmdbuf ;
		 // Three zero flags, one for each placeholder in the WHERE clause; setParameters case 17
		 // reads them as parms[0] to parms[2].
		 short[] GXv_int37 = new short[3] ;
		 Object[] GXv_Object38 = new Object[2] ;
		 scmdbuf = "SELECT AppId, AppMnuId, RepId, AppMnuOptId FROM gam.AppMenuOption";
		 // Placeholder order here (:AV48RepId, :AppId, :AV17AppMenuId) fixes the binding positions
		 // 1 to 3 and must match prmP00BS19 and setParameters case 17.
		 scmdbuf += " WHERE (RepId = :AV48RepId and AppId = :AppId and AppMnuId = :AV17AppMenuId)";
		 scmdbuf = scmdbuf + " and (" + new GxDbmsUtils(new GxPostgreSql()).ValueList(AV14AppIdCollection, "AppId IN (", ")") + ")";
		 scmdbuf = scmdbuf + sWhereString;
		 // Rows come back sorted by RepId, AppId and AppMnuId; because the first two are fixed by
		 // the WHERE clause, the ordering is effectively by menu id.
		 scmdbuf += " ORDER BY RepId, AppId, AppMnuId";
		 GXv_Object38[0] = scmdbuf;
		 GXv_Object38[1] = GXv_int37;
		 return GXv_Object38;
	  }

	  /// <summary>
	  /// Builds the AppPermission query for cursor 18; getResults case 18 reads RepId, AppId and
	  /// the 40-character AppPrmGUID.
	  /// </summary>
	  protected object[] conditional_P00BS20( IGxContext context ,
													  long A131AppId ,
													  IGxCollection AV14AppIdCollection ,
													  int A1RepId ,
													  int AV48RepId )
	  {
		 String sWhereString = "";
		 String scmdbuf ;
		 short[] GXv_int39 = new short[1] ;
		 Object[] GXv_Object40 = new Object[2] ;
		 scmdbuf = "SELECT RepId, AppId, AppPrmGUID FROM gam.AppPermission";
		 scmdbuf = scmdbuf + " WHERE (" + new GxDbmsUtils(new GxPostgreSql()).ValueList(AV14AppIdCollection, "AppId IN (", ")") + ")";
		 scmdbuf += " and (RepId = :AV48RepId)";
		 scmdbuf += sWhereString;
		 scmdbuf = scmdbuf + "";
		 GXv_Object40[0] = scmdbuf;
		 GXv_Object40[1] = GXv_int39;
		 return GXv_Object40;
	  }

	  /// <summary>
	  /// Builds the AppPrmMemPrm query for cursor 19, returning parent and child permission pairs
	  /// for the listed applications; getResults case 19 reads both as 40-character strings.
	  /// </summary>
	  protected object[] conditional_P00BS21( IGxContext context ,
													  long A131AppId ,
													  IGxCollection AV14AppIdCollection ,
													  int A1RepId ,
													  int AV48RepId )
	  {
		 String sWhereString = "";
		 String scmdbuf ;
		 short[] GXv_int41 = new short[1] ;
		 Object[] GXv_Object42 = new Object[2] ;
		 scmdbuf = "SELECT RepId, AppId, AppPrmMemPrmChild, AppPrmMemPrmParent FROM gam.AppPrmMemPrm";
		 scmdbuf = scmdbuf + " WHERE (" + new GxDbmsUtils(new GxPostgreSql()).ValueList(AV14AppIdCollection, "AppId IN (", ")") + ")";
		 scmdbuf += " and (RepId = :AV48RepId)";
		 scmdbuf += sWhereString;
		 scmdbuf = scmdbuf + "";
		 GXv_Object42[0] = scmdbuf;
		 GXv_Object42[1] = GXv_int41;
		 return GXv_Object42;
	  }

	  /// <summary>
	  /// Builds the RoleAppPrm query for cursor 20, returning role-to-permission tokens for the
	  /// listed applications, restricted to AV59RoleIdCollection unless AV37ExportRoles is true.
	  /// </summary>
	  protected object[] conditional_P00BS22( IGxContext context ,
													  long A131AppId ,
													  IGxCollection AV14AppIdCollection ,
													  long A2RoleId ,
													  IGxCollection AV59RoleIdCollection ,
													  bool AV37ExportRoles ,
													  int A1RepId ,
													  int AV48RepId )
	  {
		 String sWhereString = "";
		 String scmdbuf ;
		 short[] GXv_int43 = new short[1] ;
		 Object[] GXv_Object44 = new Object[2] ;
		 scmdbuf = "SELECT RepId, RoleId, AppId, RoleAppPrmToken, AppPrmGUID FROM gam.RoleAppPrm";
		 scmdbuf = scmdbuf + " WHERE (" + new GxDbmsUtils(new GxPostgreSql()).ValueList(AV14AppIdCollection, "AppId IN (", ")") + ")";
		 scmdbuf += " and (RepId = :AV48RepId)";
		 // The role clause is appended through sWhereString after the repository clause, so the
		 // final text ends with and (RoleId IN (...)) only when roles are being filtered.
		 if ( ! AV37ExportRoles )
		 {
			sWhereString = sWhereString + " and (" + new GxDbmsUtils(new GxPostgreSql()).ValueList(AV59RoleIdCollection, "RoleId IN (", ")") + ")";
		 }
		 scmdbuf = scmdbuf + sWhereString;
		 scmdbuf = scmdbuf + "";
		 GXv_Object44[0] = scmdbuf;
		 GXv_Object44[1] = GXv_int43;
		 return GXv_Object44;
	  }

	  /// <summary>
	  /// Builds the UserMemRole query for cursor 22, which returns one user's role memberships in
	  /// one repository; it has two bound placeholders, user GUID first and repository id second.
	  /// </summary>
	  protected object[] conditional_P00BS24( IGxContext context ,
													  long A78UserMemRoleRoleId ,
													  IGxCollection AV59RoleIdCollection ,
													  bool AV37ExportRoles ,
													  string AV69UserGUID ,
													  int AV48RepId ,
													  String A286UserGUID ,
													  int A1RepId )
	  {
		 String sWhereString = "";
		 String scmdbuf ;
		 short[] GXv_int51 = new short[2] ;
		 Object[] GXv_Object52 = new Object[2] ;
		 scmdbuf = "SELECT UserMemRoleRoleId, RepId, UserGUID, UserMemRoleCreUser FROM gam.UserMemRole";
		 // Binding order is :AV69UserGUID then :AV48RepId, which is why setParameters case 22
		 // binds parms[2] as a string at position 1 and parms[3] as an int at position 2.
		 scmdbuf += " WHERE (UserGUID = ( :AV69UserGUID) and RepId = :AV48RepId)";
		 if ( ! AV37ExportRoles )
		 {
			// With AV37ExportRoles false, only memberships in the listed roles are returned; with
			// it true, every role of the user in that repository is returned.
			sWhereString = sWhereString + " and (" + new GxDbmsUtils(new GxPostgreSql()).ValueList(AV59RoleIdCollection, "UserMemRoleRoleId IN (", ")") + ")";
		 }
		 scmdbuf = scmdbuf + sWhereString;
		 // Sorting by UserGUID and RepId, both of which are fixed by the WHERE clause, leaves the
		 // order among the returned rows unspecified.
		 scmdbuf += " ORDER BY UserGUID, RepId";
		 GXv_Object52[0] = scmdbuf;
		 GXv_Object52[1] = GXv_int51;
		 return GXv_Object52;
	  }

	  /// <summary>
	  /// Builds the UserMemAppRole query for cursor 23: one user's application-role links in one
	  /// repository, always limited to the listed applications and, unless roles are exported in
	  /// full, to the listed roles.
	  /// </summary>
	  protected object[] conditional_P00BS25( IGxContext context ,
													  long A493UserMemAppRoleAppId ,
													  IGxCollection AV14AppIdCollection ,
													  long A494UserMemAppRoleRoleId ,
													  IGxCollection AV59RoleIdCollection ,
													  bool AV37ExportRoles ,
													  string AV69UserGUID ,
													  int AV48RepId ,
													  String A286UserGUID ,
													  int A1RepId )
	  {
		 String sWhereString = "";
		 String scmdbuf ;
		 short[] GXv_int53 = new short[2] ;
		 Object[] GXv_Object54 = new Object[2] ;
		 scmdbuf = "SELECT UserMemAppRoleRoleId, UserMemAppRoleAppId, RepId, UserGUID FROM gam.UserMemAppRole";
		 scmdbuf += " WHERE (UserGUID = ( :AV69UserGUID) and RepId = :AV48RepId)";
		 // The application filter is added unconditionally, whereas the role filter below depends
		 // on the flag.
		 scmdbuf = scmdbuf + " and (" + new GxDbmsUtils(new GxPostgreSql()).ValueList(AV14AppIdCollection, "UserMemAppRoleAppId IN (", ")") + ")";
		 if ( ! AV37ExportRoles )
		 {
			sWhereString = sWhereString + " and (" + new GxDbmsUtils(new GxPostgreSql()).ValueList(AV59RoleIdCollection, "UserMemAppRoleRoleId IN (", ")") + ")";
		 }
		 scmdbuf = scmdbuf + sWhereString;
		 scmdbuf += " ORDER BY UserGUID, RepId";
		 GXv_Object54[0] = scmdbuf;
		 GXv_Object54[1] = GXv_int53;
		 return GXv_Object54;
	  }

	  /// <summary>
	  /// Builds the UserAppPrm query for cursor 24: one user's permission tokens in one repository
	  /// for the listed applications.
	  /// </summary>
	  protected object[] conditional_P00BS26( IGxContext context ,
													  long A131AppId ,
													  IGxCollection AV14AppIdCollection ,
													  int AV48RepId ,
													  string AV69UserGUID ,
													  int A1RepId ,
													  String A286UserGUID )
	  {
		 String sWhereString = "";
		 String scmdbuf ;
		 short[] GXv_int55 = new short[2] ;
		 Object[] GXv_Object56 = new Object[2] ;
		 scmdbuf = "SELECT AppId, UserGUID, RepId, UserAppPrmToken, AppPrmGUID FROM gam.UserAppPrm";
		 // This clause puts :AV48RepId before :AV69UserGUID, the reverse of cursors 22 and 23, so
		 // setParameters case 24 binds an int first and a string second; swapping them would fail
		 // the casts.
		 scmdbuf += " WHERE (RepId = :AV48RepId and UserGUID = ( :AV69UserGUID))";
		 scmdbuf = scmdbuf + " and (" + new GxDbmsUtils(new GxPostgreSql()).ValueList(AV14AppIdCollection, "AppId IN (", ")") + ")";
		 scmdbuf = scmdbuf + sWhereString;
		 scmdbuf += " ORDER BY RepId, UserGUID";
		 GXv_Object56[0] = scmdbuf;
		 GXv_Object56[1] = GXv_int55;
		 return GXv_Object56;
	  }

	  /// <summary>
	  /// Builds the Role query for cursor 25. With AV37ExportRoles true it returns every role in
	  /// the repository; otherwise it returns only the listed role ids.
	  /// </summary>
	  protected object[] conditional_P00BS27( IGxContext context ,
													  long A2RoleId ,
													  IGxCollection AV59RoleIdCollection ,
													  bool AV37ExportRoles ,
													  int A1RepId ,
													  int AV48RepId )
	  {
		 String sWhereString = "";
		 String scmdbuf ;
		 short[] GXv_int57 = new short[1] ;
		 Object[] GXv_Object58 = new Object[2] ;
		 scmdbuf = "SELECT RepId, RoleId FROM gam.Role";
		 scmdbuf += " WHERE (RepId = :AV48RepId)";
		 // Filtering is applied only when export is off, so the same cursor serves both a full
		 // export and a selective one.
		 if ( ! AV37ExportRoles )
		 {
			sWhereString = sWhereString + " and (" + new GxDbmsUtils(new GxPostgreSql()).ValueList(AV59RoleIdCollection, "RoleId IN (", ")") + ")";
		 }
		 scmdbuf = scmdbuf + sWhereString;
		 scmdbuf = scmdbuf + "";
		 GXv_Object58[0] = scmdbuf;
		 GXv_Object58[1] = GXv_int57;
		 return GXv_Object58;
	  }

	  /// <summary>
	  /// Builds the RoleMemRole query for cursor 26, returning parent-child role links in one
	  /// repository.
	  /// </summary>
	  protected object[] conditional_P00BS28( IGxContext context ,
													  long A18RoleMemRoleParent ,
													  IGxCollection AV59RoleIdCollection ,
													  long A19RoleMemRoleChild ,
													  bool AV37ExportRoles ,
													  int A1RepId ,
													  int AV48RepId )
	  {
		 String sWhereString = "";
		 String scmdbuf ;
		 short[] GXv_int59 = new short[1] ;
		 Object[] GXv_Object60 = new Object[2] ;
		 scmdbuf = "SELECT RepId, RoleMemRoleChild, RoleMemRoleParent FROM gam.RoleMemRole";
		 scmdbuf += " WHERE (RepId = :AV48RepId)";
		 // When export is off, both this parent condition and the child condition below are ANDed
		 // on. A link is returned only if both of its roles are in the list: with list {5, 7}, the
		 // link 5→7 is kept and 5→9 is dropped.
		 if ( ! AV37ExportRoles )
		 {
			sWhereString = sWhereString + " and (" + new GxDbmsUtils(new GxPostgreSql()).ValueList(AV59RoleIdCollection, "RoleMemRoleParent IN (", ")") + ")";
		 }
		 if ( ! AV37ExportRoles )
		 {
			sWhereString = sWhereString + " and (" + new GxDbmsUtils(new GxPostgreSql()).ValueList(AV59RoleIdCollection, "RoleMemRoleChild IN (", ")") + ")";
		 }
		 scmdbuf = scmdbuf + sWhereString;
		 scmdbuf = scmdbuf + "";
		 GXv_Object60[0] = scmdbuf;
		 GXv_Object60[1] = GXv_int59;
		 return GXv_Object60;
	  }

	  /// <summary>
	  /// Builds the Country query for cursor 27 from the country id list alone; it has no
	  /// repository filter and no bound placeholders.
	  /// </summary>
	  protected object[] conditional_P00BS29( IGxContext context ,
													  string A510CountryId ,
													  IGxCollection AV33CountryIdCollection )
	  {
		 String sWhereString = "";
		 String scmdbuf ;
		 // A two-slot array in which only slot 0 is filled, because this statement has no
		 // placeholders to flag; prmP00BS29 is empty and setParameters has no case 27.
		 Object[] GXv_Object61 = new Object[2] ;
		 scmdbuf = "SELECT CountryId FROM gam.Country";
		 scmdbuf = scmdbuf + " WHERE (" + new GxDbmsUtils(new GxPostgreSql()).ValueList(AV33CountryIdCollection, "CountryId IN (", ")") + ")";
		 scmdbuf = scmdbuf + sWhereString;
		 scmdbuf = scmdbuf + "";
		 GXv_Object61[0] = scmdbuf;
		 return GXv_Object61;
	  }

	  /// <summary>
	  /// Routes a cursor index to the builder of its SQL, unboxing dynConstraints by position. Each
	  /// element must be boxed as the exact type cast here: a boxed int passed where a long is
	  /// expected throws InvalidCastException.
	  /// </summary>
	  public override Object[] getDynamicStatement( int cursor ,
														   IGxContext context ,
														   Object[] dynConstraints )
	  {
		 switch ( cursor )
		 {
				 // Cursor 12 maps to P00BS14 because index 12 in def holds P00BS14; every dynamic
				 // index follows this offset of two between the index and the number in the name.
				 case 12 :
							return conditional_P00BS14(context, (string)dynConstraints[0] , (IGxCollection)dynConstraints[1] , (int)dynConstraints[2] , (int)dynConstraints[3] );
				 case 13 :
							return conditional_P00BS15(context, (long)dynConstraints[0] , (IGxCollection)dynConstraints[1] , (int)dynConstraints[2] , (int)dynConstraints[3] );
				 case 14 :
							return conditional_P00BS16(context, (long)dynConstraints[0] , (IGxCollection)dynConstraints[1] , (int)dynConstraints[2] , (int)dynConstraints[3] );
				 case 15 :
							return conditional_P00BS17(context, (long)dynConstraints[0] , (IGxCollection)dynConstraints[1] , (long)dynConstraints[2] , (IGxCollection)dynConstraints[3] , (bool)dynConstraints[4] , (int)dynConstraints[5] , (int)dynConstraints[6] );
				 case 16 :
							return conditional_P00BS18(context, (long)dynConstraints[0] , (IGxCollection)dynConstraints[1] , (int)dynConstraints[2] , (int)dynConstraints[3] );
				 case 17 :
							return conditional_P00BS19(context, (long)dynConstraints[0] , (IGxCollection)dynConstraints[1] , (int)dynConstraints[2] , (short)dynConstraints[3] , (int)dynConstraints[4] , (long)dynConstraints[5] );
				 case 18 :
							return conditional_P00BS20(context, (long)dynConstraints[0] , (IGxCollection)dynConstraints[1] , (int)dynConstraints[2] , (int)dynConstraints[3] );
				 case 19 :
							return conditional_P00BS21(context, (long)dynConstraints[0] , (IGxCollection)dynConstraints[1] , (int)dynConstraints[2] , (int)dynConstraints[3] );
				 case 20 :
							return conditional_P00BS22(context, (long)dynConstraints[0] , (IGxCollection)dynConstraints[1] , (long)dynConstraints[2] , (IGxCollection)dynConstraints[3] , (bool)dynConstraints[4] , (int)dynConstraints[5] , (int)dynConstraints[6] );
				 // Index 21 has no case because P00BS23 carries fixed SQL in def; the dynamic
				 // indices are exactly those whose def text is scmdbuf.
				 case 22 :
							return conditional_P00BS24(context, (long)dynConstraints[0] , (IGxCollection)dynConstraints[1] , (bool)dynConstraints[2] , (string)dynConstraints[3] , (int)dynConstraints[4] , (string)dynConstraints[5] , (int)dynConstraints[6] );
				 case 23 :
							return conditional_P00BS25(context, (long)dynConstraints[0] , (IGxCollection)dynConstraints[1] , (long)dynConstraints[2] , (IGxCollection)dynConstraints[3] , (bool)dynConstraints[4] , (string)dynConstraints[5] , (int)dynConstraints[6] , (string)dynConstraints[7] , (int)dynConstraints[8] );
				 case 24 :
							return conditional_P00BS26(context, (long)dynConstraints[0] , (IGxCollection)dynConstraints[1] , (int)dynConstraints[2] , (string)dynConstraints[3] , (int)dynConstraints[4] , (string)dynConstraints[5] );
				 case 25 :
							return conditional_P00BS27(context, (long)dynConstraints[0] , (IGxCollection)dynConstraints[1] , (bool)dynConstraints[2] , (int)dynConstraints[3] , (int)dynConstraints[4] );
				 case 26 :
							return conditional_P00BS28(context, (long)dynConstraints[0] , (IGxCollection)dynConstraints[1] , (long)dynConstraints[2] , (bool)dynConstraints[3] , (int)dynConstraints[4] , (int)dynConstraints[5] );
				 case 27 :
							return conditional_P00BS29(context, (string)dynConstraints[0] , (IGxCollection)dynConstraints[1] );
		 }
		 // Indices 0 to 11 and 21, and any unknown index, fall through to the base class.
		 return base.getDynamicStatement(cursor, context, dynConstraints);
	  }

	  /// <summary>
	  /// Returns a new array of cursor objects, one per def entry and in the same order, so an
	  /// array position equals the cursor index used by the other switch methods.
	  /// </summary>
	  public ICursor[] getCursors( )
	  {
		 // Must run first, because def is null until cursorDefinitions fills it and the indexing
		 // below would then throw.
		 cursorDefinitions();
		 return new Cursor[]{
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
	  /// Fills the static def array with 28 cursor definitions, each pairing a name and SQL text
	  /// with its parameter descriptor array.
	  /// </summary>
	  private void cursorDefinitions( )
	  {
		 // Builds the array only on the first call; later calls return at once and reuse the same
		 // definitions.
		 if ( def == null )
		 {
			 Object[] prmP00BS2 ;
			 // Each descriptor gives the placeholder name used in the SQL, its Npgsql database
			 // type and two numeric values; the name must match the :name in the statement.
			 prmP00BS2 = new Object[] {
			 new Object[] {"AV54RepositoryId",NpgsqlDbType.Varchar,40,0}
			 } ;
			 Object[] prmP00BS3 ;
			 prmP00BS3 = new Object[] {
			 new Object[] {"AV82RoleGUID",NpgsqlDbType.Varchar,40,0} ,
			 new Object[] {"AV48RepId",NpgsqlDbType.Integer,9,0}
			 } ;
			 // Empty descriptor arrays belong to statements with no WHERE placeholders (SysPar,
			 // Browser, AuditoryAction, OperatingSystem and Country).
			 Object[] prmP00BS4 ;
			 prmP00BS4 = new Object[] {
			 } ;
			 Object[] prmP00BS5 ;
			 prmP00BS5 = new Object[] {
			 } ;
			 Object[] prmP00BS6 ;
			 prmP00BS6 = new Object[] {
			 } ;
			 Object[] prmP00BS7 ;
			 prmP00BS7 = new Object[] {
			 new Object[] {"AudActId",NpgsqlDbType.Bigint,12,0}
			 } ;
			 Object[] prmP00BS8 ;
			 prmP00BS8 = new Object[] {
			 } ;
			 Object[] prmP00BS9 ;
			 prmP00BS9 = new Object[] {
			 new Object[] {"AV54RepositoryId",NpgsqlDbType.Varchar,40,0}
			 } ;
			 Object[] prmP00BS10 ;
			 prmP00BS10 = new Object[] {
			 new Object[] {"AV48RepId",NpgsqlDbType.Integer,9,0}
			 } ;
			 Object[] prmP00BS11 ;
			 prmP00BS11 = new Object[] {
			 new Object[] {"AV48RepId",NpgsqlDbType.Integer,9,0}
			 } ;
			 Object[] prmP00BS12 ;
			 prmP00BS12 = new Object[] {
			 new Object[] {"AV48RepId",NpgsqlDbType.Integer,9,0}
			 } ;
			 Object[] prmP00BS13 ;
			 prmP00BS13 = new Object[] {
			 new Object[] {"AV48RepId",NpgsqlDbType.Integer,9,0}
			 } ;
			 // The declaration order of these locals does not matter; only the order of entries in
			 // the def array fixes the cursor indices.
			 Object[] prmP00BS23 ;
			 prmP00BS23 = new Object[] {
			 new Object[] {"AV48RepId",NpgsqlDbType.Integer,9,0}
			 } ;
			 Object[] prmP00BS14 ;
			 prmP00BS14 = new Object[] {
			 new Object[] {"AV48RepId",NpgsqlDbType.Integer,9,0}
			 } ;
			 Object[] prmP00BS15 ;
			 prmP00BS15 = new Object[] {
			 new Object[] {"AV48RepId",NpgsqlDbType.Integer,9,0}
			 } ;
			 Object[] prmP00BS16 ;
			 prmP00BS16 = new Object[] {
			 new Object[] {"AV48RepId",NpgsqlDbType.Integer,9,0}
			 } ;
			 Object[] prmP00BS17 ;
			 prmP00BS17 = new Object[] {
			 new Object[] {"AV48RepId",NpgsqlDbType.Integer,9,0}
			 } ;
			 Object[] prmP00BS18 ;
			 prmP00BS18 = new Object[] {
			 new Object[] {"AV48RepId",NpgsqlDbType.Integer,9,0}
			 } ;
			 // The order here matches the three placeholders in conditional_P00BS19 and the three
			 // flags it returns.
			 Object[] prmP00BS19 ;
			 prmP00BS19 = new Object[] {
			 new Object[] {"AV48RepId",NpgsqlDbType.Integer,9,0} ,
			 new Object[] {"AppId",NpgsqlDbType.Bigint,12,0} ,
			 new Object[] {"AV17AppMenuId",NpgsqlDbType.Smallint,4,0}
			 } ;
			 Object[] prmP00BS20 ;
			 prmP00BS20 = new Object[] {
			 new Object[] {"AV48RepId",NpgsqlDbType.Integer,9,0}
			 } ;
			 Object[] prmP00BS21 ;
			 prmP00BS21 = new Object[] {
			 new Object[] {"AV48RepId",NpgsqlDbType.Integer,9,0}
			 } ;
			 Object[] prmP00BS22 ;
			 prmP00BS22 = new Object[] {
			 new Object[] {"AV48RepId",NpgsqlDbType.Integer,9,0}
			 } ;
			 Object[] prmP00BS24 ;
			 prmP00BS24 = new Object[] {
			 new Object[] {"AV69UserGUID",NpgsqlDbType.Varchar,40,0} ,
			 new Object[] {"AV48RepId",NpgsqlDbType.Integer,9,0}
			 } ;
			 Object[] prmP00BS25 ;
			 prmP00BS25 = new Object[] {
			 new Object[] {"AV69UserGUID",NpgsqlDbType.Varchar,40,0} ,
			 new Object[] {"AV48RepId",NpgsqlDbType.Integer,9,0}
			 } ;
			 // The repository id comes first here, unlike prmP00BS24 and prmP00BS25, matching the
			 // reversed clause order in conditional_P00BS26.
			 Object[] prmP00BS26 ;
			 prmP00BS26 = new Object[] {
			 new Object[] {"AV48RepId",NpgsqlDbType.Integer,9,0} ,
			 new Object[] {"AV69UserGUID",NpgsqlDbType.Varchar,40,0}
			 } ;
			 Object[] prmP00BS27 ;
			 prmP00BS27 = new Object[] {
			 new Object[] {"AV48RepId",NpgsqlDbType.Integer,9,0}
			 } ;
			 Object[] prmP00BS28 ;
			 prmP00BS28 = new Object[] {
			 new Object[] {"AV48RepId",NpgsqlDbType.Integer,9,0}
			 } ;
			 Object[] prmP00BS29 ;
			 prmP00BS29 = new Object[] {
			 } ;
			 // Array position is the cursor index: entries 0 to 11 and 21 hold fixed SQL, and the
			 // rest are built by getDynamicStatement.
			 def = new CursorDef[] {
				 new CursorDef("P00BS2", "SELECT RepGUID, RepId FROM gam.Repository WHERE RepGUID = ( :AV54RepositoryId) ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS2, 100,2, false, false ),
				 new CursorDef("P00BS3", "SELECT RepId, RoleGUID, RoleId FROM gam.Role WHERE (LOWER(RTRIM(LTRIM(RoleGUID))) = ( LOWER(RTRIM(LTRIM(:AV82RoleGUID))))) AND (RepId = :AV48RepId) ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS3, 100,1, true, false ),
				 new CursorDef("P00BS4", "SELECT SysParVal, SysParId FROM gam.SysPar ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS4, 100,0, true, false ),
				 new CursorDef("P00BS5", "SELECT BrwDsc, BrwId FROM gam.Browser ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS5, 100,0, true, false ),
				 new CursorDef("P00BS6", "SELECT AudActId, AudActDsc FROM gam.AuditoryAction ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS6, 100,0, true, false ),
				 new CursorDef("P00BS7", "SELECT AudActId, AudActDscLng, AudActLngId FROM gam.AuditoryActionLng WHERE AudActId = :AudActId ORDER BY AudActId ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS7, 100,0, false, false ),
				 new CursorDef("P00BS8", "SELECT OpeSysCreDate, OpeSysId FROM gam.OperatingSystem ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS8, 100,0, true, false ),
				 new CursorDef("P00BS9", "SELECT RepGUID, RepId, RepDefRoleId, RepAnoUserSDRoleId FROM gam.Repository WHERE RepGUID = ( :AV54RepositoryId) ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS9, 100,2, true, false ),
				 new CursorDef("P00BS10", "SELECT RepId, RepConLng, RepConName FROM gam.RepositoryConnection WHERE RepId = :AV48RepId ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS10, 100,0, true, false ),
				 new CursorDef("P00BS11", "SELECT RepId, RepCountryCreDate, CountryId FROM gam.RepositoryCountry WHERE RepId = :AV48RepId ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS11, 100,0, true, false ),
				 new CursorDef("P00BS12", "SELECT RepId, AutTypeFunc, AutTypeName FROM gam.AuthenticationType WHERE RepId = :AV48RepId ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS12, 100,2, true, false ),
				 new CursorDef("P00BS13", "SELECT RepId, SecPolId FROM gam.SecurityPolicy WHERE RepId = :AV48RepId ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS13, 100,2, true, false ),
				 new CursorDef("P00BS14", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS14, 100,2, true, false ),
				 new CursorDef("P00BS15", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS15, 100,0, true, false ),
				 new CursorDef("P00BS16", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS16, 100,0, true, false ),
				 new CursorDef("P00BS17", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS17, 100,0, true, false ),
				 new CursorDef("P00BS18", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS18, 100,0, true, false ),
				 new CursorDef("P00BS19", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS19, 100,0, true, false ),
				 new CursorDef("P00BS20", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS20, 100,0, true, false ),
				 new CursorDef("P00BS21", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS21, 100,0, true, false ),
				 new CursorDef("P00BS22", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS22, 100,0, true, false ),
				 new CursorDef("P00BS23", "SELECT T1.RepId, T1.UserRepCreDate, T2.UserName, T1.UserGUID, T1.UserRepQstUserId, T2.CountryId FROM (gam.UserRepository T1 INNER JOIN gam.\"User\" T2 ON T2.UserGUID = T1.UserGUID) WHERE T1.RepId = :AV48RepId ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS23, 100,0, true, false ),
				 new CursorDef("P00BS24", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS24, 100,0, true, false ),
				 new CursorDef("P00BS25", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS25, 100,0, true, false ),
				 new CursorDef("P00BS26", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS26, 100,0, true, false ),
				 new CursorDef("P00BS27", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS27, 100,1, true, false ),
				 new CursorDef("P00BS28", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS28, 100,1, true, false ),
				 new CursorDef("P00BS29", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BS29, 100,0, true, false )
			 };
		 }
	  }

	  /// <summary>
	  /// Copies the current row of a cursor into buf. Each buf element is a one-element array of
	  /// the column's type, and the reads follow the SELECT column order of that cursor's
	  /// statement. An index with no case leaves buf untouched.
	  /// </summary>
	  public  void getResults( int cursor ,
													IFieldGetter rslt ,
													Object[] buf )
	  {
		 switch ( cursor )
		 {
					// Repository lookup: RepGUID is read with width 40 and RepId as an int, in the
					// same order as the SELECT.
					case 0 :
					   ((string[]) buf[0])[0] = rslt.getString(1, 40);
					   ((int[]) buf[1])[0] = rslt.getInt(2);
				return;
					case 1 :
					   ((int[]) buf[0])[0] = rslt.getInt(1);
					   ((string[]) buf[1])[0] = rslt.getString(2, 40);
					   ((long[]) buf[2])[0] = rslt.getLong(3);
				return;
					case 2 :
					   ((string[]) buf[0])[0] = rslt.getString(1, 254);
					   ((string[]) buf[1])[0] = rslt.getString(2, 30);
				return;
					// Browser row: wasNull(1) is called right after reading column 1, so buf[1]
					// records whether BrwDsc was SQL NULL; buf[2] gets BrwId as a short.
					case 3 :
					   ((string[]) buf[0])[0] = rslt.getString(1, 60);
					   ((bool[]) buf[1])[0] = rslt.wasNull(1);
					   ((short[]) buf[2])[0] = rslt.getShort(2);
				return;
					case 4 :
					   ((long[]) buf[0])[0] = rslt.getLong(1);
					   ((string[]) buf[1])[0] = rslt.getString(2, 254);
				return;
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
					// The two role-id columns of the repository are nullable, so each long read is
					// followed by its own null flag, which gives six buf slots for four columns.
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
					// Cursor 12 (Application) returns RepId, AppGUID and AppId, which matches the
					// SELECT in conditional_P00BS14.
					case 12 :
					   ((int[]) buf[0])[0] = rslt.getInt(1);
					   ((string[]) buf[1])[0] = rslt.getString(2, 40);
					   ((long[]) buf[2])[0] = rslt.getLong(3);
				return;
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
					// AppMenuOption puts AppId and AppMnuId before RepId, so the int lands in
					// buf[2] rather than buf[0] as in most other cursors.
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
					// Joined user row: UserName is read with getVarchar, so it has no fixed width.
					// Column 5 (UserRepQstUserId) and column 6 (CountryId) each get a null flag,
					// giving nine buf slots for six columns.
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
					// UserMemRoleCreUser is read as a variable-length string and flagged for NULL
					// in buf[4].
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
					// Country row: a single CountryId column read with width 9, the same width
					// used for RepositoryCountry and the user's CountryId.
					case 27 :
					   ((string[]) buf[0])[0] = rslt.getString(1, 9);
				return;
		 }
	  }

	  /// <summary>
	  /// Binds parameter values for a cursor by position. Dynamic cursors pass their flags first
	  /// and their values after them; each flag equal to zero binds the matching value at the next
	  /// position. Indices with no parameters have no case and bind nothing.
	  /// </summary>
	  public  void setParameters( int cursor ,
															IFieldSetter stmt ,
															Object[] parms )
	  {
		 // Running 1-based position of the last bound parameter, so positions stay consecutive.
		 short GXt_int62;
		 switch ( cursor )
		 {
					// Repository lookup by GUID: position 1 receives the string from parms[0].
					case 0 :
					   stmt.SetParameter(1, (string)parms[0]);
				return;
					case 1 :
					   stmt.SetParameter(1, (string)parms[0]);
					   stmt.SetParameter(2, (int)parms[1]);
				return;
					// AuditoryActionLng lookup binds AudActId as a long; parms[0] must be boxed as
					// a long, not an int.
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
					// parms[0] is the flag and parms[1] the repository id. The triple cast is one
					// unbox to short, so the flag must be boxed as a short. A zero flag binds the
					// id at position 1; a nonzero flag binds nothing.
					case 12 :
					   GXt_int62 = (short)(0);
					   if ( (short)(((short)((short)parms[0])) ) == 0 )
					   {
						  GXt_int62 = (short)(1);
						  stmt.SetParameter(GXt_int62, (int)parms[1]);
					   }
				return;
					case 13 :
					   GXt_int62 = (short)(0);
					   if ( (short)(((short)((short)parms[0])) ) == 0 )
					   {
						  GXt_int62 = (short)(1);
						  stmt.SetParameter(GXt_int62, (int)parms[1]);
					   }
				return;
					case 14 :
					   GXt_int62 = (short)(0);
					   if ( (short)(((short)((short)parms[0])) ) == 0 )
					   {
						  GXt_int62 = (short)(1);
						  stmt.SetParameter(GXt_int62, (int)parms[1]);
					   }
				return;
					case 15 :
					   GXt_int62 = (short)(0);
					   if ( (short)(((short)((short)parms[0])) ) == 0 )
					   {
						  GXt_int62 = (short)(1);
						  stmt.SetParameter(GXt_int62, (int)parms[1]);
					   }
				return;
					case 16 :
					   GXt_int62 = (short)(0);
					   if ( (short)(((short)((short)parms[0])) ) == 0 )
					   {
						  GXt_int62 = (short)(1);
						  stmt.SetParameter(GXt_int62, (int)parms[1]);
					   }
				return;
					// For parms = {0, 0, 0, 5, 42L, (short)3}, position 1 gets 5, position 2 gets
					// 42 and position 3 gets 3. If parms[0] were nonzero, the counter would stay
					// at 0 and 42 would go to position 1.
					case 17 :
					   GXt_int62 = (short)(0);
					   if ( (short)(((short)((short)parms[0])) ) == 0 )
					   {
						  GXt_int62 = (short)(1);
						  stmt.SetParameter(GXt_int62, (int)parms[3]);
					   }
					   if ( (short)(((short)((short)parms[1])) ) == 0 )
					   {
						  GXt_int62 = (short)(GXt_int62+1);
						  stmt.SetParameter(GXt_int62, (long)parms[4]);
					   }
					   if ( (short)(((short)((short)parms[2])) ) == 0 )
					   {
						  GXt_int62 = (short)(GXt_int62+1);
						  stmt.SetParameter(GXt_int62, (short)parms[5]);
					   }
				return;
					case 18 :
					   GXt_int62 = (short)(0);
					   if ( (short)(((short)((short)parms[0])) ) == 0 )
					   {
						  GXt_int62 = (short)(1);
						  stmt.SetParameter(GXt_int62, (int)parms[1]);
					   }
				return;
					case 19 :
					   GXt_int62 = (short)(0);
					   if ( (short)(((short)((short)parms[0])) ) == 0 )
					   {
						  GXt_int62 = (short)(1);
						  stmt.SetParameter(GXt_int62, (int)parms[1]);
					   }
				return;
					case 20 :
					   GXt_int62 = (short)(0);
					   if ( (short)(((short)((short)parms[0])) ) == 0 )
					   {
						  GXt_int62 = (short)(1);
						  stmt.SetParameter(GXt_int62, (int)parms[1]);
					   }
				return;
					// Cursor 21 has fixed SQL with one placeholder, so it binds directly with no
					// flag check.
					case 21 :
					   stmt.SetParameter(1, (int)parms[0]);
				return;
					// Two flags come first, then the user GUID as a string and the repository id
					// as an int, matching the placeholder order in conditional_P00BS24.
					case 22 :
					   GXt_int62 = (short)(0);
					   if ( (short)(((short)((short)parms[0])) ) == 0 )
					   {
						  GXt_int62 = (short)(1);
						  stmt.SetParameter(GXt_int62, (string)parms[2]);
					   }
					   if ( (short)(((short)((short)parms[1])) ) == 0 )
					   {
						  GXt_int62 = (short)(GXt_int62+1);
						  stmt.SetParameter(GXt_int62, (int)parms[3]);
					   }
				return;
					case 23 :
					   GXt_int62 = (short)(0);
					   if ( (short)(((short)((short)parms[0])) ) == 0 )
					   {
						  GXt_int62 = (short)(1);
						  stmt.SetParameter(GXt_int62, (string)parms[2]);
					   }
					   if ( (short)(((short)((short)parms[1])) ) == 0 )
					   {
						  GXt_int62 = (short)(GXt_int62+1);
						  stmt.SetParameter(GXt_int62, (int)parms[3]);
					   }
				return;
					// The same flag pattern as case 22, but with the value types swapped (int at
					// parms[2], string at parms[3]) to match the reversed placeholder order of
					// conditional_P00BS26.
					case 24 :
					   GXt_int62 = (short)(0);
					   if ( (short)(((short)((short)parms[0])) ) == 0 )
					   {
						  GXt_int62 = (short)(1);
						  stmt.SetParameter(GXt_int62, (int)parms[2]);
					   }
					   if ( (short)(((short)((short)parms[1])) ) == 0 )
					   {
						  GXt_int62 = (short)(GXt_int62+1);
						  stmt.SetParameter(GXt_int62, (string)parms[3]);
					   }
				return;
					case 25 :
					   GXt_int62 = (short)(0);
					   if ( (short)(((short)((short)parms[0])) ) == 0 )
					   {
						  GXt_int62 = (short)(1);
						  stmt.SetParameter(GXt_int62, (int)parms[1]);
					   }
				return;
					case 26 :
					   GXt_int62 = (short)(0);
					   if ( (short)(((short)((short)parms[0])) ) == 0 )
					   {
						  GXt_int62 = (short)(1);
						  stmt.SetParameter(GXt_int62, (int)parms[1]);
					   }
				return;
		 }
	  }

	  /// <summary>
	  /// Names the data store these cursor definitions belong to; every statement here reads tables
	  /// in the gam schema.
	  /// </summary>
	  public String getDataStoreName( )
	  {
		 return "GAM";
	  }

   }

}
