/*
 * Converts lists of users and simple logins between CSV rows and the device user-list XML. A
 * per-model definition XML drives both directions: each element No.n maps CSV column n to a node
 * name, an initial value and an optional table of numbered labels. parseCSVData reads user,
 * simple-login and card CSV files into tables of name/value rows, merges card rows into users by
 * login, and serializes everything to a temp XML file whose path goes into the FileInfomation
 * singleton. parseXMLData does the reverse, using the model and an IDRConf flag file to choose
 * which CSV files to fill. Passwords are protected on import and unprotected on export.
 */
namespace InportExportDataController
{
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using System.Xml;
    using System.IO;
    using Fenvevo.Core.Security.Protection;
    using System.Xml.Serialization;
    using JalnerioProConfig.Controllers.AddressBook.InportExportDataController;


    /// <summary>
    /// Every method here shares one column-numbering scheme. Column n of a CSV row pairs with the
    /// definition element named No.n. Each column walk starts at n = 0 and moves upward until it
    /// has met as many No.n elements as the definition element has child nodes.
    /// </summary>
    class UserListParser : CSVParser
    {
        struct XMLAttribute
        {
            public string nodeName;
            public string value;
        }

        #region constructor
        /// <summary>
        /// constructor
        /// </summary>
        public UserListParser()
            : base()
        {
        }
        #endregion

        #region method

        /// <summary>
        /// Imports CSV files into one temp XML file. Each file's model picks the definition XML,
        /// and its type picks the element inside it that serves as the column map. The order of
        /// csvFileList matters: a UA3 card file merges only into tables already added by earlier
        /// UA1 or UA7 files, so a card file placed first has nothing to merge into. Files of any
        /// other type are loaded but add nothing.
        /// </summary>
        public void parseCSVData(ArrayList csvFileList)
        {
            // Holds one Hashtable per user or simple-login file, each keyed by its 0-based data
            // row index; createXMLFileToTemp flattens them in this list order.
            ArrayList masterFile = new ArrayList();

            for (int i = 0; i < csvFileList.Count; ++i)
            {
                CSVFile csvFile = (CSVFile)csvFileList[i];

                var xmlFileName = getModelXMLFileName(csvFile);
                var xmlElementName = getModelXMLElementName(csvFile);

                // The definition XML is reloaded for every file, and only the first element with
                // the type tag is used. For an unknown type the tag is empty, nothing matches, and
                // Item(0) returns null.
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.Load(xmlFileName);
                XmlNodeList xmlNodelist = xmlDocument.GetElementsByTagName(xmlElementName);
                XmlElement xmlFileTypeElement = (XmlElement)xmlNodelist.Item(0);


                // UA1 and UA7 each add a new table, while UA3 adds none and instead edits rows in
                // tables already present.
                if (xmlElementName.Equals("UA1"))
                {
                    var nameValueCollection = createUserListFileIndex(csvFile, xmlFileTypeElement);
                    masterFile.Add(nameValueCollection);
                }
                else if (xmlElementName.Equals("UA7"))
                {
                    var nameValueCollection = createSimpleLoginFileIndex(csvFile, xmlFileTypeElement);
                    masterFile.Add(nameValueCollection);
                }
                else if (xmlElementName.Equals("UA3"))
                {
                    // Returns a rebuilt list holding the same Hashtables, so masterFile is
                    // reassigned here rather than changed in place.
                    masterFile = margeCardInfoDataToUser(csvFile, xmlFileTypeElement, masterFile);
                }
            }

            // Runs only after every file has been read, so an exception from any file above means
            // this call writes no temp file.
            var tempXMLFile = createXMLFileToTemp(masterFile);

            // The method returns nothing; the temp file path is handed on only through the
            // FileInfomation singleton.
            FileInfomation.getInstance().XMLTempFilePath = tempXMLFile;
        }

        /// <summary>
        /// Exports the device XML at xmlFilePath into CSVFile objects. createCSVFile decides which
        /// files exist. For each file, the model definition supplies the columns and the device XML
        /// supplies the entries. UA1 and UA3 files both go through parseCSVFileUserList, so a card
        /// file gets one row per user entry, projected onto the card columns. The returned list
        /// keeps createCSVFile's order, and it is empty when that list is empty.
        /// </summary>
        public ArrayList parseXMLData(string xmlFilePath)
        {
            // Each of these CSVFile objects carries only a model and a type; the loop below fills
            // its CSVDataList.
            ArrayList csvFileList = createCSVFile();

            ArrayList masterCSVFileList = new ArrayList();

            for (var i = 0; i < csvFileList.Count; i++)
            {
                CSVFile csvFile = (CSVFile)csvFileList[i];


                var xmlFileName = getModelXMLFileName(csvFile);
                var xmlElementName = getModelXMLElementName(csvFile);

                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.Load(xmlFileName);
                XmlNodeList xmlNodelist = xmlDocument.GetElementsByTagName(xmlElementName);
                XmlElement xmlFileTypeElement = (XmlElement)xmlNodelist.Item(0);


                XmlDocument multisetXmlDocument = new XmlDocument();
                // With XmlResolver set to null, the document loads without resolving external
                // resources it refers to, such as an external DTD.
                multisetXmlDocument.XmlResolver = null;
                multisetXmlDocument.Load(xmlFilePath);

                // The device XML must contain an element of this name, or the parse methods fail
                // on a null element. Only the first such element is read, and its children are the
                // entries, told apart by their Type attribute.
                XmlNodeList xmlMultisetElementElement = multisetXmlDocument.GetElementsByTagName("DeviceUserList_v5_2_SimpleLogins");
                XmlElement xmlMultisetFileTypeElement = (XmlElement)xmlMultisetElementElement.Item(0);

                if (xmlElementName.Equals("UA1"))
                {
                    csvFile = parseCSVFileUserList(csvFile, xmlFileTypeElement, xmlMultisetFileTypeElement);
                    masterCSVFileList.Add(csvFile);
                }
                else if (xmlElementName.Equals("UA7"))
                {
                    csvFile = parseCSVFileSimpleLogin(csvFile, xmlFileTypeElement, xmlMultisetFileTypeElement);
                    masterCSVFileList.Add(csvFile);
                }
                // A separate if rather than else-if; the tag holds one value, so at most one of
                // the three branches runs either way.
                if (xmlElementName.Equals("UA3"))
                {
                    csvFile = parseCSVFileUserList(csvFile, xmlFileTypeElement, xmlMultisetFileTypeElement);
                    masterCSVFileList.Add(csvFile);
                }

            }

            // Holds the same CSVFile objects createCSVFile built, now filled, in the same order.
            return masterCSVFileList;
        }

