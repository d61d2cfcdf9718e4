namespace Fenvevo.Account.Data.AccountInfoData {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class AccountInfoDataSet : global::System.Data.DataSet {

        public partial class ACC_VIEWRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DEVICE_ID {
                get {
                    try {
                        return ((string)(this[this.tableACC_VIEW.DEVICE_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DEVICE_ID\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.DEVICE_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DEVICE_STATUS {
                get {
                    try {
                        return ((string)(this[this.tableACC_VIEW.DEVICE_STATUSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DEVICE_STATUS\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.DEVICE_STATUSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DISPLAY_NAME {
                get {
                    try {
                        return ((string)(this[this.tableACC_VIEW.DISPLAY_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DISPLAY_NAME\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.DISPLAY_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IP_ADDRESS {
                get {
                    try {
                        return ((string)(this[this.tableACC_VIEW.IP_ADDRESSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IP_ADDRESS\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.IP_ADDRESSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IP_ADDRESS_FOR_SORTING {
                get {
                    try {
                        return ((string)(this[this.tableACC_VIEW.IP_ADDRESS_FOR_SORTINGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IP_ADDRESS_FOR_SORTING\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.IP_ADDRESS_FOR_SORTINGColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HOST_NAME {
                get {
                    try {
                        return ((string)(this[this.tableACC_VIEW.HOST_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HOST_NAME\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.HOST_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MODEL_NAME {
                get {
                    try {
                        return ((string)(this[this.tableACC_VIEW.MODEL_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MODEL_NAME\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.MODEL_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BASE_MODEL_NAME {
                get {
                    try {
                        return ((string)(this[this.tableACC_VIEW.BASE_MODEL_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BASE_MODEL_NAME\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.BASE_MODEL_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string COLOR_MONO {
                get {
                    try {
                        return ((string)(this[this.tableACC_VIEW.COLOR_MONOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COLOR_MONO\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.COLOR_MONOColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PRINTED_PAGE_TOTAL {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_VIEW.PRINTED_PAGE_TOTALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINTED_PAGE_TOTAL\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.PRINTED_PAGE_TOTALColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal SCANNED_PAGE_TOTAL {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_VIEW.SCANNED_PAGE_TOTALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SCANNED_PAGE_TOTAL\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.SCANNED_PAGE_TOTALColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MANAGE {
                get {
                    try {
                        return ((int)(this[this.tableACC_VIEW.MANAGEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MANAGE\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.MANAGEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NUMBER_ACCOUNTS {
                get {
                    try {
                        return ((string)(this[this.tableACC_VIEW.NUMBER_ACCOUNTSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NUMBER_ACCOUNTS\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.NUMBER_ACCOUNTSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LIMIT_COUNTER_UNIT {
                get {
                    try {
                        return ((string)(this[this.tableACC_VIEW.LIMIT_COUNTER_UNITColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LIMIT_COUNTER_UNIT\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.LIMIT_COUNTER_UNITColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LIMITCOUNTER_MAX {
                get {
                    try {
                        return ((string)(this[this.tableACC_VIEW.LIMITCOUNTER_MAXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LIMITCOUNTER_MAX\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.LIMITCOUNTER_MAXColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ACCOUNT_MODE_MAIN {
                get {
                    try {
                        return ((string)(this[this.tableACC_VIEW.ACCOUNT_MODE_MAINColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ACCOUNT_MODE_MAIN\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.ACCOUNT_MODE_MAINColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ACCOUNT_MODE {
                get {
                    try {
                        return ((string)(this[this.tableACC_VIEW.ACCOUNT_MODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ACCOUNT_MODE\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.ACCOUNT_MODEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ERROR_REPORT {
                get {
                    try {
                        return ((string)(this[this.tableACC_VIEW.ERROR_REPORTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ERROR_REPORT\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.ERROR_REPORTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LIMIT_REPORT {
                get {
                    try {
                        return ((string)(this[this.tableACC_VIEW.LIMIT_REPORTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LIMIT_REPORT\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.LIMIT_REPORTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string JOB_ERROR {
                get {
                    try {
                        return ((string)(this[this.tableACC_VIEW.JOB_ERRORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'JOB_ERROR\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.JOB_ERRORColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string JOB_LIMMIT {
                get {
                    try {
                        return ((string)(this[this.tableACC_VIEW.JOB_LIMMITColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'JOB_LIMMIT\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.JOB_LIMMITColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PRINT_PERMITTION {
                get {
                    try {
                        return ((string)(this[this.tableACC_VIEW.PRINT_PERMITTIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINT_PERMITTION\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.PRINT_PERMITTIONColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string COPY_COUNTER {
                get {
                    try {
                        return ((string)(this[this.tableACC_VIEW.COPY_COUNTERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COPY_COUNTER\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.COPY_COUNTERColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ACCOUNT_ID {
                get {
                    try {
                        return ((string)(this[this.tableACC_VIEW.ACCOUNT_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ACCOUNT_ID\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.ACCOUNT_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ACCOUNT_STATUS {
                get {
                    try {
                        return ((string)(this[this.tableACC_VIEW.ACCOUNT_STATUSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ACCOUNT_STATUS\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.ACCOUNT_STATUSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ACCOUNT_STATUS_INT {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_VIEW.ACCOUNT_STATUS_INTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ACCOUNT_STATUS_INT\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.ACCOUNT_STATUS_INTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ACCOUNT_NAME {
                get {
                    try {
                        return ((string)(this[this.tableACC_VIEW.ACCOUNT_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ACCOUNT_NAME\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.ACCOUNT_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ACCOUNT_SUBNAME {
                get {
                    try {
                        return ((string)(this[this.tableACC_VIEW.ACCOUNT_SUBNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ACCOUNT_SUBNAME\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.ACCOUNT_SUBNAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PRINT_TOTAL {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_VIEW.PRINT_TOTALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINT_TOTAL\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.PRINT_TOTALColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PRINT_FULLCOLOR {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_VIEW.PRINT_FULLCOLORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINT_FULLCOLOR\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.PRINT_FULLCOLORColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PRINT_SINGLECOLOR {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_VIEW.PRINT_SINGLECOLORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINT_SINGLECOLOR\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.PRINT_SINGLECOLORColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PRINT_MONOCOLOR {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_VIEW.PRINT_MONOCOLORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINT_MONOCOLOR\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.PRINT_MONOCOLORColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal COPY_TOTAL {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_VIEW.COPY_TOTALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COPY_TOTAL\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.COPY_TOTALColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal COPY_FULLCOLOR {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_VIEW.COPY_FULLCOLORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COPY_FULLCOLOR\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.COPY_FULLCOLORColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal COPY_SINGLECOLOR {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_VIEW.COPY_SINGLECOLORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COPY_SINGLECOLOR\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.COPY_SINGLECOLORColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal COPY_MONOCOLOR {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_VIEW.COPY_MONOCOLORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COPY_MONOCOLOR\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.COPY_MONOCOLORColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal FAX_RECEIVE {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_VIEW.FAX_RECEIVEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FAX_RECEIVE\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.FAX_RECEIVEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal SCAN_TOTAL {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_VIEW.SCAN_TOTALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SCAN_TOTAL\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.SCAN_TOTALColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal SCAN_COPY {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_VIEW.SCAN_COPYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SCAN_COPY\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.SCAN_COPYColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal SCAN_FAX {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_VIEW.SCAN_FAXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SCAN_FAX\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.SCAN_FAXColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal FAX_TRANSMISSION_PAGES {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_VIEW.FAX_TRANSMISSION_PAGESColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FAX_TRANSMISSION_PAGES\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.FAX_TRANSMISSION_PAGESColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal FAX_TRANSMISSION_TIME {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_VIEW.FAX_TRANSMISSION_TIMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FAX_TRANSMISSION_TIME\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.FAX_TRANSMISSION_TIMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DUPLEX_1_SIDED {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_VIEW.DUPLEX_1_SIDEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DUPLEX_1_SIDED\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.DUPLEX_1_SIDEDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DUPLEX_2_SIDED {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_VIEW.DUPLEX_2_SIDEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DUPLEX_2_SIDED\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.DUPLEX_2_SIDEDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal COMBINE_NONE {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_VIEW.COMBINE_NONEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COMBINE_NONE\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.COMBINE_NONEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal COMBINE_2_IN_1 {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_VIEW.COMBINE_2_IN_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COMBINE_2_IN_1\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.COMBINE_2_IN_1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal COMBINE_4_IN_1 {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_VIEW.COMBINE_4_IN_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COMBINE_4_IN_1\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.COMBINE_4_IN_1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PS_1 {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_VIEW.PS_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PS_1\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.PS_1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PS_2 {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_VIEW.PS_2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PS_2\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.PS_2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PS_3 {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_VIEW.PS_3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PS_3\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.PS_3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PS_4 {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_VIEW.PS_4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PS_4\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.PS_4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PS_5 {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_VIEW.PS_5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PS_5\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.PS_5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PS_OTHER {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_VIEW.PS_OTHERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PS_OTHER\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.PS_OTHERColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PRINT_TOTAL_R {
                get {
                    try {
                        return ((string)(this[this.tableACC_VIEW.PRINT_TOTAL_RColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINT_TOTAL_R\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.PRINT_TOTAL_RColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PRINT_FULLCOLOR_R {
                get {
                    try {
                        return ((string)(this[this.tableACC_VIEW.PRINT_FULLCOLOR_RColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINT_FULLCOLOR_R\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.PRINT_FULLCOLOR_RColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PRINT_SINGLECOLOR_R {
                get {
                    try {
                        return ((string)(this[this.tableACC_VIEW.PRINT_SINGLECOLOR_RColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINT_SINGLECOLOR_R\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.PRINT_SINGLECOLOR_RColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string COPY_TOTAL_R {
                get {
                    try {
                        return ((string)(this[this.tableACC_VIEW.COPY_TOTAL_RColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COPY_TOTAL_R\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.COPY_TOTAL_RColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string COPY_FULLCOLOR_R {
                get {
                    try {
                        return ((string)(this[this.tableACC_VIEW.COPY_FULLCOLOR_RColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COPY_FULLCOLOR_R\' in table \'ACC_VIEW\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_VIEW.COPY_FULLCOLOR_RColumn] = value;
                }
            }
        }
    }
}
