using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.UserController.ValueObjects;
using Fenvevo.Device.Services.DeviceMultiSetService.Services;
using Fenvevo.Device.Services.MultiSetService;
using ICSharpCode.Core;

namespace Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects
{
    /// <summary>
    /// One address of the address book (a group's entry shows as one too).
    /// </summary>
    public class PersonalAddressValue
    {
        public PersonalAddressValue() { }
        public PersonalAddressValue(int id) { Id = id; }

        public int Id { get; set; }
        public string DisplayName { get; set; }
        public string DisplayNameKana { get; set; }
        public string SendKeisyou { get; set; }
        public string MailAddress { get; set; }
        public string FaxNumber { get; set; }
        public string FaxPassword { get; set; }
        public string SmbLoginPasswd { get; set; }
        public string FtpLoginPasswd { get; set; }
        public string FaxOppositeSpeed { get; set; }
        public string FaxOppositeCode { get; set; }
        public string FaxOppositeRecodeWidth { get; set; }
        public string FaxOppositeRecodeLength { get; set; }
        public string FaxOppositeMinTimespan { get; set; }
        public string FaxOppositeResolution { get; set; }
        public string FaxReductionProtocol { get; set; }
    }

    /// <summary>
    /// A group of the address book.
    /// </summary>
    public class GroupAddressValue
    {
        public int Id { get; set; }
        public string DisplayName { get; set; }
        public string DisplayNameKana { get; set; }
    }
}

namespace Fenvevo.Device.Controllers.UserController.ValueObjects
{
    /// <summary>
    /// One user of a device's user list.
    /// </summary>
    public class UserValue
    {
        public string Id { get; set; }
        public string UserLogin { get; set; }
        public string UserName { get; set; }
        public string UserNameKana { get; set; }
        public string UserIdCardInformation { get; set; }
        public string UserEmail { get; set; }
        public string UserAccountCode { get; set; }
        public bool UserAuthority { get; set; }
        public string AccountCode { get; set; }

