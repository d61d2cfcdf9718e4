namespace Fenvevo.Account.Data.AccountInfoData.AccountInfoDataSetTableAdapters {
    public partial class ACC_COUNTERSTableAdapter : global::System.ComponentModel.Component {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(string DEVICE_ID, string ACCOUNT_ID, string ACCOUNT_STATUS, global::System.Nullable<decimal> ACCOUNT_STATUS_INT, string ACCOUNT_NAME, string ACCOUNT_SUBNAME, global::System.Nullable<decimal> PRINT_TOTAL, global::System.Nullable<decimal> PRINT_FULLCOLOR, global::System.Nullable<decimal> PRINT_SINGLECOLOR, global::System.Nullable<decimal> PRINT_MONOCOLOR, global::System.Nullable<decimal> COPY_TOTAL, global::System.Nullable<decimal> COPY_FULLCOLOR, global::System.Nullable<decimal> COPY_SINGLECOLOR, global::System.Nullable<decimal> COPY_MONOCOLOR, global::System.Nullable<decimal> FAX_RECEIVE, global::System.Nullable<decimal> SCAN_TOTAL, global::System.Nullable<decimal> SCAN_COPY, global::System.Nullable<decimal> SCAN_FAX, global::System.Nullable<decimal> SCAN_OTHER, global::System.Nullable<decimal> FAX_TRANSMISSION_PAGES, global::System.Nullable<decimal> FAX_TRANSMISSION_TIME, global::System.Nullable<decimal> DUPLEX_1_SIDED, global::System.Nullable<decimal> DUPLEX_2_SIDED, global::System.Nullable<decimal> COMBINE_NONE, global::System.Nullable<decimal> COMBINE_2_IN_1, global::System.Nullable<decimal> COMBINE_4_IN_1, global::System.Nullable<decimal> PS_1, global::System.Nullable<decimal> PS_2, global::System.Nullable<decimal> PS_3, global::System.Nullable<decimal> PS_4, global::System.Nullable<decimal> PS_5, global::System.Nullable<decimal> PS_OTHER, global::System.Nullable<global::System.DateTime> UPDATED) {
            if ((DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("DEVICE_ID");
            }
            else {
                this.Adapter.InsertCommand.Parameters[0].Value = ((string)(DEVICE_ID));
            }
            if ((ACCOUNT_ID == null)) {
                throw new global::System.ArgumentNullException("ACCOUNT_ID");
            }
            else {
                this.Adapter.InsertCommand.Parameters[1].Value = ((string)(ACCOUNT_ID));
            }
            if ((ACCOUNT_STATUS == null)) {
                this.Adapter.InsertCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[2].Value = ((string)(ACCOUNT_STATUS));
            }
            if ((ACCOUNT_STATUS_INT.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[3].Value = ((decimal)(ACCOUNT_STATUS_INT.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            if ((ACCOUNT_NAME == null)) {
                this.Adapter.InsertCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[4].Value = ((string)(ACCOUNT_NAME));
            }
            if ((ACCOUNT_SUBNAME == null)) {
                this.Adapter.InsertCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[5].Value = ((string)(ACCOUNT_SUBNAME));
            }
            if ((PRINT_TOTAL.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[6].Value = ((decimal)(PRINT_TOTAL.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            if ((PRINT_FULLCOLOR.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[7].Value = ((decimal)(PRINT_FULLCOLOR.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            if ((PRINT_SINGLECOLOR.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[8].Value = ((decimal)(PRINT_SINGLECOLOR.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            if ((PRINT_MONOCOLOR.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[9].Value = ((decimal)(PRINT_MONOCOLOR.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            if ((COPY_TOTAL.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[10].Value = ((decimal)(COPY_TOTAL.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            if ((COPY_FULLCOLOR.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[11].Value = ((decimal)(COPY_FULLCOLOR.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            if ((COPY_SINGLECOLOR.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[12].Value = ((decimal)(COPY_SINGLECOLOR.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            if ((COPY_MONOCOLOR.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[13].Value = ((decimal)(COPY_MONOCOLOR.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            if ((FAX_RECEIVE.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[14].Value = ((decimal)(FAX_RECEIVE.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            if ((SCAN_TOTAL.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[15].Value = ((decimal)(SCAN_TOTAL.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            if ((SCAN_COPY.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[16].Value = ((decimal)(SCAN_COPY.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            if ((SCAN_FAX.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[17].Value = ((decimal)(SCAN_FAX.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            if ((SCAN_OTHER.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[18].Value = ((decimal)(SCAN_OTHER.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            if ((FAX_TRANSMISSION_PAGES.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[19].Value = ((decimal)(FAX_TRANSMISSION_PAGES.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            if ((FAX_TRANSMISSION_TIME.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[20].Value = ((decimal)(FAX_TRANSMISSION_TIME.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            if ((DUPLEX_1_SIDED.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[21].Value = ((decimal)(DUPLEX_1_SIDED.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            if ((DUPLEX_2_SIDED.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[22].Value = ((decimal)(DUPLEX_2_SIDED.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            if ((COMBINE_NONE.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[23].Value = ((decimal)(COMBINE_NONE.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            if ((COMBINE_2_IN_1.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[24].Value = ((decimal)(COMBINE_2_IN_1.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            if ((COMBINE_4_IN_1.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[25].Value = ((decimal)(COMBINE_4_IN_1.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            if ((PS_1.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[26].Value = ((decimal)(PS_1.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            if ((PS_2.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[27].Value = ((decimal)(PS_2.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            if ((PS_3.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[28].Value = ((decimal)(PS_3.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            if ((PS_4.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[29].Value = ((decimal)(PS_4.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            if ((PS_5.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[30].Value = ((decimal)(PS_5.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            if ((PS_OTHER.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[31].Value = ((decimal)(PS_OTHER.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            if ((UPDATED.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[32].Value = ((System.DateTime)(UPDATED.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.InsertCommand.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
            return returnValue;
        }
    }
}
#pragma warning restore 1591
