// Parts of the typed DataSet MetaSchema that MetaSchema.cs, MetaSchema.2.cs and MetaSchema.Designer.cs
// do not hold: the DataSet body, the Tables, Foreign_Keys, Procedures and Procedure_Parameters tables,
// the rest of Primary_KeysDataTable, TablesRow, the first half of ColumnsRow and the row change events.
// Written in the shape of the generated ColumnsDataTable (OLE DB schema rowsets).
namespace MiveRo.Framework.Data._Metadata {
    using System;
    using System.Data;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Runtime.Serialization;
    using System.Collections;
    
    
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(true)]
    [XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [XmlRootAttribute("MetaSchema")]
    [System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class MetaSchema : DataSet {
        
        private TablesDataTable tableTables;
        
        private ColumnsDataTable tableColumns;
        
        private Primary_KeysDataTable tablePrimary_Keys;
        
        private Foreign_KeysDataTable tableForeign_Keys;
        
        private ProceduresDataTable tableProcedures;
        
        private Procedure_ParametersDataTable tableProcedure_Parameters;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MetaSchema() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TablesDataTable _Tables {
            get {
                return this.tableTables;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ColumnsDataTable Columns {
            get {
                return this.tableColumns;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Primary_KeysDataTable Primary_Keys {
            get {
                return this.tablePrimary_Keys;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Foreign_KeysDataTable Foreign_Keys {
            get {
                return this.tableForeign_Keys;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ProceduresDataTable Procedures {
            get {
                return this.tableProcedures;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Procedure_ParametersDataTable Procedure_Parameters {
            get {
                return this.tableProcedure_Parameters;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override DataSet Clone() {
            MetaSchema cln = ((MetaSchema)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            this.WriteXmlSchema(new XmlTextWriter(stream, null));
            stream.Position = 0;
            return System.Xml.Schema.XmlSchema.Read(new XmlTextReader(stream), null);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.tableTables = ((TablesDataTable)(base.Tables["Tables"]));
            if ((this.tableTables != null)) {
                this.tableTables.InitVars();
            }
            this.tableColumns = ((ColumnsDataTable)(base.Tables["Columns"]));
            if ((this.tableColumns != null)) {
                this.tableColumns.InitVars();
            }
            this.tablePrimary_Keys = ((Primary_KeysDataTable)(base.Tables["Primary_Keys"]));
            if ((this.tablePrimary_Keys != null)) {
                this.tablePrimary_Keys.InitVars();
            }
            this.tableForeign_Keys = ((Foreign_KeysDataTable)(base.Tables["Foreign_Keys"]));
            if ((this.tableForeign_Keys != null)) {
                this.tableForeign_Keys.InitVars();
            }
            this.tableProcedures = ((ProceduresDataTable)(base.Tables["Procedures"]));
            if ((this.tableProcedures != null)) {
                this.tableProcedures.InitVars();
            }
            this.tableProcedure_Parameters = ((Procedure_ParametersDataTable)(base.Tables["Procedure_Parameters"]));
            if ((this.tableProcedure_Parameters != null)) {
                this.tableProcedure_Parameters.InitVars();
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "MetaSchema";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/MetaSchema.xsd";
            this.EnforceConstraints = true;
            this.tableTables = new TablesDataTable();
            base.Tables.Add(this.tableTables);
            this.tableColumns = new ColumnsDataTable();
            base.Tables.Add(this.tableColumns);
            this.tablePrimary_Keys = new Primary_KeysDataTable();
            base.Tables.Add(this.tablePrimary_Keys);
            this.tableForeign_Keys = new Foreign_KeysDataTable();
            base.Tables.Add(this.tableForeign_Keys);
            this.tableProcedures = new ProceduresDataTable();
            base.Tables.Add(this.tableProcedures);
            this.tableProcedure_Parameters = new Procedure_ParametersDataTable();
            base.Tables.Add(this.tableProcedure_Parameters);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(System.Xml.Schema.XmlSchemaSet xs) {
            MetaSchema ds = new MetaSchema();
            System.Xml.Schema.XmlSchemaComplexType type = new System.Xml.Schema.XmlSchemaComplexType();
            System.Xml.Schema.XmlSchemaSequence sequence = new System.Xml.Schema.XmlSchemaSequence();
            xs.Add(ds.GetSchemaSerializable());
            System.Xml.Schema.XmlSchemaAny any = new System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            return type;
        }
        
        public delegate void TablesRowChangeEventHandler(object sender, TablesRowChangeEvent e);
        
        public delegate void ColumnsRowChangeEventHandler(object sender, ColumnsRowChangeEvent e);
        
        public delegate void Primary_KeysRowChangeEventHandler(object sender, Primary_KeysRowChangeEvent e);
        
        public delegate void Foreign_KeysRowChangeEventHandler(object sender, Foreign_KeysRowChangeEvent e);
        
        public delegate void ProceduresRowChangeEventHandler(object sender, ProceduresRowChangeEvent e);
        
        public delegate void Procedure_ParametersRowChangeEventHandler(object sender, Procedure_ParametersRowChangeEvent e);
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        [XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class TablesDataTable : DataTable, System.Collections.IEnumerable {
            private DataColumn columnTABLE_CATALOG;
            private DataColumn columnTABLE_SCHEMA;
            private DataColumn columnTABLE_NAME;
            private DataColumn columnTABLE_TYPE;
            private DataColumn columnTABLE_GUID;
            private DataColumn columnDESCRIPTION;
            private DataColumn columnTABLE_PROPID;
            private DataColumn columnDATE_CREATED;
            private DataColumn columnDATE_MODIFIED;
            
            private TablesRowChangeEventHandler TablesRowChangingEvent;
            
            private TablesRowChangeEventHandler TablesRowChangedEvent;
            
            private TablesRowChangeEventHandler TablesRowDeletingEvent;
            
            private TablesRowChangeEventHandler TablesRowDeletedEvent;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TablesDataTable() {
                this.TableName = "Tables";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TablesDataTable(DataTable table) {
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
            protected TablesDataTable(SerializationInfo info, StreamingContext context) : 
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
            public DataColumn TABLE_TYPEColumn {
                get {
                    return this.columnTABLE_TYPE;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn TABLE_GUIDColumn {
                get {
                    return this.columnTABLE_GUID;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DESCRIPTIONColumn {
                get {
                    return this.columnDESCRIPTION;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn TABLE_PROPIDColumn {
                get {
                    return this.columnTABLE_PROPID;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DATE_CREATEDColumn {
                get {
                    return this.columnDATE_CREATED;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DATE_MODIFIEDColumn {
                get {
                    return this.columnDATE_MODIFIED;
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
            public TablesRow this[int index] {
                get {
                    return ((TablesRow)(this.Rows[index]));
                }
            }
            
            public event TablesRowChangeEventHandler TablesRowChanging {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.TablesRowChangingEvent += value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.TablesRowChangingEvent -= value;
                }
            }
            
            public event TablesRowChangeEventHandler TablesRowChanged {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.TablesRowChangedEvent += value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.TablesRowChangedEvent -= value;
                }
            }
            
            public event TablesRowChangeEventHandler TablesRowDeleting {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.TablesRowDeletingEvent += value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.TablesRowDeletingEvent -= value;
                }
            }
            
            public event TablesRowChangeEventHandler TablesRowDeleted {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.TablesRowDeletedEvent += value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.TablesRowDeletedEvent -= value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddTablesRow(TablesRow row) {
                this.Rows.Add(row);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TablesRow AddTablesRow(string TABLE_CATALOG, string TABLE_SCHEMA, string TABLE_NAME, string TABLE_TYPE, System.Guid TABLE_GUID, string DESCRIPTION, long TABLE_PROPID, System.DateTime DATE_CREATED, System.DateTime DATE_MODIFIED) {
                TablesRow rowTablesRow = ((TablesRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        TABLE_CATALOG,
                        TABLE_SCHEMA,
                        TABLE_NAME,
                        TABLE_TYPE,
                        TABLE_GUID,
                        DESCRIPTION,
                        TABLE_PROPID,
                        DATE_CREATED,
                        DATE_MODIFIED};
                rowTablesRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowTablesRow);
                return rowTablesRow;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                TablesDataTable cln = ((TablesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new TablesDataTable();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnTABLE_CATALOG = base.Columns["TABLE_CATALOG"];
                this.columnTABLE_SCHEMA = base.Columns["TABLE_SCHEMA"];
                this.columnTABLE_NAME = base.Columns["TABLE_NAME"];
                this.columnTABLE_TYPE = base.Columns["TABLE_TYPE"];
                this.columnTABLE_GUID = base.Columns["TABLE_GUID"];
                this.columnDESCRIPTION = base.Columns["DESCRIPTION"];
                this.columnTABLE_PROPID = base.Columns["TABLE_PROPID"];
                this.columnDATE_CREATED = base.Columns["DATE_CREATED"];
                this.columnDATE_MODIFIED = base.Columns["DATE_MODIFIED"];
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnTABLE_CATALOG = new DataColumn("TABLE_CATALOG", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnTABLE_CATALOG);
                this.columnTABLE_SCHEMA = new DataColumn("TABLE_SCHEMA", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnTABLE_SCHEMA);
                this.columnTABLE_NAME = new DataColumn("TABLE_NAME", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnTABLE_NAME);
                this.columnTABLE_TYPE = new DataColumn("TABLE_TYPE", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnTABLE_TYPE);
                this.columnTABLE_GUID = new DataColumn("TABLE_GUID", typeof(System.Guid), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnTABLE_GUID);
                this.columnDESCRIPTION = new DataColumn("DESCRIPTION", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDESCRIPTION);
                this.columnTABLE_PROPID = new DataColumn("TABLE_PROPID", typeof(long), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnTABLE_PROPID);
                this.columnDATE_CREATED = new DataColumn("DATE_CREATED", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATE_CREATED);
                this.columnDATE_MODIFIED = new DataColumn("DATE_MODIFIED", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATE_MODIFIED);
                this.Locale = new System.Globalization.CultureInfo("");
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TablesRow NewTablesRow() {
                return ((TablesRow)(this.NewRow()));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new TablesRow(builder);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(TablesRow);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TablesRowChangedEvent != null)) {
                    this.TablesRowChangedEvent(this, new TablesRowChangeEvent(((TablesRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TablesRowChangingEvent != null)) {
                    this.TablesRowChangingEvent(this, new TablesRowChangeEvent(((TablesRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TablesRowDeletedEvent != null)) {
                    this.TablesRowDeletedEvent(this, new TablesRowChangeEvent(((TablesRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TablesRowDeletingEvent != null)) {
                    this.TablesRowDeletingEvent(this, new TablesRowChangeEvent(((TablesRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveTablesRow(TablesRow row) {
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
                attribute2.FixedValue = "TablesDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        [XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class Foreign_KeysDataTable : DataTable, System.Collections.IEnumerable {
            private DataColumn columnPK_TABLE_CATALOG;
            private DataColumn columnPK_TABLE_SCHEMA;
            private DataColumn columnPK_TABLE_NAME;
            private DataColumn columnPK_COLUMN_NAME;
            private DataColumn columnPK_COLUMN_GUID;
            private DataColumn columnPK_COLUMN_PROPID;
            private DataColumn columnFK_TABLE_CATALOG;
            private DataColumn columnFK_TABLE_SCHEMA;
            private DataColumn columnFK_TABLE_NAME;
            private DataColumn columnFK_COLUMN_NAME;
            private DataColumn columnFK_COLUMN_GUID;
            private DataColumn columnFK_COLUMN_PROPID;
            private DataColumn columnORDINAL;
            private DataColumn columnUPDATE_RULE;
            private DataColumn columnDELETE_RULE;
            private DataColumn columnPK_NAME;
            private DataColumn columnFK_NAME;
            private DataColumn columnDEFERRABILITY;
            
            private Foreign_KeysRowChangeEventHandler Foreign_KeysRowChangingEvent;
            
            private Foreign_KeysRowChangeEventHandler Foreign_KeysRowChangedEvent;
            
            private Foreign_KeysRowChangeEventHandler Foreign_KeysRowDeletingEvent;
            
            private Foreign_KeysRowChangeEventHandler Foreign_KeysRowDeletedEvent;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Foreign_KeysDataTable() {
                this.TableName = "Foreign_Keys";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Foreign_KeysDataTable(DataTable table) {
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
            protected Foreign_KeysDataTable(SerializationInfo info, StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PK_TABLE_CATALOGColumn {
                get {
                    return this.columnPK_TABLE_CATALOG;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PK_TABLE_SCHEMAColumn {
                get {
                    return this.columnPK_TABLE_SCHEMA;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PK_TABLE_NAMEColumn {
                get {
                    return this.columnPK_TABLE_NAME;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PK_COLUMN_NAMEColumn {
                get {
                    return this.columnPK_COLUMN_NAME;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PK_COLUMN_GUIDColumn {
                get {
                    return this.columnPK_COLUMN_GUID;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PK_COLUMN_PROPIDColumn {
                get {
                    return this.columnPK_COLUMN_PROPID;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn FK_TABLE_CATALOGColumn {
                get {
                    return this.columnFK_TABLE_CATALOG;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn FK_TABLE_SCHEMAColumn {
                get {
                    return this.columnFK_TABLE_SCHEMA;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn FK_TABLE_NAMEColumn {
                get {
                    return this.columnFK_TABLE_NAME;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn FK_COLUMN_NAMEColumn {
                get {
                    return this.columnFK_COLUMN_NAME;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn FK_COLUMN_GUIDColumn {
                get {
                    return this.columnFK_COLUMN_GUID;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn FK_COLUMN_PROPIDColumn {
                get {
                    return this.columnFK_COLUMN_PROPID;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ORDINALColumn {
                get {
                    return this.columnORDINAL;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn UPDATE_RULEColumn {
                get {
                    return this.columnUPDATE_RULE;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DELETE_RULEColumn {
                get {
                    return this.columnDELETE_RULE;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PK_NAMEColumn {
                get {
                    return this.columnPK_NAME;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn FK_NAMEColumn {
                get {
                    return this.columnFK_NAME;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DEFERRABILITYColumn {
                get {
                    return this.columnDEFERRABILITY;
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
            public Foreign_KeysRow this[int index] {
                get {
                    return ((Foreign_KeysRow)(this.Rows[index]));
                }
            }
            
            public event Foreign_KeysRowChangeEventHandler Foreign_KeysRowChanging {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.Foreign_KeysRowChangingEvent += value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.Foreign_KeysRowChangingEvent -= value;
                }
            }
            
            public event Foreign_KeysRowChangeEventHandler Foreign_KeysRowChanged {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.Foreign_KeysRowChangedEvent += value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.Foreign_KeysRowChangedEvent -= value;
                }
            }
            
            public event Foreign_KeysRowChangeEventHandler Foreign_KeysRowDeleting {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.Foreign_KeysRowDeletingEvent += value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.Foreign_KeysRowDeletingEvent -= value;
                }
            }
            
            public event Foreign_KeysRowChangeEventHandler Foreign_KeysRowDeleted {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.Foreign_KeysRowDeletedEvent += value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.Foreign_KeysRowDeletedEvent -= value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddForeign_KeysRow(Foreign_KeysRow row) {
                this.Rows.Add(row);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Foreign_KeysRow AddForeign_KeysRow(string PK_TABLE_CATALOG, string PK_TABLE_SCHEMA, string PK_TABLE_NAME, string PK_COLUMN_NAME, System.Guid PK_COLUMN_GUID, long PK_COLUMN_PROPID, string FK_TABLE_CATALOG, string FK_TABLE_SCHEMA, string FK_TABLE_NAME, string FK_COLUMN_NAME, System.Guid FK_COLUMN_GUID, long FK_COLUMN_PROPID, long ORDINAL, string UPDATE_RULE, string DELETE_RULE, string PK_NAME, string FK_NAME, short DEFERRABILITY) {
                Foreign_KeysRow rowForeign_KeysRow = ((Foreign_KeysRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        PK_TABLE_CATALOG,
                        PK_TABLE_SCHEMA,
                        PK_TABLE_NAME,
                        PK_COLUMN_NAME,
                        PK_COLUMN_GUID,
                        PK_COLUMN_PROPID,
                        FK_TABLE_CATALOG,
                        FK_TABLE_SCHEMA,
                        FK_TABLE_NAME,
                        FK_COLUMN_NAME,
                        FK_COLUMN_GUID,
                        FK_COLUMN_PROPID,
                        ORDINAL,
                        UPDATE_RULE,
                        DELETE_RULE,
                        PK_NAME,
                        FK_NAME,
                        DEFERRABILITY};
                rowForeign_KeysRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowForeign_KeysRow);
                return rowForeign_KeysRow;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                Foreign_KeysDataTable cln = ((Foreign_KeysDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new Foreign_KeysDataTable();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnPK_TABLE_CATALOG = base.Columns["PK_TABLE_CATALOG"];
                this.columnPK_TABLE_SCHEMA = base.Columns["PK_TABLE_SCHEMA"];
                this.columnPK_TABLE_NAME = base.Columns["PK_TABLE_NAME"];
                this.columnPK_COLUMN_NAME = base.Columns["PK_COLUMN_NAME"];
                this.columnPK_COLUMN_GUID = base.Columns["PK_COLUMN_GUID"];
                this.columnPK_COLUMN_PROPID = base.Columns["PK_COLUMN_PROPID"];
                this.columnFK_TABLE_CATALOG = base.Columns["FK_TABLE_CATALOG"];
                this.columnFK_TABLE_SCHEMA = base.Columns["FK_TABLE_SCHEMA"];
                this.columnFK_TABLE_NAME = base.Columns["FK_TABLE_NAME"];
                this.columnFK_COLUMN_NAME = base.Columns["FK_COLUMN_NAME"];
                this.columnFK_COLUMN_GUID = base.Columns["FK_COLUMN_GUID"];
                this.columnFK_COLUMN_PROPID = base.Columns["FK_COLUMN_PROPID"];
                this.columnORDINAL = base.Columns["ORDINAL"];
                this.columnUPDATE_RULE = base.Columns["UPDATE_RULE"];
                this.columnDELETE_RULE = base.Columns["DELETE_RULE"];
                this.columnPK_NAME = base.Columns["PK_NAME"];
                this.columnFK_NAME = base.Columns["FK_NAME"];
                this.columnDEFERRABILITY = base.Columns["DEFERRABILITY"];
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnPK_TABLE_CATALOG = new DataColumn("PK_TABLE_CATALOG", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPK_TABLE_CATALOG);
                this.columnPK_TABLE_SCHEMA = new DataColumn("PK_TABLE_SCHEMA", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPK_TABLE_SCHEMA);
                this.columnPK_TABLE_NAME = new DataColumn("PK_TABLE_NAME", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPK_TABLE_NAME);
                this.columnPK_COLUMN_NAME = new DataColumn("PK_COLUMN_NAME", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPK_COLUMN_NAME);
                this.columnPK_COLUMN_GUID = new DataColumn("PK_COLUMN_GUID", typeof(System.Guid), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPK_COLUMN_GUID);
                this.columnPK_COLUMN_PROPID = new DataColumn("PK_COLUMN_PROPID", typeof(long), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPK_COLUMN_PROPID);
                this.columnFK_TABLE_CATALOG = new DataColumn("FK_TABLE_CATALOG", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnFK_TABLE_CATALOG);
                this.columnFK_TABLE_SCHEMA = new DataColumn("FK_TABLE_SCHEMA", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnFK_TABLE_SCHEMA);
                this.columnFK_TABLE_NAME = new DataColumn("FK_TABLE_NAME", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnFK_TABLE_NAME);
                this.columnFK_COLUMN_NAME = new DataColumn("FK_COLUMN_NAME", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnFK_COLUMN_NAME);
                this.columnFK_COLUMN_GUID = new DataColumn("FK_COLUMN_GUID", typeof(System.Guid), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnFK_COLUMN_GUID);
                this.columnFK_COLUMN_PROPID = new DataColumn("FK_COLUMN_PROPID", typeof(long), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnFK_COLUMN_PROPID);
                this.columnORDINAL = new DataColumn("ORDINAL", typeof(long), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnORDINAL);
                this.columnUPDATE_RULE = new DataColumn("UPDATE_RULE", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnUPDATE_RULE);
                this.columnDELETE_RULE = new DataColumn("DELETE_RULE", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDELETE_RULE);
                this.columnPK_NAME = new DataColumn("PK_NAME", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPK_NAME);
                this.columnFK_NAME = new DataColumn("FK_NAME", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnFK_NAME);
                this.columnDEFERRABILITY = new DataColumn("DEFERRABILITY", typeof(short), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEFERRABILITY);
                this.Locale = new System.Globalization.CultureInfo("");
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Foreign_KeysRow NewForeign_KeysRow() {
                return ((Foreign_KeysRow)(this.NewRow()));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new Foreign_KeysRow(builder);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(Foreign_KeysRow);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.Foreign_KeysRowChangedEvent != null)) {
                    this.Foreign_KeysRowChangedEvent(this, new Foreign_KeysRowChangeEvent(((Foreign_KeysRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.Foreign_KeysRowChangingEvent != null)) {
                    this.Foreign_KeysRowChangingEvent(this, new Foreign_KeysRowChangeEvent(((Foreign_KeysRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.Foreign_KeysRowDeletedEvent != null)) {
                    this.Foreign_KeysRowDeletedEvent(this, new Foreign_KeysRowChangeEvent(((Foreign_KeysRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.Foreign_KeysRowDeletingEvent != null)) {
                    this.Foreign_KeysRowDeletingEvent(this, new Foreign_KeysRowChangeEvent(((Foreign_KeysRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveForeign_KeysRow(Foreign_KeysRow row) {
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
                attribute2.FixedValue = "Foreign_KeysDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        [XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ProceduresDataTable : DataTable, System.Collections.IEnumerable {
            private DataColumn columnPROCEDURE_CATALOG;
            private DataColumn columnPROCEDURE_SCHEMA;
            private DataColumn columnPROCEDURE_NAME;
            private DataColumn columnPROCEDURE_TYPE;
            private DataColumn columnPROCEDURE_DEFINITION;
            private DataColumn columnDESCRIPTION;
            private DataColumn columnDATE_CREATED;
            private DataColumn columnDATE_MODIFIED;
            
            private ProceduresRowChangeEventHandler ProceduresRowChangingEvent;
            
            private ProceduresRowChangeEventHandler ProceduresRowChangedEvent;
            
            private ProceduresRowChangeEventHandler ProceduresRowDeletingEvent;
            
            private ProceduresRowChangeEventHandler ProceduresRowDeletedEvent;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProceduresDataTable() {
                this.TableName = "Procedures";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProceduresDataTable(DataTable table) {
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
            protected ProceduresDataTable(SerializationInfo info, StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PROCEDURE_CATALOGColumn {
                get {
                    return this.columnPROCEDURE_CATALOG;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PROCEDURE_SCHEMAColumn {
                get {
                    return this.columnPROCEDURE_SCHEMA;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PROCEDURE_NAMEColumn {
                get {
                    return this.columnPROCEDURE_NAME;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PROCEDURE_TYPEColumn {
                get {
                    return this.columnPROCEDURE_TYPE;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PROCEDURE_DEFINITIONColumn {
                get {
                    return this.columnPROCEDURE_DEFINITION;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DESCRIPTIONColumn {
                get {
                    return this.columnDESCRIPTION;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DATE_CREATEDColumn {
                get {
                    return this.columnDATE_CREATED;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DATE_MODIFIEDColumn {
                get {
                    return this.columnDATE_MODIFIED;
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
            public ProceduresRow this[int index] {
                get {
                    return ((ProceduresRow)(this.Rows[index]));
                }
            }
            
            public event ProceduresRowChangeEventHandler ProceduresRowChanging {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.ProceduresRowChangingEvent += value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.ProceduresRowChangingEvent -= value;
                }
            }
            
            public event ProceduresRowChangeEventHandler ProceduresRowChanged {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.ProceduresRowChangedEvent += value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.ProceduresRowChangedEvent -= value;
                }
            }
            
            public event ProceduresRowChangeEventHandler ProceduresRowDeleting {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.ProceduresRowDeletingEvent += value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.ProceduresRowDeletingEvent -= value;
                }
            }
            
            public event ProceduresRowChangeEventHandler ProceduresRowDeleted {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.ProceduresRowDeletedEvent += value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.ProceduresRowDeletedEvent -= value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddProceduresRow(ProceduresRow row) {
                this.Rows.Add(row);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProceduresRow AddProceduresRow(string PROCEDURE_CATALOG, string PROCEDURE_SCHEMA, string PROCEDURE_NAME, short PROCEDURE_TYPE, string PROCEDURE_DEFINITION, string DESCRIPTION, System.DateTime DATE_CREATED, System.DateTime DATE_MODIFIED) {
                ProceduresRow rowProceduresRow = ((ProceduresRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        PROCEDURE_CATALOG,
                        PROCEDURE_SCHEMA,
                        PROCEDURE_NAME,
                        PROCEDURE_TYPE,
                        PROCEDURE_DEFINITION,
                        DESCRIPTION,
                        DATE_CREATED,
                        DATE_MODIFIED};
                rowProceduresRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowProceduresRow);
                return rowProceduresRow;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                ProceduresDataTable cln = ((ProceduresDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new ProceduresDataTable();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnPROCEDURE_CATALOG = base.Columns["PROCEDURE_CATALOG"];
                this.columnPROCEDURE_SCHEMA = base.Columns["PROCEDURE_SCHEMA"];
                this.columnPROCEDURE_NAME = base.Columns["PROCEDURE_NAME"];
                this.columnPROCEDURE_TYPE = base.Columns["PROCEDURE_TYPE"];
                this.columnPROCEDURE_DEFINITION = base.Columns["PROCEDURE_DEFINITION"];
                this.columnDESCRIPTION = base.Columns["DESCRIPTION"];
                this.columnDATE_CREATED = base.Columns["DATE_CREATED"];
                this.columnDATE_MODIFIED = base.Columns["DATE_MODIFIED"];
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnPROCEDURE_CATALOG = new DataColumn("PROCEDURE_CATALOG", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROCEDURE_CATALOG);
                this.columnPROCEDURE_SCHEMA = new DataColumn("PROCEDURE_SCHEMA", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROCEDURE_SCHEMA);
                this.columnPROCEDURE_NAME = new DataColumn("PROCEDURE_NAME", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROCEDURE_NAME);
                this.columnPROCEDURE_TYPE = new DataColumn("PROCEDURE_TYPE", typeof(short), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROCEDURE_TYPE);
                this.columnPROCEDURE_DEFINITION = new DataColumn("PROCEDURE_DEFINITION", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROCEDURE_DEFINITION);
                this.columnDESCRIPTION = new DataColumn("DESCRIPTION", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDESCRIPTION);
                this.columnDATE_CREATED = new DataColumn("DATE_CREATED", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATE_CREATED);
                this.columnDATE_MODIFIED = new DataColumn("DATE_MODIFIED", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATE_MODIFIED);
                this.Locale = new System.Globalization.CultureInfo("");
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProceduresRow NewProceduresRow() {
                return ((ProceduresRow)(this.NewRow()));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ProceduresRow(builder);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(ProceduresRow);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ProceduresRowChangedEvent != null)) {
                    this.ProceduresRowChangedEvent(this, new ProceduresRowChangeEvent(((ProceduresRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ProceduresRowChangingEvent != null)) {
                    this.ProceduresRowChangingEvent(this, new ProceduresRowChangeEvent(((ProceduresRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ProceduresRowDeletedEvent != null)) {
                    this.ProceduresRowDeletedEvent(this, new ProceduresRowChangeEvent(((ProceduresRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ProceduresRowDeletingEvent != null)) {
                    this.ProceduresRowDeletingEvent(this, new ProceduresRowChangeEvent(((ProceduresRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveProceduresRow(ProceduresRow row) {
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
                attribute2.FixedValue = "ProceduresDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        [XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class Procedure_ParametersDataTable : DataTable, System.Collections.IEnumerable {
            private DataColumn columnPROCEDURE_CATALOG;
            private DataColumn columnPROCEDURE_SCHEMA;
            private DataColumn columnPROCEDURE_NAME;
            private DataColumn columnPARAMETER_NAME;
            private DataColumn columnORDINAL_POSITION;
            private DataColumn columnPARAMETER_TYPE;
            private DataColumn columnPARAMETER_HASDEFAULT;
            private DataColumn columnPARAMETER_DEFAULT;
            private DataColumn columnIS_NULLABLE;
            private DataColumn columnDATA_TYPE;
            private DataColumn columnCHARACTER_MAXIMUM_LENGTH;
            private DataColumn columnCHARACTER_OCTET_LENGTH;
            private DataColumn columnNUMERIC_PRECISION;
            private DataColumn columnNUMERIC_SCALE;
            private DataColumn columnDESCRIPTION;
            private DataColumn columnTYPE_NAME;
            private DataColumn columnLOCAL_TYPE_NAME;
            private DataColumn columnOVERLOAD;
            
            private Procedure_ParametersRowChangeEventHandler Procedure_ParametersRowChangingEvent;
            
            private Procedure_ParametersRowChangeEventHandler Procedure_ParametersRowChangedEvent;
            
            private Procedure_ParametersRowChangeEventHandler Procedure_ParametersRowDeletingEvent;
            
            private Procedure_ParametersRowChangeEventHandler Procedure_ParametersRowDeletedEvent;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Procedure_ParametersDataTable() {
                this.TableName = "Procedure_Parameters";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Procedure_ParametersDataTable(DataTable table) {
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
            protected Procedure_ParametersDataTable(SerializationInfo info, StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PROCEDURE_CATALOGColumn {
                get {
                    return this.columnPROCEDURE_CATALOG;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PROCEDURE_SCHEMAColumn {
                get {
                    return this.columnPROCEDURE_SCHEMA;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PROCEDURE_NAMEColumn {
                get {
                    return this.columnPROCEDURE_NAME;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PARAMETER_NAMEColumn {
                get {
                    return this.columnPARAMETER_NAME;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ORDINAL_POSITIONColumn {
                get {
                    return this.columnORDINAL_POSITION;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PARAMETER_TYPEColumn {
                get {
                    return this.columnPARAMETER_TYPE;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PARAMETER_HASDEFAULTColumn {
                get {
                    return this.columnPARAMETER_HASDEFAULT;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PARAMETER_DEFAULTColumn {
                get {
                    return this.columnPARAMETER_DEFAULT;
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
            public DataColumn DESCRIPTIONColumn {
                get {
                    return this.columnDESCRIPTION;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn TYPE_NAMEColumn {
                get {
                    return this.columnTYPE_NAME;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn LOCAL_TYPE_NAMEColumn {
                get {
                    return this.columnLOCAL_TYPE_NAME;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn OVERLOADColumn {
                get {
                    return this.columnOVERLOAD;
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
            public Procedure_ParametersRow this[int index] {
                get {
                    return ((Procedure_ParametersRow)(this.Rows[index]));
                }
            }
            
            public event Procedure_ParametersRowChangeEventHandler Procedure_ParametersRowChanging {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.Procedure_ParametersRowChangingEvent += value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.Procedure_ParametersRowChangingEvent -= value;
                }
            }
            
            public event Procedure_ParametersRowChangeEventHandler Procedure_ParametersRowChanged {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.Procedure_ParametersRowChangedEvent += value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.Procedure_ParametersRowChangedEvent -= value;
                }
            }
            
            public event Procedure_ParametersRowChangeEventHandler Procedure_ParametersRowDeleting {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.Procedure_ParametersRowDeletingEvent += value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.Procedure_ParametersRowDeletingEvent -= value;
                }
            }
            
            public event Procedure_ParametersRowChangeEventHandler Procedure_ParametersRowDeleted {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.Procedure_ParametersRowDeletedEvent += value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.Procedure_ParametersRowDeletedEvent -= value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddProcedure_ParametersRow(Procedure_ParametersRow row) {
                this.Rows.Add(row);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Procedure_ParametersRow AddProcedure_ParametersRow(string PROCEDURE_CATALOG, string PROCEDURE_SCHEMA, string PROCEDURE_NAME, string PARAMETER_NAME, int ORDINAL_POSITION, int PARAMETER_TYPE, bool PARAMETER_HASDEFAULT, string PARAMETER_DEFAULT, bool IS_NULLABLE, int DATA_TYPE, long CHARACTER_MAXIMUM_LENGTH, long CHARACTER_OCTET_LENGTH, int NUMERIC_PRECISION, short NUMERIC_SCALE, string DESCRIPTION, string TYPE_NAME, string LOCAL_TYPE_NAME, short OVERLOAD) {
                Procedure_ParametersRow rowProcedure_ParametersRow = ((Procedure_ParametersRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        PROCEDURE_CATALOG,
                        PROCEDURE_SCHEMA,
                        PROCEDURE_NAME,
                        PARAMETER_NAME,
                        ORDINAL_POSITION,
                        PARAMETER_TYPE,
                        PARAMETER_HASDEFAULT,
                        PARAMETER_DEFAULT,
                        IS_NULLABLE,
                        DATA_TYPE,
                        CHARACTER_MAXIMUM_LENGTH,
                        CHARACTER_OCTET_LENGTH,
                        NUMERIC_PRECISION,
                        NUMERIC_SCALE,
                        DESCRIPTION,
                        TYPE_NAME,
                        LOCAL_TYPE_NAME,
                        OVERLOAD};
                rowProcedure_ParametersRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowProcedure_ParametersRow);
                return rowProcedure_ParametersRow;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                Procedure_ParametersDataTable cln = ((Procedure_ParametersDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new Procedure_ParametersDataTable();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnPROCEDURE_CATALOG = base.Columns["PROCEDURE_CATALOG"];
                this.columnPROCEDURE_SCHEMA = base.Columns["PROCEDURE_SCHEMA"];
                this.columnPROCEDURE_NAME = base.Columns["PROCEDURE_NAME"];
                this.columnPARAMETER_NAME = base.Columns["PARAMETER_NAME"];
                this.columnORDINAL_POSITION = base.Columns["ORDINAL_POSITION"];
                this.columnPARAMETER_TYPE = base.Columns["PARAMETER_TYPE"];
                this.columnPARAMETER_HASDEFAULT = base.Columns["PARAMETER_HASDEFAULT"];
                this.columnPARAMETER_DEFAULT = base.Columns["PARAMETER_DEFAULT"];
                this.columnIS_NULLABLE = base.Columns["IS_NULLABLE"];
                this.columnDATA_TYPE = base.Columns["DATA_TYPE"];
                this.columnCHARACTER_MAXIMUM_LENGTH = base.Columns["CHARACTER_MAXIMUM_LENGTH"];
                this.columnCHARACTER_OCTET_LENGTH = base.Columns["CHARACTER_OCTET_LENGTH"];
                this.columnNUMERIC_PRECISION = base.Columns["NUMERIC_PRECISION"];
                this.columnNUMERIC_SCALE = base.Columns["NUMERIC_SCALE"];
                this.columnDESCRIPTION = base.Columns["DESCRIPTION"];
                this.columnTYPE_NAME = base.Columns["TYPE_NAME"];
                this.columnLOCAL_TYPE_NAME = base.Columns["LOCAL_TYPE_NAME"];
                this.columnOVERLOAD = base.Columns["OVERLOAD"];
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnPROCEDURE_CATALOG = new DataColumn("PROCEDURE_CATALOG", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROCEDURE_CATALOG);
                this.columnPROCEDURE_SCHEMA = new DataColumn("PROCEDURE_SCHEMA", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROCEDURE_SCHEMA);
                this.columnPROCEDURE_NAME = new DataColumn("PROCEDURE_NAME", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROCEDURE_NAME);
                this.columnPARAMETER_NAME = new DataColumn("PARAMETER_NAME", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPARAMETER_NAME);
                this.columnORDINAL_POSITION = new DataColumn("ORDINAL_POSITION", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnORDINAL_POSITION);
                this.columnPARAMETER_TYPE = new DataColumn("PARAMETER_TYPE", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPARAMETER_TYPE);
                this.columnPARAMETER_HASDEFAULT = new DataColumn("PARAMETER_HASDEFAULT", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPARAMETER_HASDEFAULT);
                this.columnPARAMETER_DEFAULT = new DataColumn("PARAMETER_DEFAULT", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPARAMETER_DEFAULT);
                this.columnIS_NULLABLE = new DataColumn("IS_NULLABLE", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnIS_NULLABLE);
                this.columnDATA_TYPE = new DataColumn("DATA_TYPE", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATA_TYPE);
                this.columnCHARACTER_MAXIMUM_LENGTH = new DataColumn("CHARACTER_MAXIMUM_LENGTH", typeof(long), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHARACTER_MAXIMUM_LENGTH);
                this.columnCHARACTER_OCTET_LENGTH = new DataColumn("CHARACTER_OCTET_LENGTH", typeof(long), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHARACTER_OCTET_LENGTH);
                this.columnNUMERIC_PRECISION = new DataColumn("NUMERIC_PRECISION", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUMERIC_PRECISION);
                this.columnNUMERIC_SCALE = new DataColumn("NUMERIC_SCALE", typeof(short), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUMERIC_SCALE);
                this.columnDESCRIPTION = new DataColumn("DESCRIPTION", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDESCRIPTION);
                this.columnTYPE_NAME = new DataColumn("TYPE_NAME", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnTYPE_NAME);
                this.columnLOCAL_TYPE_NAME = new DataColumn("LOCAL_TYPE_NAME", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnLOCAL_TYPE_NAME);
                this.columnOVERLOAD = new DataColumn("OVERLOAD", typeof(short), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnOVERLOAD);
                this.Locale = new System.Globalization.CultureInfo("");
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Procedure_ParametersRow NewProcedure_ParametersRow() {
                return ((Procedure_ParametersRow)(this.NewRow()));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new Procedure_ParametersRow(builder);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(Procedure_ParametersRow);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.Procedure_ParametersRowChangedEvent != null)) {
                    this.Procedure_ParametersRowChangedEvent(this, new Procedure_ParametersRowChangeEvent(((Procedure_ParametersRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.Procedure_ParametersRowChangingEvent != null)) {
                    this.Procedure_ParametersRowChangingEvent(this, new Procedure_ParametersRowChangeEvent(((Procedure_ParametersRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.Procedure_ParametersRowDeletedEvent != null)) {
                    this.Procedure_ParametersRowDeletedEvent(this, new Procedure_ParametersRowChangeEvent(((Procedure_ParametersRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.Procedure_ParametersRowDeletingEvent != null)) {
                    this.Procedure_ParametersRowDeletingEvent(this, new Procedure_ParametersRowChangeEvent(((Procedure_ParametersRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveProcedure_ParametersRow(Procedure_ParametersRow row) {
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
                attribute2.FixedValue = "Procedure_ParametersDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }
        }
        
        public partial class Primary_KeysDataTable {
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PK_NAMEColumn {
                get {
                    return this.columnPK_NAME;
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
            public Primary_KeysRow this[int index] {
                get {
                    return ((Primary_KeysRow)(this.Rows[index]));
                }
            }
            
            public event Primary_KeysRowChangeEventHandler Primary_KeysRowChanging {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.Primary_KeysRowChangingEvent += value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.Primary_KeysRowChangingEvent -= value;
                }
            }
            
            public event Primary_KeysRowChangeEventHandler Primary_KeysRowChanged {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.Primary_KeysRowChangedEvent += value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.Primary_KeysRowChangedEvent -= value;
                }
            }
            
            public event Primary_KeysRowChangeEventHandler Primary_KeysRowDeleting {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.Primary_KeysRowDeletingEvent += value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.Primary_KeysRowDeletingEvent -= value;
                }
            }
            
            public event Primary_KeysRowChangeEventHandler Primary_KeysRowDeleted {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.Primary_KeysRowDeletedEvent += value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.Primary_KeysRowDeletedEvent -= value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddPrimary_KeysRow(Primary_KeysRow row) {
                this.Rows.Add(row);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Primary_KeysRow AddPrimary_KeysRow(string TABLE_CATALOG, string TABLE_SCHEMA, string TABLE_NAME, string COLUMN_NAME, System.Guid COLUMN_GUID, long COLUMN_PROPID, long ORDINAL, string PK_NAME) {
                Primary_KeysRow rowPrimary_KeysRow = ((Primary_KeysRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        TABLE_CATALOG,
                        TABLE_SCHEMA,
                        TABLE_NAME,
                        COLUMN_NAME,
                        COLUMN_GUID,
                        COLUMN_PROPID,
                        ORDINAL,
                        PK_NAME};
                rowPrimary_KeysRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowPrimary_KeysRow);
                return rowPrimary_KeysRow;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                Primary_KeysDataTable cln = ((Primary_KeysDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new Primary_KeysDataTable();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnTABLE_CATALOG = base.Columns["TABLE_CATALOG"];
                this.columnTABLE_SCHEMA = base.Columns["TABLE_SCHEMA"];
                this.columnTABLE_NAME = base.Columns["TABLE_NAME"];
                this.columnCOLUMN_NAME = base.Columns["COLUMN_NAME"];
                this.columnCOLUMN_GUID = base.Columns["COLUMN_GUID"];
                this.columnCOLUMN_PROPID = base.Columns["COLUMN_PROPID"];
                this.columnORDINAL = base.Columns["ORDINAL"];
                this.columnPK_NAME = base.Columns["PK_NAME"];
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
                this.columnORDINAL = new DataColumn("ORDINAL", typeof(long), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnORDINAL);
                this.columnPK_NAME = new DataColumn("PK_NAME", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPK_NAME);
                this.Locale = new System.Globalization.CultureInfo("");
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Primary_KeysRow NewPrimary_KeysRow() {
                return ((Primary_KeysRow)(this.NewRow()));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new Primary_KeysRow(builder);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(Primary_KeysRow);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.Primary_KeysRowChangedEvent != null)) {
                    this.Primary_KeysRowChangedEvent(this, new Primary_KeysRowChangeEvent(((Primary_KeysRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.Primary_KeysRowChangingEvent != null)) {
                    this.Primary_KeysRowChangingEvent(this, new Primary_KeysRowChangeEvent(((Primary_KeysRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.Primary_KeysRowDeletedEvent != null)) {
                    this.Primary_KeysRowDeletedEvent(this, new Primary_KeysRowChangeEvent(((Primary_KeysRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.Primary_KeysRowDeletingEvent != null)) {
                    this.Primary_KeysRowDeletingEvent(this, new Primary_KeysRowChangeEvent(((Primary_KeysRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemovePrimary_KeysRow(Primary_KeysRow row) {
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
                attribute2.FixedValue = "Primary_KeysDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                xs.Add(ds.GetSchemaSerializable());
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class TablesRow : DataRow {
            
            private TablesDataTable tableTables;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TablesRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableTables = ((TablesDataTable)(this.Table));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TABLE_CATALOG {
                get {
                    try {
                        return ((string)(this[this.tableTables.TABLE_CATALOGColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'TABLE_CATALOG\' in table \'Tables\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTables.TABLE_CATALOGColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TABLE_SCHEMA {
                get {
                    try {
                        return ((string)(this[this.tableTables.TABLE_SCHEMAColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'TABLE_SCHEMA\' in table \'Tables\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTables.TABLE_SCHEMAColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TABLE_NAME {
                get {
                    try {
                        return ((string)(this[this.tableTables.TABLE_NAMEColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'TABLE_NAME\' in table \'Tables\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTables.TABLE_NAMEColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TABLE_TYPE {
                get {
                    try {
                        return ((string)(this[this.tableTables.TABLE_TYPEColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'TABLE_TYPE\' in table \'Tables\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTables.TABLE_TYPEColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Guid TABLE_GUID {
                get {
                    try {
                        return ((System.Guid)(this[this.tableTables.TABLE_GUIDColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'TABLE_GUID\' in table \'Tables\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTables.TABLE_GUIDColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DESCRIPTION {
                get {
                    try {
                        return ((string)(this[this.tableTables.DESCRIPTIONColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'DESCRIPTION\' in table \'Tables\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTables.DESCRIPTIONColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long TABLE_PROPID {
                get {
                    try {
                        return ((long)(this[this.tableTables.TABLE_PROPIDColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'TABLE_PROPID\' in table \'Tables\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTables.TABLE_PROPIDColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DATE_CREATED {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableTables.DATE_CREATEDColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'DATE_CREATED\' in table \'Tables\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTables.DATE_CREATEDColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DATE_MODIFIED {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableTables.DATE_MODIFIEDColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'DATE_MODIFIED\' in table \'Tables\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTables.DATE_MODIFIEDColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTABLE_CATALOGNull() {
                return this.IsNull(this.tableTables.TABLE_CATALOGColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTABLE_CATALOGNull() {
                this[this.tableTables.TABLE_CATALOGColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTABLE_SCHEMANull() {
                return this.IsNull(this.tableTables.TABLE_SCHEMAColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTABLE_SCHEMANull() {
                this[this.tableTables.TABLE_SCHEMAColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTABLE_NAMENull() {
                return this.IsNull(this.tableTables.TABLE_NAMEColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTABLE_NAMENull() {
                this[this.tableTables.TABLE_NAMEColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTABLE_TYPENull() {
                return this.IsNull(this.tableTables.TABLE_TYPEColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTABLE_TYPENull() {
                this[this.tableTables.TABLE_TYPEColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTABLE_GUIDNull() {
                return this.IsNull(this.tableTables.TABLE_GUIDColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTABLE_GUIDNull() {
                this[this.tableTables.TABLE_GUIDColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDESCRIPTIONNull() {
                return this.IsNull(this.tableTables.DESCRIPTIONColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDESCRIPTIONNull() {
                this[this.tableTables.DESCRIPTIONColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTABLE_PROPIDNull() {
                return this.IsNull(this.tableTables.TABLE_PROPIDColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTABLE_PROPIDNull() {
                this[this.tableTables.TABLE_PROPIDColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDATE_CREATEDNull() {
                return this.IsNull(this.tableTables.DATE_CREATEDColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDATE_CREATEDNull() {
                this[this.tableTables.DATE_CREATEDColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDATE_MODIFIEDNull() {
                return this.IsNull(this.tableTables.DATE_MODIFIEDColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDATE_MODIFIEDNull() {
                this[this.tableTables.DATE_MODIFIEDColumn] = System.Convert.DBNull;
            }
            
        }
        
        public partial class ColumnsRow {
            
            private ColumnsDataTable tableColumns;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ColumnsRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableColumns = ((ColumnsDataTable)(this.Table));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TABLE_CATALOG {
                get {
                    try {
                        return ((string)(this[this.tableColumns.TABLE_CATALOGColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'TABLE_CATALOG\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.TABLE_CATALOGColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TABLE_SCHEMA {
                get {
                    try {
                        return ((string)(this[this.tableColumns.TABLE_SCHEMAColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'TABLE_SCHEMA\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.TABLE_SCHEMAColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TABLE_NAME {
                get {
                    try {
                        return ((string)(this[this.tableColumns.TABLE_NAMEColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'TABLE_NAME\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.TABLE_NAMEColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string COLUMN_NAME {
                get {
                    try {
                        return ((string)(this[this.tableColumns.COLUMN_NAMEColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'COLUMN_NAME\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.COLUMN_NAMEColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Guid COLUMN_GUID {
                get {
                    try {
                        return ((System.Guid)(this[this.tableColumns.COLUMN_GUIDColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'COLUMN_GUID\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.COLUMN_GUIDColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long COLUMN_PROPID {
                get {
                    try {
                        return ((long)(this[this.tableColumns.COLUMN_PROPIDColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'COLUMN_PROPID\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.COLUMN_PROPIDColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long ORDINAL_POSITION {
                get {
                    try {
                        return ((long)(this[this.tableColumns.ORDINAL_POSITIONColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ORDINAL_POSITION\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.ORDINAL_POSITIONColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool COLUMN_HASDEFAULT {
                get {
                    try {
                        return ((bool)(this[this.tableColumns.COLUMN_HASDEFAULTColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'COLUMN_HASDEFAULT\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.COLUMN_HASDEFAULTColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string COLUMN_DEFAULT {
                get {
                    try {
                        return ((string)(this[this.tableColumns.COLUMN_DEFAULTColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'COLUMN_DEFAULT\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.COLUMN_DEFAULTColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long COLUMN_FLAGS {
                get {
                    try {
                        return ((long)(this[this.tableColumns.COLUMN_FLAGSColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'COLUMN_FLAGS\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.COLUMN_FLAGSColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IS_NULLABLE {
                get {
                    try {
                        return ((bool)(this[this.tableColumns.IS_NULLABLEColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'IS_NULLABLE\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.IS_NULLABLEColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DATA_TYPE {
                get {
                    try {
                        return ((int)(this[this.tableColumns.DATA_TYPEColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'DATA_TYPE\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.DATA_TYPEColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Guid TYPE_GUID {
                get {
                    try {
                        return ((System.Guid)(this[this.tableColumns.TYPE_GUIDColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'TYPE_GUID\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.TYPE_GUIDColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long CHARACTER_MAXIMUM_LENGTH {
                get {
                    try {
                        return ((long)(this[this.tableColumns.CHARACTER_MAXIMUM_LENGTHColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'CHARACTER_MAXIMUM_LENGTH\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.CHARACTER_MAXIMUM_LENGTHColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long CHARACTER_OCTET_LENGTH {
                get {
                    try {
                        return ((long)(this[this.tableColumns.CHARACTER_OCTET_LENGTHColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'CHARACTER_OCTET_LENGTH\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.CHARACTER_OCTET_LENGTHColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int NUMERIC_PRECISION {
                get {
                    try {
                        return ((int)(this[this.tableColumns.NUMERIC_PRECISIONColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'NUMERIC_PRECISION\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.NUMERIC_PRECISIONColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short NUMERIC_SCALE {
                get {
                    try {
                        return ((short)(this[this.tableColumns.NUMERIC_SCALEColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'NUMERIC_SCALE\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.NUMERIC_SCALEColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long DATETIME_PRECISION {
                get {
                    try {
                        return ((long)(this[this.tableColumns.DATETIME_PRECISIONColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'DATETIME_PRECISION\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.DATETIME_PRECISIONColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CHARACTER_SET_CATALOG {
                get {
                    try {
                        return ((string)(this[this.tableColumns.CHARACTER_SET_CATALOGColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'CHARACTER_SET_CATALOG\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.CHARACTER_SET_CATALOGColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CHARACTER_SET_SCHEMA {
                get {
                    try {
                        return ((string)(this[this.tableColumns.CHARACTER_SET_SCHEMAColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'CHARACTER_SET_SCHEMA\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.CHARACTER_SET_SCHEMAColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CHARACTER_SET_NAME {
                get {
                    try {
                        return ((string)(this[this.tableColumns.CHARACTER_SET_NAMEColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'CHARACTER_SET_NAME\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.CHARACTER_SET_NAMEColumn] = value;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string COLLATION_CATALOG {
                get {
                    try {
                        return ((string)(this[this.tableColumns.COLLATION_CATALOGColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'COLLATION_CATALOG\' in table \'Columns\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableColumns.COLLATION_CATALOGColumn] = value;
                }
            }
            
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TablesRowChangeEvent : System.EventArgs {
            
            private TablesRow eventRow;
            
            private DataRowAction eventAction;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TablesRowChangeEvent(TablesRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TablesRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ColumnsRowChangeEvent : System.EventArgs {
            
            private ColumnsRow eventRow;
            
            private DataRowAction eventAction;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ColumnsRowChangeEvent(ColumnsRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ColumnsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class Primary_KeysRowChangeEvent : System.EventArgs {
            
            private Primary_KeysRow eventRow;
            
            private DataRowAction eventAction;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Primary_KeysRowChangeEvent(Primary_KeysRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Primary_KeysRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class Foreign_KeysRowChangeEvent : System.EventArgs {
            
            private Foreign_KeysRow eventRow;
            
            private DataRowAction eventAction;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Foreign_KeysRowChangeEvent(Foreign_KeysRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Foreign_KeysRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ProceduresRowChangeEvent : System.EventArgs {
            
            private ProceduresRow eventRow;
            
            private DataRowAction eventAction;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProceduresRowChangeEvent(ProceduresRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProceduresRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class Procedure_ParametersRowChangeEvent : System.EventArgs {
            
            private Procedure_ParametersRow eventRow;
            
            private DataRowAction eventAction;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Procedure_ParametersRowChangeEvent(Procedure_ParametersRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Procedure_ParametersRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
    }
}
