/*
 * Stands in for a printer's SOAP services over HTTP: the account_management operations and the
 * login service, answered from and applied to the Device. Elements are read by local name; answers
 * are qualified with the service's namespace. A call without a token the login handed out gets
 * AUTHENTICATION_ERROR.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace PrinterStandIn
{
    public class SoapService
    {
        public const string AccountPath = "/ws/km-wsdl/setting/account_management";
        public const string AuthPath = "/ws/km-wsdl/security/authentication";
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace AccountNs = "http://www.cydalio.com/ws/km-wsdl/setting/account_management";
        private static readonly XNamespace AuthNs = "http://www.cydalio.com/ws/km-wsdl/security/authentication";

        // COUNTER_KIND_TYPE names by counter ID.
        private static readonly Dictionary<uint, string> Kinds = new Dictionary<uint, string>
        {
            { Device.TotalPrint, "TOTAL_PRINT" }, { Device.TotalFullColor, "TOTAL_FULL_COLOR" }, { Device.TotalMonoColor, "TOTAL_SINGLE_COLOR" },
            { Device.CopyTotal, "COPY_TOTAL" }, { Device.CopyFullColor, "COPY_FULL_COLOR" }, { Device.CopyMonoColor, "COPY_SINGLE_COLOR" },
            { Device.CopyBlackWhite, "COPY_BLACK_AND_WHITE" }, { Device.PrinterTotal, "PRINTER_TOTAL" }, { Device.PrinterFullColor, "PRINTER_COLOR" },
            { Device.PrinterBlackWhite, "PRINTER_BLACK_AND_WHITE" }, { Device.ScanCopy, "SCAN_COPY" }, { Device.ScanFax, "SCAN_FAX" },
            { Device.ScanOther, "SCAN_OTHER" }, { Device.FaxSend, "FAX_SEND" }, { Device.FaxReceive, "FAX_PRINT" },
            { Device.Duplex, "DUPLEX_PRINT" }, { Device.Simplex, "SIMPLEX_PRINT" }, { Device.NupNone, "NON_NUP_PRINT" },
            { Device.Nup2, "TWO_IN_ONE_PRINT" }, { Device.Nup4, "FOUR_IN_ONE_PRINT" }, { Device.Media1, "MEDIA_COUNTER_1" },
            { Device.Media1 + 1, "MEDIA_COUNTER_2" }, { Device.Media1 + 2, "MEDIA_COUNTER_3" }, { Device.Media1 + 3, "MEDIA_COUNTER_4" },
            { Device.Media1 + 4, "MEDIA_COUNTER_5" }, { Device.MediaOther, "MEDIA_COUNTER_OTHER" }
        };
        private static readonly string[] LimitModes = { "NONE", "LIMIT", "PROHIBIT" };

        private readonly Device device;
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, List<Account>> enumerations = new Dictionary<string, List<Account>>();
        private readonly Dictionary<string, int> enumerationSteps = new Dictionary<string, int>();

        public SoapService(Device device, int port)
        {
            this.device = device;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            listener.Start();
            listener.BeginGetContext(OnContext, null);
        }

        public void Stop()
        {
            listener.Close();
        }

        private void OnContext(IAsyncResult ar)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(ar);
                listener.BeginGetContext(OnContext, null);
            }
            catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is InvalidOperationException)
            {
                return;
            }
            try
            {
                XElement answer;
                string path = context.Request.Url.AbsolutePath.TrimEnd('/');
                XDocument request = XDocument.Load(context.Request.InputStream);
                XElement body = request.Root.Element(Soap + "Body").Elements().First();
                XElement header = request.Root.Element(Soap + "Header");
                string token = header == null ? null : header.Descendants().Where(e => e.Name.LocalName == "token").Select(e => e.Value).FirstOrDefault();
                lock (device.Lock)
                {
                    if (path == AuthPath)
                        answer = Authentication(body);
                    else if (path == AccountPath)
                        answer = AccountManagement(body, token);
                    else
                        answer = null;
                }
                if (answer == null)
                {
                    context.Response.StatusCode = 404;
                    context.Response.Close();
                    return;
                }
                byte[] bytes = Encoding.UTF8.GetBytes(new XDocument(new XElement(Soap + "Envelope",
                    new XAttribute(XNamespace.Xmlns + "SOAP-ENV", Soap.NamespaceName), new XElement(Soap + "Body", answer))).ToString());
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("SOAP: " + e.Message);
                try
                {
                    context.Response.StatusCode = 500;
                    context.Response.Close();
                }
                catch (Exception)
                {
                }
            }
        }

        private static string Text(XElement e, string name)
        {
            XElement child = e == null ? null : e.Elements().FirstOrDefault(c => c.Name.LocalName == name);
            return child == null ? null : child.Value;
        }

        private static IEnumerable<XElement> All(XElement e, string name)
        {
            return e == null ? Enumerable.Empty<XElement>() : e.Elements().Where(c => c.Name.LocalName == name);
        }

        private static XElement Answer(XNamespace ns, string operation, string result, params object[] content)
        {
            return new XElement(ns + (operation + "Response"), new XAttribute(XNamespace.Xmlns + "ns1", ns.NamespaceName),
                new XElement(ns + "result", result), content);
        }

        private XElement Authentication(XElement body)
        {
            string op = body.Name.LocalName;
            switch (op)
            {
                case "get_authentication_status":
                    return Answer(AuthNs, op, "SUCCESS", new XElement(AuthNs + "authentication_method", "LOCAL_AUTHENTICATION"));
                case "login_system":
                    string password = KMWSDL.PasswordEncrypt.PasswordEncrypt.Decode(Text(body, "userid"), Text(body, "password"));
                    if (Text(body, "userid") != device.User || password != device.Password)
                        return Answer(AuthNs, op, "AUTHENTICATION_ERROR");
                    string token = Guid.NewGuid().ToString("N");
                    device.Tokens.Add(token);
                    return Answer(AuthNs, op, "SUCCESS", new XElement(AuthNs + "usertoken", new XElement(AuthNs + "token", token)));
                case "logout_system":
                    device.Tokens.Remove(Text(body.Elements().FirstOrDefault(), "token") ?? "");
                    return Answer(AuthNs, op, "SUCCESS");
                default:
                    return null;
            }
        }

        private XElement AccountManagement(XElement body, string token)
        {
            string op = body.Name.LocalName;
            if (op != "get_service_information" && (token == null || !device.Tokens.Contains(token)))
                return Answer(AccountNs, op, "AUTHENTICATION_ERROR");
            Account account;
            switch (op)
            {
                case "get_service_information":
                    return Answer(AccountNs, op, "SUCCESS");
                case "get_account_configuration":
                    return Answer(AccountNs, op, "SUCCESS", Configuration());
                case "set_account_configuration":
                    SetConfiguration(body.Elements().FirstOrDefault(e => e.Name.LocalName == "account_management"));
                    return Answer(AccountNs, op, "SUCCESS");
                case "add_account_information":
                    List<XElement> added = All(body, "account_information").ToList();
                    if (added.Any(e => device.Find(DeviceCode(Text(Group(e), "code"))) != null))
                        return Answer(AccountNs, op, "OVERLAPED_CODE_ERROR");
                    if (device.Count + added.Count > device.Model.MaxAccount)
                        return Answer(AccountNs, op, "MAXIMUM_ACCOUNT_INFORMATION_ERROR");
                    foreach (XElement e in added)
                    {
                        string code = Text(Group(e), "code");
                        string name = Text(Group(e), "name") ?? code;
                        account = device.NewAccount(code, name, Text(Group(e), "furigana") ?? name);
                        SetLimits(account, e);
                        device.Add(account);
                    }
                    return Answer(AccountNs, op, "SUCCESS");
                case "update_account_information":
                    List<XElement> updated = All(body, "account_information").ToList();
                    if (updated.Any(e => device.Find(DeviceCode(Text(Group(e), "code"))) == null))
                        return Answer(AccountNs, op, "ACCOUNT_INFORMATION_NOT_FOUND_ERROR");
                    foreach (XElement e in updated)
                    {
                        account = device.Find(DeviceCode(Text(Group(e), "code")));
                        account.Name = Text(Group(e), "name") ?? account.Name;
                        account.SubName = Text(Group(e), "furigana") ?? account.SubName;
                        SetLimits(account, e);
                    }
                    return Answer(AccountNs, op, "SUCCESS");
                case "delete_account_information":
                    List<string> codes = All(body, "code").Select(e => DeviceCode(e.Value)).ToList();
                    if (codes.Any(c => device.Find(c) == null))
                        return Answer(AccountNs, op, "ACCOUNT_INFORMATION_NOT_FOUND_ERROR");
                    if (codes.Contains(Device.OtherCode))
                        return Answer(AccountNs, op, "ERROR");
                    codes.ForEach(c => device.Remove(c));
                    return Answer(AccountNs, op, "SUCCESS");
                case "delete_all_account_information":
                    device.RemoveAll();
                    return Answer(AccountNs, op, "SUCCESS");
                case "search_account_information_by_code":
                    account = device.Find(DeviceCode(Text(body, "code")));
                    return account == null ? Answer(AccountNs, op, "ACCOUNT_INFORMATION_NOT_FOUND_ERROR")
                        : Answer(AccountNs, op, "SUCCESS", Information(account));
                case "search_account_information_by_name":
                    account = device.Accounts.FirstOrDefault(a => a.Name == Text(body, "name"));
                    return account == null ? Answer(AccountNs, op, "ACCOUNT_INFORMATION_NOT_FOUND_ERROR")
                        : Answer(AccountNs, op, "SUCCESS", Information(account));
                case "create_account_information_enumeration":
                    string enumeration = Guid.NewGuid().ToString("N");
                    enumerations[enumeration] = device.Accounts.ToList();
                    enumerationSteps[enumeration] = Math.Max(1, int.Parse(Text(body, "number") ?? "20"));
                    return Answer(AccountNs, op, "SUCCESS", new XElement(AccountNs + "enumeration", enumeration));
                case "get_account_information_list":
                    List<Account> rest;
                    string id = Text(body, "enumeration") ?? "";
                    if (!enumerations.TryGetValue(id, out rest))
                        return Answer(AccountNs, op, "ERROR");
                    List<Account> batch = rest.Take(enumerationSteps[id]).ToList();
                    rest.RemoveRange(0, batch.Count);
                    return Answer(AccountNs, op, rest.Count == 0 ? "ALL_GET_COMPLETE" : "SUCCESS", batch.Select(Information));
                case "destroy_account_information_enumeration":
                    enumerations.Remove(Text(body, "enumeration") ?? "");
                    return Answer(AccountNs, op, "SUCCESS");
                case "get_counter":
                    account = device.Find(DeviceCode(Text(body, "code")));
                    if (account == null)
                        return Answer(AccountNs, op, "ACCOUNT_INFORMATION_NOT_FOUND_ERROR");
                    List<XElement> counters = device.CounterIds.Select(i => Counter(Kinds[i], device.Counter(account, i), "PAGE")).ToList();
                    if (device.Model.FaxPorts > 0)
                        counters.Add(Counter("FAX_SEND_TIME", account.FaxSendTime, "SECOND"));
                    return Answer(AccountNs, op, "SUCCESS", counters);
                case "clear_counter":
                    account = device.Find(DeviceCode(Text(body, "code")));
                    if (account == null)
                        return Answer(AccountNs, op, "ACCOUNT_INFORMATION_NOT_FOUND_ERROR");
                    Device.Clear(account);
                    return Answer(AccountNs, op, "SUCCESS");
                case "clear_all_counter":
                    device.Accounts.ForEach(Device.Clear);
                    return Answer(AccountNs, op, "SUCCESS");
                default:
                    return Answer(AccountNs, op, "ERROR");
            }
        }

        private static XElement Group(XElement information)
        {
            return information.Elements().FirstOrDefault(e => e.Name.LocalName == "group");
        }

        /// <summary>The service calls the "Other" account OTHER.</summary>
        private static string DeviceCode(string code)
        {
            return code == "OTHER" ? Device.OtherCode : code;
        }

        private static XElement Counter(string kind, int count, string unit)
        {
            return new XElement(AccountNs + "counter", new XElement(AccountNs + "count", count),
                new XElement(AccountNs + "kind", kind), new XElement(AccountNs + "unit", unit));
        }

        private XElement Information(Account a)
        {
            bool other = a.Code == Device.OtherCode;
            XElement limit = new XElement(AccountNs + "limit");
            if (device.Model.FaxPorts >= 2)
                limit.Add(new XElement(AccountNs + "limit_fax_port", a.FaxPort == 2 ? "PORT_2_ONLY" : a.FaxPort == 3 ? "PORT_1_ONLY" : "NONE"));
            foreach (uint id in Kinds.Keys.Where(device.HasLimit))
            {
                Limit l = a.LimitOf(id);
                limit.Add(new XElement(AccountNs + "limit_setting", new XElement(AccountNs + "kind", Kinds[id]),
                    new XElement(AccountNs + "count", Math.Max(0, l.Count)), new XElement(AccountNs + "mode", LimitModes[l.Mode])));
            }
            return new XElement(AccountNs + "account_information",
                new XElement(AccountNs + "group", new XElement(AccountNs + "code", other ? "OTHER" : a.Code),
                    new XElement(AccountNs + "name", other ? "others-department" : a.Name),
                    new XElement(AccountNs + "furigana", other ? "others-department" : a.SubName)),
                limit);
        }

        private void SetLimits(Account a, XElement information)
        {
            XElement limit = information.Elements().FirstOrDefault(e => e.Name.LocalName == "limit");
            string port = Text(limit, "limit_fax_port");
            if (port != null)
                a.FaxPort = port == "PORT_2_ONLY" ? 2 : port == "PORT_1_ONLY" ? 3 : 0;
            foreach (XElement setting in All(limit, "limit_setting"))
            {
                uint id = Kinds.First(k => k.Value == Text(setting, "kind")).Key;
                Limit l = a.LimitOf(id);
                l.Mode = Array.IndexOf(LimitModes, Text(setting, "mode") ?? "NONE");
                int count = int.Parse(Text(setting, "count") ?? "0");
                l.Count = l.Mode == Limit.Off && count == 0 ? -1 : count;
            }
        }

        private XElement Configuration()
        {
            Model m = device.Model;
            XElement e = new XElement(AccountNs + "account_management");
            bool on = m.Mfp ? device.AccountModeMain == 1 : device.AccountMode == 1;
            e.Add(new XElement(AccountNs + "account_mode", on ? "ON" : "OFF"));
            if (m.Mfp)
                e.Add(new XElement(AccountNs + "print_counter_mode", device.Pattern == 1 ? "COPY_AND_PRINT" : "COPY_EACH_PRINT"));
            if (m.MediaSize > 0)
            {
                for (int i = 0; i < 5; i++)
                {
                    XElement media = new XElement(AccountNs + "media_counter_setting", new XElement(AccountNs + "paper_size", device.PaperSize[i]));
                    if (m.MediaType > 0)
                        media.Add(new XElement(AccountNs + "paper_type", device.PaperType[i]));
                    media.Add(new XElement(AccountNs + "kind", "MEDIA_COUNTER_" + (i + 1)));
                    e.Add(media);
                }
            }
            string cancel = device.ErrorCancel == 5 ? "STOP_NOW" : device.ErrorCancel == 1 ? "WARNING" : "STOP_NEXT_JOB";
            e.Add(new XElement(AccountNs + "limit_sheet_over_cancel", cancel));
            e.Add(new XElement(AccountNs + "unknown_code_print_permission", device.PrintPermission == 1 ? "ON" : "OFF"));
            return e;
        }

        private void SetConfiguration(XElement e)
        {
            if (e == null)
                return;
            string mode = Text(e, "account_mode");
            if (mode != null && device.Model.Mfp)
                device.AccountModeMain = mode == "ON" ? 1 : 0;
            else if (mode != null)
                device.AccountMode = mode == "ON" ? 1 : 0;
            string pattern = Text(e, "print_counter_mode");
            if (pattern != null)
                device.Pattern = pattern == "COPY_AND_PRINT" ? 1 : 2;
            foreach (XElement media in All(e, "media_counter_setting"))
            {
                int i = int.Parse((Text(media, "kind") ?? "MEDIA_COUNTER_1").Substring("MEDIA_COUNTER_".Length)) - 1;
                device.PaperSize[i] = Text(media, "paper_size") ?? device.PaperSize[i];
                device.PaperType[i] = Text(media, "paper_type") ?? device.PaperType[i];
            }
            string cancel = Text(e, "limit_sheet_over_cancel");
            if (cancel != null)
                device.ErrorCancel = cancel == "STOP_NOW" ? 5 : cancel == "WARNING" ? 1 : 3;
            string permission = Text(e, "unknown_code_print_permission");
            if (permission != null)
                device.PrintPermission = permission == "ON" ? 1 : 0;
        }
    }
}