        /// <summary>
        /// Builds a DeviceUserList_v5_2_SimpleLogins object from the name/value rows and serializes
        /// it to a fixed file name in the user's temp folder. Tables are written in masterFile
        /// order. Within each table, rows follow the Hashtable's enumeration order, which a
        /// Hashtable does not tie to key order.
        /// </summary>
        private string createXMLFileToTemp(ArrayList masterFile)
        {

            string tmpPath = System.IO.Path.GetTempPath();
            var tempXMLUserFile = tmpPath + "DeviceUserList_v5_2_SimpleLogins.xml";

            DeviceUserList_v5_2_SimpleLogins devUserList = new DeviceUserList_v5_2_SimpleLogins();

            // Fixed at 1025 slots. Slots past the last row stay null, and a 1026th row across all
            // tables throws IndexOutOfRangeException at the store below.
            DeviceUserListItem[] items = new DeviceUserListItem[1025];

            // A running slot index shared by all tables, so rows of later tables follow those of
            // earlier ones without gaps.
            int i = 0;

            for (var masterIndex = 0; masterIndex < masterFile.Count; masterIndex++)
            {
                // Each master entry is one table from an index builder, and its values are the row
                // collections.
                var itemNameList = (Hashtable)masterFile[masterIndex];

                foreach (DictionaryEntry item in itemNameList)
                {
                    var itemfileKeys = (NameValueCollection)item.Value;



                    DeviceUserListItem devUserListItem = new DeviceUserListItem();

                    // Every flag and value is preset so that a row lacking a column still
                    // serializes with a value: Copy, Destination, English, and True for each
                    // permission. The switch below then overrides only the keys the row actually
                    // holds.
                    devUserListItem.UserDefaultOperationSpecified = true;
                    devUserListItem.UserDefaultSendOperationSpecified = true;
                    devUserListItem.UserLanguageSpecified = true;
                    devUserListItem.UserRStoringInBoxSpecified = true;
                    devUserListItem.UserRCopyBlackAndWhiteSpecified = true;
                    devUserListItem.UserRCopyFullColorSpecified = true;
                    devUserListItem.UserRCopySingleColorSpecified = true;
                    devUserListItem.UserRFaxTXSpecified = true;
                    devUserListItem.UserRStoringInMemorySpecified = true;
                    devUserListItem.UserRPrintBlackAndWhiteSpecified = true;
                    devUserListItem.UserRPrintFullColorSpecified = true;
                    devUserListItem.UserRSendSpecified = true;
                    devUserListItem.UserRPowerUserPaperSettingSpecified = true;
                    devUserListItem.UserRPowerUserAddressBookSpecified = true;
                    devUserListItem.UserRPowerUserAuthJobAccDocBoxSpecified = true;
                    devUserListItem.UserRPowerUserNetworkSettingSpecified = true;
                    devUserListItem.UserRPowerUserBasicSettingSpecified = true;
                    devUserListItem.UserRPowerUserAdvanceSettingSpecified = true;

                    devUserListItem.UserDefaultOperation = LocalOperation.Copy;
                    devUserListItem.UserDefaultSendOperation = LocalSendOperation.Destination;
                    devUserListItem.UserLanguage = LocalLanguage.English;
                    devUserListItem.UserRStoringInBox = LocalBool.True;
                    devUserListItem.UserRCopyBlackAndWhite = LocalBool.True;
                    devUserListItem.UserRCopyFullColor = LocalBool.True;
                    devUserListItem.UserRCopySingleColor = LocalBool.True;
                    devUserListItem.UserRFaxTX = LocalBool.True;
                    devUserListItem.UserRStoringInMemory = LocalBool.True;
                    devUserListItem.UserRPrintBlackAndWhite = LocalBool.True;
                    devUserListItem.UserRPrintFullColor = LocalBool.True;
                    devUserListItem.UserRSend = LocalBool.True;
                    devUserListItem.UserRPowerUserPaperSetting = LocalBool.True;
                    devUserListItem.UserRPowerUserAddressBook = LocalBool.True;
                    devUserListItem.UserRPowerUserAuthJobAccDocBox = LocalBool.True;
                    devUserListItem.UserRPowerUserNetworkSetting = LocalBool.True;
                    devUserListItem.UserRPowerUserBasicSetting = LocalBool.True;
                    devUserListItem.UserRPowerUserAdvanceSetting = LocalBool.True;

                    // Preset to empty so the element is written even for rows with no card data;
                    // XmlSerializer omits a null string but writes an empty one.
                    devUserListItem.UserIdCardInformation = "";


                    // AllKeys lists each key once, so each case runs at most once per row. Keys
                    // with no case here are dropped, including the card type, code and length
                    // fields that onMarge adds.
                    string[] itemKeys = itemfileKeys.AllKeys;
                    foreach (string keyName in itemKeys)
                    {

	                    switch (keyName)
	                    {
	                        case "Type":

	                            // Any Type text other than these two enum names leaves
	                            // devUserListItem.Type unchanged.
	                            if (itemfileKeys["Type"] == DeviceUserListItemType.User.ToString())
	                            {
	                                devUserListItem.Type = DeviceUserListItemType.User;
	                            }
	                            else if (itemfileKeys["Type"] == DeviceUserListItemType.SimpleLogin.ToString())
	                            {
	                                devUserListItem.Type = DeviceUserListItemType.SimpleLogin;
	                            }

	                            break;
	                        case "UserAccountCode":
	                            // This tests the row's UserAccountID, not the code column. An
	                            // account ID of exactly 100000000 writes Other whatever the code
	                            // says. Example: ID 100000000 with code 55 gives Other, while ID 7
	                            // with code 55 keeps 55.
	                            if (itemfileKeys["UserAccountID"] == "100000000")
	                            {
	                                devUserListItem.UserAccountCode = "Other";
	                            }
	                            else
	                            {
	                                devUserListItem.UserAccountCode = itemfileKeys["UserAccountCode"];
	                            }
	                            break;
	                        case "UserAccountID":
	                            devUserListItem.UserAccountID = itemfileKeys["UserAccountID"];
	                            break;
	                        case "UserAuthority":
	                            devUserListItem.UserAuthority = itemfileKeys["UserAuthority"];
	                            break;
	                        case "UserDefaultOperation":

	                            devUserListItem.UserDefaultOperationSpecified = true;

	                            // Matches the enum names, plus the spaced labels Document box and
	                            // Fax memory RX box for the two members whose names have no
	                            // spaces. Matching is case-sensitive, and anything else falls back
	                            // to Copy, empty text included. Example: Document box gives
	                            // Documentbox, while send in lower case becomes Copy.
	                            if (itemfileKeys["UserDefaultOperation"] == LocalOperation.Copy.ToString())
	                            {
	                                devUserListItem.UserDefaultOperation = LocalOperation.Copy;
	                            }
	                            else if (itemfileKeys["UserDefaultOperation"] == LocalOperation.Send.ToString())
	                            {
	                                devUserListItem.UserDefaultOperation = LocalOperation.Send;
	                            }
	                            else if (itemfileKeys["UserDefaultOperation"] == "Document box")
	                            {
	                                devUserListItem.UserDefaultOperation = LocalOperation.Documentbox;
	                            }
	                            else if (itemfileKeys["UserDefaultOperation"] == LocalOperation.Status.ToString())
	                            {
	                                devUserListItem.UserDefaultOperation = LocalOperation.Status;
	                            }
	                            else if (itemfileKeys["UserDefaultOperation"] == LocalOperation.Program.ToString())
	                            {
	                                devUserListItem.UserDefaultOperation = LocalOperation.Program;
	                            }
	                            else if (itemfileKeys["UserDefaultOperation"] == LocalOperation.Application.ToString())
	                            {
	                                devUserListItem.UserDefaultOperation = LocalOperation.Application;
	                            }
	                            else if (itemfileKeys["UserDefaultOperation"] == LocalOperation.Accessibilitycopy.ToString())
	                            {
	                                devUserListItem.UserDefaultOperation = LocalOperation.Accessibilitycopy;
	                            }
	                            else if (itemfileKeys["UserDefaultOperation"] == LocalOperation.Accessibilitysend.ToString())
	                            {
	                                devUserListItem.UserDefaultOperation = LocalOperation.Accessibilitysend;
	                            }
	                            else if (itemfileKeys["UserDefaultOperation"] == LocalOperation.FAX.ToString())
	                            {
	                                devUserListItem.UserDefaultOperation = LocalOperation.FAX;
	                            }
	                            else if (itemfileKeys["UserDefaultOperation"] == "Fax memory RX box")
	                            {
	                                devUserListItem.UserDefaultOperation = LocalOperation.FAXmemoryRXbox;
	                            }
	                            else if (itemfileKeys["UserDefaultOperation"] == LocalOperation.Internetbrowser.ToString())
	                            {
	                                devUserListItem.UserDefaultOperation = LocalOperation.Internetbrowser;
	                            }
	                            else
	                            {
	                                devUserListItem.UserDefaultOperation = LocalOperation.Copy;
	                            }
	                            break;
	                        case "UserDefaultSendOperation":

	                            devUserListItem.UserDefaultSendOperationSpecified = true;

	                            // Three of the four members are matched by spaced labels such as
	                            // Address Book; only Destination is matched by its enum name.
	                            // Unknown text falls back to Destination, the same as the preset.
	                            if (itemfileKeys["UserDefaultSendOperation"] == "Address Book")
	                            {
	                                devUserListItem.UserDefaultSendOperation = LocalSendOperation.AddressBook;
	                            }
	                            else if (itemfileKeys["UserDefaultSendOperation"] == LocalSendOperation.Destination.ToString())
	                            {
	                                devUserListItem.UserDefaultSendOperation = LocalSendOperation.Destination;
	                            }
	                            else if (itemfileKeys["UserDefaultSendOperation"] == "Ext Address Book")
	                            {
	                                devUserListItem.UserDefaultSendOperation = LocalSendOperation.ExtAddressBook;
	                            }
	                            else if (itemfileKeys["UserDefaultSendOperation"] == "One Touch Key")
	                            {
	                                devUserListItem.UserDefaultSendOperation = LocalSendOperation.OneTouchKey;
	                            }
	                            else
	                            {
	                                devUserListItem.UserDefaultSendOperation = LocalSendOperation.Destination;
	                            }
	                            break;
	                        case "UserEmail":
	                            devUserListItem.UserEmail = itemfileKeys["UserEmail"];
	                            break;
	                        case "UserLanguage":

	                            devUserListItem.UserLanguageSpecified = true;

	                            // Most languages match their enum names. Portuguese(Brazil),
	                            // Portuguese(Portugal), Simplified Chinese and Traditional Chinese
	                            // match labels that differ from the member names. Unmatched text
	                            // falls back to English.
	                            if (itemfileKeys["UserLanguage"] == LocalLanguage.Arabic.ToString())
	                            {
	                                devUserListItem.UserLanguage = LocalLanguage.Arabic;
	                            }
	                            else if (itemfileKeys["UserLanguage"] == LocalLanguage.Czech.ToString())
	                            {
	                                devUserListItem.UserLanguage = LocalLanguage.Czech;
	                            }
	                            else if (itemfileKeys["UserLanguage"] == LocalLanguage.Danish.ToString())
	                            {
	                                devUserListItem.UserLanguage = LocalLanguage.Danish;
	                            }
	                            else if (itemfileKeys["UserLanguage"] == LocalLanguage.Dutch.ToString())
	                            {
	                                devUserListItem.UserLanguage = LocalLanguage.Dutch;
	                            }
	                            else if (itemfileKeys["UserLanguage"] == LocalLanguage.English.ToString())
	                            {
	                                devUserListItem.UserLanguage = LocalLanguage.English;
	                            }
	                            else if (itemfileKeys["UserLanguage"] == LocalLanguage.Finnish.ToString())
	                            {
	                                devUserListItem.UserLanguage = LocalLanguage.Finnish;
	                            }
	                            else if (itemfileKeys["UserLanguage"] == LocalLanguage.French.ToString())
	                            {
	                                devUserListItem.UserLanguage = LocalLanguage.French;
	                            }
	                            else if (itemfileKeys["UserLanguage"] == LocalLanguage.German.ToString())
	                            {
	                                devUserListItem.UserLanguage = LocalLanguage.German;
	                            }
	                            else if (itemfileKeys["UserLanguage"] == LocalLanguage.Greek.ToString())
	                            {
	                                devUserListItem.UserLanguage = LocalLanguage.Greek;
	                            }
	                            else if (itemfileKeys["UserLanguage"] == LocalLanguage.Hebrew.ToString())
	                            {
	                                devUserListItem.UserLanguage = LocalLanguage.Hebrew;
	                            }
	                            else if (itemfileKeys["UserLanguage"] == LocalLanguage.Hindi.ToString())
	                            {
	                                devUserListItem.UserLanguage = LocalLanguage.Hindi;
	                            }
	                            else if (itemfileKeys["UserLanguage"] == LocalLanguage.Hungarian.ToString())
	                            {
	                                devUserListItem.UserLanguage = LocalLanguage.Hungarian;
	                            }
	                            else if (itemfileKeys["UserLanguage"] == LocalLanguage.Italian.ToString())
	                            {
	                                devUserListItem.UserLanguage = LocalLanguage.Italian;
	                            }
	                            else if (itemfileKeys["UserLanguage"] == LocalLanguage.Japanese.ToString())
	                            {
	                                devUserListItem.UserLanguage = LocalLanguage.Japanese;
	                            }
	                            else if (itemfileKeys["UserLanguage"] == LocalLanguage.Korean.ToString())
	                            {
	                                devUserListItem.UserLanguage = LocalLanguage.Korean;
	                            }
	                            else if (itemfileKeys["UserLanguage"] == LocalLanguage.Lithuanian.ToString())
	                            {
	                                devUserListItem.UserLanguage = LocalLanguage.Lithuanian;
	                            }
	                            else if (itemfileKeys["UserLanguage"] == LocalLanguage.Norwegian.ToString())
	                            {
	                                devUserListItem.UserLanguage = LocalLanguage.Norwegian;
	                            }
	                            else if (itemfileKeys["UserLanguage"] == LocalLanguage.Polish.ToString())
	                            {
	                                devUserListItem.UserLanguage = LocalLanguage.Polish;
	                            }
	                            else if (itemfileKeys["UserLanguage"] == "Portuguese(Brazil)")
	                            {
	                                devUserListItem.UserLanguage = LocalLanguage.PortugueseBrazil;
	                            }
	                            else if (itemfileKeys["UserLanguage"] == "Portuguese(Portugal)")
	                            {
	                                devUserListItem.UserLanguage = LocalLanguage.PortuguesePortugal;
	                            }
	                            else if (itemfileKeys["UserLanguage"] == LocalLanguage.Romanian.ToString())
	                            {
	                                devUserListItem.UserLanguage = LocalLanguage.Romanian;
	                            }
	                            else if (itemfileKeys["UserLanguage"] == LocalLanguage.Russian.ToString())
	                            {
	                                devUserListItem.UserLanguage = LocalLanguage.Russian;
	                            }
	                            else if (itemfileKeys["UserLanguage"] == "Simplified Chinese")
	                            {
	                                devUserListItem.UserLanguage = LocalLanguage.SimplifiedChinese;
	                            }
	                            else if (itemfileKeys["UserLanguage"] == LocalLanguage.Spanish.ToString())
	                            {
	                                devUserListItem.UserLanguage = LocalLanguage.Spanish;
	                            }
	                            else if (itemfileKeys["UserLanguage"] == LocalLanguage.Swedish.ToString())
	                            {
	                                devUserListItem.UserLanguage = LocalLanguage.Swedish;
	                            }
	                            else if (itemfileKeys["UserLanguage"] == LocalLanguage.Thai.ToString())
	                            {
	                                devUserListItem.UserLanguage = LocalLanguage.Thai;
	                            }
	                            else if (itemfileKeys["UserLanguage"] == "Traditional Chinese")
	                            {
	                                devUserListItem.UserLanguage = LocalLanguage.TraditionalChinese;
	                            }
	                            else if (itemfileKeys["UserLanguage"] == LocalLanguage.Turkish.ToString())
	                            {
	                                devUserListItem.UserLanguage = LocalLanguage.Turkish;
	                            }
	                            else if (itemfileKeys["UserLanguage"] == LocalLanguage.Catalan.ToString())
	                            {
	                                devUserListItem.UserLanguage = LocalLanguage.Catalan;
	                            }
	                            else
	                            {
	                                devUserListItem.UserLanguage = LocalLanguage.English;
	                            }
	                            break;
	                        case "UserLogin":
	                            devUserListItem.UserLogin = itemfileKeys["UserLogin"];
	                            break;
	                        case "UserName":
	                            devUserListItem.UserName = itemfileKeys["UserName"];
	                            break;
	                        case "UserNameKana":
	                            devUserListItem.UserNameKana = itemfileKeys["UserNameKana"];
	                            break;
	                        case "UserAuthType":
	                            devUserListItem.UserAuthType = itemfileKeys["UserAuthType"];
	                            break;
	                        case "UserDomainName":
	                            devUserListItem.UserDomainName = itemfileKeys["UserDomainName"];
	                            break;
	                        case "UserGroupID":
	                            devUserListItem.UserGroupID = itemfileKeys["UserGroupID"];
	                            break;
	                        case "IsLDAPEnabled":
	                            devUserListItem.IsLDAPEnabled = itemfileKeys["IsLDAPEnabled"];
	                            break;
	                        case "UserDefaultLanguageSetting":

	                            // Only SYSTEM and USER are recognized, and any other text leaves
	                            // the field as it was. Neither this case nor the next sets a
	                            // Specified flag.
	                            if (itemfileKeys["UserDefaultLanguageSetting"] == SYSTEM_SETTING_TYPE.SYSTEM.ToString())
	                            {
	                                devUserListItem.UserDefaultLanguageSetting = SYSTEM_SETTING_TYPE.SYSTEM;
	                            }
	                            else if (itemfileKeys["UserDefaultLanguageSetting"] == SYSTEM_SETTING_TYPE.USER.ToString())
	                            {
	                                devUserListItem.UserDefaultLanguageSetting = SYSTEM_SETTING_TYPE.USER;
	                            }

	                            break;
	                        case "UserDefaultSystemUserSetting":

	                            if (itemfileKeys["UserDefaultSystemUserSetting"] == SYSTEM_SETTING_TYPE.SYSTEM.ToString())
	                            {
	                                devUserListItem.UserDefaultSystemUserSetting = SYSTEM_SETTING_TYPE.SYSTEM;
	                            }
	                            else if (itemfileKeys["UserDefaultSystemUserSetting"] == SYSTEM_SETTING_TYPE.USER.ToString())
	                            {
	                                devUserListItem.UserDefaultSystemUserSetting = SYSTEM_SETTING_TYPE.USER;
	                            }

	                            break;
	                        case "UserPassword":
	                            // Stored as given. On the user-list import path,
	                            // createUserListFileIndex already passed it through
	                            // protectPasswrord, so this is the protected form.
	                            devUserListItem.UserPassword = itemfileKeys["UserPassword"];
	                            break;
	                        case "UserRStoringInBox":

	                            devUserListItem.UserRStoringInBoxSpecified = true;

	                            // Every permission case below follows this pattern: the text True
	                            // or False sets that value, and anything else falls back to True,
	                            // matching the preset, empty text included.
	                            if (itemfileKeys["UserRStoringInBox"] == LocalBool.True.ToString())
	                            {
	                                devUserListItem.UserRStoringInBox = LocalBool.True;
	                            }
	                            else if (itemfileKeys["UserRStoringInBox"] == LocalBool.False.ToString())
	                            {
	                                devUserListItem.UserRStoringInBox = LocalBool.False;
	                            }
	                            else
	                            {
	                                devUserListItem.UserRStoringInBox = LocalBool.True;
	                            }

	                            break;
	                        case "UserRCopyBlackAndWhite":

	                            devUserListItem.UserRCopyBlackAndWhiteSpecified = true;

	                            if (itemfileKeys["UserRCopyBlackAndWhite"] == LocalBool.True.ToString())
	                            {
	                                devUserListItem.UserRCopyBlackAndWhite = LocalBool.True;
	                            }
	                            else if (itemfileKeys["UserRCopyBlackAndWhite"] == LocalBool.False.ToString())
	                            {
	                                devUserListItem.UserRCopyBlackAndWhite = LocalBool.False;
	                            }
	                            else
	                            {
	                                devUserListItem.UserRCopyBlackAndWhite = LocalBool.True;
	                            }

	                            break;
	                        case "UserRCopyFullColor":

	                            devUserListItem.UserRCopyFullColorSpecified = true;

	                            if (itemfileKeys["UserRCopyFullColor"] == LocalBool.True.ToString())
	                            {
	                                devUserListItem.UserRCopyFullColor = LocalBool.True;
	                            }
	                            else if (itemfileKeys["UserRCopyFullColor"] == LocalBool.False.ToString())
	                            {
	                                devUserListItem.UserRCopyFullColor = LocalBool.False;
	                            }
	                            else
	                            {
	                                devUserListItem.UserRCopyFullColor = LocalBool.True;
	                            }

	                            break;
	                        case "UserRCopySingleColor":

	                            devUserListItem.UserRCopySingleColorSpecified = true;

	                            if (itemfileKeys["UserRCopySingleColor"] == LocalBool.True.ToString())
	                            {
	                                devUserListItem.UserRCopySingleColor = LocalBool.True;
	                            }
	                            else if (itemfileKeys["UserRCopySingleColor"] == LocalBool.False.ToString())
	                            {
	                                devUserListItem.UserRCopySingleColor = LocalBool.False;
	                            }
	                            else
	                            {
	                                devUserListItem.UserRCopySingleColor = LocalBool.True;
	                            }

	                            break;
	                        case "UserRFaxTX":

	                            devUserListItem.UserRFaxTXSpecified = true;

	                            if (itemfileKeys["UserRFaxTX"] == LocalBool.True.ToString())
	                            {
	                                devUserListItem.UserRFaxTX = LocalBool.True;
	                            }
	                            else if (itemfileKeys["UserRFaxTX"] == LocalBool.False.ToString())
	                            {
	                                devUserListItem.UserRFaxTX = LocalBool.False;
	                            }
	                            else
	                            {
	                                devUserListItem.UserRFaxTX = LocalBool.True;
	                            }

	                            break;
	                        // The CSV-side keys for the power-user permissions lack the UserR
	                        // prefix of the properties they set, so a column named
	                        // UserRPowerUserPaperSetting would match no case and be dropped.
	                        case "PowerUserPaperSetting":

	                            devUserListItem.UserRPowerUserPaperSettingSpecified = true;

	                            if (itemfileKeys["PowerUserPaperSetting"] == LocalBool.True.ToString())
	                            {
	                                devUserListItem.UserRPowerUserPaperSetting = LocalBool.True;
	                            }
	                            else if (itemfileKeys["PowerUserPaperSetting"] == LocalBool.False.ToString())
	                            {
	                                devUserListItem.UserRPowerUserPaperSetting = LocalBool.False;
	                            }
	                            else
	                            {
	                                devUserListItem.UserRPowerUserPaperSetting = LocalBool.True;
	                            }

	                            break;
	                        case "PowerUserAddressBook":

	                            devUserListItem.UserRPowerUserAddressBookSpecified = true;

	                            if (itemfileKeys["PowerUserAddressBook"] == LocalBool.True.ToString())
	                            {
	                                devUserListItem.UserRPowerUserAddressBook = LocalBool.True;
	                            }
	                            else if (itemfileKeys["PowerUserAddressBook"] == LocalBool.False.ToString())
	                            {
	                                devUserListItem.UserRPowerUserAddressBook = LocalBool.False;
	                            }
	                            else
	                            {
	                                devUserListItem.UserRPowerUserAddressBook = LocalBool.True;
	                            }

	                            break;
	                        case "PowerUserAuthJobAccDocBox":

	                            devUserListItem.UserRPowerUserAuthJobAccDocBoxSpecified = true;

	                            if (itemfileKeys["PowerUserAuthJobAccDocBox"] == LocalBool.True.ToString())
	                            {
	                                devUserListItem.UserRPowerUserAuthJobAccDocBox = LocalBool.True;
	                            }
	                            else if (itemfileKeys["PowerUserAuthJobAccDocBox"] == LocalBool.False.ToString())
	                            {
	                                devUserListItem.UserRPowerUserAuthJobAccDocBox = LocalBool.False;
	                            }
	                            else
	                            {
	                                devUserListItem.UserRPowerUserAuthJobAccDocBox = LocalBool.True;
	                            }

	                            break;
	                        case "PowerUserNetworkSetting":

	                            devUserListItem.UserRPowerUserNetworkSettingSpecified = true;

	                            if (itemfileKeys["PowerUserNetworkSetting"] == LocalBool.True.ToString())
	                            {
	                                devUserListItem.UserRPowerUserNetworkSetting = LocalBool.True;
	                            }
	                            else if (itemfileKeys["PowerUserNetworkSetting"] == LocalBool.False.ToString())
	                            {
	                                devUserListItem.UserRPowerUserNetworkSetting = LocalBool.False;
	                            }
	                            else
	                            {
	                                devUserListItem.UserRPowerUserNetworkSetting = LocalBool.True;
	                            }

	                            break;
	                        case "PowerUserBasicSetting":

	                            devUserListItem.UserRPowerUserBasicSettingSpecified = true;

	                            if (itemfileKeys["PowerUserBasicSetting"] == LocalBool.True.ToString())
	                            {
	                                devUserListItem.UserRPowerUserBasicSetting = LocalBool.True;
	                            }
	                            else if (itemfileKeys["PowerUserBasicSetting"] == LocalBool.False.ToString())
	                            {
	                                devUserListItem.UserRPowerUserBasicSetting = LocalBool.False;
	                            }
	                            else
	                            {
	                                devUserListItem.UserRPowerUserBasicSetting = LocalBool.True;
	                            }

	                            break;
	                        case "PowerUserAdvanceSetting":

	                            devUserListItem.UserRPowerUserAdvanceSettingSpecified = true;

	                            if (itemfileKeys["PowerUserAdvanceSetting"] == LocalBool.True.ToString())
	                            {
	                                devUserListItem.UserRPowerUserAdvanceSetting = LocalBool.True;
	                            }
	                            else if (itemfileKeys["PowerUserAdvanceSetting"] == LocalBool.False.ToString())
	                            {
	                                devUserListItem.UserRPowerUserAdvanceSetting = LocalBool.False;
	                            }
	                            else
	                            {
	                                devUserListItem.UserRPowerUserAdvanceSetting = LocalBool.True;
	                            }

	                            break;
	                        case "UserRStoringInMemory":

	                            devUserListItem.UserRStoringInMemorySpecified = true;

	                            if (itemfileKeys["UserRStoringInMemory"] == LocalBool.True.ToString())
	                            {
	                                devUserListItem.UserRStoringInMemory = LocalBool.True;
	                            }
	                            else if (itemfileKeys["UserRStoringInMemory"] == LocalBool.False.ToString())
	                            {
	                                devUserListItem.UserRStoringInMemory = LocalBool.False;
	                            }
	                            else
	                            {
	                                devUserListItem.UserRStoringInMemory = LocalBool.True;
	                            }

	                            break;
	                        case "UserRPrintBlackAndWhite":

	                            devUserListItem.UserRPrintBlackAndWhiteSpecified = true;

	                            if (itemfileKeys["UserRPrintBlackAndWhite"] == LocalBool.True.ToString())
	                            {
	                                devUserListItem.UserRPrintBlackAndWhite = LocalBool.True;
	                            }
	                            else if (itemfileKeys["UserRPrintBlackAndWhite"] == LocalBool.False.ToString())
	                            {
	                                devUserListItem.UserRPrintBlackAndWhite = LocalBool.False;
	                            }
	                            else
	                            {
	                                devUserListItem.UserRPrintBlackAndWhite = LocalBool.True;
	                            }

	                            break;
	                        case "UserRPrintFullColor":

	                            devUserListItem.UserRPrintFullColorSpecified = true;

	                            if (itemfileKeys["UserRPrintFullColor"] == LocalBool.True.ToString())
	                            {
	                                devUserListItem.UserRPrintFullColor = LocalBool.True;
	                            }
	                            else if (itemfileKeys["UserRPrintFullColor"] == LocalBool.False.ToString())
	                            {
	                                devUserListItem.UserRPrintFullColor = LocalBool.False;
	                            }
	                            else
	                            {
	                                devUserListItem.UserRPrintFullColor = LocalBool.True;
	                            }

	                            break;
	                        case "UserRSend":

	                            devUserListItem.UserRSendSpecified = true;

	                            if (itemfileKeys["UserRSend"] == LocalBool.True.ToString())
	                            {
	                                devUserListItem.UserRSend = LocalBool.True;
	                            }
	                            else if (itemfileKeys["UserRSend"] == LocalBool.False.ToString())
	                            {
	                                devUserListItem.UserRSend = LocalBool.False;
	                            }
	                            else
	                            {
	                                devUserListItem.UserRSend = LocalBool.True;
	                            }

	                            break;
	                        case "SimpleLoginAuthenticationMode":

	                            // Unlike the fields preset above, this flag is raised only when
	                            // the row has the column; a row without it leaves the flag as the
	                            // item was created.
	                            devUserListItem.SimpleLoginAuthenticationModeSpecified = true;

	                            // Local or Network by enum name; any other text becomes Local.
	                            if (itemfileKeys["SimpleLoginAuthenticationMode"] == SimpleLoginAuthenticationModeType.Local.ToString())
	                            {
	                                devUserListItem.SimpleLoginAuthenticationMode = SimpleLoginAuthenticationModeType.Local;
	                            }
	                            else if (itemfileKeys["SimpleLoginAuthenticationMode"] == SimpleLoginAuthenticationModeType.Network.ToString())
	                            {
	                                devUserListItem.SimpleLoginAuthenticationMode = SimpleLoginAuthenticationModeType.Network;
	                            }
	                            else
	                            {
	                                devUserListItem.SimpleLoginAuthenticationMode = SimpleLoginAuthenticationModeType.Local;
	                            }

	                            break;
	                        case "SimpleLoginIcon":
	                            devUserListItem.SimpleLoginIcon = itemfileKeys["SimpleLoginIcon"];
	                            break;
	                        case "SimpleLoginLoginPassword":

	                            devUserListItem.SimpleLoginLoginPassword = itemfileKeys["SimpleLoginLoginPassword"];

	                            break;
	                        case "SimpleLoginLoginUserName":
	                            devUserListItem.SimpleLoginLoginUserName = itemfileKeys["SimpleLoginLoginUserName"];
	                            break;
	                        case "SimpleLoginName":
	                            devUserListItem.SimpleLoginName = itemfileKeys["SimpleLoginName"];
	                            break;
	                        case "SimpleLoginNumber":
	                            devUserListItem.SimpleLoginNumber = itemfileKeys["SimpleLoginNumber"];
	                            break;
	                        case "SimpleLoginPasswordLogin":

	                            // Same True/False pattern as the permissions, with the Specified
	                            // flag raised only when the column is present.
	                            devUserListItem.SimpleLoginPasswordLoginSpecified = true;

	                            if (itemfileKeys["SimpleLoginPasswordLogin"] == LocalBool.True.ToString())
	                            {
	                                devUserListItem.SimpleLoginPasswordLogin = LocalBool.True;
	                            }
	                            else if (itemfileKeys["SimpleLoginPasswordLogin"] == LocalBool.False.ToString())
	                            {
	                                devUserListItem.SimpleLoginPasswordLogin = LocalBool.False;
	                            }
	                            else
	                            {
	                                devUserListItem.SimpleLoginPasswordLogin = LocalBool.True;
	                            }

	                            break;
	                        case "SimpleLoginDomainName":
	                            devUserListItem.SimpleLoginDomainName = itemfileKeys["SimpleLoginDomainName"];
	                            break;
	                        case "UserShortCut":
	                            devUserListItem.UserShortCut = itemfileKeys["UserShortCut"];
	                            break;
	                        case "UserIdCardInformation":
	                            devUserListItem.UserIdCardInformation = itemfileKeys["UserIdCardInformation"];
	                            break;
	                        }
                    }



                    items[i] = devUserListItem;

                    i++;
                }
            }



            // The whole array is assigned, trailing null slots included.
            devUserList.Item = items;


            var xmlSerializer = new XmlSerializer(typeof(DeviceUserList_v5_2_SimpleLogins));

            // FileMode.Create truncates an existing file of the same name, so each import replaces
            // the previous temp file.
            var fs = new FileStream(tempXMLUserFile, FileMode.Create);

            xmlSerializer.Serialize(fs, devUserList);

            fs.Close();


            return tempXMLUserFile;
        }

