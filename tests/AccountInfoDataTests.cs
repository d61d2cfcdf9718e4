/*
 * Runs AccountInfoMemoryDB's calls against a new embedded database in a fresh temporary workspace,
 * created for every test. Each test seeds devices through SaveDevice, which writes an ACC_DEVICE
 * object with per-account counter and restriction children. It then reads the data back through
 * the object and table getters, or changes it with the manage, reset, delete and workspace
 * export/import calls. Numbers in the assertions follow from SaveDevice's PRINT_TOTAL of 100 times
 * the account's position.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using ICSharpCode.Core;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Core.Services.Configuration;
using Fenvevo.Core.Services.DbController;
using Fenvevo.Core.Workspace;
using Fenvevo.Device.Data.DeviceInfoData;
using Xunit;

namespace Fenvevo.Tests
{
    /// <summary>
    /// Part 004 against a fresh embedded database in a temporary workspace, called as the other parts call it.
    /// </summary>
    public class AccountInfoDataTests
    {
        public AccountInfoDataTests()
        {
            // The workspace directory is set before CreateDatabase so the new database belongs to
            // this test's directory, and no test sees another's devices.
            Configuration.WorkspaceDirectory = WorkbenchStartTests.TempDir();
            DbControllerFactory.CreateDatabase();
        }

        /// <summary>
        /// An ACC_DEVICE object with, per account n (1, 2, ...), counters PRINT_TOTAL = 100 n and a restriction.
        /// </summary>
        private static void SaveDevice(string deviceId, int manage, params string[] accountIds)
        {
            // The device object has one key, the device ID. Each counter and restriction child is
            // keyed by device ID and account ID.
            ObjectE device = new ObjectE(deviceId) { TableName = "ACC_DEVICE" };
            device.Properties.Add("MANAGE", manage);
            // Stored as the count's text, so two accounts give "2", which GetDeviceAccountObject
            // returns as NumberAccounts.
            device.Properties.Add("NUMBER_ACCOUNTS", accountIds.Length.ToString());
            for (int n = 1; n <= accountIds.Length; n++)
            {
                ObjectE counters = new ObjectE(deviceId, accountIds[n - 1]) { TableName = "ACC_COUNTERS" };
                counters.Properties.Add("ACCOUNT_NAME", "Name " + n);
                counters.Properties.Add("ACCOUNT_SUBNAME", null);
                // The status starts as "Exceeded" with code 5, so the reset test can see
                // ResetCounters change it.
                counters.Properties.Add("ACCOUNT_STATUS", "Exceeded");
                counters.Properties.Add("ACCOUNT_STATUS_INT", 5);
                // Account 1 gets 100 and account 2 gets 200, so a device saved with accounts "1"
                // and "2" sums to 300.
                counters.Properties.Add("PRINT_TOTAL", 100 * n);
                counters.Properties.Add("UPDATED", new DateTime(2024, 1, 2, 3, 4, 5));
                ObjectE restrictions = new ObjectE(deviceId, accountIds[n - 1]) { TableName = "ACC_RESTRICTIONS" };
                restrictions.Properties.Add("PRINT_TOTAL_R", "1(1000)");
                device.InnerObjects.Add(counters);
                device.InnerObjects.Add(restrictions);
            }
            // The device and all its inner objects are written in one call.
            AccountInfoMemoryDB.InsertUpdateAccountingEntry(deviceId, device, true);
        }

        private static DataRow Row(DataTable table, string filter)
        {
            // Single throws when the filter matches no row or more than one, so every lookup also
            // checks that the row is unique.
            return table.Select(filter).Single();
        }

        [Fact]
        public void SavedTreeReadsBackPerDevicePerAccountAndSummed()
        {
            ObjectEntry info = new ObjectEntry("dev1");
            // The display name is stored only in the device info table. GetAccountingDevices is
            // expected to join it in as DISPLAY_NAME, while dev2 gets none.
            info.Properties[DeviceInfoDBConstant.GetPropertyName("DISPLAY_NAME")] = "Printer 1";
            DeviceInfoMemoryDB.InsertUpdateDeviceInfo(info);
            SaveDevice("dev1", 1, "1", "2");
            SaveDevice("dev2", 1, "1");

            AccountingDevice device = AccountInfoMemoryDB.GetDeviceAccountObject("dev1", false, false);
            Assert.Equal(1, device.Manage);
            Assert.Equal("2", device.NumberAccounts);
            Assert.Equal(new[] { "1", "2" }, device.AccountsCounters.Select(a => a.AccountID).OrderBy(id => id));
            var account = AccountInfoMemoryDB.GetAccountObject("dev1", "2");
            // Integer fields read back as long. CopyTotal is null because SaveDevice never sets
            // it, and the subname stays null as saved.
            Assert.Equal(new object[] { "Name 2", null, 5L, 200L, null, "1(1000)", new DateTime(2024, 1, 2, 3, 4, 5) },
                new object[] { account.AccountName, account.AccountSubName, account.AccountStatusInt, account.PrintTotal, account.CopyTotal, account.PrintTotalR, account.Updated });

            DataTable devices = AccountInfoMemoryDB.GetAccountingDevices();
            Assert.Equal(2, devices.Rows.Count);
            DataRow dev1 = Row(devices, "DEVICE_ID = 'dev1'");
            // dev1's PRINT_TOTAL is 100 + 200 = 300, read back as decimal, while MANAGE comes back
            // as an int.
            Assert.Equal(new object[] { "Printer 1", 1, 300m }, new[] { dev1["DISPLAY_NAME"], dev1["MANAGE"], dev1["PRINT_TOTAL"] });
            DataTable accounts = AccountInfoMemoryDB.GetAccounts();
            // The accounts table sums each account over all devices. Account 1 has 100 on dev1 and
            // 100 on dev2, giving 200. Account 2 has 200 on dev1 only.
            Assert.Equal(200m, Row(accounts, "ACCOUNT_ID = '1'")["PRINT_TOTAL"]);
            Assert.Equal(200m, Row(accounts, "ACCOUNT_ID = '2'")["PRINT_TOTAL"]);
            DataTable counters = AccountInfoMemoryDB.GetCountersByAccountID("1");
            // Account 1 has counter rows on both devices. They are sorted because the table's row
            // order isn't asserted.
            Assert.Equal(new[] { "dev1", "dev2" }, counters.Rows.Cast<DataRow>().Select(r => (string)r["DEVICE_ID"]).OrderBy(id => id));
        }

        [Fact]
        public void ChangeManageOnManagesAndOffDropsTheDeviceAccounts()
        {
            SaveDevice("dev1", 0, "1");
            // The device was saved with MANAGE 0, so it starts unmanaged.
            Assert.False(AccountInfoMemoryDB.IsDeviceManaged("dev1"));

            AccountInfoMemoryDB.ChangeManage("dev1", true);
            Assert.True(AccountInfoMemoryDB.IsDeviceManaged("dev1"));
            // Turning management on keeps the device's single account row.
            Assert.Equal(1, AccountInfoMemoryDB.GetDeviceCounters("dev1").Rows.Count);

            AccountInfoMemoryDB.ChangeManage("dev1", false);
            Assert.False(AccountInfoMemoryDB.IsDeviceManaged("dev1"));
            // Turning it off removes the device's counter rows.
            Assert.Equal(0, AccountInfoMemoryDB.GetDeviceCounters("dev1").Rows.Count);
            // The device object itself remains after management is turned off.
            Assert.NotNull(AccountInfoMemoryDB.GetDeviceAccountObject("dev1", true, false));
        }

        [Fact]
        public void ResetCountersZeroesSetCountersOfTheChosenDevicesOrAccounts()
        {
            SaveDevice("dev1", 1, "1", "2");
            SaveDevice("dev2", 1, "1", "2");

            // The list overload resets every account of each listed device and leaves the other
            // devices alone.
            AccountInfoMemoryDB.ResetCounters(new List<string> { "dev1" });
            var reset = AccountInfoMemoryDB.GetAccountObject("dev1", "2");
            // Only counters that were set are zeroed: CopyTotal stays null. The status returns to
            // "Normal" with code 1.
            Assert.Equal(new object[] { 0L, null, "Normal", 1L }, new object[] { reset.PrintTotal, reset.CopyTotal, reset.AccountStatus, reset.AccountStatusInt });
            Assert.Equal(100L, AccountInfoMemoryDB.GetAccountObject("dev2", "1").PrintTotal);

            // The dictionary overload resets only the listed accounts of each device. Account 1 on
            // dev2 drops to 0, and account 2 keeps its 200.
            AccountInfoMemoryDB.ResetCounters(new Dictionary<string, List<string>> { { "dev2", new List<string> { "1" } } });
            Assert.Equal(0L, AccountInfoMemoryDB.GetAccountObject("dev2", "1").PrintTotal);
            Assert.Equal(200L, AccountInfoMemoryDB.GetAccountObject("dev2", "2").PrintTotal);
        }

        [Fact]
        public void DeleteAccountsRemovesCountersAndRestrictionsOfThoseAccountsOnly()
        {
            SaveDevice("dev1", 1, "1", "2");
            SaveDevice("dev2", 1, "1");

            AccountInfoMemoryDB.DeleteAccounts("dev1", new List<string> { "1" });

            Assert.False(AccountInfoMemoryDB.IsAccountExistOnDevice("dev1", "1"));
            // GetAccountObject still returns an object for the removed account, and its
            // restriction value is gone.
            Assert.Null(AccountInfoMemoryDB.GetAccountObject("dev1", "1").PrintTotalR);
            Assert.True(AccountInfoMemoryDB.IsAccountExistOnDevice("dev1", "2"));
            // The same account ID on another device is untouched.
            Assert.True(AccountInfoMemoryDB.IsAccountExistOnDevice("dev2", "1"));
        }

        [Fact]
        public void DeleteDeviceRemovesTheDeviceAndItsAccounts()
        {
            SaveDevice("dev1", 1, "1");
            SaveDevice("dev2", 1, "1");

            AccountInfoMemoryDB.DeleteDevice("dev1");

            Assert.Null(AccountInfoMemoryDB.GetDeviceAccountObject("dev1", false, false));
            // Account 1 now has counters only on dev2.
            Assert.Equal(new[] { "dev2" }, AccountInfoMemoryDB.GetCountersByAccountID("1").Rows.Cast<DataRow>().Select(r => (string)r["DEVICE_ID"]));
            Assert.Equal(1, AccountInfoMemoryDB.GetAccountingDevices().Rows.Count);
        }

        [Fact]
        public void WorkspaceExportImportsIntoAnEmptyDatabase()
        {
            string addIn = Path.Combine(Path.GetDirectoryName(typeof(AccountInfoMemoryDB).Assembly.Location), "AddIns", "Fenvevo.Account.Data.AccountInfoData.addin");
            // The data add-in is loaded only when no node exists yet at IMPORT_EXPORT_PATH. The
            // tree keeps that node across tests.
            if (AddInTree.GetTreeNode(WorkspaceManager.IMPORT_EXPORT_PATH, false) == null)
                AddInTree.LoadFile(addIn);
            SaveDevice("dev1", 1, "1", "2");
            string exportDir = WorkbenchStartTests.TempDir();
            WorkspaceManager.Export(exportDir);

            // Switching to a new workspace directory gives a database without dev1, which the next
            // assertion confirms before the import.
            Configuration.WorkspaceDirectory = WorkbenchStartTests.TempDir();
            Assert.Null(AccountInfoMemoryDB.GetDeviceAccountObject("dev1", false, false));
            // Importing the exported folder must bring back both accounts together with their
            // counters and restrictions.
            WorkspaceManager.Import(exportDir);

            AccountingDevice device = AccountInfoMemoryDB.GetDeviceAccountObject("dev1", false, false);
            Assert.Equal(2, device.AccountsCounters.Count);
            var account = AccountInfoMemoryDB.GetAccountObject("dev1", "2");
            Assert.Equal(new object[] { 200L, "1(1000)" }, new object[] { account.PrintTotal, account.PrintTotalR });
        }
    }
}
