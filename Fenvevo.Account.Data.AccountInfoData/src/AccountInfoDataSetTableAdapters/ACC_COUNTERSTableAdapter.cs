/*
 * Loads and saves rows of the typed ACC_COUNTERS table through a single Firebird data adapter
 * whose select command is swapped for each query. Adapter, Connection and CommandCollection each
 * build themselves on first read, and the connection comes from the controller that
 * DbControllerFactory returns. Every Fill or Get method first points Adapter.SelectCommand at a
 * fixed slot of CommandCollection. It then writes its string arguments into that command's
 * parameters by position and lets the adapter run it. Fill variants load a table the caller passes
 * in, and Get variants load a new one they return. Update sends a changed table back through the
 * same adapter, and setting Connection moves the adapter's write commands and every stored command
 * onto the new connection.
 */
#pragma warning disable 1591

// The members of ACC_COUNTERSTableAdapter that none of the ACC_COUNTERSTableAdapter.*.Designer.cs slices
// holds: its fields and properties, and the fill, get and update methods over the commands of
// InitCommandCollection.
namespace Fenvevo.Account.Data.AccountInfoData.AccountInfoDataSetTableAdapters {


    public partial class ACC_COUNTERSTableAdapter : global::System.ComponentModel.Component {

        /// <summary>
        /// Kept for the life of the instance once built. Each query method overwrites its
        /// SelectCommand, so after a call it holds that call's command and parameter values until
        /// the next query method replaces them.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbDataAdapter _adapter;

        /// <summary>
        /// Null until the Connection getter asks the controller for one or the setter stores
        /// another. The methods in this class never open it themselves; DbDataAdapter.Fill and
        /// Update open a closed connection for the call and close it again afterwards.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbConnection _connection;

        /// <summary>
        /// Query commands by slot. The methods below use slots 0, 3, 4, 5, 6 and 7, and two methods
        /// share each of slots 3, 5 and 6. Moving a command to another index therefore changes what
        /// every method on that slot runs.
        /// </summary>
        private global::FirebirdSql.Data.FirebirdClient.FbCommand[] _commandCollection;

