namespace Fenvevo.Account.Data.AccountInfoData {
    
    
    public partial class AccountInfoDataSet : global::System.Data.DataSet {
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class ACC_VIEWDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnDEVICE_ID;
            private global::System.Data.DataColumn columnDEVICE_STATUS;
            private global::System.Data.DataColumn columnDISPLAY_NAME;
            private global::System.Data.DataColumn columnIP_ADDRESS;
            private global::System.Data.DataColumn columnIP_ADDRESS_FOR_SORTING;
            private global::System.Data.DataColumn columnHOST_NAME;
            private global::System.Data.DataColumn columnMODEL_NAME;
            private global::System.Data.DataColumn columnBASE_MODEL_NAME;
            private global::System.Data.DataColumn columnCOLOR_MONO;
            private global::System.Data.DataColumn columnPRINTED_PAGE_TOTAL;
            private global::System.Data.DataColumn columnSCANNED_PAGE_TOTAL;
            private global::System.Data.DataColumn columnMANAGE;
            private global::System.Data.DataColumn columnNUMBER_ACCOUNTS;
            private global::System.Data.DataColumn columnLIMIT_COUNTER_UNIT;
            private global::System.Data.DataColumn columnLIMITCOUNTER_MAX;
            private global::System.Data.DataColumn columnACCOUNT_MODE_MAIN;
            private global::System.Data.DataColumn columnACCOUNT_MODE;
            private global::System.Data.DataColumn columnERROR_REPORT;
            private global::System.Data.DataColumn columnLIMIT_REPORT;
            private global::System.Data.DataColumn columnJOB_ERROR;
            private global::System.Data.DataColumn columnJOB_LIMMIT;
            private global::System.Data.DataColumn columnPRINT_PERMITTION;
            private global::System.Data.DataColumn columnCOPY_COUNTER;
            private global::System.Data.DataColumn columnACCOUNT_ID;
            private global::System.Data.DataColumn columnACCOUNT_STATUS;
            private global::System.Data.DataColumn columnACCOUNT_STATUS_INT;
            private global::System.Data.DataColumn columnACCOUNT_NAME;
            private global::System.Data.DataColumn columnACCOUNT_SUBNAME;
            private global::System.Data.DataColumn columnPRINT_TOTAL;
            private global::System.Data.DataColumn columnPRINT_FULLCOLOR;
            private global::System.Data.DataColumn columnPRINT_SINGLECOLOR;
            private global::System.Data.DataColumn columnPRINT_MONOCOLOR;
            private global::System.Data.DataColumn columnCOPY_TOTAL;
            private global::System.Data.DataColumn columnCOPY_FULLCOLOR;
            private global::System.Data.DataColumn columnCOPY_SINGLECOLOR;
            private global::System.Data.DataColumn columnCOPY_MONOCOLOR;
            private global::System.Data.DataColumn columnFAX_RECEIVE;
            private global::System.Data.DataColumn columnSCAN_TOTAL;
            private global::System.Data.DataColumn columnSCAN_COPY;
            private global::System.Data.DataColumn columnSCAN_FAX;
            private global::System.Data.DataColumn columnFAX_TRANSMISSION_PAGES;
            private global::System.Data.DataColumn columnFAX_TRANSMISSION_TIME;
            private global::System.Data.DataColumn columnDUPLEX_1_SIDED;
            private global::System.Data.DataColumn columnDUPLEX_2_SIDED;
            private global::System.Data.DataColumn columnCOMBINE_NONE;
            private global::System.Data.DataColumn columnCOMBINE_2_IN_1;
            private global::System.Data.DataColumn columnCOMBINE_4_IN_1;
            private global::System.Data.DataColumn columnPS_1;
            private global::System.Data.DataColumn columnPS_2;
            private global::System.Data.DataColumn columnPS_3;
            private global::System.Data.DataColumn columnPS_4;
            private global::System.Data.DataColumn columnPS_5;
            private global::System.Data.DataColumn columnPS_OTHER;
            private global::System.Data.DataColumn columnPRINT_TOTAL_R;
            private global::System.Data.DataColumn columnPRINT_FULLCOLOR_R;
            private global::System.Data.DataColumn columnPRINT_SINGLECOLOR_R;
            private global::System.Data.DataColumn columnCOPY_TOTAL_R;
            private global::System.Data.DataColumn columnCOPY_FULLCOLOR_R;
            private global::System.Data.DataColumn columnCOPY_SINGLECOLOR_R;
            private global::System.Data.DataColumn columnSCAN_TOTAL_R;
            private global::System.Data.DataColumn columnSCAN_OTHER_R;
            private global::System.Data.DataColumn columnFAX_TRANSMISSION_R;
            private global::System.Data.DataColumn columnFAX_TRANSMISSION_PORT_R;
            private global::System.Data.DataColumn columnTOTAL_COUNTER;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ACC_VIEWDataTable() {
                this.TableName = "ACC_VIEW";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ACC_VIEWDataTable(global::System.Data.DataTable table) {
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ACC_VIEWDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DEVICE_IDColumn {
                get {
                    return this.columnDEVICE_ID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DEVICE_STATUSColumn {
                get {
                    return this.columnDEVICE_STATUS;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DISPLAY_NAMEColumn {
                get {
                    return this.columnDISPLAY_NAME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IP_ADDRESSColumn {
                get {
                    return this.columnIP_ADDRESS;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IP_ADDRESS_FOR_SORTINGColumn {
                get {
                    return this.columnIP_ADDRESS_FOR_SORTING;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HOST_NAMEColumn {
                get {
                    return this.columnHOST_NAME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MODEL_NAMEColumn {
                get {
                    return this.columnMODEL_NAME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BASE_MODEL_NAMEColumn {
                get {
                    return this.columnBASE_MODEL_NAME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn COLOR_MONOColumn {
                get {
                    return this.columnCOLOR_MONO;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PRINTED_PAGE_TOTALColumn {
                get {
                    return this.columnPRINTED_PAGE_TOTAL;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SCANNED_PAGE_TOTALColumn {
                get {
                    return this.columnSCANNED_PAGE_TOTAL;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MANAGEColumn {
                get {
                    return this.columnMANAGE;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NUMBER_ACCOUNTSColumn {
                get {
                    return this.columnNUMBER_ACCOUNTS;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LIMIT_COUNTER_UNITColumn {
                get {
                    return this.columnLIMIT_COUNTER_UNIT;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LIMITCOUNTER_MAXColumn {
                get {
                    return this.columnLIMITCOUNTER_MAX;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ACCOUNT_MODE_MAINColumn {
                get {
                    return this.columnACCOUNT_MODE_MAIN;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ACCOUNT_MODEColumn {
                get {
                    return this.columnACCOUNT_MODE;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ERROR_REPORTColumn {
                get {
                    return this.columnERROR_REPORT;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LIMIT_REPORTColumn {
                get {
                    return this.columnLIMIT_REPORT;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn JOB_ERRORColumn {
                get {
                    return this.columnJOB_ERROR;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn JOB_LIMMITColumn {
                get {
                    return this.columnJOB_LIMMIT;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PRINT_PERMITTIONColumn {
                get {
                    return this.columnPRINT_PERMITTION;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn COPY_COUNTERColumn {
                get {
                    return this.columnCOPY_COUNTER;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ACCOUNT_IDColumn {
                get {
                    return this.columnACCOUNT_ID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ACCOUNT_STATUSColumn {
                get {
                    return this.columnACCOUNT_STATUS;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ACCOUNT_STATUS_INTColumn {
                get {
                    return this.columnACCOUNT_STATUS_INT;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ACCOUNT_NAMEColumn {
                get {
                    return this.columnACCOUNT_NAME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ACCOUNT_SUBNAMEColumn {
                get {
                    return this.columnACCOUNT_SUBNAME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PRINT_TOTALColumn {
                get {
                    return this.columnPRINT_TOTAL;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PRINT_FULLCOLORColumn {
                get {
                    return this.columnPRINT_FULLCOLOR;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PRINT_SINGLECOLORColumn {
                get {
                    return this.columnPRINT_SINGLECOLOR;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PRINT_MONOCOLORColumn {
                get {
                    return this.columnPRINT_MONOCOLOR;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn COPY_TOTALColumn {
                get {
                    return this.columnCOPY_TOTAL;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn COPY_FULLCOLORColumn {
                get {
                    return this.columnCOPY_FULLCOLOR;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn COPY_SINGLECOLORColumn {
                get {
                    return this.columnCOPY_SINGLECOLOR;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn COPY_MONOCOLORColumn {
                get {
                    return this.columnCOPY_MONOCOLOR;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FAX_RECEIVEColumn {
                get {
                    return this.columnFAX_RECEIVE;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SCAN_TOTALColumn {
                get {
                    return this.columnSCAN_TOTAL;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SCAN_COPYColumn {
                get {
                    return this.columnSCAN_COPY;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SCAN_FAXColumn {
                get {
                    return this.columnSCAN_FAX;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FAX_TRANSMISSION_PAGESColumn {
                get {
                    return this.columnFAX_TRANSMISSION_PAGES;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FAX_TRANSMISSION_TIMEColumn {
                get {
                    return this.columnFAX_TRANSMISSION_TIME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DUPLEX_1_SIDEDColumn {
                get {
                    return this.columnDUPLEX_1_SIDED;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DUPLEX_2_SIDEDColumn {
                get {
                    return this.columnDUPLEX_2_SIDED;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn COMBINE_NONEColumn {
                get {
                    return this.columnCOMBINE_NONE;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn COMBINE_2_IN_1Column {
                get {
                    return this.columnCOMBINE_2_IN_1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn COMBINE_4_IN_1Column {
                get {
                    return this.columnCOMBINE_4_IN_1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PS_1Column {
                get {
                    return this.columnPS_1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PS_2Column {
                get {
                    return this.columnPS_2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PS_3Column {
                get {
                    return this.columnPS_3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PS_4Column {
                get {
                    return this.columnPS_4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PS_5Column {
                get {
                    return this.columnPS_5;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PS_OTHERColumn {
                get {
                    return this.columnPS_OTHER;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PRINT_TOTAL_RColumn {
                get {
                    return this.columnPRINT_TOTAL_R;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PRINT_FULLCOLOR_RColumn {
                get {
                    return this.columnPRINT_FULLCOLOR_R;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PRINT_SINGLECOLOR_RColumn {
                get {
                    return this.columnPRINT_SINGLECOLOR_R;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn COPY_TOTAL_RColumn {
                get {
                    return this.columnCOPY_TOTAL_R;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn COPY_FULLCOLOR_RColumn {
                get {
                    return this.columnCOPY_FULLCOLOR_R;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn COPY_SINGLECOLOR_RColumn {
                get {
                    return this.columnCOPY_SINGLECOLOR_R;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SCAN_TOTAL_RColumn {
                get {
                    return this.columnSCAN_TOTAL_R;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SCAN_OTHER_RColumn {
                get {
                    return this.columnSCAN_OTHER_R;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FAX_TRANSMISSION_RColumn {
                get {
                    return this.columnFAX_TRANSMISSION_R;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FAX_TRANSMISSION_PORT_RColumn {
                get {
                    return this.columnFAX_TRANSMISSION_PORT_R;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TOTAL_COUNTERColumn {
                get {
                    return this.columnTOTAL_COUNTER;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ACC_VIEWRow this[int index] {
                get {
                    return ((ACC_VIEWRow)(this.Rows[index]));
                }
            }
            
            public event ACC_VIEWRowChangeEventHandler ACC_VIEWRowChanging;
            
            public event ACC_VIEWRowChangeEventHandler ACC_VIEWRowChanged;
            
            public event ACC_VIEWRowChangeEventHandler ACC_VIEWRowDeleting;
            
            public event ACC_VIEWRowChangeEventHandler ACC_VIEWRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddACC_VIEWRow(ACC_VIEWRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ACC_VIEWRow AddACC_VIEWRow(string DEVICE_ID, string DEVICE_STATUS, string DISPLAY_NAME, string IP_ADDRESS, string IP_ADDRESS_FOR_SORTING, string HOST_NAME, string MODEL_NAME, string BASE_MODEL_NAME, string COLOR_MONO, decimal PRINTED_PAGE_TOTAL, decimal SCANNED_PAGE_TOTAL, int MANAGE, string NUMBER_ACCOUNTS, string LIMIT_COUNTER_UNIT, string LIMITCOUNTER_MAX, string ACCOUNT_MODE_MAIN, string ACCOUNT_MODE, string ERROR_REPORT, string LIMIT_REPORT, string JOB_ERROR, string JOB_LIMMIT, string PRINT_PERMITTION, string COPY_COUNTER, string ACCOUNT_ID, string ACCOUNT_STATUS, decimal ACCOUNT_STATUS_INT, string ACCOUNT_NAME, string ACCOUNT_SUBNAME, decimal PRINT_TOTAL, decimal PRINT_FULLCOLOR, decimal PRINT_SINGLECOLOR, decimal PRINT_MONOCOLOR, decimal COPY_TOTAL, decimal COPY_FULLCOLOR, decimal COPY_SINGLECOLOR, decimal COPY_MONOCOLOR, decimal FAX_RECEIVE, decimal SCAN_TOTAL, decimal SCAN_COPY, decimal SCAN_FAX, decimal FAX_TRANSMISSION_PAGES, decimal FAX_TRANSMISSION_TIME, decimal DUPLEX_1_SIDED, decimal DUPLEX_2_SIDED, decimal COMBINE_NONE, decimal COMBINE_2_IN_1, decimal COMBINE_4_IN_1, decimal PS_1, decimal PS_2, decimal PS_3, decimal PS_4, decimal PS_5, decimal PS_OTHER, string PRINT_TOTAL_R, string PRINT_FULLCOLOR_R, string PRINT_SINGLECOLOR_R, string COPY_TOTAL_R, string COPY_FULLCOLOR_R, string COPY_SINGLECOLOR_R, string SCAN_TOTAL_R, string SCAN_OTHER_R, string FAX_TRANSMISSION_R, string FAX_TRANSMISSION_PORT_R, string TOTAL_COUNTER) {
                ACC_VIEWRow rowACC_VIEWRow = ((ACC_VIEWRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        DEVICE_ID,
                        DEVICE_STATUS,
                        DISPLAY_NAME,
                        IP_ADDRESS,
                        IP_ADDRESS_FOR_SORTING,
                        HOST_NAME,
                        MODEL_NAME,
                        BASE_MODEL_NAME,
                        COLOR_MONO,
                        PRINTED_PAGE_TOTAL,
                        SCANNED_PAGE_TOTAL,
                        MANAGE,
                        NUMBER_ACCOUNTS,
                        LIMIT_COUNTER_UNIT,
                        LIMITCOUNTER_MAX,
                        ACCOUNT_MODE_MAIN,
                        ACCOUNT_MODE,
                        ERROR_REPORT,
                        LIMIT_REPORT,
                        JOB_ERROR,
                        JOB_LIMMIT,
                        PRINT_PERMITTION,
                        COPY_COUNTER,
                        ACCOUNT_ID,
                        ACCOUNT_STATUS,
                        ACCOUNT_STATUS_INT,
                        ACCOUNT_NAME,
                        ACCOUNT_SUBNAME,
                        PRINT_TOTAL,
                        PRINT_FULLCOLOR,
                        PRINT_SINGLECOLOR,
                        PRINT_MONOCOLOR,
                        COPY_TOTAL,
                        COPY_FULLCOLOR,
                        COPY_SINGLECOLOR,
                        COPY_MONOCOLOR,
                        FAX_RECEIVE,
                        SCAN_TOTAL,
                        SCAN_COPY,
                        SCAN_FAX,
                        FAX_TRANSMISSION_PAGES,
                        FAX_TRANSMISSION_TIME,
                        DUPLEX_1_SIDED,
                        DUPLEX_2_SIDED,
                        COMBINE_NONE,
                        COMBINE_2_IN_1,
                        COMBINE_4_IN_1,
                        PS_1,
                        PS_2,
                        PS_3,
                        PS_4,
                        PS_5,
                        PS_OTHER,
                        PRINT_TOTAL_R,
                        PRINT_FULLCOLOR_R,
                        PRINT_SINGLECOLOR_R,
                        COPY_TOTAL_R,
                        COPY_FULLCOLOR_R,
                        COPY_SINGLECOLOR_R,
                        SCAN_TOTAL_R,
                        SCAN_OTHER_R,
                        FAX_TRANSMISSION_R,
                        FAX_TRANSMISSION_PORT_R,
                        TOTAL_COUNTER};
                rowACC_VIEWRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowACC_VIEWRow);
                return rowACC_VIEWRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ACC_VIEWDataTable cln = ((ACC_VIEWDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ACC_VIEWDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDEVICE_ID = base.Columns["DEVICE_ID"];
                this.columnDEVICE_STATUS = base.Columns["DEVICE_STATUS"];
                this.columnDISPLAY_NAME = base.Columns["DISPLAY_NAME"];
                this.columnIP_ADDRESS = base.Columns["IP_ADDRESS"];
                this.columnIP_ADDRESS_FOR_SORTING = base.Columns["IP_ADDRESS_FOR_SORTING"];
                this.columnHOST_NAME = base.Columns["HOST_NAME"];
                this.columnMODEL_NAME = base.Columns["MODEL_NAME"];
                this.columnBASE_MODEL_NAME = base.Columns["BASE_MODEL_NAME"];
                this.columnCOLOR_MONO = base.Columns["COLOR_MONO"];
                this.columnPRINTED_PAGE_TOTAL = base.Columns["PRINTED_PAGE_TOTAL"];
                this.columnSCANNED_PAGE_TOTAL = base.Columns["SCANNED_PAGE_TOTAL"];
                this.columnMANAGE = base.Columns["MANAGE"];
                this.columnNUMBER_ACCOUNTS = base.Columns["NUMBER_ACCOUNTS"];
                this.columnLIMIT_COUNTER_UNIT = base.Columns["LIMIT_COUNTER_UNIT"];
                this.columnLIMITCOUNTER_MAX = base.Columns["LIMITCOUNTER_MAX"];
                this.columnACCOUNT_MODE_MAIN = base.Columns["ACCOUNT_MODE_MAIN"];
                this.columnACCOUNT_MODE = base.Columns["ACCOUNT_MODE"];
                this.columnERROR_REPORT = base.Columns["ERROR_REPORT"];
                this.columnLIMIT_REPORT = base.Columns["LIMIT_REPORT"];
                this.columnJOB_ERROR = base.Columns["JOB_ERROR"];
                this.columnJOB_LIMMIT = base.Columns["JOB_LIMMIT"];
                this.columnPRINT_PERMITTION = base.Columns["PRINT_PERMITTION"];
                this.columnCOPY_COUNTER = base.Columns["COPY_COUNTER"];
                this.columnACCOUNT_ID = base.Columns["ACCOUNT_ID"];
                this.columnACCOUNT_STATUS = base.Columns["ACCOUNT_STATUS"];
                this.columnACCOUNT_STATUS_INT = base.Columns["ACCOUNT_STATUS_INT"];
                this.columnACCOUNT_NAME = base.Columns["ACCOUNT_NAME"];
                this.columnACCOUNT_SUBNAME = base.Columns["ACCOUNT_SUBNAME"];
                this.columnPRINT_TOTAL = base.Columns["PRINT_TOTAL"];
                this.columnPRINT_FULLCOLOR = base.Columns["PRINT_FULLCOLOR"];
                this.columnPRINT_SINGLECOLOR = base.Columns["PRINT_SINGLECOLOR"];
                this.columnPRINT_MONOCOLOR = base.Columns["PRINT_MONOCOLOR"];
                this.columnCOPY_TOTAL = base.Columns["COPY_TOTAL"];
                this.columnCOPY_FULLCOLOR = base.Columns["COPY_FULLCOLOR"];
                this.columnCOPY_SINGLECOLOR = base.Columns["COPY_SINGLECOLOR"];
                this.columnCOPY_MONOCOLOR = base.Columns["COPY_MONOCOLOR"];
                this.columnFAX_RECEIVE = base.Columns["FAX_RECEIVE"];
                this.columnSCAN_TOTAL = base.Columns["SCAN_TOTAL"];
                this.columnSCAN_COPY = base.Columns["SCAN_COPY"];
                this.columnSCAN_FAX = base.Columns["SCAN_FAX"];
                this.columnFAX_TRANSMISSION_PAGES = base.Columns["FAX_TRANSMISSION_PAGES"];
                this.columnFAX_TRANSMISSION_TIME = base.Columns["FAX_TRANSMISSION_TIME"];
                this.columnDUPLEX_1_SIDED = base.Columns["DUPLEX_1_SIDED"];
                this.columnDUPLEX_2_SIDED = base.Columns["DUPLEX_2_SIDED"];
                this.columnCOMBINE_NONE = base.Columns["COMBINE_NONE"];
                this.columnCOMBINE_2_IN_1 = base.Columns["COMBINE_2_IN_1"];
                this.columnCOMBINE_4_IN_1 = base.Columns["COMBINE_4_IN_1"];
                this.columnPS_1 = base.Columns["PS_1"];
                this.columnPS_2 = base.Columns["PS_2"];
                this.columnPS_3 = base.Columns["PS_3"];
                this.columnPS_4 = base.Columns["PS_4"];
                this.columnPS_5 = base.Columns["PS_5"];
                this.columnPS_OTHER = base.Columns["PS_OTHER"];
                this.columnPRINT_TOTAL_R = base.Columns["PRINT_TOTAL_R"];
                this.columnPRINT_FULLCOLOR_R = base.Columns["PRINT_FULLCOLOR_R"];
                this.columnPRINT_SINGLECOLOR_R = base.Columns["PRINT_SINGLECOLOR_R"];
                this.columnCOPY_TOTAL_R = base.Columns["COPY_TOTAL_R"];
                this.columnCOPY_FULLCOLOR_R = base.Columns["COPY_FULLCOLOR_R"];
                this.columnCOPY_SINGLECOLOR_R = base.Columns["COPY_SINGLECOLOR_R"];
                this.columnSCAN_TOTAL_R = base.Columns["SCAN_TOTAL_R"];
                this.columnSCAN_OTHER_R = base.Columns["SCAN_OTHER_R"];
                this.columnFAX_TRANSMISSION_R = base.Columns["FAX_TRANSMISSION_R"];
                this.columnFAX_TRANSMISSION_PORT_R = base.Columns["FAX_TRANSMISSION_PORT_R"];
                this.columnTOTAL_COUNTER = base.Columns["TOTAL_COUNTER"];
            }
        }
    }
}
