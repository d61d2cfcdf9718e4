namespace Fenvevo.Account.Data.AccountInfoData.AccountInfoDataSetTableAdapters {
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class ACC_COUNTERSTableAdapter : global::System.ComponentModel.Component {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            this._commandCollection = new global::FirebirdSql.Data.FirebirdClient.FbCommand[10];
            this._commandCollection[0] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "SELECT     ACC_COUNTERS.*\r\nFROM         ACC_COUNTERS";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[1] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[1].Connection = this.Connection;
            this._commandCollection[1].CommandText = "DELETE FROM ACC_COUNTERS\r\nWHERE     (DEVICE_ID = @Original_DEVICE_ID) AND" +
                " (ACCOUNT_ID = @Original_ACCOUNT_ID)";
            this._commandCollection[1].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[1].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_DEVICE_ID", Size = 64, IsNullable = true, SourceColumn = "DEVICE_ID", SourceVersion = global::System.Data.DataRowVersion.Original });
            this._commandCollection[1].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_ACCOUNT_ID", Size = 16, IsNullable = true, SourceColumn = "ACCOUNT_ID", SourceVersion = global::System.Data.DataRowVersion.Original });
            this._commandCollection[2] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[2].Connection = this.Connection;
            this._commandCollection[2].CommandText = "DELETE FROM ACC_COUNTERS\r\nWHERE     (DEVICE_ID = @Original_DEVICE_ID)";
            this._commandCollection[2].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[2].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_DEVICE_ID", Size = 64, IsNullable = true, SourceColumn = "DEVICE_ID", SourceVersion = global::System.Data.DataRowVersion.Original });
            this._commandCollection[3] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[3].Connection = this.Connection;
            this._commandCollection[3].CommandText = "SELECT     DEVICE_ID, ACCOUNT_ID, ACCOUNT_STATUS, ACCOUNT_STATUS_INT, ACCOUNT_NAME, ACCOUNT_SUBNAME, PRINT_TOTAL, PRINT_FULLCOLOR, \r\n" +
                "                      PRINT_MONOCOLOR, COPY_TOTAL, COPY_FULLCOLOR, COPY_SINGLECOLOR, COPY_MONOCOLOR, FAX_RECEIVE, SCAN_TOTAL, SCAN_COPY, \r\n" +
                "                      SCAN_FAX, SCAN_OTHER, FAX_TRANSMISSION_PAGES, FAX_TRANSMISSION_TIME, DUPLEX_1_SIDED, DUPLEX_2_SIDED, COMBINE_NONE, \r\n" +
                "                      COMBINE_2_IN_1, COMBINE_4_IN_1, PS_1, PS_2, PS_3, PS_4, PS_5, PS_OTHER, PRINT_SINGLECOLOR, UPDATED\r\n" +
                "FROM         ACC_COUNTERS\r\n" +
                "WHERE     (DEVICE_ID = @DEVICE_ID) AND (ACCOUNT_ID = @ACCOUNT_ID)";
            this._commandCollection[3].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[3].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@DEVICE_ID", Size = 64, IsNullable = true, SourceColumn = "DEVICE_ID" });
            this._commandCollection[3].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@ACCOUNT_ID", Size = 16, IsNullable = true, SourceColumn = "ACCOUNT_ID" });
            this._commandCollection[4] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[4].Connection = this.Connection;
            this._commandCollection[4].CommandText = "SELECT     ACCOUNT_ID, MAX(DEVICE_ID) AS DEVICE_ID, MAX(ACCOUNT_NAME) AS ACCOUNT_NAME, MAX(ACCOUNT_SUBNAME) AS ACCOUNT_SUBNAME\r\n" +
                "FROM         ACC_COUNTERS ACC1\r\n" +
                "GROUP BY ACCOUNT_ID\r\n" +
                "HAVING      (NOT EXISTS\r\n" +
                "                          (SELECT     1 AS Expr1\r\n" +
                "                            FROM          ACC_COUNTERS ACC\r\n" +
                "                            WHERE      (DEVICE_ID = 'Not exist device ID') AND (ACCOUNT_ID = ACC1.ACCOUNT_ID)))";
            this._commandCollection[4].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[5] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[5].Connection = this.Connection;
            this._commandCollection[5].CommandText = "SELECT     DEVICE_ID, ACCOUNT_ID, ACCOUNT_NAME, ACCOUNT_SUBNAME, ACCOUNT_STATUS, ACCOUNT_STATUS_INT, PRINT_TOTAL, PRINT_FULLCOLOR, \r\n" +
                "                      PRINT_MONOCOLOR, COPY_TOTAL, COPY_FULLCOLOR, COPY_SINGLECOLOR, COPY_MONOCOLOR, FAX_RECEIVE, SCAN_TOTAL, SCAN_COPY, \r\n" +
                "                      SCAN_FAX, SCAN_OTHER, FAX_TRANSMISSION_PAGES, FAX_TRANSMISSION_TIME, DUPLEX_1_SIDED, DUPLEX_2_SIDED, COMBINE_NONE, \r\n" +
                "                      COMBINE_2_IN_1, COMBINE_4_IN_1, PS_1, PS_2, PS_3, PS_4, PS_5, PS_OTHER, PRINT_SINGLECOLOR, UPDATED\r\n" +
                "FROM         ACC_COUNTERS\r\n" +
                "WHERE     (ACCOUNT_ID = @ACCOUNT_ID)";
            this._commandCollection[5].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[5].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@ACCOUNT_ID", Size = 16, IsNullable = true, SourceColumn = "ACCOUNT_ID" });
            this._commandCollection[6] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[6].Connection = this.Connection;
            this._commandCollection[6].CommandText = "SELECT     DEVICE_ID, ACCOUNT_ID, ACCOUNT_STATUS, ACCOUNT_STATUS_INT, ACCOUNT_NAME, ACCOUNT_SUBNAME, PRINT_TOTAL, PRINT_FULLCOLOR, \r\n" +
                "                      PRINT_MONOCOLOR, COPY_TOTAL, COPY_FULLCOLOR, COPY_SINGLECOLOR, COPY_MONOCOLOR, FAX_RECEIVE, SCAN_TOTAL, SCAN_COPY, \r\n" +
                "                      SCAN_FAX, SCAN_OTHER, FAX_TRANSMISSION_PAGES, FAX_TRANSMISSION_TIME, DUPLEX_1_SIDED, DUPLEX_2_SIDED, COMBINE_NONE, \r\n" +
                "                      COMBINE_2_IN_1, COMBINE_4_IN_1, PS_1, PS_2, PS_3, PS_4, PS_5, PS_OTHER, PRINT_SINGLECOLOR, UPDATED\r\n" +
                "FROM         ACC_COUNTERS\r\n" +
                "WHERE     (DEVICE_ID = @DEVICE_ID)";
            this._commandCollection[6].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[6].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@DEVICE_ID", Size = 64, IsNullable = true, SourceColumn = "DEVICE_ID" });
            this._commandCollection[7] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[7].Connection = this.Connection;
            this._commandCollection[7].CommandText = "SELECT     ACCOUNT_ID, MAX(DEVICE_ID) AS DEVICE_ID, MAX(ACCOUNT_NAME) AS ACCOUNT_NAME, MAX(ACCOUNT_SUBNAME) AS ACCOUNT_SUBNAME\r\n" +
                "FROM         ACC_COUNTERS ACC1\r\n" +
                "GROUP BY ACCOUNT_ID\r\n" +
                "HAVING      (NOT EXISTS\r\n" +
                "                          (SELECT     1 AS Expr1\r\n" +
                "                            FROM          ACC_COUNTERS ACC\r\n" +
                "                            WHERE      (DEVICE_ID = @DEVICE_ID) AND (ACCOUNT_ID = ACC1.ACCOUNT_ID)))";
            this._commandCollection[7].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[7].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@DEVICE_ID", Size = 64, IsNullable = true, SourceColumn = "DEVICE_ID" });
            this._commandCollection[8] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[8].Connection = this.Connection;
            this._commandCollection[8].CommandText = "INSERT INTO ACC_COUNTERS\r\n" +
                "                      (DEVICE_ID, ACCOUNT_ID, ACCOUNT_STATUS, ACCOUNT_STATUS_INT, ACCOUNT_NAME, ACCOUNT_SUBNAME, PRINT_TOTAL, PRINT_FULLCOLOR, \r\n" +
                "                      PRINT_SINGLECOLOR, PRINT_MONOCOLOR, COPY_TOTAL, COPY_FULLCOLOR, COPY_SINGLECOLOR, COPY_MONOCOLOR, FAX_RECEIVE, \r\n" +
                "                      SCAN_TOTAL, SCAN_COPY, SCAN_FAX, SCAN_OTHER, FAX_TRANSMISSION_PAGES, FAX_TRANSMISSION_TIME, DUPLEX_1_SIDED, \r\n" +
                "                      DUPLEX_2_SIDED, COMBINE_NONE, COMBINE_2_IN_1, COMBINE_4_IN_1, PS_1, PS_2, PS_3, PS_4, PS_5, PS_OTHER, UPDATED)\r\n" +
                "VALUES     (@DEVICE_ID, @ACCOUNT_ID, @ACCOUNT_STATUS, @ACCOUNT_STATUS_INT, @ACCOUNT_NAME, @ACCOUNT_SUBNAME, @PRINT_TOTAL, \r\n" +
                "                      @PRINT_FULLCOLOR, @PRINT_SINGLECOLOR, @PRINT_MONOCOLOR, @COPY_TOTAL, @COPY_FULLCOLOR, @COPY_SINGLECOLOR, \r\n" +
                "                      @COPY_MONOCOLOR, @FAX_RECEIVE, @SCAN_TOTAL, @SCAN_COPY, @SCAN_FAX, @SCAN_OTHER, @FAX_TRANSMISSION_PAGES, \r\n" +
                "                      @FAX_TRANSMISSION_TIME, @DUPLEX_1_SIDED, @DUPLEX_2_SIDED, @COMBINE_NONE, @COMBINE_2_IN_1, @COMBINE_4_IN_1, @PS_1, \r\n" +
                "                      @PS_2, @PS_3, @PS_4, @PS_5, @PS_OTHER, @UPDATED)";
            this._commandCollection[8].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[8].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@DEVICE_ID", Size = 64, IsNullable = true, SourceColumn = "DEVICE_ID" });
            this._commandCollection[8].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@ACCOUNT_ID", Size = 16, IsNullable = true, SourceColumn = "ACCOUNT_ID" });
            this._commandCollection[8].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@ACCOUNT_STATUS", Size = 32, IsNullable = true, SourceColumn = "ACCOUNT_STATUS" });
            this._commandCollection[8].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@ACCOUNT_STATUS_INT", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "ACCOUNT_STATUS_INT" });
            this._commandCollection[8].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@ACCOUNT_NAME", Size = 32, IsNullable = true, SourceColumn = "ACCOUNT_NAME" });
            this._commandCollection[8].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@ACCOUNT_SUBNAME", Size = 64, IsNullable = true, SourceColumn = "ACCOUNT_SUBNAME" });
            this._commandCollection[8].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@PRINT_TOTAL", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "PRINT_TOTAL" });
            this._commandCollection[8].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@PRINT_FULLCOLOR", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "PRINT_FULLCOLOR" });
            this._commandCollection[8].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@PRINT_SINGLECOLOR", DbType = global::System.Data.DbType.Decimal, Size = 4, IsNullable = true, SourceColumn = "PRINT_SINGLECOLOR" });
            this._commandCollection[8].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@PRINT_MONOCOLOR", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "PRINT_MONOCOLOR" });
            this._commandCollection[8].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@COPY_TOTAL", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "COPY_TOTAL" });
            this._commandCollection[8].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@COPY_FULLCOLOR", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "COPY_FULLCOLOR" });
            this._commandCollection[8].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@COPY_SINGLECOLOR", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "COPY_SINGLECOLOR" });
            this._commandCollection[8].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@COPY_MONOCOLOR", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "COPY_MONOCOLOR" });
            this._commandCollection[8].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@FAX_RECEIVE", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "FAX_RECEIVE" });
            this._commandCollection[8].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@SCAN_TOTAL", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "SCAN_TOTAL" });
            this._commandCollection[8].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@SCAN_COPY", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "SCAN_COPY" });
            this._commandCollection[8].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@SCAN_FAX", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "SCAN_FAX" });
            this._commandCollection[8].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@SCAN_OTHER", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "SCAN_OTHER" });
            this._commandCollection[8].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@FAX_TRANSMISSION_PAGES", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "FAX_TRANSMISSION_PAGES" });
            this._commandCollection[8].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@FAX_TRANSMISSION_TIME", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "FAX_TRANSMISSION_TIME" });
            this._commandCollection[8].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@DUPLEX_1_SIDED", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "DUPLEX_1_SIDED" });
            this._commandCollection[8].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@DUPLEX_2_SIDED", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "DUPLEX_2_SIDED" });
            this._commandCollection[8].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@COMBINE_NONE", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "COMBINE_NONE" });
            this._commandCollection[8].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@COMBINE_2_IN_1", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "COMBINE_2_IN_1" });
            this._commandCollection[8].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@COMBINE_4_IN_1", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "COMBINE_4_IN_1" });
            this._commandCollection[8].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@PS_1", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "PS_1" });
            this._commandCollection[8].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@PS_2", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "PS_2" });
            this._commandCollection[8].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@PS_3", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "PS_3" });
            this._commandCollection[8].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@PS_4", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "PS_4" });
            this._commandCollection[8].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@PS_5", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "PS_5" });
            this._commandCollection[8].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@PS_OTHER", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "PS_OTHER" });
            this._commandCollection[8].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@UPDATED", DbType = global::System.Data.DbType.DateTime, Size = 8, IsNullable = true, SourceColumn = "UPDATED" });
            this._commandCollection[9] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[9].Connection = this.Connection;
            this._commandCollection[9].CommandText = "UPDATE    ACC_COUNTERS\r\n" +
                "SET              ACCOUNT_STATUS = @ACCOUNT_STATUS, ACCOUNT_STATUS_INT = @ACCOUNT_STATUS_INT, ACCOUNT_NAME = @ACCOUNT_NAME, \r\n" +
                "                      ACCOUNT_SUBNAME = @ACCOUNT_SUBNAME, PRINT_TOTAL = @PRINT_TOTAL, PRINT_FULLCOLOR = @PRINT_FULLCOLOR, \r\n" +
                "                      PRINT_SINGLECOLOR = @PRINT_SINGLECOLOR, PRINT_MONOCOLOR = @PRINT_MONOCOLOR, COPY_TOTAL = @COPY_TOTAL, \r\n" +
                "                      COPY_FULLCOLOR = @COPY_FULLCOLOR, COPY_SINGLECOLOR = @COPY_SINGLECOLOR, COPY_MONOCOLOR = @COPY_MONOCOLOR, \r\n" +
                "                      FAX_RECEIVE = @FAX_RECEIVE, SCAN_TOTAL = @SCAN_TOTAL, SCAN_COPY = @SCAN_COPY, SCAN_FAX = @SCAN_FAX, \r\n" +
                "                      SCAN_OTHER = @SCAN_OTHER, FAX_TRANSMISSION_PAGES = @FAX_TRANSMISSION_PAGES, \r\n" +
                "                      FAX_TRANSMISSION_TIME = @FAX_TRANSMISSION_TIME, DUPLEX_1_SIDED = @DUPLEX_1_SIDED, DUPLEX_2_SIDED = @DUPLEX_2_SIDED, \r\n" +
                "                      COMBINE_NONE = @COMBINE_NONE, COMBINE_2_IN_1 = @COMBINE_2_IN_1, COMBINE_4_IN_1 = @COMBINE_4_IN_1, PS_1 = @PS_1, \r\n" +
                "                      PS_2 = @PS_2, PS_3 = @PS_3, PS_4 = @PS_4, PS_5 = @PS_5, PS_OTHER = @PS_OTHER, UPDATED = @UPDATED\r\n" +
                "WHERE     (DEVICE_ID = @Original_DEVICE_ID) AND (ACCOUNT_ID = @Original_ACCOUNT_ID)";
            this._commandCollection[9].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[9].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@ACCOUNT_STATUS", Size = 32, IsNullable = true, SourceColumn = "ACCOUNT_STATUS" });
            this._commandCollection[9].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@ACCOUNT_STATUS_INT", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "ACCOUNT_STATUS_INT" });
            this._commandCollection[9].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@ACCOUNT_NAME", Size = 32, IsNullable = true, SourceColumn = "ACCOUNT_NAME" });
            this._commandCollection[9].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@ACCOUNT_SUBNAME", Size = 64, IsNullable = true, SourceColumn = "ACCOUNT_SUBNAME" });
            this._commandCollection[9].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@PRINT_TOTAL", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "PRINT_TOTAL" });
            this._commandCollection[9].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@PRINT_FULLCOLOR", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "PRINT_FULLCOLOR" });
            this._commandCollection[9].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@PRINT_SINGLECOLOR", DbType = global::System.Data.DbType.Decimal, Size = 4, IsNullable = true, SourceColumn = "PRINT_SINGLECOLOR" });
            this._commandCollection[9].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@PRINT_MONOCOLOR", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "PRINT_MONOCOLOR" });
            this._commandCollection[9].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@COPY_TOTAL", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "COPY_TOTAL" });
            this._commandCollection[9].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@COPY_FULLCOLOR", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "COPY_FULLCOLOR" });
            this._commandCollection[9].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@COPY_SINGLECOLOR", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "COPY_SINGLECOLOR" });
            this._commandCollection[9].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@COPY_MONOCOLOR", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "COPY_MONOCOLOR" });
            this._commandCollection[9].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@FAX_RECEIVE", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "FAX_RECEIVE" });
            this._commandCollection[9].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@SCAN_TOTAL", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "SCAN_TOTAL" });
            this._commandCollection[9].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@SCAN_COPY", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "SCAN_COPY" });
            this._commandCollection[9].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@SCAN_FAX", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "SCAN_FAX" });
            this._commandCollection[9].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@SCAN_OTHER", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "SCAN_OTHER" });
            this._commandCollection[9].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@FAX_TRANSMISSION_PAGES", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "FAX_TRANSMISSION_PAGES" });
            this._commandCollection[9].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@FAX_TRANSMISSION_TIME", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "FAX_TRANSMISSION_TIME" });
            this._commandCollection[9].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@DUPLEX_1_SIDED", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "DUPLEX_1_SIDED" });
            this._commandCollection[9].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@DUPLEX_2_SIDED", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "DUPLEX_2_SIDED" });
            this._commandCollection[9].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@COMBINE_NONE", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "COMBINE_NONE" });
            this._commandCollection[9].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@COMBINE_2_IN_1", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "COMBINE_2_IN_1" });
            this._commandCollection[9].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@COMBINE_4_IN_1", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "COMBINE_4_IN_1" });
            this._commandCollection[9].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@PS_1", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "PS_1" });
            this._commandCollection[9].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@PS_2", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "PS_2" });
            this._commandCollection[9].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@PS_3", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "PS_3" });
            this._commandCollection[9].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@PS_4", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "PS_4" });
            this._commandCollection[9].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@PS_5", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "PS_5" });
            this._commandCollection[9].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@PS_OTHER", DbType = global::System.Data.DbType.Decimal, Size = 8, IsNullable = true, SourceColumn = "PS_OTHER" });
            this._commandCollection[9].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@UPDATED", DbType = global::System.Data.DbType.DateTime, Size = 8, IsNullable = true, SourceColumn = "UPDATED" });
            this._commandCollection[9].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_DEVICE_ID", Size = 64, IsNullable = true, SourceColumn = "DEVICE_ID", SourceVersion = global::System.Data.DataRowVersion.Original });
            this._commandCollection[9].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_ACCOUNT_ID", Size = 16, IsNullable = true, SourceColumn = "ACCOUNT_ID", SourceVersion = global::System.Data.DataRowVersion.Original });
        }
    }
}

#pragma warning restore 1591
