/*
 * Exports account and counter data from the account views into CSV or Excel-compatible
 * SpreadsheetML XML files, and writes a separate account-ID list in a fixed CSV layout. The
 * dialog-driven entry points ask for a file name and gather DataRows. They take the rows either
 * from the current view or from AccountInfoMemoryDB through GetListByIds or GetAccountIDs, then
 * hand them to ExportToFile, which dispatches to ExportToXML or ExportToCSV. GetListByIds also
 * builds a list of per-row dictionaries holding device properties, which override table cells of
 * the same name, so that list must stay index-aligned with the rows through sorting and writing.
 * The static WithProgressBar methods run the same exports on a LoadingWindow worker and pass their
 * arguments as an object array that the thread methods read back by position. Writer failures are
 * wrapped in ExportException so callers can show its localized message, and any other exception
 * becomes a generic error text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Security;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Core.Services.Configuration;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Account.Applications.AccountInfo;
using Fenvevo.Account.Applications.AccountInfo.AddRemove;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Account.Applications.AccountInfoExport.Exceptions;

using ICSharpCode.Core;

namespace Fenvevo.Account.Applications.AccountInfoExport
{
    using AccountInfo = Fenvevo.Account.Applications.AccountInfo.AccountInfo;

	public class Export
	{
        /// <summary>
        /// Shared by every method here; every exception in this class is logged at Debug level, so
        /// users learn of failures only through the message boxes or progress messages.
        /// </summary>
        internal static log4net.ILog logger = log4net.LogManager.GetLogger("fenvevo.log");
        #region Public constans

        /// <summary>
        /// Column IDs for the accounting-information export, in output order; callers copy the
        /// array into a list before building the ID-to-caption dictionary. MODEL_NAME, IP_ADDRESS
        /// and HOST_NAME are supplied by the per-device dictionaries from GetListByIds, and every
        /// other ID is read from the counter row with row[name].
        /// </summary>
        public static string[] ExportAccountInformation =
        {
            "MODEL_NAME",
            "IP_ADDRESS",
            "HOST_NAME",
            "ACCOUNT_ID",
            "ACCOUNT_NAME",
            "PRINT_TOTAL",
            "COPY_TOTAL",
            "SCAN_TOTAL",
            "PRINT_FULLCOLOR",
            "PRINT_SINGLECOLOR",
            "PRINT_MONOCOLOR",
            "COPY_FULLCOLOR",
            "COPY_SINGLECOLOR",
            "COPY_MONOCOLOR",
            "FAX_RECEIVE",
            "SCAN_COPY",
            "SCAN_FAX",
            "SCAN_OTHER",
            "FAX_TRANSMISSION_PAGES",
            "FAX_TRANSMISSION_TIME",
            "UPDATED"
        };

        /// <summary>
        /// Same leading and trailing IDs as ExportAccountInformation, with the PS_, DUPLEX_ and
        /// COMBINE_ counters inserted before UPDATED. Each ID not covered by the per-device
        /// dictionaries must exist as a column of the counter table, because the writers index
        /// row[name] directly and a missing column ends in the generic error message.
        /// </summary>
        public static string[] ExportCounterInformation =
        {
            "MODEL_NAME",
            "IP_ADDRESS",
            "HOST_NAME",
            "ACCOUNT_ID",
            "ACCOUNT_NAME",
            "PRINT_TOTAL",
            "COPY_TOTAL",
            "SCAN_TOTAL",
            "PRINT_FULLCOLOR",
            "PRINT_SINGLECOLOR",
            "PRINT_MONOCOLOR",
            "COPY_FULLCOLOR",
            "COPY_SINGLECOLOR",
            "COPY_MONOCOLOR",
            "FAX_RECEIVE",
            "SCAN_COPY",
            "SCAN_FAX",
            "SCAN_OTHER",
            "FAX_TRANSMISSION_PAGES",
            "FAX_TRANSMISSION_TIME",
            "PS_1",
            "PS_2",
            "PS_3",
            "PS_4",
            "PS_5",
            "PS_OTHER",
            "DUPLEX_1_SIDED",
            "DUPLEX_2_SIDED",
            "COMBINE_2_IN_1",
            "COMBINE_4_IN_1",
            "COMBINE_NONE",
            "UPDATED"
        };

        /// <summary>
        /// Column IDs for an account-ID list: the account ID followed by its name.
        /// </summary>
        public static string[] ExportAccountIDlist =
        {
            "ACCOUNT_ID",
            "ACCOUNT_NAME",
        };



        /// <summary>
        /// XML selects ExportToXML (SpreadsheetML) and CSV selects ExportToCSV; ExportToFile writes
        /// nothing for any other value.
        /// </summary>
        public enum ExportType
		{
			XML,
			CSV
		}

        /// <summary>
        /// Chooses the primary sort key in GetListByIds: Default uses
        /// AccountInfo.GenerateSortingValueByAccountID, while CurrentOrder uses the account ID's
        /// position in the ids list passed in.
        /// </summary>
        public enum AccountingSortOrder
        {
            Default,
            CurrentOrder
        }

        /// <summary>
        /// Only AccountingInformation and CounterInformation pick a column set in the accounting
        /// exports; with AccountID both ExportAccountingInformation methods return without writing
        /// a file.
        /// </summary>
        public enum AccountingDataExportType
        {
            AccountID,
            AccountingInformation,
            CounterInformation
        }
        #endregion

        /// <summary>
        /// Backing field for Instance, created on first access and then reused for the rest of the
        /// process.
        /// </summary>
        static Export instance;

        /// <summary>
        /// Private, so Instance is the only way to get an Export object.
        /// </summary>
        private Export()
        {
        }
        
        public static Export Instance
        {
            get
            {
                if (instance == null) instance = new Export();

                return instance;
            }
        }

        #region Current view list export functions

        /// <summary>
        /// With allColumns, exports every available column from a freshly generated table;
        /// otherwise it exports only the visible columns of the viewing list. No exception leaves
        /// this method: each one is logged and then shown in a message box.
        /// </summary>
        internal void ExportCurrentView(bool allColumns)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
            if (allColumns)
                dialog.Title = ResourceService.GetString("export_list_csv_xml_title");
            else
                dialog.Title = ResourceService.GetString("export_view_csv_xml_title");

            // XML is filter 1 and CSV filter 2, and the switch below maps FilterIndex back to a
            // type in exactly that order, so the two must change together.
            dialog.Filter = GetXmlFilter() + "|" + GetCsvFilter();

            dialog.FilterIndex = 0;
            dialog.RestoreDirectory = true;
            // Cancelling the dialog leaves the method without exporting and without any message.
            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                ExportType type = ExportType.XML;
                switch (dialog.FilterIndex)
                {
                    case 1:
                        type = ExportType.XML;
                        break;
                    case 2:
                        type = ExportType.CSV;
                        break;
                    default:
                        // Any filter index other than 1 or 2 exits silently, without writing a
                        // file or showing a message.
                        return;
                }
                try
                {
                    //логіка експорту
                    List<string> columnsList = null;
                    if (allColumns)
                        columnsList = new List<string>(AccountInfo.Instance.AvailableColumnIds);
                    else
                        columnsList = new List<string>(AccountInfo.Instance.Columns);
                    // These four IDs are dropped from the exported column set; List.Remove does
                    // nothing when an ID is absent, so either column source works here.
                    columnsList.Remove("ACCOUNT_STATUS_ICON");
                    columnsList.Remove("DEVICE_STATUS_ICON");
                    columnsList.Remove("DEVICE_ID");
                    columnsList.Remove("MANAGE");

                    // Maps each column ID to its localized caption. Dictionary.Add throws on a
                    // repeated ID, which ends in the generic error message. Both writers enumerate
                    // this same unmodified dictionary for the header and for every row, so
                    // captions and cells stay in the same order.
                    Dictionary<string, string> columnsList2 = new Dictionary<string, string>();
                    foreach (string s in columnsList)
                        columnsList2.Add(s, LocalizeManager.GetLocalized(s));
                    
                    IList list = null;
                    if (allColumns)
                        list = AccountInfo.Instance.GenerateCurrentTableWithAllColumns();
                    else
                        list = AccountInfo.Instance.ViewingAccountsList;
                    // Each list item is cast to DataRowView and unwrapped to its DataRow; any
                    // other item type throws and ends in the generic error message. This path
                    // passes no override dictionaries, so every cell comes from the row itself.
                    ArrayList rows = GetDataRowList(list);
                    // The current view's name becomes the worksheet name in XML output; CSV
                    // ignores it.
                    ExportToFile(type, dialog.FileName, rows, columnsList2, GetCurrentViewName());

                    MessageBox.Show(ResourceService.GetString("export_to_file_success"),
                        Configuration.ProductLabel,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception ex)
                {
                    // ExportException messages are already localized texts chosen by the writers;
                    // any other exception, such as a cast error or a missing column, is replaced
                    // by the generic unknown-error text.
                    string message = (ex is ExportException)
                        ? ex.Message : ResourceService.GetString("exp_mes_unknown_error");

                    logger.Debug("Export(Accounting)->ExportCurrentView() Exception catch: ", ex);
                    MessageBox.Show(message,
                        Configuration.ProductLabel,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            }
        }

        #endregion
        #region Accounting information export functions
        /// <summary>
        /// creates a form with a window, which gets all needed information
        /// </summary>
        /// <param name="dataExportType">What kind of export should be done. Attention! 
        /// must be <code>AccountingDataExportType.AccountingInformation</code> or 
        /// <code>AccountingDataExportType.CounterInformation</code></param>
        internal void ExportAccountingInformation(AccountingDataExportType dataExportType)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
            List<string> columnsIds = null;
            // The column set and the dialog title both depend on the export type; AccountID
            // returns before the dialog is ever shown.
            if (dataExportType == AccountingDataExportType.AccountingInformation)
            {
                columnsIds = new List<string>(ExportAccountInformation);
                dialog.Title = ResourceService.GetString("export_account_information_to_csv_xml_title");
            }
            else if (dataExportType == AccountingDataExportType.CounterInformation)
            {
                columnsIds = new List<string>(ExportCounterInformation);
                dialog.Title = ResourceService.GetString("export_counter_information_to_csv_xml_title");
            }
            else
                return;

            dialog.Filter = GetXmlFilter() + "|" + GetCsvFilter();

            dialog.FilterIndex = 0;
            dialog.RestoreDirectory = true;
            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {

                #region Отримуємо дані для експорту
                ExportType type = ExportType.XML;
                switch (dialog.FilterIndex)
                {
                    case 1:
                        type = ExportType.XML;
                        break;
                    case 2:
                        type = ExportType.CSV;
                        break;
                    default:
                        return;
                }
                try
                {
                    Dictionary<string, string> columnsList = new Dictionary<string, string>();
                    foreach (string s in columnsIds)
                    {
                        columnsList.Add(s, LocalizeManager.GetLocalized(s));
                    }
                    // When the active view's ID starts with the accounts-view prefix, AllIds holds
                    // account IDs and rows are filtered on ACCOUNT_ID. In any other view they are
                    // treated as device IDs and filtered on DEVICE_ID.
                    bool isDeivce = true;
                    if (WorkbenchForm.Instance.ActiveManagerView.ViewId.StartsWith(@"Account|AccountInfo_MV_Accounts"))
                        isDeivce = false;

                    List<string> allIds = AccountInfo.Instance.AllIds;
                    List<Dictionary<string, object>> alternativeList = null;
                    // Uses the overload without idOf, which means Default sort order: rows come
                    // back ordered by the account-ID sorting value, then model name, then the
                    // sortable IP address.
                    ArrayList rows = GetListByIds(allIds, isDeivce, out alternativeList);
                    // alternativeList is index-aligned with rows, and its MODEL_NAME, IP_ADDRESS
                    // and HOST_NAME entries replace the table cells when each row is written.
                    ExportToFile(type, dialog.FileName, rows, columnsList, alternativeList, GetCurrentViewName());

                    MessageBox.Show(ResourceService.GetString("export_to_file_success"),
                        Configuration.ProductLabel,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception ex)
                {
                    string message = (ex is ExportException)
                        ? ex.Message : ResourceService.GetString("exp_mes_unknown_error");

                    logger.Debug("Export(Accounting)->ExportAccountingInformation() Exception catch: ", ex);
                    MessageBox.Show(message,
                        Configuration.ProductLabel,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                #endregion
            }
            }
        }
        /// <summary>
        /// Offers only the CSV filter because this list has its own fixed layout, written by
        /// ExportAccountIDListInKXDriverFormat rather than by ExportToFile.
        /// </summary>
        internal void ExportAccountIDList()
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
            dialog.Title = ResourceService.GetString("export_account_id_list_to_csv_xml_title");
            dialog.Filter = GetCsvFilter();

            dialog.FilterIndex = 0;
            dialog.RestoreDirectory = true;
            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {

                #region Отримуємо дані для експорту
                // This type value is not passed on; the account-ID writer always produces its own
                // CSV layout.
                ExportType type = ExportType.CSV;
                try
                {
                    bool isDeivce = true;
                    // Same view test as in ExportAccountingInformation: in the accounts view
                    // AllIds are account IDs, otherwise device IDs.
                    if (WorkbenchForm.Instance.ActiveManagerView.ViewId.StartsWith(@"Account|AccountInfo_MV_Accounts"))
                        isDeivce = false;

                    List<string> allIds = AccountInfo.Instance.AllIds;
                    // Yields one entry per distinct account ID, each mapped to the name from its
                    // first matching row.
                    Dictionary<string, string> accountIDs = GetAccountIDs(allIds, isDeivce);

                    ExportAccountIDListInKXDriverFormat(accountIDs, dialog.FileName);

                    MessageBox.Show(ResourceService.GetString("export_to_file_success"),
                        Configuration.ProductLabel,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception ex)
                {
                    string message = (ex is ExportException)
                        ? ex.Message : ResourceService.GetString("exp_mes_unknown_error");

                    logger.Debug("Export(Accounting)->ExportCurrentView() Exception catch: ", ex);
                    MessageBox.Show(message,
                        Configuration.ProductLabel,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                #endregion
            }
            }
        }
        /// <summary>
        /// Writes the header lines, a count line, a column caption line and one line per account.
        /// It first removes the first key equal to OTHER, ignoring case, from the caller's own
        /// dictionary, so both the count and any later use of that dictionary leave it out.
        /// </summary>
        public static void ExportAccountIDListInKXDriverFormat(Dictionary<string, string> accountIDs, string fileName)
        {
            foreach (string key in accountIDs.Keys)
            {
                // Stops after the first match because removing from a Dictionary while enumerating
                // it invalidates the enumerator; if the keys held both Other and OTHER, only the
                // one met first would be removed.
                if (key.ToUpper() == "OTHER")
                {
                    accountIDs.Remove(key);
                    break;
                }
            }


            StringBuilder sb = new StringBuilder(1000);

            // The first line names the product according to Configuration.Oem; every header line
            // ends with a comma.
            if (Configuration.Oem)
                sb.AppendLine(@"NETWORK PRINT MONITOR,");
            else
                sb.AppendLine(@"JALROVIK Net Viewer,");

            // Uses the entry assembly's informational version when that attribute exists;
            // otherwise it uses the four-part assembly version. A comma is appended either way.
            string version = "Version ";
            Assembly entryAssembly = Assembly.GetEntryAssembly();
            object[] attributes = entryAssembly.GetCustomAttributes(typeof(AssemblyInformationalVersionAttribute), false);
            if (attributes.Length == 0)
                version += entryAssembly.GetName().Version.ToString() + ",";
            else
                version += ((AssemblyInformationalVersionAttribute)attributes[0]).InformationalVersion + ",";
            sb.AppendLine(version);
            sb.AppendLine();
            sb.AppendLine();
            // The count is taken after OTHER was removed, so three accounts plus OTHER give
            // Management Codes:,3.
            sb.AppendLine(@"Management Codes:," + accountIDs.Count);
            sb.AppendLine(@"Description,Code");

            foreach (KeyValuePair<string, string> pair in accountIDs)
                sb.AppendLine(string.Format(@"""'{0}"",""'{1}""", pair.Value.Replace(@"""", @""""""), pair.Key));

            try
            {
                // Encoding.Default is the system's default code page on .NET Framework, which
                // differs from the UTF-8 and UTF-16 used by the other writers. Both catch blocks
                // map any failure to the write-access-denied message, so callers see an
                // ExportException.
                File.WriteAllText(fileName, sb.ToString(), Encoding.Default);
            }
            catch (IOException e)
            {
                logger.Debug("Export(Accounting)->ExportToCSV IOException (trying to open file for writing)", e);
                throw new ExportException(
                    ResourceService.GetString("exp_mes_write_access_deny"), e);
            }
            catch (Exception e)
            {
                logger.Debug("Export(Accounting)->ExportToCSV Exception (trying to open file for writing)", e);
                throw new ExportException(
                    ResourceService.GetString("exp_mes_write_access_deny"), e);
            }

        }
        /// <summary>
        /// Runs the account-ID list export on a LoadingWindow worker; the thread method reads the
        /// dictionary as prms[0] and fileName, added afterwards, as prms[1].
        /// </summary>
        public static void ExportAccountIDListInKXDriverFormatWithProgressBar(Dictionary<string, string> accountIDs, string fileName)
        {
            LoadingWindow wnd = LoadingWindow.CreateProgress(
                LocalizeManager.GetLocalized("caption_exporting"),
                true,
                false,
                new ProgressRoutineDelegateParams(ExportAccountIDListInKXDriverFormatThreadMethod),
                accountIDs);
            wnd.AddParameter(fileName);
            wnd.EnanleDetails = true;
            // ShowDialog blocks the caller until the progress window is closed.
            wnd.ShowDialog();
        }

        /// <summary>
        /// The worker body. Both the success and the failure path end with ThreadFinished, and
        /// failures are reported through progSender instead of being rethrown.
        /// </summary>
        private static void ExportAccountIDListInKXDriverFormatThreadMethod(IProgressSender progSender, object[] prms)
        {
            try
            {
                logger.Debug("Export->ExportAccountIDListInKXDriverFormatThreadMethod (1) starting exporting");
                // Gives the worker thread the same UI culture as its formatting culture before any
                // localized strings are fetched on it.
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                Dictionary<string, string> accountIDs = (Dictionary<string, string>)prms[0];
                string fileName = (string)prms[1];

                string strProcessExportAccountId = LocalizeManager.GetLocalized("mes_exporting_account_accountID");

                progSender.SendMessage(String.Format(
                    ResourceService.GetString("com_mes_start_export_to_file"),
                    fileName), ProgressSenderIconList.Info);
                // The export runs before the per-account messages are sent. Those messages
                // therefore appear only after the file is written, and OTHER, already removed from
                // the shared dictionary, is not listed.
                ExportAccountIDListInKXDriverFormat(accountIDs, fileName);
                foreach (KeyValuePair<string, string>pair in accountIDs)
                    progSender.SendMessage(String.Format(
                        strProcessExportAccountId,
                        pair.Key), ProgressSenderIconList.Info);
                progSender.SendMessage(
                    ResourceService.GetString("com_mes_export_finished"), ProgressSenderIconList.Info);
                progSender.SetHeaderText(ResourceService.GetString("com_mes_export_finished"));
                progSender.ThreadFinished();
                logger.Debug("Export->ExportAccountIDListInKXDriverFormatThreadMethod (2) end exporting");

            }
            catch (Exception e)
            {
                logger.Debug("Export->ExportAccountIDListInKXDriverFormatThreadMethod() Exception catch: ", e);
                // Shows the ExportException text when there is one, otherwise the generic text,
                // followed by the export-failed message and header.
                string strError = (e is ExportException)
                    ? e.Message : ResourceService.GetString("exp_mes_unknown_error");
                progSender.SendMessage(strError,
                    ProgressSenderIconList.Error);
                progSender.SendMessage(
                    ResourceService.GetString("com_mes_export_failed"),
                    ProgressSenderIconList.Error);
                progSender.SetHeaderText(ResourceService.GetString("com_mes_export_failed"));
                progSender.ThreadFinished();
            }
        }
        /// <summary>
        /// Rejects names not ending in .xml or .csv, ignoring case, with a warning, because the
        /// worker picks the format from the extension. The five arguments are queued so the thread
        /// method reads them back as prms[0] to prms[4].
        /// </summary>
        public static void ExportAccountingInformationWithProgressBar(
            List<string> ids, string idOf, bool isDevice, string fileName, AccountingDataExportType dataExportType)
        {
            if (!(fileName.ToLower().EndsWith(".xml") || fileName.ToLower().EndsWith(".csv")))
            {
                // if extension is not right user have to select its one
                MessageBox.Show(LocalizeManager.GetLocalized("mes_incorrect_filename_extension"),
                    Configuration.ProductLabel,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // ids becomes prms[0]; idOf, isDevice, fileName and dataExportType follow in the order
            // of the AddParameter calls.
            LoadingWindow wnd = LoadingWindow.CreateProgress(
                LocalizeManager.GetLocalized("caption_exporting"),
                true,
                false,
                new ProgressRoutineDelegateParams(ExportAccountingInformationThreadMethod),
                ids);
            wnd.AddParameter(idOf);
            wnd.AddParameter(isDevice);
            wnd.AddParameter(fileName);
            wnd.AddParameter(dataExportType);
            wnd.EnanleDetails = true;
            wnd.ShowDialog();
        }
        /// <summary>
        /// Chooses the file type according to its name extension. 
        /// </summary>
        /// <param name="ids">A device or an account ids</param>
        /// <param name="idOf">A device id, which accounting information is needed</param>
        /// <param name="isDevice">true if <code>ids</code> contains account ids.</param>
        /// <param name="fileName">The destination file name</param>
        /// <param name="dataExportType">What type of information should be exported.</param>
        public static void ExportAccountingInformation(
            List<string> ids, string idOf, bool isDevice, string fileName, AccountingDataExportType dataExportType)
        {
            // In GetListByIds, isDevice true means ids are matched against DEVICE_ID and idOf
            // against ACCOUNT_ID; false swaps the two columns.
            try
            {
                List<string> columnsIds = null;
                if (dataExportType == AccountingDataExportType.AccountingInformation)
                    columnsIds = new List<string>(ExportAccountInformation);
                else if (dataExportType == AccountingDataExportType.CounterInformation)
                    columnsIds = new List<string>(ExportCounterInformation);
                else
                    return;

                // XML is the fallback, so a name with neither extension would be written as
                // SpreadsheetML; ExportAccountingInformationWithProgressBar rejects such names
                // before this point.
                ExportType type = ExportType.XML;
                if (fileName.ToLower().EndsWith(".xml"))
                    type = ExportType.XML;
                else if (fileName.ToLower().EndsWith(".csv"))
                    type = ExportType.CSV;

                #region Отримуємо дані для експорту
                Dictionary<string, string> columnsList = new Dictionary<string, string>();
                foreach (string s in columnsIds)
                {
                    columnsList.Add(s, LocalizeManager.GetLocalized(s));
                }

                List<Dictionary<string, object>> alternativeList = null;
                // CurrentOrder sorts rows by the position of their account ID in ids, so the
                // output follows the caller's list. For ids [B, A], B rows come before A rows.
                ArrayList rows = GetListByIds(ids, idOf, isDevice, out alternativeList, AccountingSortOrder.CurrentOrder);

                // The empty sheet name makes ExportToXML fall back to Data.
                Instance.ExportToFile(type, fileName, rows, columnsList, alternativeList, "");
                #endregion
            }
            catch (Exception ex)
            {
                logger.Debug("Export(Accounting)->ExportAccountingInformation(2) Exception catch: ", ex);
                // throw; keeps the original stack; the worker's catch then turns the exception
                // into progress messages.
                throw;
            }
        }

        /// <summary>
        /// Unpacks the arguments by position in the order
        /// ExportAccountingInformationWithProgressBar queued them; a different order would fail the
        /// casts and be reported as an unknown error.
        /// </summary>
        internal static void ExportAccountingInformationThreadMethod(IProgressSender progSender, object[] prms)
        {
            try
            {
                logger.Debug("Export->ExportAccountingInformationThreadMethod (1) starting exporting");
                // Aligns the worker thread's UI culture with its formatting culture before
                // localized strings and CSV separators are read on it.
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                List<string> ids = (List<string>)prms[0];
                string idOf = (string)prms[1];
                bool isDevice = (bool)prms[2];
                string fileName = (string)prms[3];
                AccountingDataExportType dataExportType = (AccountingDataExportType)prms[4];

                string strProcessExportAccountId = LocalizeManager.GetLocalized("mes_exporting_account_accountID");

                progSender.SendMessage(String.Format(
                    ResourceService.GetString("com_mes_start_export_to_file"),
                    fileName), ProgressSenderIconList.Info);
                ExportAccountingInformation(ids, idOf, isDevice, fileName, dataExportType);
                // With isDevice the message names idOf, the single account, once for each device
                // in ids; otherwise it names each account ID in turn.
                foreach (string s in ids)
                    progSender.SendMessage(String.Format(
                        strProcessExportAccountId,
                        (isDevice?idOf:s)), ProgressSenderIconList.Info);
                progSender.SendMessage(
                    ResourceService.GetString("com_mes_export_finished"), ProgressSenderIconList.Info);
                progSender.SetHeaderText(ResourceService.GetString("com_mes_export_finished"));
                // Reached only after the file was written; the catch block below also calls
                // ThreadFinished, so the window is released either way.
                progSender.ThreadFinished();
                logger.Debug("Export->ExportAccountingInformationThreadMethod (2) end exporting");

            }
            catch (Exception e)
            {
                logger.Debug("Export->ExportAccountingInformationThreadMethod() Exception catch: ", e);
                string strError = (e is ExportException)
                    ? e.Message : ResourceService.GetString("exp_mes_unknown_error");
                progSender.SendMessage(strError,
                    ProgressSenderIconList.Error);
                progSender.SendMessage(
                    ResourceService.GetString("com_mes_export_failed"),
                    ProgressSenderIconList.Error);
                progSender.SetHeaderText(ResourceService.GetString("com_mes_export_failed"));
                progSender.ThreadFinished();
            }
        }
        #endregion

        #region Working methods

        /// <summary>
        /// Перевибриає що юзаємо XML чи CSV та виконує експорт
        /// </summary>
        /// <param name="type"></param>
        /// <param name="sFullPath"></param>
        /// <param name="rows"></param>
        /// <param name="columns"></param>
        public void ExportToFile(ExportType type, string sFullPath, ArrayList rows, Dictionary<string, string> columns,
            List<Dictionary<string, object>> alternativeList, string sheetName)
        {
            // Only XML and CSV are handled; sheetName matters only for XML, and alternativeList
            // may be null when every cell comes from the rows.
            if (type == ExportType.XML)
                ExportToXML(sFullPath, rows, columns, alternativeList, sheetName);
            else if (type == ExportType.CSV)
                ExportToCSV(sFullPath, rows, columns, alternativeList);
        }
        /// <summary>
        /// Перевибриає що юзаємо XML чи CSV та виконує експорт
        /// </summary>
        /// <param name="type"></param>
        /// <param name="sFullPath"></param>
        /// <param name="rows"></param>
        /// <param name="columns"></param>
        public void ExportToFile(ExportType type, string sFullPath, ArrayList rows, Dictionary<string, string> columns, string sheetName)
        {
            // No override dictionaries, so each cell is read from its DataRow.
            ExportToFile(type, sFullPath, rows, columns, null, sheetName);
        }
        /// <summary>
        /// Перевибриає що юзаємо XML чи CSV та виконує експорт
        /// </summary>
        /// <param name="type"></param>
        /// <param name="sFullPath"></param>
        /// <param name="rows"></param>
        /// <param name="columns"></param>
        public void ExportToFile(ExportType type, string sFullPath, ArrayList rows, Dictionary<string, string> columns)
        {
            // Passes a null sheet name as well, which ExportToXML replaces with Data.
            ExportToFile(type, sFullPath, rows, columns, null, null);
        }

        #region writers
        /// <summary>
        /// Експорт в формат CSV
        /// </summary>
        /// <param name="sFullPath"></param>
        /// <param name="rows"></param>
        /// <param name="columns"></param>
        private void ExportToCSV(string sFullPath, ArrayList rows, Dictionary<string, string> columns,
            List<Dictionary<string, object>> alternativeList)
        {
            try
            {

                // The culture's list separator is used as the delimiter: a comma in en-US, a
                // semicolon in many European cultures, so the file matches what the local
                // spreadsheet expects.
                string delimiter = Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator;
                string quotes = @"""";
                StreamWriter sw = null;
                try
                {
                    // false overwrites any existing file, and Encoding.UTF8 writes a byte-order
                    // mark at the start.
                    sw = new StreamWriter(sFullPath, false, System.Text.Encoding.UTF8);
                }
                catch (IOException e)
                {
                    logger.Debug("Export(Accounting)->ExportToCSV IOException (trying to open file for writing)", e);
                    // A failure to open the file is reported as write access denied whatever its
                    // cause; the outer catch rethrows this ExportException unchanged.
                    throw new ExportException(
                        ResourceService.GetString("exp_mes_write_access_deny"), e);
                }
                catch (Exception e)
                {
                    logger.Debug("Export(Accounting)->ExportToCSV Exception (trying to open file for writing)", e);
                    throw new ExportException(
                        ResourceService.GetString("exp_mes_write_access_deny"), e);
                }

                try
                {
                //Запис першого рядка - назви колонок
                int colCount = columns.Count;
                // i counts the written captions so the delimiter goes between them but not after
                // the last: captions A, B, C with a semicolon give A;B;C. Captions are written
                // unquoted, and an empty caption falls back to its column ID.
                int i = 0;
                foreach (KeyValuePair<string, string> columnPair in columns)
                {
                    string columnName = columnPair.Key;
                    string columnCaption = columnPair.Value;
                    if (String.IsNullOrEmpty(columnCaption))
                        columnCaption = columnName;

                    sw.Write(columnCaption);

                    if (i < colCount - 1)
                        sw.Write(delimiter);
                    i++;
                }
                sw.Write(sw.NewLine);

                //Записуємо набори даних
                DataRow row = null;
                int iRow = 0;
                // iRow indexes alternativeList in step with the rows, because GetListByIds built
                // both lists in the same order.
                foreach (object o in rows)
                {
                    Dictionary<string, object> alternativeColums = null;
                    if (alternativeList != null)
                        alternativeColums = alternativeList[iRow];
                    row = o as DataRow;
                    if (row == null)
                        continue;

                    // deviceID stays empty when the table has no DEVICE_ID column or the cell is
                    // DBNull; it is passed to the value formatter for each cell.
                    string deviceID = string.Empty;
                    if (row.Table.Columns.Contains("DEVICE_ID"))
                        if (!Convert.IsDBNull(row["DEVICE_ID"]))
                            deviceID = row["DEVICE_ID"].ToString();
                    i = 0;
                    foreach (string name in columns.Keys)
                    {
                        
						string str = string.Empty;
                        object alternativeCell = null;
                        // A value in the row's override dictionary wins over the table cell, so
                        // MODEL_NAME, IP_ADDRESS and HOST_NAME come from device properties on the
                        // accounting path.
                        if (alternativeColums != null &&
                            alternativeColums.TryGetValue(name, out alternativeCell))
                        {
                            str = alternativeCell.ToString().Replace(@"""", @"""""");
                        }
                        else if (!Convert.IsDBNull(row[name]))
                        {
                            object cell = row[name];
                            // A decimal ACCOUNT_STATUS_INT is shown as its localized status text;
                            // every other value goes through the column-specific formatter along
                            // with the device ID.
                            if (name == "ACCOUNT_STATUS_INT" && cell is Decimal)
                                str = AccountInfo.GetAccountStatusLocalizedByInt((int)((decimal)cell));
                            else
                                str = AccountInfo.Instance.GetFormatedDataStringAlternative(name, deviceID, cell.ToString());

                            if (str != null)
                                str = str.Replace(@"""", @"""""");
                        }

                        // Each cell is quoted, with its own quotes doubled, so He said "hi"
                        // becomes "He said ""hi""". DBNull and null results are written as an
                        // empty pair of quotes.
                        sw.Write(quotes + str + quotes);
                        if (i < colCount - 1)
                            sw.Write(delimiter);
                        i++;
                    }
                    sw.Write(sw.NewLine);
                    iRow++;
                }

                }
                finally
                {
                    //Закриваємо файл для припинення роботи з ним та звільнення ресурсів
                    sw.Close();
                }
            }
            catch (Exception e)
            {
                // ExportException from opening the file passes through as is; anything else, such
                // as a missing column, is wrapped with the unknown-error text.
                if (e is ExportException)
                {
                    logger.Debug("Export(Accounting)->ExportToCSV Rethrow exception ", e);
                    throw e;
                }
                else
                {
                    logger.Debug("Export(Accounting)->ExportToCSV Exception catch ", e);
                    throw new ExportException(
                        ResourceService.GetString("exp_mes_unknown_error"), e);
                }
            }
        }
        /// <summary>
        /// Експорт в формат XML в формат, сумісний з MS Excel
        /// </summary>
        /// <param name="sFullPath"></param>
        /// <param name="rows"></param>
        /// <param name="columns"></param>
        /// <param name="sheetName">Назва листа</param>
		private void ExportToXML(string sFullPath, ArrayList rows, Dictionary<string, string> columns,
            List<Dictionary<string, object>> alternativeList, string sheetName)
        {
            // Builds the whole document in memory and writes it only at the end, so a failure
            // while building leaves any existing file untouched.
            try
            {
                StringBuilder sb = new StringBuilder();

                //Добавляем шапку
                sb.Append(ExcelHeader());
                sb.Append(ExcelWorkSheetOptions());

                // An empty or null sheet name becomes Data, and * and ? are replaced with a
                // hyphen, so Sales*Q? becomes Sales-Q-.
                if (String.IsNullOrEmpty(sheetName))
                    sheetName = "Data";
                sheetName = sheetName.Replace('*', '-');
                sheetName = sheetName.Replace('?', '-');
                sb.Append(@"<Worksheet ss:Name=""" + sheetName + @""">");

                sb.Append("<Table>");

                //Добавляем формат колонок
                for (int i = 0; i < columns.Count; i++)
                {
                    // One Column element per exported column, each with a fixed width of 100.
                    sb.Append(@"<Column ss:autoFitWidth=""1"" ss:Width=""100"">");
                    sb.Append("</Column>");
                }

                //Добавляем заголовок
                sb.Append(@"<Row ss:AutoFitHeight=""1"" >" + "\n");
                // Captions go into String cells; as in CSV, an empty caption falls back to its
                // column ID.
                foreach (KeyValuePair<string, string> columnPair in columns)
                {
                    string columnName = columnPair.Key;
                    string columnCaption = columnPair.Value;
                    if (String.IsNullOrEmpty(columnCaption))
                        columnCaption = columnName;

                    sb.Append(@"<Cell><Data ss:Type=""String"">");
                    sb.Append(columnCaption);
                    sb.Append(@"</Data></Cell>" + "\n");
                }

                sb.Append(@"</Row>" + "\n");

                //Добавляем сторки

                DataRow row = null;
                int iRow = 0;
                // Same row walk as ExportToCSV: the override dictionary is picked by iRow, and a
                // non-DataRow item is skipped.
                foreach (object o in rows)
                {
                    Dictionary<string, object> alternativeColums = null;
                    if (alternativeList != null)
                        alternativeColums = alternativeList[iRow];
                    row = o as DataRow;
                    if (row == null)
                        continue;

                    string deviceID = string.Empty;
                    if (row.Table.Columns.Contains("DEVICE_ID"))
                        if (!Convert.IsDBNull(row["DEVICE_ID"]))
                            deviceID = row["DEVICE_ID"].ToString();

                    sb.Append(@"<Row ss:AutoFitHeight=""1"" >" + "\n");
                    //Добавляем ячейки
                    foreach (string name in columns.Keys)
                    {
                        string str = string.Empty;
                        object alternativeCell = null;
                        if (alternativeColums != null &&
                            alternativeColums.TryGetValue(name, out alternativeCell))
                        {
                            // SecurityElement.Escape replaces <, >, &, " and ' with entities so
                            // cell text cannot break the XML.
                            str = SecurityElement.Escape(alternativeCell.ToString());
                        }
                        else if (!Convert.IsDBNull(row[name]))
                        {
                            object cell = row[name];
                            // Same value choice as in CSV: the decimal status becomes localized
                            // text, and every other value goes through the column formatter.
                            if (name == "ACCOUNT_STATUS_INT" && cell is Decimal)
                                str = AccountInfo.GetAccountStatusLocalizedByInt((int)((decimal)cell));
                            else
                                str = AccountInfo.Instance.GetFormatedDataStringAlternative(name, deviceID, cell.ToString());

                            if (str != null)
                                str = SecurityElement.Escape(str);
                        }

                        // Every cell is typed String, so numbers arrive in the spreadsheet as
                        // text.
                        sb.Append(@"<Cell><Data ss:Type=""String"">");
                        sb.Append(str);
                        sb.Append(@"</Data></Cell>" + "\n");
                    }
                    sb.Append(@"</Row>" + "\n");
                    iRow++;
                }

                // The closing tags must mirror the opening order: Table, then Worksheet, then the
                // Workbook element opened by ExcelHeader.
                sb.Append(@"</Table>");
                sb.Append(@"</Worksheet>");
                //Добавляем окончание
                sb.Append(@"</Workbook>" + "\n");

                try
                {
                    // File.Delete does not throw for a missing file, and deleting first makes the
                    // append-mode writer below start with an empty file.
                    File.Delete(sFullPath);

                    //Создаем файл и пишем
                    StreamWriter streamWriter = new StreamWriter(sFullPath, true, System.Text.Encoding.Unicode);
                    streamWriter.Write(sb.ToString());
                    streamWriter.Close();
                }
                catch (IOException e)
                {
                    logger.Debug("Export(Accounting)->ExportToXML IOException (trying to open file for writing)", e);
                    throw new ExportException(
                        ResourceService.GetString("exp_mes_write_access_deny"), e);
                }
                catch (Exception e)
                {
                    logger.Debug("Export(Accounting)->ExportToXML Exception (trying to open file for writing)", e);
                    throw new ExportException(
                        ResourceService.GetString("exp_mes_write_access_deny"), e);
                }
            }
            catch (Exception e)
            {
                // The ExportException from writing passes through unchanged; any other failure
                // while building the document is wrapped with the unknown-error text.
                if (e is ExportException)
                {
                    logger.Debug("Export(Accounting)->ExportToXML Rethrow exception ", e);
                    throw e;
                }
                else
                {
                    logger.Debug("Export(Accounting)->ExportToXML Exception catch ", e);
                    throw new ExportException(
                        ResourceService.GetString("exp_mes_unknown_error"), e);
                }
            }


        }

        /// <summary>
        /// Отримати шапку для документу MS Excel
        /// </summary>
        /// <returns></returns>
        private string ExcelHeader()
        {
            // Emits the XML declaration, the mso-application processing instruction, the opening
            // Workbook element with the SpreadsheetML namespaces, document properties and the
            // workbook protection flags. The Workbook element is left open and closed by
            // ExportToXML.
            StringBuilder sb = new StringBuilder();

            sb.Append(@"<?xml version=""1.0""?>" + "\n");
            sb.Append(@"<?mso-application progid=""Excel.Sheet""?>" + "\n");
            sb.Append(@"<Workbook xmlns=""urn:schemas-microsoft-com:office:spreadsheet"" ");
            sb.Append(@"xmlns:o=""urn:schemas-microsoft-com:office:office"" ");
            sb.Append(@"xmlns:x=""urn:schemas-microsoft-com:office:excel"" ");
            sb.Append(@"xmlns:ss=""urn:schemas-microsoft-com:office:spreadsheet"" ");
            sb.Append(@"xmlns:html=""http://www.w3.org/TR/REC-html40"">" + "\n");
            sb.Append(@"<DocumentProperties xmlns=""urn:schemas-microsoft-com:office:office"">");
            sb.Append(@"<Author>exporter@mail.example</Author>");
            sb.Append(@"</DocumentProperties>");
            sb.Append(@"<ExcelWorkbook xmlns=""urn:schemas-microsoft-com:office:excel"">" + "\n");
            sb.Append(@"<ProtectStructure>False</ProtectStructure>" + "\n");
            sb.Append(@"<ProtectWindows>False</ProtectWindows>" + "\n");
            sb.Append(@"</ExcelWorkbook>" + "\n");

            return sb.ToString();
        }

        /// <summary>
        /// Отримати параметри аркуша для документу MS Excel
        /// </summary>
        /// <returns></returns>
        private string ExcelWorkSheetOptions()
        {
            // Holds a WorksheetOptions block with a Selected element; ExportToXML appends it right
            // after the header and before the Worksheet element.
            StringBuilder sb = new StringBuilder();

            sb.Append("\n" + @"<WorksheetOptions xmlns=""urn:schemas-microsoft-com:office:excel"">");
            sb.Append("\n" + @"<Selected/>" + "\n ");
            sb.Append(@"</WorksheetOptions>" + "\n");

            return sb.ToString();
        }
        #endregion

        /// <summary>
        /// Expects each item to be a DataRowView and returns the underlying rows in the same order;
        /// any other item type throws InvalidCastException.
        /// </summary>
        private ArrayList GetDataRowList(IList list)
        {
            ArrayList rows = new ArrayList();
            for (int i = 0; i < list.Count; i++)
            {
                DataRow row = ((System.Data.DataRowView)list[i]).Row;
                rows.Add(row);
            }
            return rows;
        }


        /// <summary>
        /// No idOf and Default sort order: every row whose filter column matches one of ids is
        /// returned.
        /// </summary>
        private static ArrayList GetListByIds(List<string> ids, bool isDeivice, out List<Dictionary<string, object>> alternativeList)
        {
            return GetListByIds(ids, null, isDeivice, out alternativeList);
        }

        /// <summary>
        /// Adds Default sort order for callers that need only the idOf filter.
        /// </summary>
        private static ArrayList GetListByIds(List<string> ids, string idOf, bool isDeivice, out List<Dictionary<string, object>> alternativeList)
        {
            return GetListByIds(ids, idOf, isDeivice, out alternativeList, AccountingSortOrder.Default);
        }

        /// <summary>
        /// Returns the matching counter rows and, through alternativeList, one device-property
        /// dictionary per row at the same index. Both lists are reordered together when sorting
        /// succeeds.
        /// </summary>
        private static ArrayList GetListByIds(List<string> ids, string idOf, bool isDeivice,
            out List<Dictionary<string, object>> alternativeList, AccountingSortOrder SortType)
        {
            ArrayList rows = new ArrayList();

            alternativeList = new List<Dictionary<string, object>>();
            Dictionary<string, Dictionary<string, object>> alternativeList2 = new Dictionary<string, Dictionary<string, object>>();
            List<KeyValuePair<long, KeyValuePair<object, object>>> sortRows = new List<KeyValuePair<long, KeyValuePair<object, object>>>();
            
            // With idOf, the table is loaded for that single ID: an account when isDeivice is
            // true, a device otherwise. Without idOf it is loaded for the whole ids list.
            DataTable counterInfoRowsFromIds = null;
            if (idOf != null)
            {
                if (isDeivice)
                    counterInfoRowsFromIds = AccountInfoMemoryDB.GetCountersByAccountID(idOf);
                else
                    counterInfoRowsFromIds = AccountInfoMemoryDB.GetDeviceCounters(idOf);
            }
            else
            {
                if (isDeivice)
                    counterInfoRowsFromIds = AccountInfoMemoryDB.GetDevicesCounters(ids);
                else
                    counterInfoRowsFromIds = AccountInfoMemoryDB.GetCountersByAccountIDs(ids);
            }

            // Column indexes are looked up once and reused for every row, as well as for the
            // account ID during sorting.
            int deviceIdColumn = counterInfoRowsFromIds.Columns.IndexOf("DEVICE_ID");
            int accountIdColumn = counterInfoRowsFromIds.Columns.IndexOf("ACCOUNT_ID");

            int idFilterColumnIndex = 0;
            int idListColumnIndex = 0;
            if (isDeivice)
            {
                // When isDeivice is true, ids are matched against DEVICE_ID and idOf against
                // ACCOUNT_ID; otherwise the other way round.
                idFilterColumnIndex = deviceIdColumn;
                idListColumnIndex = accountIdColumn;
            }
            else
            {
                idFilterColumnIndex = accountIdColumn;
                idListColumnIndex = deviceIdColumn;
            }

            //remove non-view data
            foreach (DataRow row in counterInfoRowsFromIds.Rows)
            {
                // An empty idOf skips this check even though the table above was loaded through
                // the single-ID query.
                if (!string.IsNullOrEmpty(idOf))
                {
                    object cell = row[idListColumnIndex];
                    // A row whose cell is not a string, DBNull for example, is dropped.
                    if (!(cell is string))
                        continue;
                    if (idOf != (string)cell)
                        continue;
                }
                {
                    // A row is kept only if its filter-column value is a string contained in ids;
                    // ids.Contains is a linear scan for each row.
                    object cell = row[idFilterColumnIndex];
                    if (!(cell is string))
                        continue;
                    string id = (string)cell;
                    if (ids.Contains(id))
                    {
                        string deviceId = (string)row[deviceIdColumn];
                        Dictionary<string, object> rowClone = null;
                        // Device properties are fetched once per device and cached in
                        // alternativeList2, so all rows of one device share the same dictionary
                        // instance.
                        if (!alternativeList2.TryGetValue(deviceId, out rowClone))
                        {
                            rowClone = new Dictionary<string, object>();
                            rowClone["IP_ADDRESS"] =
                                Fenvevo.Account.Applications.AccountInfo.AddRemove.DeviceContent.GetDeviceProperty(deviceId, "IP_ADDRESS");
                            rowClone["MODEL_NAME"] =
                                Fenvevo.Account.Applications.AccountInfo.AddRemove.DeviceContent.GetDeviceProperty(deviceId, "MODEL_NAME");
                            rowClone["HOST_NAME"] =
                                Fenvevo.Account.Applications.AccountInfo.AddRemove.DeviceContent.GetDeviceProperty(deviceId, "HOST_NAME");
                            rowClone["IP_ADDRESS_FOR_SORTING"] =
                                Fenvevo.Account.Applications.AccountInfo.AddRemove.DeviceContent.GetDeviceProperty(deviceId, "IP_ADDRESS_FOR_SORTING");
                            alternativeList2[deviceId] = rowClone;
                        }

                        // Appending the dictionary and the row together keeps index i of
                        // alternativeList matched with row i.
                        alternativeList.Add(rowClone);
                        rows.Add(row);
                    }
                }
            }

            // Builds the sort keys: the account ID's sorting value for Default, or its position in
            // ids for CurrentOrder.
            if (SortType == AccountingSortOrder.Default)
            {
                int iRow = 0;
                foreach (object o in rows)
                {
                    DataRow row = (DataRow)o;
                    Dictionary<string, object> rowClone = alternativeList[iRow];

                    object cell = row[accountIdColumn];
                    if (!(cell is string))
                    {
                        logger.Debug("Export(Accounting)->GetListByIds Sorting. found non string account ID");
                        // A non-string account ID stops key building, leaving sortRows shorter
                        // than rows, so the sort below is skipped and rows keep their filter
                        // order.
                        break;
                    }
                    sortRows.Add(new KeyValuePair<long, KeyValuePair<object, object>>(AccountInfo.GenerateSortingValueByAccountID((string)cell), new KeyValuePair<object, object>(row, rowClone)));
                    iRow++;
                }
            }
            else if (SortType == AccountingSortOrder.CurrentOrder)
            {
                int iRow = 0;
                foreach (object o in rows)
                {
                    DataRow row = (DataRow)o;
                    Dictionary<string, object> rowClone = alternativeList[iRow];

                    object cell = row[accountIdColumn];
                    if (!(cell is string))
                    {
                        logger.Debug("Export(Accounting)->GetListByIds Sorting. found non string account ID");
                        break;
                    }
                    // List.IndexOf returns -1 for an account ID missing from ids, so such rows
                    // sort before all listed ones.
                    long accountLongId = ids.IndexOf((string)cell);
                    sortRows.Add(new KeyValuePair<long, KeyValuePair<object, object>>(accountLongId, new KeyValuePair<object, object>(row, rowClone)));
                    iRow++;
                }
            }

            // Sorts only when every row got a key, which keeps rows and alternativeList aligned.
            if (rows.Count == sortRows.Count)
            {
                sortRows.Sort(
                        delegate(KeyValuePair<long, KeyValuePair<object, object>> x, KeyValuePair<long, KeyValuePair<object, object>> y)
                        {
                            // Ties on the primary key are broken by MODEL_NAME and then
                            // IP_ADDRESS_FOR_SORTING, using string.CompareTo. List.Sort is not
                            // stable, so rows equal on all three keys may come out in either
                            // order.
                            int res = x.Key.CompareTo(y.Key);
                            if (res == 0)
                            {
                                Dictionary<string, object> xCol = x.Value.Value as Dictionary<string, object>;
                                Dictionary<string, object> yCol = y.Value.Value as Dictionary<string, object>;
                                if (xCol == null || yCol == null)
                                    return res;
                                // The indexer cannot miss here because both keys are set whenever
                                // a dictionary is created above; a null value skips that
                                // tie-breaker.
                                string xModel = xCol["MODEL_NAME"] as string;
                                string yModel = yCol["MODEL_NAME"] as string;
                                if (xModel != null && yModel != null)
                                {
                                    res =xModel.CompareTo(yModel);
                                    if (res != 0)
                                        return res;
                                }
                                string xIp = xCol["IP_ADDRESS_FOR_SORTING"] as string;
                                string yIp = yCol["IP_ADDRESS_FOR_SORTING"] as string;
                                if (xIp != null && yIp != null)
                                    res = xIp.CompareTo(yIp);
                            }
                            return res;
                        });
                // Both lists are rebuilt from the sorted pairs, so row i and dictionary i still
                // belong together.
                rows.Clear();
                alternativeList.Clear();
                foreach (KeyValuePair<long, KeyValuePair<object, object>> item in sortRows)
                {
                    rows.Add(item.Value.Key);
                    alternativeList.Add(item.Value.Value as Dictionary<string, object>);
                    
                }
            }

            return rows;
        }

        /// <summary>
        /// Returns distinct account IDs with their names. Rows are matched against ids on DEVICE_ID
        /// when isDeivice is true, otherwise on ACCOUNT_ID. A non-string name becomes an empty
        /// string.
        /// </summary>
        private Dictionary<string, string> GetAccountIDs(List<string> ids, bool isDeivice)
        {
            Dictionary<string, string> accountIDs = new Dictionary<string, string>();

            DataTable counterInfoRowsFromIds = null;
            if (isDeivice)
                counterInfoRowsFromIds = AccountInfoMemoryDB.GetDevicesCounters(ids);
            else
                counterInfoRowsFromIds = AccountInfoMemoryDB.GetCountersByAccountIDs(ids);

            // Each index is looked up once and used for every row.
            int deviceIdColumn = counterInfoRowsFromIds.Columns.IndexOf("DEVICE_ID");
            int accountIdColumn = counterInfoRowsFromIds.Columns.IndexOf("ACCOUNT_ID");
            int accountNameColumn = counterInfoRowsFromIds.Columns.IndexOf("ACCOUNT_NAME");
            int idFilterColumnIndex = 0;
            if (isDeivice)
            {
                idFilterColumnIndex = deviceIdColumn;
            }
            else
            {
                idFilterColumnIndex = accountIdColumn;
            }

            //remove non-view data
            foreach (DataRow row in counterInfoRowsFromIds.Rows)
            {
                object cell = row[idFilterColumnIndex];
                if (!(cell is string))
                    continue;
                string id = (string)cell;
                if (ids.Contains(id))
                {
                    string accountId = (string)row[accountIdColumn];
                    string accountName = "";
                    if (row[accountNameColumn] is string)
                        accountName = (string)row[accountNameColumn];
                    // The first row seen for an account decides its name, and later rows for the
                    // same ID are ignored.
                    if (!accountIDs.ContainsKey(accountId))
                        accountIDs[accountId] = accountName;
                }
            }
            return accountIDs;
        }

        /// <summary>
        /// Prefers the selected quick view's name. When an active manager view exists, it returns
        /// the selected manager view's name instead, and otherwise the application name.
        /// ExportCurrentView and ExportAccountingInformation use it as the worksheet name.
        /// </summary>
        private string GetCurrentViewName()
        {
            if (WorkbenchForm.Instance.SelectedQuickView != null)
                return WorkbenchForm.Instance.SelectedQuickView.ViewName;
            else if (WorkbenchForm.Instance.ActiveManagerView != null)
                return WorkbenchForm.Instance.SelectedManagerView.ViewName;
            else
                return WorkbenchForm.Instance.ApplicationName;
        }
        #endregion
        #region Interface

        /// <summary>
        /// Однакова фільтра для XML файлів в усьому застосуванні
        /// </summary>
        /// <returns></returns>
        public static string GetXmlFilter()
        {
            // A localized description and a pattern joined by |, in the SaveFileDialog filter
            // format; callers join two of these with another |.
            return ResourceService.GetString("xml_file_filter") + "|*.xml";
        }

        /// <summary>
        /// Однакова фільтра для CSV файлів в усьому застосуванні
        /// </summary>
        /// <returns></returns>
        public static string GetCsvFilter()
        {
            // Same format as GetXmlFilter with the *.csv pattern; ExportAccountIDList uses it
            // alone, so CSV is the only choice there.
            return ResourceService.GetString("csv_file_filter") + "|*.csv";
        }

        #endregion
    }

}
