/*
 * Integration tests that drive account controllers against a printer simulator started as a
 * separate mono process for each test. StandIn picks free loopback ports for HTTP, SNMP and TCP,
 * passes them and the model name on the command line, and waits for the process to print "ready".
 * Its Params method points an AdaptorParams at those ports, and the controller the tests call
 * reads and writes accounts through them. Each test follows the same order: start the simulator,
 * get an unlocked controller, act, read back, then Dispose sends "quit". The models cover the SOAP
 * controller and two SNMP variants, so most tests run once per model.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Fenvevo.Account.Controllers.AccountController;
using Fenvevo.Account.Controllers.AccountController.Exceptions;
using Fenvevo.Account.Controllers.AccountController.KMWSDL;
using Fenvevo.Account.Controllers.AccountController.SNMP;
using Fenvevo.Account.Controllers.AccountController.ValueObjects;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Interfaces;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Services.Messaging;
using Xunit;

namespace Fenvevo.Tests
{
    /// <summary>
    /// The printer stand-in (bin/PrinterStandIn.exe) run by mono on free loopback ports, with three
    /// accounts (1001..1003) besides "Other".
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        /// <summary>
        /// Owned by this instance; Dispose sends it "quit" and then disposes it, even if the write
        /// fails.
        /// </summary>
        private readonly Process process;
        public readonly string Model;
        /// <summary>
        /// Set once in the constructor and reused by Params and Unlocked, so every controller built
        /// for this instance reaches the same process.
        /// </summary>
        public readonly int Http, Snmp, Tcp;

        /// <summary>
        /// The strings that part 001's activator registers when the program starts: the controllers' messages
        /// (e.g. exc_timeout) are looked up among them.
        /// </summary>
        static StandIn()
        {
            new Fenvevo.Account.Applications.AccountInfo.Activator().Initialize(null);
        }

        public StandIn(string model, string extra = "")
        {
            Model = model;
            // Each port is probed and then released, so the simulator can bind it itself; SNMP
            // needs a UDP port, HTTP and TCP need stream ports.
            Http = FreePort(SocketType.Stream, ProtocolType.Tcp);
            Snmp = FreePort(SocketType.Dgram, ProtocolType.Udp);
            Tcp = FreePort(SocketType.Stream, ProtocolType.Tcp);
            // The simulator executable is looked up next to the test assembly, wherever the test
            // runner loads it from.
            string exe = Path.Combine(Path.GetDirectoryName(typeof(StandIn).Assembly.Location), "PrinterStandIn.exe");
            // The extra string is appended as given, so it can carry several flags, for example
            // "--name lobby-printer --serial SN42" or "--asleep". The default empty string leaves
            // only a trailing space.
            ProcessStartInfo start = new ProcessStartInfo("mono", string.Format("\"{0}\" --model \"{1}\" --http {2} --snmp {3} --tcp {4} {5}", exe, model, Http, Snmp, Tcp, extra))
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true
            };
            process = Process.Start(start);
            // Blocks until the simulator writes its first line. Any first line other than "ready"
            // fails the test before a controller is built.
            Assert.Equal("ready", process.StandardOutput.ReadLine());
        }

        /// <summary>
        /// A single generator shared by all instances, so successive calls continue one random
        /// sequence.
        /// </summary>
        private static readonly Random ports = new Random();

        /// <summary>
        /// A free port below the ephemeral range: a client socket given the stand-in's port as its own
        /// would take the requests meant for the stand-in. Mono lets every socket share its address: the
        /// trial socket does not, so that a UDP port another stand-in holds is not taken as free.
        /// </summary>
        private static int FreePort(SocketType type, ProtocolType protocol)
        {
            // Keeps trying random ports until a bind succeeds; a SocketException just means the
            // port is taken.
            while (true)
            {
                // The upper bound of Next is exclusive, so candidates fall between 20000 and
                // 31999.
                int port = ports.Next(20000, 32000);
                try
                {
                    using (Socket s = new Socket(AddressFamily.InterNetwork, type, protocol))
                    {
                        s.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, false);
                        s.Bind(new IPEndPoint(IPAddress.Loopback, port));
                    }
                    // The using block has closed the trial socket by now, so the returned port is
                    // unbound again.
                    return port;
                }
                catch (SocketException)
                {
                }
            }
        }

        /// <summary>
        /// The defaults "Admin" and "1234" are the credentials the simulator accepts at first. The
        /// login and administrator-code tests pass other values to get a refusal, or the new code
        /// after a change.
        /// </summary>
        public AdaptorParams Params(string password = "Admin", string adminCode = "1234")
        {
            AdaptorParams p = new AdaptorParams();
            // The SOAP controller reaches the simulator over HTTP, while SNMP and TCP use the
            // host/port pairs set below; all of them target loopback.
            p.AdaptorSoapParams.Uri = "http://127.0.0.1:" + Http;
            p.AdaptorLoginParams.IsLocalAuthentication = true;
            p.AdaptorLoginParams.UserAccessLoginForAccounting = "Admin";
            p.AdaptorLoginParams.UserAccessPasswordForAccounting = password;
            p.AdaptorLoginParams.AccountAdministrationCode = adminCode;
            p.AdaptorSnmpParams.Host = "127.0.0.1";
            p.AdaptorSnmpParams.Port = Snmp;
            p.AdaptorTcpParams.Host = "127.0.0.1";
            p.AdaptorTcpParams.Port = Tcp;
            return p;
        }

        /// <summary>The controller for the stand-in, unlocked as callers do before a job.</summary>
        public IAccountController Unlocked()
        {
            // The device name embeds the HTTP port, so controllers for different simulator
            // processes get different names.
            IAccountController controller = AccountController.GetController(Params(), Model, "device-" + Http);
            // A refused login does not return false here: AccountAuthenticationException
            // propagates, which the administrator-code test relies on.
            Assert.True(controller.UnlockSecurity());
            return controller;
        }

        public void Dispose()
        {
            try
            {
                // Asks the simulator to exit, waits up to five seconds, and kills it if it is
                // still running.
                process.StandardInput.WriteLine("quit");
                if (!process.WaitForExit(5000))
                    process.Kill();
            }
            finally
            {
                process.Dispose();
            }
        }
    }

    public class AccountControllerTests
    {
        // A SOAP model (WC3) and two SNMP models (WC2, SF) of Conf/AccountModelGroup.xml.
        public const string Soap = "FV-C4050 MFP", SnmpWc2 = "FV-M2530 MFP", SnmpSf = "FV-C2540 MFP";

        /// <summary>
        /// Derives the sub name from the name, for example "Sales" gives "Sales sub", so read-back
        /// tests can check both fields.
        /// </summary>
        private static AccountsValue NewAccount(string code, string name)
        {
            return new AccountsValue(code) { AccountName = name, AccountSubName = name + " sub" };
        }

        [Fact]
        public void GetControllerChoosesSoapForWc3AndSnmpForOtherModels()
        {
            using (StandIn device = new StandIn(Soap))
            {
                // The controller type depends only on the model string; the same simulator's
                // parameters serve all three models here.
                Assert.IsType<KMWSDLAccountController>(AccountController.GetController(device.Params(), Soap, "d"));
                Assert.IsType<SNMPAccountController>(AccountController.GetController(device.Params(), SnmpWc2, "d"));
                Assert.IsType<SNMPAccountController>(AccountController.GetController(device.Params(), SnmpSf, "d"));
                // A model name that is not listed raises an AccountControllerException subtype
                // instead of returning null.
                Assert.ThrowsAny<AccountControllerException>(() => AccountController.GetController(device.Params(), "No Such Model", "d"));
            }
            // Model facts come from GetDeviceModel without any device, for example 20 as
            // MaxAccount for the WC2 model.
            Assert.True(AccountController.GetDeviceModel(SnmpSf).IsMFP);
            Assert.Equal(20, AccountController.GetDeviceModel(SnmpWc2).MaxAccount);
        }

        [Theory]
        [InlineData(Soap)]
        [InlineData(SnmpWc2)]
        [InlineData(SnmpSf)]
        public void ReadsTheAccountListWithCounters(string model)
        {
            using (StandIn device = new StandIn(model))
            {
                IAccountController controller = device.Unlocked();
                AccountsListValue list = controller.GetAccountList();

                // The count is 3 while the list holds 4 entries, because "Other" is listed but not
                // counted.
                Assert.Equal(3, controller.GetAccountCount());
                Assert.Equal(new[] { "1001", "1002", "1003", "OTHER" }, list.Select(a => a.AccountID.ToUpperInvariant()));
                Assert.Equal("Account 2", list.First(a => a.AccountID == "1002").AccountName);
                Assert.All(list, a => Assert.True(a.Count_PrinterTotal > 0));
                // The first three counters must differ, otherwise the comparison with
                // GetAccount("1001") below could pass against the wrong account.
                Assert.Equal(3, list.Select(a => a.Count_PrinterTotal).Take(3).Distinct().Count());
                Assert.Equal(list.First().Count_PrinterTotal, controller.GetAccount("1001").Count_PrinterTotal);
                // The controller can be locked again after the reads.
                Assert.True(controller.LockSecurity());
            }
        }

        [Theory]
        [InlineData(Soap)]
        [InlineData(SnmpWc2)]
        [InlineData(SnmpSf)]
        public void AddsAccountsAndReportsEachResult(string model)
        {
            using (StandIn device = new StandIn(model))
            {
                IAccountController controller = device.Unlocked();
                int reported = 0;
                // Sums Count over every ACCOUNT_CONTROLLER_RESULT event, so the total is 2 whether
                // the controller reports the two additions in one event or in two.
                GlobalEventHandler onResult = (s, e) => reported += ((AccountsControllerResult)e["ACCOUNT_CONTROLLER_RESULT"]).Count;
                // The event manager is shared by the whole process. The handler is removed in
                // finally so it does not keep counting events from later tests.
                EventManagerFactory.GetEventManager().AddHandler("ACCOUNT_CONTROLLER_RESULT", onResult);
                try
                {
                    controller.AddAccounts(new[] { NewAccount("2001", "Sales"), NewAccount("2002", "Service") });
                }
                finally
                {
                    EventManagerFactory.GetEventManager().RemoveHandler("ACCOUNT_CONTROLLER_RESULT", onResult);
                }

                Assert.Equal(2, reported);
                // Three existing accounts plus the two added gives 5.
                Assert.Equal(5, controller.GetAccountCount());
                AccountsValue added = controller.GetAccount("2002");
                Assert.Equal("Service", added.AccountName);
                Assert.Equal("Service sub", added.AccountSubName);
                // A newly added account starts with a zero counter.
                Assert.Equal(0, added.Count_PrinterTotal);
            }
        }

        [Theory]
        [InlineData(Soap)]
        [InlineData(SnmpWc2)]
        [InlineData(SnmpSf)]
        public void EditsAnAccountsNamesAndLimit(string model)
        {
            using (StandIn device = new StandIn(model))
            {
                IAccountController controller = device.Unlocked();
                AccountsValue account = NewAccount("1002", "Design");
                // Sets both a limit kind and a balance item, so the edit must carry values beyond
                // the names.
                account.BalLimitValue.BalLim_PrinterTotal = balanceLimits.CounterLimit;
                account.BalItemValue.BalItem_PrinterTotal = 500;
                controller.EditAccount(account);

                AccountsValue read = controller.GetAccount("1002");
                Assert.Equal("Design", read.AccountName);
                Assert.Equal("Design sub", read.AccountSubName);
                Assert.Equal(balanceLimits.CounterLimit, read.BalLimitValue.BalLim_PrinterTotal);
                Assert.Equal(500, read.BalItemValue.BalItem_PrinterTotal);
                // Editing 1002 must leave the other accounts unchanged.
                Assert.Equal("Account 1", controller.GetAccount("1001").AccountName);
            }
        }

        [Theory]
        [InlineData(Soap)]
        [InlineData(SnmpWc2)]
        [InlineData(SnmpSf)]
        public void RemovesSomeAccountsAndThenAllButOther(string model)
        {
            using (StandIn device = new StandIn(model))
            {
                IAccountController controller = device.Unlocked();
                // Removal needs only the account codes; the other fields stay at their defaults.
                controller.RemoveAccounts(new[] { new AccountsValue("1001"), new AccountsValue("1003") });
                Assert.Equal(new[] { "1002", "OTHER" }, controller.GetAccountList().Select(a => a.AccountID.ToUpperInvariant()));

                controller.RemoveAllAccounts();
                // After removing everything the count is 0, but "Other" remains as the only list
                // entry.
                Assert.Equal(0, controller.GetAccountCount());
                Assert.Equal("OTHER", controller.GetAccountList().Single().AccountID.ToUpperInvariant());
            }
        }

        [Theory]
        [InlineData(Soap)]
        [InlineData(SnmpWc2)]
        [InlineData(SnmpSf)]
        public void ResetsOneAccountsCountersThenAllCounters(string model)
        {
            using (StandIn device = new StandIn(model))
            {
                IAccountController controller = device.Unlocked();
                controller.ResetAccountCounter(new AccountsValue("1001"));
                Assert.Equal(0, controller.GetAccount("1001").Count_PrinterTotal);
                // Resetting one account must not touch the others, so 1002 still has a positive
                // counter.
                Assert.True(controller.GetAccount("1002").Count_PrinterTotal > 0);

                controller.ResetAllAccountCounters();
                Assert.All(controller.GetAccountList(), a => Assert.Equal(0, a.Count_PrinterTotal));
            }
        }

        [Theory]
        [InlineData(Soap)]
        [InlineData(SnmpWc2)]
        [InlineData(SnmpSf)]
        public void ReadsAndChangesTheDeviceAccountingSettings(string model)
        {
            using (StandIn device = new StandIn(model))
            {
                IAccountController controller = device.Unlocked();
                // These asserts pin the settings the simulator starts with, so the changes below
                // are real changes and not already the stored values.
                AccountsDeviceValue value = controller.GetDeviceAccountSettings();
                Assert.True(value.MfpModel);
                Assert.Equal(3, value.AccountsNum);
                Assert.Equal(accountModesMain.ON, value.AccountModeMain);
                Assert.Equal(balancePatterns.Spilit, value.BalancePattern);
                Assert.Equal(errorCancels.Illegal_ON_Exceeded_Subsequently, value.ErrorCancel);
                Assert.Equal(printPermittions.Permit, value.PrintPermittion);
                Assert.Equal(5, value.MediaSize.Count);

                value.AccountModeMain = accountModesMain.OFF;
                value.BalancePattern = balancePatterns.Total;
                value.ErrorCancel = errorCancels.Illegal_ON_Exceeded_Immediately;
                value.PrintPermittion = printPermittions.Prohibit;
                value.MediaSize[0] = "LETTER";
                // All five settings are written in one call and then read back separately.
                controller.EditDeviceAccountSettings(value);

                AccountsDeviceValue read = controller.GetDeviceAccountSettings();
                Assert.Equal(accountModesMain.OFF, read.AccountModeMain);
                Assert.Equal(balancePatterns.Total, read.BalancePattern);
                Assert.Equal(errorCancels.Illegal_ON_Exceeded_Immediately, read.ErrorCancel);
                Assert.Equal(printPermittions.Prohibit, read.PrintPermittion);
                Assert.Equal("LETTER", read.MediaSize[0]);
            }
        }

        [Theory]
        [InlineData(Soap)]
        [InlineData(SnmpWc2)]
        [InlineData(SnmpSf)]
        public void AWrongLoginIsRefused(string model)
        {
            using (StandIn device = new StandIn(model))
            {
                // Both the password and the administrator code are wrong. GetController itself
                // succeeds; the refusal comes from UnlockSecurity.
                Assert.Throws<AccountAuthenticationException>(() =>
                    AccountController.GetController(device.Params("wrong", "0000"), model, "d").UnlockSecurity());
            }
        }

        [Theory]
        [InlineData(Soap)]
        [InlineData(SnmpWc2)]
        [InlineData(SnmpSf)]
        public void AddingPastTheModelsMaximumAddsWhatFitsAndFails(string model)
        {
            using (StandIn device = new StandIn(model))
            {
                IAccountController controller = device.Unlocked();
                int max = controller.GetModelInfo().MaxAccount;
                // Creates two more accounts than there is room for. With the WC2 maximum of 20
                // that is 19 accounts, codes 3001 to 3019; together with the 3 existing ones that
                // is 22.
                AccountsValue[] accounts = Enumerable.Range(1, max - 3 + 2).Select(i => NewAccount((3000 + i).ToString(), "New " + i)).ToArray();

                AccountOperatorException e = Assert.Throws<AccountOperatorException>(() => controller.AddAccounts(accounts));
                // The message is the key "exc_over_account_num", not a translated text.
                Assert.Equal("exc_over_account_num", e.Message);
                // The accounts that fit stay added, so the count ends exactly at the model's
                // maximum.
                Assert.Equal(max, controller.GetAccountCount());
            }
        }

        [Fact]
        public void ChangesTheAdministratorCodeOfAnSfDevice()
        {
            using (StandIn device = new StandIn(SnmpSf))
            {
                device.Unlocked().ChangeAdministratorCode("1234", "5678");
                // Unlocked uses the default code "1234", which the change above has made invalid.
                Assert.Throws<AccountAuthenticationException>(() => device.Unlocked());
                Assert.True(AccountController.GetController(device.Params("Admin", "5678"), SnmpSf, "d").UnlockSecurity());
            }
        }

        [Fact]
        public void TheStandInAnswersTheStandardObjectsThatIdentifyADevice()
        {
            using (StandIn device = new StandIn(SnmpWc2, "--name lobby-printer --serial SN42"))
            {
                // Talks to the simulator through the plain SNMP adaptor, without any account
                // controller.
                ISnmpAdaptor snmp = AdaptorFactory.Instance.GetSnmpAdaptor();
                SnmpTarget target = device.Params().AdaptorSnmpParams.CreateTarget();
                // Four objects are read in one Get, and ToValue(i) returns the answers in request
                // order. The first three are expected to hold the --name value, the model and the
                // --serial value.
                SnmpData data = snmp.SendGet(target, "1.3.6.1.2.1.1.5.0", "1.3.6.1.2.1.25.3.2.1.3.1", "1.3.6.1.2.1.43.5.1.1.17.1", "1.3.6.1.2.1.2.2.1.6.1");
                Assert.Equal(0, data.ErrorStatus);
                Assert.Equal("lobby-printer", Encoding.UTF8.GetString(data.ToValue(0).Octet));
                Assert.Equal(SnmpWc2, Encoding.UTF8.GetString(data.ToValue(1).Octet));
                Assert.Equal("SN42", Encoding.UTF8.GetString(data.ToValue(2).Octet));
                // The fourth answer is checked only for its length of six bytes, not for its
                // content.
                Assert.Equal(6, data.ToValue(3).Octet.Length);
                Assert.Equal(3, snmp.SendGet(target, "1.3.6.1.2.1.25.3.5.1.1.1").ToValue(0).Num);
                // A GetNext on the first OID must return the OID that follows it.
                Assert.Equal("1.3.6.1.2.1.1.3.0", snmp.SendGetNext(target, "1.3.6.1.2.1.1.2.0").GetOid(0));
                // The last OID must come back with error status 2 instead of a value.
                Assert.Equal(2, snmp.SendGet(target, "1.3.6.1.2.1.1.99.0").ErrorStatus);
            }
        }

        [Fact]
        public void ASleepingSfDeviceIsWokenByTheTcpCommand()
        {
            // Starts another model with the "--asleep" flag; the reset and the read-back below
            // must still succeed against it.
            using (StandIn device = new StandIn("FV-M1810 MFP", "--asleep"))
            {
                IAccountController controller = device.Unlocked();
                controller.ResetAccountCounter(new AccountsValue("1002"));
                Assert.Equal(0, controller.GetAccount("1002").Count_PrinterTotal);
            }
        }
    }
}
