namespace Fenvevo.Account.Data.AccountInfoData
{
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class AccountInfoDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ACCOUNTING_DEVICESDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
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
            public global::System.Data.DataColumn MANAGEColumn {
                get {
                    return this.columnMANAGE;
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
            public global::System.Data.DataColumn SCAN_OTHERColumn {
                get {
                    return this.columnSCAN_OTHER;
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
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ACCOUNTING_DEVICESRow this[int index] {
                get {
                    return ((ACCOUNTING_DEVICESRow)(this.Rows[index]));
                }
            }
            
            public event ACCOUNTING_DEVICESRowChangeEventHandler ACCOUNTING_DEVICESRowChanging;
            
            public event ACCOUNTING_DEVICESRowChangeEventHandler ACCOUNTING_DEVICESRowChanged;
            
            public event ACCOUNTING_DEVICESRowChangeEventHandler ACCOUNTING_DEVICESRowDeleting;
            
            public event ACCOUNTING_DEVICESRowChangeEventHandler ACCOUNTING_DEVICESRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddACCOUNTING_DEVICESRow(ACCOUNTING_DEVICESRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ACCOUNTING_DEVICESRow AddACCOUNTING_DEVICESRow(string DEVICE_ID, string DEVICE_STATUS, string DISPLAY_NAME, string IP_ADDRESS, string IP_ADDRESS_FOR_SORTING, string HOST_NAME, string MODEL_NAME, string BASE_MODEL_NAME, int MANAGE, string COLOR_MONO, decimal PRINTED_PAGE_TOTAL, decimal SCANNED_PAGE_TOTAL, decimal PRINT_TOTAL, decimal PRINT_FULLCOLOR, decimal PRINT_SINGLECOLOR, decimal PRINT_MONOCOLOR, decimal COPY_TOTAL, decimal COPY_FULLCOLOR, decimal COPY_SINGLECOLOR, decimal COPY_MONOCOLOR, decimal FAX_RECEIVE, decimal SCAN_TOTAL, decimal SCAN_COPY, decimal SCAN_FAX, decimal SCAN_OTHER, decimal FAX_TRANSMISSION_PAGES, decimal FAX_TRANSMISSION_TIME, decimal DUPLEX_1_SIDED, decimal DUPLEX_2_SIDED, decimal COMBINE_NONE, decimal COMBINE_2_IN_1, decimal COMBINE_4_IN_1, decimal PS_1, decimal PS_2, decimal PS_3, decimal PS_4, decimal PS_5, decimal PS_OTHER) {
                ACCOUNTING_DEVICESRow rowACCOUNTING_DEVICESRow = ((ACCOUNTING_DEVICESRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        DEVICE_ID,
                        DEVICE_STATUS,
                        DISPLAY_NAME,
                        IP_ADDRESS,
                        IP_ADDRESS_FOR_SORTING,
                        HOST_NAME,
                        MODEL_NAME,
                        BASE_MODEL_NAME,
                        MANAGE,
                        COLOR_MONO,
                        PRINTED_PAGE_TOTAL,
                        SCANNED_PAGE_TOTAL,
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
                        SCAN_OTHER,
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
                        PS_OTHER};
                rowACCOUNTING_DEVICESRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowACCOUNTING_DEVICESRow);
                return rowACCOUNTING_DEVICESRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ACCOUNTING_DEVICESRow FindByDEVICE_ID(string DEVICE_ID) {
                return ((ACCOUNTING_DEVICESRow)(this.Rows.Find(new object[] {
                            DEVICE_ID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ACCOUNTING_DEVICESDataTable cln = ((ACCOUNTING_DEVICESDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ACCOUNTING_DEVICESDataTable();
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
                this.columnMANAGE = base.Columns["MANAGE"];
                this.columnCOLOR_MONO = base.Columns["COLOR_MONO"];
                this.columnPRINTED_PAGE_TOTAL = base.Columns["PRINTED_PAGE_TOTAL"];
                this.columnSCANNED_PAGE_TOTAL = base.Columns["SCANNED_PAGE_TOTAL"];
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
                this.columnSCAN_OTHER = base.Columns["SCAN_OTHER"];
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
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDEVICE_ID = new global::System.Data.DataColumn("DEVICE_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEVICE_ID);
                this.columnDEVICE_STATUS = new global::System.Data.DataColumn("DEVICE_STATUS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEVICE_STATUS);
                this.columnDISPLAY_NAME = new global::System.Data.DataColumn("DISPLAY_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDISPLAY_NAME);
                this.columnIP_ADDRESS = new global::System.Data.DataColumn("IP_ADDRESS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIP_ADDRESS);
                this.columnIP_ADDRESS_FOR_SORTING = new global::System.Data.DataColumn("IP_ADDRESS_FOR_SORTING", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIP_ADDRESS_FOR_SORTING);
                this.columnHOST_NAME = new global::System.Data.DataColumn("HOST_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHOST_NAME);
                this.columnMODEL_NAME = new global::System.Data.DataColumn("MODEL_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMODEL_NAME);
                this.columnBASE_MODEL_NAME = new global::System.Data.DataColumn("BASE_MODEL_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBASE_MODEL_NAME);
                this.columnMANAGE = new global::System.Data.DataColumn("MANAGE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMANAGE);
                this.columnCOLOR_MONO = new global::System.Data.DataColumn("COLOR_MONO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR_MONO);
                this.columnPRINTED_PAGE_TOTAL = new global::System.Data.DataColumn("PRINTED_PAGE_TOTAL", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINTED_PAGE_TOTAL);
                this.columnSCANNED_PAGE_TOTAL = new global::System.Data.DataColumn("SCANNED_PAGE_TOTAL", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCANNED_PAGE_TOTAL);
                this.columnPRINT_TOTAL = new global::System.Data.DataColumn("PRINT_TOTAL", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINT_TOTAL);
                this.columnPRINT_FULLCOLOR = new global::System.Data.DataColumn("PRINT_FULLCOLOR", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINT_FULLCOLOR);
                this.columnPRINT_SINGLECOLOR = new global::System.Data.DataColumn("PRINT_SINGLECOLOR", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINT_SINGLECOLOR);
                this.columnPRINT_MONOCOLOR = new global::System.Data.DataColumn("PRINT_MONOCOLOR", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINT_MONOCOLOR);
                this.columnCOPY_TOTAL = new global::System.Data.DataColumn("COPY_TOTAL", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOPY_TOTAL);
                this.columnCOPY_FULLCOLOR = new global::System.Data.DataColumn("COPY_FULLCOLOR", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOPY_FULLCOLOR);
                this.columnCOPY_SINGLECOLOR = new global::System.Data.DataColumn("COPY_SINGLECOLOR", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOPY_SINGLECOLOR);
                this.columnCOPY_MONOCOLOR = new global::System.Data.DataColumn("COPY_MONOCOLOR", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOPY_MONOCOLOR);
                this.columnFAX_RECEIVE = new global::System.Data.DataColumn("FAX_RECEIVE", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFAX_RECEIVE);
                this.columnSCAN_TOTAL = new global::System.Data.DataColumn("SCAN_TOTAL", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCAN_TOTAL);
                this.columnSCAN_COPY = new global::System.Data.DataColumn("SCAN_COPY", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCAN_COPY);
                this.columnSCAN_FAX = new global::System.Data.DataColumn("SCAN_FAX", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCAN_FAX);
                this.columnSCAN_OTHER = new global::System.Data.DataColumn("SCAN_OTHER", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCAN_OTHER);
                this.columnFAX_TRANSMISSION_PAGES = new global::System.Data.DataColumn("FAX_TRANSMISSION_PAGES", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFAX_TRANSMISSION_PAGES);
                this.columnFAX_TRANSMISSION_TIME = new global::System.Data.DataColumn("FAX_TRANSMISSION_TIME", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFAX_TRANSMISSION_TIME);
                this.columnDUPLEX_1_SIDED = new global::System.Data.DataColumn("DUPLEX_1_SIDED", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDUPLEX_1_SIDED);
                this.columnDUPLEX_2_SIDED = new global::System.Data.DataColumn("DUPLEX_2_SIDED", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDUPLEX_2_SIDED);
                this.columnCOMBINE_NONE = new global::System.Data.DataColumn("COMBINE_NONE", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOMBINE_NONE);
                this.columnCOMBINE_2_IN_1 = new global::System.Data.DataColumn("COMBINE_2_IN_1", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOMBINE_2_IN_1);
                this.columnCOMBINE_4_IN_1 = new global::System.Data.DataColumn("COMBINE_4_IN_1", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOMBINE_4_IN_1);
                this.columnPS_1 = new global::System.Data.DataColumn("PS_1", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPS_1);
                this.columnPS_2 = new global::System.Data.DataColumn("PS_2", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPS_2);
                this.columnPS_3 = new global::System.Data.DataColumn("PS_3", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPS_3);
                this.columnPS_4 = new global::System.Data.DataColumn("PS_4", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPS_4);
                this.columnPS_5 = new global::System.Data.DataColumn("PS_5", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPS_5);
                this.columnPS_OTHER = new global::System.Data.DataColumn("PS_OTHER", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPS_OTHER);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnDEVICE_ID}, true));
                this.columnDEVICE_ID.AllowDBNull = false;
                this.columnDEVICE_ID.Unique = true;
                this.columnDEVICE_ID.MaxLength = 64;
                this.columnDEVICE_STATUS.MaxLength = 32;
                this.columnDISPLAY_NAME.MaxLength = 64;
                this.columnIP_ADDRESS.MaxLength = 128;
                this.columnIP_ADDRESS_FOR_SORTING.MaxLength = 128;
                this.columnHOST_NAME.MaxLength = 64;
                this.columnMODEL_NAME.MaxLength = 64;
                this.columnBASE_MODEL_NAME.MaxLength = 64;
                this.columnCOLOR_MONO.MaxLength = 16;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ACCOUNTING_DEVICESRow NewACCOUNTING_DEVICESRow() {
                return ((ACCOUNTING_DEVICESRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ACCOUNTING_DEVICESRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ACCOUNTING_DEVICESRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ACCOUNTING_DEVICESRowChanged != null)) {
                    this.ACCOUNTING_DEVICESRowChanged(this, new ACCOUNTING_DEVICESRowChangeEvent(((ACCOUNTING_DEVICESRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ACCOUNTING_DEVICESRowChanging != null)) {
                    this.ACCOUNTING_DEVICESRowChanging(this, new ACCOUNTING_DEVICESRowChangeEvent(((ACCOUNTING_DEVICESRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ACCOUNTING_DEVICESRowDeleted != null)) {
                    this.ACCOUNTING_DEVICESRowDeleted(this, new ACCOUNTING_DEVICESRowChangeEvent(((ACCOUNTING_DEVICESRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ACCOUNTING_DEVICESRowDeleting != null)) {
                    this.ACCOUNTING_DEVICESRowDeleting(this, new ACCOUNTING_DEVICESRowChangeEvent(((ACCOUNTING_DEVICESRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveACCOUNTING_DEVICESRow(ACCOUNTING_DEVICESRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                AccountInfoDataSet ds = new AccountInfoDataSet();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "ACCOUNTING_DEVICESDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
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
    }
}

#pragma warning restore 1591
