/*
 * Holds device and account usage data in memory as a typed DataSet with two tables. ACC_VIEW is
 * wide: it combines device fields (identity, status, address, model, limit and account-mode
 * settings) with one account's decimal counters and a set of string *_R fields. ACC_COUNTERS is
 * narrower and is keyed by DEVICE_ID and ACCOUNT_ID. It holds the per-account counters plus an
 * UPDATED column. Each table builds its columns once, creates every row as its own typed row class
 * and re-raises DataTable's row events as typed events. GetTypedTableSchema is the static hook
 * that XML serialization calls to describe a table, and it makes sure the whole dataset schema is
 * added to the caller's schema set only when an equal copy is not already there.
 */
namespace Fenvevo.Account.Data.AccountInfoData {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class AccountInfoDataSet : global::System.Data.DataSet {

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ACC_VIEWDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Creates every ACC_VIEW column and then sets the string length caps. The order of the
            /// Columns.Add calls fixes the column ordinals, so positional access such as row[0] or
            /// ItemArray, and the element order in XML output, all follow this sequence. Every
            /// column uses MappingType.Element, so it is written as a child element rather than an
            /// attribute. Counts are decimal, MANAGE is int and every other field, including all
            /// the *_R fields, is a string.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // DEVICE_ID is added first, so it is ordinal 0. Code that reads ItemArray by index
                // depends on this position.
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
                this.columnCOLOR_MONO = new global::System.Data.DataColumn("COLOR_MONO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR_MONO);
                // The device-level page totals are decimal, as are the account counters further
                // down. A decimal holds whole counts far beyond Int32's range without overflowing.
                this.columnPRINTED_PAGE_TOTAL = new global::System.Data.DataColumn("PRINTED_PAGE_TOTAL", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINTED_PAGE_TOTAL);
                this.columnSCANNED_PAGE_TOTAL = new global::System.Data.DataColumn("SCANNED_PAGE_TOTAL", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCANNED_PAGE_TOTAL);
                // MANAGE is the only int column. A stored value that cannot be converted to Int32,
                // or that lies outside its range, fails with an exception instead of being
                // truncated.
                this.columnMANAGE = new global::System.Data.DataColumn("MANAGE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMANAGE);
                this.columnNUMBER_ACCOUNTS = new global::System.Data.DataColumn("NUMBER_ACCOUNTS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUMBER_ACCOUNTS);
                this.columnLIMIT_COUNTER_UNIT = new global::System.Data.DataColumn("LIMIT_COUNTER_UNIT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLIMIT_COUNTER_UNIT);
                this.columnLIMITCOUNTER_MAX = new global::System.Data.DataColumn("LIMITCOUNTER_MAX", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLIMITCOUNTER_MAX);
                this.columnACCOUNT_MODE_MAIN = new global::System.Data.DataColumn("ACCOUNT_MODE_MAIN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCOUNT_MODE_MAIN);
                this.columnACCOUNT_MODE = new global::System.Data.DataColumn("ACCOUNT_MODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCOUNT_MODE);
                this.columnERROR_REPORT = new global::System.Data.DataColumn("ERROR_REPORT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnERROR_REPORT);
                this.columnLIMIT_REPORT = new global::System.Data.DataColumn("LIMIT_REPORT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLIMIT_REPORT);
                this.columnJOB_ERROR = new global::System.Data.DataColumn("JOB_ERROR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJOB_ERROR);
                this.columnJOB_LIMMIT = new global::System.Data.DataColumn("JOB_LIMMIT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJOB_LIMMIT);
                this.columnPRINT_PERMITTION = new global::System.Data.DataColumn("PRINT_PERMITTION", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINT_PERMITTION);
                this.columnCOPY_COUNTER = new global::System.Data.DataColumn("COPY_COUNTER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOPY_COUNTER);
                // The account fields start here and carry the same names as the columns in
                // ACC_COUNTERS, so data from that table can be matched into this view by column
                // name.
                this.columnACCOUNT_ID = new global::System.Data.DataColumn("ACCOUNT_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCOUNT_ID);
                this.columnACCOUNT_STATUS = new global::System.Data.DataColumn("ACCOUNT_STATUS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCOUNT_STATUS);
                // ACCOUNT_STATUS_INT (decimal) sits beside the string ACCOUNT_STATUS. Nothing in
                // this table keeps the two in step, so whoever fills a row must set both.
                this.columnACCOUNT_STATUS_INT = new global::System.Data.DataColumn("ACCOUNT_STATUS_INT", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCOUNT_STATUS_INT);
                this.columnACCOUNT_NAME = new global::System.Data.DataColumn("ACCOUNT_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCOUNT_NAME);
                this.columnACCOUNT_SUBNAME = new global::System.Data.DataColumn("ACCOUNT_SUBNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCOUNT_SUBNAME);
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
                this.columnFAX_TRANSMISSION_PAGES = new global::System.Data.DataColumn("FAX_TRANSMISSION_PAGES", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFAX_TRANSMISSION_PAGES);
                this.columnFAX_TRANSMISSION_TIME = new global::System.Data.DataColumn("FAX_TRANSMISSION_TIME", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFAX_TRANSMISSION_TIME);
                // The duplex, combine and PS_* columns are plain decimal counters with no
                // expression or default. An unset value reads as DBNull, not zero.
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
                // The *_R columns are strings, so sorting or comparing them is textual, not
                // numeric. For example, a DataView sorted on PRINT_TOTAL_R puts "100" before "9",
                // and summing them needs a parse first.
                this.columnPRINT_TOTAL_R = new global::System.Data.DataColumn("PRINT_TOTAL_R", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINT_TOTAL_R);
                this.columnPRINT_FULLCOLOR_R = new global::System.Data.DataColumn("PRINT_FULLCOLOR_R", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINT_FULLCOLOR_R);
                this.columnPRINT_SINGLECOLOR_R = new global::System.Data.DataColumn("PRINT_SINGLECOLOR_R", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINT_SINGLECOLOR_R);
                this.columnCOPY_TOTAL_R = new global::System.Data.DataColumn("COPY_TOTAL_R", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOPY_TOTAL_R);
                this.columnCOPY_FULLCOLOR_R = new global::System.Data.DataColumn("COPY_FULLCOLOR_R", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOPY_FULLCOLOR_R);
                this.columnCOPY_SINGLECOLOR_R = new global::System.Data.DataColumn("COPY_SINGLECOLOR_R", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOPY_SINGLECOLOR_R);
                this.columnSCAN_TOTAL_R = new global::System.Data.DataColumn("SCAN_TOTAL_R", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCAN_TOTAL_R);
                this.columnSCAN_OTHER_R = new global::System.Data.DataColumn("SCAN_OTHER_R", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCAN_OTHER_R);
                this.columnFAX_TRANSMISSION_R = new global::System.Data.DataColumn("FAX_TRANSMISSION_R", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFAX_TRANSMISSION_R);
                this.columnFAX_TRANSMISSION_PORT_R = new global::System.Data.DataColumn("FAX_TRANSMISSION_PORT_R", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFAX_TRANSMISSION_PORT_R);
                // TOTAL_COUNTER is added last, so it has the highest ordinal in ACC_VIEW.
                this.columnTOTAL_COUNTER = new global::System.Data.DataColumn("TOTAL_COUNTER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTOTAL_COUNTER);
                // MaxLength applies only to string columns, and the decimal and int columns get no
                // cap. Assigning a longer string to a capped column throws instead of truncating.
                // The caps are also written out as length limits when the table's schema is
                // exported.
                this.columnDEVICE_ID.MaxLength = 64;
                this.columnDEVICE_STATUS.MaxLength = 32;
                this.columnDISPLAY_NAME.MaxLength = 64;
                this.columnIP_ADDRESS.MaxLength = 128;
                this.columnIP_ADDRESS_FOR_SORTING.MaxLength = 128;
                this.columnHOST_NAME.MaxLength = 64;
                this.columnMODEL_NAME.MaxLength = 64;
                this.columnBASE_MODEL_NAME.MaxLength = 64;
                // COLOR_MONO is capped at 16 characters, tighter than most text fields here, so
                // any longer value is rejected on assignment.
                this.columnCOLOR_MONO.MaxLength = 16;
                this.columnNUMBER_ACCOUNTS.MaxLength = 64;
                this.columnLIMIT_COUNTER_UNIT.MaxLength = 64;
                this.columnLIMITCOUNTER_MAX.MaxLength = 64;
                this.columnACCOUNT_MODE_MAIN.MaxLength = 64;
                this.columnACCOUNT_MODE.MaxLength = 64;
                this.columnERROR_REPORT.MaxLength = 64;
                this.columnLIMIT_REPORT.MaxLength = 64;
                this.columnJOB_ERROR.MaxLength = 64;
                this.columnJOB_LIMMIT.MaxLength = 64;
                this.columnPRINT_PERMITTION.MaxLength = 64;
                this.columnCOPY_COUNTER.MaxLength = 64;
                // ACCOUNT_ID allows only 16 characters and ACCOUNT_NAME only 32, less than the 64
                // used by most fields. For example, a 17-character account id is rejected when
                // stored in this table.
                this.columnACCOUNT_ID.MaxLength = 16;
                this.columnACCOUNT_STATUS.MaxLength = 32;
                this.columnACCOUNT_NAME.MaxLength = 32;
                this.columnACCOUNT_SUBNAME.MaxLength = 64;
                this.columnPRINT_TOTAL_R.MaxLength = 64;
                this.columnPRINT_FULLCOLOR_R.MaxLength = 64;
                this.columnPRINT_SINGLECOLOR_R.MaxLength = 64;
                this.columnCOPY_TOTAL_R.MaxLength = 64;
                this.columnCOPY_FULLCOLOR_R.MaxLength = 64;
                this.columnCOPY_SINGLECOLOR_R.MaxLength = 64;
                this.columnSCAN_TOTAL_R.MaxLength = 64;
                this.columnSCAN_OTHER_R.MaxLength = 64;
                this.columnFAX_TRANSMISSION_R.MaxLength = 64;
                this.columnFAX_TRANSMISSION_PORT_R.MaxLength = 64;
                this.columnTOTAL_COUNTER.MaxLength = 64;
            }
            
            /// <summary>
            /// Returns a detached row that carries this table's schema and default values. The row
            /// is not part of the table until it is passed to Rows.Add. The cast always holds
            /// because NewRowFromBuilder builds ACC_VIEWRow instances.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ACC_VIEWRow NewACC_VIEWRow() {
                return ((ACC_VIEWRow)(this.NewRow()));
            }
            
            /// <summary>
            /// DataTable calls this for every row it creates, whether through NewRow, Load, merge
            /// or XML reads. As a result, every row in this table is an ACC_VIEWRow, which the
            /// casts in NewACC_VIEWRow and the event hooks rely on.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ACC_VIEWRow(builder);
            }
            
            /// <summary>
            /// Reports the typed row class to DataTable, which uses it when it allocates arrays of
            /// rows for this table, so those arrays are ACC_VIEWRow arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ACC_VIEWRow);
            }
            
            /// <summary>
            /// Runs the base handler first, so listeners on the untyped RowChanged event are
            /// notified before the typed ACC_VIEWRowChanged event. The null check skips building
            /// the event argument when nobody has subscribed. The DataRowAction value (Add, Change,
            /// Commit and so on) is passed through unchanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ACC_VIEWRowChanged != null)) {
                    this.ACC_VIEWRowChanged(this, new ACC_VIEWRowChangeEvent(((ACC_VIEWRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Fires before the change is applied. A handler on either the untyped or the typed
            /// event that throws stops the change from taking effect.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ACC_VIEWRowChanging != null)) {
                    this.ACC_VIEWRowChanging(this, new ACC_VIEWRowChangeEvent(((ACC_VIEWRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// By the time this fires, the row is in the Deleted state. Its current values can no
            /// longer be read, so typed handlers must ask for DataRowVersion.Original.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ACC_VIEWRowDeleted != null)) {
                    this.ACC_VIEWRowDeleted(this, new ACC_VIEWRowChangeEvent(((ACC_VIEWRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Fires before the delete, while the row's current values are still readable. This is
            /// the last point at which handlers can inspect them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ACC_VIEWRowDeleting != null)) {
                    this.ACC_VIEWRowDeleting(this, new ACC_VIEWRowChangeEvent(((ACC_VIEWRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Rows.Remove detaches the row at once instead of marking it Deleted. No deletion is
            /// left for change tracking to report, and the row must belong to this table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveACC_VIEWRow(ACC_VIEWRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Supplies the XML schema type for this table. It returns a complex type made of two
            /// wildcards and two fixed attributes, and it ensures the full dataset schema is
            /// present in xs. The dataset schema is added only when xs holds no byte-for-byte equal
            /// schema under the same target namespace, so repeated calls do not add duplicates.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                // A new, empty dataset is created on every call, only to read its Namespace and
                // its serializable schema.
                AccountInfoDataSet ds = new AccountInfoDataSet();
                // The first wildcard accepts any number of elements, including none, from the XML
                // Schema namespace with lax checking, so an inline schema may come before the
                // data.
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                // The second wildcard requires exactly one element from the DiffGram namespace,
                // because MaxOccurs is left at its default of 1. That element carries the rows and
                // their change state.
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                // The namespace and tableTypeName attributes have fixed values naming the dataset
                // namespace and this table class, so a reader of the schema can tell which typed
                // table the element maps to.
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "ACC_VIEWDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                // This is the schema for the whole dataset, not just this table. It is the schema
                // that is compared below and added if needed.
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                // Comparison happens only when xs already holds some schema under the same target
                // namespace. Otherwise the code goes straight to xs.Add.
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        // The dataset schema is serialized once into s1. For each candidate, s2 is
                        // emptied with SetLength(0) before that candidate is written into it, so
                        // stale bytes from an earlier candidate never take part in the comparison.
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            // Candidates whose serialized length differs from s1 are skipped
                            // without a byte scan. Both streams are rewound before the scan
                            // because writing left them at their ends.
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                // Reads one byte from each stream per step. The loop ends either
                                // when s1's position reaches its length or when a pair of bytes
                                // differs.
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                // When the scan ran s1 to its end, the candidate counts as the
                                // same schema. The method then returns without adding anything to
                                // xs.
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        // The finally block closes both streams on every path, including the early
                        // return from inside the loop.
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                // Reached when no candidate matched, or when xs held nothing under this namespace.
                // The dataset schema is then added so xs contains it.
                xs.Add(dsSchema);
                return type;
            }
        }
        
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class ACC_COUNTERSDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Each of these fields holds one ACC_COUNTERS column object, and the matching *Column
            /// property returns it. DEVICE_ID and ACCOUNT_ID together identify which device and
            /// account a counter row belongs to.
            /// </summary>
            private global::System.Data.DataColumn columnDEVICE_ID;
            
            private global::System.Data.DataColumn columnACCOUNT_ID;
            
            private global::System.Data.DataColumn columnACCOUNT_STATUS;
            
            /// <summary>
            /// ACCOUNT_STATUS_INT sits beside ACCOUNT_STATUS here too, mirroring the pair in
            /// ACC_VIEW.
            /// </summary>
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
            
            /// <summary>
            /// SCAN_OTHER is a column of this table. ACC_VIEW carries this figure only as the
            /// string SCAN_OTHER_R.
            /// </summary>
            private global::System.Data.DataColumn columnSCAN_OTHER;
            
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
            
            /// <summary>
            /// UPDATED exists only in this table, and ACC_VIEW has no column of that name.
            /// </summary>
            private global::System.Data.DataColumn columnUPDATED;
            
            /// <summary>
            /// The table name is set before InitClass, so the table is known as ACC_COUNTERS in
            /// DataSet.Tables and in XML. BeginInit and EndInit bracket the column setup, so
            /// initialization work that waits for EndInit runs only once all columns exist.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ACC_COUNTERSDataTable() {
                this.TableName = "ACC_COUNTERS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copies only table-level settings from another table, not its columns or rows.
            /// CaseSensitive, Locale and Namespace are copied only when they differ from that
            /// table's dataset, so values the source simply inherited stay inherited here. For
            /// example, a table with Locale en-US inside a dataset whose Locale is ja-JP passes
            /// en-US on. Because table.DataSet is read directly, the source table must belong to a
            /// dataset.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ACC_COUNTERSDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their ToString names, not by reference, so two equal
                // cultures count as the same.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// Used during deserialization. The base constructor restores the table's state from
            /// info, and only afterwards does InitVars run. InitClass is not called on this path,
            /// so the columns come from the serialized data rather than being created anew.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ACC_COUNTERSDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// Each column property returns its stored field directly, with no lookup by name.
            /// Renaming the column through the returned object therefore does not break typed
            /// access.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DEVICE_IDColumn {
                get {
                    return this.columnDEVICE_ID;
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
            
            /// <summary>
            /// Returns the decimal form of the account status. Use ACCOUNT_STATUSColumn for the
            /// string form.
            /// </summary>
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
            
            /// <summary>
            /// Returns the SCAN_OTHER column, which only this table has in numeric form.
            /// </summary>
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
            
            /// <summary>
            /// The duplex, combine and PS_* properties follow the same pattern and hand back the
            /// same column instance on every call.
            /// </summary>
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
            
            /// <summary>
            /// The PS_* properties return columns that are named only by index. Callers must use
            /// these exact names when matching them against the PS_* columns of ACC_VIEW.
            /// </summary>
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
            
            /// <summary>
            /// PS_4Column returns its field the same way as the other column properties, with no
            /// name lookup.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PS_4Column {
                get {
                    return this.columnPS_4;
                }
            }
        }
    }
}

#pragma warning restore 1591
