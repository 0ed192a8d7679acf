/*
 * Supplies the SQL statements, parameter bindings and result-column mappings that the data layer
 * uses to read and write token-type records in the DB2 "GAM" store. The records are a header row
 * in gam.AppPrmTokenType, its per-language rows in gam.AppPrmTokenTypeLng and its element rows in
 * gam.AppPrmTokenTypeEle, plus lookups in gam.Application, gam.AppPermission and gam.AppRole.
 * getCursors first builds the shared static table of 28 statement definitions and wraps each one
 * in a read or write cursor at the same index. That index is the contract for the rest of the
 * class: setParameters binds the caller's values for the statement at an index, and getResults
 * copies one fetched row back into the caller's buffers. Reordering or inserting a definition
 * therefore means moving the matching cases in both switches.
 */
using System;
using GeneXus.Data;

namespace Jalnora.Security.API.Db2Udb {
    
    /// <summary>
    /// class to access 'AppPrmTokenType' database table
    /// </summary>
    public class appprmtokentype_bc__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper {
        /// <summary>
        /// Statement definitions shared by all instances because the field is static.
        /// cursorDefinitions fills it once, and it is indexed 0 to 27, where def[i] is the
        /// statement named BC001I(i+2); for example, def[9] is BC001I11, the header INSERT.
        /// </summary>
        private static GeneXus.Data.NTier.ADO.CursorDef[] def;
        