        private bool _clearBeforeFill;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ACC_COUNTERSTableAdapter() {
            // Fill methods empty the target table first unless a caller sets this to false. With
            // false, loaded rows are added to what the table already holds, and DbDataAdapter.Fill
            // refreshes an existing row instead of adding a duplicate only when the table has a
            // primary key that the row matches.
            this.ClearBeforeFill = true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::FirebirdSql.Data.FirebirdClient.FbDataAdapter Adapter {
            get {
                // The first read builds the adapter through InitAdapter and later reads reuse it,
                // so every query and Update on this instance goes through one adapter object.
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::FirebirdSql.Data.FirebirdClient.FbConnection Connection {
            get {
                // Creates a connection only when none has been stored. A connection set through
                // the setter is never replaced here, even after it has been closed.
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                // The field is stored before Adapter and CommandCollection are read, because
                // reading them may build them for the first time. Anything built then that reads
                // Connection gets value rather than a fresh connection from the controller.
                this._connection = value;
                // The methods here set SelectCommand only to CommandCollection entries, and the
                // loop below moves those, so SelectCommand needs no step of its own.
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                // Null slots are skipped, so an empty entry does not stop the remaining commands
                // from moving to value.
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
        private void InitConnection() {
            // Each instance gets its own connection from the controller. The cast throws
            // InvalidCastException if the controller hands back a connection of another provider.
            this._connection = ((global::FirebirdSql.Data.FirebirdClient.FbConnection)(global::Fenvevo.Core.Services.DbController.DbControllerFactory.GetDbController().CreateConnection()));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(AccountInfoDataSet.ACC_COUNTERSDataTable dataTable) {
            // No parameter values are written before slot 0 runs.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            // Example: a table holding 5 rows and a query returning 3 ends with 3 rows when
            // ClearBeforeFill is true. With false it holds the 5 plus the 3, unless some of the 3
            // match old rows on a primary key.
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            // Returns the number of rows added to or refreshed in dataTable, not the table's final
            // row count. With ClearBeforeFill false, 5 old rows and 3 new ones, it returns 3.
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillAccount(AccountInfoDataSet.ACC_COUNTERSDataTable dataTable, string DEVICE_ID, string ACCOUNT_ID) {
            // SelectCommand is switched before the null checks. A null argument therefore still
            // leaves slot 3 as the adapter's select command, carrying the parameter values of its
            // previous run.
            this.Adapter.SelectCommand = this.CommandCollection[3];
            if ((DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("DEVICE_ID");
            }
            else {
                // Parameter 0 takes DEVICE_ID and parameter 1 takes ACCOUNT_ID, by position in the
                // command's collection. GetAccount writes the same slot in the same order.
                this.Adapter.SelectCommand.Parameters[0].Value = ((string)(DEVICE_ID));
            }
            if ((ACCOUNT_ID == null)) {
                throw new global::System.ArgumentNullException("ACCOUNT_ID");
            }
            else {
                this.Adapter.SelectCommand.Parameters[1].Value = ((string)(ACCOUNT_ID));
            }
            // Clearing comes only after both arguments have passed their checks, so a null
            // argument leaves the caller's table untouched.
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual AccountInfoDataSet.ACC_COUNTERSDataTable GetAccount(string DEVICE_ID, string ACCOUNT_ID) {
            // Uses the same command and parameters as FillAccount, but the result goes into a new
            // table. ClearBeforeFill has no effect here, and the caller never sees rows from an
            // earlier query.
            this.Adapter.SelectCommand = this.CommandCollection[3];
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
            AccountInfoDataSet.ACC_COUNTERSDataTable dataTable = new AccountInfoDataSet.ACC_COUNTERSDataTable();
            // The row count that Fill returns is dropped; callers read it from the returned
            // table's Rows instead.
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual AccountInfoDataSet.ACC_COUNTERSDataTable GetAllUniqueAccounts() {
            // Slot 4 runs with no argument values written before the fill.
            this.Adapter.SelectCommand = this.CommandCollection[4];
            AccountInfoDataSet.ACC_COUNTERSDataTable dataTable = new AccountInfoDataSet.ACC_COUNTERSDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillByAccountID(AccountInfoDataSet.ACC_COUNTERSDataTable dataTable, string ACCOUNT_ID) {
            // Slot 5 takes ACCOUNT_ID as its only written parameter, at position 0, and is shared
            // with GetByAccountID.
            this.Adapter.SelectCommand = this.CommandCollection[5];
            if ((ACCOUNT_ID == null)) {
                throw new global::System.ArgumentNullException("ACCOUNT_ID");
            }
            else {
                this.Adapter.SelectCommand.Parameters[0].Value = ((string)(ACCOUNT_ID));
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
        public virtual AccountInfoDataSet.ACC_COUNTERSDataTable GetByAccountID(string ACCOUNT_ID) {
            // Works like FillByAccountID on slot 5 but returns a new table, so rows are never
            // mixed with earlier loads.
            this.Adapter.SelectCommand = this.CommandCollection[5];
            if ((ACCOUNT_ID == null)) {
                throw new global::System.ArgumentNullException("ACCOUNT_ID");
            }
            else {
                this.Adapter.SelectCommand.Parameters[0].Value = ((string)(ACCOUNT_ID));
            }
            AccountInfoDataSet.ACC_COUNTERSDataTable dataTable = new AccountInfoDataSet.ACC_COUNTERSDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillByDeviceID(AccountInfoDataSet.ACC_COUNTERSDataTable dataTable, string DEVICE_ID) {
            // Slot 6 takes DEVICE_ID at position 0 and is shared with GetDataByDeviceID.
            this.Adapter.SelectCommand = this.CommandCollection[6];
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
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual AccountInfoDataSet.ACC_COUNTERSDataTable GetDataByDeviceID(string DEVICE_ID) {
            // Works like FillByDeviceID on slot 6, but the result always starts from an empty new
            // table.
            this.Adapter.SelectCommand = this.CommandCollection[6];
            if ((DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("DEVICE_ID");
            }
            else {
                this.Adapter.SelectCommand.Parameters[0].Value = ((string)(DEVICE_ID));
            }
            AccountInfoDataSet.ACC_COUNTERSDataTable dataTable = new AccountInfoDataSet.ACC_COUNTERSDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual AccountInfoDataSet.ACC_COUNTERSDataTable GetNotExistAccounts(string DEVICE_ID) {
            // Of the methods here, only this one uses slot 7. It writes DEVICE_ID to the first
            // parameter and returns the rows in a new ACC_COUNTERS table.
            this.Adapter.SelectCommand = this.CommandCollection[7];
            if ((DEVICE_ID == null)) {
                throw new global::System.ArgumentNullException("DEVICE_ID");
            }
            else {
                this.Adapter.SelectCommand.Parameters[0].Value = ((string)(DEVICE_ID));
            }
            AccountInfoDataSet.ACC_COUNTERSDataTable dataTable = new AccountInfoDataSet.ACC_COUNTERSDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(AccountInfoDataSet.ACC_COUNTERSDataTable dataTable) {
            // Sends each Added, Modified and Deleted row of dataTable through the adapter's
            // insert, update or delete command. It accepts the changes of each row that succeeds
            // and returns the number of rows affected. A command that changes no row raises
            // DBConcurrencyException.
            return this.Adapter.Update(dataTable);
        }
    }
}

#pragma warning restore 1591