        /// <summary>
        /// Builds the definition-XML name used both as a column element tag and as a Value
        /// attribute name: attNum(3) gives No.3.
        /// </summary>
        private string attNum(int number)
        {
            return "No." + number.ToString();
        }

        /// <summary>
        /// Inverse of attNum for Value attribute names: No.12 gives 12. Replace removes every
        /// occurrence of No., not only a leading one.
        /// </summary>
        private string attNumber(string num)
        {
            return num.Replace("No.", "");
        }

        /// <summary>
        /// CSVファイルの形式に応じたXMLファイルの名前を取得するメソッド
        /// </summary>
        /// もし取得できない場合でもfalseではな暗黙的に例外を返す
        /// <param name="file"></param>
        /// <returns></returns>
        private string getModelXMLFileName(CSVFile file)
        {
            // Uses the entry assembly when there is one and this assembly otherwise; the
            // definition files are looked up in the folder of that assembly's file.
            System.Reflection.Assembly int_Assembly = System.Reflection.Assembly.GetEntryAssembly() ?? System.Reflection.Assembly.GetExecutingAssembly();

            string str_Path = int_Assembly.Location;

            string resourcePath = System.IO.Path.GetDirectoryName(str_Path);

            string xmlFileName = "";

            // Each known model maps to one definition file in that folder, joined with a
            // backslash. Any other model throws an Exception with the message
            // model_info_xmlFile_missing, which both public methods let propagate.
            switch (file.ModelInfo)
            {
                case (int)ModelInfomation.MODEL_INFO_MIU:
                    xmlFileName = resourcePath + @"\2GR.xml";

                    break;

                case (int)ModelInfomation.MODEL_INFO_ARDEN_FX:
                    xmlFileName = resourcePath + @"\2H7.xml";

                    break;

                case (int)ModelInfomation.MODEL_INFO_ARDEN_LT:
                    xmlFileName = resourcePath + @"\2H9.xml";

                    break;

                case (int)ModelInfomation.MODEL_INFO_ARDEN_5:
                    xmlFileName = resourcePath + @"\2JN.xml";

                    break;

                case (int)ModelInfomation.MODEL_INFO_RIPPLE_LT:
                    xmlFileName = resourcePath + @"\2K3.xml";

                    break;

                case (int)ModelInfomation.MODEL_INFO_GOODAY:
                    xmlFileName = resourcePath + @"\2KA.xml";

                    break;

                case (int)ModelInfomation.MODEL_INFO_BRIE:
                    xmlFileName = resourcePath + @"\2KS.xml";

                    break;

                case (int)ModelInfomation.MODEL_INFO_ARDEN_5_BASIC:
                    xmlFileName = resourcePath + @"\2KW.xml";

                    break;

                case (int)ModelInfomation.MODEL_INFO_ARDEN_5_MIU_S:
                    xmlFileName = resourcePath + @"\2KX.xml";

                    break;

                case (int)ModelInfomation.MODEL_INFO_QUOTE:
                    xmlFileName = resourcePath + @"\2KY.xml";

                    break;

                case (int)ModelInfomation.MODEL_INFO_ARDEN_5_LITE:
                    xmlFileName = resourcePath + @"\2KZ.xml";

                    break;
                case (int)ModelInfomation.MODEL_INFO_RIPPLE_LT_2:
                    xmlFileName = resourcePath + @"\2LC.xml";

                    break;

                case (int)ModelInfomation.MODEL_INFO_PANO_LT_FX:
                    xmlFileName = resourcePath + @"\2LW.xml";

                    break;

                case (int)ModelInfomation.MODEL_INFO_PANO_LT:
                    xmlFileName = resourcePath + @"\2LX.xml";

                    break;

                case (int)ModelInfomation.MODEL_INFO_RIPPLE_LT_3:
                    xmlFileName = resourcePath + @"\2M8.xml";

                    break;

                case (int)ModelInfomation.MODEL_INFO_CHROMIUM_A:
                    xmlFileName = resourcePath + @"\2MN.xml";

                    break;

                default:
                    throw new Exception("model_info_xmlFile_missing");
            }

            return xmlFileName;
        }

