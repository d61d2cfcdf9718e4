#pragma warning disable 1591

// The typed DataSet of the polling records (table ACC_POLLING_ENTRY, one row per device) and its
// table adapter, with the members AccountPollingConnectionDB and ImportExport use.
namespace Fenvevo.Account.Services.AccountInfoPolling {


    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class PollingDataSet : global::System.Data.DataSet {

        private ACC_POLLING_ENTRYDataTable tableACC_POLLING_ENTRY;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public PollingDataSet() {
            this.DataSetName = "PollingDataSet";
            this.tableACC_POLLING_ENTRY = new ACC_POLLING_ENTRYDataTable();
            base.Tables.Add(this.tableACC_POLLING_ENTRY);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ACC_POLLING_ENTRYDataTable ACC_POLLING_ENTRY {
            get {
                return this.tableACC_POLLING_ENTRY;
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ACC_POLLING_ENTRYDataTable : global::System.Data.TypedTableBase<ACC_POLLING_ENTRYRow> {

            private global::System.Data.DataColumn columnDEVICE_ID;

            private global::System.Data.DataColumn columnPOLLING_TYPE;

            private global::System.Data.DataColumn columnENABLE;

            private global::System.Data.DataColumn columnMODE;

            private global::System.Data.DataColumn columnMONTH_DAY;

            private global::System.Data.DataColumn columnWEEK_DAY;

            private global::System.Data.DataColumn columnTIME;

            private global::System.Data.DataColumn columnWARNING_LEVEL;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ACC_POLLING_ENTRYDataTable() {
                this.TableName = "ACC_POLLING_ENTRY";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ACC_POLLING_ENTRYRow this[int index] {
                get {
                    return ((ACC_POLLING_ENTRYRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ACC_POLLING_ENTRYDataTable cln = ((ACC_POLLING_ENTRYDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ACC_POLLING_ENTRYDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDEVICE_ID = base.Columns["DEVICE_ID"];
                this.columnPOLLING_TYPE = base.Columns["POLLING_TYPE"];
                this.columnENABLE = base.Columns["ENABLE"];
                this.columnMODE = base.Columns["MODE"];
                this.columnMONTH_DAY = base.Columns["MONTH_DAY"];
                this.columnWEEK_DAY = base.Columns["WEEK_DAY"];
                this.columnTIME = base.Columns["TIME"];
                this.columnWARNING_LEVEL = base.Columns["WARNING_LEVEL"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDEVICE_ID = new global::System.Data.DataColumn("DEVICE_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEVICE_ID);
                this.columnPOLLING_TYPE = new global::System.Data.DataColumn("POLLING_TYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPOLLING_TYPE);
                this.columnENABLE = new global::System.Data.DataColumn("ENABLE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnENABLE);
                this.columnMODE = new global::System.Data.DataColumn("MODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMODE);
                this.columnMONTH_DAY = new global::System.Data.DataColumn("MONTH_DAY", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMONTH_DAY);
                this.columnWEEK_DAY = new global::System.Data.DataColumn("WEEK_DAY", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWEEK_DAY);
                this.columnTIME = new global::System.Data.DataColumn("TIME", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTIME);
                this.columnWARNING_LEVEL = new global::System.Data.DataColumn("WARNING_LEVEL", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWARNING_LEVEL);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnDEVICE_ID}, true));
                this.columnDEVICE_ID.AllowDBNull = false;
                this.columnDEVICE_ID.Unique = true;
                this.columnDEVICE_ID.MaxLength = 64;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ACC_POLLING_ENTRYRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ACC_POLLING_ENTRYRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ACC_POLLING_ENTRYRow : global::System.Data.DataRow {

            private ACC_POLLING_ENTRYDataTable tableACC_POLLING_ENTRY;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ACC_POLLING_ENTRYRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableACC_POLLING_ENTRY = ((ACC_POLLING_ENTRYDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DEVICE_ID {
                get {
                    return this.Value<string>("DEVICE_ID");
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ENABLE {
                get {
                    return this.Value<int>("ENABLE");
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MODE {
                get {
                    return this.Value<int>("MODE");
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MONTH_DAY {
                get {
                    return this.Value<int>("MONTH_DAY");
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WEEK_DAY {
                get {
                    return this.Value<int>("WEEK_DAY");
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime TIME {
                get {
                    return this.Value<global::System.DateTime>("TIME");
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WARNING_LEVEL {
                get {
                    return this.Value<int>("WARNING_LEVEL");
                }
            }

            /// <summary>
            /// The value of a column; StrongTypingException when it is DBNull.
            /// </summary>
            private T Value<T>(string column) {
                try {
                    return ((T)(this[this.tableACC_POLLING_ENTRY.Columns[column]]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'" + column + "\' in table \'ACC_POLLING_ENTRY\' is DBNull.", e);
                }
            }
        }
    }
}
namespace Fenvevo.Account.Services.AccountInfoPolling.PollingDataSetTableAdapters {


    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    public partial class ACC_POLLING_ENTRYTableAdapter : global::System.ComponentModel.Component {

        private global::FirebirdSql.Data.FirebirdClient.FbDataAdapter _adapter;

        private global::FirebirdSql.Data.FirebirdClient.FbConnection _connection;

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

        /// <summary>
        /// A closed connection to the workspace database; the commands open and close it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::FirebirdSql.Data.FirebirdClient.FbConnection Connection {
            get {
                if ((this._connection == null)) {
                    this._connection = ((global::FirebirdSql.Data.FirebirdClient.FbConnection)(global::Fenvevo.Core.Services.DbController.DbControllerFactory.GetDbController().CreateConnection()));
                }
                return this._connection;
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

        /// <summary>
        /// A parameter of a column; the Original_ ones match the row's key as it was read.
        /// </summary>
        private static global::FirebirdSql.Data.FirebirdClient.FbParameter Parameter(string name, string column, global::System.Data.DbType type, global::System.Data.DataRowVersion version) {
            return new global::FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = name, DbType = type, IsNullable = true, SourceColumn = column, SourceVersion = version };
        }

        private global::FirebirdSql.Data.FirebirdClient.FbCommand Command(string sql, bool withValues, bool withKey) {
            global::FirebirdSql.Data.FirebirdClient.FbCommand command = new global::FirebirdSql.Data.FirebirdClient.FbCommand(sql, this.Connection);
            if (withValues) {
                command.Parameters.Add(Parameter("@POLLING_TYPE", "POLLING_TYPE", global::System.Data.DbType.Int32, global::System.Data.DataRowVersion.Current));
                command.Parameters.Add(Parameter("@ENABLE", "ENABLE", global::System.Data.DbType.Int32, global::System.Data.DataRowVersion.Current));
                command.Parameters.Add(Parameter("@MODE", "MODE", global::System.Data.DbType.Int32, global::System.Data.DataRowVersion.Current));
                command.Parameters.Add(Parameter("@MONTH_DAY", "MONTH_DAY", global::System.Data.DbType.Int32, global::System.Data.DataRowVersion.Current));
                command.Parameters.Add(Parameter("@WEEK_DAY", "WEEK_DAY", global::System.Data.DbType.Int32, global::System.Data.DataRowVersion.Current));
                command.Parameters.Add(Parameter("@TIME", "TIME", global::System.Data.DbType.DateTime, global::System.Data.DataRowVersion.Current));
                command.Parameters.Add(Parameter("@WARNING_LEVEL", "WARNING_LEVEL", global::System.Data.DbType.Int32, global::System.Data.DataRowVersion.Current));
            }
            if (withKey) {
                command.Parameters.Add(Parameter("@Original_DEVICE_ID", "DEVICE_ID", global::System.Data.DbType.String, global::System.Data.DataRowVersion.Original));
            }
            return command;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitAdapter() {
            this._adapter = new global::FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            this._adapter.DeleteCommand = this.Command("DELETE FROM ACC_POLLING_ENTRY WHERE (DEVICE_ID = @Original_DEVICE_ID)", false, true);
            this._adapter.InsertCommand = this.Command("INSERT INTO ACC_POLLING_ENTRY (POLLING_TYPE, ENABLE, MODE, MONTH_DAY, WEEK_DAY, \"TIME\", WARNING_LEVEL, DEVICE_ID) " +
                "VALUES (@POLLING_TYPE, @ENABLE, @MODE, @MONTH_DAY, @WEEK_DAY, @TIME, @WARNING_LEVEL, @DEVICE_ID)", true, false);
            this._adapter.InsertCommand.Parameters.Add(Parameter("@DEVICE_ID", "DEVICE_ID", global::System.Data.DbType.String, global::System.Data.DataRowVersion.Current));
            this._adapter.UpdateCommand = this.Command("UPDATE ACC_POLLING_ENTRY SET POLLING_TYPE = @POLLING_TYPE, ENABLE = @ENABLE, MODE = @MODE, MONTH_DAY = @MONTH_DAY, " +
                "WEEK_DAY = @WEEK_DAY, \"TIME\" = @TIME, WARNING_LEVEL = @WARNING_LEVEL WHERE (DEVICE_ID = @Original_DEVICE_ID)", true, true);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            this._commandCollection = new global::FirebirdSql.Data.FirebirdClient.FbCommand[2];
            this._commandCollection[0] = this.Command("SELECT DEVICE_ID, POLLING_TYPE, ENABLE, MODE, MONTH_DAY, WEEK_DAY, \"TIME\", WARNING_LEVEL FROM ACC_POLLING_ENTRY", false, false);
            this._commandCollection[1] = this.Command("SELECT DEVICE_ID, POLLING_TYPE, ENABLE, MODE, MONTH_DAY, WEEK_DAY, \"TIME\", WARNING_LEVEL FROM ACC_POLLING_ENTRY " +
                "WHERE (DEVICE_ID = @DEVICE_ID)", false, false);
            this._commandCollection[1].Parameters.Add(Parameter("@DEVICE_ID", "DEVICE_ID", global::System.Data.DbType.String, global::System.Data.DataRowVersion.Current));
        }

        private global::Fenvevo.Account.Services.AccountInfoPolling.PollingDataSet.ACC_POLLING_ENTRYDataTable Select(global::FirebirdSql.Data.FirebirdClient.FbCommand command) {
            this.Adapter.SelectCommand = command;
            global::Fenvevo.Account.Services.AccountInfoPolling.PollingDataSet.ACC_POLLING_ENTRYDataTable dataTable = new global::Fenvevo.Account.Services.AccountInfoPolling.PollingDataSet.ACC_POLLING_ENTRYDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        /// <summary>
        /// Runs a command of the adapter on the connection, which is open only meanwhile.
        /// </summary>
        private int Execute(global::FirebirdSql.Data.FirebirdClient.FbCommand command) {
            command.Connection = this.Connection;
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            try {
                return command.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual global::Fenvevo.Account.Services.AccountInfoPolling.PollingDataSet.ACC_POLLING_ENTRYDataTable GetData() {
            return this.Select(this.CommandCollection[0]);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual global::Fenvevo.Account.Services.AccountInfoPolling.PollingDataSet.ACC_POLLING_ENTRYDataTable GetDataByDeviceID(string DEVICE_ID) {
            this.CommandCollection[1].Parameters[0].Value = DEVICE_ID;
            return this.Select(this.CommandCollection[1]);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int Update(global::Fenvevo.Account.Services.AccountInfoPolling.PollingDataSet.ACC_POLLING_ENTRYDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, true)]
        public virtual int Delete(string Original_DEVICE_ID) {
            this.Adapter.DeleteCommand.Parameters[0].Value = Original_DEVICE_ID;
            return this.Execute(this.Adapter.DeleteCommand);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(string DEVICE_ID, int POLLING_TYPE, int ENABLE, int MODE, int MONTH_DAY, int WEEK_DAY, global::System.DateTime TIME, int WARNING_LEVEL) {
            this.SetValues(this.Adapter.InsertCommand, POLLING_TYPE, ENABLE, MODE, MONTH_DAY, WEEK_DAY, TIME, WARNING_LEVEL, DEVICE_ID);
            return this.Execute(this.Adapter.InsertCommand);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(int POLLING_TYPE, int ENABLE, int MODE, int MONTH_DAY, int WEEK_DAY, global::System.DateTime TIME, int WARNING_LEVEL, string Original_DEVICE_ID) {
            this.SetValues(this.Adapter.UpdateCommand, POLLING_TYPE, ENABLE, MODE, MONTH_DAY, WEEK_DAY, TIME, WARNING_LEVEL, Original_DEVICE_ID);
            return this.Execute(this.Adapter.UpdateCommand);
        }

        /// <summary>
        /// Sets the parameters of an insert or update command, in their order.
        /// </summary>
        private void SetValues(global::FirebirdSql.Data.FirebirdClient.FbCommand command, params object[] values) {
            for (int i = 0; i < values.Length; i++) {
                command.Parameters[i].Value = values[i];
            }
        }
    }
}
