/*
 * Tests the account polling service end to end against a StandIn device and a fresh database in a
 * temporary workspace. Each test registers the device in the device table through AddStandIn and
 * waits for polling to create its accounting row. Refresh collects the ACCOUNT_POLLING_RESULT
 * events that a refresh raises, and Wait polls a condition until it holds. Dispose stops the
 * activator, removes the AccountPolling event handlers and disposes the device, which the tests
 * store in the shared standIn field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Fenvevo.Account.Controllers.AccountController;
using Fenvevo.Account.Controllers.AccountController.ValueObjects;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Account.Services.AccountInfoPolling;
using Fenvevo.Account.Services.AccountInfoPolling.Api;
using Fenvevo.Core.Extension;
using Fenvevo.Core.Services.Configuration;
using Fenvevo.Core.Services.DbController;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Services.Scheduler;
using Fenvevo.Device.Data.DeviceInfoData;
using Quartz;
using Quartz.Impl.Matchers;
using Xunit;
using Properties = Fenvevo.Account.Services.AccountInfoPolling.AccountPolling.AccountPollingProperties;

namespace Fenvevo.Tests
{
    /// <summary>
    /// Part 007 against the printer stand-in and a temporary database. Its activator is initialized
    /// as the workbench does, so that adding the stand-in to the device table gives it its polling
    /// record and its accounting row.
    /// </summary>
    public sealed class AccountPollingTests : IDisposable
    {
        private readonly IActivator activator;
        private StandIn standIn;

        public AccountPollingTests()
        {
            // Every test instance gets its own workspace and database, so rows from earlier tests
            // cannot affect these assertions.
            Configuration.WorkspaceDirectory = WorkbenchStartTests.TempDir();
            DbControllerFactory.CreateDatabase();
            // The activator type is looked up by name in AccountPolling's assembly and created
            // through reflection.
            activator = (IActivator)Activator.CreateInstance(typeof(AccountPolling).Assembly.GetType("Fenvevo.Account.Services.AccountInfoPolling.Activator"));
            activator.Initialize(new Dictionary<string, string[]>());
        }

        public void Dispose()
        {
            activator.Stop(new Dictionary<string, string[]>());
            IEventManager events = EventManagerFactory.GetEventManager();
            // The handlers being removed are static members of AccountPolling, so they are
            // detached from the event manager that the factory returns.
            events.RemoveHandler("EVENT_DEVICE_MANAGE", AccountPolling.HandleManagedChangedEvent);
            events.RemoveHandler("EVENT_TYPE_ADD_EXISTING_DEVICE", AccountPolling.DiscoveryNewDeviceEvent);
            events.RemoveHandler("EVENT_DEVICE_INFO_DATA_NEW_DEVICE", AccountPolling.DiscoveryNewDeviceEvent);
            events.RemoveHandler("delete_devices_event", AccountPolling.HandleDeleteDevicesEvent);
            // The field is null when no device was added, or when a test has already disposed the
            // device and cleared the field.
            if (standIn != null)
                standIn.Dispose();
        }

        /// <summary>
        /// Starts the stand-in, adds it with its communication settings to the device table and waits
        /// for its accounting row; returns its device ID.
        /// </summary>
        private string AddStandIn(string model)
        {
            standIn = new StandIn(model);
            // The device ID comes from the HTTP port, so a device on port 8080 becomes
            // "standin-8080".
            string deviceId = "standin-" + standIn.Http;
            ObjectEntry entry = new ObjectEntry(deviceId);
            // Column names are mapped through GetPropertyName to the property keys that
            // ObjectEntry uses.
            Action<string, object> set = (column, value) => entry.Properties[DeviceInfoDBConstant.GetPropertyName(column)] = value;
            set("IP_ADDRESS", "127.0.0.1");
            set("SNMP_PORT", standIn.Snmp);
            set("HTTP_PORT", standIn.Http);
            set("TCP_PORT", standIn.Tcp);
            set("SNMP_COMMUNITY", "public");
            set("LOGIN_USER", "Admin");
            set("LOGIN_PASSWORD", "Admin");
            set("ADMIN_CODE", "1234");
            set("MODEL_NAME", model);
            DeviceInfoMemoryDB.InsertUpdateDeviceInfo(entry);
            // Inserting the device should make polling create the accounting row. The polling
            // record is checked only after that row exists.
            Wait(() => AccountInfoMemoryDB.GetDeviceAccountObject(deviceId, true, false) != null);
            Assert.NotNull(AccountPolling.Manager.GetAccountPollingRecord(deviceId));
            return deviceId;
        }

        private static void Wait(Func<bool> done, int timeout = 10000)
        {
            // Checks every 100 ms. With the default 10000 ms timeout, the loop sleeps 100 times
            // and fails the assertion on the 101st false check.
            for (int waited = 0; !done(); waited += 100)
            {
                Assert.True(waited < timeout, "timed out");
                Thread.Sleep(100);
            }
        }

        /// <summary>The ACCOUNT_POLLING_RESULT events fired while the refresh runs, the last one last.</summary>
        private static List<AccountPollingResult> Refresh(Action refresh)
        {
            List<AccountPollingResult> results = new List<AccountPollingResult>();
            // Stores a clone of each result rather than the event's own object.
            GlobalEventHandler onResult = (s, e) => results.Add((AccountPollingResult)((AccountPollingResult)e["ACCOUNT_POLLING_RESULT"]).Clone());
            EventManagerFactory.GetEventManager().AddHandler("ACCOUNT_POLLING_RESULT", onResult);
            try
            {
                refresh();
            }
            finally
            {
                // Removed in finally so the handler does not outlive a refresh that throws.
                EventManagerFactory.GetEventManager().RemoveHandler("ACCOUNT_POLLING_RESULT", onResult);
            }
            Assert.NotEmpty(results);
            return results;
        }

        private static string[] Codes(IEnumerable<string> codes)
        {
            // Upper-casing and sorting makes the comparison ignore case and order, so
            // {"Other","1003","1002"} becomes {"1002","1003","OTHER"}.
            return codes.Select(c => c.ToUpperInvariant()).OrderBy(c => c).ToArray();
        }

        [Theory]
        [InlineData(AccountControllerTests.Soap)]
        [InlineData(AccountControllerTests.SnmpWc2)]
        public void RefreshSavesWhatTheDeviceHoldsAndDropsAccountsGoneFromIt(string model)
        {
            string deviceId = AddStandIn(model);
            IAccountController controller = standIn.Unlocked();
            AccountsValue limited = new AccountsValue("1002") { AccountName = "Design", AccountSubName = "Design sub" };
            limited.BalLimitValue.BalLim_PrinterTotal = balanceLimits.CounterLimit;
            limited.BalItemValue.BalItem_PrinterTotal = 500;
            controller.EditAccount(limited);
            // Reads the account list before locking, as the source of truth for what the device
            // holds.
            List<AccountsValue> held = controller.GetAccountList().ToList();
            controller.LockSecurity();

            AccountPollingResult result = Refresh(() => AccountPolling.RefreshDeviceImmediate(deviceId, Properties.All)).Last();
            Assert.True(result.Result, result.Reason);
            Assert.Equal(100, result.Progress);
            AccountingDevice saved = AccountInfoMemoryDB.GetDeviceAccountObject(deviceId, false, false);
            // The later check expects 1002, 1003 and OTHER once 1001 is removed. So "3" counts the
            // numbered accounts 1001 to 1003 and leaves out the OTHER entry.
            Assert.Equal("3", saved.NumberAccounts);
            Assert.Equal(Codes(held.Select(a => a.AccountID)), Codes(saved.AccountsCounters.Select(a => a.AccountID)));
            // The OTHER entry is excluded in either spelling from the per-field comparison.
            foreach (AccountsValue account in held.Where(a => a.AccountID != "OTHER" && a.AccountID != "Other"))
            {
                var savedAccount = AccountInfoMemoryDB.GetAccountObject(deviceId, account.AccountID);
                // Assert.Equal compares the array elements with Equals, and a boxed int 5 does not
                // equal a boxed long 5, so the device counts are cast to long.
                Assert.Equal(new object[] { account.AccountName, account.AccountSubName, (long)account.Count_PrinterTotal, (long)account.Count_CopyTotal },
                    new object[] { savedAccount.AccountName, savedAccount.AccountSubName, savedAccount.PrintTotal, savedAccount.CopyTotal });
            }
            var design = AccountInfoMemoryDB.GetAccountObject(deviceId, "1002");
            Assert.Equal("1(500)", design.PrintTotalR);
            // Status 4 is expected once the print total reaches the 500 limit, otherwise 1. For
            // example, 600 gives 4 and 20 gives 1.
            Assert.Equal(design.PrintTotal >= 500 ? 4L : 1L, design.AccountStatusInt);

            controller = standIn.Unlocked();
            controller.RemoveAccounts(new[] { new AccountsValue("1001") });
            controller.LockSecurity();
            // This second refresh asks only for the account list, through the multi-device entry
            // point.
            result = Refresh(() => AccountPolling.RefreshDevices(new List<string> { deviceId }, Properties.AccountList)).Last();
            Assert.True(result.Result, result.Reason);
            Assert.Equal(new[] { "1002", "1003", "OTHER" }, Codes(AccountInfoMemoryDB.GetDeviceAccountObject(deviceId, false, false).AccountsCounters.Select(a => a.AccountID)));
            // The account row for 1001 is still returned, but its print total text is expected to
            // be cleared.
            Assert.Null(AccountInfoMemoryDB.GetAccountObject(deviceId, "1001").PrintTotalR);
        }

        [Fact]
        public void RefreshOfAStoppedDeviceFailsWithAReason()
        {
            string deviceId = AddStandIn(AccountControllerTests.Soap);
            // The device is stopped after registration, so the refresh must reach a device that no
            // longer answers.
            standIn.Dispose();
            // Cleared so Dispose does not dispose the device a second time.
            standIn = null;

            AccountPollingResult result = Refresh(() => AccountPolling.RefreshDeviceImmediate(deviceId, Properties.All)).Last();
            Assert.False(result.Result);
            Assert.True(result.IsTimeout);
            Assert.False(string.IsNullOrEmpty(result.Reason));
            Assert.Equal("NOT CONNECTED", DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "DEVICE_STATUS"));
            // A single-account refresh is expected to return a non-empty message rather than
            // succeed.
            Assert.False(string.IsNullOrEmpty(AccountPolling.RefreshAccount(deviceId, "1001")));
        }

        /// <summary>The first time after now on a day that <paramref name="day"/> takes, at hour:minute.</summary>
        private static DateTime Next(Func<DateTime, bool> day, int hour, int minute)
        {
            DateTime now = DateTime.Now;
            // Starts with today and moves one day at a time. The time must be strictly after now:
            // if now is Wednesday 14:00, Wednesday 13:45 is skipped and the following Wednesday is
            // returned.
            for (DateTime date = now.Date; ; date = date.AddDays(1))
            {
                DateTime time = date.AddHours(hour).AddMinutes(minute);
                if (day(time) && time > now)
                    return time;
            }
        }

        [Fact]
        public void AManagedDevicesRecordGivesItsCronTriggerAndItsJobPollsTheDevice()
        {
            string deviceId = AddStandIn(AccountControllerTests.SnmpWc2);
            IScheduler scheduler = SchedulerManagerFactory.GetSchedulerManager().GetDefaultScheduler();
            // Polling jobs are identified by a name in the "default" group that contains "DeviceID
            // <id> :".
            Func<List<JobKey>> jobs = () => scheduler.GetJobKeys(GroupMatcher<JobKey>.GroupEquals("default"))
                .Where(k => k.Name.Contains("DeviceID " + deviceId + " :")).ToList();
            // Single throws unless there is exactly one matching job with exactly one trigger.
            Func<DateTime> nextFireTime = () => scheduler.GetTriggersOfJob(jobs().Single()).Single().GetNextFireTimeUtc().Value.LocalDateTime;
            // No job exists until the device is managed.
            Assert.Empty(jobs());

            AccountInfoMemoryDB.ChangeManage(deviceId, true);
            Wait(() => jobs().Count == 1);

            AccountPollingRecord record = AccountPolling.Manager.GetAccountPollingRecord(deviceId);
            record.Mode = AccountPollingRecord.AccountPollingMode.Weekly;
            record.Weekday = AccountPollingRecord.Weekdays.Wednesday;
            // Only the hour and minute count here; the expected time takes no date from this
            // value.
            record.Time = new DateTime(2000, 1, 1, 13, 45, 0);
            AccountPolling.Manager.SetAccountPollingRecord(record);
            Assert.Equal(Next(t => t.DayOfWeek == DayOfWeek.Wednesday, 13, 45), nextFireTime());

            record.Mode = AccountPollingRecord.AccountPollingMode.Monthly;
            // Day 32 is expected to fire on the last day of each month, for example 30 in April
            // and 28 or 29 in February.
            record.MonthDay = 32;
            AccountPolling.Manager.SetAccountPollingRecord(record);
            Assert.Equal(Next(t => t.Day == DateTime.DaysInMonth(t.Year, t.Month), 13, 45), nextFireTime());
            Assert.Equal(AccountPollingRecord.AccountPollingMode.Monthly, AccountPolling.Manager.GetAccountPollingRecord(deviceId).Mode);

            scheduler.TriggerJob(jobs().Single());
            // The manual run is expected to save four account counters. It gets 30 seconds because
            // the job polls the device.
            Wait(() => AccountInfoMemoryDB.GetDeviceAccountObject(deviceId, false, false).AccountsCounters.Count == 4, 30000);
            // Waits for the job to finish before the device status is read.
            Wait(() => scheduler.GetCurrentlyExecutingJobs().Count == 0);
            Assert.Equal("READY", DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "DEVICE_STATUS"));
        }
    }
}