        /// <summary>
        /// CSVファイルの形式に応じたXMLファイルのエレメント名を取得するメソッド
        /// </summary>
        /// <param name="file"></param>
        /// <returns>XMLファイルのエレメント名</returns>
        private string getModelXMLElementName(CSVFile file)
        {
            // Unknown types return an empty string; GetElementsByTagName then matches nothing, and
            // the callers take none of their branches.
            string xmlElementName = "";

            switch (file.TypeInfo)
            {

                // The two public methods act only on UA1, UA3 and UA7; the other names are
                // returned but lead to no work there.
                case (int)TypeInfomation.TYPE_INFO_AD:
                    xmlElementName = "AD1";

                    break;

                case (int)TypeInfomation.TYPE_INFO_AD_MERGE:
                    xmlElementName = "AD2";

                    break;

                case (int)TypeInfomation.TYPE_INFO_ONETOUCH:
                    xmlElementName = "OT";

                    break;

                case (int)TypeInfomation.TYPE_INFO_AC_FAX:
                    xmlElementName = "AC1";

                    break;

                case (int)TypeInfomation.TYPE_INFO_AC_SCAN:
                    xmlElementName = "AC2";

                    break;

                case (int)TypeInfomation.TYPE_INFO_USER_OLD:
                    xmlElementName = "UA1";

                    break;

                case (int)TypeInfomation.TYPE_INFO_USER_NEW:
                    xmlElementName = "UA2";

                    break;

                case (int)TypeInfomation.TYPE_INFO_USER_MUTI_OLD:
                    xmlElementName = "UA3";

                    break;

                case (int)TypeInfomation.TYPE_INFO_USER_MUTI_NEW:
                    xmlElementName = "UA4";

                    break;

                case (int)TypeInfomation.TYPE_INFO_USER_XL:
                    xmlElementName = "UA5";

                    break;

                case (int)TypeInfomation.TYPE_INFO_USER_XL_MERGE:
                    xmlElementName = "UA6";

                    break;

                case (int)TypeInfomation.TYPE_INFO_USER_SL:
                    xmlElementName = "UA7";

                    break;

                default:
                    break;
            }

            return xmlElementName;
        }

