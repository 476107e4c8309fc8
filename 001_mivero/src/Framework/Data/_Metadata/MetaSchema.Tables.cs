// Parts of the typed DataSet MetaSchema that MetaSchema.cs, MetaSchema.ColumnAndKeyRows.cs and MetaSchema.Designer.cs
// do not hold: the DataSet with its six tables, the Tables, Foreign_Keys, Procedures and
// Procedure_Parameters tables, the rest of Primary_KeysDataTable, the TablesRow and ColumnsRow members
// that SchemaBuilder reads, and the row change event types of the Columns and Primary_Keys tables.
// The tables take the OLE DB schema rowsets that SchemaBuilder merges into them.
namespace MiveRo.Framework.Data._Metadata {
    using System;
    using System.Data;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(true)]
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
        protected override System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            this.WriteXmlSchema(new XmlTextWriter(stream, null));
            stream.Position = 0;
            return System.Xml.Schema.XmlSchema.Read(new XmlTextReader(stream), null);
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
        
        public delegate void ColumnsRowChangeEventHandler(object sender, ColumnsRowChangeEvent e);
        
        public delegate void Primary_KeysRowChangeEventHandler(object sender, Primary_KeysRowChangeEvent e);
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class TablesDataTable : DataTable {
            private DataColumn columnTABLE_CATALOG;
            private DataColumn columnTABLE_SCHEMA;
            private DataColumn columnTABLE_NAME;
            private DataColumn columnTABLE_TYPE;
            private DataColumn columnTABLE_GUID;
            private DataColumn columnDESCRIPTION;
            private DataColumn columnTABLE_PROPID;
            private DataColumn columnDATE_CREATED;
            private DataColumn columnDATE_MODIFIED;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TablesDataTable() {
                this.TableName = "Tables";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn TABLE_NAMEColumn {
                get {
                    return this.columnTABLE_NAME;
                }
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
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new TablesRow(builder);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(TablesRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class Foreign_KeysDataTable : DataTable {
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
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Foreign_KeysDataTable() {
                this.TableName = "Foreign_Keys";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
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
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new Foreign_KeysRow(builder);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(Foreign_KeysRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ProceduresDataTable : DataTable {
            private DataColumn columnPROCEDURE_CATALOG;
            private DataColumn columnPROCEDURE_SCHEMA;
            private DataColumn columnPROCEDURE_NAME;
            private DataColumn columnPROCEDURE_TYPE;
            private DataColumn columnPROCEDURE_DEFINITION;
            private DataColumn columnDESCRIPTION;
            private DataColumn columnDATE_CREATED;
            private DataColumn columnDATE_MODIFIED;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProceduresDataTable() {
                this.TableName = "Procedures";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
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
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ProceduresRow(builder);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(ProceduresRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class Procedure_ParametersDataTable : DataTable {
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
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Procedure_ParametersDataTable() {
                this.TableName = "Procedure_Parameters";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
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
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new Procedure_ParametersRow(builder);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(Procedure_ParametersRow);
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
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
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
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new Primary_KeysRow(builder);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(Primary_KeysRow);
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
            
        }
        
        public partial class ColumnsRow {
            
            private ColumnsDataTable tableColumns;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ColumnsRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableColumns = ((ColumnsDataTable)(this.Table));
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
        
    }
}