        /// <summary>
        /// Returns a new cursor array on each call but reuses the static definitions. Position i in
        /// the result always wraps def[i], so the cursor numbers later passed to setParameters and
        /// getResults are these positions.
        /// </summary>
        public GeneXus.Data.NTier.ICursor[] getCursors() {
            // Must run before any def[...] access below; on the first call def is still null, and
            // indexing it would throw a NullReferenceException.
            cursorDefinitions();
            // The size 28 matches the number of definitions built in cursorDefinitions; each slot
            // from 0 to 27 is filled below.
            GeneXus.Data.NTier.ADO.Cursor[] cursors = new GeneXus.Data.NTier.ADO.Cursor[28];
            // Positions 0 to 8 are all SELECT statements, so each is wrapped as a ForEachCursor
            // that yields rows; getResults has a case for every one of them.
            cursors[0] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[0]);
            cursors[1] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[1]);
            cursors[2] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[2]);
            cursors[3] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[3]);
            cursors[4] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[4]);
            cursors[5] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[5]);
            cursors[6] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[6]);
            cursors[7] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[7]);
            cursors[8] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[8]);
            // Positions 9, 10 and 11 are the INSERT, UPDATE and DELETE on the header table and
            // return no rows, so they use UpdateCursor and have no case in getResults.
            cursors[9] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[9]);
            cursors[10] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[10]);
            cursors[11] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[11]);
            // Positions 12 and 13 probe gam.AppPermission and gam.AppRole for a row that still
            // refers to the token type; positions 14 to 16 read header and language rows.
            cursors[12] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[12]);
            cursors[13] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[13]);
            cursors[14] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[14]);
            cursors[15] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[15]);
            cursors[16] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[16]);
            // Positions 17 to 19 write the language table in the order insert, update, delete,
            // mirroring the header block at 9 to 11.
            cursors[17] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[17]);
            cursors[18] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[18]);
            cursors[19] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[19]);
            // Positions 20 to 22 read language and element rows.
            cursors[20] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[20]);
            cursors[21] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[21]);
            cursors[22] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[22]);
            // Positions 23 to 25 write the element table, again as insert, update, delete.
            cursors[23] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[23]);
            cursors[24] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[24]);
            cursors[25] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[25]);
            // Positions 26 and 27 list every element of one token type and check the owning
            // application.
            cursors[26] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[26]);
            cursors[27] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[27]);
            return cursors;
        }
        
        /// <summary>
        /// Builds the 28 statement definitions. Each prmBC001In array describes the parameters of
        /// the statement named BC001In in placeholder order, giving each a name, a DB2 type and a
        /// length. The order inside an array must follow the ? marks in its SQL rather than the
        /// table's column order, which is why the WHERE keys come last in the UPDATE arrays.
        /// </summary>
        private void cursorDefinitions() {
            // The build runs only while def is unset; after the assignment at the end, later calls
            // skip everything and reuse the same arrays.
            if ((def == null)) {
                // Parameters for def[0], BC001I2. It reads one element row of
                // gam.AppPrmTokenTypeEle by RepId, AppId, token type GUID and element name, using
                // FOR UPDATE OF on the four non-key columns so DB2 fetches the row as one that is
                // to be updated.
                object[] prmBC001I2;
                prmBC001I2 = new object[] {
                        new object[] {"RepId", IBM.Data.DB2.DB2Type.Integer, 9, 0},
                        new object[] {"AppId", IBM.Data.DB2.DB2Type.BigInt, 12, 0},
                        new object[] {"AppPrmTokenTypeGUID", IBM.Data.DB2.DB2Type.Char, 40, 0},
                        new object[] {"AppPrmTokenEleName", IBM.Data.DB2.DB2Type.Char, 60, 0}
                };
                // def[1], BC001I3: the same element lookup with FOR FETCH ONLY, a read-only cursor
                // without the update intent of def[0].
                object[] prmBC001I3;
                prmBC001I3 = new object[] {
                        new object[] {"RepId", IBM.Data.DB2.DB2Type.Integer, 9, 0},
                        new object[] {"AppId", IBM.Data.DB2.DB2Type.BigInt, 12, 0},
                        new object[] {"AppPrmTokenTypeGUID", IBM.Data.DB2.DB2Type.Char, 40, 0},
                        new object[] {"AppPrmTokenEleName", IBM.Data.DB2.DB2Type.Char, 60, 0}
                };
                // def[2], BC001I4: one language row of gam.AppPrmTokenTypeLng by RepId, AppId,
                // GUID and the 3-character language id, fetched FOR UPDATE OF name and
                // description.
                object[] prmBC001I4;
                prmBC001I4 = new object[] {
                        new object[] {"RepId", IBM.Data.DB2.DB2Type.Integer, 9, 0},
                        new object[] {"AppId", IBM.Data.DB2.DB2Type.BigInt, 12, 0},
                        new object[] {"AppPrmTokenTypeGUID", IBM.Data.DB2.DB2Type.Char, 40, 0},
                        new object[] {"AppPrmTokenTypeLngId", IBM.Data.DB2.DB2Type.Char, 3, 0}
                };
                // def[3], BC001I5: the read-only form of def[2], with the same four marks.
                object[] prmBC001I5;
                prmBC001I5 = new object[] {
                        new object[] {"RepId", IBM.Data.DB2.DB2Type.Integer, 9, 0},
                        new object[] {"AppId", IBM.Data.DB2.DB2Type.BigInt, 12, 0},
                        new object[] {"AppPrmTokenTypeGUID", IBM.Data.DB2.DB2Type.Char, 40, 0},
                        new object[] {"AppPrmTokenTypeLngId", IBM.Data.DB2.DB2Type.Char, 3, 0}
                };
                // def[4], BC001I6: one header row of gam.AppPrmTokenType by its three keys,
                // fetched FOR UPDATE OF the six non-key columns.
                object[] prmBC001I6;
                prmBC001I6 = new object[] {
                        new object[] {"RepId", IBM.Data.DB2.DB2Type.Integer, 9, 0},
                        new object[] {"AppId", IBM.Data.DB2.DB2Type.BigInt, 12, 0},
                        new object[] {"AppPrmTokenTypeGUID", IBM.Data.DB2.DB2Type.Char, 40, 0}
                };
                // def[5], BC001I7: the read-only form of def[4].
                object[] prmBC001I7;
                prmBC001I7 = new object[] {
                        new object[] {"RepId", IBM.Data.DB2.DB2Type.Integer, 9, 0},
                        new object[] {"AppId", IBM.Data.DB2.DB2Type.BigInt, 12, 0},
                        new object[] {"AppPrmTokenTypeGUID", IBM.Data.DB2.DB2Type.Char, 40, 0}
                };
                // def[6], BC001I8: checks gam.Application for a RepId and AppId pair; it has only
                // two marks, so no GUID is involved.
                object[] prmBC001I8;
                prmBC001I8 = new object[] {
                        new object[] {"RepId", IBM.Data.DB2.DB2Type.Integer, 9, 0},
                        new object[] {"AppId", IBM.Data.DB2.DB2Type.BigInt, 12, 0}
                };
                // def[7], BC001I9: reads the header through the alias TM1 with ORDER BY on the
                // keys and OPTIMIZE FOR 100 ROWS. The 100 passed to its CursorDef matches that
                // hint, whereas the single-row lookups pass 1.
                object[] prmBC001I9;
                prmBC001I9 = new object[] {
                        new object[] {"RepId", IBM.Data.DB2.DB2Type.Integer, 9, 0},
                        new object[] {"AppId", IBM.Data.DB2.DB2Type.BigInt, 12, 0},
                        new object[] {"AppPrmTokenTypeGUID", IBM.Data.DB2.DB2Type.Char, 40, 0}
                };
                // def[8], BC001I10: returns only the three key columns of a header, which is
                // enough to tell whether that key is already present.
                object[] prmBC001I10;
                prmBC001I10 = new object[] {
                        new object[] {"RepId", IBM.Data.DB2.DB2Type.Integer, 9, 0},
                        new object[] {"AppId", IBM.Data.DB2.DB2Type.BigInt, 12, 0},
                        new object[] {"AppPrmTokenTypeGUID", IBM.Data.DB2.DB2Type.Char, 40, 0}
                };
                // def[9], BC001I11: INSERT into gam.AppPrmTokenType. Entries follow the INSERT
                // column list, with the GUID first and RepId and AppId last, and setParameters
                // case 9 binds in that same order.
                object[] prmBC001I11;
                prmBC001I11 = new object[] {
                        new object[] {"AppPrmTokenTypeGUID", IBM.Data.DB2.DB2Type.Char, 40, 0},
                        new object[] {"AppPrmTokenTypeName", IBM.Data.DB2.DB2Type.Char, 254, 0},
                        new object[] {"AppPrmTokenTypeDsc", IBM.Data.DB2.DB2Type.Char, 254, 0},
                        new object[] {"AppPrmTokenTypeCreDate", IBM.Data.DB2.DB2Type.Timestamp, 8, 5},
                        new object[] {"AppPrmTokenTypeCreUser", IBM.Data.DB2.DB2Type.VarChar, 250, 60},
                        new object[] {"AppPrmTokenTypeUpdDate", IBM.Data.DB2.DB2Type.Timestamp, 8, 5},
                        new object[] {"AppPrmTokenTypeUpdUser", IBM.Data.DB2.DB2Type.VarChar, 250, 60},
                        new object[] {"RepId", IBM.Data.DB2.DB2Type.Integer, 9, 0},
                        new object[] {"AppId", IBM.Data.DB2.DB2Type.BigInt, 12, 0}
                };
                // def[10], BC001I12: UPDATE of the header. The six SET columns come first and the
                // WHERE keys RepId, AppId and GUID come last; the names match prmBC001I11, but the
                // order differs, so the two arrays are not interchangeable.
                object[] prmBC001I12;
                prmBC001I12 = new object[] {
                        new object[] {"AppPrmTokenTypeName", IBM.Data.DB2.DB2Type.Char, 254, 0},
                        new object[] {"AppPrmTokenTypeDsc", IBM.Data.DB2.DB2Type.Char, 254, 0},
                        new object[] {"AppPrmTokenTypeCreDate", IBM.Data.DB2.DB2Type.Timestamp, 8, 5},
                        new object[] {"AppPrmTokenTypeCreUser", IBM.Data.DB2.DB2Type.VarChar, 250, 60},
                        new object[] {"AppPrmTokenTypeUpdDate", IBM.Data.DB2.DB2Type.Timestamp, 8, 5},
                        new object[] {"AppPrmTokenTypeUpdUser", IBM.Data.DB2.DB2Type.VarChar, 250, 60},
                        new object[] {"RepId", IBM.Data.DB2.DB2Type.Integer, 9, 0},
                        new object[] {"AppId", IBM.Data.DB2.DB2Type.BigInt, 12, 0},
                        new object[] {"AppPrmTokenTypeGUID", IBM.Data.DB2.DB2Type.Char, 40, 0}
                };
                // def[11], BC001I13: DELETE of one header row by its three keys. It touches only
                // gam.AppPrmTokenType; language and element rows have their own deletes in def[19]
                // and def[25].
                object[] prmBC001I13;
                prmBC001I13 = new object[] {
                        new object[] {"RepId", IBM.Data.DB2.DB2Type.Integer, 9, 0},
                        new object[] {"AppId", IBM.Data.DB2.DB2Type.BigInt, 12, 0},
                        new object[] {"AppPrmTokenTypeGUID", IBM.Data.DB2.DB2Type.Char, 40, 0}
                };
                // def[12], BC001I14: looks for a gam.AppPermission row with the same RepId and
                // AppId that refers to the token type GUID. FETCH FIRST 1 ROWS ONLY stops at the
                // first match, since one row is enough to show a reference exists.
                object[] prmBC001I14;
                prmBC001I14 = new object[] {
                        new object[] {"RepId", IBM.Data.DB2.DB2Type.Integer, 9, 0},
                        new object[] {"AppId", IBM.Data.DB2.DB2Type.BigInt, 12, 0},
                        new object[] {"AppPrmTokenTypeGUID", IBM.Data.DB2.DB2Type.Char, 40, 0}
                };
                // def[13], BC001I15: the same kind of reference probe on gam.AppRole, whose
                // columns are AppRoleAppId and AppRoleTokenTypeGUID. Values are bound by ordinal
                // in setParameters, so these declared names need not equal the column names.
                object[] prmBC001I15;
                prmBC001I15 = new object[] {
                        new object[] {"RepId", IBM.Data.DB2.DB2Type.Integer, 9, 0},
                        new object[] {"AppId", IBM.Data.DB2.DB2Type.BigInt, 12, 0},
                        new object[] {"AppPrmTokenTypeGUID", IBM.Data.DB2.DB2Type.Char, 40, 0}
                };
                // def[14], BC001I16: the same SELECT text and marks as def[7].
                object[] prmBC001I16;
                prmBC001I16 = new object[] {
                        new object[] {"RepId", IBM.Data.DB2.DB2Type.Integer, 9, 0},
                        new object[] {"AppId", IBM.Data.DB2.DB2Type.BigInt, 12, 0},
                        new object[] {"AppPrmTokenTypeGUID", IBM.Data.DB2.DB2Type.Char, 40, 0}
                };
                // def[15], BC001I17: one language row by its full key, ordered, with OPTIMIZE FOR
                // 11 ROWS; its CursorDef again carries 11 to match the hint.
                object[] prmBC001I17;
                prmBC001I17 = new object[] {
                        new object[] {"RepId", IBM.Data.DB2.DB2Type.Integer, 9, 0},
                        new object[] {"AppId", IBM.Data.DB2.DB2Type.BigInt, 12, 0},
                        new object[] {"AppPrmTokenTypeGUID", IBM.Data.DB2.DB2Type.Char, 40, 0},
                        new object[] {"AppPrmTokenTypeLngId", IBM.Data.DB2.DB2Type.Char, 3, 0}
                };
                // def[16], BC001I18: returns only the four language key columns, serving as a key
                // existence check.
                object[] prmBC001I18;
                prmBC001I18 = new object[] {
                        new object[] {"RepId", IBM.Data.DB2.DB2Type.Integer, 9, 0},
                        new object[] {"AppId", IBM.Data.DB2.DB2Type.BigInt, 12, 0},
                        new object[] {"AppPrmTokenTypeGUID", IBM.Data.DB2.DB2Type.Char, 40, 0},
                        new object[] {"AppPrmTokenTypeLngId", IBM.Data.DB2.DB2Type.Char, 3, 0}
                };
                // def[17], BC001I19: INSERT into gam.AppPrmTokenTypeLng, with GUID and language id
                // first and RepId and AppId last, as in its column list.
                object[] prmBC001I19;
                prmBC001I19 = new object[] {
                        new object[] {"AppPrmTokenTypeGUID", IBM.Data.DB2.DB2Type.Char, 40, 0},
                        new object[] {"AppPrmTokenTypeLngId", IBM.Data.DB2.DB2Type.Char, 3, 0},
                        new object[] {"AppPrmTokenTypeNameLng", IBM.Data.DB2.DB2Type.Char, 254, 0},
                        new object[] {"AppPrmTokenTypeDscLng", IBM.Data.DB2.DB2Type.Char, 254, 0},
                        new object[] {"RepId", IBM.Data.DB2.DB2Type.Integer, 9, 0},
                        new object[] {"AppId", IBM.Data.DB2.DB2Type.BigInt, 12, 0}
                };
                // def[18], BC001I20: UPDATE of name and description in one language row, with all
                // four key columns following the SET values.
                object[] prmBC001I20;
                prmBC001I20 = new object[] {
                        new object[] {"AppPrmTokenTypeNameLng", IBM.Data.DB2.DB2Type.Char, 254, 0},
                        new object[] {"AppPrmTokenTypeDscLng", IBM.Data.DB2.DB2Type.Char, 254, 0},
                        new object[] {"RepId", IBM.Data.DB2.DB2Type.Integer, 9, 0},
                        new object[] {"AppId", IBM.Data.DB2.DB2Type.BigInt, 12, 0},
                        new object[] {"AppPrmTokenTypeGUID", IBM.Data.DB2.DB2Type.Char, 40, 0},
                        new object[] {"AppPrmTokenTypeLngId", IBM.Data.DB2.DB2Type.Char, 3, 0}
                };
                // def[19], BC001I21: DELETE of one language row by its four keys.
                object[] prmBC001I21;
                prmBC001I21 = new object[] {
                        new object[] {"RepId", IBM.Data.DB2.DB2Type.Integer, 9, 0},
                        new object[] {"AppId", IBM.Data.DB2.DB2Type.BigInt, 12, 0},
                        new object[] {"AppPrmTokenTypeGUID", IBM.Data.DB2.DB2Type.Char, 40, 0},
                        new object[] {"AppPrmTokenTypeLngId", IBM.Data.DB2.DB2Type.Char, 3, 0}
                };
                // def[20], BC001I22: all language rows of one header, filtered by the three header
                // keys only and ordered by language id.
                object[] prmBC001I22;
                prmBC001I22 = new object[] {
                        new object[] {"RepId", IBM.Data.DB2.DB2Type.Integer, 9, 0},
                        new object[] {"AppId", IBM.Data.DB2.DB2Type.BigInt, 12, 0},
                        new object[] {"AppPrmTokenTypeGUID", IBM.Data.DB2.DB2Type.Char, 40, 0}
                };
                // def[21], BC001I23: one element row by its full key, ordered, with OPTIMIZE FOR
                // 11 ROWS.
                object[] prmBC001I23;
                prmBC001I23 = new object[] {
                        new object[] {"RepId", IBM.Data.DB2.DB2Type.Integer, 9, 0},
                        new object[] {"AppId", IBM.Data.DB2.DB2Type.BigInt, 12, 0},
                        new object[] {"AppPrmTokenTypeGUID", IBM.Data.DB2.DB2Type.Char, 40, 0},
                        new object[] {"AppPrmTokenEleName", IBM.Data.DB2.DB2Type.Char, 60, 0}
                };
                // def[22], BC001I24: a key-only existence check on the element table.
                object[] prmBC001I24;
                prmBC001I24 = new object[] {
                        new object[] {"RepId", IBM.Data.DB2.DB2Type.Integer, 9, 0},
                        new object[] {"AppId", IBM.Data.DB2.DB2Type.BigInt, 12, 0},
                        new object[] {"AppPrmTokenTypeGUID", IBM.Data.DB2.DB2Type.Char, 40, 0},
                        new object[] {"AppPrmTokenEleName", IBM.Data.DB2.DB2Type.Char, 60, 0}
                };
                // def[23], BC001I25: INSERT into gam.AppPrmTokenTypeEle. The order column is the
                // only Integer besides RepId, and the three text columns are declared at 254
                // characters like the header texts.
                object[] prmBC001I25;
                prmBC001I25 = new object[] {
                        new object[] {"AppPrmTokenTypeGUID", IBM.Data.DB2.DB2Type.Char, 40, 0},
                        new object[] {"AppPrmTokenEleName", IBM.Data.DB2.DB2Type.Char, 60, 0},
                        new object[] {"AppPrmTokenEleOrder", IBM.Data.DB2.DB2Type.Integer, 9, 0},
                        new object[] {"AppPrmTokenEleDsc", IBM.Data.DB2.DB2Type.Char, 254, 0},
                        new object[] {"AppPrmTokenEleWSHost", IBM.Data.DB2.DB2Type.Char, 254, 0},
                        new object[] {"AppPrmTokenELWSName", IBM.Data.DB2.DB2Type.Char, 254, 0},
                        new object[] {"RepId", IBM.Data.DB2.DB2Type.Integer, 9, 0},
                        new object[] {"AppId", IBM.Data.DB2.DB2Type.BigInt, 12, 0}
                };
                // def[24], BC001I26: UPDATE of the four non-key element columns, followed by the
                // four keys.
                object[] prmBC001I26;
                prmBC001I26 = new object[] {
                        new object[] {"AppPrmTokenEleOrder", IBM.Data.DB2.DB2Type.Integer, 9, 0},
                        new object[] {"AppPrmTokenEleDsc", IBM.Data.DB2.DB2Type.Char, 254, 0},
                        new object[] {"AppPrmTokenEleWSHost", IBM.Data.DB2.DB2Type.Char, 254, 0},
                        new object[] {"AppPrmTokenELWSName", IBM.Data.DB2.DB2Type.Char, 254, 0},
                        new object[] {"RepId", IBM.Data.DB2.DB2Type.Integer, 9, 0},
                        new object[] {"AppId", IBM.Data.DB2.DB2Type.BigInt, 12, 0},
                        new object[] {"AppPrmTokenTypeGUID", IBM.Data.DB2.DB2Type.Char, 40, 0},
                        new object[] {"AppPrmTokenEleName", IBM.Data.DB2.DB2Type.Char, 60, 0}
                };
                // def[25], BC001I27: DELETE of one element row by its four keys.
                object[] prmBC001I27;
                prmBC001I27 = new object[] {
                        new object[] {"RepId", IBM.Data.DB2.DB2Type.Integer, 9, 0},
                        new object[] {"AppId", IBM.Data.DB2.DB2Type.BigInt, 12, 0},
                        new object[] {"AppPrmTokenTypeGUID", IBM.Data.DB2.DB2Type.Char, 40, 0},
                        new object[] {"AppPrmTokenEleName", IBM.Data.DB2.DB2Type.Char, 60, 0}
                };
                // def[26], BC001I28: all elements of one header, filtered by the three header keys
                // and ordered by element name.
                object[] prmBC001I28;
                prmBC001I28 = new object[] {
                        new object[] {"RepId", IBM.Data.DB2.DB2Type.Integer, 9, 0},
                        new object[] {"AppId", IBM.Data.DB2.DB2Type.BigInt, 12, 0},
                        new object[] {"AppPrmTokenTypeGUID", IBM.Data.DB2.DB2Type.Char, 40, 0}
                };
                // def[27], BC001I29: the same gam.Application check as def[6].
                object[] prmBC001I29;
                prmBC001I29 = new object[] {
                        new object[] {"RepId", IBM.Data.DB2.DB2Type.Integer, 9, 0},
                        new object[] {"AppId", IBM.Data.DB2.DB2Type.BigInt, 12, 0}
                };
                // Assigned only after every parameter array exists. The array order is the cursor
                // numbering used by getCursors and both switches, so an entry added in the middle
                // would renumber every later statement. SELECTs use the long CursorDef form, while
                // INSERT, UPDATE and DELETE use the short form with only name, SQL, error mask and
                // parameters.
                def= new GeneXus.Data.NTier.ADO.CursorDef[] {
                        new GeneXus.Data.NTier.ADO.CursorDef("BC001I2", "SELECT AppPrmTokenTypeGUID, AppPrmTokenEleName, AppPrmTokenEleOrder, AppPrmTokenEleDsc, AppPrmTokenEleWSHost, AppPrmTokenELWSName, RepId, AppId FROM gam.AppPrmTokenTypeEle WHERE RepId = ? AND AppId = ? AND AppPrmTokenTypeGUID = ? AND AppPrmTokenEleName = ?  FOR UPDATE OF AppPrmTokenEleOrder, AppPrmTokenEleDsc, AppPrmTokenEleWSHost, AppPrmTokenELWSName", true, GxErrorMask.GX_NOMASK, false, this, prmBC001I2, 1, 0, true, false),
                        new GeneXus.Data.NTier.ADO.CursorDef("BC001I3", "SELECT AppPrmTokenTypeGUID, AppPrmTokenEleName, AppPrmTokenEleOrder, AppPrmTokenEleDsc, AppPrmTokenEleWSHost, AppPrmTokenELWSName, RepId, AppId FROM gam.AppPrmTokenTypeEle WHERE RepId = ? AND AppId = ? AND AppPrmTokenTypeGUID = ? AND AppPrmTokenEleName = ?  FOR FETCH ONLY", true, GxErrorMask.GX_NOMASK, false, this, prmBC001I3, 1, 0, true, false),
                        new GeneXus.Data.NTier.ADO.CursorDef("BC001I4", "SELECT AppPrmTokenTypeGUID, AppPrmTokenTypeLngId, AppPrmTokenTypeNameLng, AppPrmTokenTypeDscLng, RepId, AppId FROM gam.AppPrmTokenTypeLng WHERE RepId = ? AND AppId = ? AND AppPrmTokenTypeGUID = ? AND AppPrmTokenTypeLngId = ?  FOR UPDATE OF AppPrmTokenTypeNameLng, AppPrmTokenTypeDscLng", true, GxErrorMask.GX_NOMASK, false, this, prmBC001I4, 1, 0, true, false),
                        new GeneXus.Data.NTier.ADO.CursorDef("BC001I5", "SELECT AppPrmTokenTypeGUID, AppPrmTokenTypeLngId, AppPrmTokenTypeNameLng, AppPrmTokenTypeDscLng, RepId, AppId FROM gam.AppPrmTokenTypeLng WHERE RepId = ? AND AppId = ? AND AppPrmTokenTypeGUID = ? AND AppPrmTokenTypeLngId = ?  FOR FETCH ONLY", true, GxErrorMask.GX_NOMASK, false, this, prmBC001I5, 1, 0, true, false),
                        new GeneXus.Data.NTier.ADO.CursorDef("BC001I6", "SELECT AppPrmTokenTypeGUID, AppPrmTokenTypeName, AppPrmTokenTypeDsc, AppPrmTokenTypeCreDate, AppPrmTokenTypeCreUser, AppPrmTokenTypeUpdDate, AppPrmTokenTypeUpdUser, RepId, AppId FROM gam.AppPrmTokenType WHERE RepId = ? AND AppId = ? AND AppPrmTokenTypeGUID = ?  FOR UPDATE OF AppPrmTokenTypeName, AppPrmTokenTypeDsc, AppPrmTokenTypeCreDate, AppPrmTokenTypeCreUser, AppPrmTokenTypeUpdDate, AppPrmTokenTypeUpdUser", true, GxErrorMask.GX_NOMASK, false, this, prmBC001I6, 1, 0, true, false),
                        new GeneXus.Data.NTier.ADO.CursorDef("BC001I7", "SELECT AppPrmTokenTypeGUID, AppPrmTokenTypeName, AppPrmTokenTypeDsc, AppPrmTokenTypeCreDate, AppPrmTokenTypeCreUser, AppPrmTokenTypeUpdDate, AppPrmTokenTypeUpdUser, RepId, AppId FROM gam.AppPrmTokenType WHERE RepId = ? AND AppId = ? AND AppPrmTokenTypeGUID = ?  FOR FETCH ONLY", true, GxErrorMask.GX_NOMASK, false, this, prmBC001I7, 1, 0, true, false),
                        new GeneXus.Data.NTier.ADO.CursorDef("BC001I8", "SELECT RepId FROM gam.Application WHERE RepId = ? AND AppId = ?  FOR FETCH ONLY", true, GxErrorMask.GX_NOMASK, false, this, prmBC001I8, 1, 2, true, false),
                        new GeneXus.Data.NTier.ADO.CursorDef("BC001I9", "SELECT TM1.AppPrmTokenTypeGUID, TM1.AppPrmTokenTypeName, TM1.AppPrmTokenTypeDsc, TM1.AppPrmTokenTypeCreDate, TM1.AppPrmTokenTypeCreUser, TM1.AppPrmTokenTypeUpdDate, TM1.AppPrmTokenTypeUpdUser, TM1.RepId, TM1.AppId FROM gam.AppPrmTokenType TM1 WHERE TM1.RepId = ? and TM1.AppId = ? and TM1.AppPrmTokenTypeGUID = ? ORDER BY TM1.RepId, TM1.AppId, TM1.AppPrmTokenTypeGUID  FOR FETCH ONLY OPTIMIZE FOR 100 ROWS", true, GxErrorMask.GX_NOMASK, false, this, prmBC001I9, 100, 0, true, false),
                        new GeneXus.Data.NTier.ADO.CursorDef("BC001I10", "SELECT RepId, AppId, AppPrmTokenTypeGUID FROM gam.AppPrmTokenType WHERE RepId = ? AND AppId = ? AND AppPrmTokenTypeGUID = ?  FOR FETCH ONLY", true, GxErrorMask.GX_NOMASK, false, this, prmBC001I10, 1, 0, true, false),
                        new GeneXus.Data.NTier.ADO.CursorDef("BC001I11", "INSERT INTO gam.AppPrmTokenType(AppPrmTokenTypeGUID, AppPrmTokenTypeName, AppPrmTokenTypeDsc, AppPrmTokenTypeCreDate, AppPrmTokenTypeCreUser, AppPrmTokenTypeUpdDate, AppPrmTokenTypeUpdUser, RepId, AppId) VALUES(?, ?, ?, ?, ?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK,prmBC001I11) ,
                        new GeneXus.Data.NTier.ADO.CursorDef("BC001I12", "UPDATE gam.AppPrmTokenType SET AppPrmTokenTypeName=?, AppPrmTokenTypeDsc=?, AppPrmTokenTypeCreDate=?, AppPrmTokenTypeCreUser=?, AppPrmTokenTypeUpdDate=?, AppPrmTokenTypeUpdUser=?  WHERE RepId = ? AND AppId = ? AND AppPrmTokenTypeGUID = ?", GxErrorMask.GX_NOMASK,prmBC001I12) ,
                        new GeneXus.Data.NTier.ADO.CursorDef("BC001I13", "DELETE FROM gam.AppPrmTokenType  WHERE RepId = ? AND AppId = ? AND AppPrmTokenTypeGUID = ?", GxErrorMask.GX_NOMASK,prmBC001I13) ,
                        new GeneXus.Data.NTier.ADO.CursorDef("BC001I14", "SELECT RepId, AppId, AppPrmGUID FROM gam.AppPermission WHERE RepId = ? AND AppId = ? AND AppPrmTokenTypeGUID = ? FETCH FIRST 1 ROWS ONLY  FOR FETCH ONLY", true, GxErrorMask.GX_NOMASK, false, this, prmBC001I14, 1, 0, true, true),
                        new GeneXus.Data.NTier.ADO.CursorDef("BC001I15", "SELECT RepId, AppRoleAppId, AppRoleRoleId FROM gam.AppRole WHERE RepId = ? AND AppRoleAppId = ? AND AppRoleTokenTypeGUID = ? FETCH FIRST 1 ROWS ONLY  FOR FETCH ONLY", true, GxErrorMask.GX_NOMASK, false, this, prmBC001I15, 1, 0, true, true),
                        new GeneXus.Data.NTier.ADO.CursorDef("BC001I16", "SELECT TM1.AppPrmTokenTypeGUID, TM1.AppPrmTokenTypeName, TM1.AppPrmTokenTypeDsc, TM1.AppPrmTokenTypeCreDate, TM1.AppPrmTokenTypeCreUser, TM1.AppPrmTokenTypeUpdDate, TM1.AppPrmTokenTypeUpdUser, TM1.RepId, TM1.AppId FROM gam.AppPrmTokenType TM1 WHERE TM1.RepId = ? and TM1.AppId = ? and TM1.AppPrmTokenTypeGUID = ? ORDER BY TM1.RepId, TM1.AppId, TM1.AppPrmTokenTypeGUID  FOR FETCH ONLY OPTIMIZE FOR 100 ROWS", true, GxErrorMask.GX_NOMASK, false, this, prmBC001I16, 100, 0, true, false),
                        new GeneXus.Data.NTier.ADO.CursorDef("BC001I17", "SELECT AppPrmTokenTypeGUID, AppPrmTokenTypeLngId, AppPrmTokenTypeNameLng, AppPrmTokenTypeDscLng, RepId, AppId FROM gam.AppPrmTokenTypeLng WHERE RepId = ? and AppId = ? and AppPrmTokenTypeGUID = ? and AppPrmTokenTypeLngId = ? ORDER BY RepId, AppId, AppPrmTokenTypeGUID, AppPrmTokenTypeLngId  FOR FETCH ONLY OPTIMIZE FOR 11 ROWS", true, GxErrorMask.GX_NOMASK, false, this, prmBC001I17, 11, 0, true, false),
                        new GeneXus.Data.NTier.ADO.CursorDef("BC001I18", "SELECT RepId, AppId, AppPrmTokenTypeGUID, AppPrmTokenTypeLngId FROM gam.AppPrmTokenTypeLng WHERE RepId = ? AND AppId = ? AND AppPrmTokenTypeGUID = ? AND AppPrmTokenTypeLngId = ?  FOR FETCH ONLY", true, GxErrorMask.GX_NOMASK, false, this, prmBC001I18, 1, 0, true, false),
                        new GeneXus.Data.NTier.ADO.CursorDef("BC001I19", "INSERT INTO gam.AppPrmTokenTypeLng(AppPrmTokenTypeGUID, AppPrmTokenTypeLngId, AppPrmTokenTypeNameLng, AppPrmTokenTypeDscLng, RepId, AppId) VALUES(?, ?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK,prmBC001I19) ,
                        new GeneXus.Data.NTier.ADO.CursorDef("BC001I20", "UPDATE gam.AppPrmTokenTypeLng SET AppPrmTokenTypeNameLng=?, AppPrmTokenTypeDscLng=?  WHERE RepId = ? AND AppId = ? AND AppPrmTokenTypeGUID = ? AND AppPrmTokenTypeLngId = ?", GxErrorMask.GX_NOMASK,prmBC001I20) ,
                        new GeneXus.Data.NTier.ADO.CursorDef("BC001I21", "DELETE FROM gam.AppPrmTokenTypeLng  WHERE RepId = ? AND AppId = ? AND AppPrmTokenTypeGUID = ? AND AppPrmTokenTypeLngId = ?", GxErrorMask.GX_NOMASK,prmBC001I21) ,
                        new GeneXus.Data.NTier.ADO.CursorDef("BC001I22", "SELECT AppPrmTokenTypeGUID, AppPrmTokenTypeLngId, AppPrmTokenTypeNameLng, AppPrmTokenTypeDscLng, RepId, AppId FROM gam.AppPrmTokenTypeLng WHERE RepId = ? and AppId = ? and AppPrmTokenTypeGUID = ? ORDER BY RepId, AppId, AppPrmTokenTypeGUID, AppPrmTokenTypeLngId  FOR FETCH ONLY OPTIMIZE FOR 11 ROWS", true, GxErrorMask.GX_NOMASK, false, this, prmBC001I22, 11, 0, true, false),
                        new GeneXus.Data.NTier.ADO.CursorDef("BC001I23", "SELECT AppPrmTokenTypeGUID, AppPrmTokenEleName, AppPrmTokenEleOrder, AppPrmTokenEleDsc, AppPrmTokenEleWSHost, AppPrmTokenELWSName, RepId, AppId FROM gam.AppPrmTokenTypeEle WHERE RepId = ? and AppId = ? and AppPrmTokenTypeGUID = ? and AppPrmTokenEleName = ? ORDER BY RepId, AppId, AppPrmTokenTypeGUID, AppPrmTokenEleName  FOR FETCH ONLY OPTIMIZE FOR 11 ROWS", true, GxErrorMask.GX_NOMASK, false, this, prmBC001I23, 11, 0, true, false),
                        new GeneXus.Data.NTier.ADO.CursorDef("BC001I24", "SELECT RepId, AppId, AppPrmTokenTypeGUID, AppPrmTokenEleName FROM gam.AppPrmTokenTypeEle WHERE RepId = ? AND AppId = ? AND AppPrmTokenTypeGUID = ? AND AppPrmTokenEleName = ?  FOR FETCH ONLY", true, GxErrorMask.GX_NOMASK, false, this, prmBC001I24, 1, 0, true, false),
                        new GeneXus.Data.NTier.ADO.CursorDef("BC001I25", "INSERT INTO gam.AppPrmTokenTypeEle(AppPrmTokenTypeGUID, AppPrmTokenEleName, AppPrmTokenEleOrder, AppPrmTokenEleDsc, AppPrmTokenEleWSHost, AppPrmTokenELWSName, RepId, AppId) VALUES(?, ?, ?, ?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK,prmBC001I25) ,
                        new GeneXus.Data.NTier.ADO.CursorDef("BC001I26", "UPDATE gam.AppPrmTokenTypeEle SET AppPrmTokenEleOrder=?, AppPrmTokenEleDsc=?, AppPrmTokenEleWSHost=?, AppPrmTokenELWSName=?  WHERE RepId = ? AND AppId = ? AND AppPrmTokenTypeGUID = ? AND AppPrmTokenEleName = ?", GxErrorMask.GX_NOMASK,prmBC001I26) ,
                        new GeneXus.Data.NTier.ADO.CursorDef("BC001I27", "DELETE FROM gam.AppPrmTokenTypeEle  WHERE RepId = ? AND AppId = ? AND AppPrmTokenTypeGUID = ? AND AppPrmTokenEleName = ?", GxErrorMask.GX_NOMASK,prmBC001I27) ,
                        new GeneXus.Data.NTier.ADO.CursorDef("BC001I28", "SELECT AppPrmTokenTypeGUID, AppPrmTokenEleName, AppPrmTokenEleOrder, AppPrmTokenEleDsc, AppPrmTokenEleWSHost, AppPrmTokenELWSName, RepId, AppId FROM gam.AppPrmTokenTypeEle WHERE RepId = ? and AppId = ? and AppPrmTokenTypeGUID = ? ORDER BY RepId, AppId, AppPrmTokenTypeGUID, AppPrmTokenEleName  FOR FETCH ONLY OPTIMIZE FOR 11 ROWS", true, GxErrorMask.GX_NOMASK, false, this, prmBC001I28, 11, 0, true, false),
                        new GeneXus.Data.NTier.ADO.CursorDef("BC001I29", "SELECT RepId FROM gam.Application WHERE RepId = ? AND AppId = ?  FOR FETCH ONLY", true, GxErrorMask.GX_NOMASK, false, this, prmBC001I29, 1, 2, true, false)
                    };
            }
        }
        
        /// <summary>
        /// Copies the current row of the cursor at the given position into the caller's buffers.
        /// Each buf[k] must be a one-element array of exactly the type cast here, such as string[]
        /// or long[], and only element 0 is written; a wrong array type throws
        /// InvalidCastException. Column ordinals start at 1 and follow the SELECT list of
        /// def[cursor], while buffer slots are numbered separately because nullable columns take an
        /// extra bool slot. Positions without a case, which are the write statements, leave the
        /// buffers untouched.
        /// </summary>
        public void getResults(int cursor, GeneXus.Data.NTier.IFieldGetter rslt, Object[] buf) {
            switch (cursor) {
                    // Element row read for update, def[0]: eight columns go into eight slots.
                    // Unlike the header and language reads, no column here is followed by a
                    // wasNull flag. The string lengths 40, 60 and 254 match the sizes declared for
                    // those parameters.
                    case 0:
                        ((string[])buf[0])[0] = rslt.getString(1, 40);
                        ((string[])buf[1])[0] = rslt.getString(2, 60);
                        ((int[])buf[2])[0] = rslt.getInt(3);
                        ((string[])buf[3])[0] = rslt.getString(4, 254);
                        ((string[])buf[4])[0] = rslt.getString(5, 254);
                        ((string[])buf[5])[0] = rslt.getString(6, 254);
                        ((int[])buf[6])[0] = rslt.getInt(7);
                        ((long[])buf[7])[0] = rslt.getLong(8);
                        break;
                    // The read-only element lookup def[1] has the same column list as case 0, so
                    // both fill identical slots.
                    case 1:
                        ((string[])buf[0])[0] = rslt.getString(1, 40);
                        ((string[])buf[1])[0] = rslt.getString(2, 60);
                        ((int[])buf[2])[0] = rslt.getInt(3);
                        ((string[])buf[3])[0] = rslt.getString(4, 254);
                        ((string[])buf[4])[0] = rslt.getString(5, 254);
                        ((string[])buf[5])[0] = rslt.getString(6, 254);
                        ((int[])buf[6])[0] = rslt.getInt(7);
                        ((long[])buf[7])[0] = rslt.getLong(8);
                        break;
                    // Language row read for update, def[2]. The description in column 4 is
                    // followed by its wasNull flag in buf[4], which pushes RepId and AppId to
                    // buf[5] and buf[6]. For example, a row whose AppPrmTokenTypeDscLng is NULL
                    // sets buf[4][0] to true.
                    case 2:
                        ((string[])buf[0])[0] = rslt.getString(1, 40);
                        ((string[])buf[1])[0] = rslt.getString(2, 3);
                        ((string[])buf[2])[0] = rslt.getString(3, 254);
                        ((string[])buf[3])[0] = rslt.getString(4, 254);
                        ((bool[])buf[4])[0] = rslt.wasNull(4);
                        ((int[])buf[5])[0] = rslt.getInt(5);
                        ((long[])buf[6])[0] = rslt.getLong(6);
                        break;
                    // Read-only language lookup def[3]; its slots are identical to case 2.
                    case 3:
                        ((string[])buf[0])[0] = rslt.getString(1, 40);
                        ((string[])buf[1])[0] = rslt.getString(2, 3);
                        ((string[])buf[2])[0] = rslt.getString(3, 254);
                        ((string[])buf[3])[0] = rslt.getString(4, 254);
                        ((bool[])buf[4])[0] = rslt.wasNull(4);
                        ((int[])buf[5])[0] = rslt.getInt(5);
                        ((long[])buf[6])[0] = rslt.getLong(6);
                        break;
                    // Header row read for update, def[4]. Of the nine columns, five are followed
                    // by a flag slot, giving 14 slots. The description goes to buf[2] with its
                    // flag in buf[3], the creation time to buf[4]/buf[5], the creating user to
                    // buf[6]/buf[7], the update time to buf[8]/buf[9], and the updating user to
                    // buf[10]/buf[11], then RepId and AppId to buf[12] and buf[13]. The name in
                    // column 2 has no flag.
                    case 4:
                        ((string[])buf[0])[0] = rslt.getString(1, 40);
                        ((string[])buf[1])[0] = rslt.getString(2, 254);
                        ((string[])buf[2])[0] = rslt.getString(3, 254);
                        ((bool[])buf[3])[0] = rslt.wasNull(3);
                        ((System.DateTime[])buf[4])[0] = rslt.getGXDateTime(4);
                        ((bool[])buf[5])[0] = rslt.wasNull(4);
                        ((string[])buf[6])[0] = rslt.getVarchar(5);
                        ((bool[])buf[7])[0] = rslt.wasNull(5);
                        ((System.DateTime[])buf[8])[0] = rslt.getGXDateTime(6);
                        ((bool[])buf[9])[0] = rslt.wasNull(6);
                        ((string[])buf[10])[0] = rslt.getVarchar(7);
                        ((bool[])buf[11])[0] = rslt.wasNull(7);
                        ((int[])buf[12])[0] = rslt.getInt(8);
                        ((long[])buf[13])[0] = rslt.getLong(9);
                        break;
                    // Read-only header lookup def[5]; its 14 slots match case 4 exactly.
                    case 5:
                        ((string[])buf[0])[0] = rslt.getString(1, 40);
                        ((string[])buf[1])[0] = rslt.getString(2, 254);
                        ((string[])buf[2])[0] = rslt.getString(3, 254);
                        ((bool[])buf[3])[0] = rslt.wasNull(3);
                        ((System.DateTime[])buf[4])[0] = rslt.getGXDateTime(4);
                        ((bool[])buf[5])[0] = rslt.wasNull(4);
                        ((string[])buf[6])[0] = rslt.getVarchar(5);
                        ((bool[])buf[7])[0] = rslt.wasNull(5);
                        ((System.DateTime[])buf[8])[0] = rslt.getGXDateTime(6);
                        ((bool[])buf[9])[0] = rslt.wasNull(6);
                        ((string[])buf[10])[0] = rslt.getVarchar(7);
                        ((bool[])buf[11])[0] = rslt.wasNull(7);
                        ((int[])buf[12])[0] = rslt.getInt(8);
                        ((long[])buf[13])[0] = rslt.getLong(9);
                        break;
                    // def[6] selects only RepId from gam.Application, so one int slot is filled.
                    // Its value equals the RepId bound in setParameters case 6, because the WHERE
                    // clause requires equality.
                    case 6:
                        ((int[])buf[0])[0] = rslt.getInt(1);
                        break;
                    // Header load def[7]: the same nine columns and 14 slots as case 4, though the
                    // SQL names them through the alias TM1.
                    case 7:
                        ((string[])buf[0])[0] = rslt.getString(1, 40);
                        ((string[])buf[1])[0] = rslt.getString(2, 254);
                        ((string[])buf[2])[0] = rslt.getString(3, 254);
                        ((bool[])buf[3])[0] = rslt.wasNull(3);
                        ((System.DateTime[])buf[4])[0] = rslt.getGXDateTime(4);
                        ((bool[])buf[5])[0] = rslt.wasNull(4);
                        ((string[])buf[6])[0] = rslt.getVarchar(5);
                        ((bool[])buf[7])[0] = rslt.wasNull(5);
                        ((System.DateTime[])buf[8])[0] = rslt.getGXDateTime(6);
                        ((bool[])buf[9])[0] = rslt.wasNull(6);
                        ((string[])buf[10])[0] = rslt.getVarchar(7);
                        ((bool[])buf[11])[0] = rslt.wasNull(7);
                        ((int[])buf[12])[0] = rslt.getInt(8);
                        ((long[])buf[13])[0] = rslt.getLong(9);
                        break;
                    // Header key check def[8] returns only RepId, AppId and the 40-character GUID,
                    // none of them with a null flag.
                    case 8:
                        ((int[])buf[0])[0] = rslt.getInt(1);
                        ((long[])buf[1])[0] = rslt.getLong(2);
                        ((string[])buf[2])[0] = rslt.getString(3, 40);
                        break;
                    // AppPermission probe def[12] returns at most one row. Slot 2 receives that
                    // row's own AppPrmGUID, not the token type GUID used in the filter.
                    case 12:
                        ((int[])buf[0])[0] = rslt.getInt(1);
                        ((long[])buf[1])[0] = rslt.getLong(2);
                        ((string[])buf[2])[0] = rslt.getString(3, 40);
                        break;
                    // AppRole probe def[13] reads both AppRoleAppId and AppRoleRoleId as long, so
                    // buf[1] and buf[2] must both be long[].
                    case 13:
                        ((int[])buf[0])[0] = rslt.getInt(1);
                        ((long[])buf[1])[0] = rslt.getLong(2);
                        ((long[])buf[2])[0] = rslt.getLong(3);
                        break;
                    // def[14] repeats the header load of def[7] and fills the same 14 slots.
                    case 14:
                        ((string[])buf[0])[0] = rslt.getString(1, 40);
                        ((string[])buf[1])[0] = rslt.getString(2, 254);
                        ((string[])buf[2])[0] = rslt.getString(3, 254);
                        ((bool[])buf[3])[0] = rslt.wasNull(3);
                        ((System.DateTime[])buf[4])[0] = rslt.getGXDateTime(4);
                        ((bool[])buf[5])[0] = rslt.wasNull(4);
                        ((string[])buf[6])[0] = rslt.getVarchar(5);
                        ((bool[])buf[7])[0] = rslt.wasNull(5);
                        ((System.DateTime[])buf[8])[0] = rslt.getGXDateTime(6);
                        ((bool[])buf[9])[0] = rslt.wasNull(6);
                        ((string[])buf[10])[0] = rslt.getVarchar(7);
                        ((bool[])buf[11])[0] = rslt.wasNull(7);
                        ((int[])buf[12])[0] = rslt.getInt(8);
                        ((long[])buf[13])[0] = rslt.getLong(9);
                        break;
                    // Language row by full key, def[15]: the same seven slots as case 2.
                    case 15:
                        ((string[])buf[0])[0] = rslt.getString(1, 40);
                        ((string[])buf[1])[0] = rslt.getString(2, 3);
                        ((string[])buf[2])[0] = rslt.getString(3, 254);
                        ((string[])buf[3])[0] = rslt.getString(4, 254);
                        ((bool[])buf[4])[0] = rslt.wasNull(4);
                        ((int[])buf[5])[0] = rslt.getInt(5);
                        ((long[])buf[6])[0] = rslt.getLong(6);
                        break;
                    // Language key check def[16] returns the four key columns, reading the
                    // language id with length 3.
                    case 16:
                        ((int[])buf[0])[0] = rslt.getInt(1);
                        ((long[])buf[1])[0] = rslt.getLong(2);
                        ((string[])buf[2])[0] = rslt.getString(3, 40);
                        ((string[])buf[3])[0] = rslt.getString(4, 3);
                        break;
                    // All language rows of one header, def[20], use the same slots as case 2. Each
                    // call overwrites element 0 of the same buffers, so values from an earlier row
                    // do not survive a later call.
                    case 20:
                        ((string[])buf[0])[0] = rslt.getString(1, 40);
                        ((string[])buf[1])[0] = rslt.getString(2, 3);
                        ((string[])buf[2])[0] = rslt.getString(3, 254);
                        ((string[])buf[3])[0] = rslt.getString(4, 254);
                        ((bool[])buf[4])[0] = rslt.wasNull(4);
                        ((int[])buf[5])[0] = rslt.getInt(5);
                        ((long[])buf[6])[0] = rslt.getLong(6);
                        break;
                    // Element row by full key, def[21]: the same eight slots as case 0.
                    case 21:
                        ((string[])buf[0])[0] = rslt.getString(1, 40);
                        ((string[])buf[1])[0] = rslt.getString(2, 60);
                        ((int[])buf[2])[0] = rslt.getInt(3);
                        ((string[])buf[3])[0] = rslt.getString(4, 254);
                        ((string[])buf[4])[0] = rslt.getString(5, 254);
                        ((string[])buf[5])[0] = rslt.getString(6, 254);
                        ((int[])buf[6])[0] = rslt.getInt(7);
                        ((long[])buf[7])[0] = rslt.getLong(8);
                        break;
                    // Element key check def[22] returns the four key columns, reading the element
                    // name with length 60.
                    case 22:
                        ((int[])buf[0])[0] = rslt.getInt(1);
                        ((long[])buf[1])[0] = rslt.getLong(2);
                        ((string[])buf[2])[0] = rslt.getString(3, 40);
                        ((string[])buf[3])[0] = rslt.getString(4, 60);
                        break;
                    // All elements of one header, def[26], use the slots of case 0, with
                    // AppPrmTokenEleOrder read as an int into buf[2].
                    case 26:
                        ((string[])buf[0])[0] = rslt.getString(1, 40);
                        ((string[])buf[1])[0] = rslt.getString(2, 60);
                        ((int[])buf[2])[0] = rslt.getInt(3);
                        ((string[])buf[3])[0] = rslt.getString(4, 254);
                        ((string[])buf[4])[0] = rslt.getString(5, 254);
                        ((string[])buf[5])[0] = rslt.getString(6, 254);
                        ((int[])buf[6])[0] = rslt.getInt(7);
                        ((long[])buf[7])[0] = rslt.getLong(8);
                        break;
                    // The Application check def[27] behaves exactly like case 6.
                    case 27:
                        ((int[])buf[0])[0] = rslt.getInt(1);
                        break;
            }
        }
        
        /// <summary>
        /// Binds the caller's values to the ? marks of def[cursor] by ordinal, starting at 1. parms
        /// does not hold one value per mark: every nullable mark takes two entries, a bool flag
        /// followed by the value, so entry numbers and ordinals drift apart. For example, case 0
        /// takes five entries for four marks: RepId, AppId, GUID flag, GUID and element name.
        /// Unboxing casts are exact, so RepId must be a boxed int and AppId a boxed long; a boxed
        /// int in an AppId slot throws InvalidCastException.
        /// </summary>
        public void setParameters(int cursor, GeneXus.Data.NTier.IFieldSetter stmt, Object[] parms) {
            switch (cursor) {
                    // Element lookup for update, def[0]: keys are bound in the WHERE order RepId,
                    // AppId, GUID, element name.
                    case 0:
                        stmt.SetParameter(1, (int)parms[0]);
                        stmt.SetParameter(2, (long)parms[1]);
                        // When the flag is true, the GUID is sent as NULL and parms[3] is not
                        // read. Because the WHERE clause uses = ?, a comparison with NULL is never
                        // true, so no row matches.
                        if ((bool)parms[2]) {
                            stmt.setNull( 3 , System.Data.SqlDbType.NChar );
                        }
                        else {
                            stmt.SetParameter(3, (string)parms[3]);
                        }
                        stmt.SetParameter(4, (string)parms[4]);
                        break;
                    // def[1], the read-only form of case 0, takes the same five entries.
                    case 1:
                        stmt.SetParameter(1, (int)parms[0]);
                        stmt.SetParameter(2, (long)parms[1]);
                        if ((bool)parms[2]) {
                            stmt.setNull( 3 , System.Data.SqlDbType.NChar );
                        }
                        else {
                            stmt.SetParameter(3, (string)parms[3]);
                        }
                        stmt.SetParameter(4, (string)parms[4]);
                        break;
                    // Language lookup for update, def[2]: the fourth mark is the 3-character
                    // language id from parms[4].
                    case 2:
                        stmt.SetParameter(1, (int)parms[0]);
                        stmt.SetParameter(2, (long)parms[1]);
                        if ((bool)parms[2]) {
                            stmt.setNull( 3 , System.Data.SqlDbType.NChar );
                        }
                        else {
                            stmt.SetParameter(3, (string)parms[3]);
                        }
                        stmt.SetParameter(4, (string)parms[4]);
                        break;
                    // def[3] takes the same entries as case 2.
                    case 3:
                        stmt.SetParameter(1, (int)parms[0]);
                        stmt.SetParameter(2, (long)parms[1]);
                        if ((bool)parms[2]) {
                            stmt.setNull( 3 , System.Data.SqlDbType.NChar );
                        }
                        else {
                            stmt.SetParameter(3, (string)parms[3]);
                        }
                        stmt.SetParameter(4, (string)parms[4]);
                        break;
                    // Header lookup for update, def[4]: three marks from four entries, which are
                    // RepId, AppId, GUID flag and GUID.
                    case 4:
                        stmt.SetParameter(1, (int)parms[0]);
                        stmt.SetParameter(2, (long)parms[1]);
                        if ((bool)parms[2]) {
                            stmt.setNull( 3 , System.Data.SqlDbType.NChar );
                        }
                        else {
                            stmt.SetParameter(3, (string)parms[3]);
                        }
                        break;
                    // def[5] takes the same entries as case 4.
                    case 5:
                        stmt.SetParameter(1, (int)parms[0]);
                        stmt.SetParameter(2, (long)parms[1]);
                        if ((bool)parms[2]) {
                            stmt.setNull( 3 , System.Data.SqlDbType.NChar );
                        }
                        else {
                            stmt.SetParameter(3, (string)parms[3]);
                        }
                        break;
                    // The Application check def[6] needs only RepId and AppId, and neither has a
                    // null flag.
                    case 6:
                        stmt.SetParameter(1, (int)parms[0]);
                        stmt.SetParameter(2, (long)parms[1]);
                        break;
                    // Header load def[7] takes the same four entries as case 4.
                    case 7:
                        stmt.SetParameter(1, (int)parms[0]);
                        stmt.SetParameter(2, (long)parms[1]);
                        if ((bool)parms[2]) {
                            stmt.setNull( 3 , System.Data.SqlDbType.NChar );
                        }
                        else {
                            stmt.SetParameter(3, (string)parms[3]);
                        }
                        break;
                    // Header key check def[8] takes the same four entries.
                    case 8:
                        stmt.SetParameter(1, (int)parms[0]);
                        stmt.SetParameter(2, (long)parms[1]);
                        if ((bool)parms[2]) {
                            stmt.setNull( 3 , System.Data.SqlDbType.NChar );
                        }
                        else {
                            stmt.SetParameter(3, (string)parms[3]);
                        }
                        break;
                    // Header INSERT def[9]: nine marks from 15 entries, because six marks are
                    // nullable. GUID comes from parms[0]/parms[1], name from parms[2] with no
                    // flag, description from parms[3]/parms[4], creation time from
                    // parms[5]/parms[6], creating user from parms[7]/parms[8], update time from
                    // parms[9]/parms[10], updating user from parms[11]/parms[12], then RepId from
                    // parms[13] and AppId from parms[14].
                    case 9:
                        if ((bool)parms[0]) {
                            stmt.setNull( 1 , System.Data.SqlDbType.NChar );
                        }
                        else {
                            stmt.SetParameter(1, (string)parms[1]);
                        }
                        stmt.SetParameter(2, (string)parms[2]);
                        if ((bool)parms[3]) {
                            stmt.setNull( 3 , System.Data.SqlDbType.NChar );
                        }
                        else {
                            stmt.SetParameter(3, (string)parms[4]);
                        }
                        // Timestamps are bound with SetParameterDatetime and nulled with the
                        // DateTime type, while the user names are nulled as NVarChar, in line with
                        // their VarChar declaration in prmBC001I11.
                        if ((bool)parms[5]) {
                            stmt.setNull( 4 , System.Data.SqlDbType.DateTime );
                        }
                        else {
                            stmt.SetParameterDatetime(4, (System.DateTime)parms[6]);
                        }
                        if ((bool)parms[7]) {
                            stmt.setNull( 5 , System.Data.SqlDbType.NVarChar );
                        }
                        else {
                            stmt.SetParameter(5, (string)parms[8]);
                        }
                        if ((bool)parms[9]) {
                            stmt.setNull( 6 , System.Data.SqlDbType.DateTime );
                        }
                        else {
                            stmt.SetParameterDatetime(6, (System.DateTime)parms[10]);
                        }
                        if ((bool)parms[11]) {
                            stmt.setNull( 7 , System.Data.SqlDbType.NVarChar );
                        }
                        else {
                            stmt.SetParameter(7, (string)parms[12]);
                        }
                        // RepId and AppId are bound last because they are the last columns in the
                        // INSERT list.
                        stmt.SetParameter(8, (int)parms[13]);
                        stmt.SetParameter(9, (long)parms[14]);
                        break;
                    // Header UPDATE def[10]: the six SET columns come first and the three keys
                    // last, so the GUID flag and value sit at the end in parms[13] and parms[14].
                    // The name in parms[0] has no flag; the other five SET columns use flag and
                    // value pairs from parms[1] to parms[10], and RepId and AppId follow in
                    // parms[11] and parms[12].
                    case 10:
                        stmt.SetParameter(1, (string)parms[0]);
                        if ((bool)parms[1]) {
                            stmt.setNull( 2 , System.Data.SqlDbType.NChar );
                        }
                        else {
                            stmt.SetParameter(2, (string)parms[2]);
                        }
                        if ((bool)parms[3]) {
                            stmt.setNull( 3 , System.Data.SqlDbType.DateTime );
                        }
                        else {
                            stmt.SetParameterDatetime(3, (System.DateTime)parms[4]);
                        }
                        if ((bool)parms[5]) {
                            stmt.setNull( 4 , System.Data.SqlDbType.NVarChar );
                        }
                        else {
                            stmt.SetParameter(4, (string)parms[6]);
                        }
                        if ((bool)parms[7]) {
                            stmt.setNull( 5 , System.Data.SqlDbType.DateTime );
                        }
                        else {
                            stmt.SetParameterDatetime(5, (System.DateTime)parms[8]);
                        }
                        if ((bool)parms[9]) {
                            stmt.setNull( 6 , System.Data.SqlDbType.NVarChar );
                        }
                        else {
                            stmt.SetParameter(6, (string)parms[10]);
                        }
                        stmt.SetParameter(7, (int)parms[11]);
                        stmt.SetParameter(8, (long)parms[12]);
                        // A set GUID flag turns the key test into a comparison with NULL, so the
                        // UPDATE changes no row.
                        if ((bool)parms[13]) {
                            stmt.setNull( 9 , System.Data.SqlDbType.NChar );
                        }
                        else {
                            stmt.SetParameter(9, (string)parms[14]);
                        }
                        break;
                    // Header DELETE def[11] takes the same four entries as the header lookups.
                    case 11:
                        stmt.SetParameter(1, (int)parms[0]);
                        stmt.SetParameter(2, (long)parms[1]);
                        if ((bool)parms[2]) {
                            stmt.setNull( 3 , System.Data.SqlDbType.NChar );
                        }
                        else {
                            stmt.SetParameter(3, (string)parms[3]);
                        }
                        break;
                    // AppPermission probe def[12]: the third mark filters on that table's
                    // AppPrmTokenTypeGUID, so it receives the token type GUID being checked.
                    case 12:
                        stmt.SetParameter(1, (int)parms[0]);
                        stmt.SetParameter(2, (long)parms[1]);
                        if ((bool)parms[2]) {
                            stmt.setNull( 3 , System.Data.SqlDbType.NChar );
                        }
                        else {
                            stmt.SetParameter(3, (string)parms[3]);
                        }
                        break;
                    // AppRole probe def[13]: the second and third marks bind AppRoleAppId and
                    // AppRoleTokenTypeGUID, so the caller's AppId and token type GUID go there.
                    case 13:
                        stmt.SetParameter(1, (int)parms[0]);
                        stmt.SetParameter(2, (long)parms[1]);
                        if ((bool)parms[2]) {
                            stmt.setNull( 3 , System.Data.SqlDbType.NChar );
                        }
                        else {
                            stmt.SetParameter(3, (string)parms[3]);
                        }
                        break;
                    // def[14] takes the same entries as the header load in case 7.
                    case 14:
                        stmt.SetParameter(1, (int)parms[0]);
                        stmt.SetParameter(2, (long)parms[1]);
                        if ((bool)parms[2]) {
                            stmt.setNull( 3 , System.Data.SqlDbType.NChar );
                        }
                        else {
                            stmt.SetParameter(3, (string)parms[3]);
                        }
                        break;
                    // Language row by full key, def[15]: five entries for four marks.
                    case 15:
                        stmt.SetParameter(1, (int)parms[0]);
                        stmt.SetParameter(2, (long)parms[1]);
                        if ((bool)parms[2]) {
                            stmt.setNull( 3 , System.Data.SqlDbType.NChar );
                        }
                        else {
                            stmt.SetParameter(3, (string)parms[3]);
                        }
                        stmt.SetParameter(4, (string)parms[4]);
                        break;
                    // Language key check def[16] takes the same entries as case 15.
                    case 16:
                        stmt.SetParameter(1, (int)parms[0]);
                        stmt.SetParameter(2, (long)parms[1]);
                        if ((bool)parms[2]) {
                            stmt.setNull( 3 , System.Data.SqlDbType.NChar );
                        }
                        else {
                            stmt.SetParameter(3, (string)parms[3]);
                        }
                        stmt.SetParameter(4, (string)parms[4]);
                        break;
                    // Language INSERT def[17]: six marks from eight entries. GUID comes from
                    // parms[0]/parms[1], language id from parms[2], name from parms[3], the
                    // description pair from parms[4]/parms[5], RepId from parms[6] and AppId from
                    // parms[7].
                    case 17:
                        if ((bool)parms[0]) {
                            stmt.setNull( 1 , System.Data.SqlDbType.NChar );
                        }
                        else {
                            stmt.SetParameter(1, (string)parms[1]);
                        }
                        stmt.SetParameter(2, (string)parms[2]);
                        stmt.SetParameter(3, (string)parms[3]);
                        if ((bool)parms[4]) {
                            stmt.setNull( 4 , System.Data.SqlDbType.NChar );
                        }
                        else {
                            stmt.SetParameter(4, (string)parms[5]);
                        }
                        stmt.SetParameter(5, (int)parms[6]);
                        stmt.SetParameter(6, (long)parms[7]);
                        break;
                    // Language UPDATE def[18]: name from parms[0] and the description pair from
                    // parms[1]/parms[2], then the WHERE keys, which are RepId parms[3], AppId
                    // parms[4], the GUID pair parms[5]/parms[6] and language id parms[7].
                    case 18:
                        stmt.SetParameter(1, (string)parms[0]);
                        if ((bool)parms[1]) {
                            stmt.setNull( 2 , System.Data.SqlDbType.NChar );
                        }
                        else {
                            stmt.SetParameter(2, (string)parms[2]);
                        }
                        stmt.SetParameter(3, (int)parms[3]);
                        stmt.SetParameter(4, (long)parms[4]);
                        if ((bool)parms[5]) {
                            stmt.setNull( 5 , System.Data.SqlDbType.NChar );
                        }
                        else {
                            stmt.SetParameter(5, (string)parms[6]);
                        }
                        stmt.SetParameter(6, (string)parms[7]);
                        break;
                    // Language DELETE def[19] takes five entries keyed on all four key columns.
                    case 19:
                        stmt.SetParameter(1, (int)parms[0]);
                        stmt.SetParameter(2, (long)parms[1]);
                        if ((bool)parms[2]) {
                            stmt.setNull( 3 , System.Data.SqlDbType.NChar );
                        }
                        else {
                            stmt.SetParameter(3, (string)parms[3]);
                        }
                        stmt.SetParameter(4, (string)parms[4]);
                        break;
                    // All language rows of one header, def[20]: only the three header keys are
                    // bound, so every language row of that token type qualifies.
                    case 20:
                        stmt.SetParameter(1, (int)parms[0]);
                        stmt.SetParameter(2, (long)parms[1]);
                        if ((bool)parms[2]) {
                            stmt.setNull( 3 , System.Data.SqlDbType.NChar );
                        }
                        else {
                            stmt.SetParameter(3, (string)parms[3]);
                        }
                        break;
                    // Element row by full key, def[21], takes five entries.
                    case 21:
                        stmt.SetParameter(1, (int)parms[0]);
                        stmt.SetParameter(2, (long)parms[1]);
                        if ((bool)parms[2]) {
                            stmt.setNull( 3 , System.Data.SqlDbType.NChar );
                        }
                        else {
                            stmt.SetParameter(3, (string)parms[3]);
                        }
                        stmt.SetParameter(4, (string)parms[4]);
                        break;
                    // Element key check def[22] takes five entries.
                    case 22:
                        stmt.SetParameter(1, (int)parms[0]);
                        stmt.SetParameter(2, (long)parms[1]);
                        if ((bool)parms[2]) {
                            stmt.setNull( 3 , System.Data.SqlDbType.NChar );
                        }
                        else {
                            stmt.SetParameter(3, (string)parms[3]);
                        }
                        stmt.SetParameter(4, (string)parms[4]);
                        break;
                    // Element INSERT def[23]: eight marks from nine entries. Only the GUID has a
                    // null flag; order, description, host and name are bound straight from
                    // parms[3] to parms[6], with order as an int.
                    case 23:
                        if ((bool)parms[0]) {
                            stmt.setNull( 1 , System.Data.SqlDbType.NChar );
                        }
                        else {
                            stmt.SetParameter(1, (string)parms[1]);
                        }
                        stmt.SetParameter(2, (string)parms[2]);
                        stmt.SetParameter(3, (int)parms[3]);
                        stmt.SetParameter(4, (string)parms[4]);
                        stmt.SetParameter(5, (string)parms[5]);
                        stmt.SetParameter(6, (string)parms[6]);
                        stmt.SetParameter(7, (int)parms[7]);
                        stmt.SetParameter(8, (long)parms[8]);
                        break;
                    // Element UPDATE def[24]: the SET values come first, order from parms[0] as an
                    // int and three texts from parms[1] to parms[3]. The keys follow: RepId
                    // parms[4], AppId parms[5], the GUID pair parms[6]/parms[7] and element name
                    // parms[8].
                    case 24:
                        stmt.SetParameter(1, (int)parms[0]);
                        stmt.SetParameter(2, (string)parms[1]);
                        stmt.SetParameter(3, (string)parms[2]);
                        stmt.SetParameter(4, (string)parms[3]);
                        stmt.SetParameter(5, (int)parms[4]);
                        stmt.SetParameter(6, (long)parms[5]);
                        if ((bool)parms[6]) {
                            stmt.setNull( 7 , System.Data.SqlDbType.NChar );
                        }
                        else {
                            stmt.SetParameter(7, (string)parms[7]);
                        }
                        stmt.SetParameter(8, (string)parms[8]);
                        break;
                    // Element DELETE def[25] takes five entries for the four-part key.
                    case 25:
                        stmt.SetParameter(1, (int)parms[0]);
                        stmt.SetParameter(2, (long)parms[1]);
                        if ((bool)parms[2]) {
                            stmt.setNull( 3 , System.Data.SqlDbType.NChar );
                        }
                        else {
                            stmt.SetParameter(3, (string)parms[3]);
                        }
                        stmt.SetParameter(4, (string)parms[4]);
                        break;
                    // All elements of one header, def[26]: only the three header keys are bound.
                    case 26:
                        stmt.SetParameter(1, (int)parms[0]);
                        stmt.SetParameter(2, (long)parms[1]);
                        if ((bool)parms[2]) {
                            stmt.setNull( 3 , System.Data.SqlDbType.NChar );
                        }
                        else {
                            stmt.SetParameter(3, (string)parms[3]);
                        }
                        break;
                    // The Application check def[27] takes the same two entries as case 6.
                    case 27:
                        stmt.SetParameter(1, (int)parms[0]);
                        stmt.SetParameter(2, (long)parms[1]);
                        break;
            }
        }
        
        /// <summary>
        /// Names the data store these cursors run against; "GAM" matches the gam schema that every
        /// statement above uses.
        /// </summary>
        public string getDataStoreName() {
            return "GAM";
        }
    }
    
}