        /// <summary>
        /// Turns each data row of a user CSV into a name/value collection keyed by node name,
        /// starting with Type=User. The collections are returned in a Hashtable keyed by 0-based
        /// data row index. Position 0 of CSVDataList is the header and is skipped, so data row k
        /// sits at position k+1. A list holding only the header, or nothing at all, gives an empty
        /// table.
        /// </summary>
        private Hashtable createUserListFileIndex(CSVFile file, XmlElement xmlFileTypeElement)
        {

            // The number of column definitions to find; the scan below stops once it has found
            // this many No.n elements.
            var attCount = xmlFileTypeElement.ChildNodes.Count;

            ArrayList dataList = new ArrayList();

            dataList = file.CSVDataList;

            var csvNameValueCollectionList = new Hashtable();

            for (int csvDataIndex = 0; csvDataIndex < dataList.Count - 1; ++csvDataIndex)
            {
                var csvData = (string[])dataList[csvDataIndex + 1];

                var userlist = new NameValueCollection();

                var attFlag = 0;

                var attNo = 0;

                // Type goes in first so that createXMLFileToTemp can set the item's type from it.
                userlist.Add("Type", "User");

                // attNo walks column numbers upward and skips numbers with no No.n element.
                // Example: a definition with No.0, No.1 and No.3 reads CSV columns 0, 1 and 3 and
                // ignores column 2.
                while (attFlag < attCount)
                {
                    XmlNodeList xmlNodelist = xmlFileTypeElement.GetElementsByTagName(attNum(attNo));

                    if (xmlNodelist.Count != 0)
                    {
                        attFlag++;

                        XmlElement xmlElement = (XmlElement)xmlNodelist.Item(0);

                        string xmlNodeName = xmlElement.GetAttribute("NodeName");
                        string xmlInitialValue = xmlElement.GetAttribute("InitialValue");

                        // A row shorter than the highest defined column number throws
                        // IndexOutOfRangeException here.
                        string str = csvData[attNo];

                        // An empty cell takes the definition's InitialValue before any other rule
                        // runs.
                        if (str == "")
                        {
                            str = xmlInitialValue;
                        }

                        // On import, an account ID of 100000000 is cleared to empty; on export,
                        // parseCSVFileUserList writes that same number for non-numeric IDs.
                        if (xmlNodeName.Equals("UserAccountID") && str == "100000000")
                        {
                            str = "";
                        }

                        // For the MIU model, the password is read from the column just before the
                        // password column.
                        if (xmlNodeName.Equals("UserPassword") && file.ModelInfo == (int)ModelInfomation.MODEL_INFO_MIU)
                        {
                            str = csvData[attNo - 1];
                        }

                        if (xmlNodeName.Equals("UserPassword"))
                        {
                            // Protection runs before the Value lookup, and an empty password stays
                            // empty.
                            str = protectPasswrord(str);
                        }

                        XmlNodeList att = xmlElement.GetElementsByTagName("Value");

                        // When the column has a Value table, a non-empty cell is read as an
                        // integer and replaced by the Value attribute of that number. Example:
                        // cell 2 becomes the text of attribute No.2. A number with no such
                        // attribute gives an empty string, and a non-integer cell makes int.Parse
                        // throw FormatException.
                        if (att.Count != 0 && str != "")
                        {
                            int valueNo = int.Parse(str);

                            XmlElement xmlValue = (XmlElement)att.Item(0);

                            string xmlValueAttribute = xmlValue.GetAttribute(attNum(valueNo));

                            str = xmlValueAttribute;
                        }

                        // An authority that is still empty after the initial value and the lookup
                        // is forced to 1.
                        if (xmlNodeName == "UserAuthority" && str == "")
                        {
                            str = "1";
                        }

                        userlist.Add(xmlNodeName, str);
                    }

                    attNo++;
                }

                // Keys are the consecutive integers from 0 that onMarge relies on when it indexes
                // a table by position.
                csvNameValueCollectionList.Add(csvDataIndex, userlist);
            }

            return csvNameValueCollectionList;
        }