        /// <summary>The user's item of the setup tool's user list document, read with it (its other values are kept).</summary>
        internal XmlElement Item;
    }
}

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
    /// <summary>
    /// Reads a CSV file whose first line names the value type's properties into values of that type; null when a
    /// required column is missing. Values are separated by commas.
    /// </summary>
    public static class CsvValues
    {
        public static List<T> Read<T>(List<List<string>> rows, IEnumerable<string> required) where T : new()
        {
            if (rows.Count == 0)
                return null;
            List<string> header = rows[0].ConvertAll(c => c.Trim());
            foreach (string column in required)
                if (!header.Contains(column))
                    return null;
            List<T> values = new List<T>();
            for (int r = 1; r < rows.Count; r++)
            {
                T value = new T();
                for (int c = 0; c < header.Count && c < rows[r].Count; c++)
                {
                    PropertyInfo property = typeof(T).GetProperty(header[c]);
                    if (property != null && rows[r][c] != "")
                        property.SetValue(value, Convert.ChangeType(rows[r][c], property.PropertyType), null);
                }
                values.Add(value);
            }
            return values;
        }

        public static List<List<string>> Rows(string path)
        {
            List<List<string>> rows = new List<List<string>>();
            foreach (string line in File.ReadAllLines(path))
                if (line.Trim() != "")
                    rows.Add(new List<string>(line.Split(',')));
            return rows;
        }
    }

    /// <summary>
    /// The address book read from a file, answered as the device's address book controller answers.
    /// </summary>
    public class MultiSetAddressBookController
    {
        internal readonly List<PersonalAddressValue> Personal = new List<PersonalAddressValue>();
        internal readonly List<GroupAddressValue> Groups = new List<GroupAddressValue>();

        public int GetPersonalRecordsCountFromDevice() { return Personal.Count; }
        /// <summary>The record at a 1-based index.</summary>
        public PersonalAddressValue GetPersonalTOCRecord(int index) { return Personal[index - 1]; }
        public List<GroupAddressValue> GetGroupTOC() { return Groups; }
    }

    /// <summary>
    /// The address book setting of a template.
    /// </summary>
    public class AddressBookService : IMultiSetService
    {
        public static readonly List<string> Required = new List<string> { "Id", "DisplayName" };

        public AddressBookService()
        {
            SourceController = new MultiSetAddressBookController();
        }

        public MultiSetAddressBookController SourceController { get; private set; }
        public string ModelName { get; private set; }

        public void SetDestinationType(string modelName) { ModelName = modelName; }

        /// <summary>A CSV file (first line: the value's property names, Id and DisplayName required) or the XML this service writes.</summary>
        public void SetSourceFile(string fileName)
        {
            List<PersonalAddressValue> values = Path.GetExtension(fileName).ToLowerInvariant() == ".csv"
                ? CsvValues.Read<PersonalAddressValue>(CsvValues.Rows(fileName), Required)
                : UserListService.ReadXml<List<PersonalAddressValue>>(fileName, AddressBookCopier.ROOT);
            if (values == null)
                throw new SourceCommunicationException();
            SourceController.Personal.Clear();
            SourceController.Personal.AddRange(values);
        }
    }

    /// <summary>
    /// The user list, answered as the device's user controller answers.
    /// </summary>
    public class FakeUserController
    {
        public class UserList
        {
            public List<UserValue> Users = new List<UserValue>();
        }

        public class UserModel
        {
            public bool IsNameKanaSupported() { return false; }
        }

        private readonly UserList users = new UserList();

        public UserList GetUserList() { return users; }
        public UserModel GetUserModel() { return new UserModel(); }
    }

    /// <summary>
    /// The user list setting of a template.
    /// </summary>
    public class UserListService : IMultiSetService
    {
        public static readonly List<string> Required = new List<string> { "UserLogin", "UserName" };

        public UserListService()
        {
            FakeUserController = new FakeUserController();
        }

        public FakeUserController FakeUserController { get; private set; }
        public string ModelName { get; private set; }

        /// <summary>The items of the user list document that are no users (the simple logins), kept as read.</summary>
        internal readonly List<XmlElement> OtherItems = new List<XmlElement>();

        public void SetDestinationType(string modelName) { ModelName = modelName; }

        /// <summary>A CSV file (first line: the value's property names, UserLogin and UserName required) or the XML this service writes.</summary>
        public void SetSourceFile(string fileName)
        {
            List<XmlElement> others = new List<XmlElement>();
            List<UserValue> values = Path.GetExtension(fileName).ToLowerInvariant() == ".csv"
                ? CsvValues.Read<UserValue>(CsvValues.Rows(fileName), Required)
                : ReadUserList(fileName, others);
            if (values == null)
                throw new SourceCommunicationException();
            FakeUserController.GetUserList().Users.Clear();
            FakeUserController.GetUserList().Users.AddRange(values);
            OtherItems.Clear();
            OtherItems.AddRange(others);
        }

        /// <summary>The attribute of the user list document (as part 012 reads and writes it) that holds a property.</summary>
        private static string Attribute(string property)
        {
            return property == "UserAccountCode" ? "UserAccountID" : property;
        }

        /// <summary>
        /// The user list document of the setup tool's converter: Item elements of Type User, the values as attributes
        /// (authority "1": administrator), then the other items. A user read from such a document keeps its item: only
        /// the values changed since are written anew.
        /// </summary>
        internal static void WriteUserList(string fileName, List<UserValue> users, List<XmlElement> others)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateElement(UserListCopier.ROOT));
            foreach (UserValue user in users)
            {
                XmlElement item = user.Item != null ? (XmlElement)doc.ImportNode(user.Item, false) : doc.CreateElement("Item");
                item.SetAttribute("Type", "User");
                foreach (PropertyInfo property in typeof(UserValue).GetProperties())
                {
                    object value = property.GetValue(user, null);
                    string name = Attribute(property.Name), read = item.HasAttribute(name) ? item.GetAttribute(name) : null;
                    string text = value is bool ? ((bool)value ? "1" : "0") : (string)value;
                    bool changed = value is bool ? (read == "1") != (bool)value : (read ?? "") != (text ?? "");
                    if (property.Name.StartsWith("User") && (changed || user.Item == null && text != null))
                        item.SetAttribute(name, text ?? "");
                }
                doc.DocumentElement.AppendChild(item);
            }
            foreach (XmlElement other in others)
                doc.DocumentElement.AppendChild(doc.ImportNode(other, true));
            doc.Save(fileName);
        }

        private static List<UserValue> ReadUserList(string fileName, List<XmlElement> others)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(fileName);
                if (doc.DocumentElement.Name != UserListCopier.ROOT)
                    return null;
                List<UserValue> users = new List<UserValue>();
                foreach (XmlElement item in doc.DocumentElement.SelectNodes("Item"))
                {
                    if (item.GetAttribute("Type") != "User")
                    {
                        others.Add(item);
                        continue;
                    }
                    UserValue user = new UserValue { Item = item };
                    foreach (PropertyInfo property in typeof(UserValue).GetProperties())
                        if (item.HasAttribute(Attribute(property.Name)))
                            property.SetValue(user, property.PropertyType == typeof(bool) ? (object)(item.GetAttribute(Attribute(property.Name)) == "1") : item.GetAttribute(Attribute(property.Name)), null);
                    users.Add(user);
                }
                return users;
            }
            catch (Exception)
            {
                return null;
            }
        }

        internal static T ReadXml<T>(string fileName, string root) where T : class
        {
            try
            {
                using (XmlReader reader = XmlReader.Create(fileName))
                    return (T)new XmlSerializer(typeof(T), new XmlRootAttribute(root)).Deserialize(reader);
            }
            catch (Exception)
            {
                return null;
            }
        }

        internal static void WriteXml<T>(string fileName, string root, T values)
        {
            using (StreamWriter writer = new StreamWriter(fileName))
                new XmlSerializer(typeof(T), new XmlRootAttribute(root)).Serialize(writer, values);
        }
    }
}

