/*
 * Holds account and device-link rows in a typed ADO.NET DataSet, and exposes each column of a row
 * as a typed property instead of an object indexer. ACCOUNTSRow and DEVICE_ACCOUNTS_LINKRow store
 * no values themselves. Every getter and setter goes through the DataRow indexer, using a column
 * object taken from the row's own typed table, so the table's record storage, row versions and
 * change events remain the only copy of the data. Nullable account columns come as a set of three:
 * a typed property that throws StrongTypingException on DBNull, an IsXNull test and a SetXNull
 * writer, so callers should test before they read. The class attributes let XmlSerializer fetch
 * the schema from GetTypedDataSetSchema and write the data under an AccountInfoDataSet root
 * element.
 */
namespace Fenvevo.Account.Data.AccountInfoData {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class AccountInfoDataSet : global::System.Data.DataSet {
        ///<summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ACCOUNTSRow : global::System.Data.DataRow {
            /// <summary>
            /// Reads and writes PRINT_FULLCOLOR on this account row as a decimal.
            /// DebuggerNonUserCode makes a debugger running in Just My Code mode step over this
            /// accessor instead of into it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal PRINT_FULLCOLOR {
                // The indexer returns the row's default version. That is the proposed value while
                // an edit opened with BeginEdit is pending, and the current value otherwise.
                get {
                    try {
                        // The unboxing cast needs a boxed decimal, and a stored DBNull.Value fails
                        // it with InvalidCastException. On a deleted row the indexer itself throws
                        // DeletedRowInaccessibleException, which this catch does not handle, so it
                        // reaches the caller unchanged.
                        return ((decimal)(this[this.tableACCOUNTS.PRINT_FULLCOLORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Example: after SetPRINT_FULLCOLORNull(), a read lands here and throws
                        // StrongTypingException naming PRINT_FULLCOLOR and ACCOUNTS, with the
                        // original InvalidCastException kept as InnerException.
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINT_FULLCOLOR\' in table \'ACCOUNTS\' is DBNull.", e);
                    }
                }
                // Writing through the DataRow indexer raises the table's ColumnChanging and
                // ColumnChanged events, and it turns an attached Unchanged row into a Modified
                // one, which GetChanges then picks up.
                set {
                    // There is no range check, so a negative or fractional decimal is stored
                    // exactly as given unless a ColumnChanging handler rejects it.
                    this[this.tableACCOUNTS.PRINT_FULLCOLORColumn] = value;
                }
            }

            /// <summary>
            /// PRINT_SINGLECOLOR follows the same read and write path as PRINT_FULLCOLOR but uses
            /// its own column, so this setter writes only PRINT_SINGLECOLOR.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal PRINT_SINGLECOLOR {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTS.PRINT_SINGLECOLORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // A DBNull PRINT_SINGLECOLOR is reported here rather than read as zero. To
                        // treat a missing count as 0, call IsPRINT_SINGLECOLORNull() first and
                        // substitute the 0 yourself.
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINT_SINGLECOLOR\' in table \'ACCOUNTS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTS.PRINT_SINGLECOLORColumn] = value;
                }
            }