        /// <summary>
        ///  マージした情報を元データのCICS情報ファイルにマージするメソッド
        /// </summary>
        /// <param name="file"></param>
        /// <param name="xmlFileTypeElement"></param>
        /// <param name="masterFile"></param>
        /// <returns></returns>
        private ArrayList margeCardInfoDataToUser(CSVFile file, XmlElement xmlFileTypeElement, ArrayList masterFile)
        {
            // Reads each data row of a card CSV with the same column walk as
            // createUserListFileIndex, but adds no Type entry and applies none of the
            // user-specific rules. Each row is merged into masterFile through onMarge. Every
            // onMarge call returns a new list of the same tables, so the result must replace the
            // caller's reference.
            var attCount = xmlFileTypeElement.ChildNodes.Count;

            ArrayList dataList = new ArrayList();

            dataList = file.CSVDataList;

            for (int csvDataIndex = 0; csvDataIndex < dataList.Count - 1; ++csvDataIndex)
            {
                var csvData = (string[])dataList[csvDataIndex + 1];

                var simplelogin = new NameValueCollection();

                var attFlag = 0;

                var attNo = 0;

                while (attFlag < attCount)
                {
                    XmlNodeList xmlNodelist = xmlFileTypeElement.GetElementsByTagName(attNum(attNo));

                    if (xmlNodelist.Count != 0)
                    {
                        attFlag++;

                        XmlElement xmlElement = (XmlElement)xmlNodelist.Item(0);

                        string xmlNodeName = xmlElement.GetAttribute("NodeName");
                        string xmlInitialValue = xmlElement.GetAttribute("InitialValue");

                        string str = csvData[attNo];

                        if (str == "")
                        {
                            str = xmlInitialValue;
                        }

                        // Same numbered-label lookup as for user rows, so card columns with a
                        // Value table store the label text, not the number.
                        XmlNodeList att = xmlElement.GetElementsByTagName("Value");

                        if (att.Count != 0 && str != "")
                        {
                            int valueNo = int.Parse(str);

                            XmlElement xmlValue = (XmlElement)att.Item(0);

                            string xmlValueAttribute = xmlValue.GetAttribute(attNum(valueNo));

                            str = xmlValueAttribute;
                        }

                        simplelogin.Add(xmlNodeName, str);
                    }

                    attNo++;
                }

                // Rows are merged one at a time, so each card row sees the list produced by the
                // merges before it.
                masterFile = onMarge(simplelogin, masterFile);

            }

            return masterFile;
        }

        /// <summary>
        /// ユーザー情報にCICS情報をマージするメソッド
        /// </summary>
        /// <param name="cardDataTable"></param>
        /// <param name="masterFile"></param>
        /// <returns></returns>
        private ArrayList onMarge(NameValueCollection cardDataTable, ArrayList masterFile)
        {

            // Searches each Hashtable of masterFile for the first row whose UserLogin equals the
            // card row's UserLogin, then appends seven card fields to it. The card row must carry
            // UserLogin and every card field, and every row scanned must carry UserLogin too;
            // GetValues returns null for a missing key, so indexing it throws
            // NullReferenceException. A login found in several tables is updated in each, and a
            // login found nowhere changes nothing.
            var returnedList = new ArrayList();

            var cardUserLoginName = cardDataTable.GetValues("UserLogin")[0];

            foreach (Hashtable masterData in masterFile)
            {
                // Indexes each table by position, which relies on the index builders keying rows 0
                // to Count-1.
                for (int userDataIndex = 0; userDataIndex < masterData.Count; ++userDataIndex)
                {
                    var userData = (NameValueCollection)masterData[userDataIndex];

                    var userLoginName = userData.GetValues("UserLogin")[0];

                    if (cardUserLoginName == userLoginName)
                    {
                        // NameValueCollection.Add appends. If the row already holds one of these
                        // names, both values are kept, and reading that key later returns them
                        // joined by a comma.
                        userData.Add("UserCardType", cardDataTable.GetValues("UserCardType")[0]);

                        userData.Add("UserCompanyCodeLength", cardDataTable.GetValues("UserCompanyCodeLength")[0]);

                        userData.Add("UserIdNumberLength", cardDataTable.GetValues("UserIdNumberLength")[0]);

                        userData.Add("UserIdCardInformation", cardDataTable.GetValues("UserIdCardInformation")[0]);

                        userData.Add("UserCompanyCode", cardDataTable.GetValues("UserCompanyCode")[0]);
                        userData.Add("UserEmployeeCode", cardDataTable.GetValues("UserEmployeeCode")[0]);
                        userData.Add("UserEmployeeCodeLength", cardDataTable.GetValues("UserEmployeeCodeLength")[0]);


                        masterData.Remove(userDataIndex);

                        masterData.Add(userDataIndex, userData);


                        // Stops at the first match in this table; a second row with the same login
                        // in the same table gets no card data.
                        break;
                    }
                }

                // Every table is carried over, matched or not, so the returned list has the same
                // tables in the same order.
                returnedList.Add(masterData);
            }

            return returnedList;
        }

        /// <summary>
        /// Builds simple-login rows the same way createUserListFileIndex builds user rows, tagged
        /// Type=SimpleLogin, but drops one column per row depending on the authentication mode.
        /// </summary>
        private Hashtable createSimpleLoginFileIndex(CSVFile file, XmlElement xmlFileTypeElement)
        {

            var attCount = xmlFileTypeElement.ChildNodes.Count;

            ArrayList dataList = new ArrayList();

            dataList = file.CSVDataList;

            var csvNameValueCollectionList = new Hashtable();

            for (int csvDataIndex = 0; csvDataIndex < dataList.Count - 1; ++csvDataIndex)
            {
                var csvData = (string[])dataList[csvDataIndex + 1];

                var simplelogin = new NameValueCollection();

                var attFlag = 0;

                var attNo = 0;

                // Set once the mode column reads 0 and never reset within the row, so it affects
                // only the columns that come after the mode column.
                var auth = false;

                simplelogin.Add("Type", "SimpleLogin");

                while (attFlag < attCount)
                {
                    XmlNodeList xmlNodelist = xmlFileTypeElement.GetElementsByTagName(attNum(attNo));

                    if (xmlNodelist.Count != 0)
                    {
                        attFlag++;

                        XmlElement xmlElement = (XmlElement)xmlNodelist.Item(0);

                        string xmlNodeName = xmlElement.GetAttribute("NodeName");
                        string xmlCSVHeader = xmlElement.GetAttribute("CSVHeader");
                        string xmlInitialValue = xmlElement.GetAttribute("InitialValue");

                        string str = csvData[attNo];

                        if (str == "")
                        {
                            str = xmlInitialValue;
                        }

                        if (xmlNodeName.Equals("SimpleLoginAuthenticationMode"))
                        {
                            // The test uses the raw cell, or its initial value, before any Value
                            // table lookup.
                            if (str.Equals("0"))
                            {
                                auth = true;
                            }
                        }

                        // Mode 0 drops the simple_login_name column. Any other mode drops
                        // simple_local_user_name and protects simple_login_password. Example: mode
                        // 0 keeps the local user name and leaves the password as read, while mode
                        // 1 keeps the login name and stores the protected password. A skipped
                        // column still counts toward attFlag, which was raised before this check.
                        if (xmlCSVHeader.Equals("simple_login_name") && auth)
                        {
                            attNo++;
                            continue;
                        }
                        else if (xmlCSVHeader.Equals("simple_local_user_name") && !auth)
                        {
                            attNo++;
                            continue;
                        }
                        else if (xmlCSVHeader.Equals("simple_login_password") && !auth)
                        {
                            str = protectPasswrord(str);
                        }


                        XmlNodeList att = xmlElement.GetElementsByTagName("Value");

                        // Numbered-label lookup as in the user index, applied to the value that
                        // survived the mode rules.
                        if (att.Count != 0 && str != "")
                        {
                            int valueNo = int.Parse(str);

                            XmlElement xmlValue = (XmlElement)att.Item(0);

                            string xmlValueAttribute = xmlValue.GetAttribute(attNum(valueNo));

                            str = xmlValueAttribute;
                        }

                        simplelogin.Add(xmlNodeName, str);
                    }

                    attNo++;
                }

                csvNameValueCollectionList.Add(csvDataIndex, simplelogin);
            }

            return csvNameValueCollectionList;
        }

