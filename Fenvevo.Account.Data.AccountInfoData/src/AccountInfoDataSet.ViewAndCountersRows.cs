/*
 * Gives typed, per-column access to the rows of two tables, ACC_VIEW and ACC_COUNTERS, which hold
 * device details, account settings and page counters. An ACC_VIEW row's string properties read a
 * cell through a column object held by the row's table and turn an empty (DBNull) cell into a
 * StrongTypingException. Each IsXNull/SetXNull pair tests for DBNull or writes it, through
 * DataRow.IsNull and the row indexer. A caller that may meet an empty cell should call the IsXNull
 * method before the matching getter. An ACC_COUNTERS row caches its owning table once, in its
 * constructor, and uses that reference for every column lookup; every write goes through the
 * DataRow indexer and so follows the normal ADO.NET rules for row state, change events and column
 * constraints.
 */
namespace Fenvevo.Account.Data.AccountInfoData {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class AccountInfoDataSet : global::System.Data.DataSet {

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ACC_VIEWRow : global::System.Data.DataRow {

            /// <summary>
            /// Reads and writes the COPY_SINGLECOLOR_R cell as a string. DebuggerNonUserCode makes
            /// the debugger step over this accessor, so a breakpoint meant to catch the read or
            /// write must be set in the caller.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string COPY_SINGLECOLOR_R {
                get {
                    // The explicit cast is what detects an empty cell. DBNull.Value is not a
                    // string, so the cast throws InvalidCastException instead of returning null,
                    // and control moves to the catch below.
                    try {
                        return ((string)(this[this.tableACC_VIEW.COPY_SINGLECOLOR_RColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Rethrows as StrongTypingException and keeps the cast failure as the
                        // inner exception, so callers handle one typed-data-set exception type.
                        // Calling IsCOPY_SINGLECOLOR_RNull first avoids the throw altogether.
                        throw new global::System.Data.StrongTypingException("The value for column \'COPY_SINGLECOLOR_R\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    // Writes through the DataRow indexer. For a row that belongs to a table, this
                    // raises the column and row change events and moves an Unchanged row to
                    // Modified, so the row then shows up in GetChanges.
                    this[this.tableACC_VIEW.COPY_SINGLECOLOR_RColumn] = value;
                }
            }
            
            /// <summary>
            /// Uses the same read pattern as COPY_SINGLECOLOR_R. A stored string comes back as it
            /// is, and DBNull becomes a StrongTypingException that names SCAN_TOTAL_R and ACC_VIEW.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SCAN_TOTAL_R {
                get {
                    try {
                        return ((string)(this[this.tableACC_VIEW.SCAN_TOTAL_RColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The message names both the column and the table, which lets a log show
                        // which of these near-identical accessors failed.
                        throw new global::System.Data.StrongTypingException("The value for column \'SCAN_TOTAL_R\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    // Assigning a string after SetSCAN_TOTAL_RNull replaces the DBNull with the
                    // new value, and from then on IsSCAN_TOTAL_RNull returns false.
                    this[this.tableACC_VIEW.SCAN_TOTAL_RColumn] = value;
                }
            }
            
            /// <summary>
            /// The counter comes back as text, so any sum or comparison needs an explicit parse by
            /// the caller. For example, a cell holding "120" returns the string "120", and "120"
            /// sorts before "99" as text.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SCAN_OTHER_R {
                get {
                    try {
                        return ((string)(this[this.tableACC_VIEW.SCAN_OTHER_RColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Only the InvalidCastException from the cast is caught. Any other
                        // exception raised by the indexer passes to the caller unchanged.
                        throw new global::System.Data.StrongTypingException("The value for column \'SCAN_OTHER_R\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.SCAN_OTHER_RColumn] = value;
                }
            }
            
            /// <summary>
            /// The getter and setter use the same column object, so a value written here is what
            /// the next read returns, until the row is changed again or RejectChanges restores the
            /// original version.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FAX_TRANSMISSION_R {
                get {
                    try {
                        return ((string)(this[this.tableACC_VIEW.FAX_TRANSMISSION_RColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The wrapped exception carries the original InvalidCastException as
                        // InnerException, so its stack trace is kept for diagnosis.
                        throw new global::System.Data.StrongTypingException("The value for column \'FAX_TRANSMISSION_R\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.FAX_TRANSMISSION_RColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads the current version of the cell. For a row that has been deleted from its
            /// table, the indexer throws before the cast is reached, so that failure is not turned
            /// into a StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FAX_TRANSMISSION_PORT_R {
                get {
                    try {
                        return ((string)(this[this.tableACC_VIEW.FAX_TRANSMISSION_PORT_RColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FAX_TRANSMISSION_PORT_R\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    // The new value goes into the row's current version. The original version is
                    // kept until AcceptChanges, so the previous port value can still be read
                    // through DataRowVersion.Original.
                    this[this.tableACC_VIEW.FAX_TRANSMISSION_PORT_RColumn] = value;
                }
            }
            
            /// <summary>
            /// Follows the same pattern. Pair it with IsTOTAL_COUNTERNull, the last method in this
            /// class, because an empty TOTAL_COUNTER throws rather than yielding a default such as
            /// zero.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TOTAL_COUNTER {
                get {
                    try {
                        return ((string)(this[this.tableACC_VIEW.TOTAL_COUNTERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TOTAL_COUNTER\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    // Overwrites whatever TOTAL_COUNTER held, including DBNull. No running total
                    // is kept, so the caller supplies the full new value as a string.
                    this[this.tableACC_VIEW.TOTAL_COUNTERColumn] = value;
                }
            }
            
            /// <summary>
            /// DataRow.IsNull returns true when the cell holds DBNull. Use this check before any
            /// read of DEVICE_ID that would otherwise cast an empty cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDEVICE_IDNull() {
                return this.IsNull(this.tableACC_VIEW.DEVICE_IDColumn);
            }
            
            /// <summary>
            /// Convert.DBNull is DBNull.Value, so after this call IsDEVICE_IDNull returns true. The
            /// column's AllowDBNull setting decides whether the write is accepted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDEVICE_IDNull() {
                this[this.tableACC_VIEW.DEVICE_IDColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Has no side effect on the row, its version or its RowState, so it can be called
            /// freely before reading DEVICE_STATUS.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDEVICE_STATUSNull() {
                return this.IsNull(this.tableACC_VIEW.DEVICE_STATUSColumn);
            }
            
            /// <summary>
            /// Clearing a cell counts as a change: an attached Unchanged row becomes Modified,
            /// exactly as when a real value is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDEVICE_STATUSNull() {
                this[this.tableACC_VIEW.DEVICE_STATUSColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests DISPLAY_NAME for DBNull only. Any stored string, whatever its content, makes
            /// this return false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDISPLAY_NAMENull() {
                return this.IsNull(this.tableACC_VIEW.DISPLAY_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDISPLAY_NAMENull() {
                this[this.tableACC_VIEW.DISPLAY_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks IP_ADDRESS independently of IP_ADDRESS_FOR_SORTING. Clearing one of them
            /// leaves the other untouched, so each must be tested on its own.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIP_ADDRESSNull() {
                return this.IsNull(this.tableACC_VIEW.IP_ADDRESSColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIP_ADDRESSNull() {
                this[this.tableACC_VIEW.IP_ADDRESSColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIP_ADDRESS_FOR_SORTINGNull() {
                return this.IsNull(this.tableACC_VIEW.IP_ADDRESS_FOR_SORTINGColumn);
            }
            
            /// <summary>
            /// Clears only the IP_ADDRESS_FOR_SORTING cell. IP_ADDRESS keeps its value unless
            /// SetIP_ADDRESSNull is called as well.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIP_ADDRESS_FOR_SORTINGNull() {
                this[this.tableACC_VIEW.IP_ADDRESS_FOR_SORTINGColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Follows the same IsNull test as the other pairs, so it is true only for DBNull in
            /// HOST_NAME.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHOST_NAMENull() {
                return this.IsNull(this.tableACC_VIEW.HOST_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHOST_NAMENull() {
                this[this.tableACC_VIEW.HOST_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// MODEL_NAME and BASE_MODEL_NAME are separate columns, each with its own null test and
            /// clear method.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMODEL_NAMENull() {
                return this.IsNull(this.tableACC_VIEW.MODEL_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMODEL_NAMENull() {
                this[this.tableACC_VIEW.MODEL_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBASE_MODEL_NAMENull() {
                return this.IsNull(this.tableACC_VIEW.BASE_MODEL_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBASE_MODEL_NAMENull() {
                this[this.tableACC_VIEW.BASE_MODEL_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns true when COLOR_MONO holds DBNull. Callers that branch on this column's
            /// value need this test first, or they must handle the empty case themselves.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOLOR_MONONull() {
                return this.IsNull(this.tableACC_VIEW.COLOR_MONOColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOLOR_MONONull() {
                this[this.tableACC_VIEW.COLOR_MONOColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// PRINTED_PAGE_TOTAL and SCANNED_PAGE_TOTAL each have their own DBNull check. An empty
            /// printed total says nothing about the scanned total.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPRINTED_PAGE_TOTALNull() {
                return this.IsNull(this.tableACC_VIEW.PRINTED_PAGE_TOTALColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPRINTED_PAGE_TOTALNull() {
                this[this.tableACC_VIEW.PRINTED_PAGE_TOTALColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSCANNED_PAGE_TOTALNull() {
                return this.IsNull(this.tableACC_VIEW.SCANNED_PAGE_TOTALColumn);
            }
            
            /// <summary>
            /// Writing DBNull here, rather than a zero value, keeps "no reading" distinct from
            /// "zero pages", because IsSCANNED_PAGE_TOTALNull reports only the first case.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSCANNED_PAGE_TOTALNull() {
                this[this.tableACC_VIEW.SCANNED_PAGE_TOTALColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMANAGENull() {
                return this.IsNull(this.tableACC_VIEW.MANAGEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMANAGENull() {
                this[this.tableACC_VIEW.MANAGEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests NUMBER_ACCOUNTS for DBNull. Callers that total this column across rows should
            /// skip rows for which this returns true.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNUMBER_ACCOUNTSNull() {
                return this.IsNull(this.tableACC_VIEW.NUMBER_ACCOUNTSColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNUMBER_ACCOUNTSNull() {
                this[this.tableACC_VIEW.NUMBER_ACCOUNTSColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests LIMIT_COUNTER_UNIT and LIMITCOUNTER_MAX separately; test the two one at a time
            /// when both are needed together.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLIMIT_COUNTER_UNITNull() {
                return this.IsNull(this.tableACC_VIEW.LIMIT_COUNTER_UNITColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLIMIT_COUNTER_UNITNull() {
                this[this.tableACC_VIEW.LIMIT_COUNTER_UNITColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLIMITCOUNTER_MAXNull() {
                return this.IsNull(this.tableACC_VIEW.LIMITCOUNTER_MAXColumn);
            }
            
            /// <summary>
            /// Clears only LIMITCOUNTER_MAX. LIMIT_COUNTER_UNIT keeps its value, so a row can keep
            /// a unit with no maximum.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLIMITCOUNTER_MAXNull() {
                this[this.tableACC_VIEW.LIMITCOUNTER_MAXColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// ACCOUNT_MODE_MAIN and ACCOUNT_MODE are different columns. A DBNull in one says
            /// nothing about the other.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsACCOUNT_MODE_MAINNull() {
                return this.IsNull(this.tableACC_VIEW.ACCOUNT_MODE_MAINColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetACCOUNT_MODE_MAINNull() {
                this[this.tableACC_VIEW.ACCOUNT_MODE_MAINColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsACCOUNT_MODENull() {
                return this.IsNull(this.tableACC_VIEW.ACCOUNT_MODEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetACCOUNT_MODENull() {
                this[this.tableACC_VIEW.ACCOUNT_MODEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// ERROR_REPORT and LIMIT_REPORT are checked one at a time, and the same holds for
            /// JOB_ERROR and JOB_LIMMIT below.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsERROR_REPORTNull() {
                return this.IsNull(this.tableACC_VIEW.ERROR_REPORTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetERROR_REPORTNull() {
                this[this.tableACC_VIEW.ERROR_REPORTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLIMIT_REPORTNull() {
                return this.IsNull(this.tableACC_VIEW.LIMIT_REPORTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLIMIT_REPORTNull() {
                this[this.tableACC_VIEW.LIMIT_REPORTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsJOB_ERRORNull() {
                return this.IsNull(this.tableACC_VIEW.JOB_ERRORColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetJOB_ERRORNull() {
                this[this.tableACC_VIEW.JOB_ERRORColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks the column under its exact name, JOB_LIMMIT. Any code or query that refers to
            /// this column must use that same spelling.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsJOB_LIMMITNull() {
                return this.IsNull(this.tableACC_VIEW.JOB_LIMMITColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetJOB_LIMMITNull() {
                this[this.tableACC_VIEW.JOB_LIMMITColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks the column under its exact name, PRINT_PERMITTION. Renaming it would also
            /// require renaming the column object on the table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPRINT_PERMITTIONNull() {
                return this.IsNull(this.tableACC_VIEW.PRINT_PERMITTIONColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPRINT_PERMITTIONNull() {
                this[this.tableACC_VIEW.PRINT_PERMITTIONColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests COPY_COUNTER for DBNull without reading or converting its value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOPY_COUNTERNull() {
                return this.IsNull(this.tableACC_VIEW.COPY_COUNTERColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOPY_COUNTERNull() {
                this[this.tableACC_VIEW.COPY_COUNTERColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests ACCOUNT_ID in the ACC_VIEW row. This is a different column object from
            /// ACCOUNT_ID in ACC_COUNTERS, whose row has no null test of its own.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsACCOUNT_IDNull() {
                return this.IsNull(this.tableACC_VIEW.ACCOUNT_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetACCOUNT_IDNull() {
                this[this.tableACC_VIEW.ACCOUNT_IDColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// ACCOUNT_STATUS and ACCOUNT_STATUS_INT each carry their own DBNull state. Setting one
            /// to null does not clear the other.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsACCOUNT_STATUSNull() {
                return this.IsNull(this.tableACC_VIEW.ACCOUNT_STATUSColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetACCOUNT_STATUSNull() {
                this[this.tableACC_VIEW.ACCOUNT_STATUSColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsACCOUNT_STATUS_INTNull() {
                return this.IsNull(this.tableACC_VIEW.ACCOUNT_STATUS_INTColumn);
            }
            
            /// <summary>
            /// Clears only ACCOUNT_STATUS_INT. ACCOUNT_STATUS keeps its value until
            /// SetACCOUNT_STATUSNull is called.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetACCOUNT_STATUS_INTNull() {
                this[this.tableACC_VIEW.ACCOUNT_STATUS_INTColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// ACCOUNT_NAME and ACCOUNT_SUBNAME are tested on their own, so a row may have a name
            /// with an empty sub-name, or the reverse.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsACCOUNT_NAMENull() {
                return this.IsNull(this.tableACC_VIEW.ACCOUNT_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetACCOUNT_NAMENull() {
                this[this.tableACC_VIEW.ACCOUNT_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsACCOUNT_SUBNAMENull() {
                return this.IsNull(this.tableACC_VIEW.ACCOUNT_SUBNAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetACCOUNT_SUBNAMENull() {
                this[this.tableACC_VIEW.ACCOUNT_SUBNAMEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// PRINT_TOTAL and its colour split (FULLCOLOR, SINGLECOLOR, MONOCOLOR) are separate
            /// cells. A null total does not null the split cells, and the reverse also holds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPRINT_TOTALNull() {
                return this.IsNull(this.tableACC_VIEW.PRINT_TOTALColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPRINT_TOTALNull() {
                this[this.tableACC_VIEW.PRINT_TOTALColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPRINT_FULLCOLORNull() {
                return this.IsNull(this.tableACC_VIEW.PRINT_FULLCOLORColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPRINT_FULLCOLORNull() {
                this[this.tableACC_VIEW.PRINT_FULLCOLORColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPRINT_SINGLECOLORNull() {
                return this.IsNull(this.tableACC_VIEW.PRINT_SINGLECOLORColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPRINT_SINGLECOLORNull() {
                this[this.tableACC_VIEW.PRINT_SINGLECOLORColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests PRINT_MONOCOLOR alone. No sum over the colour cells is worked out here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPRINT_MONOCOLORNull() {
                return this.IsNull(this.tableACC_VIEW.PRINT_MONOCOLORColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPRINT_MONOCOLORNull() {
                this[this.tableACC_VIEW.PRINT_MONOCOLORColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// COPY_TOTAL follows the same layout as PRINT_TOTAL, with separate FULLCOLOR,
            /// SINGLECOLOR and MONOCOLOR cells, each holding its own DBNull state.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOPY_TOTALNull() {
                return this.IsNull(this.tableACC_VIEW.COPY_TOTALColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOPY_TOTALNull() {
                this[this.tableACC_VIEW.COPY_TOTALColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOPY_FULLCOLORNull() {
                return this.IsNull(this.tableACC_VIEW.COPY_FULLCOLORColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOPY_FULLCOLORNull() {
                this[this.tableACC_VIEW.COPY_FULLCOLORColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests COPY_SINGLECOLOR, which is a different column from COPY_SINGLECOLOR_R, the
            /// column read by the string property at the top of this class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOPY_SINGLECOLORNull() {
                return this.IsNull(this.tableACC_VIEW.COPY_SINGLECOLORColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOPY_SINGLECOLORNull() {
                this[this.tableACC_VIEW.COPY_SINGLECOLORColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOPY_MONOCOLORNull() {
                return this.IsNull(this.tableACC_VIEW.COPY_MONOCOLORColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOPY_MONOCOLORNull() {
                this[this.tableACC_VIEW.COPY_MONOCOLORColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests FAX_RECEIVE for DBNull. The fax transmission columns further down are checked
            /// on their own.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFAX_RECEIVENull() {
                return this.IsNull(this.tableACC_VIEW.FAX_RECEIVEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFAX_RECEIVENull() {
                this[this.tableACC_VIEW.FAX_RECEIVEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests SCAN_TOTAL. It is separate from SCAN_TOTAL_R, whose string getter has its own
            /// null test, IsSCAN_TOTAL_RNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSCAN_TOTALNull() {
                return this.IsNull(this.tableACC_VIEW.SCAN_TOTALColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSCAN_TOTALNull() {
                this[this.tableACC_VIEW.SCAN_TOTALColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSCAN_COPYNull() {
                return this.IsNull(this.tableACC_VIEW.SCAN_COPYColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSCAN_COPYNull() {
                this[this.tableACC_VIEW.SCAN_COPYColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// SCAN_COPY and SCAN_FAX are checked one at a time, alongside SCAN_TOTAL.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSCAN_FAXNull() {
                return this.IsNull(this.tableACC_VIEW.SCAN_FAXColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSCAN_FAXNull() {
                this[this.tableACC_VIEW.SCAN_FAXColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// FAX_TRANSMISSION_PAGES and FAX_TRANSMISSION_TIME are separate cells. One can hold a
            /// value while the other is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFAX_TRANSMISSION_PAGESNull() {
                return this.IsNull(this.tableACC_VIEW.FAX_TRANSMISSION_PAGESColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFAX_TRANSMISSION_PAGESNull() {
                this[this.tableACC_VIEW.FAX_TRANSMISSION_PAGESColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFAX_TRANSMISSION_TIMENull() {
                return this.IsNull(this.tableACC_VIEW.FAX_TRANSMISSION_TIMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFAX_TRANSMISSION_TIMENull() {
                this[this.tableACC_VIEW.FAX_TRANSMISSION_TIMEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Each duplex cell has its own DBNull state; this pair is mirrored by DUPLEX_2_SIDED
            /// below.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDUPLEX_1_SIDEDNull() {
                return this.IsNull(this.tableACC_VIEW.DUPLEX_1_SIDEDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDUPLEX_1_SIDEDNull() {
                this[this.tableACC_VIEW.DUPLEX_1_SIDEDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDUPLEX_2_SIDEDNull() {
                return this.IsNull(this.tableACC_VIEW.DUPLEX_2_SIDEDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDUPLEX_2_SIDEDNull() {
                this[this.tableACC_VIEW.DUPLEX_2_SIDEDColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// COMBINE_NONE, COMBINE_2_IN_1 and COMBINE_4_IN_1 are checked one at a time, with the
            /// same IsNull test.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOMBINE_NONENull() {
                return this.IsNull(this.tableACC_VIEW.COMBINE_NONEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOMBINE_NONENull() {
                this[this.tableACC_VIEW.COMBINE_NONEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOMBINE_2_IN_1Null() {
                return this.IsNull(this.tableACC_VIEW.COMBINE_2_IN_1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOMBINE_2_IN_1Null() {
                this[this.tableACC_VIEW.COMBINE_2_IN_1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOMBINE_4_IN_1Null() {
                return this.IsNull(this.tableACC_VIEW.COMBINE_4_IN_1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOMBINE_4_IN_1Null() {
                this[this.tableACC_VIEW.COMBINE_4_IN_1Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// PS_1 to PS_5 and PS_OTHER each get their own null test and clear method, with the
            /// names used exactly as they stand.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPS_1Null() {
                return this.IsNull(this.tableACC_VIEW.PS_1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPS_1Null() {
                this[this.tableACC_VIEW.PS_1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPS_2Null() {
                return this.IsNull(this.tableACC_VIEW.PS_2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPS_2Null() {
                this[this.tableACC_VIEW.PS_2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPS_3Null() {
                return this.IsNull(this.tableACC_VIEW.PS_3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPS_3Null() {
                this[this.tableACC_VIEW.PS_3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPS_4Null() {
                return this.IsNull(this.tableACC_VIEW.PS_4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPS_4Null() {
                this[this.tableACC_VIEW.PS_4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPS_5Null() {
                return this.IsNull(this.tableACC_VIEW.PS_5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPS_5Null() {
                this[this.tableACC_VIEW.PS_5Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests PS_OTHER, the last of the PS_ cells, by the same DBNull rule.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPS_OTHERNull() {
                return this.IsNull(this.tableACC_VIEW.PS_OTHERColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPS_OTHERNull() {
                this[this.tableACC_VIEW.PS_OTHERColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The _R columns from here on have null tests that mirror the string getters above. A
            /// true result means the matching getter would throw StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPRINT_TOTAL_RNull() {
                return this.IsNull(this.tableACC_VIEW.PRINT_TOTAL_RColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPRINT_TOTAL_RNull() {
                this[this.tableACC_VIEW.PRINT_TOTAL_RColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests PRINT_FULLCOLOR_R. It is separate from PRINT_FULLCOLOR above, so each column
            /// needs its own check.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPRINT_FULLCOLOR_RNull() {
                return this.IsNull(this.tableACC_VIEW.PRINT_FULLCOLOR_RColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPRINT_FULLCOLOR_RNull() {
                this[this.tableACC_VIEW.PRINT_FULLCOLOR_RColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPRINT_SINGLECOLOR_RNull() {
                return this.IsNull(this.tableACC_VIEW.PRINT_SINGLECOLOR_RColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPRINT_SINGLECOLOR_RNull() {
                this[this.tableACC_VIEW.PRINT_SINGLECOLOR_RColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests COPY_TOTAL_R, which is separate from COPY_TOTAL.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOPY_TOTAL_RNull() {
                return this.IsNull(this.tableACC_VIEW.COPY_TOTAL_RColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOPY_TOTAL_RNull() {
                this[this.tableACC_VIEW.COPY_TOTAL_RColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOPY_FULLCOLOR_RNull() {
                return this.IsNull(this.tableACC_VIEW.COPY_FULLCOLOR_RColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOPY_FULLCOLOR_RNull() {
                this[this.tableACC_VIEW.COPY_FULLCOLOR_RColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Call this before reading COPY_SINGLECOLOR_R. When it returns true, that property's
            /// getter throws StrongTypingException rather than returning a value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOPY_SINGLECOLOR_RNull() {
                return this.IsNull(this.tableACC_VIEW.COPY_SINGLECOLOR_RColumn);
            }
            
            /// <summary>
            /// After this call, IsCOPY_SINGLECOLOR_RNull returns true and the COPY_SINGLECOLOR_R
            /// getter throws, until a string is assigned again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOPY_SINGLECOLOR_RNull() {
                this[this.tableACC_VIEW.COPY_SINGLECOLOR_RColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards the SCAN_TOTAL_R getter. It returns true exactly when that getter's cast
            /// would fail on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSCAN_TOTAL_RNull() {
                return this.IsNull(this.tableACC_VIEW.SCAN_TOTAL_RColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSCAN_TOTAL_RNull() {
                this[this.tableACC_VIEW.SCAN_TOTAL_RColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards the SCAN_OTHER_R getter in the same way: true means a read would throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSCAN_OTHER_RNull() {
                return this.IsNull(this.tableACC_VIEW.SCAN_OTHER_RColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSCAN_OTHER_RNull() {
                this[this.tableACC_VIEW.SCAN_OTHER_RColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards the FAX_TRANSMISSION_R getter. Test this first to avoid the
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFAX_TRANSMISSION_RNull() {
                return this.IsNull(this.tableACC_VIEW.FAX_TRANSMISSION_RColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFAX_TRANSMISSION_RNull() {
                this[this.tableACC_VIEW.FAX_TRANSMISSION_RColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards the FAX_TRANSMISSION_PORT_R getter. Test this first to avoid the
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFAX_TRANSMISSION_PORT_RNull() {
                return this.IsNull(this.tableACC_VIEW.FAX_TRANSMISSION_PORT_RColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFAX_TRANSMISSION_PORT_RNull() {
                this[this.tableACC_VIEW.FAX_TRANSMISSION_PORT_RColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards the TOTAL_COUNTER getter. For example, after SetTOTAL_COUNTERNull this
            /// returns true and reading TOTAL_COUNTER throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTOTAL_COUNTERNull() {
                return this.IsNull(this.tableACC_VIEW.TOTAL_COUNTERColumn);
            }
            
            /// <summary>
            /// Stores DBNull in TOTAL_COUNTER. Assigning a string through the TOTAL_COUNTER setter
            /// later is the only way shown here to give it a value again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTOTAL_COUNTERNull() {
                this[this.tableACC_VIEW.TOTAL_COUNTERColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ACC_COUNTERSRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed reference to the owning ACC_COUNTERSDataTable, set once in the constructor so
            /// that each accessor reaches its column object without casting Table again.
            /// </summary>
            private ACC_COUNTERSDataTable tableACC_COUNTERS;
            
            /// <summary>
            /// The constructor is internal, so rows come from the table through the DataRowBuilder
            /// that ADO.NET supplies, as with NewRow, rather than from outside callers. The base
            /// constructor ties the row to its table before this.Table is read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ACC_COUNTERSRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The cast throws InvalidCastException if the builder belongs to another table
                // type, so a row of this class exists only inside an ACC_COUNTERSDataTable.
                this.tableACC_COUNTERS = ((ACC_COUNTERSDataTable)(this.Table));
            }
            
            /// <summary>
            /// Unlike the ACC_VIEW getters, this getter has no try/catch. A DBNull cell therefore
            /// reaches the caller as a plain InvalidCastException, not as a StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DEVICE_ID {
                get {
                    return ((string)(this[this.tableACC_COUNTERS.DEVICE_IDColumn]));
                }
                set {
                    // Writes through the indexer, so the table's constraints on DEVICE_ID and the
                    // column change events apply exactly as they do for ACC_VIEW writes.
                    this[this.tableACC_COUNTERS.DEVICE_IDColumn] = value;
                }
            }
            
            /// <summary>
            /// Pairs with DEVICE_ID in the same row. Both getters use a bare cast, so callers must
            /// know the cell is filled or be ready to catch InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ACCOUNT_ID {
                get {
                    return ((string)(this[this.tableACC_COUNTERS.ACCOUNT_IDColumn]));
                }
                set {
                    // The value is stored in the row's current version. The previous ACCOUNT_ID
                    // stays readable as the Original version until AcceptChanges is called.
                    this[this.tableACC_COUNTERS.ACCOUNT_IDColumn] = value;
                }
            }
        }
    }
}
#pragma warning restore 1591
