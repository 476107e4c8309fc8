namespace MiveRo.Framework.Data._Metadata {
    using System;
    
    
    public partial class MetaSchema : global::System.Data.DataSet {
        
        public partial class Foreign_KeysRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FK_NAME {
                get {
                    try {
                        return ((string)(this[this.tableForeign_Keys.FK_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FK_NAME\' in table \'Foreign_Keys\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeign_Keys.FK_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short DEFERRABILITY {
                get {
                    try {
                        return ((short)(this[this.tableForeign_Keys.DEFERRABILITYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DEFERRABILITY\' in table \'Foreign_Keys\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableForeign_Keys.DEFERRABILITYColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPK_TABLE_CATALOGNull() {
                return this.IsNull(this.tableForeign_Keys.PK_TABLE_CATALOGColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPK_TABLE_CATALOGNull() {
                this[this.tableForeign_Keys.PK_TABLE_CATALOGColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPK_TABLE_SCHEMANull() {
                return this.IsNull(this.tableForeign_Keys.PK_TABLE_SCHEMAColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPK_TABLE_SCHEMANull() {
                this[this.tableForeign_Keys.PK_TABLE_SCHEMAColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPK_TABLE_NAMENull() {
                return this.IsNull(this.tableForeign_Keys.PK_TABLE_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPK_TABLE_NAMENull() {
                this[this.tableForeign_Keys.PK_TABLE_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPK_COLUMN_NAMENull() {
                return this.IsNull(this.tableForeign_Keys.PK_COLUMN_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPK_COLUMN_NAMENull() {
                this[this.tableForeign_Keys.PK_COLUMN_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPK_COLUMN_GUIDNull() {
                return this.IsNull(this.tableForeign_Keys.PK_COLUMN_GUIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPK_COLUMN_GUIDNull() {
                this[this.tableForeign_Keys.PK_COLUMN_GUIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPK_COLUMN_PROPIDNull() {
                return this.IsNull(this.tableForeign_Keys.PK_COLUMN_PROPIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPK_COLUMN_PROPIDNull() {
                this[this.tableForeign_Keys.PK_COLUMN_PROPIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFK_TABLE_CATALOGNull() {
                return this.IsNull(this.tableForeign_Keys.FK_TABLE_CATALOGColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFK_TABLE_CATALOGNull() {
                this[this.tableForeign_Keys.FK_TABLE_CATALOGColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFK_TABLE_SCHEMANull() {
                return this.IsNull(this.tableForeign_Keys.FK_TABLE_SCHEMAColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFK_TABLE_SCHEMANull() {
                this[this.tableForeign_Keys.FK_TABLE_SCHEMAColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFK_TABLE_NAMENull() {
                return this.IsNull(this.tableForeign_Keys.FK_TABLE_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFK_TABLE_NAMENull() {
                this[this.tableForeign_Keys.FK_TABLE_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFK_COLUMN_NAMENull() {
                return this.IsNull(this.tableForeign_Keys.FK_COLUMN_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFK_COLUMN_NAMENull() {
                this[this.tableForeign_Keys.FK_COLUMN_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFK_COLUMN_GUIDNull() {
                return this.IsNull(this.tableForeign_Keys.FK_COLUMN_GUIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFK_COLUMN_GUIDNull() {
                this[this.tableForeign_Keys.FK_COLUMN_GUIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFK_COLUMN_PROPIDNull() {
                return this.IsNull(this.tableForeign_Keys.FK_COLUMN_PROPIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFK_COLUMN_PROPIDNull() {
                this[this.tableForeign_Keys.FK_COLUMN_PROPIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsORDINALNull() {
                return this.IsNull(this.tableForeign_Keys.ORDINALColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetORDINALNull() {
                this[this.tableForeign_Keys.ORDINALColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUPDATE_RULENull() {
                return this.IsNull(this.tableForeign_Keys.UPDATE_RULEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUPDATE_RULENull() {
                this[this.tableForeign_Keys.UPDATE_RULEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDELETE_RULENull() {
                return this.IsNull(this.tableForeign_Keys.DELETE_RULEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDELETE_RULENull() {
                this[this.tableForeign_Keys.DELETE_RULEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPK_NAMENull() {
                return this.IsNull(this.tableForeign_Keys.PK_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPK_NAMENull() {
                this[this.tableForeign_Keys.PK_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFK_NAMENull() {
                return this.IsNull(this.tableForeign_Keys.FK_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFK_NAMENull() {
                this[this.tableForeign_Keys.FK_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDEFERRABILITYNull() {
                return this.IsNull(this.tableForeign_Keys.DEFERRABILITYColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDEFERRABILITYNull() {
                this[this.tableForeign_Keys.DEFERRABILITYColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ProceduresRow : global::System.Data.DataRow {
            
            private ProceduresDataTable tableProcedures;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProceduresRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableProcedures = ((ProceduresDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PROCEDURE_CATALOG {
                get {
                    try {
                        return ((string)(this[this.tableProcedures.PROCEDURE_CATALOGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PROCEDURE_CATALOG\' in table \'Procedures\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcedures.PROCEDURE_CATALOGColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PROCEDURE_SCHEMA {
                get {
                    try {
                        return ((string)(this[this.tableProcedures.PROCEDURE_SCHEMAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PROCEDURE_SCHEMA\' in table \'Procedures\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcedures.PROCEDURE_SCHEMAColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PROCEDURE_NAME {
                get {
                    try {
                        return ((string)(this[this.tableProcedures.PROCEDURE_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PROCEDURE_NAME\' in table \'Procedures\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcedures.PROCEDURE_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short PROCEDURE_TYPE {
                get {
                    try {
                        return ((short)(this[this.tableProcedures.PROCEDURE_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PROCEDURE_TYPE\' in table \'Procedures\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcedures.PROCEDURE_TYPEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PROCEDURE_DEFINITION {
                get {
                    try {
                        return ((string)(this[this.tableProcedures.PROCEDURE_DEFINITIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PROCEDURE_DEFINITION\' in table \'Procedures\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcedures.PROCEDURE_DEFINITIONColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DESCRIPTION {
                get {
                    try {
                        return ((string)(this[this.tableProcedures.DESCRIPTIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DESCRIPTION\' in table \'Procedures\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcedures.DESCRIPTIONColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime DATE_CREATED {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableProcedures.DATE_CREATEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DATE_CREATED\' in table \'Procedures\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcedures.DATE_CREATEDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime DATE_MODIFIED {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableProcedures.DATE_MODIFIEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DATE_MODIFIED\' in table \'Procedures\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcedures.DATE_MODIFIEDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPROCEDURE_CATALOGNull() {
                return this.IsNull(this.tableProcedures.PROCEDURE_CATALOGColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPROCEDURE_CATALOGNull() {
                this[this.tableProcedures.PROCEDURE_CATALOGColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPROCEDURE_SCHEMANull() {
                return this.IsNull(this.tableProcedures.PROCEDURE_SCHEMAColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPROCEDURE_SCHEMANull() {
                this[this.tableProcedures.PROCEDURE_SCHEMAColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPROCEDURE_NAMENull() {
                return this.IsNull(this.tableProcedures.PROCEDURE_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPROCEDURE_NAMENull() {
                this[this.tableProcedures.PROCEDURE_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPROCEDURE_TYPENull() {
                return this.IsNull(this.tableProcedures.PROCEDURE_TYPEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPROCEDURE_TYPENull() {
                this[this.tableProcedures.PROCEDURE_TYPEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPROCEDURE_DEFINITIONNull() {
                return this.IsNull(this.tableProcedures.PROCEDURE_DEFINITIONColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPROCEDURE_DEFINITIONNull() {
                this[this.tableProcedures.PROCEDURE_DEFINITIONColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDESCRIPTIONNull() {
                return this.IsNull(this.tableProcedures.DESCRIPTIONColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDESCRIPTIONNull() {
                this[this.tableProcedures.DESCRIPTIONColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDATE_CREATEDNull() {
                return this.IsNull(this.tableProcedures.DATE_CREATEDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDATE_CREATEDNull() {
                this[this.tableProcedures.DATE_CREATEDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDATE_MODIFIEDNull() {
                return this.IsNull(this.tableProcedures.DATE_MODIFIEDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDATE_MODIFIEDNull() {
                this[this.tableProcedures.DATE_MODIFIEDColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class Procedure_ParametersRow : global::System.Data.DataRow {
            
            private Procedure_ParametersDataTable tableProcedure_Parameters;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Procedure_ParametersRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableProcedure_Parameters = ((Procedure_ParametersDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PROCEDURE_CATALOG {
                get {
                    try {
                        return ((string)(this[this.tableProcedure_Parameters.PROCEDURE_CATALOGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PROCEDURE_CATALOG\' in table \'Procedure_Parameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcedure_Parameters.PROCEDURE_CATALOGColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PROCEDURE_SCHEMA {
                get {
                    try {
                        return ((string)(this[this.tableProcedure_Parameters.PROCEDURE_SCHEMAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PROCEDURE_SCHEMA\' in table \'Procedure_Parameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcedure_Parameters.PROCEDURE_SCHEMAColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PROCEDURE_NAME {
                get {
                    try {
                        return ((string)(this[this.tableProcedure_Parameters.PROCEDURE_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PROCEDURE_NAME\' in table \'Procedure_Parameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcedure_Parameters.PROCEDURE_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PARAMETER_NAME {
                get {
                    try {
                        return ((string)(this[this.tableProcedure_Parameters.PARAMETER_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PARAMETER_NAME\' in table \'Procedure_Parameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcedure_Parameters.PARAMETER_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ORDINAL_POSITION {
                get {
                    try {
                        return ((int)(this[this.tableProcedure_Parameters.ORDINAL_POSITIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ORDINAL_POSITION\' in table \'Procedure_Parameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcedure_Parameters.ORDINAL_POSITIONColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PARAMETER_TYPE {
                get {
                    try {
                        return ((int)(this[this.tableProcedure_Parameters.PARAMETER_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PARAMETER_TYPE\' in table \'Procedure_Parameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcedure_Parameters.PARAMETER_TYPEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool PARAMETER_HASDEFAULT {
                get {
                    try {
                        return ((bool)(this[this.tableProcedure_Parameters.PARAMETER_HASDEFAULTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PARAMETER_HASDEFAULT\' in table \'Procedure_Parameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcedure_Parameters.PARAMETER_HASDEFAULTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PARAMETER_DEFAULT {
                get {
                    try {
                        return ((string)(this[this.tableProcedure_Parameters.PARAMETER_DEFAULTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PARAMETER_DEFAULT\' in table \'Procedure_Parameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcedure_Parameters.PARAMETER_DEFAULTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IS_NULLABLE {
                get {
                    try {
                        return ((bool)(this[this.tableProcedure_Parameters.IS_NULLABLEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IS_NULLABLE\' in table \'Procedure_Parameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcedure_Parameters.IS_NULLABLEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DATA_TYPE {
                get {
                    try {
                        return ((int)(this[this.tableProcedure_Parameters.DATA_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DATA_TYPE\' in table \'Procedure_Parameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcedure_Parameters.DATA_TYPEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long CHARACTER_MAXIMUM_LENGTH {
                get {
                    try {
                        return ((long)(this[this.tableProcedure_Parameters.CHARACTER_MAXIMUM_LENGTHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CHARACTER_MAXIMUM_LENGTH\' in table \'Procedure_Parameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcedure_Parameters.CHARACTER_MAXIMUM_LENGTHColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long CHARACTER_OCTET_LENGTH {
                get {
                    try {
                        return ((long)(this[this.tableProcedure_Parameters.CHARACTER_OCTET_LENGTHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CHARACTER_OCTET_LENGTH\' in table \'Procedure_Parameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcedure_Parameters.CHARACTER_OCTET_LENGTHColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int NUMERIC_PRECISION {
                get {
                    try {
                        return ((int)(this[this.tableProcedure_Parameters.NUMERIC_PRECISIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NUMERIC_PRECISION\' in table \'Procedure_Parameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcedure_Parameters.NUMERIC_PRECISIONColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short NUMERIC_SCALE {
                get {
                    try {
                        return ((short)(this[this.tableProcedure_Parameters.NUMERIC_SCALEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NUMERIC_SCALE\' in table \'Procedure_Parameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcedure_Parameters.NUMERIC_SCALEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DESCRIPTION {
                get {
                    try {
                        return ((string)(this[this.tableProcedure_Parameters.DESCRIPTIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DESCRIPTION\' in table \'Procedure_Parameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcedure_Parameters.DESCRIPTIONColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TYPE_NAME {
                get {
                    try {
                        return ((string)(this[this.tableProcedure_Parameters.TYPE_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TYPE_NAME\' in table \'Procedure_Parameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcedure_Parameters.TYPE_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LOCAL_TYPE_NAME {
                get {
                    try {
                        return ((string)(this[this.tableProcedure_Parameters.LOCAL_TYPE_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LOCAL_TYPE_NAME\' in table \'Procedure_Parameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcedure_Parameters.LOCAL_TYPE_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short OVERLOAD {
                get {
                    try {
                        return ((short)(this[this.tableProcedure_Parameters.OVERLOADColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OVERLOAD\' in table \'Procedure_Parameters\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProcedure_Parameters.OVERLOADColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPROCEDURE_CATALOGNull() {
                return this.IsNull(this.tableProcedure_Parameters.PROCEDURE_CATALOGColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPROCEDURE_CATALOGNull() {
                this[this.tableProcedure_Parameters.PROCEDURE_CATALOGColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPROCEDURE_SCHEMANull() {
                return this.IsNull(this.tableProcedure_Parameters.PROCEDURE_SCHEMAColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPROCEDURE_SCHEMANull() {
                this[this.tableProcedure_Parameters.PROCEDURE_SCHEMAColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPROCEDURE_NAMENull() {
                return this.IsNull(this.tableProcedure_Parameters.PROCEDURE_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPROCEDURE_NAMENull() {
                this[this.tableProcedure_Parameters.PROCEDURE_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPARAMETER_NAMENull() {
                return this.IsNull(this.tableProcedure_Parameters.PARAMETER_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPARAMETER_NAMENull() {
                this[this.tableProcedure_Parameters.PARAMETER_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsORDINAL_POSITIONNull() {
                return this.IsNull(this.tableProcedure_Parameters.ORDINAL_POSITIONColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetORDINAL_POSITIONNull() {
                this[this.tableProcedure_Parameters.ORDINAL_POSITIONColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPARAMETER_TYPENull() {
                return this.IsNull(this.tableProcedure_Parameters.PARAMETER_TYPEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPARAMETER_TYPENull() {
                this[this.tableProcedure_Parameters.PARAMETER_TYPEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPARAMETER_HASDEFAULTNull() {
                return this.IsNull(this.tableProcedure_Parameters.PARAMETER_HASDEFAULTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPARAMETER_HASDEFAULTNull() {
                this[this.tableProcedure_Parameters.PARAMETER_HASDEFAULTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPARAMETER_DEFAULTNull() {
                return this.IsNull(this.tableProcedure_Parameters.PARAMETER_DEFAULTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPARAMETER_DEFAULTNull() {
                this[this.tableProcedure_Parameters.PARAMETER_DEFAULTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIS_NULLABLENull() {
                return this.IsNull(this.tableProcedure_Parameters.IS_NULLABLEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIS_NULLABLENull() {
                this[this.tableProcedure_Parameters.IS_NULLABLEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDATA_TYPENull() {
                return this.IsNull(this.tableProcedure_Parameters.DATA_TYPEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDATA_TYPENull() {
                this[this.tableProcedure_Parameters.DATA_TYPEColumn] = global::System.Convert.DBNull;
            }
        }
    }
}
