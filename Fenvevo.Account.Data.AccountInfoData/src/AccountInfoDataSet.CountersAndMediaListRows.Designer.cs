namespace Fenvevo.Account.Data.AccountInfoData {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class AccountInfoDataSet : global::System.Data.DataSet {
        
        public partial class ACC_COUNTERSRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ACCOUNT_STATUS {
                get {
                    try {
                        return ((string)(this[this.tableACC_COUNTERS.ACCOUNT_STATUSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ACCOUNT_STATUS\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.ACCOUNT_STATUSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ACCOUNT_STATUS_INT {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.ACCOUNT_STATUS_INTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ACCOUNT_STATUS_INT\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.ACCOUNT_STATUS_INTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ACCOUNT_NAME {
                get {
                    try {
                        return ((string)(this[this.tableACC_COUNTERS.ACCOUNT_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ACCOUNT_NAME\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.ACCOUNT_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ACCOUNT_SUBNAME {
                get {
                    try {
                        return ((string)(this[this.tableACC_COUNTERS.ACCOUNT_SUBNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ACCOUNT_SUBNAME\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.ACCOUNT_SUBNAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PRINT_TOTAL {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.PRINT_TOTALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINT_TOTAL\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.PRINT_TOTALColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PRINT_FULLCOLOR {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.PRINT_FULLCOLORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINT_FULLCOLOR\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.PRINT_FULLCOLORColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PRINT_SINGLECOLOR {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.PRINT_SINGLECOLORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINT_SINGLECOLOR\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.PRINT_SINGLECOLORColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PRINT_MONOCOLOR {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.PRINT_MONOCOLORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRINT_MONOCOLOR\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.PRINT_MONOCOLORColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal COPY_TOTAL {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.COPY_TOTALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COPY_TOTAL\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.COPY_TOTALColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal COPY_FULLCOLOR {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.COPY_FULLCOLORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COPY_FULLCOLOR\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.COPY_FULLCOLORColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal COPY_SINGLECOLOR {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.COPY_SINGLECOLORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COPY_SINGLECOLOR\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.COPY_SINGLECOLORColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal COPY_MONOCOLOR {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.COPY_MONOCOLORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COPY_MONOCOLOR\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.COPY_MONOCOLORColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal FAX_RECEIVE {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.FAX_RECEIVEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FAX_RECEIVE\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.FAX_RECEIVEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal SCAN_TOTAL {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.SCAN_TOTALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SCAN_TOTAL\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.SCAN_TOTALColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal SCAN_COPY {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.SCAN_COPYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SCAN_COPY\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.SCAN_COPYColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal SCAN_FAX {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.SCAN_FAXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SCAN_FAX\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.SCAN_FAXColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal SCAN_OTHER {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.SCAN_OTHERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SCAN_OTHER\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.SCAN_OTHERColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal FAX_TRANSMISSION_PAGES {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.FAX_TRANSMISSION_PAGESColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FAX_TRANSMISSION_PAGES\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.FAX_TRANSMISSION_PAGESColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal FAX_TRANSMISSION_TIME {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.FAX_TRANSMISSION_TIMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FAX_TRANSMISSION_TIME\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.FAX_TRANSMISSION_TIMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DUPLEX_1_SIDED {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.DUPLEX_1_SIDEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DUPLEX_1_SIDED\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.DUPLEX_1_SIDEDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DUPLEX_2_SIDED {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.DUPLEX_2_SIDEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DUPLEX_2_SIDED\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.DUPLEX_2_SIDEDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal COMBINE_NONE {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.COMBINE_NONEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COMBINE_NONE\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.COMBINE_NONEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal COMBINE_2_IN_1 {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.COMBINE_2_IN_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COMBINE_2_IN_1\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.COMBINE_2_IN_1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal COMBINE_4_IN_1 {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.COMBINE_4_IN_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COMBINE_4_IN_1\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.COMBINE_4_IN_1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PS_1 {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.PS_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PS_1\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.PS_1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PS_2 {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.PS_2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PS_2\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.PS_2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PS_3 {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.PS_3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PS_3\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.PS_3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PS_4 {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.PS_4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PS_4\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.PS_4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PS_5 {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.PS_5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PS_5\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.PS_5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PS_OTHER {
                get {
                    try {
                        return ((decimal)(this[this.tableACC_COUNTERS.PS_OTHERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PS_OTHER\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.PS_OTHERColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime UPDATED {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableACC_COUNTERS.UPDATEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UPDATED\' in table \'ACC_COUNTERS\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableACC_COUNTERS.UPDATEDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ACC_DEVICERow ACC_DEVICERow {
                get {
                    return ((ACC_DEVICERow)(this.GetParentRow(this.Table.ParentRelations["ACC_DEVICE_ACC_COUNTERS"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["ACC_DEVICE_ACC_COUNTERS"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsACCOUNT_STATUSNull() {
                return this.IsNull(this.tableACC_COUNTERS.ACCOUNT_STATUSColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetACCOUNT_STATUSNull() {
                this[this.tableACC_COUNTERS.ACCOUNT_STATUSColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsACCOUNT_STATUS_INTNull() {
                return this.IsNull(this.tableACC_COUNTERS.ACCOUNT_STATUS_INTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetACCOUNT_STATUS_INTNull() {
                this[this.tableACC_COUNTERS.ACCOUNT_STATUS_INTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsACCOUNT_NAMENull() {
                return this.IsNull(this.tableACC_COUNTERS.ACCOUNT_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetACCOUNT_NAMENull() {
                this[this.tableACC_COUNTERS.ACCOUNT_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsACCOUNT_SUBNAMENull() {
                return this.IsNull(this.tableACC_COUNTERS.ACCOUNT_SUBNAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetACCOUNT_SUBNAMENull() {
                this[this.tableACC_COUNTERS.ACCOUNT_SUBNAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPRINT_TOTALNull() {
                return this.IsNull(this.tableACC_COUNTERS.PRINT_TOTALColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPRINT_TOTALNull() {
                this[this.tableACC_COUNTERS.PRINT_TOTALColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPRINT_FULLCOLORNull() {
                return this.IsNull(this.tableACC_COUNTERS.PRINT_FULLCOLORColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPRINT_FULLCOLORNull() {
                this[this.tableACC_COUNTERS.PRINT_FULLCOLORColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPRINT_SINGLECOLORNull() {
                return this.IsNull(this.tableACC_COUNTERS.PRINT_SINGLECOLORColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPRINT_SINGLECOLORNull() {
                this[this.tableACC_COUNTERS.PRINT_SINGLECOLORColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPRINT_MONOCOLORNull() {
                return this.IsNull(this.tableACC_COUNTERS.PRINT_MONOCOLORColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPRINT_MONOCOLORNull() {
                this[this.tableACC_COUNTERS.PRINT_MONOCOLORColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOPY_TOTALNull() {
                return this.IsNull(this.tableACC_COUNTERS.COPY_TOTALColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOPY_TOTALNull() {
                this[this.tableACC_COUNTERS.COPY_TOTALColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOPY_FULLCOLORNull() {
                return this.IsNull(this.tableACC_COUNTERS.COPY_FULLCOLORColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOPY_FULLCOLORNull() {
                this[this.tableACC_COUNTERS.COPY_FULLCOLORColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOPY_SINGLECOLORNull() {
                return this.IsNull(this.tableACC_COUNTERS.COPY_SINGLECOLORColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOPY_SINGLECOLORNull() {
                this[this.tableACC_COUNTERS.COPY_SINGLECOLORColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOPY_MONOCOLORNull() {
                return this.IsNull(this.tableACC_COUNTERS.COPY_MONOCOLORColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOPY_MONOCOLORNull() {
                this[this.tableACC_COUNTERS.COPY_MONOCOLORColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFAX_RECEIVENull() {
                return this.IsNull(this.tableACC_COUNTERS.FAX_RECEIVEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFAX_RECEIVENull() {
                this[this.tableACC_COUNTERS.FAX_RECEIVEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSCAN_TOTALNull() {
                return this.IsNull(this.tableACC_COUNTERS.SCAN_TOTALColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSCAN_TOTALNull() {
                this[this.tableACC_COUNTERS.SCAN_TOTALColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSCAN_COPYNull() {
                return this.IsNull(this.tableACC_COUNTERS.SCAN_COPYColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSCAN_COPYNull() {
                this[this.tableACC_COUNTERS.SCAN_COPYColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSCAN_FAXNull() {
                return this.IsNull(this.tableACC_COUNTERS.SCAN_FAXColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSCAN_FAXNull() {
                this[this.tableACC_COUNTERS.SCAN_FAXColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSCAN_OTHERNull() {
                return this.IsNull(this.tableACC_COUNTERS.SCAN_OTHERColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSCAN_OTHERNull() {
                this[this.tableACC_COUNTERS.SCAN_OTHERColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFAX_TRANSMISSION_PAGESNull() {
                return this.IsNull(this.tableACC_COUNTERS.FAX_TRANSMISSION_PAGESColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFAX_TRANSMISSION_PAGESNull() {
                this[this.tableACC_COUNTERS.FAX_TRANSMISSION_PAGESColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFAX_TRANSMISSION_TIMENull() {
                return this.IsNull(this.tableACC_COUNTERS.FAX_TRANSMISSION_TIMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFAX_TRANSMISSION_TIMENull() {
                this[this.tableACC_COUNTERS.FAX_TRANSMISSION_TIMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDUPLEX_1_SIDEDNull() {
                return this.IsNull(this.tableACC_COUNTERS.DUPLEX_1_SIDEDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDUPLEX_1_SIDEDNull() {
                this[this.tableACC_COUNTERS.DUPLEX_1_SIDEDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDUPLEX_2_SIDEDNull() {
                return this.IsNull(this.tableACC_COUNTERS.DUPLEX_2_SIDEDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDUPLEX_2_SIDEDNull() {
                this[this.tableACC_COUNTERS.DUPLEX_2_SIDEDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOMBINE_NONENull() {
                return this.IsNull(this.tableACC_COUNTERS.COMBINE_NONEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOMBINE_NONENull() {
                this[this.tableACC_COUNTERS.COMBINE_NONEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOMBINE_2_IN_1Null() {
                return this.IsNull(this.tableACC_COUNTERS.COMBINE_2_IN_1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOMBINE_2_IN_1Null() {
                this[this.tableACC_COUNTERS.COMBINE_2_IN_1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCOMBINE_4_IN_1Null() {
                return this.IsNull(this.tableACC_COUNTERS.COMBINE_4_IN_1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCOMBINE_4_IN_1Null() {
                this[this.tableACC_COUNTERS.COMBINE_4_IN_1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPS_1Null() {
                return this.IsNull(this.tableACC_COUNTERS.PS_1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPS_1Null() {
                this[this.tableACC_COUNTERS.PS_1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPS_2Null() {
                return this.IsNull(this.tableACC_COUNTERS.PS_2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPS_2Null() {
                this[this.tableACC_COUNTERS.PS_2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPS_3Null() {
                return this.IsNull(this.tableACC_COUNTERS.PS_3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPS_3Null() {
                this[this.tableACC_COUNTERS.PS_3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPS_4Null() {
                return this.IsNull(this.tableACC_COUNTERS.PS_4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPS_4Null() {
                this[this.tableACC_COUNTERS.PS_4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPS_5Null() {
                return this.IsNull(this.tableACC_COUNTERS.PS_5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPS_5Null() {
                this[this.tableACC_COUNTERS.PS_5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPS_OTHERNull() {
                return this.IsNull(this.tableACC_COUNTERS.PS_OTHERColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPS_OTHERNull() {
                this[this.tableACC_COUNTERS.PS_OTHERColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUPDATEDNull() {
                return this.IsNull(this.tableACC_COUNTERS.UPDATEDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUPDATEDNull() {
                this[this.tableACC_COUNTERS.UPDATEDColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ACC_MEDIA_LISTRow : global::System.Data.DataRow {
            
            private ACC_MEDIA_LISTDataTable tableACC_MEDIA_LIST;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ACC_MEDIA_LISTRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableACC_MEDIA_LIST = ((ACC_MEDIA_LISTDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DEVICE_ID {
                get {
                    return ((string)(this[this.tableACC_MEDIA_LIST.DEVICE_IDColumn]));
                }
                set {
                    this[this.tableACC_MEDIA_LIST.DEVICE_IDColumn] = value;
                }
            }
        }
    }
}
