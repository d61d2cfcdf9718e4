/*
 * Stands in for a printer: the state a device keeps for account management (accounts with code,
 * name and sub-name, their counters and limits, the device accounting settings, the login data and
 * the security lock), for the model it plays. The SOAP service and the SNMP agent read and change
 * it under the device's lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace PrinterStandIn
{
    /// <summary>A model of Conf/AccountModelGroup.xml.</summary>
    public class Model
    {
        public string Name, Generation, Group;
        public int MaxAccount, MediaType, MediaSize, FaxPorts;
        public bool Caption, Mfp, Color, SingleColor;

        public static Model Load(string file, string name)
        {
            XElement e = XDocument.Load(file).Root.Elements().FirstOrDefault(m => (string)m.Attribute("name") == name);
            if (e == null)
                throw new ArgumentException("No model \"" + name + "\" in " + file);
            Func<string, int> number = a => (int?)e.Attribute(a) ?? 0;
            Func<string, bool> flag = a => (bool?)e.Attribute(a) ?? false;
            return new Model
            {
                Name = name, Generation = (string)e.Attribute("modeltype") ?? "Unknown", Group = (string)e.Attribute("modelgroup") ?? "",
                MaxAccount = number("maxaccount"), MediaType = number("mediatype"), MediaSize = number("mediasize"), FaxPorts = number("maxfaxport"),
                Caption = flag("caption"), Mfp = flag("MFP"), Color = flag("color"), SingleColor = flag("singlecolor")
            };
        }

        public bool Is(string generation)
        {
            return Generation == generation;
        }
    }

    /// <summary>How one counter of an account is limited.</summary>
    public class Limit
    {
        public const int Off = 0, CounterLimit = 1, Reject = 2;
        public int Mode;
        /// <summary>The limit count; -1 = none.</summary>
        public int Count = -1;
    }

    public class Account
    {
        public string Code, Name, SubName;
        /// <summary>Fixed for the account's life; SF counter-set references are made from it.</summary>
        public int Serial;
        /// <summary>The counters that are counted (the totals are sums of them), by counter ID.</summary>
        public Dictionary<uint, int> Counters = new Dictionary<uint, int>();
        public Dictionary<uint, Limit> Limits = new Dictionary<uint, Limit>();
        /// <summary>0 = none, 2 = port 1 may not send, 3 = port 2 may not send.</summary>
        public int FaxPort = 0;
        public int FaxSendTime;

        public Limit LimitOf(uint id)
        {
            Limit limit;
            if (!Limits.TryGetValue(id, out limit))
                Limits[id] = limit = new Limit();
            return limit;
        }
    }

    public class Device
    {
        // Counter IDs (as the device's counter table numbers them).
        public const uint TotalPrint = 1, TotalFullColor = 2, TotalMonoColor = 3;
        public const uint PrinterTotal = 65537, PrinterFullColor = 65538, PrinterBlackWhite = 65539;
        public const uint CopyTotal = 131073, CopyFullColor = 131074, CopyMonoColor = 131075, CopyBlackWhite = 131076;
        public const uint ScanCopy = 196609, ScanFax = 196610, ScanOther = 196611, FaxSend = 262145, FaxReceive = 262146;
        public const uint Duplex = 655361, Simplex = 655362, NupNone = 720897, Nup2 = 720898, Nup4 = 720899, Media1 = 786433, MediaOther = 786438;
        public const string OtherCode = "Other";

        public readonly object Lock = new object();
        public readonly Model Model;
        public readonly List<Account> Accounts = new List<Account>();
        /// <summary>The counter IDs of the model, in the order of its counter table.</summary>
        public readonly List<uint> CounterIds = new List<uint>();
        public string User, Password, AdminCode;
        public bool Unlocked, Sleeping;
        public readonly HashSet<string> Tokens = new HashSet<string>();

        // Device accounting settings, in the numbers of the SNMP objects.
        public int SecurityMode, AccountMode, AccountModeMain, Pattern, ErrorReport, ErrorCancel, PrintPermission;
        /// <summary>Media counters 1..5 over SNMP: positions in the model's size and type lists.</summary>
        public int[] MediaSizeIndex, MediaTypeIndex;
        /// <summary>Media counters 1..5 over SOAP: size and type names.</summary>
        public string[] PaperSize, PaperType;
        private int nextSerial;

        public Device(Model model, string user, string password, string adminCode, int accounts, bool sleeping)
        {
            Model = model;
            User = user;
            Password = password;
            AdminCode = adminCode;
            Sleeping = sleeping;
            CounterIds.AddRange(new[] { PrinterTotal, PrinterBlackWhite });
            if (model.Color)
                CounterIds.Add(PrinterFullColor);
            if (model.Mfp)
            {
                CounterIds.AddRange(new[] { TotalPrint, CopyTotal, CopyBlackWhite, ScanCopy, ScanOther });
                if (model.Color)
                    CounterIds.AddRange(new[] { TotalFullColor, CopyFullColor });
                if (model.Color && model.SingleColor)
                    CounterIds.AddRange(new[] { TotalMonoColor, CopyMonoColor });
                if (model.FaxPorts > 0)
                    CounterIds.AddRange(new[] { ScanFax, FaxSend, FaxReceive });
            }
            CounterIds.AddRange(new[] { Duplex, Simplex, NupNone, Nup2, Nup4 });
            if (model.MediaSize > 0)
                for (uint i = 0; i < 6; i++)
                    CounterIds.Add(Media1 + i);
            ResetSettings();
            Accounts.Add(NewAccount(OtherCode, OtherCode, OtherCode));
            for (int i = 1; i <= accounts; i++)
                Add(NewAccount((1000 + i).ToString(), "Account " + i, "Account " + i));
            // Counts that differ by account and counter, so that a read shows which is which.
            foreach (Account a in Accounts)
                foreach (uint id in a.Counters.Keys.ToList())
                    a.Counters[id] = 100 * (a.Serial + 1) + CounterIds.IndexOf(id) + 1;
        }

        /// <summary>The settings after a start and after all accounts are deleted.</summary>
        public void ResetSettings()
        {
            SecurityMode = 1;
            AccountMode = 1;        // print
            AccountModeMain = 1;    // on
            Pattern = 2;            // each function on its own
            ErrorReport = 0;
            ErrorCancel = 3;        // stop the next job
            PrintPermission = 1;
            MediaSizeIndex = new[] { 1, 2, 3, 4, 0 };
            MediaTypeIndex = new[] { 1, 2, 3, 4, 0 };
            PaperSize = new[] { "A4", "A3", "LETTER", "LEGAL", "NONE" };
            PaperType = new[] { "PLAIN", "RECYCLE", "COLOR", "THICK", "ALL" };
        }

        public Account NewAccount(string code, string name, string subName)
        {
            Account a = new Account { Code = code, Name = name, SubName = subName, Serial = nextSerial++ };
            foreach (uint id in CounterIds)
                if (!IsSum(id))
                    a.Counters[id] = 0;
            return a;
        }

        /// <summary>The accounts without "Other".</summary>
        public int Count
        {
            get { return Accounts.Count - 1; }
        }

        public Account Find(string code)
        {
            return Accounts.FirstOrDefault(a => a.Code == code);
        }

        /// <summary>The account at a 1-based position ("Other" is last), or null.</summary>
        public Account At(int index)
        {
            return index >= 1 && index <= Accounts.Count ? Accounts[index - 1] : null;
        }

        public Account BySerial(int serial)
        {
            return Accounts.FirstOrDefault(a => a.Serial == serial);
        }

        /// <summary>Adds before "Other"; false when the code is taken or the model's maximum reached.</summary>
        public bool Add(Account a)
        {
            if (Find(a.Code) != null || Count >= Model.MaxAccount)
                return false;
            Accounts.Insert(Accounts.Count - 1, a);
            return true;
        }

        public bool Remove(string code)
        {
            Account a = Find(code);
            if (a == null || a.Code == OtherCode)
                return false;
            Accounts.Remove(a);
            return true;
        }

        public void RemoveAll()
        {
            Accounts.RemoveAll(a => a.Code != OtherCode);
            ResetSettings();
        }

        public static void Clear(Account a)
        {
            foreach (uint id in a.Counters.Keys.ToList())
                a.Counters[id] = 0;
            a.FaxSendTime = 0;
        }

        private static bool IsSum(uint id)
        {
            return id == TotalPrint || id == TotalFullColor || id == TotalMonoColor || id == PrinterTotal || id == CopyTotal;
        }

        /// <summary>A counter of an account; -1 when the model has no such counter.</summary>
        public int Counter(Account a, uint id)
        {
            if (!CounterIds.Contains(id))
                return -1;
            Func<uint, int> c = i => a.Counters.ContainsKey(i) ? a.Counters[i] : 0;
            switch (id)
            {
                case PrinterTotal: return c(PrinterFullColor) + c(PrinterBlackWhite);
                case CopyTotal: return c(CopyFullColor) + c(CopyMonoColor) + c(CopyBlackWhite);
                case TotalPrint: return Counter(a, PrinterTotal) + Counter(a, CopyTotal);
                case TotalFullColor: return c(PrinterFullColor) + c(CopyFullColor);
                case TotalMonoColor: return c(CopyMonoColor);
                default: return c(id);
            }
        }

        /// <summary>The counter IDs limits are kept for on this model.</summary>
        public bool HasLimit(uint id)
        {
            switch (id)
            {
                case PrinterTotal: return true;
                case PrinterFullColor: return Model.Color;
                case TotalPrint: case CopyTotal: case ScanOther: return Model.Mfp;
                case TotalFullColor: case CopyFullColor: return Model.Mfp && Model.Color;
                case TotalMonoColor: case CopyMonoColor: return Model.Mfp && Model.Color && Model.SingleColor;
                case FaxSend: return Model.Mfp && Model.FaxPorts > 0;
                default: return false;
            }
        }

        /// <summary>Whether an SNMP security-lock value or a SOAP login matches the device's login or admin code.</summary>
        public bool IsValidUnlock(byte[] value)
        {
            if (value == null)
                return false;
            if (Encoding.ASCII.GetString(value) == AdminCode)
                return true;
            // [length][login][length][password], then 1 for a local login.
            int n = value.Length > 0 ? value[0] : -1;
            if (n < 0 || 1 + n >= value.Length)
                return false;
            int m = value[1 + n];
            if (2 + n + m > value.Length)
                return false;
            return Encoding.UTF8.GetString(value, 1, n) == User && Encoding.UTF8.GetString(value, 2 + n, m) == Password;
        }
    }
}