            /// <summary>
            /// Example: with PRINT_FULLCOLOR 10, PRINT_SINGLECOLOR 5 and PRINT_MONOCOLOR DBNull,
            /// summing the three properties throws at PRINT_MONOCOLOR, so no partial total of 15 is
            /// ever produced.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal PRINT_MONOCOLOR {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTS.PRINT_MONOCOLORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINT_MONOCOLOR\' in table \'ACCOUNTS\' is DBNull.", e);
                    }
                }
                // The decimal parameter cannot carry DBNull, so this setter only ever stores a
                // number. Putting the column back to null is done with SetPRINT_MONOCOLORNull.
                set {
                    this[this.tableACCOUNTS.PRINT_MONOCOLORColumn] = value;
                }
            }

            /// <summary>
            /// COPY_TOTAL is a stored column of its own. This setter writes only COPY_TOTAL, and
            /// the COPY_FULLCOLOR, COPY_SINGLECOLOR and COPY_MONOCOLOR setters never write it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal COPY_TOTAL {
                get {
                    try {
                        // The column object comes from tableACCOUNTS, the typed table this row
                        // belongs to. The indexer therefore never receives a column from another
                        // table, which would throw ArgumentException.
                        return ((decimal)(this[this.tableACCOUNTS.COPY_TOTALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COPY_TOTAL\' in table \'ACCOUNTS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTS.COPY_TOTALColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal COPY_FULLCOLOR {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTS.COPY_FULLCOLORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Each property's message names its own column and table, so a logged
                        // StrongTypingException shows exactly which accessor met the DBNull.
                        throw new global::System.Data.StrongTypingException("The value for column \'COPY_FULLCOLOR\' in table \'ACCOUNTS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTS.COPY_FULLCOLORColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal COPY_SINGLECOLOR {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTS.COPY_SINGLECOLORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COPY_SINGLECOLOR\' in table \'ACCOUNTS\' is DBNull.", e);
                    }
                }
                // On a detached row, one created but not yet added to the table, the value is
                // stored without any Modified state. The row is marked Added once it joins the
                // table.
                set {
                    this[this.tableACCOUNTS.COPY_SINGLECOLORColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal COPY_MONOCOLOR {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTS.COPY_MONOCOLORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COPY_MONOCOLOR\' in table \'ACCOUNTS\' is DBNull.", e);
                    }
                }
                set {
                    // ColumnChanging is raised before the value is stored. If a handler throws,
                    // the exception comes out of this setter and COPY_MONOCOLOR keeps its previous
                    // value.
                    this[this.tableACCOUNTS.COPY_MONOCOLORColumn] = value;
                }
            }

            /// <summary>
            /// FAX_RECEIVE is read and written like the print and copy counters. Because the type
            /// is decimal, any fraction in the stored value is returned without rounding.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal FAX_RECEIVE {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTS.FAX_RECEIVEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FAX_RECEIVE\' in table \'ACCOUNTS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTS.FAX_RECEIVEColumn] = value;
                }
            }

            /// <summary>
            /// SCAN_TOTAL is read and written independently of SCAN_COPY, SCAN_FAX and SCAN_OTHER,
            /// and no accessor here derives one from the others.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal SCAN_TOTAL {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTS.SCAN_TOTALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SCAN_TOTAL\' in table \'ACCOUNTS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTS.SCAN_TOTALColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal SCAN_COPY {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTS.SCAN_COPYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SCAN_COPY\' in table \'ACCOUNTS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTS.SCAN_COPYColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal SCAN_FAX {
                get {
                    try {
                        // The getter returns the value without converting it. A column stored with
                        // a non-decimal type would also fail this cast and be reported with the
                        // same DBNull message.
                        return ((decimal)(this[this.tableACCOUNTS.SCAN_FAXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SCAN_FAX\' in table \'ACCOUNTS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTS.SCAN_FAXColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal SCAN_OTHER {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTS.SCAN_OTHERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SCAN_OTHER\' in table \'ACCOUNTS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTS.SCAN_OTHERColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal FAX_TRANSMISSION_PAGES {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTS.FAX_TRANSMISSION_PAGESColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FAX_TRANSMISSION_PAGES\' in table \'ACCOUNTS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTS.FAX_TRANSMISSION_PAGESColumn] = value;
                }
            }

            /// <summary>
            /// FAX_TRANSMISSION_TIME is exposed as a plain decimal, like the counts. The code
            /// attaches no unit to it, so every reader and writer has to use the same one.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal FAX_TRANSMISSION_TIME {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTS.FAX_TRANSMISSION_TIMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FAX_TRANSMISSION_TIME\' in table \'ACCOUNTS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTS.FAX_TRANSMISSION_TIMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal DUPLEX_1_SIDED {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTS.DUPLEX_1_SIDEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DUPLEX_1_SIDED\' in table \'ACCOUNTS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTS.DUPLEX_1_SIDEDColumn] = value;
                }
            }

            /// <summary>
            /// DUPLEX_1_SIDED and DUPLEX_2_SIDED are separate columns with separate null states, so
            /// one can be DBNull while the other holds a value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal DUPLEX_2_SIDED {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTS.DUPLEX_2_SIDEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DUPLEX_2_SIDED\' in table \'ACCOUNTS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTS.DUPLEX_2_SIDEDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal COMBINE_NONE {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTS.COMBINE_NONEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COMBINE_NONE\' in table \'ACCOUNTS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTS.COMBINE_NONEColumn] = value;
                }
            }

            /// <summary>
            /// The combine counters are stored as given. The getters apply no multiplier, so a
            /// value read back is exactly the decimal that was last written.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal COMBINE_2_IN_1 {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTS.COMBINE_2_IN_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COMBINE_2_IN_1\' in table \'ACCOUNTS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTS.COMBINE_2_IN_1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal COMBINE_4_IN_1 {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTS.COMBINE_4_IN_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COMBINE_4_IN_1\' in table \'ACCOUNTS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTS.COMBINE_4_IN_1Column] = value;
                }
            }

            /// <summary>
            /// PS_1 through PS_5 and PS_OTHER are six independent decimal columns. Each has the
            /// same get, set and null methods as the other counters.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal PS_1 {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTS.PS_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PS_1\' in table \'ACCOUNTS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTS.PS_1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal PS_2 {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTS.PS_2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PS_2\' in table \'ACCOUNTS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTS.PS_2Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal PS_3 {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTS.PS_3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PS_3\' in table \'ACCOUNTS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTS.PS_3Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal PS_4 {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTS.PS_4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PS_4\' in table \'ACCOUNTS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTS.PS_4Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal PS_5 {
                get {
                    try {
                        return ((decimal)(this[this.tableACCOUNTS.PS_5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PS_5\' in table \'ACCOUNTS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTS.PS_5Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal PS_OTHER {
                get {
                    try {
                        // The PS_OTHER getter has no catch-all fallback of its own: DBNull here
                        // throws just as it does for PS_1 to PS_5.
                        return ((decimal)(this[this.tableACCOUNTS.PS_OTHERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PS_OTHER\' in table \'ACCOUNTS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNTS.PS_OTHERColumn] = value;
                }
            }

            /// <summary>
            /// Tests ACCOUNT_STATUS_INT through DataRow.IsNull, which compares the stored value
            /// with DBNull without any cast. It is the only access to this column in this class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsACCOUNT_STATUS_INTNull() {
                return this.IsNull(this.tableACCOUNTS.ACCOUNT_STATUS_INTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetACCOUNT_STATUS_INTNull() {
                // Writes Convert.DBNull, which is the same object as DBNull.Value, through the
                // indexer. The change events and row-state change are therefore the same as for a
                // typed setter.
                this[this.tableACCOUNTS.ACCOUNT_STATUS_INTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsPRINT_TOTALNull() {
                // The method returns true only for DBNull. A stored 0 returns false, so a zero
                // count and a missing count stay distinguishable.
                return this.IsNull(this.tableACCOUNTS.PRINT_TOTALColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetPRINT_TOTALNull() {
                this[this.tableACCOUNTS.PRINT_TOTALColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// This is the guard for the PRINT_FULLCOLOR getter: true means the getter would throw
            /// StrongTypingException, false means it returns the stored decimal.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsPRINT_FULLCOLORNull() {
                return this.IsNull(this.tableACCOUNTS.PRINT_FULLCOLORColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetPRINT_FULLCOLORNull() {
                // After this call IsPRINT_FULLCOLORNull() returns true until the setter stores a
                // decimal again. RejectChanges on the row restores the value it held at the last
                // AcceptChanges.
                this[this.tableACCOUNTS.PRINT_FULLCOLORColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsPRINT_SINGLECOLORNull() {
                return this.IsNull(this.tableACCOUNTS.PRINT_SINGLECOLORColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetPRINT_SINGLECOLORNull() {
                this[this.tableACCOUNTS.PRINT_SINGLECOLORColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsPRINT_MONOCOLORNull() {
                return this.IsNull(this.tableACCOUNTS.PRINT_MONOCOLORColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetPRINT_MONOCOLORNull() {
                this[this.tableACCOUNTS.PRINT_MONOCOLORColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// COPY_TOTAL can be null while its colour counters hold numbers, because each column's
            /// null state is kept separately.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsCOPY_TOTALNull() {
                return this.IsNull(this.tableACCOUNTS.COPY_TOTALColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetCOPY_TOTALNull() {
                this[this.tableACCOUNTS.COPY_TOTALColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsCOPY_FULLCOLORNull() {
                return this.IsNull(this.tableACCOUNTS.COPY_FULLCOLORColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetCOPY_FULLCOLORNull() {
                this[this.tableACCOUNTS.COPY_FULLCOLORColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsCOPY_SINGLECOLORNull() {
                return this.IsNull(this.tableACCOUNTS.COPY_SINGLECOLORColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetCOPY_SINGLECOLORNull() {
                this[this.tableACCOUNTS.COPY_SINGLECOLORColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsCOPY_MONOCOLORNull() {
                return this.IsNull(this.tableACCOUNTS.COPY_MONOCOLORColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetCOPY_MONOCOLORNull() {
                this[this.tableACCOUNTS.COPY_MONOCOLORColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Each Is/Set pair works on one column only, so marking FAX_RECEIVE null leaves every
            /// other counter on the row unchanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsFAX_RECEIVENull() {
                return this.IsNull(this.tableACCOUNTS.FAX_RECEIVEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetFAX_RECEIVENull() {
                this[this.tableACCOUNTS.FAX_RECEIVEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsSCAN_TOTALNull() {
                return this.IsNull(this.tableACCOUNTS.SCAN_TOTALColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetSCAN_TOTALNull() {
                this[this.tableACCOUNTS.SCAN_TOTALColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsSCAN_COPYNull() {
                return this.IsNull(this.tableACCOUNTS.SCAN_COPYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetSCAN_COPYNull() {
                this[this.tableACCOUNTS.SCAN_COPYColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsSCAN_FAXNull() {
                return this.IsNull(this.tableACCOUNTS.SCAN_FAXColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetSCAN_FAXNull() {
                this[this.tableACCOUNTS.SCAN_FAXColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsSCAN_OTHERNull() {
                return this.IsNull(this.tableACCOUNTS.SCAN_OTHERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetSCAN_OTHERNull() {
                this[this.tableACCOUNTS.SCAN_OTHERColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// FAX_TRANSMISSION_PAGES and FAX_TRANSMISSION_TIME have separate null states, so code
            /// that reports both must test each one before reading it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsFAX_TRANSMISSION_PAGESNull() {
                return this.IsNull(this.tableACCOUNTS.FAX_TRANSMISSION_PAGESColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetFAX_TRANSMISSION_PAGESNull() {
                this[this.tableACCOUNTS.FAX_TRANSMISSION_PAGESColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsFAX_TRANSMISSION_TIMENull() {
                return this.IsNull(this.tableACCOUNTS.FAX_TRANSMISSION_TIMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetFAX_TRANSMISSION_TIMENull() {
                this[this.tableACCOUNTS.FAX_TRANSMISSION_TIMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsDUPLEX_1_SIDEDNull() {
                return this.IsNull(this.tableACCOUNTS.DUPLEX_1_SIDEDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetDUPLEX_1_SIDEDNull() {
                this[this.tableACCOUNTS.DUPLEX_1_SIDEDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsDUPLEX_2_SIDEDNull() {
                return this.IsNull(this.tableACCOUNTS.DUPLEX_2_SIDEDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetDUPLEX_2_SIDEDNull() {
                this[this.tableACCOUNTS.DUPLEX_2_SIDEDColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Example: with COMBINE_NONE DBNull and COMBINE_2_IN_1 at 40, IsCOMBINE_NONENull()
            /// returns true and IsCOMBINE_2_IN_1Null() returns false. Only the COMBINE_2_IN_1
            /// getter can then be read without throwing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsCOMBINE_NONENull() {
                return this.IsNull(this.tableACCOUNTS.COMBINE_NONEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetCOMBINE_NONENull() {
                this[this.tableACCOUNTS.COMBINE_NONEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsCOMBINE_2_IN_1Null() {
                return this.IsNull(this.tableACCOUNTS.COMBINE_2_IN_1Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetCOMBINE_2_IN_1Null() {
                this[this.tableACCOUNTS.COMBINE_2_IN_1Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsCOMBINE_4_IN_1Null() {
                return this.IsNull(this.tableACCOUNTS.COMBINE_4_IN_1Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetCOMBINE_4_IN_1Null() {
                this[this.tableACCOUNTS.COMBINE_4_IN_1Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// The null tests call DataRow.IsNull and cast nothing, so they never raise the
            /// StrongTypingException that the typed getters throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsPS_1Null() {
                return this.IsNull(this.tableACCOUNTS.PS_1Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetPS_1Null() {
                this[this.tableACCOUNTS.PS_1Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsPS_2Null() {
                return this.IsNull(this.tableACCOUNTS.PS_2Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetPS_2Null() {
                this[this.tableACCOUNTS.PS_2Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsPS_3Null() {
                return this.IsNull(this.tableACCOUNTS.PS_3Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetPS_3Null() {
                this[this.tableACCOUNTS.PS_3Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsPS_4Null() {
                return this.IsNull(this.tableACCOUNTS.PS_4Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetPS_4Null() {
                this[this.tableACCOUNTS.PS_4Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsPS_5Null() {
                return this.IsNull(this.tableACCOUNTS.PS_5Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetPS_5Null() {
                this[this.tableACCOUNTS.PS_5Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsPS_OTHERNull() {
                return this.IsNull(this.tableACCOUNTS.PS_OTHERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetPS_OTHERNull() {
                // Clearing PS_OTHER marks an attached Unchanged row as Modified, like any other
                // write, so GetChanges includes the row with DBNull in this column.
                this[this.tableACCOUNTS.PS_OTHERColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEVICE_ACCOUNTS_LINKRow : global::System.Data.DataRow {
            /// <summary>
            /// Holds the typed table this row belongs to. It is cast once in the constructor so
            /// each accessor can reach its column objects without casting Table again.
            /// </summary>
            private DEVICE_ACCOUNTS_LINKDataTable tableDEVICE_ACCOUNTS_LINK;

            /// <summary>
            /// A DataRowBuilder can only come from ADO.NET's DataTable machinery, so link rows are
            /// created through the table and not with new. The base constructor ties the row to its
            /// table and record before the cast below runs.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal DEVICE_ACCOUNTS_LINKRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The cast requires the owning table to be a DEVICE_ACCOUNTS_LINKDataTable. A
                // builder from any other table would throw InvalidCastException here, before any
                // accessor could be used.
                this.tableDEVICE_ACCOUNTS_LINK = ((DEVICE_ACCOUNTS_LINKDataTable)(this.Table));
            }

            /// <summary>
            /// Unlike the other columns, DEVICE_ID has no try/catch. A DBNull value therefore comes
            /// out as a bare InvalidCastException, not as a StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string DEVICE_ID {
                get {
                    // The stored string is returned as it is, with no trimming or case folding, so
                    // the value read back is exactly the text that was written.
                    return ((string)(this[this.tableDEVICE_ACCOUNTS_LINK.DEVICE_IDColumn]));
                }
                set {
                    this[this.tableDEVICE_ACCOUNTS_LINK.DEVICE_IDColumn] = value;
                }
            }

            /// <summary>
            /// The link row's string columns follow the same pattern as the decimals: reading
            /// DBNull throws StrongTypingException naming the column and DEVICE_ACCOUNTS_LINK. An
            /// empty string is a value and is returned normally.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string DISPLAY_NAME {
                get {
                    try {
                        return ((string)(this[this.tableDEVICE_ACCOUNTS_LINK.DISPLAY_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DISPLAY_NAME\' in table \'DEVICE_ACCOUNTS_LINK\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEVICE_ACCOUNTS_LINK.DISPLAY_NAMEColumn] = value;
                }
            }

            /// <summary>
            /// DEVICE_STATUS is free text. Nothing in this row limits it to a fixed set of values,
            /// so any string written is stored and returned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string DEVICE_STATUS {
                get {
                    try {
                        return ((string)(this[this.tableDEVICE_ACCOUNTS_LINK.DEVICE_STATUSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DEVICE_STATUS\' in table \'DEVICE_ACCOUNTS_LINK\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEVICE_ACCOUNTS_LINK.DEVICE_STATUSColumn] = value;
                }
            }

            /// <summary>
            /// IP_ADDRESS_FOR_SORTING is a column separate from IP_ADDRESS. Writing either setter
            /// leaves the other column as it was.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string IP_ADDRESS_FOR_SORTING {
                get {
                    try {
                        return ((string)(this[this.tableDEVICE_ACCOUNTS_LINK.IP_ADDRESS_FOR_SORTINGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IP_ADDRESS_FOR_SORTING\' in table \'DEVICE_ACCOUNTS_LINK\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEVICE_ACCOUNTS_LINK.IP_ADDRESS_FOR_SORTINGColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string IP_ADDRESS {
                get {
                    try {
                        // The getter neither parses nor validates the address. A malformed value
                        // is stored and returned, and fails only where a caller tries to parse it.
                        return ((string)(this[this.tableDEVICE_ACCOUNTS_LINK.IP_ADDRESSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IP_ADDRESS\' in table \'DEVICE_ACCOUNTS_LINK\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEVICE_ACCOUNTS_LINK.IP_ADDRESSColumn] = value;
                }
            }

            /// <summary>
            /// HOST_NAME and IP_ADDRESS have independent null states, so either one can be DBNull
            /// while the other holds text.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string HOST_NAME {
                get {
                    try {
                        return ((string)(this[this.tableDEVICE_ACCOUNTS_LINK.HOST_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HOST_NAME\' in table \'DEVICE_ACCOUNTS_LINK\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEVICE_ACCOUNTS_LINK.HOST_NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string MODEL_NAME {
                get {
                    try {
                        return ((string)(this[this.tableDEVICE_ACCOUNTS_LINK.MODEL_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MODEL_NAME\' in table \'DEVICE_ACCOUNTS_LINK\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEVICE_ACCOUNTS_LINK.MODEL_NAMEColumn] = value;
                }
            }

            /// <summary>
            /// BASE_MODEL_NAME is stored separately from MODEL_NAME, and no accessor derives one
            /// from the other.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string BASE_MODEL_NAME {
                get {
                    try {
                        return ((string)(this[this.tableDEVICE_ACCOUNTS_LINK.BASE_MODEL_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BASE_MODEL_NAME\' in table \'DEVICE_ACCOUNTS_LINK\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEVICE_ACCOUNTS_LINK.BASE_MODEL_NAMEColumn] = value;
                }
            }

            /// <summary>
            /// This PRINT_TOTAL is the link table's own column. Reading or writing it never touches
            /// an ACCOUNTS row, even though the column has the same name there.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal PRINT_TOTAL {
                get {
                    try {
                        // The decimal unboxing has the same DBNull rule as the account counters,
                        // so call DataRow.IsNull with this column before reading when the value
                        // may be missing.
                        return ((decimal)(this[this.tableDEVICE_ACCOUNTS_LINK.PRINT_TOTALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINT_TOTAL\' in table \'DEVICE_ACCOUNTS_LINK\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDEVICE_ACCOUNTS_LINK.PRINT_TOTALColumn] = value;
                }
            }

            /// <summary>
            /// An account row and a link row each hold their own PRINT_FULLCOLOR value, and this
            /// accessor reads only the one in DEVICE_ACCOUNTS_LINK.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal PRINT_FULLCOLOR {
                get {
                    try {
                        return ((decimal)(this[this.tableDEVICE_ACCOUNTS_LINK.PRINT_FULLCOLORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINT_FULLCOLOR\' in table \'DEVICE_ACCOUNTS_LINK\' is DBNull." +
                                "", e);
                    }
                }
                // The write uses the link table's column, so it raises that table's change events,
                // not those of ACCOUNTS.
                set {
                    this[this.tableDEVICE_ACCOUNTS_LINK.PRINT_FULLCOLORColumn] = value;
                }
            }
        }
    }
}
#pragma warning restore 1591
