namespace MiveRo.Framework.Data._Metadata {
    using System;
    using System.Data;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Runtime.Serialization;
    using System.Collections;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MetaSchema : DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        [XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ColumnsDataTable : DataTable, System.Collections.IEnumerable {
            private DataColumn columnTABLE_CATALOG;
            private DataColumn columnTABLE_SCHEMA;
            private DataColumn columnTABLE_NAME;
            private DataColumn columnCOLUMN_NAME;
            private DataColumn columnCOLUMN_GUID;
            private DataColumn columnCOLUMN_PROPID;
            private DataColumn columnORDINAL_POSITION;
            private DataColumn columnCOLUMN_HASDEFAULT;
            private DataColumn columnCOLUMN_DEFAULT;
            private DataColumn columnCOLUMN_FLAGS;
            private DataColumn columnIS_NULLABLE;
            private DataColumn columnDATA_TYPE;
            private DataColumn columnTYPE_GUID;
            private DataColumn columnCHARACTER_MAXIMUM_LENGTH;
            private DataColumn columnCHARACTER_OCTET_LENGTH;
            private DataColumn columnNUMERIC_PRECISION;
            private DataColumn columnNUMERIC_SCALE;
            private DataColumn columnDATETIME_PRECISION;
            private DataColumn columnCHARACTER_SET_CATALOG;
            private DataColumn columnCHARACTER_SET_SCHEMA;
            private DataColumn columnCHARACTER_SET_NAME;
            private DataColumn columnCOLLATION_CATALOG;
            private DataColumn columnCOLLATION_SCHEMA;
            private DataColumn columnCOLLATION_NAME;
            private DataColumn columnDOMAIN_CATALOG;
            private DataColumn columnDOMAIN_SCHEMA;
            private DataColumn columnDOMAIN_NAME;
            private DataColumn columnDESCRIPTION;
            
            private ColumnsRowChangeEventHandler ColumnsRowChangingEvent;
            
            private ColumnsRowChangeEventHandler ColumnsRowChangedEvent;
            
            private ColumnsRowChangeEventHandler ColumnsRowDeletingEvent;
            
            private ColumnsRowChangeEventHandler ColumnsRowDeletedEvent;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ColumnsDataTable() {
                this.TableName = "Columns";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ColumnsDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ColumnsDataTable(SerializationInfo info, StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn TABLE_CATALOGColumn {
                get {
                    return this.columnTABLE_CATALOG;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn TABLE_SCHEMAColumn {
                get {
                    return this.columnTABLE_SCHEMA;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn TABLE_NAMEColumn {
                get {
                    return this.columnTABLE_NAME;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn COLUMN_NAMEColumn {
                get {
                    return this.columnCOLUMN_NAME;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn COLUMN_GUIDColumn {
                get {
                    return this.columnCOLUMN_GUID;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn COLUMN_PROPIDColumn {
                get {
                    return this.columnCOLUMN_PROPID;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ORDINAL_POSITIONColumn {
                get {
                    return this.columnORDINAL_POSITION;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn COLUMN_HASDEFAULTColumn {
                get {
                    return this.columnCOLUMN_HASDEFAULT;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn COLUMN_DEFAULTColumn {
                get {
                    return this.columnCOLUMN_DEFAULT;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn COLUMN_FLAGSColumn {
                get {
                    return this.columnCOLUMN_FLAGS;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn IS_NULLABLEColumn {
                get {
                    return this.columnIS_NULLABLE;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DATA_TYPEColumn {
                get {
                    return this.columnDATA_TYPE;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn TYPE_GUIDColumn {
                get {
                    return this.columnTYPE_GUID;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn CHARACTER_MAXIMUM_LENGTHColumn {
                get {
                    return this.columnCHARACTER_MAXIMUM_LENGTH;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn CHARACTER_OCTET_LENGTHColumn {
                get {
                    return this.columnCHARACTER_OCTET_LENGTH;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn NUMERIC_PRECISIONColumn {
                get {
                    return this.columnNUMERIC_PRECISION;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn NUMERIC_SCALEColumn {
                get {
                    return this.columnNUMERIC_SCALE;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DATETIME_PRECISIONColumn {
                get {
                    return this.columnDATETIME_PRECISION;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn CHARACTER_SET_CATALOGColumn {
                get {
                    return this.columnCHARACTER_SET_CATALOG;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn CHARACTER_SET_SCHEMAColumn {
                get {
                    return this.columnCHARACTER_SET_SCHEMA;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn CHARACTER_SET_NAMEColumn {
                get {
                    return this.columnCHARACTER_SET_NAME;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn COLLATION_CATALOGColumn {
                get {
                    return this.columnCOLLATION_CATALOG;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn COLLATION_SCHEMAColumn {
                get {
                    return this.columnCOLLATION_SCHEMA;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn COLLATION_NAMEColumn {
                get {
                    return this.columnCOLLATION_NAME;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DOMAIN_CATALOGColumn {
                get {
                    return this.columnDOMAIN_CATALOG;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DOMAIN_SCHEMAColumn {
                get {
                    return this.columnDOMAIN_SCHEMA;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DOMAIN_NAMEColumn {
                get {
                    return this.columnDOMAIN_NAME;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DESCRIPTIONColumn {
                get {
                    return this.columnDESCRIPTION;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ColumnsRow this[int index] {
                get {
                    return ((ColumnsRow)(this.Rows[index]));
                }
            }
            
            public event ColumnsRowChangeEventHandler ColumnsRowChanging {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.ColumnsRowChangingEvent += value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.ColumnsRowChangingEvent -= value;
                }
            }
            
            public event ColumnsRowChangeEventHandler ColumnsRowChanged {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.ColumnsRowChangedEvent += value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.ColumnsRowChangedEvent -= value;
                }
            }
            
            public event ColumnsRowChangeEventHandler ColumnsRowDeleting {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.ColumnsRowDeletingEvent += value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.ColumnsRowDeletingEvent -= value;
                }
            }
            
            public event ColumnsRowChangeEventHandler ColumnsRowDeleted {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.ColumnsRowDeletedEvent += value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.ColumnsRowDeletedEvent -= value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddColumnsRow(ColumnsRow row) {
                this.Rows.Add(row);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ColumnsRow AddColumnsRow(string TABLE_CATALOG, string TABLE_SCHEMA, string TABLE_NAME, string COLUMN_NAME, System.Guid COLUMN_GUID, long COLUMN_PROPID, long ORDINAL_POSITION, bool COLUMN_HASDEFAULT, string COLUMN_DEFAULT, long COLUMN_FLAGS, bool IS_NULLABLE, int DATA_TYPE, System.Guid TYPE_GUID, long CHARACTER_MAXIMUM_LENGTH, long CHARACTER_OCTET_LENGTH, int NUMERIC_PRECISION, short NUMERIC_SCALE, long DATETIME_PRECISION, string CHARACTER_SET_CATALOG, string CHARACTER_SET_SCHEMA, string CHARACTER_SET_NAME, string COLLATION_CATALOG, string COLLATION_SCHEMA, string COLLATION_NAME, string DOMAIN_CATALOG, string DOMAIN_SCHEMA, string DOMAIN_NAME, string DESCRIPTION) {
                ColumnsRow rowColumnsRow = ((ColumnsRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        TABLE_CATALOG,
                        TABLE_SCHEMA,
                        TABLE_NAME,
                        COLUMN_NAME,
                        COLUMN_GUID,
                        COLUMN_PROPID,
                        ORDINAL_POSITION,
                        COLUMN_HASDEFAULT,
                        COLUMN_DEFAULT,
                        COLUMN_FLAGS,
                        IS_NULLABLE,
                        DATA_TYPE,
                        TYPE_GUID,
                        CHARACTER_MAXIMUM_LENGTH,
                        CHARACTER_OCTET_LENGTH,
                        NUMERIC_PRECISION,
                        NUMERIC_SCALE,
                        DATETIME_PRECISION,
                        CHARACTER_SET_CATALOG,
                        CHARACTER_SET_SCHEMA,
                        CHARACTER_SET_NAME,
                        COLLATION_CATALOG,
                        COLLATION_SCHEMA,
                        COLLATION_NAME,
                        DOMAIN_CATALOG,
                        DOMAIN_SCHEMA,
                        DOMAIN_NAME,
                        DESCRIPTION};
                rowColumnsRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowColumnsRow);
                return rowColumnsRow;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                ColumnsDataTable cln = ((ColumnsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new ColumnsDataTable();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnTABLE_CATALOG = base.Columns["TABLE_CATALOG"];
                this.columnTABLE_SCHEMA = base.Columns["TABLE_SCHEMA"];
                this.columnTABLE_NAME = base.Columns["TABLE_NAME"];
                this.columnCOLUMN_NAME = base.Columns["COLUMN_NAME"];
                this.columnCOLUMN_GUID = base.Columns["COLUMN_GUID"];
                this.columnCOLUMN_PROPID = base.Columns["COLUMN_PROPID"];
                this.columnORDINAL_POSITION = base.Columns["ORDINAL_POSITION"];
                this.columnCOLUMN_HASDEFAULT = base.Columns["COLUMN_HASDEFAULT"];
                this.columnCOLUMN_DEFAULT = base.Columns["COLUMN_DEFAULT"];
                this.columnCOLUMN_FLAGS = base.Columns["COLUMN_FLAGS"];
                this.columnIS_NULLABLE = base.Columns["IS_NULLABLE"];
                this.columnDATA_TYPE = base.Columns["DATA_TYPE"];
                this.columnTYPE_GUID = base.Columns["TYPE_GUID"];
                this.columnCHARACTER_MAXIMUM_LENGTH = base.Columns["CHARACTER_MAXIMUM_LENGTH"];
                this.columnCHARACTER_OCTET_LENGTH = base.Columns["CHARACTER_OCTET_LENGTH"];
                this.columnNUMERIC_PRECISION = base.Columns["NUMERIC_PRECISION"];
                this.columnNUMERIC_SCALE = base.Columns["NUMERIC_SCALE"];
                this.columnDATETIME_PRECISION = base.Columns["DATETIME_PRECISION"];
                this.columnCHARACTER_SET_CATALOG = base.Columns["CHARACTER_SET_CATALOG"];
                this.columnCHARACTER_SET_SCHEMA = base.Columns["CHARACTER_SET_SCHEMA"];
                this.columnCHARACTER_SET_NAME = base.Columns["CHARACTER_SET_NAME"];
                this.columnCOLLATION_CATALOG = base.Columns["COLLATION_CATALOG"];
                this.columnCOLLATION_SCHEMA = base.Columns["COLLATION_SCHEMA"];
                this.columnCOLLATION_NAME = base.Columns["COLLATION_NAME"];
                this.columnDOMAIN_CATALOG = base.Columns["DOMAIN_CATALOG"];
                this.columnDOMAIN_SCHEMA = base.Columns["DOMAIN_SCHEMA"];
                this.columnDOMAIN_NAME = base.Columns["DOMAIN_NAME"];
                this.columnDESCRIPTION = base.Columns["DESCRIPTION"];
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnTABLE_CATALOG = new DataColumn("TABLE_CATALOG", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnTABLE_CATALOG);
                this.columnTABLE_SCHEMA = new DataColumn("TABLE_SCHEMA", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnTABLE_SCHEMA);
                this.columnTABLE_NAME = new DataColumn("TABLE_NAME", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnTABLE_NAME);
                this.columnCOLUMN_NAME = new DataColumn("COLUMN_NAME", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLUMN_NAME);
                this.columnCOLUMN_GUID = new DataColumn("COLUMN_GUID", typeof(System.Guid), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLUMN_GUID);
                this.columnCOLUMN_PROPID = new DataColumn("COLUMN_PROPID", typeof(long), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLUMN_PROPID);
                this.columnORDINAL_POSITION = new DataColumn("ORDINAL_POSITION", typeof(long), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnORDINAL_POSITION);
                this.columnCOLUMN_HASDEFAULT = new DataColumn("COLUMN_HASDEFAULT", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLUMN_HASDEFAULT);
                this.columnCOLUMN_DEFAULT = new DataColumn("COLUMN_DEFAULT", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLUMN_DEFAULT);
                this.columnCOLUMN_FLAGS = new DataColumn("COLUMN_FLAGS", typeof(long), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLUMN_FLAGS);
                this.columnIS_NULLABLE = new DataColumn("IS_NULLABLE", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnIS_NULLABLE);
                this.columnDATA_TYPE = new DataColumn("DATA_TYPE", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATA_TYPE);
                this.columnTYPE_GUID = new DataColumn("TYPE_GUID", typeof(System.Guid), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnTYPE_GUID);
                this.columnCHARACTER_MAXIMUM_LENGTH = new DataColumn("CHARACTER_MAXIMUM_LENGTH", typeof(long), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHARACTER_MAXIMUM_LENGTH);
                this.columnCHARACTER_OCTET_LENGTH = new DataColumn("CHARACTER_OCTET_LENGTH", typeof(long), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHARACTER_OCTET_LENGTH);
                this.columnNUMERIC_PRECISION = new DataColumn("NUMERIC_PRECISION", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUMERIC_PRECISION);
                this.columnNUMERIC_SCALE = new DataColumn("NUMERIC_SCALE", typeof(short), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUMERIC_SCALE);
                this.columnDATETIME_PRECISION = new DataColumn("DATETIME_PRECISION", typeof(long), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATETIME_PRECISION);
                this.columnCHARACTER_SET_CATALOG = new DataColumn("CHARACTER_SET_CATALOG", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHARACTER_SET_CATALOG);
                this.columnCHARACTER_SET_SCHEMA = new DataColumn("CHARACTER_SET_SCHEMA", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHARACTER_SET_SCHEMA);
                this.columnCHARACTER_SET_NAME = new DataColumn("CHARACTER_SET_NAME", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHARACTER_SET_NAME);
                this.columnCOLLATION_CATALOG = new DataColumn("COLLATION_CATALOG", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLLATION_CATALOG);
                this.columnCOLLATION_SCHEMA = new DataColumn("COLLATION_SCHEMA", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLLATION_SCHEMA);
                this.columnCOLLATION_NAME = new DataColumn("COLLATION_NAME", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLLATION_NAME);
                this.columnDOMAIN_CATALOG = new DataColumn("DOMAIN_CATALOG", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOMAIN_CATALOG);
                this.columnDOMAIN_SCHEMA = new DataColumn("DOMAIN_SCHEMA", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOMAIN_SCHEMA);
                this.columnDOMAIN_NAME = new DataColumn("DOMAIN_NAME", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOMAIN_NAME);
                this.columnDESCRIPTION = new DataColumn("DESCRIPTION", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDESCRIPTION);
                this.Locale = new System.Globalization.CultureInfo("");
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ColumnsRow NewColumnsRow() {
                return ((ColumnsRow)(this.NewRow()));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ColumnsRow(builder);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(ColumnsRow);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ColumnsRowChangedEvent != null)) {
                    this.ColumnsRowChangedEvent(this, new ColumnsRowChangeEvent(((ColumnsRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ColumnsRowChangingEvent != null)) {
                    this.ColumnsRowChangingEvent(this, new ColumnsRowChangeEvent(((ColumnsRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ColumnsRowDeletedEvent != null)) {
                    this.ColumnsRowDeletedEvent(this, new ColumnsRowChangeEvent(((ColumnsRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ColumnsRowDeletingEvent != null)) {
                    this.ColumnsRowDeletingEvent(this, new ColumnsRowChangeEvent(((ColumnsRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveColumnsRow(ColumnsRow row) {
                this.Rows.Remove(row);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(System.Xml.Schema.XmlSchemaSet xs) {
                System.Xml.Schema.XmlSchemaComplexType type = new System.Xml.Schema.XmlSchemaComplexType();
                System.Xml.Schema.XmlSchemaSequence sequence = new System.Xml.Schema.XmlSchemaSequence();
                MetaSchema ds = new MetaSchema();
                XmlSchemaAny any1 = new XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                XmlSchemaAny any2 = new XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                XmlSchemaAttribute attribute1 = new XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                XmlSchemaAttribute attribute2 = new XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "ColumnsDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    System.IO.MemoryStream s1 = new System.IO.MemoryStream();
                    System.IO.MemoryStream s2 = new System.IO.MemoryStream();
                    try {
                        System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        [XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class Primary_KeysDataTable : DataTable, System.Collections.IEnumerable {
            private DataColumn columnTABLE_CATALOG;
            private DataColumn columnTABLE_SCHEMA;
            private DataColumn columnTABLE_NAME;
            private DataColumn columnCOLUMN_NAME;
            private DataColumn columnCOLUMN_GUID;
            private DataColumn columnCOLUMN_PROPID;
            private DataColumn columnORDINAL;
            private DataColumn columnPK_NAME;
            
            private Primary_KeysRowChangeEventHandler Primary_KeysRowChangingEvent;
            
            private Primary_KeysRowChangeEventHandler Primary_KeysRowChangedEvent;
            
            private Primary_KeysRowChangeEventHandler Primary_KeysRowDeletingEvent;
            
            private Primary_KeysRowChangeEventHandler Primary_KeysRowDeletedEvent;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Primary_KeysDataTable() {
                this.TableName = "Primary_Keys";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Primary_KeysDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected Primary_KeysDataTable(SerializationInfo info, StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn TABLE_CATALOGColumn {
                get {
                    return this.columnTABLE_CATALOG;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn TABLE_SCHEMAColumn {
                get {
                    return this.columnTABLE_SCHEMA;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn TABLE_NAMEColumn {
                get {
                    return this.columnTABLE_NAME;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn COLUMN_NAMEColumn {
                get {
                    return this.columnCOLUMN_NAME;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn COLUMN_GUIDColumn {
                get {
                    return this.columnCOLUMN_GUID;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn COLUMN_PROPIDColumn {
                get {
                    return this.columnCOLUMN_PROPID;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ORDINALColumn {
                get {
                    return this.columnORDINAL;
                }
            }
        }
    }
}
