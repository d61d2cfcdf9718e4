/*
 * Converts address-book data in both directions between per-model CSV tables and one XML document
 * whose root element is DeviceAddressBook_v5_2. On import, parseCSVData chooses a model XML file
 * from each CSVFile's ModelInfo and an element from its TypeInfo. It builds a Hashtable of
 * NameValueCollections for each personal, group or one-touch file, writes them all as Item
 * elements to a temp file, and stores that file's path on the FileInfomation singleton. On export,
 * parseXMLData creates empty CSVFile objects from FileInfomation, reads the Item elements by their
 * Type attribute, and fills each CSVDataList with a header row and data rows. It throws exceptions
 * carrying message keys when per-model limits are exceeded. Both directions tie CSV column
 * positions to model XML elements named No.0, No.1 and so on, whose NodeName, CSVHeader,
 * InitialValue and Value children drive renaming, defaulting and code translation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Xml;
using System.Xml.Schema;
using System.Net.NetworkInformation;
using System.IO;
using Fenvevo.Core.Xml;
using Fenvevo.Core.Security.Protection;

namespace InportExportDataController
{
/// <summary>
/// Holds no state of its own; every setting comes from the CSVFile arguments or the FileInfomation
/// singleton.
/// </summary>
public class AddressParser: CSVParser
{

    /// <summary>
/// ・コンストラクタ
/// ・XMLファイルを読み込む
/// </summary>
    public AddressParser()
    {
    }

    /// <summary>
    /// Each CSVFile must already carry ModelInfo, TypeInfo and a CSVDataList whose first entry is
    /// the header row. Files whose type maps to anything other than AD1, AD2 or OT still load their
    /// model XML but add nothing to the output.
    /// </summary>
    public void parseCSVData(ArrayList csvFileList)
    {
        // Holds one Hashtable per handled file, in input order; createXMLFileToTemp flattens all
        // of them under one root element.
        ArrayList resultParseFileList = new ArrayList();
        for (int i=0; i<csvFileList.Count; i++)
        {
            CSVFile csvFile = (CSVFile)csvFileList[i];
            
            //Xmlファイルname
            string modelXmlFileName = getModelXMLFileName(csvFile);
            //csvファイルのtypeElementName
            string modelXmlEelementName = getModelXMLElementName(csvFile);

            //Xmlファイルを読み込む
            XmlDocument modelXmlDocument = new XmlDocument();
            // The model XML is reloaded for every file. A missing file or an unknown ModelInfo
            // ends the whole import with an exception before anything is written.
            modelXmlDocument.Load(modelXmlFileName);
            XmlNodeList modelXmlNodeList = modelXmlDocument.GetElementsByTagName(modelXmlEelementName);
            // Only the first element with the type name is used. If the model has none, this is
            // null and the builder methods fail when they read its ChildNodes.
            XmlElement modelXmlFileTypeElement = (XmlElement)modelXmlNodeList.Item(0);
            bool isOneTouch;
            if (modelXmlEelementName.Equals("AD1"))
            {
                isOneTouch=false;
                // Personal and one-touch rows share one builder; the flag only changes the Type
                // attribute and, for some models, adds DisplayName.
                Hashtable personalAddressDictionary = createAddressFileIndex(csvFile, modelXmlFileTypeElement, isOneTouch);
                resultParseFileList.Add(personalAddressDictionary);
            }
            else if (modelXmlEelementName.Equals("AD2"))
            {
                Hashtable groupAddressDictionary = createGroupAddressFileIndex(csvFile, modelXmlFileTypeElement);
                resultParseFileList.Add(groupAddressDictionary);
            }
            else if (modelXmlEelementName.Equals("OT"))
            {
                isOneTouch=true;
                Hashtable oneTouchAddressDictionary = createAddressFileIndex(csvFile, modelXmlFileTypeElement, isOneTouch);
                resultParseFileList.Add(oneTouchAddressDictionary);
            }

        }
        //DAポータルのXML形式へ変換処理
        string xmlPath =  createXMLFileToTemp(resultParseFileList);

        // The XML path is passed on through the FileInfomation singleton rather than returned, so
        // callers read XMLTempFilePath after this method finishes.
        FileInfomation.getInstance().XMLTempFilePath = xmlPath;

    }
    /// <summary>
    /// Which files are produced depends on FileInfomation's TypeInfo and ModelInfo, not on the XML.
    /// xmlFilePath must point to a document that contains a DeviceAddressBook_v5_2 element.
    /// </summary>
    public ArrayList parseXMLData(string xmlFilePath)
    {
        //クラスインスタンスファイル:List
        ArrayList newFileList = createCSVFile();
        ArrayList returnFileList = new ArrayList();
        // With TypeInfo 1 this runs three times, for the personal, group and one-touch files in
        // that order, so the returned list keeps that order.
        for (int i=0; i<newFileList.Count; i++)
        {
            CSVFile csvFile = (CSVFile)newFileList[i];

            string modelXmlFileName = getModelXMLFileName(csvFile);
            //csvファイルのtypeElementName
            string modelXmlEelementName = getModelXMLElementName(csvFile);
            //Xmlファイルを読み込む
            XmlDocument modelXmlDocument = new XmlDocument();
            modelXmlDocument.Load(modelXmlFileName);
            XmlNodeList modelXmlNodeList = modelXmlDocument.GetElementsByTagName(modelXmlEelementName);
            XmlElement modelXmlFileTypeElement = (XmlElement)modelXmlNodeList.Item(0);

            XmlDocument xmlDocument = new XmlDocument();
            // With no resolver, loading the input fetches no external DTDs or entities that the
            // document references.
            xmlDocument.XmlResolver = null;
            // The same input document is reloaded on each pass, so each parse method works on its
            // own tree.
            xmlDocument.Load(xmlFilePath);
            XmlNodeList multisetXmlNodeList = xmlDocument.GetElementsByTagName("DeviceAddressBook_v5_2");
            // If the root name is absent this is null, and the parse methods throw when they read
            // its ChildNodes.
            XmlElement multisetXmlFileElement = (XmlElement)multisetXmlNodeList.Item(0);

            // Each branch reads only Item elements with one Type attribute value, so the three
            // passes split one document into three CSV tables.
            if (modelXmlEelementName.Equals("AD1"))
            {
                csvFile = parseCSVFilePersonalAddress(csvFile, modelXmlFileTypeElement, multisetXmlFileElement);
                returnFileList.Add(csvFile);
            }
            else if (modelXmlEelementName.Equals("AD2"))
            {
                csvFile = parseCSVFileGroupAddress(csvFile, modelXmlFileTypeElement, multisetXmlFileElement);
                returnFileList.Add(csvFile);
            }
            else if (modelXmlEelementName.Equals("OT"))
            {
                csvFile = parseCSVFileOnetouch(csvFile, modelXmlFileTypeElement, multisetXmlFileElement);
                returnFileList.Add(csvFile);
            }
        }
        return returnFileList;
    }
    struct XMLAttribute
    {
        public string nodeName;
        public string value;
    }
    /// <summary>
    /// 指定のパスに作成したXML出力
    /// 
    /// </summary>
    /// <param name="masterFile">変換作業用の値には：NameValueCollection</param>
    /// <returns>string</returns>
    private string createXMLFileToTemp(ArrayList masterFile)
    {
        // The file name is fixed, so each import overwrites the file left in the temp folder by
        // the previous one.
        string xmlPath = System.IO.Path.GetTempPath() +  "DeviceAddressBook_v5_2.xml";
        XmlDocument xmlDocument = new XmlDocument();
        //出力するXMLファイルの宣言文を追加する
        XmlDeclaration xmldecl = xmlDocument.CreateXmlDeclaration("1.0", null, null);
        xmlDocument.AppendChild(xmldecl);
        //先ず最初のタグを作成
        XmlElement xmlMultisetElement = xmlDocument.CreateElement("DeviceAddressBook_v5_2");
        //masterFileのアドレス情報を動く
        for (int i=0; i<masterFile.Count; i++)
        {
            // Each entry comes from createAddressFileIndex or createGroupAddressFileIndex; its
            // values are NameValueCollections, one for each Item element.
            Hashtable addresssCollection = (Hashtable)masterFile[i];
            //中のアドレス情報を動く
            foreach(DictionaryEntry addressList in addresssCollection)
            {
                XmlElement xmlItemElement = xmlDocument.CreateElement("Item");
                //アトリビュートのコレクションを作成する
                NameValueCollection collentionAttribute = (NameValueCollection)addressList.Value;
                // Each key becomes an attribute of Item. A key added several times reads back as
                // one comma-joined string, which is how several group members share one attribute.
                string[] keyAttributeArray = collentionAttribute.AllKeys;
                foreach (string key in keyAttributeArray)
                {
                    string value = collentionAttribute[key];

                    XmlAttribute addAttribute = xmlDocument.CreateAttribute(key);
                    addAttribute.Value = value;
                    xmlItemElement.Attributes.Append(addAttribute);
                }
                xmlMultisetElement.AppendChild(xmlItemElement);
            }
        }
        // The root is attached after the loop, so the declaration stays the document's first
        // child.
        xmlDocument.AppendChild(xmlMultisetElement);
        
        // On an XmlException the message goes to the console and the path is returned as on
        // success; other exceptions, such as I/O errors, propagate.
        try {
            xmlDocument.Save(xmlPath);
        } catch (XmlException XmlEx) {
            Console.WriteLine(XmlEx.Message);
        }
        return xmlPath;

    }

    /// <summary>
    /// attribute NO.123を作成
    /// </summary>
    /// <param name="number"></param>
    /// <returns></returns>
    private string attNum(int number)
    {
        // Builds model element and attribute names: 5 gives No.5.
        return "No." + number;
    }
    /// <summary>
    /// attribute NO.123から123を取り出す
    /// </summary>
    /// <param name="num"></param>
    /// <returns></returns>
    private string attNumber(string num)
    {
        // Reverse of attNum: No.5 gives 5. Every No. occurrence is removed, and text without the
        // prefix comes back unchanged.
        return num.Replace("No.", "");
    }
    /// <summary>
    /// modelInfoに従って、csvHeaderのXMLファイルNameを取得する
    /// </summary>
    /// <returns></returns>
    private string getModelXMLFileName(CSVFile file)
    {
        // GetEntryAssembly can return null when the process has no managed entry point, hence the
        // fallback to the executing assembly.
        System.Reflection.Assembly me = System.Reflection.Assembly.GetEntryAssembly() ?? System.Reflection.Assembly.GetExecutingAssembly();
        string srcPath = me.Location;
        // Model XML files are looked up beside that assembly, and the path is joined with a
        // backslash.
        string dir = Path.GetDirectoryName(srcPath);
        string fileName = "";
        // The cases are not in numeric order; each listed ModelInfo value maps to exactly one
        // file.
        switch (file.ModelInfo)
        {
            case 1:
                fileName = dir + "\\2GR.xml";
                break;
            case 2:
                fileName = dir + "\\2H7.xml";
                break;
            case 3:
                fileName = dir + "\\2H9.xml";
                break;
            case 9:
                fileName = dir + "\\2JN.xml";
                break;
            case 12:
                fileName = dir + "\\2K3.xml";
                break;
            case 5:
                fileName = dir + "\\2KA.xml";
                break;
            case 4:
                fileName = dir + "\\2KS.xml";
                break;
            case 11:
                fileName = dir + "\\2KW.xml";
                break;
            case 10:
                fileName = dir + "\\2KX.xml";
                break;
            case 6:
                fileName = dir + "\\2KY.xml";
                break;
            case 13:
                fileName = dir + "\\2KZ.xml";
                break;
            case 15:
                fileName = dir + "\\2LC.xml";
                break;
            case 7:
                fileName = dir + "\\2LW.xml";
                break;
            case 8:
                fileName = dir + "\\2LX.xml";
                break;
            case 14:
                fileName = dir + "\\2M8.xml";
                break;
            case 16:
                fileName = dir + "\\2MN.xml";
                break;
            default:
                // Any other ModelInfo stops the caller with this message key.
                throw new System.Exception("model_info_xmlFile_missing");
        }
        return fileName;
    }
    /// <summary>
    /// csvファイルのtypeElementNameを取得する
    /// </summary>
    /// <param name="file"></param>
    /// <returns></returns>
    private string getModelXMLElementName(CSVFile file)
    {
        string typeElementName = "";
        // The parse methods act only on 1, 2 and 3 (AD1, AD2 and OT); values 4 to 12 get names but
        // no branch uses them.
        switch (file.TypeInfo)
        {
            case 1:
                typeElementName = "AD1";
                break;
            case 2:
                typeElementName = "AD2";
                break;
            case 3:
                typeElementName = "OT";
                break;
            case 4:
                typeElementName = "AC1";
                break;
            case 5:
                typeElementName = "AC2";
                break;
            case 6:
                typeElementName = "UA1";
                break;
            case 7:
                typeElementName = "UA2";
                break;
            case 8:
                typeElementName = "UA3";
                break;
            case 9:
                typeElementName = "UA4";
                break;
            case 10:
                typeElementName = "UA5";
                break;
            case 11:
                typeElementName = "UA6";
                break;
            case 12:
                typeElementName = "UA7";
                break;
        }
        // Any TypeInfo outside 1 to 12 returns an empty string.
        return typeElementName;
    }

    /// <summary>
    ///  ファイルの中の指定の行を読み込みし、XMLの行を比較しDictionaryで返す
    /// </summary>
    /// <param name="csvData">XMLのタグが書いてある文字列配列</param>
    /// <returns>Hashtable</returns>
    private Hashtable createAddressFileIndex(CSVFile file, XmlElement xmlFileTypeElement, bool isOneTouch)
    {
        // The loop below stops once this many No.n elements have been matched, however many column
        // positions it had to skip on the way.
        int childNodesCount = xmlFileTypeElement.ChildNodes.Count;

        ArrayList csvData = new ArrayList();
        csvData= file.CSVDataList;

        Hashtable fileIndexTable = new Hashtable();
        
        // Row 0 of CSVDataList is the header, so data row i+1 is stored under integer key i; three
        // data rows give keys 0, 1 and 2.
        for(int i=0;i<csvData.Count-1;i++) {
            //初期化
            string[] elementValueArray = (string[])csvData[i+1];
            NameValueCollection fileIndexList = new NameValueCollection();
            int xmlElementNodeCounter = 0;
            int csvElementIndex = 0;
            // Type is added first, so it becomes the first attribute of the Item element.
            if (isOneTouch) {
                fileIndexList.Add("Type", "OneTouchKey");
            } else {
                fileIndexList.Add("Type", "Contact");
            }
            //ファイルの行を比較する
            while (xmlElementNodeCounter<childNodesCount)
            {
                // Column position n is matched to model element No.n, searched among all
                // descendants, and positions with no such element are skipped. For example, a
                // model with No.0, No.1 and No.3 has three children, so positions 0 to 3 are
                // visited and CSV column 2 is ignored.
                XmlNodeList modelnodeList = xmlFileTypeElement.GetElementsByTagName(attNum(csvElementIndex));
                if (modelnodeList.Count != 0)
                {
                    xmlElementNodeCounter++;
                    XmlElement typeElement = (XmlElement)modelnodeList.Item(0);
                    string xmlNodeName = typeElement.GetAttribute("NodeName");
                    string csvHeaderName = typeElement.GetAttribute("CSVHeader");
                    string xmlInitialValue = typeElement.GetAttribute("InitialValue");
                    // A row needs a column at every matched position, or this indexing throws.
                    string csvelementValue = elementValueArray[csvElementIndex];
                    if (xmlNodeName == "SmbLoginPasswd") {
                        // Passwords are protected before the empty check, so an empty password
                        // stays empty and then takes the model's InitialValue.
                        csvelementValue = protectPasswrord(csvelementValue);
                    }
                    if (xmlNodeName == "FtpLoginPasswd") {
                        csvelementValue = protectPasswrord(csvelementValue);
                    }
                    // Empty cells, and a 0 in any of the four listed fields, fall back to the
                    // model's InitialValue.
                    if (csvelementValue == ""
                        || (xmlNodeName == "SendKeisyou" && csvelementValue == "0")
                        || (csvelementValue == "0" && xmlNodeName == "FaxCommSpeed")
                        || (csvelementValue == "0" && xmlNodeName == "SolrivikFAXMode")
                        || (csvelementValue == "0" && xmlNodeName == "SolrivikFAXFileType"))
                    {
                        csvelementValue = xmlInitialValue;
                    }
                    if(xmlNodeName == "SendKeisyou" )
                    {
                        // After defaulting, SendKeisyou must be 1 to 4; anything else, including
                        // an InitialValue outside that range, becomes InitialValue.
                        if(csvelementValue != "1" && csvelementValue != "2" && csvelementValue != "3" && csvelementValue != "4")
                        {
                            csvelementValue = xmlInitialValue;
                        }
                    }
                    if (xmlNodeName == "FaxEncryptBoxID")
                    {
                        // Pads to four digits, so 12 becomes 0012; an empty or non-numeric cell
                        // throws FormatException.
                        csvelementValue = int.Parse(csvelementValue).ToString("D4");
                    }
                    if (csvHeaderName == "addr_type")
                    {
                        // addr_type columns are left out of the Item. The position is advanced
                        // here because continue skips the increment at the end of the loop.
                        csvElementIndex++;
                        continue;
                    }
                    //属性にXMLの値で置き換えられる文字列があるか
                    XmlNodeList childModelNodeList = typeElement.GetElementsByTagName("Value");
                    // A Value child maps numeric CSV codes to XML text: a cell of 2 is replaced by
                    // the Value element's No.2 attribute, and it is kept as is when that attribute
                    // is absent.
                    if (childModelNodeList.Count != 0)
                    {
                        if (csvelementValue != "")
                        {
                            // The cell must be numeric here, or int.Parse throws.
                            int index = int.Parse(csvelementValue);
                            XmlElement childElement = (XmlElement)childModelNodeList.Item(0);
                            string xmlChildNodeValue = childElement.GetAttribute(attNum(index));
                            if (xmlChildNodeValue != "")
                            {
                                csvelementValue = xmlChildNodeValue;
                            }
                        }
                    }
                    // category_flag is matched but never written; the personal export sets it to
                    // 31.
                    if (csvHeaderName != "category_flag")
                    {
                        fileIndexList.Add(xmlNodeName, csvelementValue);
                    }
                }
                csvElementIndex++;
            }

            if (isOneTouch)
            {
                // For these ModelInfo values, one-touch Items get a DisplayName attribute whose
                // value is the literal text DisplayName.
                if (file.ModelInfo == 3 || file.ModelInfo == 7 || file.ModelInfo == 10 || file.ModelInfo == 1) {
                    fileIndexList.Add("DisplayName", "DisplayName");
                }
            }
            // Keys are integer row numbers, so none repeat here, unlike the string keys in the
            // group builder.
            fileIndexTable.Add(i, fileIndexList);
        }
        return fileIndexTable;
    }

    /// <summary>
    /// CSVファイルのgroup;とXMLファイルの中に比較
    /// </summary>
    /// <param name="line"></param>
    /// <returns></returns>
    private Hashtable createGroupAddressFileIndex(CSVFile file,XmlElement xmlFileTypeElement)
    {
        //初期化
        int childNodesCount = xmlFileTypeElement.ChildNodes.Count;

        ArrayList csvData = new ArrayList();
        csvData = file.CSVDataList;

        Hashtable fileIndexTable = new Hashtable();

        // Several CSV rows may share one group ID in column 0. The first row builds the group's
        // collection, and later rows only add members to it.
        for (int i = 0; i < csvData.Count - 1; i++)
        {
            string[] elementValueArray = (string[])csvData[i + 1];
            NameValueCollection fileIndexList = new NameValueCollection();
            // The group ID string is the Hashtable key, so rows with the same ID merge wherever
            // they appear in the file.
            string id = elementValueArray[0];

            //まず前行にIDが合っているかどうかを確認
            if (fileIndexTable.ContainsKey(id))
            {
                // Follow-up rows are read by fixed position: column 3 is the member ID and column
                // 4 the category number; a non-numeric category throws.
                string memberId = elementValueArray[3];
                string category = elementValueArray[4];
                int categoryId = int.Parse(category);
      
                // Category names come from the Value child of model element No.4; if either is
                // missing, the lookups below yield null and the following calls throw.
                XmlNodeList memberNodeChildList1 = xmlFileTypeElement.GetElementsByTagName(attNum(4));
                XmlElement memberNodeChildList = (XmlElement)memberNodeChildList1.Item(0);

                XmlNodeList categoryNodeList = memberNodeChildList.GetElementsByTagName("Value");
                XmlElement categoryElement = (XmlElement)categoryNodeList.Item(0);
                // Category 2 picks the name stored in the No.2 attribute. Adding member 20 under a
                // name that already holds 15 makes it read back as 15,20.
                string notation = categoryElement.GetAttribute(attNum(categoryId));


                NameValueCollection modelCollection = (NameValueCollection)(fileIndexTable[id]);
                modelCollection.Add(notation, memberId);

                fileIndexTable.Remove(id);
                fileIndexTable.Add(id, modelCollection);
            }
            else
            {
                int newcounter = 0;
                int xmlElementNodeCounter = 0;
                string pAddressId = "";

                //Groupタグの書き込み
                fileIndexList.Add("Type", "Group");

                // Same walk as createAddressFileIndex: position n maps to model element No.n, and
                // gaps are skipped until every child has been matched.
                while (newcounter < childNodesCount)
                {
                    XmlNodeList modelnodeList = xmlFileTypeElement.GetElementsByTagName(attNum(xmlElementNodeCounter));
                    if (modelnodeList.Count != 0)
                    {
                        newcounter++;

                        XmlElement typeElement = (XmlElement)modelnodeList.Item(0);
                        string attributeTag = typeElement.GetAttribute("NodeName");
                        string csvElementAtt = elementValueArray[xmlElementNodeCounter];
        
                        if (attributeTag.Equals("PAddressId"))
                        {
                            // The member ID is held back rather than written, so the model must
                            // place PAddressId before Category or the first member is recorded as
                            // empty.
                            pAddressId = csvElementAtt;
                        }
                        else if (attributeTag.Equals("Category"))
                        {
                            XmlNodeList categoryChildrenNodeList = typeElement.GetElementsByTagName("Value");
                            int categoryIdCSV = int.Parse(csvElementAtt);

                            if (categoryChildrenNodeList.Count != 0)
                            {
                                //カテゴリのXMLElementの子供のNode
                                XmlElement categoryChildrenElement = (XmlElement)categoryChildrenNodeList.Item(0);

                                // Every category name from No.1 up to the attribute count is
                                // written. The row's category gets the member ID and the rest get
                                // null, so later rows can append under any of them.
                                for (int j = 1; j <= categoryChildrenElement.Attributes.Count; j++)
                                { 
                                    string notation = categoryChildrenElement.GetAttribute(attNum(j));
                                    if (categoryIdCSV == j)
                                    {
                                        fileIndexList.Add(notation, pAddressId);
                                    }
                                    else
                                    {
                                        fileIndexList.Add(notation, null);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // All other columns, such as the ID and names, are copied to
                            // attributes unchanged.
                            fileIndexList.Add(attributeTag, csvElementAtt);
                        }
                    }
                    xmlElementNodeCounter++;
                }
                fileIndexTable.Add(id, fileIndexList);
            }
        }
        return fileIndexTable;
    }

    /// <summary>
    /// 最初は別ファイルをエクスポートするとき作成
    /// </summary>
    private ArrayList createCSVFile() 
    {
        ArrayList csvFileList = new ArrayList();
        // Only TypeInfo 1 produces files: personal, group and one-touch CSVFiles with TypeInfo 1,
        // 2 and 3 and the shared ModelInfo. Values 2 to 6, and any other value, return an empty
        // list.
        switch (FileInfomation.getInstance().TypeInfo)
        {
        case 1:
            CSVFile personalFile = new CSVFile();
            personalFile.ModelInfo = FileInfomation.getInstance().ModelInfo;
            personalFile.TypeInfo = 1;

            CSVFile groupFile = new CSVFile();
            groupFile.ModelInfo = FileInfomation.getInstance().ModelInfo;
            groupFile.TypeInfo = 2;

            CSVFile onetouchFile = new CSVFile();
            onetouchFile.ModelInfo = FileInfomation.getInstance().ModelInfo;
            onetouchFile.TypeInfo = 3;
            csvFileList.Add(personalFile);
            csvFileList.Add(groupFile);
            csvFileList.Add(onetouchFile);
            break;
        case 2:
            break;
        case 3:
            break;
        case 4:
            break;
        case 5:
            break;
        case 6:
            break;

        }
        
        return csvFileList;
    }

    private CSVFile parseCSVFilePersonalAddress(CSVFile file, XmlElement modelXmlFileTypeElement,XmlElement multisetXmlFileElement)
    {
        // Number of model columns; every Contact row gets cells until this many No.n elements have
        // been matched.
        int allChildNodeCount = modelXmlFileTypeElement.ChildNodes.Count;
        XmlNodeList multisetXmlFileChildren = multisetXmlFileElement.ChildNodes;
        XmlNodeList csvFileHeaderChildren = modelXmlFileTypeElement.ChildNodes;

        ArrayList csvHeader = new ArrayList();
        // The header row lists each model child's CSVHeader in document order and is added before
        // any data row.
        foreach (XmlElement headerItem in csvFileHeaderChildren) {
            string csvHeaderTextValue = "";
            csvHeaderTextValue = headerItem.GetAttribute("CSVHeader");
            csvHeader.Add(csvHeaderTextValue);
        }
        file.CSVDataList.Add(csvHeader);

        // Only Items with Type Contact become rows here; Group and OneTouchKey Items are left to
        // the other two passes.
        foreach (XmlElement element in multisetXmlFileChildren)
        {
            string type = element.GetAttribute("Type");
            if (type.Equals("Contact")) {
                ArrayList csvLineData = new ArrayList();

                int csvLineCounter = 0;
                int xmlNodeCounter = 0;
                while (csvLineCounter < allChildNodeCount)
                {
                    string childValue = "";
                    XmlNodeList modelnodeList =modelXmlFileTypeElement.GetElementsByTagName(attNum(xmlNodeCounter));
                    if (modelnodeList.Count != 0)
                    {
                        XmlElement typeElement = (XmlElement)modelnodeList.Item(0);
                        string nodeName = typeElement.GetAttribute("NodeName");

                        // An attribute missing from the Item reads as an empty cell.
                        childValue = element.GetAttribute(nodeName);

                        if (nodeName == "category_flag")
                        {
                            // category_flag is always exported as 31, because import never writes
                            // it to the XML.
                            childValue = "31";
                        }
                        if (nodeName == "SmbLoginPasswd") {
                            // Passwords are reversed with the same protector used on import, and
                            // empty ones stay empty.
                            childValue = unProtectPasswrord(childValue);
                        }
                        if (nodeName == "FtpLoginPasswd") {
                            childValue = unProtectPasswrord(childValue);
                        }

                        XmlNodeList childModelNodeList = typeElement.GetElementsByTagName("Value");
                        // Reverse of the import mapping: if the text equals a No.n attribute's
                        // value, the cell becomes n, so X held by No.3 turns into 3. Unmatched
                        // text passes through unchanged.
                        if (childModelNodeList.Count != 0)
                        {
                            XmlNode childModelNode = childModelNodeList.Item(0);
                            XmlAttributeCollection xmlAttributeCollection = childModelNode.Attributes;

                            foreach (XmlAttribute ModelNode in xmlAttributeCollection)
                            {
                                if (childValue.Equals(ModelNode.Value))
                                {
                                    childValue = attNumber(ModelNode.Name);
                                    break;
                                }
                            }
                        }
                        csvLineCounter++;
                    }
                    // Added at every position, matched or not, so gaps in the No.n numbering
                    // become empty cells and each column keeps its position.
                    csvLineData.Add(childValue);
                    xmlNodeCounter++;
                }
                string addressId = (string)csvLineData[0];

                // Column 0 is the address number and must be numeric, or int.Parse throws.
                int addressIdCount = int.Parse(addressId);
                switch (FileInfomation.getInstance().ModelInfo)
                {
                    case 3:
                    case 7:
                    case 8:
                    case 9:
                    case 10:
                    case 11:

                        // CSVDataList.Count includes the header row. The check admits a row while
                        // the count is at most 100, so exactly 100 data rows fit, and the 101st
                        // sees 101 and throws.
                        if (addressIdCount <= 120 && (file.CSVDataList.Count) <= 100)
                        {
                            file.CSVDataList.Add(csvLineData);
                        }
                        else
                        {
                            // The count check comes first, so a row that breaks both limits
                            // reports exc_exceeded_personal.
                            if ((file.CSVDataList.Count) > 100)
                            {
                                throw new Exception("exc_exceeded_personal");
                            }
                            else if (addressIdCount > 120)
                            {
                                throw new Exception("exc_invalid_personal_no");
                            }
                        }
                        break;
                    case 12:
                    case 13:
                    case 14:
                        // Same rule for these models, with 250 as the highest address number and
                        // 200 data rows.
                        if (addressIdCount <= 250 && (file.CSVDataList.Count) <= 200)
                        {
                            file.CSVDataList.Add(csvLineData);
                        }
                        else
                        {
                            if ((file.CSVDataList.Count) > 200)
                            {
                                throw new Exception("exc_exceeded_personal");
                            }
                            else if (addressIdCount > 250)
                            {
                                throw new Exception("exc_invalid_personal_no");
                            }
                        }
                        break;
                    default:
                        // Other ModelInfo values have no limits.
                        file.CSVDataList.Add(csvLineData);
                        break;
                }
            }
        }
        return file;
    }

    /// <summary>
    /// XMLからCSVファイルに変換するメソッド
    /// </summary>
    /// <param name="file"></param>
    /// <param name="modelXmlFileTypeElement"></param>
    /// <param name="multisetXmlFileElement"></param>
    /// <returns></returns>
    private CSVFile parseCSVFileGroupAddress(CSVFile file, XmlElement modelXmlFileTypeElement, XmlElement multisetXmlFileElement)
    {
        //初期化
        int allChildNodeCount = modelXmlFileTypeElement.ChildNodes.Count;

        //最初のタグは書き替えられる文字列がある
        XmlNodeList multisetXmlFileChildren = multisetXmlFileElement.ChildNodes;

        //csvヘッダー行を作成
        XmlNodeList csvFileHeaderChildren = modelXmlFileTypeElement.ChildNodes;

        //csvヘッダーは配列として保存
        ArrayList csvHeader = new ArrayList();
        foreach (XmlElement headerItem in csvFileHeaderChildren) {
            string csvHeaderTextValue = "";
            csvHeaderTextValue = headerItem.GetAttribute("CSVHeader");
            csvHeader.Add(csvHeaderTextValue);
        }
        file.CSVDataList.Add(csvHeader);
       
        // Counts the Group Items seen so far, for the per-model group limit checked after each
        // one.
        int groupNumber = 0;
        foreach (XmlElement element in multisetXmlFileChildren)
        {
            string type = element.GetAttribute("Type");
            if (type.Equals("Group")) {
                int csvLineCounter = 0;
                int xmlNodeCounter = 0;
				// The ID and names are collected as the walk reaches them, so the model must list
				// them before Category for member rows to carry them.
				string id = "";
                string groupName = "";
                string groupNameKana = "";

                while (csvLineCounter < allChildNodeCount)
                { 
                    string childValue = "";

                    XmlNodeList modelnodeList = modelXmlFileTypeElement.GetElementsByTagName(attNum(xmlNodeCounter));
                    if (modelnodeList.Count != 0)
                    {
                        XmlElement typeElement = (XmlElement)modelnodeList.Item(0);
						string nodeName = typeElement.GetAttribute("NodeName");

                    childValue = element.GetAttribute(nodeName);
                    //categoryタグ以外のデータそのまま
                    if(nodeName == "Id"){
                        id = childValue;
                    }
                    else if(nodeName == "DisplayName"){
					    groupName = childValue;
                    }
                    else if (nodeName == "DisplayNameKana") {
                        groupNameKana = childValue;
                    }
                    else if (nodeName == "PAddressId") {
                        // PAddressId gets no column of its own on export, because member IDs come
                        // from the category attributes. Both counters advance here because
                        // continue skips the normal increments.
                        csvLineCounter++;
                        xmlNodeCounter++;
                        continue;
                    }
                    if (nodeName == "Category")
                        {
                            XmlNodeList childModelNodes = typeElement.GetElementsByTagName("Value");
                            if (childModelNodes.Count != 0)
                            {
                                XmlNode childModelNode = childModelNodes.Item(0);
                                XmlAttributeCollection xmlAttributeCollection = childModelNode.Attributes;
                                // For each category, the Value attribute's text is the Item
                                // attribute name used on import, and the attribute's No.n name
                                // gives the category number.
                                foreach (XmlAttribute ModelNode in xmlAttributeCollection) {
                                    string categoryStr = element.GetAttribute(ModelNode.Value);
                                    if(categoryStr != "" ){
                                        // Import joins repeated members with commas, so one
                                        // attribute can hold several member IDs, and each one
                                        // becomes its own CSV row.
                                        string[] splitCategoryId = categoryStr.Split(',');
                                        string beforeChange = attNumber(ModelNode.Name);
                                        for (int sp = 0; sp < splitCategoryId.Length; sp++) {
                                            // グループのために初期化
                                            ArrayList eachgroupcsvdata = new ArrayList();
                                            string categoryId = splitCategoryId[sp];
                                            // The row layout mirrors the group import: ID, name,
                                            // kana, member ID and category number, which
                                            // createGroupAddressFileIndex reads back as columns 0,
                                            // 3 and 4.
                                            eachgroupcsvdata.Add(id);		//グループID
                                            eachgroupcsvdata.Add(groupName);//グループ名
                                            eachgroupcsvdata.Add(groupNameKana);
                                            
                                            eachgroupcsvdata.Add(categoryId);//カテゴリID
                                            eachgroupcsvdata.Add(beforeChange);
                                            // Both the member ID and the group ID must be numeric,
                                            // or int.Parse throws.
                                            int categoryIdCount = int.Parse(categoryId);
                                            int idCount = int.Parse(id);
                                            switch (FileInfomation.getInstance().ModelInfo)
                                            {
                                                case 3:
                                                case 7:
                                                case 8:
                                                case 9:
                                                case 10:
                                                case 11:
                                                    // For these models, member IDs and group IDs up to
                                                    // 120 are accepted; a member over 120 is reported
                                                    // first.
                                                    if (categoryIdCount <= 120 && idCount <= 120 ){
                                                        file.CSVDataList.Add(eachgroupcsvdata);
                                                    } else {
                                                        if (categoryIdCount > 120) {
                                                            throw new Exception("exc_include_group_id");
                                                        } else if (idCount > 120) {
                                                            throw new Exception("exc_invalid_group_no");
                                                        }
                                                    }
                                                    break;
                                                case 12:
                                                case 13:
                                                case 14:
                                                    // For these models the limit on both numbers is 250.
                                                    if (categoryIdCount <= 250 && idCount <= 250){
                                                        file.CSVDataList.Add(eachgroupcsvdata);
                                                    } else {
                                                        if (categoryIdCount > 250) {
                                                            throw new Exception("exc_include_group_id");
                                                        } else if (idCount > 250) {
                                                            throw new Exception("exc_invalid_group_no");
                                                        }
                                                    }
                                                    break;
                                                default:
                                                    file.CSVDataList.Add(eachgroupcsvdata);
                                                    break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        csvLineCounter++;
                    }
                    xmlNodeCounter++;
				}
				groupNumber++;
                switch (FileInfomation.getInstance().ModelInfo)
                {
                    case 3:
                    case 7:
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                        // The count is checked after the group's rows have been added, so the 21st
                        // group throws; 20 groups are allowed here and 50 for the next case.
                        if (groupNumber == 21) {
                            throw new Exception("exc_exceeded_group");
                        }
                        break;
                    case 12:
                    case 13:
                    case 14:
                        if (groupNumber == 51) {
                            throw new Exception("exc_exceeded_group");
                        }
                        break;
                }
			}//groupタグ
        }
        return file;
    }

    /// <summary>
    /// XMLからCSVファイルに変換するメソッド
    /// </summary>
    /// <param name="file"></param>
    /// <param name="modelXmlFileTypeElement"></param>
    /// <param name="multisetXmlFileElement"></param>
    /// <returns></returns>
    private CSVFile parseCSVFileOnetouch(CSVFile file, XmlElement modelXmlFileTypeElement,XmlElement multisetXmlFileElement)
        {
            //初期化
            int allChildNodeCount = modelXmlFileTypeElement.ChildNodes.Count;

            //最初のタグは書き替えられる文字列がある
            XmlNodeList multisetXmlFileChildren = multisetXmlFileElement.ChildNodes;

            //csvヘッダー行を作成
            XmlNodeList csvFileHeaderChildren = modelXmlFileTypeElement.ChildNodes;

            //csvヘッダーは配列として保存
            ArrayList csvHeader = new ArrayList();
            foreach (XmlElement headerItem in csvFileHeaderChildren) {
                string csvHeaderTextValue = "";
                csvHeaderTextValue = headerItem.GetAttribute("CSVHeader");
                csvHeader.Add(csvHeaderTextValue);
            }
            file.CSVDataList.Add(csvHeader);

            foreach (XmlElement element in multisetXmlFileChildren)
            {
                // Reset for every Item, and set when its category is IFAX.
                bool ifax = false;
                //タグの要素はグループと宛先に別れる可能性がありますから
                string type = element.GetAttribute("Type");
                if (type.Equals("OneTouchKey")) {
                    ArrayList csvLineData = new ArrayList();

                    int csvLineCounter = 0;
                    int xmlNodeCounter = 0;
                    while (csvLineCounter < allChildNodeCount)
                    { 
                        string childValue = "";
                        XmlNodeList modelnodeList = modelXmlFileTypeElement.GetElementsByTagName(attNum(xmlNodeCounter));
                        if (modelnodeList.Count != 0)
                        {
                            XmlElement typeElement = (XmlElement)modelnodeList.Item(0);
                            string nodeNameKey = typeElement.GetAttribute("NodeName");
                            string csvHeaderValue = typeElement.GetAttribute("CSVHeader");

                        childValue = element.GetAttribute(nodeNameKey);
                            //addr_type
                            if (csvHeaderValue == "addr_type" && childValue != "GROUP") {
                                childValue = "PADDRESS";
                            }
                            // Tested before the Value mapping below, which can turn IFAX into a
                            // number.
                            if (csvHeaderValue == "category" && childValue == "IFAX") {
                                ifax = true;
                            }
                            XmlNodeList xmlCategoryNodeList = typeElement.GetElementsByTagName("Value");
                            if (xmlCategoryNodeList.Count != 0)
                            {
                                XmlNode xmlCategoryNode = xmlCategoryNodeList.Item(0);
                                XmlAttributeCollection xmlCategoryAttributeCollection = xmlCategoryNode.Attributes;

                                // Same text-to-number mapping as the personal export.
                                foreach (XmlAttribute ModelNodeKey in xmlCategoryAttributeCollection)
                                {
                                    if (childValue.Equals(ModelNodeKey.Value))
                                    {
                                        childValue = attNumber(ModelNodeKey.Name);
                                        break;
                                    }
                                }
                            }
                            csvLineCounter++;
                        }
                        csvLineData.Add(childValue);
                        xmlNodeCounter++;
                    }
                    // Columns 1 and 0 are parsed as numbers for the limit checks; non-numeric
                    // values throw.
                    string oneTouchPosition = (string)csvLineData[1];
                    int oneTouchPositionNum = int.Parse(oneTouchPosition);
                    string oneTouchLinePosition = (string)csvLineData[0];
                    int oneTouchLinePositionNum = int.Parse(oneTouchLinePosition);
                    switch (FileInfomation.getInstance().ModelInfo)
                    {
                        case 3:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                            // For these models column 1 may be up to 120 and column 0 up to 22. An
                            // IFAX row within both limits falls to the else branch and is dropped
                            // without an exception.
                            if (oneTouchPositionNum <= 120 && oneTouchLinePositionNum <= 22 && !ifax)
                            {
                                file.CSVDataList.Add(csvLineData);
                            }
                            else
                            {
                                if (oneTouchPositionNum > 120)
                                {
                                    throw new Exception("exc_include_onetouch_id");
                                }
                                else if (oneTouchLinePositionNum > 22)
                                {
                                    throw new Exception("exc_invalid_onetouch_neexc_invalid_onetouch_no");
                                }
                            }
                            break;
                        case 12:
                        case 13:
                        case 14:
                            // The limits here are 250 and 100, with the same IFAX handling.
                            if (oneTouchPositionNum <= 250 && oneTouchLinePositionNum <= 100 && !ifax)
                            {
                                file.CSVDataList.Add(csvLineData);
                            }
                            else
                            {
                                if (oneTouchPositionNum > 250)
                                {
                                    throw new Exception("exc_include_onetouch_id");
                                }
                                else if (oneTouchLinePositionNum > 100)
                                {
                                    throw new Exception("exc_invalid_onetouch_neexc_invalid_onetouch_no");
                                }
                            }
                            break;
                        default:
                            // Other models keep every OneTouchKey row, IFAX included.
                            file.CSVDataList.Add(csvLineData);
                            break;
                    }
                }
            }
            return file;
        }

    /// <summary>
    /// パスワードの暗号
    /// </summary>
    /// <param name="sourcePass"></param>
    /// <returns></returns>
    private string protectPasswrord(string sourcePass)
    {
            string resultTxt = string.Empty;
            // Null or empty input returns an empty string without calling the protector, so blank
            // passwords stay blank.
            if (sourcePass != null && !sourcePass.Equals(""))
            {
                resultTxt = ProtectionService.Instance.PasswordProtector.Protect(sourcePass);
            }
            return resultTxt;
    }
    /// <summary>
    /// パスワードの解除
    /// </summary>
    /// <param name="sourcePass"></param>
    /// <returns></returns>
    private string unProtectPasswrord(string sourcePass)
    {
            string resultTxt = string.Empty;
            if (sourcePass != null && !sourcePass.Equals(""))
            {
                // Same guard as protectPasswrord, so blank stored values export as blank cells.
                resultTxt = ProtectionService.Instance.PasswordProtector.Unprotect(sourcePass);
            }
            return resultTxt;
    }
}
} 
