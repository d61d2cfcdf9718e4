#pragma warning disable 1591

// The parts of the typed DataSet AccountInfoDataSet that none of the other AccountInfoDataSet*.cs
// slices holds: the DataSet's own body, the tables ACC_DEVICE, ACC_RESTRICTIONS, ACC_MEDIA,
// ACC_MEDIA_LIST and ACCOUNTS, the rest of ACC_COUNTERS, the head of DEVICE_ACCOUNTS_LINK and
// ACC_DEVICERow, and the row-change event types; only the members that are called.
namespace Fenvevo.Account.Data.AccountInfoData {


    public partial class AccountInfoDataSet : global::System.Data.DataSet {

        /// <summary>
        /// ACC_DEVICE table owned by this set, assigned once in InitClass. It is the parent side of
        /// all three relations below, so it must exist and sit in Tables before any relation is
        /// built. The field stays null if InitClass has not run, which only the constructor
        /// prevents.
        /// </summary>
        private ACC_DEVICEDataTable tableACC_DEVICE;

        /// <summary>
        /// ACC_COUNTERS table, the child of relationACC_DEVICE_ACC_COUNTERS. Its rows are keyed by
        /// DEVICE_ID plus ACCOUNT_ID, so one device can own many counter rows, but only one per
        /// account.
        /// </summary>
        private ACC_COUNTERSDataTable tableACC_COUNTERS;

        /// <summary>
        /// ACC_RESTRICTIONS table, the child of relationACC_DEVICE_ACC_RESTRICTIONS. Like
        /// ACC_COUNTERS, it allows one row per device and account pair.
        /// </summary>
        private ACC_RESTRICTIONSDataTable tableACC_RESTRICTIONS;

        /// <summary>
        /// ACC_MEDIA table, the child of relationACC_DEVICE_ACC_MEDIA. It allows one row per device
        /// and MEDIA_ID pair.
        /// </summary>
        private ACC_MEDIADataTable tableACC_MEDIA;

        /// <summary>
        /// ACC_MEDIA_LIST table. It is added to Tables but takes part in none of the relations
        /// built here, so its DEVICE_ID values are not tied to ACC_DEVICE rows by this class.
        /// </summary>
        private ACC_MEDIA_LISTDataTable tableACC_MEDIA_LIST;

        /// <summary>
        /// Each relation is kept in a field so it can be reached without a lookup by its string
        /// name in Relations. All three use ACC_DEVICE.DEVICE_ID as the parent column.
        /// </summary>
        private global::System.Data.DataRelation relationACC_DEVICE_ACC_COUNTERS;

        /// <summary>
        /// Relation from a device to its restriction rows. It is built with no constraints, like
        /// the other two.
        /// </summary>
        private global::System.Data.DataRelation relationACC_DEVICE_ACC_RESTRICTIONS;

        /// <summary>
        /// Relation from a device to its media rows. It is built with no constraints, like the
        /// other two.
        /// </summary>
        private global::System.Data.DataRelation relationACC_DEVICE_ACC_MEDIA;

        /// <summary>
        /// Builds the complete schema, so a new set already holds five empty tables and three
        /// relations. InitClass must finish before any table property is read, because those
        /// properties only return fields that InitClass assigns.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public AccountInfoDataSet() {
            this.BeginInit();
            // BeginInit puts the set into its initialization state before InitClass adds tables
            // and relations. EndInit then closes that state. Moving work outside this bracket, or
            // calling InitClass twice, would add the same tables again, and the name clash would
            // throw.
            this.InitClass();
            this.EndInit();
        }

