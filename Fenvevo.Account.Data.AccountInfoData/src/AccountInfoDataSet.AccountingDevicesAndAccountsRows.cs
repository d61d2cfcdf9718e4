/*
 * Typed row accessors for two tables of AccountInfoDataSet. ACCOUNTING_DEVICES rows expose many
 * decimal counters, and ACCOUNTS rows expose an identifier, a status number and a print total.
 * Each property reads or writes the DataRow slot of a column object held by the row's typed table,
 * so the typed API and the untyped indexer share one store. Reading a decimal column that holds
 * DBNull turns the failed unboxing into a StrongTypingException. Callers therefore test with the
 * matching IsXNull method before reading, and clear a value with SetXNull instead of assigning a
 * number. Rows are created by their DataTable, which passes a DataRowBuilder to the constructor;
 * the constructor caches the typed table so the accessors can reach its columns.
 */
namespace Fenvevo.Account.Data.AccountInfoData {
    using System;
    using System.Data;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class AccountInfoDataSet : global::System.Data.DataSet {
        public partial class ACCOUNTING_DEVICESRow : global::System.Data.DataRow {
            /// <summary>
            /// Typed accessor over the row's PRINT_MONOCOLOR slot. The getter unboxes the stored
            /// object, and the setter writes a boxed decimal back, so both sides use the same
            /// DataRow storage that untyped callers and data adapters use. The attribute makes the
            /// debugger step over the accessor instead of into it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PRINT_MONOCOLOR {
                get {
                    try {
                        // The indexer returns object, and this cast is an unboxing conversion, so
                        // it succeeds only when the slot holds a boxed decimal. DataRow stores an
                        // absent value as DBNull.Value, and in that case the cast throws
                        // InvalidCastException instead of producing 0.
                        return ((decimal)(this[this.tableACCOUNTING_DEVICES.PRINT_MONOCOLORColumn]));
                    }
                    catch (InvalidCastException e) {
                        // Rethrows as StrongTypingException with a message naming the column and
                        // the table, and keeps the original InvalidCastException as the inner
                        // exception, so a stack trace shows which column was empty. Calling
                        // IsPRINT_MONOCOLORNull first keeps the getter off this path.
                        throw new StrongTypingException("The value for column \'PRINT_MONOCOLOR\' in table \'ACCOUNTING_DEVICES\' is DBNu" +
                                "ll.", e);
                    }
                }
                set {
                    // Assigning through the indexer lets DataRow check the value against the
                    // column and raise the table's ColumnChanging and ColumnChanged events. On an
                    // attached row in the Unchanged state, outside a BeginEdit block, the write
                    // moves the row to Modified, so later change processing sees it.
                    this[this.tableACCOUNTING_DEVICES.PRINT_MONOCOLORColumn] = value;
                }
            }
            /// <summary>
            /// COPY_TOTAL is stored on its own. Nothing in these accessors sums it or compares it
            /// with COPY_FULLCOLOR, COPY_SINGLECOLOR or COPY_MONOCOLOR, and each setter writes only
            /// its own column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal COPY_TOTAL {
                get {
                    try {
                        // Worked case: for a row whose COPY_TOTAL slot holds 125, this returns
                        // 125m. For a newly created row whose column has no default and was never
                        // set, the slot holds DBNull and the cast throws, which leads to the
                        // StrongTypingException below.
                        return ((decimal)(this[this.tableACCOUNTING_DEVICES.COPY_TOTALColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'COPY_TOTAL\' in table \'ACCOUNTING_DEVICES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.COPY_TOTALColumn] = value;
                }
            }
            /// <summary>
            /// Decimal has no null, so this getter cannot report absence through its return value.
            /// Absence shows up only as the exception, which is why the property is paired with
            /// IsCOPY_FULLCOLORNull and SetCOPY_FULLCOLORNull further down.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal COPY_FULLCOLOR {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTING_DEVICES.COPY_FULLCOLORColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'COPY_FULLCOLOR\' in table \'ACCOUNTING_DEVICES\' is DBNull." +
                                "", e);
                    }
                }
                set {
                    // A write here replaces any DBNull stored by SetCOPY_FULLCOLORNull. After the
                    // write, IsCOPY_FULLCOLORNull returns false and the getter returns the stored
                    // value.
                    this[this.tableACCOUNTING_DEVICES.COPY_FULLCOLORColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal COPY_SINGLECOLOR {
                get {
                    try {
                        // On a row in the Deleted state, the indexer itself throws
                        // DeletedRowInaccessibleException before any cast happens. That exception
                        // is not an InvalidCastException, so it passes through this catch
                        // unchanged.
                        return ((decimal)(this[this.tableACCOUNTING_DEVICES.COPY_SINGLECOLORColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'COPY_SINGLECOLOR\' in table \'ACCOUNTING_DEVICES\' is DBNul" +
                                "l.", e);
                    }
                }
                set {
                    // On a detached row, one not yet added to its table, the value is stored but
                    // the row stays Detached. It has no Modified state to enter until it is added
                    // to the table's rows.
                    this[this.tableACCOUNTING_DEVICES.COPY_SINGLECOLORColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal COPY_MONOCOLOR {
                get {
                    try {
                        // The catch handles only InvalidCastException. Other failures of the
                        // indexer, such as a column object that does not belong to this row's
                        // table, reach the caller as their own exception types.
                        return ((decimal)(this[this.tableACCOUNTING_DEVICES.COPY_MONOCOLORColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'COPY_MONOCOLOR\' in table \'ACCOUNTING_DEVICES\' is DBNull." +
                                "", e);
                    }
                }
                set {
                    // If the row refuses the value, for example because the column is read-only
                    // and the row already exists in the table, the indexer throws before anything
                    // is stored, and the old value stays in place.
                    this[this.tableACCOUNTING_DEVICES.COPY_MONOCOLORColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal FAX_RECEIVE {
                get {
                    try {
                        // The indexer reads the row's default version. Inside a BeginEdit block
                        // that is the proposed value, so a value just written through the setter
                        // is read back here before EndEdit.
                        return ((decimal)(this[this.tableACCOUNTING_DEVICES.FAX_RECEIVEColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'FAX_RECEIVE\' in table \'ACCOUNTING_DEVICES\' is DBNull.", e);
                    }
                }
                set {
                    // Inside BeginEdit the value goes into the proposed version, and CancelEdit
                    // discards it. Outside an edit block the value is applied at once.
                    this[this.tableACCOUNTING_DEVICES.FAX_RECEIVEColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal SCAN_TOTAL {
                get {
                    try {
                        // SCAN_TOTAL is read from its own slot and is not computed from SCAN_COPY,
                        // SCAN_FAX and SCAN_OTHER. For a row holding 40, 10 and 5 in those three
                        // columns, this getter still returns whatever SCAN_TOTAL itself holds, or
                        // throws if that slot is DBNull.
                        return ((decimal)(this[this.tableACCOUNTING_DEVICES.SCAN_TOTALColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'SCAN_TOTAL\' in table \'ACCOUNTING_DEVICES\' is DBNull.", e);
                    }
                }
                set {
                    // The change is made only in memory. AcceptChanges on the row or its table
                    // turns the new value into the original one and resets the state to Unchanged,
                    // after which the row no longer counts as changed.
                    this[this.tableACCOUNTING_DEVICES.SCAN_TOTALColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal SCAN_COPY {
                get {
                    try {
                        // A row filled by a data adapter from a query that returned NULL for this
                        // column holds DBNull here, so reading such a row without IsSCAN_COPYNull
                        // throws.
                        return ((decimal)(this[this.tableACCOUNTING_DEVICES.SCAN_COPYColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'SCAN_COPY\' in table \'ACCOUNTING_DEVICES\' is DBNull.", e);
                    }
                }
                set {
                    // The value is stored as the decimal given. A fractional value such as 2.5m is
                    // kept as it is, because nothing in these accessors rounds or checks the
                    // range.
                    this[this.tableACCOUNTING_DEVICES.SCAN_COPYColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal SCAN_FAX {
                get {
                    try {
                        // After RejectChanges the row returns to its original version. A value set
                        // and then rejected is no longer returned here; the getter gives the
                        // earlier value, or throws if the earlier value was DBNull.
                        return ((decimal)(this[this.tableACCOUNTING_DEVICES.SCAN_FAXColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'SCAN_FAX\' in table \'ACCOUNTING_DEVICES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.SCAN_FAXColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal SCAN_OTHER {
                get {
                    try {
                        // To read a value that may be absent without an exception, branch on the
                        // null test first. For a DBNull slot, IsSCAN_OTHERNull() ? 0m : SCAN_OTHER
                        // gives 0, while reading SCAN_OTHER alone throws StrongTypingException.
                        return ((decimal)(this[this.tableACCOUNTING_DEVICES.SCAN_OTHERColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'SCAN_OTHER\' in table \'ACCOUNTING_DEVICES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.SCAN_OTHERColumn] = value;
                }
            }
            /// <summary>
            /// Decimal holds integers up to about 7.9e28 exactly, so large page counters read
            /// through this property keep every digit, unlike a double, which loses exact integers
            /// above 2^53.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal FAX_TRANSMISSION_PAGES {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTING_DEVICES.FAX_TRANSMISSION_PAGESColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'FAX_TRANSMISSION_PAGES\' in table \'ACCOUNTING_DEVICES\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.FAX_TRANSMISSION_PAGESColumn] = value;
                }
            }
            /// <summary>
            /// Being decimal, this column keeps fractional values such as 12.5m exactly through the
            /// getter and setter, without the binary rounding a double would add.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal FAX_TRANSMISSION_TIME {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTING_DEVICES.FAX_TRANSMISSION_TIMEColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'FAX_TRANSMISSION_TIME\' in table \'ACCOUNTING_DEVICES\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.FAX_TRANSMISSION_TIMEColumn] = value;
                }
            }
            /// <summary>
            /// DUPLEX_1_SIDED and DUPLEX_2_SIDED are separate slots. Writing one never changes the
            /// other, and each one can be DBNull on its own.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DUPLEX_1_SIDED {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTING_DEVICES.DUPLEX_1_SIDEDColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'DUPLEX_1_SIDED\' in table \'ACCOUNTING_DEVICES\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.DUPLEX_1_SIDEDColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DUPLEX_2_SIDED {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTING_DEVICES.DUPLEX_2_SIDEDColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'DUPLEX_2_SIDED\' in table \'ACCOUNTING_DEVICES\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.DUPLEX_2_SIDEDColumn] = value;
                }
            }
            /// <summary>
            /// The three COMBINE figures (NONE, 2_IN_1, 4_IN_1) are independent columns with the
            /// same unbox-or-throw getter. A DBNull in any one of them makes only that getter
            /// throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal COMBINE_NONE {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTING_DEVICES.COMBINE_NONEColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'COMBINE_NONE\' in table \'ACCOUNTING_DEVICES\' is DBNull." +
                                "", e);
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.COMBINE_NONEColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal COMBINE_2_IN_1 {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTING_DEVICES.COMBINE_2_IN_1Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'COMBINE_2_IN_1\' in table \'ACCOUNTING_DEVICES\' is DBNull." +
                                "", e);
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.COMBINE_2_IN_1Column] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal COMBINE_4_IN_1 {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTING_DEVICES.COMBINE_4_IN_1Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'COMBINE_4_IN_1\' in table \'ACCOUNTING_DEVICES\' is DBNull." +
                                "", e);
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.COMBINE_4_IN_1Column] = value;
                }
            }
            /// <summary>
            /// PS_1 through PS_5 and PS_OTHER share this accessor shape. None of them is derived
            /// from another, so PS_OTHER returns what was stored and is not a remainder computed
            /// here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PS_1 {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTING_DEVICES.PS_1Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'PS_1\' in table \'ACCOUNTING_DEVICES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.PS_1Column] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PS_2 {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTING_DEVICES.PS_2Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'PS_2\' in table \'ACCOUNTING_DEVICES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.PS_2Column] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PS_3 {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTING_DEVICES.PS_3Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'PS_3\' in table \'ACCOUNTING_DEVICES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.PS_3Column] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PS_4 {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTING_DEVICES.PS_4Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'PS_4\' in table \'ACCOUNTING_DEVICES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.PS_4Column] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PS_5 {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTING_DEVICES.PS_5Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'PS_5\' in table \'ACCOUNTING_DEVICES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.PS_5Column] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PS_OTHER {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTING_DEVICES.PS_OTHERColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'PS_OTHER\' in table \'ACCOUNTING_DEVICES\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTING_DEVICES.PS_OTHERColumn] = value;
                }
            }
            /// <summary>
            /// Tests the current value for DBNull through DataRow.IsNull. The test only reads, so
            /// it leaves the row state and the stored values as they are.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDEVICE_STATUSNull() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.DEVICE_STATUSColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDEVICE_STATUSNull() {
                // Convert.DBNull is the same object as DBNull.Value, so this stores the database
                // null marker and not a C# null. The write uses the indexer like any setter: it
                // raises change events and marks an Unchanged row Modified. If the column does not
                // allow DBNull, the row rejects the value with NoNullAllowedException.
                this[this.tableACCOUNTING_DEVICES.DEVICE_STATUSColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDISPLAY_NAMENull() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.DISPLAY_NAMEColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDISPLAY_NAMENull() {
                this[this.tableACCOUNTING_DEVICES.DISPLAY_NAMEColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIP_ADDRESSNull() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.IP_ADDRESSColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIP_ADDRESSNull() {
                this[this.tableACCOUNTING_DEVICES.IP_ADDRESSColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIP_ADDRESS_FOR_SORTINGNull() {
                // This null flag is separate from IP_ADDRESS. Clearing IP_ADDRESS with
                // SetIP_ADDRESSNull leaves IP_ADDRESS_FOR_SORTING as it was, and the reverse holds
                // too.
                return this.IsNull(this.tableACCOUNTING_DEVICES.IP_ADDRESS_FOR_SORTINGColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIP_ADDRESS_FOR_SORTINGNull() {
                this[this.tableACCOUNTING_DEVICES.IP_ADDRESS_FOR_SORTINGColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHOST_NAMENull() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.HOST_NAMEColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHOST_NAMENull() {
                this[this.tableACCOUNTING_DEVICES.HOST_NAMEColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMODEL_NAMENull() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.MODEL_NAMEColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMODEL_NAMENull() {
                this[this.tableACCOUNTING_DEVICES.MODEL_NAMEColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBASE_MODEL_NAMENull() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.BASE_MODEL_NAMEColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBASE_MODEL_NAMENull() {
                this[this.tableACCOUNTING_DEVICES.BASE_MODEL_NAMEColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMANAGENull() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.MANAGEColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMANAGENull() {
                this[this.tableACCOUNTING_DEVICES.MANAGEColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOLOR_MONONull() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.COLOR_MONOColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOLOR_MONONull() {
                this[this.tableACCOUNTING_DEVICES.COLOR_MONOColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPRINTED_PAGE_TOTALNull() {
                // Worked case: after SetPRINTED_PAGE_TOTALNull this returns true until a value is
                // assigned. After a value of 0 is assigned it returns false, because zero is a
                // stored value and not DBNull.
                return this.IsNull(this.tableACCOUNTING_DEVICES.PRINTED_PAGE_TOTALColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPRINTED_PAGE_TOTALNull() {
                this[this.tableACCOUNTING_DEVICES.PRINTED_PAGE_TOTALColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSCANNED_PAGE_TOTALNull() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.SCANNED_PAGE_TOTALColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSCANNED_PAGE_TOTALNull() {
                this[this.tableACCOUNTING_DEVICES.SCANNED_PAGE_TOTALColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPRINT_TOTALNull() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.PRINT_TOTALColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPRINT_TOTALNull() {
                this[this.tableACCOUNTING_DEVICES.PRINT_TOTALColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPRINT_FULLCOLORNull() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.PRINT_FULLCOLORColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPRINT_FULLCOLORNull() {
                this[this.tableACCOUNTING_DEVICES.PRINT_FULLCOLORColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPRINT_SINGLECOLORNull() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.PRINT_SINGLECOLORColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPRINT_SINGLECOLORNull() {
                this[this.tableACCOUNTING_DEVICES.PRINT_SINGLECOLORColumn] = global::System.Convert.DBNull;
            }
            /// <summary>
            /// Guards the PRINT_MONOCOLOR getter above. When this returns true, that getter throws
            /// StrongTypingException; when it returns false, the getter returns the stored decimal.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPRINT_MONOCOLORNull() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.PRINT_MONOCOLORColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPRINT_MONOCOLORNull() {
                // After this call IsPRINT_MONOCOLORNull returns true, and reading PRINT_MONOCOLOR
                // throws until the setter stores a number again.
                this[this.tableACCOUNTING_DEVICES.PRINT_MONOCOLORColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOPY_TOTALNull() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.COPY_TOTALColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOPY_TOTALNull() {
                this[this.tableACCOUNTING_DEVICES.COPY_TOTALColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOPY_FULLCOLORNull() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.COPY_FULLCOLORColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOPY_FULLCOLORNull() {
                this[this.tableACCOUNTING_DEVICES.COPY_FULLCOLORColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOPY_SINGLECOLORNull() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.COPY_SINGLECOLORColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOPY_SINGLECOLORNull() {
                this[this.tableACCOUNTING_DEVICES.COPY_SINGLECOLORColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOPY_MONOCOLORNull() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.COPY_MONOCOLORColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOPY_MONOCOLORNull() {
                this[this.tableACCOUNTING_DEVICES.COPY_MONOCOLORColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFAX_RECEIVENull() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.FAX_RECEIVEColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFAX_RECEIVENull() {
                this[this.tableACCOUNTING_DEVICES.FAX_RECEIVEColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSCAN_TOTALNull() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.SCAN_TOTALColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSCAN_TOTALNull() {
                // Clearing SCAN_TOTAL leaves SCAN_COPY, SCAN_FAX and SCAN_OTHER untouched. Each of
                // them keeps its value or its own DBNull.
                this[this.tableACCOUNTING_DEVICES.SCAN_TOTALColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSCAN_COPYNull() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.SCAN_COPYColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSCAN_COPYNull() {
                this[this.tableACCOUNTING_DEVICES.SCAN_COPYColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSCAN_FAXNull() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.SCAN_FAXColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSCAN_FAXNull() {
                this[this.tableACCOUNTING_DEVICES.SCAN_FAXColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSCAN_OTHERNull() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.SCAN_OTHERColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSCAN_OTHERNull() {
                this[this.tableACCOUNTING_DEVICES.SCAN_OTHERColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFAX_TRANSMISSION_PAGESNull() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.FAX_TRANSMISSION_PAGESColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFAX_TRANSMISSION_PAGESNull() {
                this[this.tableACCOUNTING_DEVICES.FAX_TRANSMISSION_PAGESColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFAX_TRANSMISSION_TIMENull() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.FAX_TRANSMISSION_TIMEColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFAX_TRANSMISSION_TIMENull() {
                // On a detached row the DBNull is stored with no state change. On an attached
                // Unchanged row it marks the row Modified, the same as writing a number.
                this[this.tableACCOUNTING_DEVICES.FAX_TRANSMISSION_TIMEColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDUPLEX_1_SIDEDNull() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.DUPLEX_1_SIDEDColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDUPLEX_1_SIDEDNull() {
                this[this.tableACCOUNTING_DEVICES.DUPLEX_1_SIDEDColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDUPLEX_2_SIDEDNull() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.DUPLEX_2_SIDEDColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDUPLEX_2_SIDEDNull() {
                this[this.tableACCOUNTING_DEVICES.DUPLEX_2_SIDEDColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOMBINE_NONENull() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.COMBINE_NONEColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOMBINE_NONENull() {
                this[this.tableACCOUNTING_DEVICES.COMBINE_NONEColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOMBINE_2_IN_1Null() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.COMBINE_2_IN_1Column);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOMBINE_2_IN_1Null() {
                this[this.tableACCOUNTING_DEVICES.COMBINE_2_IN_1Column] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOMBINE_4_IN_1Null() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.COMBINE_4_IN_1Column);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOMBINE_4_IN_1Null() {
                this[this.tableACCOUNTING_DEVICES.COMBINE_4_IN_1Column] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPS_1Null() {
                // IsNull looks at the default version, so inside a BeginEdit block it reports on
                // the proposed value. A SetPS_1Null call made earlier in the same edit already
                // makes this return true.
                return this.IsNull(this.tableACCOUNTING_DEVICES.PS_1Column);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPS_1Null() {
                this[this.tableACCOUNTING_DEVICES.PS_1Column] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPS_2Null() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.PS_2Column);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPS_2Null() {
                this[this.tableACCOUNTING_DEVICES.PS_2Column] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPS_3Null() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.PS_3Column);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPS_3Null() {
                this[this.tableACCOUNTING_DEVICES.PS_3Column] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPS_4Null() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.PS_4Column);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPS_4Null() {
                this[this.tableACCOUNTING_DEVICES.PS_4Column] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPS_5Null() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.PS_5Column);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPS_5Null() {
                this[this.tableACCOUNTING_DEVICES.PS_5Column] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPS_OTHERNull() {
                return this.IsNull(this.tableACCOUNTING_DEVICES.PS_OTHERColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPS_OTHERNull() {
                // A DBNull stored here can be undone like any other write: CancelEdit inside an
                // edit block, or RejectChanges before AcceptChanges, brings back the earlier value
                // of PS_OTHER.
                this[this.tableACCOUNTING_DEVICES.PS_OTHERColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ACCOUNTSRow : global::System.Data.DataRow {
            /// <summary>
            /// Typed table reference, cast once in the constructor so the accessors can reach their
            /// column objects without recasting Table. It refers to the table that created the row,
            /// including while the row is detached.
            /// </summary>
            private ACCOUNTSDataTable tableACCOUNTS;

            /// <summary>
            /// The constructor is internal, so code outside this assembly gets rows from the table
            /// and not with new. The cast below expects the creating table to be an
            /// ACCOUNTSDataTable; any other table type makes it throw InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ACCOUNTSRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableACCOUNTS = ((ACCOUNTSDataTable)(this.Table));
            }

            /// <summary>
            /// Unlike the decimal accessors, this getter has no catch. A reference cast of
            /// DBNull.Value to string throws InvalidCastException directly, so an empty ACCOUNT_ID
            /// reaches the caller as that exception and not as StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ACCOUNT_ID {
                get {
                    return ((string)(this[this.tableACCOUNTS.ACCOUNT_IDColumn]));
                }
                set {
                    this[this.tableACCOUNTS.ACCOUNT_IDColumn] = value;
                }
            }
            
            /// <summary>
            /// The status is held as a decimal, not as an int. Decimal keeps integer values
            /// exactly, so comparing with an integer code works: a stored 3m equals 3.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ACCOUNT_STATUS_INT {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTS.ACCOUNT_STATUS_INTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The message names table ACCOUNTS, which tells these failures apart from
                        // the device table's accessors, since PRINT_TOTAL also appears there.
                        throw new global::System.Data.StrongTypingException("The value for column \'ACCOUNT_STATUS_INT\' in table \'ACCOUNTS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTS.ACCOUNT_STATUS_INTColumn] = value;
                }
            }
            
            /// <summary>
            /// ACCOUNTS has its own PRINT_TOTAL column, separate from the one in
            /// ACCOUNTING_DEVICES. Each accessor goes through its own table's column object, so
            /// writing one leaves the other untouched.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PRINT_TOTAL {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTS.PRINT_TOTALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINT_TOTAL\' in table \'ACCOUNTS\' is DBNull.", e);
                    }
                }
                set {
                    // Writing a number here replaces a DBNull in the slot, and afterwards the
                    // getter above returns that number instead of throwing.
                    this[this.tableACCOUNTS.PRINT_TOTALColumn] = value;
                }
            }
        }
    }
}
#pragma warning restore 1591
