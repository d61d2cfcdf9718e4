/*
 * Gives each table of AccountInfoDataSet its own adapter class. Each class wraps a Firebird data
 * adapter, one connection from the DbControllerFactory controller and an array of prepared
 * commands, all built on first access and shared within the instance. Query methods point the
 * adapter's SelectCommand at a fixed slot of that array and load either a caller's table or a new
 * one. Delete methods run their slot directly and open and close the connection around it. Update
 * pushes a changed table through insert, update and delete commands that find rows by their
 * original key values. The last three classes carry no write commands and no Update.
 */
#pragma warning disable 1591

// The table adapters of AccountInfoDataSet other than ACC_COUNTERSTableAdapter. The adapters of the
// read-only tables ACCOUNTING_DEVICES, ACCOUNTS and DEVICE_ACCOUNTS_LINK run plain SELECTs that
// join the device table DEV_DEVICE_INFO and sum the counters of ACC_COUNTERS.
namespace Fenvevo.Account.Data.AccountInfoData.AccountInfoDataSetTableAdapters {


    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public partial class ACC_DEVICETableAdapter : global::System.ComponentModel.Component {

        /// <summary>
        /// Built once by InitAdapter with the ACC_DEVICE mapping and the write commands. Fill,
        /// FillByDeviceID, GetData and GetDataByDeviceID each set its SelectCommand, and Update
        /// uses its insert, update and delete commands.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbDataAdapter _adapter;

        /// <summary>
        /// Shared by the adapter's write commands and every command in _commandCollection. It stays
        /// null until Connection is read or set, and after that the getter never replaces it.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbConnection _connection;

        /// <summary>
        /// Slot 0 selects every ACC_DEVICE row, slot 1 selects the rows of one DEVICE_ID, and slot
        /// 2 deletes by DEVICE_ID. The methods index these positions directly.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbCommand[] _commandCollection;

        private bool _clearBeforeFill;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ACC_DEVICETableAdapter() {
            // Makes the Fill methods empty the target table first by default. Set it to false to
            // append instead; DbDataAdapter.Fill then refreshes an existing row only when it
            // matches on the table's primary key.
            this.ClearBeforeFill = true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::FirebirdSql.Data.FirebirdClient.FbDataAdapter Adapter {
            get {
                // First access runs InitAdapter, which reads Connection for each write command it
                // creates, so touching Adapter first is enough to bring the connection into being.
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::FirebirdSql.Data.FirebirdClient.FbConnection Connection {
            get {
                // Asks the controller for a connection lazily. Every later read returns that same
                // object, so the adapter and the command array built afterwards agree on it.
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                // Storing the field first matters. The Adapter and CommandCollection reads below
                // may run InitAdapter or InitCommandCollection for the first time, and both of
                // those read Connection. Connection now returns value instead of creating another
                // connection through the controller.
                this._connection = value;
                // The methods of this class set SelectCommand only to CommandCollection entries,
                // and the loop below moves all of those, so only the three write commands need
                // repointing here.
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                // Walks the whole array and skips null slots, so the commands used by the query
                // and delete methods run on value from their next execution.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((global::FirebirdSql.Data.FirebirdClient.FbCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::FirebirdSql.Data.FirebirdClient.FbCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitAdapter() {
            // Runs once, from the first Adapter read. It sets the column mapping and the three
            // commands Update needs, but leaves SelectCommand unset until a query method assigns
            // one.
            this._adapter = new global::FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            // Table is the name DbDataAdapter gives the first result set it reads, so this mapping
            // is the one applied to the fills and updates here.
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "ACC_DEVICE";
            // Each source column maps to the typed column of the same name. Update also goes
            // through this mapping to find the DataTable column behind each parameter's
            // SourceColumn.
            tableMapping.ColumnMappings.Add("DEVICE_ID", "DEVICE_ID");
            tableMapping.ColumnMappings.Add("MANAGE", "MANAGE");
            tableMapping.ColumnMappings.Add("NUMBER_ACCOUNTS", "NUMBER_ACCOUNTS");
            tableMapping.ColumnMappings.Add("LIMIT_COUNTER_UNIT", "LIMIT_COUNTER_UNIT");
            tableMapping.ColumnMappings.Add("LIMITCOUNTER_MAX", "LIMITCOUNTER_MAX");
            tableMapping.ColumnMappings.Add("ACCOUNT_MODE_MAIN", "ACCOUNT_MODE_MAIN");
            tableMapping.ColumnMappings.Add("ACCOUNT_MODE", "ACCOUNT_MODE");
            tableMapping.ColumnMappings.Add("ERROR_REPORT", "ERROR_REPORT");
            tableMapping.ColumnMappings.Add("LIMIT_REPORT", "LIMIT_REPORT");
            tableMapping.ColumnMappings.Add("JOB_ERROR", "JOB_ERROR");
            tableMapping.ColumnMappings.Add("JOB_LIMMIT", "JOB_LIMMIT");
            tableMapping.ColumnMappings.Add("PRINT_PERMITTION", "PRINT_PERMITTION");
            tableMapping.ColumnMappings.Add("COPY_COUNTER", "COPY_COUNTER");
            tableMapping.ColumnMappings.Add("MANAGEMENT_TYPE", "MANAGEMENT_TYPE");
            this._adapter.TableMappings.Add(tableMapping);
            // Update uses this command for rows in Deleted state. Such rows expose only their
            // Original version, which is why the parameter reads DataRowVersion.Original.
            this._adapter.DeleteCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            // Only DEVICE_ID is matched, so a deleted row removes the ACC_DEVICE row carrying its
            // loaded key, whatever the other columns now hold in the database.
            this._adapter.DeleteCommand.CommandText = "DELETE FROM ACC_DEVICE\r\n" +
                "WHERE     (DEVICE_ID = @Original_DEVICE_ID)";
            this._adapter.DeleteCommand.CommandType = global::System.Data.CommandType.Text;
            // Size 64 is used for every DEVICE_ID parameter in this file, while the ACCOUNT_ID and
            // MEDIA_ID parameters use 16.
            this._adapter.DeleteCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_DEVICE_ID", Size = 64, IsNullable = true, SourceColumn = "DEVICE_ID", SourceVersion = global::System.Data.DataRowVersion.Original });
            // Update uses this command for rows in Added state. Each parameter takes the row's
            // current value of its SourceColumn, so all fourteen columns are written, including
            // those that hold null.
            this._adapter.InsertCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "INSERT INTO ACC_DEVICE\r\n" +
                "                      (DEVICE_ID, MANAGE, NUMBER_ACCOUNTS, LIMIT_COUNTER_UNIT, LIMITCOUNTER_MAX, ACCOUNT_MODE_MAIN, \r\n" +
                "                      ACCOUNT_MODE, ERROR_REPORT, LIMIT_REPORT, JOB_ERROR, JOB_LIMMIT, PRINT_PERMITTION, COPY_COUNTER, \r\n" +
                "                      MANAGEMENT_TYPE)\r\n" +
                "VALUES     (@DEVICE_ID, @MANAGE, @NUMBER_ACCOUNTS, @LIMIT_COUNTER_UNIT, @LIMITCOUNTER_MAX, @ACCOUNT_MODE_MAIN, \r\n" +
                "                      @ACCOUNT_MODE, @ERROR_REPORT, @LIMIT_REPORT, @JOB_ERROR, @JOB_LIMMIT, @PRINT_PERMITTION, \r\n" +
                "                      @COPY_COUNTER, @MANAGEMENT_TYPE)";
            this._adapter.InsertCommand.CommandType = global::System.Data.CommandType.Text;
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@DEVICE_ID", Size = 64, IsNullable = true, SourceColumn = "DEVICE_ID" });
            // MANAGE is the only parameter of this command with an explicit DbType, Int32; the
            // others set only Size.
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@MANAGE", DbType = global::System.Data.DbType.Int32, IsNullable = true, SourceColumn = "MANAGE" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@NUMBER_ACCOUNTS", Size = 64, IsNullable = true, SourceColumn = "NUMBER_ACCOUNTS" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@LIMIT_COUNTER_UNIT", Size = 64, IsNullable = true, SourceColumn = "LIMIT_COUNTER_UNIT" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@LIMITCOUNTER_MAX", Size = 64, IsNullable = true, SourceColumn = "LIMITCOUNTER_MAX" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@ACCOUNT_MODE_MAIN", Size = 64, IsNullable = true, SourceColumn = "ACCOUNT_MODE_MAIN" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@ACCOUNT_MODE", Size = 64, IsNullable = true, SourceColumn = "ACCOUNT_MODE" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@ERROR_REPORT", Size = 64, IsNullable = true, SourceColumn = "ERROR_REPORT" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@LIMIT_REPORT", Size = 64, IsNullable = true, SourceColumn = "LIMIT_REPORT" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@JOB_ERROR", Size = 64, IsNullable = true, SourceColumn = "JOB_ERROR" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@JOB_LIMMIT", Size = 64, IsNullable = true, SourceColumn = "JOB_LIMMIT" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@PRINT_PERMITTION", Size = 64, IsNullable = true, SourceColumn = "PRINT_PERMITTION" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@COPY_COUNTER", Size = 64, IsNullable = true, SourceColumn = "COPY_COUNTER" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@MANAGEMENT_TYPE", Size = 64, IsNullable = true, SourceColumn = "MANAGEMENT_TYPE" });
            // Update uses this command for rows in Modified state. Example: a row loaded with
            // DEVICE_ID A and changed to B runs SET DEVICE_ID = B and the other columns WHERE
            // DEVICE_ID = A, because @DEVICE_ID takes the current value and @Original_DEVICE_ID
            // the original one.
            this._adapter.UpdateCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            // The WHERE compares only the original key, so columns changed in the database since
            // the fill are overwritten with the row's current values. If no row matches, Update
            // raises DBConcurrencyException for that row.
            this._adapter.UpdateCommand.CommandText = "UPDATE    ACC_DEVICE\r\n" +
                "SET              DEVICE_ID = @DEVICE_ID, MANAGE = @MANAGE, NUMBER_ACCOUNTS = @NUMBER_ACCOUNTS, \r\n" +
                "                      LIMIT_COUNTER_UNIT = @LIMIT_COUNTER_UNIT, LIMITCOUNTER_MAX = @LIMITCOUNTER_MAX, \r\n" +
                "                      ACCOUNT_MODE_MAIN = @ACCOUNT_MODE_MAIN, ACCOUNT_MODE = @ACCOUNT_MODE, \r\n" +
                "                      ERROR_REPORT = @ERROR_REPORT, LIMIT_REPORT = @LIMIT_REPORT, JOB_ERROR = @JOB_ERROR, \r\n" +
                "                      JOB_LIMMIT = @JOB_LIMMIT, PRINT_PERMITTION = @PRINT_PERMITTION, COPY_COUNTER = @COPY_COUNTER, \r\n" +
                "                      MANAGEMENT_TYPE = @MANAGEMENT_TYPE\r\n" +
                "WHERE     (DEVICE_ID = @Original_DEVICE_ID)";
            this._adapter.UpdateCommand.CommandType = global::System.Data.CommandType.Text;
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@DEVICE_ID", Size = 64, IsNullable = true, SourceColumn = "DEVICE_ID" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@MANAGE", DbType = global::System.Data.DbType.Int32, IsNullable = true, SourceColumn = "MANAGE" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@NUMBER_ACCOUNTS", Size = 64, IsNullable = true, SourceColumn = "NUMBER_ACCOUNTS" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@LIMIT_COUNTER_UNIT", Size = 64, IsNullable = true, SourceColumn = "LIMIT_COUNTER_UNIT" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@LIMITCOUNTER_MAX", Size = 64, IsNullable = true, SourceColumn = "LIMITCOUNTER_MAX" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@ACCOUNT_MODE_MAIN", Size = 64, IsNullable = true, SourceColumn = "ACCOUNT_MODE_MAIN" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@ACCOUNT_MODE", Size = 64, IsNullable = true, SourceColumn = "ACCOUNT_MODE" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@ERROR_REPORT", Size = 64, IsNullable = true, SourceColumn = "ERROR_REPORT" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@LIMIT_REPORT", Size = 64, IsNullable = true, SourceColumn = "LIMIT_REPORT" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@JOB_ERROR", Size = 64, IsNullable = true, SourceColumn = "JOB_ERROR" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@JOB_LIMMIT", Size = 64, IsNullable = true, SourceColumn = "JOB_LIMMIT" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@PRINT_PERMITTION", Size = 64, IsNullable = true, SourceColumn = "PRINT_PERMITTION" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@COPY_COUNTER", Size = 64, IsNullable = true, SourceColumn = "COPY_COUNTER" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@MANAGEMENT_TYPE", Size = 64, IsNullable = true, SourceColumn = "MANAGEMENT_TYPE" });
            // The original key is added last, after the fourteen SET values, in the same place it
            // holds in the statement text.
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_DEVICE_ID", Size = 64, IsNullable = true, SourceColumn = "DEVICE_ID", SourceVersion = global::System.Data.DataRowVersion.Original });
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitConnection() {
            // Each adapter instance obtains its own connection. The cast to FbConnection throws
            // InvalidCastException if the controller returns a connection of another type.
            this._connection = ((global::FirebirdSql.Data.FirebirdClient.FbConnection)(global::Fenvevo.Core.Services.DbController.DbControllerFactory.GetDbController().CreateConnection()));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            // The three slots are filled in index order, and each command is bound to Connection
            // as it is created. Reading CommandCollection first therefore also creates the
            // connection.
            this._commandCollection = new global::FirebirdSql.Data.FirebirdClient.FbCommand[3];
            this._commandCollection[0] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[0].Connection = this.Connection;
            // Slot 0 selects every column of every ACC_DEVICE row with no parameter; Fill and
            // GetData use it.
            this._commandCollection[0].CommandText = "SELECT     DEVICE_ID, MANAGE, NUMBER_ACCOUNTS, LIMIT_COUNTER_UNIT, LIMITCOUNTER_MAX, ACCOUNT_MODE_MAIN, ACCOUNT_MODE, \r\n" +
                "                      ERROR_REPORT, LIMIT_REPORT, JOB_ERROR, JOB_LIMMIT, PRINT_PERMITTION, COPY_COUNTER, MANAGEMENT_TYPE\r\n" +
                "FROM         ACC_DEVICE";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[1] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[1].Connection = this.Connection;
            // Slot 1 is slot 0 narrowed to one DEVICE_ID. FillByDeviceID and GetDataByDeviceID
            // write its single parameter at position 0.
            this._commandCollection[1].CommandText = "SELECT     DEVICE_ID, MANAGE, NUMBER_ACCOUNTS, LIMIT_COUNTER_UNIT, LIMITCOUNTER_MAX, ACCOUNT_MODE_MAIN, ACCOUNT_MODE, \r\n" +
                "                      ERROR_REPORT, LIMIT_REPORT, JOB_ERROR, JOB_LIMMIT, PRINT_PERMITTION, COPY_COUNTER, MANAGEMENT_TYPE\r\n" +
                "FROM         ACC_DEVICE\r\n" +
                "WHERE     (DEVICE_ID = @DEVICE_ID)";
            this._commandCollection[1].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[1].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@DEVICE_ID", Size = 64, IsNullable = true, SourceColumn = "DEVICE_ID" });
            this._commandCollection[2] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[2].Connection = this.Connection;
            // Slot 2 has the same SQL as the adapter's DeleteCommand but is a separate object.
            // DeleteByDeviceID runs it directly, with no DataRow behind it.
            this._commandCollection[2].CommandText = "DELETE FROM ACC_DEVICE\r\n" +
                "WHERE     (DEVICE_ID = @Original_DEVICE_ID)";
            this._commandCollection[2].CommandType = global::System.Data.CommandType.Text;
            // SourceColumn and SourceVersion matter only when an adapter fills the parameter from
            // a row. DeleteByDeviceID writes Value itself, so here they have no effect.
            this._commandCollection[2].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_DEVICE_ID", Size = 64, IsNullable = true, SourceColumn = "DEVICE_ID", SourceVersion = global::System.Data.DataRowVersion.Original });
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(AccountInfoDataSet.ACC_DEVICEDataTable dataTable) {
            // Runs slot 0 through the adapter, which opens a closed connection for the fill and
            // closes it again.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            // Returns the rows added or refreshed by this fill, not the final row count of
            // dataTable.
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual AccountInfoDataSet.ACC_DEVICEDataTable GetData() {
            // Always returns a new table, so ClearBeforeFill does not apply and no earlier rows
            // can mix in.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            AccountInfoDataSet.ACC_DEVICEDataTable dataTable = new AccountInfoDataSet.ACC_DEVICEDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillByDeviceID(AccountInfoDataSet.ACC_DEVICEDataTable dataTable, string DEVICE_ID) {
            // SelectCommand is reassigned before the null check. A null DEVICE_ID therefore throws
            // ArgumentNullException after the adapter already points at slot 1, but before the
            // table is cleared or queried.
            this.Adapter.SelectCommand = this.CommandCollection[1];
            if ((DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("DEVICE_ID");
            }
            else {
                // Position 0 is the only parameter of slot 1. The value stays on the command until
                // the next call writes it.
                this.Adapter.SelectCommand.Parameters[0].Value = ((string)(DEVICE_ID));
            }
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual AccountInfoDataSet.ACC_DEVICEDataTable GetDataByDeviceID(string DEVICE_ID) {
            // Uses the same slot and argument handling as FillByDeviceID, but the rows go into a
            // new table.
            this.Adapter.SelectCommand = this.CommandCollection[1];
            if ((DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("DEVICE_ID");
            }
            else {
                this.Adapter.SelectCommand.Parameters[0].Value = ((string)(DEVICE_ID));
            }
            AccountInfoDataSet.ACC_DEVICEDataTable dataTable = new AccountInfoDataSet.ACC_DEVICEDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, false)]
        public virtual int DeleteByDeviceID(string Original_DEVICE_ID) {
            // Runs slot 2 with ExecuteNonQuery instead of through the adapter, so this method
            // manages the connection itself in the lines below.
            global::FirebirdSql.Data.FirebirdClient.FbCommand command = this.CommandCollection[2];
            if ((Original_DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("Original_DEVICE_ID");
            }
            else {
                command.Parameters[0].Value = ((string)(Original_DEVICE_ID));
            }
            // The state is captured before any Open so that the finally block can tell whether
            // this method or the caller opened the connection.
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            // Tests the Open flag of the state. Any state without that flag, Closed included,
            // leads to Open here.
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            int returnValue;
            try {
                // Returns the number of ACC_DEVICE rows deleted, or zero when no row has that
                // DEVICE_ID.
                returnValue = command.ExecuteNonQuery();
            }
            finally {
                // Closes only a connection that was Closed on entry, so a connection the caller
                // had open stays open for its further work. The finally block runs even when
                // ExecuteNonQuery throws.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
            return returnValue;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(AccountInfoDataSet.ACC_DEVICEDataTable dataTable) {
            // Sends each Added, Modified and Deleted row through the InsertCommand, UpdateCommand
            // or DeleteCommand built in InitAdapter. It accepts the changes of each row that
            // succeeds and returns how many rows were affected; unchanged rows are skipped.
            return this.Adapter.Update(dataTable);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public partial class ACC_RESTRICTIONSTableAdapter : global::System.ComponentModel.Component {

        /// <summary>
        /// Follows the same lifecycle as in ACC_DEVICETableAdapter, but its write commands key
        /// ACC_RESTRICTIONS rows on the pair DEVICE_ID and ACCOUNT_ID.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbDataAdapter _adapter;

        private global::FirebirdSql.Data.FirebirdClient.FbConnection _connection;

        /// <summary>
        /// There are five slots. Slot 0 selects all rows, 1 the rows of one device and 2 the row of
        /// one device and account. Slot 3 deletes all rows of a device, and 4 deletes the row of
        /// one device and account.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbCommand[] _commandCollection;

        private bool _clearBeforeFill;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ACC_RESTRICTIONSTableAdapter() {
            // Fill, FillByDeviceID and FillAccount clear the target table first unless a caller
            // turns this off.
            this.ClearBeforeFill = true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::FirebirdSql.Data.FirebirdClient.FbDataAdapter Adapter {
            get {
                // Built on first use. InitAdapter reads Connection once per write command and gets
                // the same object each time.
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::FirebirdSql.Data.FirebirdClient.FbConnection Connection {
            get {
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                // Set before Adapter and CommandCollection are read, so anything built here for
                // the first time takes value rather than a new connection from the controller.
                this._connection = value;
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                // The loop reaches all five slots. SelectCommand needs no separate step, because
                // the methods here only ever set it to one of them.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((global::FirebirdSql.Data.FirebirdClient.FbCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::FirebirdSql.Data.FirebirdClient.FbCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitAdapter() {
            // Builds the mapping for the thirteen ACC_RESTRICTIONS columns and the three write
            // commands; no SelectCommand is set here.
            this._adapter = new global::FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "ACC_RESTRICTIONS";
            tableMapping.ColumnMappings.Add("DEVICE_ID", "DEVICE_ID");
            tableMapping.ColumnMappings.Add("ACCOUNT_ID", "ACCOUNT_ID");
            tableMapping.ColumnMappings.Add("PRINT_TOTAL_R", "PRINT_TOTAL_R");
            tableMapping.ColumnMappings.Add("PRINT_FULLCOLOR_R", "PRINT_FULLCOLOR_R");
            tableMapping.ColumnMappings.Add("PRINT_SINGLECOLOR_R", "PRINT_SINGLECOLOR_R");
            tableMapping.ColumnMappings.Add("COPY_TOTAL_R", "COPY_TOTAL_R");
            tableMapping.ColumnMappings.Add("COPY_FULLCOLOR_R", "COPY_FULLCOLOR_R");
            tableMapping.ColumnMappings.Add("COPY_SINGLECOLOR_R", "COPY_SINGLECOLOR_R");
            tableMapping.ColumnMappings.Add("SCAN_TOTAL_R", "SCAN_TOTAL_R");
            tableMapping.ColumnMappings.Add("SCAN_OTHER_R", "SCAN_OTHER_R");
            tableMapping.ColumnMappings.Add("FAX_TRANSMISSION_R", "FAX_TRANSMISSION_R");
            tableMapping.ColumnMappings.Add("FAX_TRANSMISSION_PORT_R", "FAX_TRANSMISSION_PORT_R");
            tableMapping.ColumnMappings.Add("TOTAL_COUNTER", "TOTAL_COUNTER");
            this._adapter.TableMappings.Add(tableMapping);
            // A deleted row is located by both original key columns. Only the one restriction row
            // of that device and account is removed, and other accounts on the same device are
            // untouched.
            this._adapter.DeleteCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            this._adapter.DeleteCommand.CommandText = "DELETE FROM ACC_RESTRICTIONS\r\n" +
                "WHERE     (DEVICE_ID = @Original_DEVICE_ID) AND (ACCOUNT_ID = @Original_ACCOUNT_ID)";
            this._adapter.DeleteCommand.CommandType = global::System.Data.CommandType.Text;
            this._adapter.DeleteCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_DEVICE_ID", Size = 64, IsNullable = true, SourceColumn = "DEVICE_ID", SourceVersion = global::System.Data.DataRowVersion.Original });
            // Every ACCOUNT_ID parameter in this class carries Size 16, against 64 for DEVICE_ID.
            this._adapter.DeleteCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_ACCOUNT_ID", Size = 16, IsNullable = true, SourceColumn = "ACCOUNT_ID", SourceVersion = global::System.Data.DataRowVersion.Original });
            this._adapter.InsertCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            // Writes all thirteen columns from the row's current values, with one parameter per
            // column in the same order as the column list.
            this._adapter.InsertCommand.CommandText = "INSERT INTO ACC_RESTRICTIONS\r\n" +
                "                      (DEVICE_ID, ACCOUNT_ID, PRINT_TOTAL_R, PRINT_FULLCOLOR_R, PRINT_SINGLECOLOR_R, COPY_TOTAL_R, \r\n" +
                "                      COPY_FULLCOLOR_R, COPY_SINGLECOLOR_R, SCAN_TOTAL_R, SCAN_OTHER_R, FAX_TRANSMISSION_R, \r\n" +
                "                      FAX_TRANSMISSION_PORT_R, TOTAL_COUNTER)\r\n" +
                "VALUES     (@DEVICE_ID, @ACCOUNT_ID, @PRINT_TOTAL_R, @PRINT_FULLCOLOR_R, @PRINT_SINGLECOLOR_R, @COPY_TOTAL_R, \r\n" +
                "                      @COPY_FULLCOLOR_R, @COPY_SINGLECOLOR_R, @SCAN_TOTAL_R, @SCAN_OTHER_R, @FAX_TRANSMISSION_R, \r\n" +
                "                      @FAX_TRANSMISSION_PORT_R, @TOTAL_COUNTER)";
            this._adapter.InsertCommand.CommandType = global::System.Data.CommandType.Text;
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@DEVICE_ID", Size = 64, IsNullable = true, SourceColumn = "DEVICE_ID" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@ACCOUNT_ID", Size = 16, IsNullable = true, SourceColumn = "ACCOUNT_ID" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@PRINT_TOTAL_R", Size = 64, IsNullable = true, SourceColumn = "PRINT_TOTAL_R" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@PRINT_FULLCOLOR_R", Size = 64, IsNullable = true, SourceColumn = "PRINT_FULLCOLOR_R" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@PRINT_SINGLECOLOR_R", Size = 64, IsNullable = true, SourceColumn = "PRINT_SINGLECOLOR_R" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@COPY_TOTAL_R", Size = 64, IsNullable = true, SourceColumn = "COPY_TOTAL_R" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@COPY_FULLCOLOR_R", Size = 64, IsNullable = true, SourceColumn = "COPY_FULLCOLOR_R" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@COPY_SINGLECOLOR_R", Size = 64, IsNullable = true, SourceColumn = "COPY_SINGLECOLOR_R" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@SCAN_TOTAL_R", Size = 64, IsNullable = true, SourceColumn = "SCAN_TOTAL_R" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@SCAN_OTHER_R", Size = 64, IsNullable = true, SourceColumn = "SCAN_OTHER_R" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@FAX_TRANSMISSION_R", Size = 64, IsNullable = true, SourceColumn = "FAX_TRANSMISSION_R" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@FAX_TRANSMISSION_PORT_R", Size = 64, IsNullable = true, SourceColumn = "FAX_TRANSMISSION_PORT_R" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@TOTAL_COUNTER", Size = 64, IsNullable = true, SourceColumn = "TOTAL_COUNTER" });
            this._adapter.UpdateCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            // Both key columns can change. A row loaded as device D1 with account A7 and edited to
            // account A8 runs SET ACCOUNT_ID = A8 and the other columns WHERE DEVICE_ID = D1 AND
            // ACCOUNT_ID = A7. Any column not in the WHERE is overwritten without comparison.
            this._adapter.UpdateCommand.CommandText = "UPDATE    ACC_RESTRICTIONS\r\n" +
                "SET              DEVICE_ID = @DEVICE_ID, ACCOUNT_ID = @ACCOUNT_ID, PRINT_TOTAL_R = @PRINT_TOTAL_R, \r\n" +
                "                      PRINT_FULLCOLOR_R = @PRINT_FULLCOLOR_R, PRINT_SINGLECOLOR_R = @PRINT_SINGLECOLOR_R, \r\n" +
                "                      COPY_TOTAL_R = @COPY_TOTAL_R, COPY_FULLCOLOR_R = @COPY_FULLCOLOR_R, \r\n" +
                "                      COPY_SINGLECOLOR_R = @COPY_SINGLECOLOR_R, SCAN_TOTAL_R = @SCAN_TOTAL_R, \r\n" +
                "                      SCAN_OTHER_R = @SCAN_OTHER_R, FAX_TRANSMISSION_R = @FAX_TRANSMISSION_R, \r\n" +
                "                      FAX_TRANSMISSION_PORT_R = @FAX_TRANSMISSION_PORT_R, TOTAL_COUNTER = @TOTAL_COUNTER\r\n" +
                "WHERE     (DEVICE_ID = @Original_DEVICE_ID) AND (ACCOUNT_ID = @Original_ACCOUNT_ID)";
            this._adapter.UpdateCommand.CommandType = global::System.Data.CommandType.Text;
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@DEVICE_ID", Size = 64, IsNullable = true, SourceColumn = "DEVICE_ID" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@ACCOUNT_ID", Size = 16, IsNullable = true, SourceColumn = "ACCOUNT_ID" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@PRINT_TOTAL_R", Size = 64, IsNullable = true, SourceColumn = "PRINT_TOTAL_R" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@PRINT_FULLCOLOR_R", Size = 64, IsNullable = true, SourceColumn = "PRINT_FULLCOLOR_R" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@PRINT_SINGLECOLOR_R", Size = 64, IsNullable = true, SourceColumn = "PRINT_SINGLECOLOR_R" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@COPY_TOTAL_R", Size = 64, IsNullable = true, SourceColumn = "COPY_TOTAL_R" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@COPY_FULLCOLOR_R", Size = 64, IsNullable = true, SourceColumn = "COPY_FULLCOLOR_R" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@COPY_SINGLECOLOR_R", Size = 64, IsNullable = true, SourceColumn = "COPY_SINGLECOLOR_R" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@SCAN_TOTAL_R", Size = 64, IsNullable = true, SourceColumn = "SCAN_TOTAL_R" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@SCAN_OTHER_R", Size = 64, IsNullable = true, SourceColumn = "SCAN_OTHER_R" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@FAX_TRANSMISSION_R", Size = 64, IsNullable = true, SourceColumn = "FAX_TRANSMISSION_R" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@FAX_TRANSMISSION_PORT_R", Size = 64, IsNullable = true, SourceColumn = "FAX_TRANSMISSION_PORT_R" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@TOTAL_COUNTER", Size = 64, IsNullable = true, SourceColumn = "TOTAL_COUNTER" });
            // The two original-key parameters come last and read DataRowVersion.Original, so the
            // WHERE finds the row under the key it had when loaded.
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_DEVICE_ID", Size = 64, IsNullable = true, SourceColumn = "DEVICE_ID", SourceVersion = global::System.Data.DataRowVersion.Original });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_ACCOUNT_ID", Size = 16, IsNullable = true, SourceColumn = "ACCOUNT_ID", SourceVersion = global::System.Data.DataRowVersion.Original });
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitConnection() {
            this._connection = ((global::FirebirdSql.Data.FirebirdClient.FbConnection)(global::Fenvevo.Core.Services.DbController.DbControllerFactory.GetDbController().CreateConnection()));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            // Each command is tied to Connection as it is created, so the first CommandCollection
            // read also creates the connection when nothing else has.
            this._commandCollection = new global::FirebirdSql.Data.FirebirdClient.FbCommand[5];
            this._commandCollection[0] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "SELECT     DEVICE_ID, ACCOUNT_ID, PRINT_TOTAL_R, PRINT_FULLCOLOR_R, PRINT_SINGLECOLOR_R, COPY_TOTAL_R, \r\n" +
                "                      COPY_FULLCOLOR_R, COPY_SINGLECOLOR_R, SCAN_TOTAL_R, SCAN_OTHER_R, FAX_TRANSMISSION_R, \r\n" +
                "                      FAX_TRANSMISSION_PORT_R, TOTAL_COUNTER\r\n" +
                "FROM         ACC_RESTRICTIONS";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[1] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[1].Connection = this.Connection;
            // Slot 1 adds a DEVICE_ID filter to slot 0, and FillByDeviceID fills its only
            // parameter.
            this._commandCollection[1].CommandText = "SELECT     DEVICE_ID, ACCOUNT_ID, PRINT_TOTAL_R, PRINT_FULLCOLOR_R, PRINT_SINGLECOLOR_R, COPY_TOTAL_R, \r\n" +
                "                      COPY_FULLCOLOR_R, COPY_SINGLECOLOR_R, SCAN_TOTAL_R, SCAN_OTHER_R, FAX_TRANSMISSION_R, \r\n" +
                "                      FAX_TRANSMISSION_PORT_R, TOTAL_COUNTER\r\n" +
                "FROM         ACC_RESTRICTIONS\r\n" +
                "WHERE     (DEVICE_ID = @DEVICE_ID)";
            this._commandCollection[1].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[1].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@DEVICE_ID", Size = 64, IsNullable = true, SourceColumn = "DEVICE_ID" });
            this._commandCollection[2] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[2].Connection = this.Connection;
            // Slot 2 narrows the select to one device and account. FillAccount writes its
            // parameters by position, 0 for @DEVICE_ID and 1 for @ACCOUNT_ID, in the order they
            // are added here.
            this._commandCollection[2].CommandText = "SELECT     DEVICE_ID, ACCOUNT_ID, PRINT_TOTAL_R, PRINT_FULLCOLOR_R, PRINT_SINGLECOLOR_R, COPY_TOTAL_R, \r\n" +
                "                      COPY_FULLCOLOR_R, COPY_SINGLECOLOR_R, SCAN_TOTAL_R, SCAN_OTHER_R, FAX_TRANSMISSION_R, \r\n" +
                "                      FAX_TRANSMISSION_PORT_R, TOTAL_COUNTER\r\n" +
                "FROM         ACC_RESTRICTIONS\r\n" +
                "WHERE     (DEVICE_ID = @DEVICE_ID) AND (ACCOUNT_ID = @ACCOUNT_ID)";
            this._commandCollection[2].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[2].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@DEVICE_ID", Size = 64, IsNullable = true, SourceColumn = "DEVICE_ID" });
            this._commandCollection[2].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@ACCOUNT_ID", Size = 16, IsNullable = true, SourceColumn = "ACCOUNT_ID" });
            this._commandCollection[3] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[3].Connection = this.Connection;
            // Slot 3 removes every restriction row of one device, whatever the account.
            this._commandCollection[3].CommandText = "DELETE FROM ACC_RESTRICTIONS\r\n" +
                "WHERE     (DEVICE_ID = @Original_DEVICE_ID)";
            this._commandCollection[3].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[3].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_DEVICE_ID", Size = 64, IsNullable = true, SourceColumn = "DEVICE_ID", SourceVersion = global::System.Data.DataRowVersion.Original });
            this._commandCollection[4] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[4].Connection = this.Connection;
            // Slot 4 runs the same statement as the adapter's DeleteCommand but as its own object,
            // which DeleteAccount feeds directly.
            this._commandCollection[4].CommandText = "DELETE FROM ACC_RESTRICTIONS\r\n" +
                "WHERE     (DEVICE_ID = @Original_DEVICE_ID) AND (ACCOUNT_ID = @Original_ACCOUNT_ID)";
            this._commandCollection[4].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[4].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_DEVICE_ID", Size = 64, IsNullable = true, SourceColumn = "DEVICE_ID", SourceVersion = global::System.Data.DataRowVersion.Original });
            this._commandCollection[4].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_ACCOUNT_ID", Size = 16, IsNullable = true, SourceColumn = "ACCOUNT_ID", SourceVersion = global::System.Data.DataRowVersion.Original });
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(AccountInfoDataSet.ACC_RESTRICTIONSDataTable dataTable) {
            // Loads every restriction row through slot 0 and returns the rows added or refreshed.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillByDeviceID(AccountInfoDataSet.ACC_RESTRICTIONSDataTable dataTable, string DEVICE_ID) {
            // Slot 1 is assigned before the null check, so a null DEVICE_ID throws while the table
            // is still untouched.
            this.Adapter.SelectCommand = this.CommandCollection[1];
            if ((DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("DEVICE_ID");
            }
            else {
                this.Adapter.SelectCommand.Parameters[0].Value = ((string)(DEVICE_ID));
            }
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillAccount(AccountInfoDataSet.ACC_RESTRICTIONSDataTable dataTable, string DEVICE_ID, string ACCOUNT_ID) {
            // Both arguments are checked before any clear, so a null in either leaves dataTable as
            // it was. With both set, the result is the rows for that device and account pair.
            this.Adapter.SelectCommand = this.CommandCollection[2];
            if ((DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("DEVICE_ID");
            }
            else {
                this.Adapter.SelectCommand.Parameters[0].Value = ((string)(DEVICE_ID));
            }
            if ((ACCOUNT_ID == null)) {
                throw new global::System.ArgumentNullException("ACCOUNT_ID");
            }
            else {
                this.Adapter.SelectCommand.Parameters[1].Value = ((string)(ACCOUNT_ID));
            }
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, false)]
        public virtual int DeleteByDeviceID(string Original_DEVICE_ID) {
            // Runs slot 3 directly, so it opens and closes the connection itself rather than
            // relying on the adapter.
            global::FirebirdSql.Data.FirebirdClient.FbCommand command = this.CommandCollection[3];
            if ((Original_DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("Original_DEVICE_ID");
            }
            else {
                command.Parameters[0].Value = ((string)(Original_DEVICE_ID));
            }
            // Captured before Open, so the finally block closes the connection only if it was
            // Closed when the method began.
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            int returnValue;
            try {
                // Returns how many restriction rows of that device were deleted. A device with
                // rows for three accounts gives 3, and a device with none gives 0.
                returnValue = command.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
            return returnValue;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, false)]
        public virtual int DeleteAccount(string Original_DEVICE_ID, string Original_ACCOUNT_ID) {
            // Runs slot 4 with both key values, and throws before touching the connection if
            // either is null.
            global::FirebirdSql.Data.FirebirdClient.FbCommand command = this.CommandCollection[4];
            if ((Original_DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("Original_DEVICE_ID");
            }
            else {
                command.Parameters[0].Value = ((string)(Original_DEVICE_ID));
            }
            if ((Original_ACCOUNT_ID == null)) {
                throw new global::System.ArgumentNullException("Original_ACCOUNT_ID");
            }
            else {
                command.Parameters[1].Value = ((string)(Original_ACCOUNT_ID));
            }
            // Uses the same open-and-restore handling as DeleteByDeviceID. A connection open on
            // entry stays open afterwards, and one that was Closed is closed again even if the
            // delete throws.
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            int returnValue;
            try {
                // Returns 1 when the pair matched a row and 0 when none did. A value above 1 means
                // more than one row carried that pair.
                returnValue = command.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
            return returnValue;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(AccountInfoDataSet.ACC_RESTRICTIONSDataTable dataTable) {
            // Writes back Added, Modified and Deleted rows through the commands built in
            // InitAdapter. A row whose update or delete matches no ACC_RESTRICTIONS row makes the
            // adapter throw DBConcurrencyException.
            return this.Adapter.Update(dataTable);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public partial class ACC_MEDIATableAdapter : global::System.ComponentModel.Component {

        /// <summary>
        /// Uses the same lazy pattern as the other adapters here; its write commands key ACC_MEDIA
        /// rows on DEVICE_ID and MEDIA_ID.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbDataAdapter _adapter;

        private global::FirebirdSql.Data.FirebirdClient.FbConnection _connection;

        /// <summary>
        /// Three slots: 0 selects all media rows, 1 selects the rows of one device, and 2 deletes
        /// all rows of one device.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbCommand[] _commandCollection;

        private bool _clearBeforeFill;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ACC_MEDIATableAdapter() {
            // Fill and FillByDeviceID clear the target table first unless this is turned off.
            this.ClearBeforeFill = true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::FirebirdSql.Data.FirebirdClient.FbDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    // InitAdapter runs here only once. Any member that reads Adapter, the
                    // Connection setter included, triggers it.
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::FirebirdSql.Data.FirebirdClient.FbConnection Connection {
            get {
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                // Stored first so that the adapter and commands built by the reads below use
                // value.
                this._connection = value;
                // Reading Adapter here builds it if needed. Setting Connection on a fresh instance
                // therefore also runs InitAdapter, and the loop runs InitCommandCollection.
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((global::FirebirdSql.Data.FirebirdClient.FbCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::FirebirdSql.Data.FirebirdClient.FbCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitAdapter() {
            // Maps the four ACC_MEDIA columns and creates the write commands that Update uses.
            this._adapter = new global::FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "ACC_MEDIA";
            tableMapping.ColumnMappings.Add("DEVICE_ID", "DEVICE_ID");
            tableMapping.ColumnMappings.Add("MEDIA_ID", "MEDIA_ID");
            tableMapping.ColumnMappings.Add("PAPER_SIZE", "PAPER_SIZE");
            tableMapping.ColumnMappings.Add("MEDIA_TYPE", "MEDIA_TYPE");
            this._adapter.TableMappings.Add(tableMapping);
            // Deleted rows are found by original DEVICE_ID and MEDIA_ID together, so each deleted
            // DataRow removes one media row.
            this._adapter.DeleteCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            this._adapter.DeleteCommand.CommandText = "DELETE FROM ACC_MEDIA\r\n" +
                "WHERE     (DEVICE_ID = @Original_DEVICE_ID) AND (MEDIA_ID = @Original_MEDIA_ID)";
            this._adapter.DeleteCommand.CommandType = global::System.Data.CommandType.Text;
            this._adapter.DeleteCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_DEVICE_ID", Size = 64, IsNullable = true, SourceColumn = "DEVICE_ID", SourceVersion = global::System.Data.DataRowVersion.Original });
            // MEDIA_ID parameters use Size 16 and DEVICE_ID parameters 64 in every command of this
            // class.
            this._adapter.DeleteCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_MEDIA_ID", Size = 16, IsNullable = true, SourceColumn = "MEDIA_ID", SourceVersion = global::System.Data.DataRowVersion.Original });
            this._adapter.InsertCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            // Inserts the four current values of an Added row.
            this._adapter.InsertCommand.CommandText = "INSERT INTO ACC_MEDIA\r\n" +
                "                      (DEVICE_ID, MEDIA_ID, PAPER_SIZE, MEDIA_TYPE)\r\n" +
                "VALUES     (@DEVICE_ID, @MEDIA_ID, @PAPER_SIZE, @MEDIA_TYPE)";
            this._adapter.InsertCommand.CommandType = global::System.Data.CommandType.Text;
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@DEVICE_ID", Size = 64, IsNullable = true, SourceColumn = "DEVICE_ID" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@MEDIA_ID", Size = 16, IsNullable = true, SourceColumn = "MEDIA_ID" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@PAPER_SIZE", Size = 64, IsNullable = true, SourceColumn = "PAPER_SIZE" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@MEDIA_TYPE", Size = 64, IsNullable = true, SourceColumn = "MEDIA_TYPE" });
            this._adapter.UpdateCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            // Example: a row loaded as device D1 with MEDIA_ID M1 and changed to M2 runs SET
            // MEDIA_ID = M2 and the other columns WHERE DEVICE_ID = D1 AND MEDIA_ID = M1.
            // PAPER_SIZE and MEDIA_TYPE are written but never compared.
            this._adapter.UpdateCommand.CommandText = "UPDATE    ACC_MEDIA\r\n" +
                "SET              DEVICE_ID = @DEVICE_ID, MEDIA_ID = @MEDIA_ID, PAPER_SIZE = @PAPER_SIZE, MEDIA_TYPE = @MEDIA_TYPE\r\n" +
                "WHERE     (DEVICE_ID = @Original_DEVICE_ID) AND (MEDIA_ID = @Original_MEDIA_ID)";
            this._adapter.UpdateCommand.CommandType = global::System.Data.CommandType.Text;
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@DEVICE_ID", Size = 64, IsNullable = true, SourceColumn = "DEVICE_ID" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@MEDIA_ID", Size = 16, IsNullable = true, SourceColumn = "MEDIA_ID" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@PAPER_SIZE", Size = 64, IsNullable = true, SourceColumn = "PAPER_SIZE" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@MEDIA_TYPE", Size = 64, IsNullable = true, SourceColumn = "MEDIA_TYPE" });
            // The original-key parameters read DataRowVersion.Original and come after the four new
            // values.
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_DEVICE_ID", Size = 64, IsNullable = true, SourceColumn = "DEVICE_ID", SourceVersion = global::System.Data.DataRowVersion.Original });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_MEDIA_ID", Size = 16, IsNullable = true, SourceColumn = "MEDIA_ID", SourceVersion = global::System.Data.DataRowVersion.Original });
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitConnection() {
            // Each instance gets another controller connection, cast to FbConnection.
            this._connection = ((global::FirebirdSql.Data.FirebirdClient.FbConnection)(global::Fenvevo.Core.Services.DbController.DbControllerFactory.GetDbController().CreateConnection()));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            // The array size and slot order must match the indexes that Fill, FillByDeviceID and
            // DeleteByDeviceID use.
            this._commandCollection = new global::FirebirdSql.Data.FirebirdClient.FbCommand[3];
            this._commandCollection[0] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[0].Connection = this.Connection;
            // Slot 0 returns every media row with no parameter.
            this._commandCollection[0].CommandText = "SELECT     DEVICE_ID, MEDIA_ID, PAPER_SIZE, MEDIA_TYPE\r\n" +
                "FROM         ACC_MEDIA";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[1] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[1].Connection = this.Connection;
            // Slot 1 filters slot 0 by one device.
            this._commandCollection[1].CommandText = "SELECT     DEVICE_ID, MEDIA_ID, PAPER_SIZE, MEDIA_TYPE\r\n" +
                "FROM         ACC_MEDIA\r\n" +
                "WHERE     (DEVICE_ID = @DEVICE_ID)";
            this._commandCollection[1].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[1].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@DEVICE_ID", Size = 64, IsNullable = true, SourceColumn = "DEVICE_ID" });
            this._commandCollection[2] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[2].Connection = this.Connection;
            // Slot 2 removes every media row of a device in one statement, independent of any
            // loaded table.
            this._commandCollection[2].CommandText = "DELETE FROM ACC_MEDIA\r\n" +
                "WHERE     (DEVICE_ID = @Original_DEVICE_ID)";
            this._commandCollection[2].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[2].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_DEVICE_ID", Size = 64, IsNullable = true, SourceColumn = "DEVICE_ID", SourceVersion = global::System.Data.DataRowVersion.Original });
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(AccountInfoDataSet.ACC_MEDIADataTable dataTable) {
            // Runs slot 0 through the adapter and returns the rows added or refreshed.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillByDeviceID(AccountInfoDataSet.ACC_MEDIADataTable dataTable, string DEVICE_ID) {
            // Slot 1 is chosen before the null check, and the table is cleared only after the
            // argument has passed it.
            this.Adapter.SelectCommand = this.CommandCollection[1];
            if ((DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("DEVICE_ID");
            }
            else {
                this.Adapter.SelectCommand.Parameters[0].Value = ((string)(DEVICE_ID));
            }
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, false)]
        public virtual int DeleteByDeviceID(string Original_DEVICE_ID) {
            // Executes slot 2 without the adapter, so connection handling is done here.
            global::FirebirdSql.Data.FirebirdClient.FbCommand command = this.CommandCollection[2];
            if ((Original_DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("Original_DEVICE_ID");
            }
            else {
                command.Parameters[0].Value = ((string)(Original_DEVICE_ID));
            }
            // Saved so that the finally block closes again a connection that was Closed on entry
            // and leaves an open one open.
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            int returnValue;
            try {
                // Returns how many ACC_MEDIA rows of that device were removed, or zero if there
                // were none.
                returnValue = command.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
            return returnValue;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(AccountInfoDataSet.ACC_MEDIADataTable dataTable) {
            // Sends the table's pending changes through the write commands; successful rows are
            // accepted and become Unchanged.
            return this.Adapter.Update(dataTable);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public partial class ACC_MEDIA_LISTTableAdapter : global::System.ComponentModel.Component {

        /// <summary>
        /// Built lazily like the others. Here every column of ACC_MEDIA_LIST is part of the key
        /// that its write commands match on.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbDataAdapter _adapter;

        private global::FirebirdSql.Data.FirebirdClient.FbConnection _connection;

        /// <summary>
        /// Slot 0 selects all rows, 1 selects the rows of one device, and 2 deletes all rows of a
        /// device.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbCommand[] _commandCollection;

        private bool _clearBeforeFill;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ACC_MEDIA_LISTTableAdapter() {
            // FillByDeviceID and Fill empty the target table first unless a caller clears this
            // flag.
            this.ClearBeforeFill = true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::FirebirdSql.Data.FirebirdClient.FbDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::FirebirdSql.Data.FirebirdClient.FbConnection Connection {
            get {
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                // Set before Adapter is read, since that read may build the write commands, and
                // they take their connection from this property.
                this._connection = value;
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((global::FirebirdSql.Data.FirebirdClient.FbCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::FirebirdSql.Data.FirebirdClient.FbCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitAdapter() {
            // Maps the three columns and builds the write commands.
            this._adapter = new global::FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "ACC_MEDIA_LIST";
            tableMapping.ColumnMappings.Add("DEVICE_ID", "DEVICE_ID");
            tableMapping.ColumnMappings.Add("MEDIA_TYPE", "MEDIA_TYPE");
            tableMapping.ColumnMappings.Add("MEDIA_NAME", "MEDIA_NAME");
            this._adapter.TableMappings.Add(tableMapping);
            // With no other columns, a row is identified by all three original values. Deleting a
            // DataRow removes the database row that matches its device, media type and media name.
            this._adapter.DeleteCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            this._adapter.DeleteCommand.CommandText = "DELETE FROM ACC_MEDIA_LIST\r\n" +
                "WHERE     (DEVICE_ID = @Original_DEVICE_ID) AND (MEDIA_TYPE = @Original_MEDIA_TYPE) AND (MEDIA_NAME = @Original_MEDIA_NAME)";
            this._adapter.DeleteCommand.CommandType = global::System.Data.CommandType.Text;
            this._adapter.DeleteCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_DEVICE_ID", Size = 64, IsNullable = true, SourceColumn = "DEVICE_ID", SourceVersion = global::System.Data.DataRowVersion.Original });
            // MEDIA_TYPE parameters are Int32 in every command of this class, while DEVICE_ID and
            // MEDIA_NAME carry only Size 64.
            this._adapter.DeleteCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_MEDIA_TYPE", DbType = global::System.Data.DbType.Int32, IsNullable = true, SourceColumn = "MEDIA_TYPE", SourceVersion = global::System.Data.DataRowVersion.Original });
            this._adapter.DeleteCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_MEDIA_NAME", Size = 64, IsNullable = true, SourceColumn = "MEDIA_NAME", SourceVersion = global::System.Data.DataRowVersion.Original });
            this._adapter.InsertCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            // Writes the three current values of an Added row.
            this._adapter.InsertCommand.CommandText = "INSERT INTO ACC_MEDIA_LIST\r\n" +
                "                      (DEVICE_ID, MEDIA_TYPE, MEDIA_NAME)\r\n" +
                "VALUES     (@DEVICE_ID, @MEDIA_TYPE, @MEDIA_NAME)";
            this._adapter.InsertCommand.CommandType = global::System.Data.CommandType.Text;
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@DEVICE_ID", Size = 64, IsNullable = true, SourceColumn = "DEVICE_ID" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@MEDIA_TYPE", DbType = global::System.Data.DbType.Int32, IsNullable = true, SourceColumn = "MEDIA_TYPE" });
            this._adapter.InsertCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@MEDIA_NAME", Size = 64, IsNullable = true, SourceColumn = "MEDIA_NAME" });
            this._adapter.UpdateCommand = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            // Every SET column is also a WHERE column. Example: a row loaded as (D1, 1, N1) and
            // renamed to (D1, 1, N2) runs SET MEDIA_NAME = N2 and the other columns WHERE
            // DEVICE_ID = D1 AND MEDIA_TYPE = 1 AND MEDIA_NAME = N1.
            this._adapter.UpdateCommand.CommandText = "UPDATE    ACC_MEDIA_LIST\r\n" +
                "SET              DEVICE_ID = @DEVICE_ID, MEDIA_TYPE = @MEDIA_TYPE, MEDIA_NAME = @MEDIA_NAME\r\n" +
                "WHERE     (DEVICE_ID = @Original_DEVICE_ID) AND (MEDIA_TYPE = @Original_MEDIA_TYPE) AND (MEDIA_NAME = @Original_MEDIA_NAME)";
            this._adapter.UpdateCommand.CommandType = global::System.Data.CommandType.Text;
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@DEVICE_ID", Size = 64, IsNullable = true, SourceColumn = "DEVICE_ID" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@MEDIA_TYPE", DbType = global::System.Data.DbType.Int32, IsNullable = true, SourceColumn = "MEDIA_TYPE" });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@MEDIA_NAME", Size = 64, IsNullable = true, SourceColumn = "MEDIA_NAME" });
            // The three original values come last and read DataRowVersion.Original, so an edit to
            // any column still finds the row by what was loaded.
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_DEVICE_ID", Size = 64, IsNullable = true, SourceColumn = "DEVICE_ID", SourceVersion = global::System.Data.DataRowVersion.Original });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_MEDIA_TYPE", DbType = global::System.Data.DbType.Int32, IsNullable = true, SourceColumn = "MEDIA_TYPE", SourceVersion = global::System.Data.DataRowVersion.Original });
            this._adapter.UpdateCommand.Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_MEDIA_NAME", Size = 64, IsNullable = true, SourceColumn = "MEDIA_NAME", SourceVersion = global::System.Data.DataRowVersion.Original });
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitConnection() {
            // Each instance takes its own connection from the controller.
            this._connection = ((global::FirebirdSql.Data.FirebirdClient.FbConnection)(global::Fenvevo.Core.Services.DbController.DbControllerFactory.GetDbController().CreateConnection()));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            // Three commands, bound to Connection as each is created.
            this._commandCollection = new global::FirebirdSql.Data.FirebirdClient.FbCommand[3];
            this._commandCollection[0] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[0].Connection = this.Connection;
            // Slot 0 has no parameter; Fill uses it.
            this._commandCollection[0].CommandText = "SELECT     DEVICE_ID, MEDIA_TYPE, MEDIA_NAME\r\n" +
                "FROM         ACC_MEDIA_LIST";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[1] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[1].Connection = this.Connection;
            // Slot 1 narrows the select to one device, with its one parameter at position 0.
            this._commandCollection[1].CommandText = "SELECT     DEVICE_ID, MEDIA_TYPE, MEDIA_NAME\r\n" +
                "FROM         ACC_MEDIA_LIST\r\n" +
                "WHERE     (DEVICE_ID = @DEVICE_ID)";
            this._commandCollection[1].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[1].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@DEVICE_ID", Size = 64, IsNullable = true, SourceColumn = "DEVICE_ID" });
            this._commandCollection[2] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[2].Connection = this.Connection;
            // Slot 2 removes all media-list rows of a device at once.
            this._commandCollection[2].CommandText = "DELETE FROM ACC_MEDIA_LIST\r\n" +
                "WHERE     (DEVICE_ID = @Original_DEVICE_ID)";
            this._commandCollection[2].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[2].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@Original_DEVICE_ID", Size = 64, IsNullable = true, SourceColumn = "DEVICE_ID", SourceVersion = global::System.Data.DataRowVersion.Original });
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(AccountInfoDataSet.ACC_MEDIA_LISTDataTable dataTable) {
            // Runs slot 0 and returns the rows added or refreshed in dataTable.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillByDeviceID(AccountInfoDataSet.ACC_MEDIA_LISTDataTable dataTable, string DEVICE_ID) {
            // The adapter is pointed at slot 1 before the null check, and the table is cleared
            // only once DEVICE_ID is known to be set.
            this.Adapter.SelectCommand = this.CommandCollection[1];
            if ((DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("DEVICE_ID");
            }
            else {
                this.Adapter.SelectCommand.Parameters[0].Value = ((string)(DEVICE_ID));
            }
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, false)]
        public virtual int DeleteByDeviceID(string Original_DEVICE_ID) {
            // Runs slot 2 directly with ExecuteNonQuery, managing the connection itself.
            global::FirebirdSql.Data.FirebirdClient.FbCommand command = this.CommandCollection[2];
            if ((Original_DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("Original_DEVICE_ID");
            }
            else {
                command.Parameters[0].Value = ((string)(Original_DEVICE_ID));
            }
            // The entry state decides in the finally block whether this method closes the
            // connection.
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            int returnValue;
            try {
                // Returns the number of ACC_MEDIA_LIST rows deleted for that device, or zero if it
                // had none.
                returnValue = command.ExecuteNonQuery();
            }
            finally {
                // Only a connection that was Closed on entry is closed again, and this happens
                // even when the delete throws.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
            return returnValue;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(AccountInfoDataSet.ACC_MEDIA_LISTDataTable dataTable) {
            // Applies the table's inserts, updates and deletes through the commands built in
            // InitAdapter, and returns the count of affected rows.
            return this.Adapter.Update(dataTable);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public partial class DEVICE_ACCOUNTS_LINKTableAdapter : global::System.ComponentModel.Component {

        /// <summary>
        /// This adapter only reads. It has no write commands, no ClearBeforeFill and no Update, and
        /// its one method always returns a new table.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbDataAdapter _adapter;

        private global::FirebirdSql.Data.FirebirdClient.FbConnection _connection;

        /// <summary>
        /// Holds a single command, used only by GetDataByAccountID.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbCommand[] _commandCollection;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::FirebirdSql.Data.FirebirdClient.FbDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::FirebirdSql.Data.FirebirdClient.FbConnection Connection {
            get {
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                // Only the command array is repointed, since this adapter has no insert, update or
                // delete command. Adapter is not read, so setting Connection does not build it.
                this._connection = value;
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((global::FirebirdSql.Data.FirebirdClient.FbCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::FirebirdSql.Data.FirebirdClient.FbCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitAdapter() {
            // Sets up only the column mapping; GetDataByAccountID gives the adapter its
            // SelectCommand.
            this._adapter = new global::FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "DEVICE_ACCOUNTS_LINK";
            // The columns come from two tables in the query. The mapping sees only the result
            // names, which the SELECT leaves unaliased, so they match the typed columns one to
            // one.
            tableMapping.ColumnMappings.Add("DEVICE_ID", "DEVICE_ID");
            tableMapping.ColumnMappings.Add("DISPLAY_NAME", "DISPLAY_NAME");
            tableMapping.ColumnMappings.Add("DEVICE_STATUS", "DEVICE_STATUS");
            tableMapping.ColumnMappings.Add("IP_ADDRESS_FOR_SORTING", "IP_ADDRESS_FOR_SORTING");
            tableMapping.ColumnMappings.Add("IP_ADDRESS", "IP_ADDRESS");
            tableMapping.ColumnMappings.Add("HOST_NAME", "HOST_NAME");
            tableMapping.ColumnMappings.Add("MODEL_NAME", "MODEL_NAME");
            tableMapping.ColumnMappings.Add("BASE_MODEL_NAME", "BASE_MODEL_NAME");
            tableMapping.ColumnMappings.Add("PRINT_TOTAL", "PRINT_TOTAL");
            tableMapping.ColumnMappings.Add("PRINT_FULLCOLOR", "PRINT_FULLCOLOR");
            tableMapping.ColumnMappings.Add("PRINT_SINGLECOLOR", "PRINT_SINGLECOLOR");
            tableMapping.ColumnMappings.Add("PRINT_MONOCOLOR", "PRINT_MONOCOLOR");
            tableMapping.ColumnMappings.Add("COPY_TOTAL", "COPY_TOTAL");
            tableMapping.ColumnMappings.Add("COPY_FULLCOLOR", "COPY_FULLCOLOR");
            tableMapping.ColumnMappings.Add("COPY_SINGLECOLOR", "COPY_SINGLECOLOR");
            tableMapping.ColumnMappings.Add("COPY_MONOCOLOR", "COPY_MONOCOLOR");
            tableMapping.ColumnMappings.Add("FAX_RECEIVE", "FAX_RECEIVE");
            tableMapping.ColumnMappings.Add("SCAN_TOTAL", "SCAN_TOTAL");
            tableMapping.ColumnMappings.Add("SCAN_COPY", "SCAN_COPY");
            tableMapping.ColumnMappings.Add("SCAN_FAX", "SCAN_FAX");
            tableMapping.ColumnMappings.Add("SCAN_OTHER", "SCAN_OTHER");
            tableMapping.ColumnMappings.Add("FAX_TRANSMISSION_PAGES", "FAX_TRANSMISSION_PAGES");
            tableMapping.ColumnMappings.Add("FAX_TRANSMISSION_TIME", "FAX_TRANSMISSION_TIME");
            tableMapping.ColumnMappings.Add("DUPLEX_1_SIDED", "DUPLEX_1_SIDED");
            tableMapping.ColumnMappings.Add("DUPLEX_2_SIDED", "DUPLEX_2_SIDED");
            tableMapping.ColumnMappings.Add("COMBINE_NONE", "COMBINE_NONE");
            tableMapping.ColumnMappings.Add("COMBINE_2_IN_1", "COMBINE_2_IN_1");
            tableMapping.ColumnMappings.Add("COMBINE_4_IN_1", "COMBINE_4_IN_1");
            tableMapping.ColumnMappings.Add("PS_1", "PS_1");
            tableMapping.ColumnMappings.Add("PS_2", "PS_2");
            tableMapping.ColumnMappings.Add("PS_3", "PS_3");
            tableMapping.ColumnMappings.Add("PS_4", "PS_4");
            tableMapping.ColumnMappings.Add("PS_5", "PS_5");
            tableMapping.ColumnMappings.Add("PS_OTHER", "PS_OTHER");
            tableMapping.ColumnMappings.Add("UPDATED", "UPDATED");
            this._adapter.TableMappings.Add(tableMapping);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitConnection() {
            this._connection = ((global::FirebirdSql.Data.FirebirdClient.FbConnection)(global::Fenvevo.Core.Services.DbController.DbControllerFactory.GetDbController().CreateConnection()));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            // One slot, built on the first read of CommandCollection.
            this._commandCollection = new global::FirebirdSql.Data.FirebirdClient.FbCommand[1];
            this._commandCollection[0] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "SELECT     C.DEVICE_ID, I.DISPLAY_NAME, I.DEVICE_STATUS, I.IP_ADDRESS_FOR_SORTING, I.IP_ADDRESS, I.HOST_NAME, \r\n" +
                "                      I.MODEL_NAME, I.BASE_MODEL_NAME, C.PRINT_TOTAL, C.PRINT_FULLCOLOR, C.PRINT_SINGLECOLOR, \r\n" +
                "                      C.PRINT_MONOCOLOR, C.COPY_TOTAL, C.COPY_FULLCOLOR, C.COPY_SINGLECOLOR, C.COPY_MONOCOLOR, \r\n" +
                "                      C.FAX_RECEIVE, C.SCAN_TOTAL, C.SCAN_COPY, C.SCAN_FAX, C.SCAN_OTHER, C.FAX_TRANSMISSION_PAGES, \r\n" +
                "                      C.FAX_TRANSMISSION_TIME, C.DUPLEX_1_SIDED, C.DUPLEX_2_SIDED, C.COMBINE_NONE, C.COMBINE_2_IN_1, \r\n" +
                "                      C.COMBINE_4_IN_1, C.PS_1, C.PS_2, C.PS_3, C.PS_4, C.PS_5, C.PS_OTHER, C.UPDATED\r\n" +
                "FROM         ACC_COUNTERS C\r\n" +
                "                      LEFT OUTER JOIN DEV_DEVICE_INFO I ON I.DEVICE_ID = C.DEVICE_ID\r\n" +
                "WHERE     (C.ACCOUNT_ID = @ACCOUNT_ID)";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
            // ACCOUNT_ID is sized 16, as in ACC_RESTRICTIONSTableAdapter. SourceColumn has no
            // effect here because the value is written directly.
            this._commandCollection[0].Parameters.Add(new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@ACCOUNT_ID", Size = 16, IsNullable = true, SourceColumn = "ACCOUNT_ID" });
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual AccountInfoDataSet.DEVICE_ACCOUNTS_LINKDataTable GetDataByAccountID(string ACCOUNT_ID) {
            // The result table is always new. The method checks ACCOUNT_ID only after pointing the
            // adapter at slot 0.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((ACCOUNT_ID == null)) {
                throw new global::System.ArgumentNullException("ACCOUNT_ID");
            }
            else {
                this.Adapter.SelectCommand.Parameters[0].Value = ((string)(ACCOUNT_ID));
            }
            AccountInfoDataSet.DEVICE_ACCOUNTS_LINKDataTable dataTable = new AccountInfoDataSet.DEVICE_ACCOUNTS_LINKDataTable();
            // The row count from Fill is dropped, and the adapter opens and closes a closed
            // connection around the query.
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public partial class ACCOUNTSTableAdapter : global::System.ComponentModel.Component {

        /// <summary>
        /// Read-only like DEVICE_ACCOUNTS_LINKTableAdapter; its single query returns one row per
        /// account, with counters summed over every device.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbDataAdapter _adapter;

        private global::FirebirdSql.Data.FirebirdClient.FbConnection _connection;

        /// <summary>
        /// One command, with no parameters.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbCommand[] _commandCollection;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::FirebirdSql.Data.FirebirdClient.FbDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::FirebirdSql.Data.FirebirdClient.FbConnection Connection {
            get {
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                // Repoints the single command only. Adapter is not read, so no mapping is built by
                // this setter.
                this._connection = value;
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((global::FirebirdSql.Data.FirebirdClient.FbCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::FirebirdSql.Data.FirebirdClient.FbCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitAdapter() {
            // Builds only the mapping here.
            this._adapter = new global::FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "ACCOUNTS";
            tableMapping.ColumnMappings.Add("ACCOUNT_ID", "ACCOUNT_ID");
            // In the query, ACCOUNT_STATUS_INT is the MAX over the account's rows, not a sum. An
            // account with status 0 on one device and 2 on another reads as 2.
            tableMapping.ColumnMappings.Add("ACCOUNT_STATUS_INT", "ACCOUNT_STATUS_INT");
            tableMapping.ColumnMappings.Add("PRINT_TOTAL", "PRINT_TOTAL");
            tableMapping.ColumnMappings.Add("PRINT_FULLCOLOR", "PRINT_FULLCOLOR");
            tableMapping.ColumnMappings.Add("PRINT_SINGLECOLOR", "PRINT_SINGLECOLOR");
            tableMapping.ColumnMappings.Add("PRINT_MONOCOLOR", "PRINT_MONOCOLOR");
            tableMapping.ColumnMappings.Add("COPY_TOTAL", "COPY_TOTAL");
            tableMapping.ColumnMappings.Add("COPY_FULLCOLOR", "COPY_FULLCOLOR");
            tableMapping.ColumnMappings.Add("COPY_SINGLECOLOR", "COPY_SINGLECOLOR");
            tableMapping.ColumnMappings.Add("COPY_MONOCOLOR", "COPY_MONOCOLOR");
            tableMapping.ColumnMappings.Add("FAX_RECEIVE", "FAX_RECEIVE");
            tableMapping.ColumnMappings.Add("SCAN_TOTAL", "SCAN_TOTAL");
            tableMapping.ColumnMappings.Add("SCAN_COPY", "SCAN_COPY");
            tableMapping.ColumnMappings.Add("SCAN_FAX", "SCAN_FAX");
            tableMapping.ColumnMappings.Add("SCAN_OTHER", "SCAN_OTHER");
            tableMapping.ColumnMappings.Add("FAX_TRANSMISSION_PAGES", "FAX_TRANSMISSION_PAGES");
            tableMapping.ColumnMappings.Add("FAX_TRANSMISSION_TIME", "FAX_TRANSMISSION_TIME");
            tableMapping.ColumnMappings.Add("DUPLEX_1_SIDED", "DUPLEX_1_SIDED");
            tableMapping.ColumnMappings.Add("DUPLEX_2_SIDED", "DUPLEX_2_SIDED");
            tableMapping.ColumnMappings.Add("COMBINE_NONE", "COMBINE_NONE");
            tableMapping.ColumnMappings.Add("COMBINE_2_IN_1", "COMBINE_2_IN_1");
            tableMapping.ColumnMappings.Add("COMBINE_4_IN_1", "COMBINE_4_IN_1");
            tableMapping.ColumnMappings.Add("PS_1", "PS_1");
            tableMapping.ColumnMappings.Add("PS_2", "PS_2");
            tableMapping.ColumnMappings.Add("PS_3", "PS_3");
            tableMapping.ColumnMappings.Add("PS_4", "PS_4");
            tableMapping.ColumnMappings.Add("PS_5", "PS_5");
            tableMapping.ColumnMappings.Add("PS_OTHER", "PS_OTHER");
            this._adapter.TableMappings.Add(tableMapping);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitConnection() {
            this._connection = ((global::FirebirdSql.Data.FirebirdClient.FbConnection)(global::Fenvevo.Core.Services.DbController.DbControllerFactory.GetDbController().CreateConnection()));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            // Single slot, bound to Connection when created.
            this._commandCollection = new global::FirebirdSql.Data.FirebirdClient.FbCommand[1];
            this._commandCollection[0] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[0].Connection = this.Connection;
            // Groups ACC_COUNTERS by ACCOUNT_ID and adds each counter across all devices. Example:
            // an account with PRINT_TOTAL 10 on one device and 5 on another gives one row with
            // PRINT_TOTAL 15. SQL SUM skips nulls, so a null counter on one device does not blank
            // the total; only an account whose counter is null on every device gets null.
            this._commandCollection[0].CommandText = "SELECT     ACCOUNT_ID, MAX(ACCOUNT_STATUS_INT) AS ACCOUNT_STATUS_INT, SUM(PRINT_TOTAL) AS PRINT_TOTAL, \r\n" +
                "                      SUM(PRINT_FULLCOLOR) AS PRINT_FULLCOLOR, SUM(PRINT_SINGLECOLOR) AS PRINT_SINGLECOLOR, \r\n" +
                "                      SUM(PRINT_MONOCOLOR) AS PRINT_MONOCOLOR, SUM(COPY_TOTAL) AS COPY_TOTAL, \r\n" +
                "                      SUM(COPY_FULLCOLOR) AS COPY_FULLCOLOR, SUM(COPY_SINGLECOLOR) AS COPY_SINGLECOLOR, \r\n" +
                "                      SUM(COPY_MONOCOLOR) AS COPY_MONOCOLOR, SUM(FAX_RECEIVE) AS FAX_RECEIVE, \r\n" +
                "                      SUM(SCAN_TOTAL) AS SCAN_TOTAL, SUM(SCAN_COPY) AS SCAN_COPY, SUM(SCAN_FAX) AS SCAN_FAX, \r\n" +
                "                      SUM(SCAN_OTHER) AS SCAN_OTHER, SUM(FAX_TRANSMISSION_PAGES) AS FAX_TRANSMISSION_PAGES, \r\n" +
                "                      SUM(FAX_TRANSMISSION_TIME) AS FAX_TRANSMISSION_TIME, SUM(DUPLEX_1_SIDED) AS DUPLEX_1_SIDED, \r\n" +
                "                      SUM(DUPLEX_2_SIDED) AS DUPLEX_2_SIDED, SUM(COMBINE_NONE) AS COMBINE_NONE, \r\n" +
                "                      SUM(COMBINE_2_IN_1) AS COMBINE_2_IN_1, SUM(COMBINE_4_IN_1) AS COMBINE_4_IN_1, SUM(PS_1) AS PS_1, \r\n" +
                "                      SUM(PS_2) AS PS_2, SUM(PS_3) AS PS_3, SUM(PS_4) AS PS_4, SUM(PS_5) AS PS_5, \r\n" +
                "                      SUM(PS_OTHER) AS PS_OTHER\r\n" +
                "FROM         ACC_COUNTERS\r\n" +
                "GROUP BY ACCOUNT_ID";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual AccountInfoDataSet.ACCOUNTSDataTable GetAccountsData() {
            // Runs the grouped query into a new ACCOUNTS table; nothing here filters by device or
            // account.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            AccountInfoDataSet.ACCOUNTSDataTable dataTable = new AccountInfoDataSet.ACCOUNTSDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public partial class ACCOUNTING_DEVICESTableAdapter : global::System.ComponentModel.Component {

        /// <summary>
        /// Read-only. It lists every ACC_DEVICE row with its device info and the counters of all
        /// its accounts added together.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbDataAdapter _adapter;

        private global::FirebirdSql.Data.FirebirdClient.FbConnection _connection;

        /// <summary>
        /// One parameterless command.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbCommand[] _commandCollection;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::FirebirdSql.Data.FirebirdClient.FbDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::FirebirdSql.Data.FirebirdClient.FbConnection Connection {
            get {
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                // Repoints the single command only, without reading Adapter.
                this._connection = value;
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((global::FirebirdSql.Data.FirebirdClient.FbCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::FirebirdSql.Data.FirebirdClient.FbCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitAdapter() {
            // Builds only the column mapping for the device listing.
            this._adapter = new global::FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "ACCOUNTING_DEVICES";
            // DEVICE_ID and MANAGE come from ACC_DEVICE, the info columns from DEV_DEVICE_INFO and
            // the counters from the per-device sums. All of them arrive under plain names that map
            // one to one.
            tableMapping.ColumnMappings.Add("DEVICE_ID", "DEVICE_ID");
            tableMapping.ColumnMappings.Add("DEVICE_STATUS", "DEVICE_STATUS");
            tableMapping.ColumnMappings.Add("DISPLAY_NAME", "DISPLAY_NAME");
            tableMapping.ColumnMappings.Add("IP_ADDRESS", "IP_ADDRESS");
            tableMapping.ColumnMappings.Add("IP_ADDRESS_FOR_SORTING", "IP_ADDRESS_FOR_SORTING");
            tableMapping.ColumnMappings.Add("HOST_NAME", "HOST_NAME");
            tableMapping.ColumnMappings.Add("MODEL_NAME", "MODEL_NAME");
            tableMapping.ColumnMappings.Add("BASE_MODEL_NAME", "BASE_MODEL_NAME");
            tableMapping.ColumnMappings.Add("MANAGE", "MANAGE");
            tableMapping.ColumnMappings.Add("COLOR_MONO", "COLOR_MONO");
            tableMapping.ColumnMappings.Add("PRINTED_PAGE_TOTAL", "PRINTED_PAGE_TOTAL");
            tableMapping.ColumnMappings.Add("SCANNED_PAGE_TOTAL", "SCANNED_PAGE_TOTAL");
            tableMapping.ColumnMappings.Add("PRINT_TOTAL", "PRINT_TOTAL");
            tableMapping.ColumnMappings.Add("PRINT_FULLCOLOR", "PRINT_FULLCOLOR");
            tableMapping.ColumnMappings.Add("PRINT_SINGLECOLOR", "PRINT_SINGLECOLOR");
            tableMapping.ColumnMappings.Add("PRINT_MONOCOLOR", "PRINT_MONOCOLOR");
            tableMapping.ColumnMappings.Add("COPY_TOTAL", "COPY_TOTAL");
            tableMapping.ColumnMappings.Add("COPY_FULLCOLOR", "COPY_FULLCOLOR");
            tableMapping.ColumnMappings.Add("COPY_SINGLECOLOR", "COPY_SINGLECOLOR");
            tableMapping.ColumnMappings.Add("COPY_MONOCOLOR", "COPY_MONOCOLOR");
            tableMapping.ColumnMappings.Add("FAX_RECEIVE", "FAX_RECEIVE");
            tableMapping.ColumnMappings.Add("SCAN_TOTAL", "SCAN_TOTAL");
            tableMapping.ColumnMappings.Add("SCAN_COPY", "SCAN_COPY");
            tableMapping.ColumnMappings.Add("SCAN_FAX", "SCAN_FAX");
            tableMapping.ColumnMappings.Add("SCAN_OTHER", "SCAN_OTHER");
            tableMapping.ColumnMappings.Add("FAX_TRANSMISSION_PAGES", "FAX_TRANSMISSION_PAGES");
            tableMapping.ColumnMappings.Add("FAX_TRANSMISSION_TIME", "FAX_TRANSMISSION_TIME");
            tableMapping.ColumnMappings.Add("DUPLEX_1_SIDED", "DUPLEX_1_SIDED");
            tableMapping.ColumnMappings.Add("DUPLEX_2_SIDED", "DUPLEX_2_SIDED");
            tableMapping.ColumnMappings.Add("COMBINE_NONE", "COMBINE_NONE");
            tableMapping.ColumnMappings.Add("COMBINE_2_IN_1", "COMBINE_2_IN_1");
            tableMapping.ColumnMappings.Add("COMBINE_4_IN_1", "COMBINE_4_IN_1");
            tableMapping.ColumnMappings.Add("PS_1", "PS_1");
            tableMapping.ColumnMappings.Add("PS_2", "PS_2");
            tableMapping.ColumnMappings.Add("PS_3", "PS_3");
            tableMapping.ColumnMappings.Add("PS_4", "PS_4");
            tableMapping.ColumnMappings.Add("PS_5", "PS_5");
            tableMapping.ColumnMappings.Add("PS_OTHER", "PS_OTHER");
            this._adapter.TableMappings.Add(tableMapping);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitConnection() {
            this._connection = ((global::FirebirdSql.Data.FirebirdClient.FbConnection)(global::Fenvevo.Core.Services.DbController.DbControllerFactory.GetDbController().CreateConnection()));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            // Single slot, tied to Connection on creation.
            this._commandCollection = new global::FirebirdSql.Data.FirebirdClient.FbCommand[1];
            this._commandCollection[0] = new global::FirebirdSql.Data.FirebirdClient.FbCommand();
            this._commandCollection[0].Connection = this.Connection;
            // Starts from ACC_DEVICE and uses LEFT OUTER JOIN for both joins, so every ACC_DEVICE
            // row appears even without device info or counters. The inner query sums ACC_COUNTERS
            // per DEVICE_ID first, giving at most one counter row per device, so joining it does
            // not multiply device rows. Example: device D1 whose accounts have PRINT_TOTAL 10 and
            // 5 shows 15, and device D2 with no counter rows shows null counters, not 0.
            this._commandCollection[0].CommandText = "SELECT     D.DEVICE_ID, I.DEVICE_STATUS, I.DISPLAY_NAME, I.IP_ADDRESS, I.IP_ADDRESS_FOR_SORTING, I.HOST_NAME, \r\n" +
                "                      I.MODEL_NAME, I.BASE_MODEL_NAME, D.MANAGE, I.COLOR_MONO, I.PRINTED_PAGE_TOTAL, \r\n" +
                "                      I.SCANNED_PAGE_TOTAL, C.PRINT_TOTAL, C.PRINT_FULLCOLOR, C.PRINT_SINGLECOLOR, C.PRINT_MONOCOLOR, \r\n" +
                "                      C.COPY_TOTAL, C.COPY_FULLCOLOR, C.COPY_SINGLECOLOR, C.COPY_MONOCOLOR, C.FAX_RECEIVE, \r\n" +
                "                      C.SCAN_TOTAL, C.SCAN_COPY, C.SCAN_FAX, C.SCAN_OTHER, C.FAX_TRANSMISSION_PAGES, \r\n" +
                "                      C.FAX_TRANSMISSION_TIME, C.DUPLEX_1_SIDED, C.DUPLEX_2_SIDED, C.COMBINE_NONE, C.COMBINE_2_IN_1, \r\n" +
                "                      C.COMBINE_4_IN_1, C.PS_1, C.PS_2, C.PS_3, C.PS_4, C.PS_5, C.PS_OTHER\r\n" +
                "FROM         ACC_DEVICE D\r\n" +
                "                      LEFT OUTER JOIN DEV_DEVICE_INFO I ON I.DEVICE_ID = D.DEVICE_ID\r\n" +
                "                      LEFT OUTER JOIN\r\n" +
                "                          (SELECT     DEVICE_ID, SUM(PRINT_TOTAL) AS PRINT_TOTAL, \r\n" +
                "                                                   SUM(PRINT_FULLCOLOR) AS PRINT_FULLCOLOR, \r\n" +
                "                                                   SUM(PRINT_SINGLECOLOR) AS PRINT_SINGLECOLOR, \r\n" +
                "                                                   SUM(PRINT_MONOCOLOR) AS PRINT_MONOCOLOR, \r\n" +
                "                                                   SUM(COPY_TOTAL) AS COPY_TOTAL, \r\n" +
                "                                                   SUM(COPY_FULLCOLOR) AS COPY_FULLCOLOR, \r\n" +
                "                                                   SUM(COPY_SINGLECOLOR) AS COPY_SINGLECOLOR, \r\n" +
                "                                                   SUM(COPY_MONOCOLOR) AS COPY_MONOCOLOR, \r\n" +
                "                                                   SUM(FAX_RECEIVE) AS FAX_RECEIVE, SUM(SCAN_TOTAL) AS SCAN_TOTAL, \r\n" +
                "                                                   SUM(SCAN_COPY) AS SCAN_COPY, SUM(SCAN_FAX) AS SCAN_FAX, \r\n" +
                "                                                   SUM(SCAN_OTHER) AS SCAN_OTHER, \r\n" +
                "                                                   SUM(FAX_TRANSMISSION_PAGES) AS FAX_TRANSMISSION_PAGES, \r\n" +
                "                                                   SUM(FAX_TRANSMISSION_TIME) AS FAX_TRANSMISSION_TIME, \r\n" +
                "                                                   SUM(DUPLEX_1_SIDED) AS DUPLEX_1_SIDED, \r\n" +
                "                                                   SUM(DUPLEX_2_SIDED) AS DUPLEX_2_SIDED, \r\n" +
                "                                                   SUM(COMBINE_NONE) AS COMBINE_NONE, \r\n" +
                "                                                   SUM(COMBINE_2_IN_1) AS COMBINE_2_IN_1, \r\n" +
                "                                                   SUM(COMBINE_4_IN_1) AS COMBINE_4_IN_1, SUM(PS_1) AS PS_1, \r\n" +
                "                                                   SUM(PS_2) AS PS_2, SUM(PS_3) AS PS_3, SUM(PS_4) AS PS_4, \r\n" +
                "                                                   SUM(PS_5) AS PS_5, SUM(PS_OTHER) AS PS_OTHER\r\n" +
                "                            FROM          ACC_COUNTERS\r\n" +
                "                            GROUP BY DEVICE_ID) C ON C.DEVICE_ID = D.DEVICE_ID";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual AccountInfoDataSet.ACCOUNTING_DEVICESDataTable GetAccountingDevicesData() {
            // Returns a new table on each call; the adapter opens and closes a closed connection
            // around the fill.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            AccountInfoDataSet.ACCOUNTING_DEVICESDataTable dataTable = new AccountInfoDataSet.ACCOUNTING_DEVICESDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
    }
}

#pragma warning restore 1591