        /// <summary>
        /// インポートCSVファイルを生成するメソッド
        /// </summary>
        private ArrayList createCSVFile()
        {
            // Chooses which empty CSVFile objects parseXMLData fills. When the IDRConf flag file
            // exists, it returns a user file and a TYPE_INFO_USER_MUTI_OLD file (UA3) for any
            // model. Otherwise the model decides between a user file alone and a user file plus a
            // TYPE_INFO_USER_SL file (UA7). Models in neither group get an empty list.
            ArrayList itemList = new ArrayList();

            CSVFile userOld = new CSVFile();
            CSVFile userMultiOld = new CSVFile();
            CSVFile userSimpleLogin = new CSVFile();

            if (IsID_Register() == true)
            {
                // Both files take their model from the FileInfomation singleton, the same value
                // parseCSVFileUserList later reads for its row limits.
                userOld.ModelInfo = FileInfomation.getInstance().ModelInfo;
                userOld.TypeInfo = (int)TypeInfomation.TYPE_INFO_USER_OLD;

                userSimpleLogin.ModelInfo = FileInfomation.getInstance().ModelInfo;
                // The second file is typed TYPE_INFO_USER_MUTI_OLD, which getModelXMLElementName
                // maps to UA3, so parseXMLData exports it through parseCSVFileUserList.
                userSimpleLogin.TypeInfo = (int)TypeInfomation.TYPE_INFO_USER_MUTI_OLD;

                itemList.Add(userOld);
                itemList.Add(userSimpleLogin);
            }
            else
            {

                switch (FileInfomation.getInstance().ModelInfo)
                {
                    case (int)ModelInfomation.MODEL_INFO_MIU:
                    case (int)ModelInfomation.MODEL_INFO_ARDEN_FX:
                    case (int)ModelInfomation.MODEL_INFO_ARDEN_LT:
                    case (int)ModelInfomation.MODEL_INFO_BRIE:
                    case (int)ModelInfomation.MODEL_INFO_GOODAY:
                    case (int)ModelInfomation.MODEL_INFO_QUOTE:
                    case (int)ModelInfomation.MODEL_INFO_PANO_LT_FX:
                    case (int)ModelInfomation.MODEL_INFO_PANO_LT:
                    case (int)ModelInfomation.MODEL_INFO_ARDEN_5_MIU_S:
                    case (int)ModelInfomation.MODEL_INFO_ARDEN_5_BASIC:
                    case (int)ModelInfomation.MODEL_INFO_CHROMIUM_A:

                        userOld.ModelInfo = FileInfomation.getInstance().ModelInfo;
                        userOld.TypeInfo = (int)TypeInfomation.TYPE_INFO_USER_OLD;
                        itemList.Add(userOld);

                        break;

                    case (int)ModelInfomation.MODEL_INFO_RIPPLE_LT:
                    case (int)ModelInfomation.MODEL_INFO_ARDEN_5_LITE:
                    case (int)ModelInfomation.MODEL_INFO_RIPPLE_LT_3:
                    case (int)ModelInfomation.MODEL_INFO_RIPPLE_LT_2:

                        userOld.ModelInfo = FileInfomation.getInstance().ModelInfo;
                        userOld.TypeInfo = (int)TypeInfomation.TYPE_INFO_USER_OLD;

                        userMultiOld.ModelInfo = FileInfomation.getInstance().ModelInfo;
                        // This file is typed TYPE_INFO_USER_SL, which maps to UA7 and is exported
                        // by parseCSVFileSimpleLogin.
                        userMultiOld.TypeInfo = (int)TypeInfomation.TYPE_INFO_USER_SL;

                        itemList.Add(userOld);
                        itemList.Add(userMultiOld);

                        break;

                }
            }
            return itemList;
        }

