#pragma warning disable 1591

namespace Fenvevo.Account.Data.AccountInfoData {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("AccountInfoDataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class AccountInfoDataSet : global::System.Data.DataSet {

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ACC_DEVICERow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsACCOUNT_MODENull() {
                return this.IsNull(this.tableACC_DEVICE.ACCOUNT_MODEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetACCOUNT_MODENull() {
                this[this.tableACC_DEVICE.ACCOUNT_MODEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsERROR_REPORTNull() {
                return this.IsNull(this.tableACC_DEVICE.ERROR_REPORTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetERROR_REPORTNull() {
                this[this.tableACC_DEVICE.ERROR_REPORTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLIMIT_REPORTNull() {
                return this.IsNull(this.tableACC_DEVICE.LIMIT_REPORTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLIMIT_REPORTNull() {
                this[this.tableACC_DEVICE.LIMIT_REPORTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsJOB_ERRORNull() {
                return this.IsNull(this.tableACC_DEVICE.JOB_ERRORColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetJOB_ERRORNull() {
                this[this.tableACC_DEVICE.JOB_ERRORColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsJOB_LIMMITNull() {
                return this.IsNull(this.tableACC_DEVICE.JOB_LIMMITColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetJOB_LIMMITNull() {
                this[this.tableACC_DEVICE.JOB_LIMMITColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPRINT_PERMITTIONNull() {
                return this.IsNull(this.tableACC_DEVICE.PRINT_PERMITTIONColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPRINT_PERMITTIONNull() {
                this[this.tableACC_DEVICE.PRINT_PERMITTIONColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOPY_COUNTERNull() {
                return this.IsNull(this.tableACC_DEVICE.COPY_COUNTERColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOPY_COUNTERNull() {
                this[this.tableACC_DEVICE.COPY_COUNTERColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMANAGEMENT_TYPENull() {
                return this.IsNull(this.tableACC_DEVICE.MANAGEMENT_TYPEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMANAGEMENT_TYPENull() {
                this[this.tableACC_DEVICE.MANAGEMENT_TYPEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ACC_RESTRICTIONSRow[] GetACC_RESTRICTIONSRows() {
                if ((this.Table.ChildRelations["ACC_DEVICE_ACC_RESTRICTIONS"] == null)) {
                    return new ACC_RESTRICTIONSRow[0];
                }
                else {
                    return ((ACC_RESTRICTIONSRow[])(base.GetChildRows(this.Table.ChildRelations["ACC_DEVICE_ACC_RESTRICTIONS"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ACC_MEDIARow[] GetACC_MEDIARows() {
                if ((this.Table.ChildRelations["ACC_DEVICE_ACC_MEDIA"] == null)) {
                    return new ACC_MEDIARow[0];
                }
                else {
                    return ((ACC_MEDIARow[])(base.GetChildRows(this.Table.ChildRelations["ACC_DEVICE_ACC_MEDIA"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ACC_COUNTERSRow[] GetACC_COUNTERSRows() {
                if ((this.Table.ChildRelations["ACC_DEVICE_ACC_COUNTERS"] == null)) {
                    return new ACC_COUNTERSRow[0];
                }
                else {
                    return ((ACC_COUNTERSRow[])(base.GetChildRows(this.Table.ChildRelations["ACC_DEVICE_ACC_COUNTERS"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ACC_RESTRICTIONSRow : global::System.Data.DataRow {
            private ACC_RESTRICTIONSDataTable tableACC_RESTRICTIONS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ACC_RESTRICTIONSRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableACC_RESTRICTIONS = ((ACC_RESTRICTIONSDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DEVICE_ID {
                get {
                    return ((string)(this[this.tableACC_RESTRICTIONS.DEVICE_IDColumn]));
                }
                set {
                    this[this.tableACC_RESTRICTIONS.DEVICE_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ACCOUNT_ID {
                get {
                    return ((string)(this[this.tableACC_RESTRICTIONS.ACCOUNT_IDColumn]));
                }
                set {
                    this[this.tableACC_RESTRICTIONS.ACCOUNT_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PRINT_TOTAL_R {
                get {
                    try {
                        return ((string)(this[this.tableACC_RESTRICTIONS.PRINT_TOTAL_RColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINT_TOTAL_R\' in table \'ACC_RESTRICTIONS\' is DBNull.", e)
                            ;
                    }
                }
                set {
                    this[this.tableACC_RESTRICTIONS.PRINT_TOTAL_RColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PRINT_FULLCOLOR_R {
                get {
                    try {
                        return ((string)(this[this.tableACC_RESTRICTIONS.PRINT_FULLCOLOR_RColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINT_FULLCOLOR_R\' in table \'ACC_RESTRICTIONS\' is D" +
                                "BNull.", e);
                    }
                }
                set {
                    this[this.tableACC_RESTRICTIONS.PRINT_FULLCOLOR_RColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PRINT_SINGLECOLOR_R {
                get {
                    try {
                        return ((string)(this[this.tableACC_RESTRICTIONS.PRINT_SINGLECOLOR_RColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINT_SINGLECOLOR_R\' in table \'ACC_RESTRICTIONS\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_RESTRICTIONS.PRINT_SINGLECOLOR_RColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string COPY_TOTAL_R {
                get {
                    try {
                        return ((string)(this[this.tableACC_RESTRICTIONS.COPY_TOTAL_RColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COPY_TOTAL_R\' in table \'ACC_RESTRICTIONS\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableACC_RESTRICTIONS.COPY_TOTAL_RColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string COPY_FULLCOLOR_R {
                get {
                    try {
                        return ((string)(this[this.tableACC_RESTRICTIONS.COPY_FULLCOLOR_RColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COPY_FULLCOLOR_R\' in table \'ACC_RESTRICTIONS\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_RESTRICTIONS.COPY_FULLCOLOR_RColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string COPY_SINGLECOLOR_R {
                get {
                    try {
                        return ((string)(this[this.tableACC_RESTRICTIONS.COPY_SINGLECOLOR_RColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COPY_SINGLECOLOR_R\' in table \'ACC_RESTRICTIONS\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_RESTRICTIONS.COPY_SINGLECOLOR_RColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SCAN_TOTAL_R {
                get {
                    try {
                        return ((string)(this[this.tableACC_RESTRICTIONS.SCAN_TOTAL_RColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SCAN_TOTAL_R\' in table \'ACC_RESTRICTIONS\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableACC_RESTRICTIONS.SCAN_TOTAL_RColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SCAN_OTHER_R {
                get {
                    try {
                        return ((string)(this[this.tableACC_RESTRICTIONS.SCAN_OTHER_RColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SCAN_OTHER_R\' in table \'ACC_RESTRICTIONS\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableACC_RESTRICTIONS.SCAN_OTHER_RColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FAX_TRANSMISSION_R {
                get {
                    try {
                        return ((string)(this[this.tableACC_RESTRICTIONS.FAX_TRANSMISSION_RColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FAX_TRANSMISSION_R\' in table \'ACC_RESTRICTIONS\' i" +
                                "s DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_RESTRICTIONS.FAX_TRANSMISSION_RColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FAX_TRANSMISSION_PORT_R {
                get {
                    try {
                        return ((string)(this[this.tableACC_RESTRICTIONS.FAX_TRANSMISSION_PORT_RColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FAX_TRANSMISSION_PORT_R\' in table \'ACC_RESTRICTIONS" +
                                "\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_RESTRICTIONS.FAX_TRANSMISSION_PORT_RColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TOTAL_COUNTER {
                get {
                    try {
                        return ((string)(this[this.tableACC_RESTRICTIONS.TOTAL_COUNTERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TOTAL_COUNTER\' in table \'ACC_RESTRICTIONS\' is DBNu" +
                                "ll.", e);
                    }
                }
                set {
                    this[this.tableACC_RESTRICTIONS.TOTAL_COUNTERColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ACC_DEVICERow ACC_DEVICERow {
                get {
                    return ((ACC_DEVICERow)(this.GetParentRow(this.Table.ParentRelations["ACC_DEVICE_ACC_RESTRICTIONS"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["ACC_DEVICE_ACC_RESTRICTIONS"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPRINT_TOTAL_RNull() {
                return this.IsNull(this.tableACC_RESTRICTIONS.PRINT_TOTAL_RColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPRINT_TOTAL_RNull() {
                this[this.tableACC_RESTRICTIONS.PRINT_TOTAL_RColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPRINT_FULLCOLOR_RNull() {
                return this.IsNull(this.tableACC_RESTRICTIONS.PRINT_FULLCOLOR_RColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPRINT_FULLCOLOR_RNull() {
                this[this.tableACC_RESTRICTIONS.PRINT_FULLCOLOR_RColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPRINT_SINGLECOLOR_RNull() {
                return this.IsNull(this.tableACC_RESTRICTIONS.PRINT_SINGLECOLOR_RColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPRINT_SINGLECOLOR_RNull() {
                this[this.tableACC_RESTRICTIONS.PRINT_SINGLECOLOR_RColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOPY_TOTAL_RNull() {
                return this.IsNull(this.tableACC_RESTRICTIONS.COPY_TOTAL_RColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOPY_TOTAL_RNull() {
                this[this.tableACC_RESTRICTIONS.COPY_TOTAL_RColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOPY_FULLCOLOR_RNull() {
                return this.IsNull(this.tableACC_RESTRICTIONS.COPY_FULLCOLOR_RColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOPY_FULLCOLOR_RNull() {
                this[this.tableACC_RESTRICTIONS.COPY_FULLCOLOR_RColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOPY_SINGLECOLOR_RNull() {
                return this.IsNull(this.tableACC_RESTRICTIONS.COPY_SINGLECOLOR_RColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOPY_SINGLECOLOR_RNull() {
                this[this.tableACC_RESTRICTIONS.COPY_SINGLECOLOR_RColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSCAN_TOTAL_RNull() {
                return this.IsNull(this.tableACC_RESTRICTIONS.SCAN_TOTAL_RColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSCAN_TOTAL_RNull() {
                this[this.tableACC_RESTRICTIONS.SCAN_TOTAL_RColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSCAN_OTHER_RNull() {
                return this.IsNull(this.tableACC_RESTRICTIONS.SCAN_OTHER_RColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSCAN_OTHER_RNull() {
                this[this.tableACC_RESTRICTIONS.SCAN_OTHER_RColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFAX_TRANSMISSION_RNull() {
                return this.IsNull(this.tableACC_RESTRICTIONS.FAX_TRANSMISSION_RColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFAX_TRANSMISSION_RNull() {
                this[this.tableACC_RESTRICTIONS.FAX_TRANSMISSION_RColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFAX_TRANSMISSION_PORT_RNull() {
                return this.IsNull(this.tableACC_RESTRICTIONS.FAX_TRANSMISSION_PORT_RColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFAX_TRANSMISSION_PORT_RNull() {
                this[this.tableACC_RESTRICTIONS.FAX_TRANSMISSION_PORT_RColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTOTAL_COUNTERNull() {
                return this.IsNull(this.tableACC_RESTRICTIONS.TOTAL_COUNTERColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTOTAL_COUNTERNull() {
                this[this.tableACC_RESTRICTIONS.TOTAL_COUNTERColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ACC_MEDIARow : global::System.Data.DataRow {
            private ACC_MEDIADataTable tableACC_MEDIA;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ACC_MEDIARow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableACC_MEDIA = ((ACC_MEDIADataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DEVICE_ID {
                get {
                    return ((string)(this[this.tableACC_MEDIA.DEVICE_IDColumn]));
                }
                set {
                    this[this.tableACC_MEDIA.DEVICE_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MEDIA_ID {
                get {
                    return ((string)(this[this.tableACC_MEDIA.MEDIA_IDColumn]));
                }
                set {
                    this[this.tableACC_MEDIA.MEDIA_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PAPER_SIZE {
                get {
                    try {
                        return ((string)(this[this.tableACC_MEDIA.PAPER_SIZEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PAPER_SIZE\' in table \'ACC_MEDIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_MEDIA.PAPER_SIZEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MEDIA_TYPE {
                get {
                    try {
                        return ((string)(this[this.tableACC_MEDIA.MEDIA_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MEDIA_TYPE\' in table \'ACC_MEDIA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_MEDIA.MEDIA_TYPEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ACC_DEVICERow ACC_DEVICERow {
                get {
                    return ((ACC_DEVICERow)(this.GetParentRow(this.Table.ParentRelations["ACC_DEVICE_ACC_MEDIA"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["ACC_DEVICE_ACC_MEDIA"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPAPER_SIZENull() {
                return this.IsNull(this.tableACC_MEDIA.PAPER_SIZEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPAPER_SIZENull() {
                this[this.tableACC_MEDIA.PAPER_SIZEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMEDIA_TYPENull() {
                return this.IsNull(this.tableACC_MEDIA.MEDIA_TYPEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMEDIA_TYPENull() {
                this[this.tableACC_MEDIA.MEDIA_TYPEColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ACCOUNTING_DEVICESRow : global::System.Data.DataRow {
            private ACCOUNTING_DEVICESDataTable tableACCOUNTING_DEVICES;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ACCOUNTING_DEVICESRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableACCOUNTING_DEVICES = ((ACCOUNTING_DEVICESDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DEVICE_ID {
                get {
                    return ((string)(this[this.tableACCOUNTING_DEVICES.DEVICE_IDColumn]));
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.DEVICE_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DEVICE_STATUS {
                get {
                    try {
                        return ((string)(this[this.tableACCOUNTING_DEVICES.DEVICE_STATUSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DEVICE_STATUS\' in table \'ACCOUNTING_DEVICES\' is DBN" +
                                "ull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.DEVICE_STATUSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DISPLAY_NAME {
                get {
                    try {
                        return ((string)(this[this.tableACCOUNTING_DEVICES.DISPLAY_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DISPLAY_NAME\' in table \'ACCOUNTING_DEVICES\' is DBN" +
                                "ull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.DISPLAY_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IP_ADDRESS {
                get {
                    try {
                        return ((string)(this[this.tableACCOUNTING_DEVICES.IP_ADDRESSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IP_ADDRESS\' in table \'ACCOUNTING_DEVICES\' is DBNul" +
                                "l.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.IP_ADDRESSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IP_ADDRESS_FOR_SORTING {
                get {
                    try {
                        return ((string)(this[this.tableACCOUNTING_DEVICES.IP_ADDRESS_FOR_SORTINGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IP_ADDRESS_FOR_SORTING\' in table \'ACCOUNTING_DEVICES" +
                                "\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.IP_ADDRESS_FOR_SORTINGColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HOST_NAME {
                get {
                    try {
                        return ((string)(this[this.tableACCOUNTING_DEVICES.HOST_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HOST_NAME\' in table \'ACCOUNTING_DEVICES\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.HOST_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MODEL_NAME {
                get {
                    try {
                        return ((string)(this[this.tableACCOUNTING_DEVICES.MODEL_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MODEL_NAME\' in table \'ACCOUNTING_DEVICES\' is DBNul" +
                                "l.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.MODEL_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BASE_MODEL_NAME {
                get {
                    try {
                        return ((string)(this[this.tableACCOUNTING_DEVICES.BASE_MODEL_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BASE_MODEL_NAME\' in table \'ACCOUNTING_DEVICES\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.BASE_MODEL_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MANAGE {
                get {
                    try {
                        return ((int)(this[this.tableACCOUNTING_DEVICES.MANAGEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MANAGE\' in table \'ACCOUNTING_DEVICES\' is DBNull.", e)
                            ;
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.MANAGEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string COLOR_MONO {
                get {
                    try {
                        return ((string)(this[this.tableACCOUNTING_DEVICES.COLOR_MONOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COLOR_MONO\' in table \'ACCOUNTING_DEVICES\' is DBNul" +
                                "l.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.COLOR_MONOColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PRINTED_PAGE_TOTAL {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTING_DEVICES.PRINTED_PAGE_TOTALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINTED_PAGE_TOTAL\' in table \'ACCOUNTING_DEVICES\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.PRINTED_PAGE_TOTALColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal SCANNED_PAGE_TOTAL {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTING_DEVICES.SCANNED_PAGE_TOTALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SCANNED_PAGE_TOTAL\' in table \'ACCOUNTING_DEVICES\' i" +
                                "s DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.SCANNED_PAGE_TOTALColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PRINT_TOTAL {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTING_DEVICES.PRINT_TOTALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINT_TOTAL\' in table \'ACCOUNTING_DEVICES\' is DBNu" +
                                "ll.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.PRINT_TOTALColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PRINT_FULLCOLOR {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTING_DEVICES.PRINT_FULLCOLORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINT_FULLCOLOR\' in table \'ACCOUNTING_DEVICES\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.PRINT_FULLCOLORColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PRINT_SINGLECOLOR {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTING_DEVICES.PRINT_SINGLECOLORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINT_SINGLECOLOR\' in table \'ACCOUNTING_DEVICES\' i" +
                                "s DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.PRINT_SINGLECOLORColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
