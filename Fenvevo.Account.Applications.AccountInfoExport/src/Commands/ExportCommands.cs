using System.Windows.Forms;
using Fenvevo.Core.Workbench;
using Fenvevo.Account.Applications.AccountInfo;

namespace Fenvevo.Account.Applications.AccountInfoExport.Commands
{
    // The menu and toolbar entries of the accounting views (002 add-in file) that start the exports and the counter summary.

    public class ExportViewCommand : AbstractKMMenuCommand
    {
        public override void Run() { Export.Instance.ExportCurrentView(false); }
    }

    public class ExportListCommand : AbstractKMMenuCommand
    {
        public override void Run() { Export.Instance.ExportCurrentView(true); }
    }

    public class ExportAccountInformationCommand : AbstractKMMenuCommand
    {
        public override void Run() { Export.Instance.ExportAccountingInformation(Export.AccountingDataExportType.AccountingInformation); }
    }

    public class ExportCounterInformationCommand : AbstractKMMenuCommand
    {
        public override void Run() { Export.Instance.ExportAccountingInformation(Export.AccountingDataExportType.CounterInformation); }
    }

    public class ExportAccountIDListCommand : AbstractKMMenuCommand
    {
        public override void Run() { Export.Instance.ExportAccountIDList(); }
    }

    /// <summary>
    /// Shows the summed counters of the quick views under the selected node of the view tree.
    /// </summary>
    public class CounterSummaryCommand : AbstractKMToolCommand
    {
        public override void Run()
        {
            AccountType type = AccountInfo.AccountInfo.TypeListView == AccountType.AccountsView
                ? AccountType.AccountsView : AccountType.AccountingDevicesView;
            new CounterSummary.CounterSummary(type).ShowDialog(WorkbenchForm.Instance);
        }
    }
}
