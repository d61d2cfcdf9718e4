/*
 * Starts the workbench from a temporary application folder holding one add-in description, then
 * checks that its activator runs and that conditions drop or disable built items. It also checks
 * that saved properties reload and that the event manager routes events by type, both on the
 * calling thread and on another thread. TestActivator and FlagCondition are named in the add-in
 * XML and talk to the tests only through static fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using ICSharpCode.Core;
using Fenvevo.Core.Extension;
using Fenvevo.Core.Services.Configuration;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Workbench;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Fenvevo.Tests
{
    public class TestActivator : IActivator
    {
        /// <summary>
        /// Never reset, so the checks that these equal 1 hold only if the workbench starts once per
        /// test process.
        /// </summary>
        public static int Initialized, Started;
        public object Owner { get; set; }
        public event EventHandler OwnerChanged;
        public void Initialize(Dictionary<string, string[]> args) { Initialized++; }
        public void Start(Dictionary<string, string[]> args) { Started++; }
        public void Stop(Dictionary<string, string[]> args) { }
    }

    public class FlagCondition : IConditionEvaluator
    {
        /// <summary>
        /// Every evaluation of the 'Flag' condition returns this value, so flipping it between
        /// builds changes what the same tree yields.
        /// </summary>
        public static bool Valid;
        public bool IsValid(object caller, Condition condition) { return Valid; }
    }

    public class WorkbenchStartTests
    {
        public static string TempDir()
        {
            // The "N" format writes the GUID as 32 hex digits without hyphens, giving a fresh
            // folder name on each call.
            string dir = Path.Combine(Path.GetTempPath(), "fenvevo-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void StartLoadsAddInActivatorAndBuildsItemsUnderConditions()
        {
            string appDir = TempDir();
            Directory.CreateDirectory(Path.Combine(appDir, "AddIns"));
            // The XML imports the test assembly by its file path and registers FlagCondition as
            // 'Flag'. /Test/Items holds one unconditional codon and one under an Exclude
            // condition, and /Test/Menu holds one item under a Disable condition.
            File.WriteAllText(Path.Combine(appDir, "AddIns", "Test.addin"),
                "<AddIn name='Test' activator='Fenvevo.Tests.TestActivator'><Runtime>" +
                "<Import assembly='" + typeof(TestActivator).Assembly.Location + "'>" +
                "<ConditionEvaluator name='Flag' class='Fenvevo.Tests.FlagCondition'/></Import></Runtime>" +
                "<Path name='/Test/Items'><Class id='always' class='System.Text.StringBuilder'/>" +
                "<Condition name='Flag' action='Exclude'><Class id='flagged' class='System.Text.StringBuilder'/></Condition></Path>" +
                "<Path name='/Test/Menu'><Condition name='Flag' action='Disable'><MenuItem id='m' label='M'/></Condition></Path></AddIn>");
            Configuration.WorkspaceDirectory = Path.Combine(appDir, "ws");

            WorkbenchStartup.Start(appDir, null);

            Assert.Equal(1, TestActivator.Initialized);
            Assert.Equal(1, TestActivator.Started);
            FlagCondition.Valid = false;
            // With the flag false, the Exclude condition drops 'flagged', leaving one item; with
            // it true, both are built.
            Assert.Single(AddInTree.BuildItems("/Test/Items", null, false));
            FlagCondition.Valid = true;
            Assert.Equal(2, AddInTree.BuildItems("/Test/Items", null, false).Count);
            // Codons keep the order they have in the XML, so 'always' comes first.
            Assert.Equal("always", AddInTree.GetTreeNode("/Test/Items").Codons[0].Properties["id"]);

            var menu = new System.Windows.Forms.ToolStripMenuItem();
            FlagCondition.Valid = false;
            MenuService.AddItemsToMenu(menu.DropDownItems, null, "/Test/Menu");
            // Unlike Exclude, a false Disable condition still adds the item but turns it off.
            Assert.False(menu.DropDownItems[0].Enabled);
            WorkbenchStartup.Stop();
        }

        [Fact]
        public void SettingsSavedByOneStartAreReadByTheNext()
        {
            string file = Path.Combine(TempDir(), "Settings.xml");
            PropertyService.Load(file);
            Properties nested = new Properties();
            nested.Set("Mode", 2);
            PropertyService.Set("Polling", nested);
            PropertyService.Set("Count", 7L);
            PropertyService.Save();

            // Loading the same file again reads back the nested Properties and the long value
            // written by Save.
            PropertyService.Load(file);
            Assert.Equal(2, PropertyService.Get<Properties>("Polling", null).Get("Mode", 0));
            Assert.Equal(7L, PropertyService.Get("Count", 0L));
            // A key that was never set returns the given default.
            Assert.True(PropertyService.Get("Missing", true));
        }
    }

    public class EventManagerTests
    {
        [Fact]
        public void EventsReachOnlyTheHandlersOfTheirType()
        {
            IEventManager manager = EventManagerFactory.GetEventManager();
            var received = new List<string>();
            int callerThread = Thread.CurrentThread.ManagedThreadId, handlerThread = -1;
            GlobalEventHandler onA = (s, e) => { received.Add("A:" + e["value"]); handlerThread = Thread.CurrentThread.ManagedThreadId; };
            GlobalEventHandler onB = (s, e) => received.Add("B");
            manager.AddHandler("TEST_A", onA);
            manager.AddHandler("TEST_B", onB);

            GlobalEventArgs args = new GlobalEventArgs("TEST_A");
            args["value"] = 1;
            manager.FireEvent(args.EventType, this, args);
            Assert.Equal(new[] { "A:1" }, received);
            // FireEvent runs the handler on the calling thread, and onB, registered for another
            // type, is not called.
            Assert.Equal(callerThread, handlerThread);
            Assert.Equal(1, ((Hashtable)args.GetProperties())["value"]);

            var done = new ManualResetEvent(false);
            int asyncThread = -1;
            GlobalEventHandler onAsync = (s, e) => { asyncThread = Thread.CurrentThread.ManagedThreadId; done.Set(); };
            manager.AddHandler("TEST_ASYNC", onAsync);
            manager.FireAsynchronizedEvent("TEST_ASYNC", this, new GlobalEventArgs("TEST_ASYNC"));
            // Waits up to 5000 ms for the handler, which must run on a different thread.
            Assert.True(done.WaitOne(5000));
            Assert.NotEqual(callerThread, asyncThread);

            manager.RemoveHandler("TEST_A", onA);
            manager.FireEvent("TEST_A", this, new GlobalEventArgs("TEST_A"));
            // With onA removed, firing TEST_A adds nothing, so the list still holds its one entry.
            Assert.Single(received);
        }
    }
}