        /// <summary>
        /// Browsable(false) hides the table from designer property grids. Content visibility tells
        /// the designer to serialize the table's contents instead of assigning a new reference. The
        /// getter itself only returns the field that InitClass set.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ACC_DEVICEDataTable ACC_DEVICE {
            get {
                return this.tableACC_DEVICE;
            }
        }

        /// <summary>
        /// Typed access to the counters table, so callers need not look it up by name and cast it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ACC_COUNTERSDataTable ACC_COUNTERS {
            get {
                return this.tableACC_COUNTERS;
            }
        }

        /// <summary>
        /// Typed access to the restrictions table. It is exposed to designers the same way as
        /// ACC_DEVICE.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ACC_RESTRICTIONSDataTable ACC_RESTRICTIONS {
            get {
                return this.tableACC_RESTRICTIONS;
            }
        }

        /// <summary>
        /// Typed access to the media table. Its rows are reached from a device through
        /// relationACC_DEVICE_ACC_MEDIA.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ACC_MEDIADataTable ACC_MEDIA {
            get {
                return this.tableACC_MEDIA;
            }
        }

        /// <summary>
        /// Typed access to the media list table. Its rows are linked to devices only by matching
        /// DEVICE_ID values, since no relation joins them.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ACC_MEDIA_LISTDataTable ACC_MEDIA_LIST {
            get {
                return this.tableACC_MEDIA_LIST;
            }
        }

        /// <summary>
        /// Order matters here. Every table is created and added to Tables before any relation uses
        /// its columns, because Relations.Add rejects a relation whose tables do not belong to this
        /// set. Renaming a table or column here also means updating InitVars, which finds columns
        /// by name.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // DataSetName, Prefix and Namespace decide the root element name and XML namespace
            // used when the set is written to or read from XML. Changing them makes older XML no
            // longer match this schema on read.
            this.DataSetName = "AccountInfoDataSet";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/AccountInfoDataSet.xsd";
            // With EnforceConstraints on, each UniqueConstraint from the table InitClass methods
            // is checked on every add and change. A duplicate key throws ConstraintException at
            // once instead of at a later merge or load.
            this.EnforceConstraints = true;
            // ACC_DEVICE is created first because its DEVICE_IDColumn is the parent column of
            // every relation below. Each table's own constructor has already built that table's
            // columns and keys by the time it is added.
            this.tableACC_DEVICE = new ACC_DEVICEDataTable();
            base.Tables.Add(this.tableACC_DEVICE);
            this.tableACC_COUNTERS = new ACC_COUNTERSDataTable();
            base.Tables.Add(this.tableACC_COUNTERS);
            this.tableACC_RESTRICTIONS = new ACC_RESTRICTIONSDataTable();
            base.Tables.Add(this.tableACC_RESTRICTIONS);
            this.tableACC_MEDIA = new ACC_MEDIADataTable();
            base.Tables.Add(this.tableACC_MEDIA);
            this.tableACC_MEDIA_LIST = new ACC_MEDIA_LISTDataTable();
            base.Tables.Add(this.tableACC_MEDIA_LIST);
            // The final false means no ForeignKeyConstraint is made. Counter rows may carry a
            // DEVICE_ID with no ACC_DEVICE row, and deleting a device does not cascade to them.
            // Navigation still works: for a device row 'D1' and two counter rows with DEVICE_ID
            // 'D1', GetChildRows on this relation returns both.
            this.relationACC_DEVICE_ACC_COUNTERS = new global::System.Data.DataRelation("ACC_DEVICE_ACC_COUNTERS", new global::System.Data.DataColumn[] {
                        this.tableACC_DEVICE.DEVICE_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableACC_COUNTERS.DEVICE_IDColumn}, false);
            // Added only after both of its tables sit in Tables. Adding it earlier would throw.
            this.Relations.Add(this.relationACC_DEVICE_ACC_COUNTERS);
            // Same parent column and same choice of no constraints as the counters relation.
            // Because ACC_RESTRICTIONS is keyed on DEVICE_ID plus ACCOUNT_ID, each device maps to
            // at most one restriction row per account.
            this.relationACC_DEVICE_ACC_RESTRICTIONS = new global::System.Data.DataRelation("ACC_DEVICE_ACC_RESTRICTIONS", new global::System.Data.DataColumn[] {
                        this.tableACC_DEVICE.DEVICE_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableACC_RESTRICTIONS.DEVICE_IDColumn}, false);
            this.Relations.Add(this.relationACC_DEVICE_ACC_RESTRICTIONS);
            // Links media rows to their device. ACC_MEDIA is keyed on DEVICE_ID plus MEDIA_ID, so
            // a device can have many media children but only one for each MEDIA_ID.
            this.relationACC_DEVICE_ACC_MEDIA = new global::System.Data.DataRelation("ACC_DEVICE_ACC_MEDIA", new global::System.Data.DataColumn[] {
                        this.tableACC_DEVICE.DEVICE_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableACC_MEDIA.DEVICE_IDColumn}, false);
            this.Relations.Add(this.relationACC_DEVICE_ACC_MEDIA);
        }

        /// <summary>
        /// Handler signature for change events on ACCOUNTING_DEVICES rows. The handler receives the
        /// sender and an ACCOUNTING_DEVICESRowChangeEvent describing the row and the action applied
        /// to it.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void ACCOUNTING_DEVICESRowChangeEventHandler(object sender, ACCOUNTING_DEVICESRowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ACCOUNTING_DEVICESRowChangeEvent : global::System.EventArgs {

            /// <summary>
            /// The row and the action are stored once by the constructor and exposed only through
            /// read-only properties, so a handler cannot swap them for later handlers.
            /// </summary>
            private ACCOUNTING_DEVICESRow eventRow;

            /// <summary>
            /// Holds a DataRowAction value such as Add, Change, Delete, Commit or Rollback, telling
            /// the handler what happened to eventRow.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores both arguments exactly as given. A null row is not checked here, so Row
            /// returns null if null was passed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ACCOUNTING_DEVICESRowChangeEvent(ACCOUNTING_DEVICESRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// The affected row, typed so handlers can read its columns without casting.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ACCOUNTING_DEVICESRow Row {
                get {
                    return this.eventRow;
                }
            }

            /// <summary>
            /// The action that produced this event. Handlers can branch on it, for example to
            /// ignore Commit but react to Change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        /// Handler signature for change events on DEVICE_ACCOUNTS_LINK rows. It follows the same
        /// sender and argument pattern as the other row events in this set.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void DEVICE_ACCOUNTS_LINKRowChangeEventHandler(object sender, DEVICE_ACCOUNTS_LINKRowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DEVICE_ACCOUNTS_LINKRowChangeEvent : global::System.EventArgs {

            /// <summary>
            /// Fixed at construction like the other event argument classes. This one carries a
            /// DEVICE_ACCOUNTS_LINKRow.
            /// </summary>
            private DEVICE_ACCOUNTS_LINKRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Copies the row and the action into the read-only fields, with no validation of
            /// either.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEVICE_ACCOUNTS_LINKRowChangeEvent(DEVICE_ACCOUNTS_LINKRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// The linked row the event concerns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEVICE_ACCOUNTS_LINKRow Row {
                get {
                    return this.eventRow;
                }
            }

            /// <summary>
            /// Which DataRowAction was applied to Row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        /// Handler signature for change events on ACC_VIEW rows.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void ACC_VIEWRowChangeEventHandler(object sender, ACC_VIEWRowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ACC_VIEWRowChangeEvent : global::System.EventArgs {

            /// <summary>
            /// Set once in the constructor and never changed afterwards, so every handler sees the
            /// same row.
            /// </summary>
            private ACC_VIEWRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores the row and the action unchanged. A null row is accepted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ACC_VIEWRowChangeEvent(ACC_VIEWRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// Typed row for handlers of ACC_VIEW changes.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ACC_VIEWRow Row {
                get {
                    return this.eventRow;
                }
            }

            /// <summary>
            /// The DataRowAction value passed to the constructor.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ACC_DEVICEDataTable : global::System.Data.DataTable {

            /// <summary>
            /// Column fields are cached so typed accessors avoid name lookups on every read.
            /// InitClass creates them, and InitVars rebinds them by name after a clone.
            /// </summary>
            private global::System.Data.DataColumn columnDEVICE_ID;

            /// <summary>
            /// MANAGE is the only int column of ACC_DEVICE. Every other column in this table holds
            /// a string of at most 64 characters.
            /// </summary>
            private global::System.Data.DataColumn columnMANAGE;

            private global::System.Data.DataColumn columnNUMBER_ACCOUNTS;

            private global::System.Data.DataColumn columnLIMIT_COUNTER_UNIT;

            private global::System.Data.DataColumn columnLIMITCOUNTER_MAX;

            private global::System.Data.DataColumn columnACCOUNT_MODE_MAIN;

            private global::System.Data.DataColumn columnACCOUNT_MODE;

            private global::System.Data.DataColumn columnERROR_REPORT;

            private global::System.Data.DataColumn columnLIMIT_REPORT;

            private global::System.Data.DataColumn columnJOB_ERROR;

            private global::System.Data.DataColumn columnJOB_LIMMIT;

            private global::System.Data.DataColumn columnPRINT_PERMITTION;

            private global::System.Data.DataColumn columnCOPY_COUNTER;

            private global::System.Data.DataColumn columnMANAGEMENT_TYPE;

            /// <summary>
            /// TableName is assigned first so the table is named before any column exists.
            /// BeginInit and EndInit bracket the column and constraint setup in InitClass.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ACC_DEVICEDataTable() {
                this.TableName = "ACC_DEVICE";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// These getters return the cached column fields, which typed rows and the relations in
            /// the DataSet InitClass use. A field becomes null only if InitVars runs on a table
            /// lacking a column of that name, because the Columns indexer returns null for unknown
            /// names.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DEVICE_IDColumn {
                get {
                    return this.columnDEVICE_ID;
                }
            }

            /// <summary>
            /// Column object for MANAGE, used by ACC_DEVICERow.MANAGE to read and write the int
            /// value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MANAGEColumn {
                get {
                    return this.columnMANAGE;
                }
            }

            /// <summary>
            /// Column object for NUMBER_ACCOUNTS, used by ACC_DEVICERow.NUMBER_ACCOUNTS. Despite
            /// the name, the column holds a string, not a number.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NUMBER_ACCOUNTSColumn {
                get {
                    return this.columnNUMBER_ACCOUNTS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LIMIT_COUNTER_UNITColumn {
                get {
                    return this.columnLIMIT_COUNTER_UNIT;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LIMITCOUNTER_MAXColumn {
                get {
                    return this.columnLIMITCOUNTER_MAX;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ACCOUNT_MODE_MAINColumn {
                get {
                    return this.columnACCOUNT_MODE_MAIN;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ACCOUNT_MODEColumn {
                get {
                    return this.columnACCOUNT_MODE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ERROR_REPORTColumn {
                get {
                    return this.columnERROR_REPORT;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LIMIT_REPORTColumn {
                get {
                    return this.columnLIMIT_REPORT;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn JOB_ERRORColumn {
                get {
                    return this.columnJOB_ERROR;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn JOB_LIMMITColumn {
                get {
                    return this.columnJOB_LIMMIT;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PRINT_PERMITTIONColumn {
                get {
                    return this.columnPRINT_PERMITTION;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn COPY_COUNTERColumn {
                get {
                    return this.columnCOPY_COUNTER;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MANAGEMENT_TYPEColumn {
                get {
                    return this.columnMANAGEMENT_TYPE;
                }
            }

            /// <summary>
            /// base.Clone builds the copy through CreateInstance and copies the schema but not the
            /// rows. InitVars then points the copy's column fields at the columns the copy actually
            /// holds, so accessors on the clone do not touch columns of the source table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ACC_DEVICEDataTable cln = ((ACC_DEVICEDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Lets base methods that need a fresh table of the same kind, such as Clone, produce
            /// an ACC_DEVICEDataTable rather than a plain DataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ACC_DEVICEDataTable();
            }

            /// <summary>
            /// Lookups go by column name, so a column renamed in InitClass but not here leaves its
            /// field null instead of throwing. Keep these names exactly in step with InitClass.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDEVICE_ID = base.Columns["DEVICE_ID"];
                this.columnMANAGE = base.Columns["MANAGE"];
                this.columnNUMBER_ACCOUNTS = base.Columns["NUMBER_ACCOUNTS"];
                this.columnLIMIT_COUNTER_UNIT = base.Columns["LIMIT_COUNTER_UNIT"];
                this.columnLIMITCOUNTER_MAX = base.Columns["LIMITCOUNTER_MAX"];
                this.columnACCOUNT_MODE_MAIN = base.Columns["ACCOUNT_MODE_MAIN"];
                this.columnACCOUNT_MODE = base.Columns["ACCOUNT_MODE"];
                this.columnERROR_REPORT = base.Columns["ERROR_REPORT"];
                this.columnLIMIT_REPORT = base.Columns["LIMIT_REPORT"];
                this.columnJOB_ERROR = base.Columns["JOB_ERROR"];
                this.columnJOB_LIMMIT = base.Columns["JOB_LIMMIT"];
                this.columnPRINT_PERMITTION = base.Columns["PRINT_PERMITTION"];
                this.columnCOPY_COUNTER = base.Columns["COPY_COUNTER"];
                this.columnMANAGEMENT_TYPE = base.Columns["MANAGEMENT_TYPE"];
            }

            /// <summary>
            /// Builds the fourteen columns in order, then the key, then per-column limits. Column
            /// order here fixes each column's ordinal, which matters for access by index and for
            /// the element order in XML output.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // MappingType.Element writes the column as a child XML element. The null
                // expression means values are stored, not computed from other columns.
                this.columnDEVICE_ID = new global::System.Data.DataColumn("DEVICE_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEVICE_ID);
                // Because MANAGE is typed int, a string such as "5" assigned to it is converted,
                // and a value that cannot be converted makes the assignment throw.
                this.columnMANAGE = new global::System.Data.DataColumn("MANAGE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMANAGE);
                this.columnNUMBER_ACCOUNTS = new global::System.Data.DataColumn("NUMBER_ACCOUNTS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUMBER_ACCOUNTS);
                this.columnLIMIT_COUNTER_UNIT = new global::System.Data.DataColumn("LIMIT_COUNTER_UNIT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLIMIT_COUNTER_UNIT);
                this.columnLIMITCOUNTER_MAX = new global::System.Data.DataColumn("LIMITCOUNTER_MAX", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLIMITCOUNTER_MAX);
                this.columnACCOUNT_MODE_MAIN = new global::System.Data.DataColumn("ACCOUNT_MODE_MAIN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCOUNT_MODE_MAIN);
                this.columnACCOUNT_MODE = new global::System.Data.DataColumn("ACCOUNT_MODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCOUNT_MODE);
                this.columnERROR_REPORT = new global::System.Data.DataColumn("ERROR_REPORT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnERROR_REPORT);
                this.columnLIMIT_REPORT = new global::System.Data.DataColumn("LIMIT_REPORT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLIMIT_REPORT);
                this.columnJOB_ERROR = new global::System.Data.DataColumn("JOB_ERROR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJOB_ERROR);
                this.columnJOB_LIMMIT = new global::System.Data.DataColumn("JOB_LIMMIT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJOB_LIMMIT);
                this.columnPRINT_PERMITTION = new global::System.Data.DataColumn("PRINT_PERMITTION", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINT_PERMITTION);
                this.columnCOPY_COUNTER = new global::System.Data.DataColumn("COPY_COUNTER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOPY_COUNTER);
                this.columnMANAGEMENT_TYPE = new global::System.Data.DataColumn("MANAGEMENT_TYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMANAGEMENT_TYPE);
                // isPrimaryKey true makes DEVICE_ID the table's primary key, so Rows.Find takes a
                // device id. Adding a second row with DEVICE_ID 'D1' throws ConstraintException
                // while constraints are enforced.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnDEVICE_ID}, true));
                // A null DEVICE_ID is refused. A row without it could not be found through the key
                // or matched to children through the three relations.
                this.columnDEVICE_ID.AllowDBNull = false;
                // MaxLength applies only to string columns. Assigning a 65-character DEVICE_ID
                // throws ArgumentException rather than truncating. MANAGE gets no limit because it
                // is an int.
                this.columnDEVICE_ID.MaxLength = 64;
                // Every remaining string column gets the same 64-character cap and stays nullable,
                // so these values may be absent on any row.
                this.columnNUMBER_ACCOUNTS.MaxLength = 64;
                this.columnLIMIT_COUNTER_UNIT.MaxLength = 64;
                this.columnLIMITCOUNTER_MAX.MaxLength = 64;
                this.columnACCOUNT_MODE_MAIN.MaxLength = 64;
                this.columnACCOUNT_MODE.MaxLength = 64;
                this.columnERROR_REPORT.MaxLength = 64;
                this.columnLIMIT_REPORT.MaxLength = 64;
                this.columnJOB_ERROR.MaxLength = 64;
                this.columnJOB_LIMMIT.MaxLength = 64;
                this.columnPRINT_PERMITTION.MaxLength = 64;
                this.columnCOPY_COUNTER.MaxLength = 64;
                this.columnMANAGEMENT_TYPE.MaxLength = 64;
            }

            /// <summary>
            /// The base calls this from NewRow and while loading rows, so every row of this table
            /// is an ACC_DEVICERow. The row's constructor relies on that when it casts Table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ACC_DEVICERow(builder);
            }

            /// <summary>
            /// Reports the typed row class to the base, which uses it when it creates arrays of
            /// this table's rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ACC_DEVICERow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ACC_RESTRICTIONSDataTable : global::System.Data.DataTable {

            /// <summary>
            /// The key columns DEVICE_ID and ACCOUNT_ID come first. Every other column in this
            /// table is also a string, so values such as PRINT_TOTAL_R are stored as text, and
            /// numeric comparisons need parsing first.
            /// </summary>
            private global::System.Data.DataColumn columnDEVICE_ID;

            private global::System.Data.DataColumn columnACCOUNT_ID;

            private global::System.Data.DataColumn columnPRINT_TOTAL_R;

            private global::System.Data.DataColumn columnPRINT_FULLCOLOR_R;

            private global::System.Data.DataColumn columnPRINT_SINGLECOLOR_R;

            private global::System.Data.DataColumn columnCOPY_TOTAL_R;

            private global::System.Data.DataColumn columnCOPY_FULLCOLOR_R;

            private global::System.Data.DataColumn columnCOPY_SINGLECOLOR_R;

            private global::System.Data.DataColumn columnSCAN_TOTAL_R;

            private global::System.Data.DataColumn columnSCAN_OTHER_R;

            private global::System.Data.DataColumn columnFAX_TRANSMISSION_R;

            private global::System.Data.DataColumn columnFAX_TRANSMISSION_PORT_R;

            private global::System.Data.DataColumn columnTOTAL_COUNTER;

            /// <summary>
            /// Names the table ACC_RESTRICTIONS and runs InitClass inside BeginInit and EndInit,
            /// the same pattern as the other typed tables.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ACC_RESTRICTIONSDataTable() {
                this.TableName = "ACC_RESTRICTIONS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Child column of relationACC_DEVICE_ACC_RESTRICTIONS. Its values are matched against
            /// ACC_DEVICE.DEVICE_ID when navigating.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DEVICE_IDColumn {
                get {
                    return this.columnDEVICE_ID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ACCOUNT_IDColumn {
                get {
                    return this.columnACCOUNT_ID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PRINT_TOTAL_RColumn {
                get {
                    return this.columnPRINT_TOTAL_R;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PRINT_FULLCOLOR_RColumn {
                get {
                    return this.columnPRINT_FULLCOLOR_R;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PRINT_SINGLECOLOR_RColumn {
                get {
                    return this.columnPRINT_SINGLECOLOR_R;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn COPY_TOTAL_RColumn {
                get {
                    return this.columnCOPY_TOTAL_R;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn COPY_FULLCOLOR_RColumn {
                get {
                    return this.columnCOPY_FULLCOLOR_R;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn COPY_SINGLECOLOR_RColumn {
                get {
                    return this.columnCOPY_SINGLECOLOR_R;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SCAN_TOTAL_RColumn {
                get {
                    return this.columnSCAN_TOTAL_R;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SCAN_OTHER_RColumn {
                get {
                    return this.columnSCAN_OTHER_R;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FAX_TRANSMISSION_RColumn {
                get {
                    return this.columnFAX_TRANSMISSION_R;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FAX_TRANSMISSION_PORT_RColumn {
                get {
                    return this.columnFAX_TRANSMISSION_PORT_R;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TOTAL_COUNTERColumn {
                get {
                    return this.columnTOTAL_COUNTER;
                }
            }

            /// <summary>
            /// Same rebinding step as ACC_DEVICE: copy the schema through CreateInstance, then
            /// InitVars so the typed column properties match the columns the clone holds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ACC_RESTRICTIONSDataTable cln = ((ACC_RESTRICTIONSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Keeps Clone and other base copies typed as ACC_RESTRICTIONSDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ACC_RESTRICTIONSDataTable();
            }

            /// <summary>
            /// Rebinds all thirteen column fields by name. A missing name leaves that field null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDEVICE_ID = base.Columns["DEVICE_ID"];
                this.columnACCOUNT_ID = base.Columns["ACCOUNT_ID"];
                this.columnPRINT_TOTAL_R = base.Columns["PRINT_TOTAL_R"];
                this.columnPRINT_FULLCOLOR_R = base.Columns["PRINT_FULLCOLOR_R"];
                this.columnPRINT_SINGLECOLOR_R = base.Columns["PRINT_SINGLECOLOR_R"];
                this.columnCOPY_TOTAL_R = base.Columns["COPY_TOTAL_R"];
                this.columnCOPY_FULLCOLOR_R = base.Columns["COPY_FULLCOLOR_R"];
                this.columnCOPY_SINGLECOLOR_R = base.Columns["COPY_SINGLECOLOR_R"];
                this.columnSCAN_TOTAL_R = base.Columns["SCAN_TOTAL_R"];
                this.columnSCAN_OTHER_R = base.Columns["SCAN_OTHER_R"];
                this.columnFAX_TRANSMISSION_R = base.Columns["FAX_TRANSMISSION_R"];
                this.columnFAX_TRANSMISSION_PORT_R = base.Columns["FAX_TRANSMISSION_PORT_R"];
                this.columnTOTAL_COUNTER = base.Columns["TOTAL_COUNTER"];
            }

            /// <summary>
            /// Builds thirteen string columns, then a composite key over DEVICE_ID and ACCOUNT_ID.
            /// The remaining eleven columns are limited only in length.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDEVICE_ID = new global::System.Data.DataColumn("DEVICE_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEVICE_ID);
                this.columnACCOUNT_ID = new global::System.Data.DataColumn("ACCOUNT_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCOUNT_ID);
                this.columnPRINT_TOTAL_R = new global::System.Data.DataColumn("PRINT_TOTAL_R", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINT_TOTAL_R);
                this.columnPRINT_FULLCOLOR_R = new global::System.Data.DataColumn("PRINT_FULLCOLOR_R", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINT_FULLCOLOR_R);
                this.columnPRINT_SINGLECOLOR_R = new global::System.Data.DataColumn("PRINT_SINGLECOLOR_R", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINT_SINGLECOLOR_R);
                this.columnCOPY_TOTAL_R = new global::System.Data.DataColumn("COPY_TOTAL_R", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOPY_TOTAL_R);
                this.columnCOPY_FULLCOLOR_R = new global::System.Data.DataColumn("COPY_FULLCOLOR_R", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOPY_FULLCOLOR_R);
                this.columnCOPY_SINGLECOLOR_R = new global::System.Data.DataColumn("COPY_SINGLECOLOR_R", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOPY_SINGLECOLOR_R);
                this.columnSCAN_TOTAL_R = new global::System.Data.DataColumn("SCAN_TOTAL_R", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCAN_TOTAL_R);
                this.columnSCAN_OTHER_R = new global::System.Data.DataColumn("SCAN_OTHER_R", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCAN_OTHER_R);
                this.columnFAX_TRANSMISSION_R = new global::System.Data.DataColumn("FAX_TRANSMISSION_R", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFAX_TRANSMISSION_R);
                this.columnFAX_TRANSMISSION_PORT_R = new global::System.Data.DataColumn("FAX_TRANSMISSION_PORT_R", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFAX_TRANSMISSION_PORT_R);
                this.columnTOTAL_COUNTER = new global::System.Data.DataColumn("TOTAL_COUNTER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTOTAL_COUNTER);
                // Composite primary key: ('D1','A1') and ('D1','A2') can coexist, but a second
                // ('D1','A1') throws ConstraintException. DEVICE_ID alone may repeat, which lets
                // the ACC_DEVICE relation return several children for one device.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnDEVICE_ID,
                                this.columnACCOUNT_ID}, true));
                this.columnDEVICE_ID.AllowDBNull = false;
                this.columnDEVICE_ID.MaxLength = 64;
                // ACCOUNT_ID is capped at 16 characters, against 64 for DEVICE_ID. The same 16
                // applies to ACCOUNT_ID in ACC_COUNTERS and ACCOUNTS, so an id valid in one table
                // also fits the others.
                this.columnACCOUNT_ID.AllowDBNull = false;
                this.columnACCOUNT_ID.MaxLength = 16;
                this.columnPRINT_TOTAL_R.MaxLength = 64;
                this.columnPRINT_FULLCOLOR_R.MaxLength = 64;
                this.columnPRINT_SINGLECOLOR_R.MaxLength = 64;
                this.columnCOPY_TOTAL_R.MaxLength = 64;
                this.columnCOPY_FULLCOLOR_R.MaxLength = 64;
                this.columnCOPY_SINGLECOLOR_R.MaxLength = 64;
                this.columnSCAN_TOTAL_R.MaxLength = 64;
                this.columnSCAN_OTHER_R.MaxLength = 64;
                this.columnFAX_TRANSMISSION_R.MaxLength = 64;
                this.columnFAX_TRANSMISSION_PORT_R.MaxLength = 64;
                this.columnTOTAL_COUNTER.MaxLength = 64;
            }

            /// <summary>
            /// Makes NewRow and row loading produce ACC_RESTRICTIONSRow instances for this table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ACC_RESTRICTIONSRow(builder);
            }

            /// <summary>
            /// Reports ACC_RESTRICTIONSRow as the row type of this table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ACC_RESTRICTIONSRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ACC_MEDIADataTable : global::System.Data.DataTable {

            /// <summary>
            /// Four string columns. DEVICE_ID ties each row to ACC_DEVICE through
            /// relationACC_DEVICE_ACC_MEDIA.
            /// </summary>
            private global::System.Data.DataColumn columnDEVICE_ID;

            private global::System.Data.DataColumn columnMEDIA_ID;

            private global::System.Data.DataColumn columnPAPER_SIZE;

            /// <summary>
            /// MEDIA_TYPE is a string here but an int in ACC_MEDIA_LIST, so comparing values across
            /// the two tables needs a conversion.
            /// </summary>
            private global::System.Data.DataColumn columnMEDIA_TYPE;

            /// <summary>
            /// Names the table ACC_MEDIA before building its four columns and key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ACC_MEDIADataTable() {
                this.TableName = "ACC_MEDIA";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DEVICE_IDColumn {
                get {
                    return this.columnDEVICE_ID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MEDIA_IDColumn {
                get {
                    return this.columnMEDIA_ID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PAPER_SIZEColumn {
                get {
                    return this.columnPAPER_SIZE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MEDIA_TYPEColumn {
                get {
                    return this.columnMEDIA_TYPE;
                }
            }

            /// <summary>
            /// Copies the schema, then rebinds the four column fields of the clone through
            /// InitVars.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ACC_MEDIADataTable cln = ((ACC_MEDIADataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ACC_MEDIADataTable();
            }

            /// <summary>
            /// Rebinds DEVICE_ID, MEDIA_ID, PAPER_SIZE and MEDIA_TYPE by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDEVICE_ID = base.Columns["DEVICE_ID"];
                this.columnMEDIA_ID = base.Columns["MEDIA_ID"];
                this.columnPAPER_SIZE = base.Columns["PAPER_SIZE"];
                this.columnMEDIA_TYPE = base.Columns["MEDIA_TYPE"];
            }

            /// <summary>
            /// Builds the columns first and then the key, because the UniqueConstraint needs
            /// DEVICE_ID and MEDIA_ID to exist already.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDEVICE_ID = new global::System.Data.DataColumn("DEVICE_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEVICE_ID);
                this.columnMEDIA_ID = new global::System.Data.DataColumn("MEDIA_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMEDIA_ID);
                this.columnPAPER_SIZE = new global::System.Data.DataColumn("PAPER_SIZE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPAPER_SIZE);
                this.columnMEDIA_TYPE = new global::System.Data.DataColumn("MEDIA_TYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMEDIA_TYPE);
                // Primary key over DEVICE_ID plus MEDIA_ID. Rows ('D1','M1') and ('D1','M2') are
                // fine, but repeating ('D1','M1') throws ConstraintException.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnDEVICE_ID,
                                this.columnMEDIA_ID}, true));
                this.columnDEVICE_ID.AllowDBNull = false;
                this.columnDEVICE_ID.MaxLength = 64;
                // MEDIA_ID must be present and at most 16 characters. PAPER_SIZE and MEDIA_TYPE
                // may be null and take up to 64 characters each.
                this.columnMEDIA_ID.AllowDBNull = false;
                this.columnMEDIA_ID.MaxLength = 16;
                this.columnPAPER_SIZE.MaxLength = 64;
                this.columnMEDIA_TYPE.MaxLength = 64;
            }

            /// <summary>
            /// Makes rows of this table ACC_MEDIARow instances.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ACC_MEDIARow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ACC_MEDIARow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ACC_MEDIA_LISTDataTable : global::System.Data.DataTable {

            /// <summary>
            /// Three columns, all of them part of the key. No column here is optional.
            /// </summary>
            private global::System.Data.DataColumn columnDEVICE_ID;

            private global::System.Data.DataColumn columnMEDIA_TYPE;

            private global::System.Data.DataColumn columnMEDIA_NAME;

            /// <summary>
            /// Names the table ACC_MEDIA_LIST and builds its schema between BeginInit and EndInit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ACC_MEDIA_LISTDataTable() {
                this.TableName = "ACC_MEDIA_LIST";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DEVICE_IDColumn {
                get {
                    return this.columnDEVICE_ID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MEDIA_TYPEColumn {
                get {
                    return this.columnMEDIA_TYPE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MEDIA_NAMEColumn {
                get {
                    return this.columnMEDIA_NAME;
                }
            }

            /// <summary>
            /// Clones the schema and rebinds the three column fields through InitVars.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ACC_MEDIA_LISTDataTable cln = ((ACC_MEDIA_LISTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ACC_MEDIA_LISTDataTable();
            }

            /// <summary>
            /// Rebinds DEVICE_ID, MEDIA_TYPE and MEDIA_NAME by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDEVICE_ID = base.Columns["DEVICE_ID"];
                this.columnMEDIA_TYPE = base.Columns["MEDIA_TYPE"];
                this.columnMEDIA_NAME = base.Columns["MEDIA_NAME"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDEVICE_ID = new global::System.Data.DataColumn("DEVICE_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEVICE_ID);
                // The int type means MEDIA_TYPE has no MaxLength. Strings assigned to it must
                // convert to int or the assignment throws.
                this.columnMEDIA_TYPE = new global::System.Data.DataColumn("MEDIA_TYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMEDIA_TYPE);
                this.columnMEDIA_NAME = new global::System.Data.DataColumn("MEDIA_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMEDIA_NAME);
                // The key covers all three columns: ('D1',1,'Plain') and ('D1',1,'Recycled')
                // coexist, while a second ('D1',1,'Plain') throws ConstraintException. Rows.Find
                // therefore needs all three values.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnDEVICE_ID,
                                this.columnMEDIA_TYPE,
                                this.columnMEDIA_NAME}, true));
                // Every key column refuses null. MEDIA_NAME is also capped at 64 characters, like
                // DEVICE_ID.
                this.columnDEVICE_ID.AllowDBNull = false;
                this.columnDEVICE_ID.MaxLength = 64;
                this.columnMEDIA_TYPE.AllowDBNull = false;
                this.columnMEDIA_NAME.AllowDBNull = false;
                this.columnMEDIA_NAME.MaxLength = 64;
            }

            /// <summary>
            /// Makes rows of this table ACC_MEDIA_LISTRow instances.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ACC_MEDIA_LISTRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ACC_MEDIA_LISTRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ACCOUNTSDataTable : global::System.Data.DataTable {

            /// <summary>
            /// ACCOUNT_ID is this table's only string column. ACCOUNT_STATUS_INT and all counter
            /// columns are decimal.
            /// </summary>
            private global::System.Data.DataColumn columnACCOUNT_ID;

            private global::System.Data.DataColumn columnACCOUNT_STATUS_INT;

            private global::System.Data.DataColumn columnPRINT_TOTAL;

            private global::System.Data.DataColumn columnPRINT_FULLCOLOR;

            private global::System.Data.DataColumn columnPRINT_SINGLECOLOR;

            private global::System.Data.DataColumn columnPRINT_MONOCOLOR;

            private global::System.Data.DataColumn columnCOPY_TOTAL;

            private global::System.Data.DataColumn columnCOPY_FULLCOLOR;

            private global::System.Data.DataColumn columnCOPY_SINGLECOLOR;

            private global::System.Data.DataColumn columnCOPY_MONOCOLOR;

            private global::System.Data.DataColumn columnFAX_RECEIVE;

            private global::System.Data.DataColumn columnSCAN_TOTAL;

            private global::System.Data.DataColumn columnSCAN_COPY;

            private global::System.Data.DataColumn columnSCAN_FAX;

            private global::System.Data.DataColumn columnSCAN_OTHER;

            private global::System.Data.DataColumn columnFAX_TRANSMISSION_PAGES;

            private global::System.Data.DataColumn columnFAX_TRANSMISSION_TIME;

            private global::System.Data.DataColumn columnDUPLEX_1_SIDED;

            private global::System.Data.DataColumn columnDUPLEX_2_SIDED;

            private global::System.Data.DataColumn columnCOMBINE_NONE;

            private global::System.Data.DataColumn columnCOMBINE_2_IN_1;

            private global::System.Data.DataColumn columnCOMBINE_4_IN_1;

            private global::System.Data.DataColumn columnPS_1;

            private global::System.Data.DataColumn columnPS_2;

            private global::System.Data.DataColumn columnPS_3;

            private global::System.Data.DataColumn columnPS_4;

            private global::System.Data.DataColumn columnPS_5;

            private global::System.Data.DataColumn columnPS_OTHER;

            /// <summary>
            /// Names the table ACCOUNTS and builds its twenty-eight columns between BeginInit and
            /// EndInit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ACCOUNTSDataTable() {
                this.TableName = "ACCOUNTS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Column object for ACCOUNT_ID, the one column in this table that refuses null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ACCOUNT_IDColumn {
                get {
                    return this.columnACCOUNT_ID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ACCOUNT_STATUS_INTColumn {
                get {
                    return this.columnACCOUNT_STATUS_INT;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PRINT_TOTALColumn {
                get {
                    return this.columnPRINT_TOTAL;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PRINT_FULLCOLORColumn {
                get {
                    return this.columnPRINT_FULLCOLOR;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PRINT_SINGLECOLORColumn {
                get {
                    return this.columnPRINT_SINGLECOLOR;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PRINT_MONOCOLORColumn {
                get {
                    return this.columnPRINT_MONOCOLOR;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn COPY_TOTALColumn {
                get {
                    return this.columnCOPY_TOTAL;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn COPY_FULLCOLORColumn {
                get {
                    return this.columnCOPY_FULLCOLOR;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn COPY_SINGLECOLORColumn {
                get {
                    return this.columnCOPY_SINGLECOLOR;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn COPY_MONOCOLORColumn {
                get {
                    return this.columnCOPY_MONOCOLOR;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FAX_RECEIVEColumn {
                get {
                    return this.columnFAX_RECEIVE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SCAN_TOTALColumn {
                get {
                    return this.columnSCAN_TOTAL;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SCAN_COPYColumn {
                get {
                    return this.columnSCAN_COPY;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SCAN_FAXColumn {
                get {
                    return this.columnSCAN_FAX;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SCAN_OTHERColumn {
                get {
                    return this.columnSCAN_OTHER;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FAX_TRANSMISSION_PAGESColumn {
                get {
                    return this.columnFAX_TRANSMISSION_PAGES;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FAX_TRANSMISSION_TIMEColumn {
                get {
                    return this.columnFAX_TRANSMISSION_TIME;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DUPLEX_1_SIDEDColumn {
                get {
                    return this.columnDUPLEX_1_SIDED;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DUPLEX_2_SIDEDColumn {
                get {
                    return this.columnDUPLEX_2_SIDED;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn COMBINE_NONEColumn {
                get {
                    return this.columnCOMBINE_NONE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn COMBINE_2_IN_1Column {
                get {
                    return this.columnCOMBINE_2_IN_1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn COMBINE_4_IN_1Column {
                get {
                    return this.columnCOMBINE_4_IN_1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PS_1Column {
                get {
                    return this.columnPS_1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PS_2Column {
                get {
                    return this.columnPS_2;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PS_3Column {
                get {
                    return this.columnPS_3;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PS_4Column {
                get {
                    return this.columnPS_4;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PS_5Column {
                get {
                    return this.columnPS_5;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PS_OTHERColumn {
                get {
                    return this.columnPS_OTHER;
                }
            }

            /// <summary>
            /// Clones the schema and rebinds the twenty-eight column fields through InitVars.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ACCOUNTSDataTable cln = ((ACCOUNTSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ACCOUNTSDataTable();
            }

            /// <summary>
            /// Rebinds all twenty-eight column fields by name. A missing name leaves that field
            /// null, not an exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnACCOUNT_ID = base.Columns["ACCOUNT_ID"];
                this.columnACCOUNT_STATUS_INT = base.Columns["ACCOUNT_STATUS_INT"];
                this.columnPRINT_TOTAL = base.Columns["PRINT_TOTAL"];
                this.columnPRINT_FULLCOLOR = base.Columns["PRINT_FULLCOLOR"];
                this.columnPRINT_SINGLECOLOR = base.Columns["PRINT_SINGLECOLOR"];
                this.columnPRINT_MONOCOLOR = base.Columns["PRINT_MONOCOLOR"];
                this.columnCOPY_TOTAL = base.Columns["COPY_TOTAL"];
                this.columnCOPY_FULLCOLOR = base.Columns["COPY_FULLCOLOR"];
                this.columnCOPY_SINGLECOLOR = base.Columns["COPY_SINGLECOLOR"];
                this.columnCOPY_MONOCOLOR = base.Columns["COPY_MONOCOLOR"];
                this.columnFAX_RECEIVE = base.Columns["FAX_RECEIVE"];
                this.columnSCAN_TOTAL = base.Columns["SCAN_TOTAL"];
                this.columnSCAN_COPY = base.Columns["SCAN_COPY"];
                this.columnSCAN_FAX = base.Columns["SCAN_FAX"];
                this.columnSCAN_OTHER = base.Columns["SCAN_OTHER"];
                this.columnFAX_TRANSMISSION_PAGES = base.Columns["FAX_TRANSMISSION_PAGES"];
                this.columnFAX_TRANSMISSION_TIME = base.Columns["FAX_TRANSMISSION_TIME"];
                this.columnDUPLEX_1_SIDED = base.Columns["DUPLEX_1_SIDED"];
                this.columnDUPLEX_2_SIDED = base.Columns["DUPLEX_2_SIDED"];
                this.columnCOMBINE_NONE = base.Columns["COMBINE_NONE"];
                this.columnCOMBINE_2_IN_1 = base.Columns["COMBINE_2_IN_1"];
                this.columnCOMBINE_4_IN_1 = base.Columns["COMBINE_4_IN_1"];
                this.columnPS_1 = base.Columns["PS_1"];
                this.columnPS_2 = base.Columns["PS_2"];
                this.columnPS_3 = base.Columns["PS_3"];
                this.columnPS_4 = base.Columns["PS_4"];
                this.columnPS_5 = base.Columns["PS_5"];
                this.columnPS_OTHER = base.Columns["PS_OTHER"];
            }

            /// <summary>
            /// No UniqueConstraint is added here, so ACCOUNTS has no primary key. Two rows with
            /// ACCOUNT_ID 'A1' are both accepted, and Rows.Find throws MissingPrimaryKeyException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnACCOUNT_ID = new global::System.Data.DataColumn("ACCOUNT_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCOUNT_ID);
                // The decimal counter columns have no MaxLength and accept null. A row may
                // therefore lack any counter, and readers must test for DBNull before converting.
                this.columnACCOUNT_STATUS_INT = new global::System.Data.DataColumn("ACCOUNT_STATUS_INT", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCOUNT_STATUS_INT);
                this.columnPRINT_TOTAL = new global::System.Data.DataColumn("PRINT_TOTAL", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINT_TOTAL);
                this.columnPRINT_FULLCOLOR = new global::System.Data.DataColumn("PRINT_FULLCOLOR", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINT_FULLCOLOR);
                this.columnPRINT_SINGLECOLOR = new global::System.Data.DataColumn("PRINT_SINGLECOLOR", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINT_SINGLECOLOR);
                this.columnPRINT_MONOCOLOR = new global::System.Data.DataColumn("PRINT_MONOCOLOR", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINT_MONOCOLOR);
                this.columnCOPY_TOTAL = new global::System.Data.DataColumn("COPY_TOTAL", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOPY_TOTAL);
                this.columnCOPY_FULLCOLOR = new global::System.Data.DataColumn("COPY_FULLCOLOR", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOPY_FULLCOLOR);
                this.columnCOPY_SINGLECOLOR = new global::System.Data.DataColumn("COPY_SINGLECOLOR", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOPY_SINGLECOLOR);
                this.columnCOPY_MONOCOLOR = new global::System.Data.DataColumn("COPY_MONOCOLOR", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOPY_MONOCOLOR);
                this.columnFAX_RECEIVE = new global::System.Data.DataColumn("FAX_RECEIVE", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFAX_RECEIVE);
                this.columnSCAN_TOTAL = new global::System.Data.DataColumn("SCAN_TOTAL", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCAN_TOTAL);
                this.columnSCAN_COPY = new global::System.Data.DataColumn("SCAN_COPY", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCAN_COPY);
                this.columnSCAN_FAX = new global::System.Data.DataColumn("SCAN_FAX", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCAN_FAX);
                this.columnSCAN_OTHER = new global::System.Data.DataColumn("SCAN_OTHER", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCAN_OTHER);
                this.columnFAX_TRANSMISSION_PAGES = new global::System.Data.DataColumn("FAX_TRANSMISSION_PAGES", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFAX_TRANSMISSION_PAGES);
                this.columnFAX_TRANSMISSION_TIME = new global::System.Data.DataColumn("FAX_TRANSMISSION_TIME", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFAX_TRANSMISSION_TIME);
                this.columnDUPLEX_1_SIDED = new global::System.Data.DataColumn("DUPLEX_1_SIDED", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDUPLEX_1_SIDED);
                this.columnDUPLEX_2_SIDED = new global::System.Data.DataColumn("DUPLEX_2_SIDED", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDUPLEX_2_SIDED);
                this.columnCOMBINE_NONE = new global::System.Data.DataColumn("COMBINE_NONE", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOMBINE_NONE);
                this.columnCOMBINE_2_IN_1 = new global::System.Data.DataColumn("COMBINE_2_IN_1", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOMBINE_2_IN_1);
                this.columnCOMBINE_4_IN_1 = new global::System.Data.DataColumn("COMBINE_4_IN_1", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOMBINE_4_IN_1);
                this.columnPS_1 = new global::System.Data.DataColumn("PS_1", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPS_1);
                this.columnPS_2 = new global::System.Data.DataColumn("PS_2", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPS_2);
                this.columnPS_3 = new global::System.Data.DataColumn("PS_3", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPS_3);
                this.columnPS_4 = new global::System.Data.DataColumn("PS_4", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPS_4);
                this.columnPS_5 = new global::System.Data.DataColumn("PS_5", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPS_5);
                this.columnPS_OTHER = new global::System.Data.DataColumn("PS_OTHER", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPS_OTHER);
                // The only constraints in this table: ACCOUNT_ID must be present and at most 16
                // characters.
                this.columnACCOUNT_ID.AllowDBNull = false;
                this.columnACCOUNT_ID.MaxLength = 16;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ACCOUNTSRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ACCOUNTSRow);
            }
        }

        public partial class ACC_COUNTERSDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Getter for the cached PS_5 column, like the other ACC_COUNTERS column properties.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PS_5Column {
                get {
                    return this.columnPS_5;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PS_OTHERColumn {
                get {
                    return this.columnPS_OTHER;
                }
            }

            /// <summary>
            /// UPDATED is the only DateTime column in this file and sits last in column order.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UPDATEDColumn {
                get {
                    return this.columnUPDATED;
                }
            }

            /// <summary>
            /// Lets foreach run directly over the table by returning the Rows enumerator. Items
            /// come back typed as object, so callers cast each one to ACC_COUNTERSRow. Being
            /// virtual, it can be replaced in a subclass.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Clones the schema and rebinds all thirty-three column fields through InitVars, so
            /// the clone's typed properties refer to the clone's own columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ACC_COUNTERSDataTable cln = ((ACC_COUNTERSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Keeps base copies typed as ACC_COUNTERSDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ACC_COUNTERSDataTable();
            }

            /// <summary>
            /// Rebinds thirty-three fields by name, one per column built in InitClass. A renamed
            /// column leaves its field null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDEVICE_ID = base.Columns["DEVICE_ID"];
                this.columnACCOUNT_ID = base.Columns["ACCOUNT_ID"];
                this.columnACCOUNT_STATUS = base.Columns["ACCOUNT_STATUS"];
                this.columnACCOUNT_STATUS_INT = base.Columns["ACCOUNT_STATUS_INT"];
                this.columnACCOUNT_NAME = base.Columns["ACCOUNT_NAME"];
                this.columnACCOUNT_SUBNAME = base.Columns["ACCOUNT_SUBNAME"];
                this.columnPRINT_TOTAL = base.Columns["PRINT_TOTAL"];
                this.columnPRINT_FULLCOLOR = base.Columns["PRINT_FULLCOLOR"];
                this.columnPRINT_SINGLECOLOR = base.Columns["PRINT_SINGLECOLOR"];
                this.columnPRINT_MONOCOLOR = base.Columns["PRINT_MONOCOLOR"];
                this.columnCOPY_TOTAL = base.Columns["COPY_TOTAL"];
                this.columnCOPY_FULLCOLOR = base.Columns["COPY_FULLCOLOR"];
                this.columnCOPY_SINGLECOLOR = base.Columns["COPY_SINGLECOLOR"];
                this.columnCOPY_MONOCOLOR = base.Columns["COPY_MONOCOLOR"];
                this.columnFAX_RECEIVE = base.Columns["FAX_RECEIVE"];
                this.columnSCAN_TOTAL = base.Columns["SCAN_TOTAL"];
                this.columnSCAN_COPY = base.Columns["SCAN_COPY"];
                this.columnSCAN_FAX = base.Columns["SCAN_FAX"];
                this.columnSCAN_OTHER = base.Columns["SCAN_OTHER"];
                this.columnFAX_TRANSMISSION_PAGES = base.Columns["FAX_TRANSMISSION_PAGES"];
                this.columnFAX_TRANSMISSION_TIME = base.Columns["FAX_TRANSMISSION_TIME"];
                this.columnDUPLEX_1_SIDED = base.Columns["DUPLEX_1_SIDED"];
                this.columnDUPLEX_2_SIDED = base.Columns["DUPLEX_2_SIDED"];
                this.columnCOMBINE_NONE = base.Columns["COMBINE_NONE"];
                this.columnCOMBINE_2_IN_1 = base.Columns["COMBINE_2_IN_1"];
                this.columnCOMBINE_4_IN_1 = base.Columns["COMBINE_4_IN_1"];
                this.columnPS_1 = base.Columns["PS_1"];
                this.columnPS_2 = base.Columns["PS_2"];
                this.columnPS_3 = base.Columns["PS_3"];
                this.columnPS_4 = base.Columns["PS_4"];
                this.columnPS_5 = base.Columns["PS_5"];
                this.columnPS_OTHER = base.Columns["PS_OTHER"];
                this.columnUPDATED = base.Columns["UPDATED"];
            }

            /// <summary>
            /// Has the twenty-six counter columns of ACCOUNTS plus a device key, two name columns,
            /// a string ACCOUNT_STATUS beside the decimal ACCOUNT_STATUS_INT, and a trailing
            /// UPDATED timestamp.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDEVICE_ID = new global::System.Data.DataColumn("DEVICE_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEVICE_ID);
                this.columnACCOUNT_ID = new global::System.Data.DataColumn("ACCOUNT_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCOUNT_ID);
                this.columnACCOUNT_STATUS = new global::System.Data.DataColumn("ACCOUNT_STATUS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCOUNT_STATUS);
                this.columnACCOUNT_STATUS_INT = new global::System.Data.DataColumn("ACCOUNT_STATUS_INT", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCOUNT_STATUS_INT);
                this.columnACCOUNT_NAME = new global::System.Data.DataColumn("ACCOUNT_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCOUNT_NAME);
                this.columnACCOUNT_SUBNAME = new global::System.Data.DataColumn("ACCOUNT_SUBNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCOUNT_SUBNAME);
                this.columnPRINT_TOTAL = new global::System.Data.DataColumn("PRINT_TOTAL", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINT_TOTAL);
                this.columnPRINT_FULLCOLOR = new global::System.Data.DataColumn("PRINT_FULLCOLOR", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINT_FULLCOLOR);
                this.columnPRINT_SINGLECOLOR = new global::System.Data.DataColumn("PRINT_SINGLECOLOR", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINT_SINGLECOLOR);
                this.columnPRINT_MONOCOLOR = new global::System.Data.DataColumn("PRINT_MONOCOLOR", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRINT_MONOCOLOR);
                this.columnCOPY_TOTAL = new global::System.Data.DataColumn("COPY_TOTAL", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOPY_TOTAL);
                this.columnCOPY_FULLCOLOR = new global::System.Data.DataColumn("COPY_FULLCOLOR", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOPY_FULLCOLOR);
                this.columnCOPY_SINGLECOLOR = new global::System.Data.DataColumn("COPY_SINGLECOLOR", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOPY_SINGLECOLOR);
                this.columnCOPY_MONOCOLOR = new global::System.Data.DataColumn("COPY_MONOCOLOR", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOPY_MONOCOLOR);
                this.columnFAX_RECEIVE = new global::System.Data.DataColumn("FAX_RECEIVE", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFAX_RECEIVE);
                this.columnSCAN_TOTAL = new global::System.Data.DataColumn("SCAN_TOTAL", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCAN_TOTAL);
                this.columnSCAN_COPY = new global::System.Data.DataColumn("SCAN_COPY", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCAN_COPY);
                this.columnSCAN_FAX = new global::System.Data.DataColumn("SCAN_FAX", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCAN_FAX);
                this.columnSCAN_OTHER = new global::System.Data.DataColumn("SCAN_OTHER", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCAN_OTHER);
                this.columnFAX_TRANSMISSION_PAGES = new global::System.Data.DataColumn("FAX_TRANSMISSION_PAGES", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFAX_TRANSMISSION_PAGES);
                this.columnFAX_TRANSMISSION_TIME = new global::System.Data.DataColumn("FAX_TRANSMISSION_TIME", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFAX_TRANSMISSION_TIME);
                this.columnDUPLEX_1_SIDED = new global::System.Data.DataColumn("DUPLEX_1_SIDED", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDUPLEX_1_SIDED);
                this.columnDUPLEX_2_SIDED = new global::System.Data.DataColumn("DUPLEX_2_SIDED", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDUPLEX_2_SIDED);
                this.columnCOMBINE_NONE = new global::System.Data.DataColumn("COMBINE_NONE", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOMBINE_NONE);
                this.columnCOMBINE_2_IN_1 = new global::System.Data.DataColumn("COMBINE_2_IN_1", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOMBINE_2_IN_1);
                this.columnCOMBINE_4_IN_1 = new global::System.Data.DataColumn("COMBINE_4_IN_1", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOMBINE_4_IN_1);
                this.columnPS_1 = new global::System.Data.DataColumn("PS_1", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPS_1);
                this.columnPS_2 = new global::System.Data.DataColumn("PS_2", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPS_2);
                this.columnPS_3 = new global::System.Data.DataColumn("PS_3", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPS_3);
                this.columnPS_4 = new global::System.Data.DataColumn("PS_4", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPS_4);
                this.columnPS_5 = new global::System.Data.DataColumn("PS_5", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPS_5);
                this.columnPS_OTHER = new global::System.Data.DataColumn("PS_OTHER", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPS_OTHER);
                // Typed DateTime, so values assigned to UPDATED must convert to a date and time.
                this.columnUPDATED = new global::System.Data.DataColumn("UPDATED", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUPDATED);
                // Primary key over DEVICE_ID plus ACCOUNT_ID. For device 'D1', accounts 'A1' and
                // 'A2' each get one row, and a second 'A1' row for 'D1' throws
                // ConstraintException.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnDEVICE_ID,
                                this.columnACCOUNT_ID}, true));
                // Both key columns refuse null, and ACCOUNT_ID keeps the 16-character cap used in
                // ACCOUNTS and ACC_RESTRICTIONS.
                this.columnDEVICE_ID.AllowDBNull = false;
                this.columnDEVICE_ID.MaxLength = 64;
                this.columnACCOUNT_ID.AllowDBNull = false;
                this.columnACCOUNT_ID.MaxLength = 16;
                // The string status and the two name columns have their own caps of 32, 32 and 64
                // characters. The decimal and DateTime columns take no length limit.
                this.columnACCOUNT_STATUS.MaxLength = 32;
                this.columnACCOUNT_NAME.MaxLength = 32;
                this.columnACCOUNT_SUBNAME.MaxLength = 64;
            }

            /// <summary>
            /// Makes rows of this table ACC_COUNTERSRow instances, which the enumerator's callers
            /// cast to.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ACC_COUNTERSRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ACC_COUNTERSRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEVICE_ACCOUNTS_LINKDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Cached column fields for DEVICE_ACCOUNTS_LINK. The first eight name device
            /// attributes, and the rest share their names with the counter columns and UPDATED of
            /// ACC_COUNTERS.
            /// </summary>
            private global::System.Data.DataColumn columnDEVICE_ID;

            private global::System.Data.DataColumn columnDISPLAY_NAME;

            private global::System.Data.DataColumn columnDEVICE_STATUS;

            private global::System.Data.DataColumn columnIP_ADDRESS_FOR_SORTING;

            private global::System.Data.DataColumn columnIP_ADDRESS;

            private global::System.Data.DataColumn columnHOST_NAME;

            private global::System.Data.DataColumn columnMODEL_NAME;

            private global::System.Data.DataColumn columnBASE_MODEL_NAME;

            /// <summary>
            /// This group of counter fields runs from PRINT_TOTAL to PS_OTHER in the same order as
            /// in ACC_COUNTERS.
            /// </summary>
            private global::System.Data.DataColumn columnPRINT_TOTAL;

            private global::System.Data.DataColumn columnPRINT_FULLCOLOR;

            private global::System.Data.DataColumn columnPRINT_SINGLECOLOR;

            private global::System.Data.DataColumn columnPRINT_MONOCOLOR;

            private global::System.Data.DataColumn columnCOPY_TOTAL;

            private global::System.Data.DataColumn columnCOPY_FULLCOLOR;

            private global::System.Data.DataColumn columnCOPY_SINGLECOLOR;

            private global::System.Data.DataColumn columnCOPY_MONOCOLOR;

            private global::System.Data.DataColumn columnFAX_RECEIVE;

            private global::System.Data.DataColumn columnSCAN_TOTAL;

            private global::System.Data.DataColumn columnSCAN_COPY;

            private global::System.Data.DataColumn columnSCAN_FAX;

            private global::System.Data.DataColumn columnSCAN_OTHER;

            private global::System.Data.DataColumn columnFAX_TRANSMISSION_PAGES;

            private global::System.Data.DataColumn columnFAX_TRANSMISSION_TIME;

            private global::System.Data.DataColumn columnDUPLEX_1_SIDED;

            private global::System.Data.DataColumn columnDUPLEX_2_SIDED;

            private global::System.Data.DataColumn columnCOMBINE_NONE;

            private global::System.Data.DataColumn columnCOMBINE_2_IN_1;

            private global::System.Data.DataColumn columnCOMBINE_4_IN_1;

            private global::System.Data.DataColumn columnPS_1;

            private global::System.Data.DataColumn columnPS_2;

            private global::System.Data.DataColumn columnPS_3;

            private global::System.Data.DataColumn columnPS_4;

            private global::System.Data.DataColumn columnPS_5;

            private global::System.Data.DataColumn columnPS_OTHER;

            private global::System.Data.DataColumn columnUPDATED;

            /// <summary>
            /// Names the table DEVICE_ACCOUNTS_LINK and builds its schema inside BeginInit and
            /// EndInit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEVICE_ACCOUNTS_LINKDataTable() {
                this.TableName = "DEVICE_ACCOUNTS_LINK";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Typed access to the link table's DEVICE_ID column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DEVICE_IDColumn {
                get {
                    return this.columnDEVICE_ID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DISPLAY_NAMEColumn {
                get {
                    return this.columnDISPLAY_NAME;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DEVICE_STATUSColumn {
                get {
                    return this.columnDEVICE_STATUS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IP_ADDRESS_FOR_SORTINGColumn {
                get {
                    return this.columnIP_ADDRESS_FOR_SORTING;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IP_ADDRESSColumn {
                get {
                    return this.columnIP_ADDRESS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HOST_NAMEColumn {
                get {
                    return this.columnHOST_NAME;
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ACC_DEVICERow : global::System.Data.DataRow {

            /// <summary>
            /// Typed reference to the owning table, cached once so each accessor reaches its column
            /// without casting Table again.
            /// </summary>
            private ACC_DEVICEDataTable tableACC_DEVICE;

            /// <summary>
            /// The constructor is internal, so rows are built inside this assembly, in practice
            /// through ACC_DEVICEDataTable.NewRowFromBuilder. The cast of Table succeeds for those
            /// rows and throws InvalidCastException for a row of any other table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ACC_DEVICERow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableACC_DEVICE = ((ACC_DEVICEDataTable)(this.Table));
            }

            /// <summary>
            /// Reading MANAGE while it is DBNull, for example on a fresh row from NewRow before any
            /// value is set, fails the unboxing cast. The catch turns that InvalidCastException
            /// into StrongTypingException, naming the column and table and keeping the original as
            /// the inner exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MANAGE {
                get {
                    try {
                        return ((int)(this[this.tableACC_DEVICE.MANAGEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MANAGE\' in table \'ACC_DEVICE\' is DBNull.", e);
                    }
                }
                // The int is boxed and stored through the row indexer, which checks the row's
                // state. A row deleted from the table cannot be written this way.
                set {
                    this[this.tableACC_DEVICE.MANAGEColumn] = value;
                }
            }

            /// <summary>
            /// The same pattern for a string column: DBNull cannot be cast to string, so the getter
            /// throws StrongTypingException instead of returning null. Code reading an optional
            /// value must check for DBNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NUMBER_ACCOUNTS {
                get {
                    try {
                        return ((string)(this[this.tableACC_DEVICE.NUMBER_ACCOUNTSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NUMBER_ACCOUNTS\' in table \'ACC_DEVICE\' is DBNull.", e);
                    }
                }
                // The value goes through the indexer, so the 64-character MaxLength of
                // NUMBER_ACCOUNTS is checked here, and a longer string throws ArgumentException.
                set {
                    this[this.tableACC_DEVICE.NUMBER_ACCOUNTSColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