namespace Fenvevo.Device.Applications.CommonMultiSet.Copiers
{
    /// <summary>
    /// The base of the CSV import copiers: the setting is kept by the service; the model must be in the model list.
    /// </summary>
    public abstract class CsvImportCopier<V> : MultiSetUIService
    {
        protected string destinationFile;
        protected string modelName;

        protected abstract List<V> Values { get; }
        protected abstract string Root { get; }

        public override string SourceFileFilter { get { return "MsCsvFileFilter"; } }
        public override string DestinationFileFilter { get { return LocalizeManager.GetLocalized("MsXmlFileFilter"); } }
        public override bool IsSupportedBySource { get { return true; } }
        public override bool IsSupportedByDestination { get { return DeviceController.GetDeviceGeneration(modelName) != ""; } }

        public override void SetSourceDevice(string deviceId) { throw new SourceCommunicationException(); }

        public override void SetSourceFile(string fileName)
        {
            MultiSetService.SetDestinationType(modelName);
            MultiSetService.SetSourceFile(fileName);
        }

        public override bool IsCorrectFileType(string fileName)
        {
            try
            {
                using (XmlReader reader = XmlReader.Create(fileName))
                    return reader.MoveToContent() == XmlNodeType.Element && reader.Name == Root;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public override void SetDestinationType(string modelName) { this.modelName = modelName; }
        public override void ClearDestinationDevices() { }
        public override void AddDestinationDevice(string deviceId) { }
        public override void SetDestinationDevices(IEnumerable<string> deviceIds) { }
        public override void SetDestinationFile(string fileName) { destinationFile = fileName; }
        public override void PreCopy() { }

        /// <summary>Writes the setting to the destination file (as XML).</summary>
        public override void Copy()
        {
            UserListService.WriteXml(destinationFile, Root, Values);
        }

        /// <summary>
        /// The setting in a grid (a column for each property of a value, titled by its text): rows may be changed, added
        /// and deleted. The grid holds the values itself: bound to a list, Mono's grid lost a row typed into its new row
        /// and threw (ending the program). A row left empty is dropped (Mono's grid keeps the row it adds when its new
        /// row is entered, e.g. by Enter on the last row). A value its column cannot take (e.g. letters for a number) ends
        /// the edit with its error and leaves the setting's rows in place.
        /// </summary>
        public override void ViewAndEdit()
        {
            PropertyInfo[] properties = typeof(V).GetProperties();
            using (Form form = new Form { Text = LocalizeManager.GetLocalized(Name), ClientSize = new System.Drawing.Size(640, 400), StartPosition = FormStartPosition.CenterParent })
            {
                DataGridView grid = new DataGridView { Dock = DockStyle.Fill };
                foreach (PropertyInfo p in properties)
                    grid.Columns.Add(new DataGridViewColumn(p.PropertyType == typeof(bool) ? new DataGridViewCheckBoxCell() : (DataGridViewCell)new DataGridViewTextBoxCell()) { Name = p.Name, HeaderText = LocalizeManager.GetLocalized(p.Name), ValueType = p.PropertyType });
                foreach (V value in Values)
                    grid.Rows[grid.Rows.Add(Array.ConvertAll(properties, p => p.GetValue(value, null)))].Tag = value;
                DialogButtons.Add(form, grid, null);
                if (form.ShowDialog() != DialogResult.OK)
                    return;
                List<V> edited = new List<V>();
                foreach (DataGridViewRow row in grid.Rows)
                {
                    if (row.IsNewRow)
                        continue;
                    V value = row.Tag is V ? (V)row.Tag : Activator.CreateInstance<V>();
                    foreach (PropertyInfo p in properties)
                    {
                        object cell = row.Cells[p.Name].Value;
                        p.SetValue(value, cell == null || cell is DBNull ? null : Convert.ChangeType(cell, p.PropertyType), null);
                    }
                    if (Array.Exists(properties, p => !Equals(p.GetValue(value, null), p.PropertyType.IsValueType ? Activator.CreateInstance(p.PropertyType) : null)))
                        edited.Add(value);
                }
                Values.Clear();
                Values.AddRange(edited);
            }
        }
    }

    /// <summary>
    /// The address book from a CSV file (Id and DisplayName columns required) for the setup tool's import.
    /// </summary>
    public class AddressBookCopier : CsvImportCopier<PersonalAddressValue>, IMapper
    {
        public const string ROOT = "AddressBook";

        public AddressBookCopier() { SetMultiSetService(new AddressBookService()); }

        public override string Name { get { return "AddressBook"; } }
        protected override string Root { get { return ROOT; } }
        protected override List<PersonalAddressValue> Values { get { return ((AddressBookService)MultiSetService).SourceController.Personal; } }

        public string CustomTitle1 { get { return ResourceService.GetString("mapping_custom_ab_title"); } }
        public string CustomTitle2 { get { return ResourceService.GetString("mapping_custom2_title"); } }
        public Type GetValueType { get { return typeof(PersonalAddressValue); } }
        public List<string> InvisibleProperties { get { return new List<string> { "Id" }; } }
        public List<string> RequiredProperties { get { return AddressBookService.Required; } }
        public List<List<string>> GetMappedContent(List<List<string>> mappedList) { return mappedList; }
        public List<MappedFieldChecker> mappedFieldCheckerList { get { return null; } }
    }

    /// <summary>
    /// The device user list from a CSV file (UserLogin and UserName columns required) for the setup tool's import.
    /// </summary>
    public class UserListCopier : CsvImportCopier<UserValue>
    {
        public const string ROOT = "DeviceUserList_v5_2_SimpleLogins";

        public UserListCopier() { SetMultiSetService(new UserListService()); }

        public override string Name { get { return "DeviceUserList"; } }
        protected override string Root { get { return ROOT; } }
        protected override List<UserValue> Values { get { return ((UserListService)MultiSetService).FakeUserController.GetUserList().Users; } }

        /// <summary>Writes the users as the setup tool's converter reads a user list (its save makes the device files of it).</summary>
        public override void Copy()
        {
            UserListService.WriteUserList(destinationFile, Values, ((UserListService)MultiSetService).OtherItems);
        }
    }
}
