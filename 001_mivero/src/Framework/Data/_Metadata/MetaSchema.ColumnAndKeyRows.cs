/*
 * Typed row classes for three tables of the MetaSchema data set expose each column as a property
 * that reads and writes the underlying DataRow through the column objects held by the row's owning
 * table. Every getter casts the stored object to the property's type inside a try block and turns
 * the InvalidCastException raised by a DBNull cell into a StrongTypingException naming the column
 * and table, while every setter stores its value through the indexer as given. ColumnsRow and
 * Primary_KeysRow add IsXNull/SetXNull pairs, so a caller should test a nullable column with its
 * IsXNull method before reading the property. Primary_KeysRow and Foreign_KeysRow cast their
 * owning table to its typed DataTable once, in the constructor.
 */
namespace MiveRo.Framework.Data._Metadata {
    using System;
    
    
    public partial class MetaSchema : global::System.Data.DataSet {
        public partial class ColumnsRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Reads the collation schema text of a Columns row; when the cell holds DBNull the
            /// string cast fails and the caller gets a StrongTypingException rather than null, so
            /// call IsCOLLATION_SCHEMANull first whenever the cell may be empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string COLLATION_SCHEMA {
                get {
                    // The try block only translates the cast failure; any other exception raised
                    // by the indexer itself, such as the one DataRow throws when a deleted row is
                    // read, passes through unchanged.
                    try {
                        // The DataRow indexer returns the cell's current value as object; the
                        // explicit cast to string succeeds for a stored string and throws
                        // InvalidCastException when the cell holds DBNull.Value.
                        return ((string)(this[this.tableColumns.COLLATION_SCHEMAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The InvalidCastException is kept as the inner exception, so the failed
                        // cast is still visible while debugging.
                        throw new global::System.Data.StrongTypingException("The value for column \'COLLATION_SCHEMA\' in table \'Columns\' is DBNull.", e);
                    }
                }
                // Assigning through the indexer raises the table's ColumnChanging and
                // ColumnChanged events and, for an Unchanged row, moves its RowState to Modified;
                // to empty the cell use SetCOLLATION_SCHEMANull instead.
                set {
                    this[this.tableColumns.COLLATION_SCHEMAColumn] = value;
                }
            }
            
            /// <summary>
            /// Same read pattern as COLLATION_SCHEMA against COLLATION_NAMEColumn. Worked case:
            /// after SetCOLLATION_NAMENull(), reading this property casts DBNull.Value to string,
            /// the cast throws, and the catch rethrows a StrongTypingException whose message names
            /// column 'COLLATION_NAME' in table 'Columns'.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string COLLATION_NAME {
                get {
                    try {
                        return ((string)(this[this.tableColumns.COLLATION_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COLLATION_NAME\' in table \'Columns\' is DBNull.", e);
                    }
                }
                // Any constraint on the value, such as a MaxLength set on the DataColumn, is
                // enforced by the indexer when the value is stored, not by this setter.
                set {
                    this[this.tableColumns.COLLATION_NAMEColumn] = value;
                }
            }
            
            /// <summary>
            /// Both accessors look the column up through tableColumns on every call and keep no
            /// copy of the value, so a change made through the plain DataRow indexer is seen on the
            /// next read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DOMAIN_CATALOG {
                get {
                    try {
                        return ((string)(this[this.tableColumns.DOMAIN_CATALOGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DOMAIN_CATALOG\' in table \'Columns\' is DBNull.", e);
                    }
                }
                // Writes the text into DOMAIN_CATALOGColumn of this row only; other rows and
                // columns are not touched.
                set {
                    this[this.tableColumns.DOMAIN_CATALOGColumn] = value;
                }
            }
            
            /// <summary>
            /// The message names both column and table, so a handler catching StrongTypingException
            /// from several row types can tell which cell was empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DOMAIN_SCHEMA {
                get {
                    try {
                        return ((string)(this[this.tableColumns.DOMAIN_SCHEMAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DOMAIN_SCHEMA\' in table \'Columns\' is DBNull.", e);
                    }
                }
                // Setting a value after SetDOMAIN_SCHEMANull makes IsDOMAIN_SCHEMANull return
                // false again.
                set {
                    this[this.tableColumns.DOMAIN_SCHEMAColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns the DOMAIN_NAME text; an empty cell surfaces as StrongTypingException, never
            /// as a null reference.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DOMAIN_NAME {
                get {
                    try {
                        return ((string)(this[this.tableColumns.DOMAIN_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DOMAIN_NAME\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.DOMAIN_NAMEColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads DESCRIPTION under the same rule as the other string columns: guard with
            /// IsDESCRIPTIONNull before reading.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DESCRIPTION {
                get {
                    try {
                        return ((string)(this[this.tableColumns.DESCRIPTIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DESCRIPTION\' in table \'Columns\' is DBNull.", e);
                    }
                }
                // Writing the same text that is already stored still goes through the indexer and
                // its change events.
                set {
                    this[this.tableColumns.DESCRIPTIONColumn] = value;
                }
            }
            
            /// <summary>
            /// DataRow.IsNull with a DataColumn reports whether the cell's current value is DBNull;
            /// checking it costs less than letting the property getter throw and catching the
            /// exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTABLE_CATALOGNull() {
                return this.IsNull(this.tableColumns.TABLE_CATALOGColumn);
            }
            
            /// <summary>
            /// Convert.DBNull is the same object as DBNull.Value; storing it empties the cell so
            /// IsTABLE_CATALOGNull returns true, and the DataColumn throws its own exception if
            /// that column does not allow DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTABLE_CATALOGNull() {
                this[this.tableColumns.TABLE_CATALOGColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Test for an empty TABLE_SCHEMA cell; reading it this way never changes the row's
            /// RowState.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTABLE_SCHEMANull() {
                return this.IsNull(this.tableColumns.TABLE_SCHEMAColumn);
            }
            
            /// <summary>
            /// Empties TABLE_SCHEMA; like any value change, this marks an Unchanged row as Modified
            /// until AcceptChanges or RejectChanges is called.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTABLE_SCHEMANull() {
                this[this.tableColumns.TABLE_SCHEMAColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Reports whether the TABLE_NAME cell is DBNull in the current row version.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTABLE_NAMENull() {
                return this.IsNull(this.tableColumns.TABLE_NAMEColumn);
            }
            
            /// <summary>
            /// Clears TABLE_NAME through the indexer, so ColumnChanging handlers see DBNull.Value
            /// as the proposed value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTABLE_NAMENull() {
                this[this.tableColumns.TABLE_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Check COLUMN_NAME for DBNull before any code that reads the column's text.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOLUMN_NAMENull() {
                return this.IsNull(this.tableColumns.COLUMN_NAMEColumn);
            }
            
            /// <summary>
            /// Stores DBNull in COLUMN_NAMEColumn; a later RejectChanges on the row restores the
            /// value it held before the last AcceptChanges.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOLUMN_NAMENull() {
                this[this.tableColumns.COLUMN_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for COLUMN_GUIDColumn, which goes through the same IsNull call as the text
            /// columns whatever the column's data type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOLUMN_GUIDNull() {
                return this.IsNull(this.tableColumns.COLUMN_GUIDColumn);
            }
            
            /// <summary>
            /// Worked case: on a row whose RowState is Unchanged, calling this sets the cell to
            /// DBNull and the RowState to Modified; IsCOLUMN_GUIDNull then returns true.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOLUMN_GUIDNull() {
                this[this.tableColumns.COLUMN_GUIDColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns true when COLUMN_PROPID holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOLUMN_PROPIDNull() {
                return this.IsNull(this.tableColumns.COLUMN_PROPIDColumn);
            }
            
            /// <summary>
            /// Empties COLUMN_PROPID; no other cell of the row changes.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOLUMN_PROPIDNull() {
                this[this.tableColumns.COLUMN_PROPIDColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for ORDINAL_POSITION; IsNull compares with DBNull, so a stored zero counts as
            /// a value and returns false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsORDINAL_POSITIONNull() {
                return this.IsNull(this.tableColumns.ORDINAL_POSITIONColumn);
            }
            
            /// <summary>
            /// Writes DBNull into ORDINAL_POSITIONColumn rather than any numeric placeholder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetORDINAL_POSITIONNull() {
                this[this.tableColumns.ORDINAL_POSITIONColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Reports whether COLUMN_HASDEFAULT is empty, which is a separate state from any value
            /// the cell can hold.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOLUMN_HASDEFAULTNull() {
                return this.IsNull(this.tableColumns.COLUMN_HASDEFAULTColumn);
            }
            
            /// <summary>
            /// Clears COLUMN_HASDEFAULT to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOLUMN_HASDEFAULTNull() {
                this[this.tableColumns.COLUMN_HASDEFAULTColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for COLUMN_DEFAULT; an empty string stored there is a value, not DBNull,
            /// so this returns false for it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOLUMN_DEFAULTNull() {
                return this.IsNull(this.tableColumns.COLUMN_DEFAULTColumn);
            }
            
            /// <summary>
            /// Sets COLUMN_DEFAULT to DBNull through the indexer and its change events.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOLUMN_DEFAULTNull() {
                this[this.tableColumns.COLUMN_DEFAULTColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Reports whether COLUMN_FLAGS is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOLUMN_FLAGSNull() {
                return this.IsNull(this.tableColumns.COLUMN_FLAGSColumn);
            }
            
            /// <summary>
            /// Empties COLUMN_FLAGS; setting a value again afterwards makes IsCOLUMN_FLAGSNull
            /// return false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOLUMN_FLAGSNull() {
                this[this.tableColumns.COLUMN_FLAGSColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests the IS_NULLABLE cell itself for DBNull; this is about the cell in this row,
            /// not about what the stored value says.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIS_NULLABLENull() {
                return this.IsNull(this.tableColumns.IS_NULLABLEColumn);
            }
            
            /// <summary>
            /// Stores DBNull in IS_NULLABLEColumn.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIS_NULLABLENull() {
                this[this.tableColumns.IS_NULLABLEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for DATA_TYPE.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDATA_TYPENull() {
                return this.IsNull(this.tableColumns.DATA_TYPEColumn);
            }
            
            /// <summary>
            /// Clears DATA_TYPE to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDATA_TYPENull() {
                this[this.tableColumns.DATA_TYPEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Reports whether TYPE_GUID holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTYPE_GUIDNull() {
                return this.IsNull(this.tableColumns.TYPE_GUIDColumn);
            }
            
            /// <summary>
            /// Empties TYPE_GUID.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTYPE_GUIDNull() {
                this[this.tableColumns.TYPE_GUIDColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for CHARACTER_MAXIMUM_LENGTH; a stored zero is a value and returns false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCHARACTER_MAXIMUM_LENGTHNull() {
                return this.IsNull(this.tableColumns.CHARACTER_MAXIMUM_LENGTHColumn);
            }
            
            /// <summary>
            /// Writes DBNull into CHARACTER_MAXIMUM_LENGTHColumn.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCHARACTER_MAXIMUM_LENGTHNull() {
                this[this.tableColumns.CHARACTER_MAXIMUM_LENGTHColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Reports whether CHARACTER_OCTET_LENGTH is empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCHARACTER_OCTET_LENGTHNull() {
                return this.IsNull(this.tableColumns.CHARACTER_OCTET_LENGTHColumn);
            }
            
            /// <summary>
            /// Clears CHARACTER_OCTET_LENGTH.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCHARACTER_OCTET_LENGTHNull() {
                this[this.tableColumns.CHARACTER_OCTET_LENGTHColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for NUMERIC_PRECISION.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNUMERIC_PRECISIONNull() {
                return this.IsNull(this.tableColumns.NUMERIC_PRECISIONColumn);
            }
            
            /// <summary>
            /// Stores DBNull in NUMERIC_PRECISIONColumn.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNUMERIC_PRECISIONNull() {
                this[this.tableColumns.NUMERIC_PRECISIONColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Reports whether NUMERIC_SCALE is DBNull; zero is a stored value and gives false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNUMERIC_SCALENull() {
                return this.IsNull(this.tableColumns.NUMERIC_SCALEColumn);
            }
            
            /// <summary>
            /// Empties NUMERIC_SCALE.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNUMERIC_SCALENull() {
                this[this.tableColumns.NUMERIC_SCALEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for DATETIME_PRECISION.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDATETIME_PRECISIONNull() {
                return this.IsNull(this.tableColumns.DATETIME_PRECISIONColumn);
            }
            
            /// <summary>
            /// Clears DATETIME_PRECISION.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDATETIME_PRECISIONNull() {
                this[this.tableColumns.DATETIME_PRECISIONColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The three CHARACTER_SET columns are tested and cleared one at a time; clearing one
            /// leaves the other two as they were.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCHARACTER_SET_CATALOGNull() {
                return this.IsNull(this.tableColumns.CHARACTER_SET_CATALOGColumn);
            }
            
            /// <summary>
            /// Empties CHARACTER_SET_CATALOG only.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCHARACTER_SET_CATALOGNull() {
                this[this.tableColumns.CHARACTER_SET_CATALOGColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCHARACTER_SET_SCHEMANull() {
                return this.IsNull(this.tableColumns.CHARACTER_SET_SCHEMAColumn);
            }
            
            /// <summary>
            /// Empties CHARACTER_SET_SCHEMA only.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCHARACTER_SET_SCHEMANull() {
                this[this.tableColumns.CHARACTER_SET_SCHEMAColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCHARACTER_SET_NAMENull() {
                return this.IsNull(this.tableColumns.CHARACTER_SET_NAMEColumn);
            }
            
            /// <summary>
            /// Empties CHARACTER_SET_NAME only.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCHARACTER_SET_NAMENull() {
                this[this.tableColumns.CHARACTER_SET_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for COLLATION_CATALOG, which like the other COLLATION columns is checked
            /// separately.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOLLATION_CATALOGNull() {
                return this.IsNull(this.tableColumns.COLLATION_CATALOGColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOLLATION_CATALOGNull() {
                this[this.tableColumns.COLLATION_CATALOGColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard to call before the COLLATION_SCHEMA property, whose getter throws on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOLLATION_SCHEMANull() {
                return this.IsNull(this.tableColumns.COLLATION_SCHEMAColumn);
            }
            
            /// <summary>
            /// After this call, reading COLLATION_SCHEMA throws StrongTypingException until a
            /// string is assigned again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOLLATION_SCHEMANull() {
                this[this.tableColumns.COLLATION_SCHEMAColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard to call before the COLLATION_NAME property.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOLLATION_NAMENull() {
                return this.IsNull(this.tableColumns.COLLATION_NAMEColumn);
            }
            
            /// <summary>
            /// Empties COLLATION_NAME; see the worked case on that property.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOLLATION_NAMENull() {
                this[this.tableColumns.COLLATION_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for DOMAIN_CATALOG before reading its text.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDOMAIN_CATALOGNull() {
                return this.IsNull(this.tableColumns.DOMAIN_CATALOGColumn);
            }
            
            /// <summary>
            /// Stores DBNull in DOMAIN_CATALOGColumn; the string setter cannot express this, so
            /// this method is how the cell is emptied.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDOMAIN_CATALOGNull() {
                this[this.tableColumns.DOMAIN_CATALOGColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for DOMAIN_SCHEMA.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDOMAIN_SCHEMANull() {
                return this.IsNull(this.tableColumns.DOMAIN_SCHEMAColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDOMAIN_SCHEMANull() {
                this[this.tableColumns.DOMAIN_SCHEMAColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for DOMAIN_NAME.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDOMAIN_NAMENull() {
                return this.IsNull(this.tableColumns.DOMAIN_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDOMAIN_NAMENull() {
                this[this.tableColumns.DOMAIN_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for DESCRIPTION; false means the getter will return the stored text.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDESCRIPTIONNull() {
                return this.IsNull(this.tableColumns.DESCRIPTIONColumn);
            }
            
            /// <summary>
            /// Empties DESCRIPTION so IsDESCRIPTIONNull returns true and the getter throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDESCRIPTIONNull() {
                this[this.tableColumns.DESCRIPTIONColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///表示类型化数据集中 DataTable“Primary_Keys”的类型化 DataRow。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class Primary_KeysRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The owning table, cast once by the constructor so every accessor reaches its column
            /// objects without casting Table again; a DataRow stays in the table that built it, so
            /// this reference does not go stale.
            /// </summary>
            private Primary_KeysDataTable tablePrimary_Keys;
            
            /// <summary>
            /// Internal, so only code in this assembly can call it; DataTable supplies the
            /// DataRowBuilder when it builds a row, and base(rb) binds the row to that table before
            /// the body runs.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Primary_KeysRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Casting Table here throws InvalidCastException at construction if the builder
                // belongs to a table that is not a Primary_KeysDataTable, rather than on a later
                // property access.
                this.tablePrimary_Keys = ((Primary_KeysDataTable)(this.Table));
            }
            
            /// <summary>
            /// Reads TABLE_CATALOG from a Primary_Keys row; these column objects come from
            /// tablePrimary_Keys, so same-named columns of the Columns table are not involved.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TABLE_CATALOG {
                get {
                    try {
                        return ((string)(this[this.tablePrimary_Keys.TABLE_CATALOGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TABLE_CATALOG\' in table \'Primary_Keys\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePrimary_Keys.TABLE_CATALOGColumn] = value;
                }
            }
            
            /// <summary>
            /// String read of TABLE_SCHEMA with DBNull turned into StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TABLE_SCHEMA {
                get {
                    try {
                        return ((string)(this[this.tablePrimary_Keys.TABLE_SCHEMAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TABLE_SCHEMA\' in table \'Primary_Keys\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePrimary_Keys.TABLE_SCHEMAColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns TABLE_NAME; check IsTABLE_NAMENull first when the cell may be empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TABLE_NAME {
                get {
                    try {
                        return ((string)(this[this.tablePrimary_Keys.TABLE_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TABLE_NAME\' in table \'Primary_Keys\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePrimary_Keys.TABLE_NAMEColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns COLUMN_NAME under the same DBNull rule.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string COLUMN_NAME {
                get {
                    try {
                        return ((string)(this[this.tablePrimary_Keys.COLUMN_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COLUMN_NAME\' in table \'Primary_Keys\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePrimary_Keys.COLUMN_NAMEColumn] = value;
                }
            }
            
            /// <summary>
            /// Guid is a value type, so this cast is an unboxing conversion; DBNull.Value cannot be
            /// unboxed to Guid and throws InvalidCastException, so the getter cannot hand back a
            /// default Guid for an empty cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Guid COLUMN_GUID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.tablePrimary_Keys.COLUMN_GUIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COLUMN_GUID\' in table \'Primary_Keys\' is DBNull.", e);
                    }
                }
                // The Guid is boxed when passed to the object indexer.
                set {
                    this[this.tablePrimary_Keys.COLUMN_GUIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxing to long succeeds only when the cell holds a boxed long; DBNull.Value makes
            /// it throw, which the catch wraps.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long COLUMN_PROPID {
                get {
                    try {
                        return ((long)(this[this.tablePrimary_Keys.COLUMN_PROPIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COLUMN_PROPID\' in table \'Primary_Keys\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePrimary_Keys.COLUMN_PROPIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Worked case: a cell holding the boxed long 2 is returned as 2; after
            /// SetORDINALNull() the same read throws StrongTypingException naming column 'ORDINAL'
            /// in table 'Primary_Keys'.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long ORDINAL {
                get {
                    try {
                        return ((long)(this[this.tablePrimary_Keys.ORDINALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ORDINAL\' in table \'Primary_Keys\' is DBNull.", e);
                    }
                }
                // The long is boxed on the way into the indexer, so a later read unboxes it back
                // to long.
                set {
                    this[this.tablePrimary_Keys.ORDINALColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads PK_NAME text from the Primary_Keys table's own column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PK_NAME {
                get {
                    try {
                        return ((string)(this[this.tablePrimary_Keys.PK_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PK_NAME\' in table \'Primary_Keys\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePrimary_Keys.PK_NAMEColumn] = value;
                }
            }
            
            /// <summary>
            /// Null guards for this table go through tablePrimary_Keys and are independent of the
            /// ColumnsRow methods of the same name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTABLE_CATALOGNull() {
                return this.IsNull(this.tablePrimary_Keys.TABLE_CATALOGColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTABLE_CATALOGNull() {
                this[this.tablePrimary_Keys.TABLE_CATALOGColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Reports whether TABLE_SCHEMA is DBNull in this Primary_Keys row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTABLE_SCHEMANull() {
                return this.IsNull(this.tablePrimary_Keys.TABLE_SCHEMAColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTABLE_SCHEMANull() {
                this[this.tablePrimary_Keys.TABLE_SCHEMAColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Reports whether TABLE_NAME is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTABLE_NAMENull() {
                return this.IsNull(this.tablePrimary_Keys.TABLE_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTABLE_NAMENull() {
                this[this.tablePrimary_Keys.TABLE_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Reports whether COLUMN_NAME is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOLUMN_NAMENull() {
                return this.IsNull(this.tablePrimary_Keys.COLUMN_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOLUMN_NAMENull() {
                this[this.tablePrimary_Keys.COLUMN_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Call before COLUMN_GUID; true means the getter's unboxing cast would throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOLUMN_GUIDNull() {
                return this.IsNull(this.tablePrimary_Keys.COLUMN_GUIDColumn);
            }
            
            /// <summary>
            /// Empties COLUMN_GUID; the Guid-typed setter cannot do this.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOLUMN_GUIDNull() {
                this[this.tablePrimary_Keys.COLUMN_GUIDColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Call before COLUMN_PROPID, whose long getter throws on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOLUMN_PROPIDNull() {
                return this.IsNull(this.tablePrimary_Keys.COLUMN_PROPIDColumn);
            }
            
            /// <summary>
            /// Clears COLUMN_PROPID to DBNull, which no long value can represent.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOLUMN_PROPIDNull() {
                this[this.tablePrimary_Keys.COLUMN_PROPIDColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Call before ORDINAL; zero is a stored value, so only DBNull gives true.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsORDINALNull() {
                return this.IsNull(this.tablePrimary_Keys.ORDINALColumn);
            }
            
            /// <summary>
            /// Empties ORDINAL; see the worked case on the ORDINAL property.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetORDINALNull() {
                this[this.tablePrimary_Keys.ORDINALColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Reports whether PK_NAME is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPK_NAMENull() {
                return this.IsNull(this.tablePrimary_Keys.PK_NAMEColumn);
            }
            
            /// <summary>
            /// Empties PK_NAME.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPK_NAMENull() {
                this[this.tablePrimary_Keys.PK_NAMEColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///表示类型化数据集中 DataTable“Foreign_Keys”的类型化 DataRow。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class Foreign_KeysRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The owning Foreign_KeysDataTable, cast once in the constructor and used by every
            /// accessor to reach its column objects.
            /// </summary>
            private Foreign_KeysDataTable tableForeign_Keys;
            
            /// <summary>
            /// Internal, like the Primary_Keys row constructor; the DataRowBuilder binds the row to
            /// its table before the cast below runs.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Foreign_KeysRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Throws InvalidCastException at construction if the owning table is not a
                // Foreign_KeysDataTable.
                this.tableForeign_Keys = ((Foreign_KeysDataTable)(this.Table));
            }
            
            /// <summary>
            /// The PK_ group of properties reads one set of catalog, schema, table, column, Guid
            /// and long cells and the FK_ group a parallel set; each group maps to its own columns
            /// of this table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PK_TABLE_CATALOG {
                get {
                    try {
                        return ((string)(this[this.tableForeign_Keys.PK_TABLE_CATALOGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PK_TABLE_CATALOG\' in table \'Foreign_Keys\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeign_Keys.PK_TABLE_CATALOGColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads PK_TABLE_SCHEMA, throwing StrongTypingException on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PK_TABLE_SCHEMA {
                get {
                    try {
                        return ((string)(this[this.tableForeign_Keys.PK_TABLE_SCHEMAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PK_TABLE_SCHEMA\' in table \'Foreign_Keys\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeign_Keys.PK_TABLE_SCHEMAColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads PK_TABLE_NAME under the same rule.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PK_TABLE_NAME {
                get {
                    try {
                        return ((string)(this[this.tableForeign_Keys.PK_TABLE_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PK_TABLE_NAME\' in table \'Foreign_Keys\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeign_Keys.PK_TABLE_NAMEColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads PK_COLUMN_NAME under the same rule.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PK_COLUMN_NAME {
                get {
                    try {
                        return ((string)(this[this.tableForeign_Keys.PK_COLUMN_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PK_COLUMN_NAME\' in table \'Foreign_Keys\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeign_Keys.PK_COLUMN_NAMEColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxing read of PK_COLUMN_GUID; an empty cell throws rather than yielding a default
            /// Guid.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Guid PK_COLUMN_GUID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.tableForeign_Keys.PK_COLUMN_GUIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PK_COLUMN_GUID\' in table \'Foreign_Keys\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeign_Keys.PK_COLUMN_GUIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxing read of PK_COLUMN_PROPID; the cell must hold a boxed long.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long PK_COLUMN_PROPID {
                get {
                    try {
                        return ((long)(this[this.tableForeign_Keys.PK_COLUMN_PROPIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PK_COLUMN_PROPID\' in table \'Foreign_Keys\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeign_Keys.PK_COLUMN_PROPIDColumn] = value;
                }
            }
            
            /// <summary>
            /// First of the FK_ properties, which use the same cast-and-wrap pattern against the
            /// FK_ columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FK_TABLE_CATALOG {
                get {
                    try {
                        return ((string)(this[this.tableForeign_Keys.FK_TABLE_CATALOGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FK_TABLE_CATALOG\' in table \'Foreign_Keys\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeign_Keys.FK_TABLE_CATALOGColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads FK_TABLE_SCHEMA, throwing StrongTypingException on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FK_TABLE_SCHEMA {
                get {
                    try {
                        return ((string)(this[this.tableForeign_Keys.FK_TABLE_SCHEMAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FK_TABLE_SCHEMA\' in table \'Foreign_Keys\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeign_Keys.FK_TABLE_SCHEMAColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads FK_TABLE_NAME under the same rule.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FK_TABLE_NAME {
                get {
                    try {
                        return ((string)(this[this.tableForeign_Keys.FK_TABLE_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FK_TABLE_NAME\' in table \'Foreign_Keys\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeign_Keys.FK_TABLE_NAMEColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads FK_COLUMN_NAME under the same rule.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FK_COLUMN_NAME {
                get {
                    try {
                        return ((string)(this[this.tableForeign_Keys.FK_COLUMN_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FK_COLUMN_NAME\' in table \'Foreign_Keys\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeign_Keys.FK_COLUMN_NAMEColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxing read of FK_COLUMN_GUID, with the same DBNull behaviour as PK_COLUMN_GUID.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Guid FK_COLUMN_GUID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.tableForeign_Keys.FK_COLUMN_GUIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FK_COLUMN_GUID\' in table \'Foreign_Keys\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeign_Keys.FK_COLUMN_GUIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxing read of FK_COLUMN_PROPID; the setter boxes the long it is given.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long FK_COLUMN_PROPID {
                get {
                    try {
                        return ((long)(this[this.tableForeign_Keys.FK_COLUMN_PROPIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FK_COLUMN_PROPID\' in table \'Foreign_Keys\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeign_Keys.FK_COLUMN_PROPIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Same name as Primary_KeysRow.ORDINAL but bound to this table's ORDINALColumn; the
            /// exception message says 'Foreign_Keys' to tell the two apart.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long ORDINAL {
                get {
                    try {
                        return ((long)(this[this.tableForeign_Keys.ORDINALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ORDINAL\' in table \'Foreign_Keys\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeign_Keys.ORDINALColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads the UPDATE_RULE text as stored; the getter does not check or interpret its
            /// content.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UPDATE_RULE {
                get {
                    try {
                        return ((string)(this[this.tableForeign_Keys.UPDATE_RULEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UPDATE_RULE\' in table \'Foreign_Keys\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeign_Keys.UPDATE_RULEColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads the DELETE_RULE text as stored, with the same DBNull handling.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DELETE_RULE {
                get {
                    try {
                        return ((string)(this[this.tableForeign_Keys.DELETE_RULEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DELETE_RULE\' in table \'Foreign_Keys\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeign_Keys.DELETE_RULEColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads this table's PK_NAMEColumn, a column object separate from the PK_NAME column
            /// of the Primary_Keys table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PK_NAME {
                get {
                    try {
                        return ((string)(this[this.tableForeign_Keys.PK_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PK_NAME\' in table \'Foreign_Keys\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeign_Keys.PK_NAMEColumn] = value;
                }
            }
        }
    }
}