        /// <summary>
        /// Appends a header row and one row per device entry whose Type is User to
        /// file.CSVDataList, reversing the import rules of createUserListFileIndex. If the device
        /// element has no children, only a header of every definition child's CSVHeader, in
        /// document order, is added. If it has children but none of Type User, nothing is added.
        /// The CSVFile passed in is also the one returned.
        /// </summary>
        private CSVFile parseCSVFileUserList(CSVFile file, XmlElement modelXMLFileTypeElement, XmlElement multisetXMLFileElement)
        {
            // Stays true until the first User entry has written the header row, so the header is
            // built only once, from that entry's column walk.
            bool attribute = true;

             int xmlElementChildCount = modelXMLFileTypeElement.ChildNodes.Count;



            XmlNodeList multisets = multisetXMLFileElement.ChildNodes;

            XmlNodeList attributes = modelXMLFileTypeElement.ChildNodes;

            // 複合機ファイルの定義行がない場合は、モデル別XMLの定義行を返す
            if (multisets.Count == 0)
            {
                // With no entries at all, the file still gets a header row of column names.
                ArrayList attributesList = new ArrayList();

                // 傑作アタリビュートを順番にループする
                foreach (XmlElement item in attributes)
                {
                    string fileAttributesData = "";
                    fileAttributesData = item.GetAttribute("CSVHeader");
                    attributesList.Add(fileAttributesData);
                }

                file.CSVDataList.Add(attributesList);
            }
            else
            {
                // Entries of any other Type, such as simple logins, are skipped by the continue
                // below.
                foreach (XmlElement multiset in multisets)
                {
                    string multisetType = multiset.GetAttribute("Type");

                    if (multisetType.Equals("User"))
                    {
                        ArrayList userAttList = new ArrayList();

                        ArrayList userAttInfo = new ArrayList();

                        int attFlag = 0;

                        int attNo = 0;

                        // Walks columns as on import, but appends a cell for every column number,
                        // including gaps with no No.n element, which get empty text. This keeps
                        // each cell's list position equal to its attNo, the index
                        // createUserListFileIndex reads with csvData[attNo].
                        while (attFlag < xmlElementChildCount)
                        {
                            string userAttData = "";

                            string userAttInfoData = "";


                            XmlNodeList xmlNodelist = modelXMLFileTypeElement.GetElementsByTagName(attNum(attNo));

                            if (xmlNodelist.Count != 0)
                            {

                                XmlElement xmlElement = (XmlElement)xmlNodelist.Item(0);

                                string xmlNodeName = xmlElement.GetAttribute("NodeName");
                                string xmlInitialValue = xmlElement.GetAttribute("InitialValue");

                                if (attribute)
                                {
                                    userAttInfoData = xmlElement.GetAttribute("CSVHeader");
                                }


                                // A device entry holds each field as an attribute named by the
                                // column's NodeName; a missing attribute reads as empty and then
                                // takes the InitialValue.
                                userAttData = multiset.GetAttribute(xmlNodeName);

                                if (userAttData == "")
                                {
                                    userAttData = xmlInitialValue;
                                }

                                // Any account ID that IsNumeric rejects, such as empty text, is
                                // written as 100000000, which createUserListFileIndex clears back
                                // to empty on import.
                                if (xmlNodeName == "UserAccountID" && IsNumeric(userAttData) == false)
                                {
                                    userAttData = "100000000";
                                }

                                if (xmlNodeName.Equals("UserPassword"))
                                {
                                    // The device holds the protected form, and the CSV gets the
                                    // plain password; an empty stored value stays empty.
                                    userAttData = unProtectPasswrord(userAttData);
                                }

                                XmlNodeList att = xmlElement.GetElementsByTagName("Value");

                                // Reverse Value lookup: the attribute whose text equals the data
                                // gives its number. Example: with No.0=Copy and No.1=Send on the
                                // Value element, Send becomes 1. Text that matches no attribute is
                                // kept as it is. When two attributes share a text, the first in
                                // attribute order wins.
                                if (att.Count != 0)
                                {

                                    XmlNode xmlNode = att.Item(0);
    
                                    XmlAttributeCollection xmlAttributeCollection = xmlNode.Attributes;                                    
                                    
                                    foreach (XmlAttribute xmlAttribute in xmlAttributeCollection) 
                                    {
                                        if (userAttData.Equals(xmlAttribute.Value))
                                        {
                                            userAttData = attNumber(xmlAttribute.Name);
                                            break;
                                        }
                                    }                                    
                                   
                                }

                                // The card type always exports the definition's initial value,
                                // whatever the entry holds.
                                if (xmlNodeName == "UserCardType")
                                {
                                    userAttData = xmlInitialValue;
                                }

                                // The ID length is derived rather than read: a
                                // UserIdCardInformation of 12345678 gives 8, and a missing
                                // attribute gives 0.
                                if (xmlNodeName == "UserIdNumberLength")
                                {
                                    string userIdData = multiset.GetAttribute("UserIdCardInformation");

                                    userAttData = userIdData.Length.ToString();

                                }

                                if (xmlNodeName == "UserShortCut" && userAttData == "")
                                {
                                    userAttData = "0";
                                }

                                // For CHROMIUM_A the authority column is always 0.
                                if (xmlNodeName == "UserAuthority" && file.ModelInfo == (int)ModelInfomation.MODEL_INFO_CHROMIUM_A)
                                {
                                    userAttData = "0";
                                }

                                // Runs after the Value lookup, so a label with no matching Value
                                // attribute, or any other non-integer text, exports as 0.
                                if (xmlNodeName == "UserDefaultOperation")
                                {
                                    int result;
                                    if (!int.TryParse(userAttData, out result))
                                        userAttData = "0";
                                }

                                attFlag++;
                            }

                            // Header cells are collected only on the first User entry, and column
                            // gaps get empty header cells.
                            if (attribute)
                            {
                                userAttInfo.Add(userAttInfoData);
                            }

                            userAttList.Add(userAttData);

                            attNo++;
                        }

                        // The header goes in just before the first data row, so it precedes every
                        // user row of this call.
                        if (attribute)
                        {
                            file.CSVDataList.Add(userAttInfo);

                            attribute = false;
                        }

                        //　複合機ごとのDialに合わせて出力する

                        switch (FileInfomation.getInstance().ModelInfo)
                        {

                            // The limit is chosen by the singleton's model, not by file.ModelInfo;
                            // createCSVFile sets both to the same value. The check reads the list
                            // length before adding, and the header counts. With only the header
                            // present, these models accept 20 users, and the 21st throws an
                            // Exception with the message exc_exceeded_max, which ends the export.
                            case (int)ModelInfomation.MODEL_INFO_ARDEN_LT:
                            case (int)ModelInfomation.MODEL_INFO_PANO_LT_FX:
                            case (int)ModelInfomation.MODEL_INFO_PANO_LT:
                            case (int)ModelInfomation.MODEL_INFO_ARDEN_5:
                            case (int)ModelInfomation.MODEL_INFO_ARDEN_5_MIU_S:
                            case (int)ModelInfomation.MODEL_INFO_ARDEN_5_BASIC:
                                if (file.CSVDataList.Count <= 20)
                                {
                                    file.CSVDataList.Add(userAttList);
                                }
                                else if(file.CSVDataList.Count > 20)
                                {
                                    throw new Exception("exc_exceeded_max");
                                }
                                break;
                            // Same rule with a limit of 100: the header plus 100 users fit, and
                            // the 101st user throws.
                            case (int)ModelInfomation.MODEL_INFO_RIPPLE_LT:
                            case (int)ModelInfomation.MODEL_INFO_ARDEN_5_LITE:
                            case (int)ModelInfomation.MODEL_INFO_RIPPLE_LT_3:
                                if (file.CSVDataList.Count <= 100)
                                {
                                    file.CSVDataList.Add(userAttList);
                                }
                                else if (file.CSVDataList.Count > 100)
                                {
                                    throw new Exception("exc_exceeded_max");
                                }
                                break;
                            // Chromium A
                            case (int)ModelInfomation.MODEL_INFO_CHROMIUM_A:
                                // Only one user fits after the header; a second User entry throws
                                // exc_exceeded_max.
                                if (file.CSVDataList.Count <= 1)
                                {
                                    file.CSVDataList.Add(userAttList);
                                }
                                else if (file.CSVDataList.Count > 1)
                                {
                                    throw new Exception("exc_exceeded_max");
                                }
                                break;
                            // Every other model has no row limit.
                            default:
                                file.CSVDataList.Add(userAttList);
                                break;
                        }
                        
                        
                    }
                    else
                    {
                        continue;
                    }
                }
            }

            return file;
        }

        /// <summary>
        /// Returns true when the text parses as a double under NumberStyles.Any and the current
        /// culture, so signs, thousands separators, decimals, exponents, currency symbols and
        /// parentheses are all accepted. Example: 1e3 and (5) pass, while empty text, null and abc
        /// fail.
        /// </summary>
        public static bool IsNumeric(string stTarget)
        {
            double dNum;

            return Double.TryParse(
                stTarget,
                System.Globalization.NumberStyles.Any,
                null,
                out dNum);
        }

        /// <summary>
        /// Appends a header row and one row per device entry whose Type is SimpleLogin to
        /// file.CSVDataList. Unlike the user export, the header is always written, even with no
        /// entries, and has no row limit. No initial values or derived fields apply. The login
        /// password is unprotected, and Value labels are turned back into numbers.
        /// </summary>
        private CSVFile parseCSVFileSimpleLogin(CSVFile file, XmlElement modelXMLFileTypeElement, XmlElement multisetXMLFileElement)
        {
            int xmlElementChildCount = modelXMLFileTypeElement.ChildNodes.Count;

            XmlNodeList multisets = multisetXMLFileElement.ChildNodes;

            XmlNodeList attributes = modelXMLFileTypeElement.ChildNodes;

            ArrayList attributesList = new ArrayList();

            // The header follows the definition's child order, while the data rows follow column
            // numbers with empty cells for gaps. The two line up when the children appear in No.n
            // order with no gaps.
            foreach (XmlElement item in attributes)
            {
                string fileAttributesData = "";
                fileAttributesData = item.GetAttribute("CSVHeader");
                attributesList.Add(fileAttributesData);
            }

            file.CSVDataList.Add(attributesList);

            foreach (XmlElement multiset in multisets)
            {
                string multisetType = multiset.GetAttribute("Type");

                if (multisetType.Equals("SimpleLogin"))
                {
                    ArrayList userAttList = new ArrayList();

                    int attFlag = 0;

                    int attNo = 0;

                    while (attFlag < xmlElementChildCount)
                    {
                        string userAttData = "";

                        XmlNodeList xmlNodelist = modelXMLFileTypeElement.GetElementsByTagName(attNum(attNo));

                        if (xmlNodelist.Count != 0)
                        {

                            XmlElement xmlElement = (XmlElement)xmlNodelist.Item(0);

                            string xmlNodeName = xmlElement.GetAttribute("NodeName");

                            // A missing attribute gives an empty cell; this export has no
                            // InitialValue fallback.
                            userAttData = multiset.GetAttribute(xmlNodeName);

                            if (xmlNodeName.Equals("SimpleLoginLoginPassword"))
                            {
                                userAttData = unProtectPasswrord(userAttData);
                            }


                            XmlNodeList att = xmlElement.GetElementsByTagName("Value");

                            if (att.Count != 0)
                            {
                                XmlNode xmlNode = att.Item(0);

                                XmlAttributeCollection xmlAttributeCollection = xmlNode.Attributes;

                                // Same reverse lookup as in parseCSVFileUserList: the number of
                                // the matching attribute replaces the text, and unmatched text is
                                // kept.
                                foreach (XmlAttribute xmlAttribute in xmlAttributeCollection)
                                {
                                    if (userAttData.Equals(xmlAttribute.Value))
                                    {
                                        userAttData = attNumber(xmlAttribute.Name);
                                        break;
                                    }
                                }
                            }

                            attFlag++;
                        }

                        userAttList.Add(userAttData);

                        attNo++;
                    }

                    // Every SimpleLogin entry adds a row, with no limit on their number.
                    file.CSVDataList.Add(userAttList);
                }
                else
                {
                    continue;
                }
            }

            return file;
        }

        /// <summary>
        /// Returns the protected form from ProtectionService's password protector. Null or empty
        /// input returns an empty string without calling the protector.
        /// </summary>
        private string protectPasswrord(string sourcePass)
        {
            string Pass = string.Empty;

            if (sourcePass != null && sourcePass.Equals("") == false)
            {
                Pass = ProtectionService.Instance.PasswordProtector.Protect(sourcePass);
            }

            return Pass;
        }

        /// <summary>
        /// Reverses protectPasswrord through the same protector. Null or empty input returns an
        /// empty string without calling it, so an empty stored password exports as empty.
        /// </summary>
        private string unProtectPasswrord(string sourcePass)
        {
            string Pass = string.Empty;

            if (sourcePass != null && sourcePass.Equals("") == false)
            {
                Pass = ProtectionService.Instance.PasswordProtector.Unprotect(sourcePass);
            }

            return Pass;
        }


        /// <summary>
        /// Reports whether a file named IDRConf exists in the application's base directory;
        /// createCSVFile uses this to switch the export to the user plus UA3 file pair.
        /// </summary>
        private bool IsID_Register()
        {
            var Path1 = AppDomain.CurrentDomain.BaseDirectory + "IDRConf";

            if (File.Exists(Path1))
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        #endregion

    }
}
