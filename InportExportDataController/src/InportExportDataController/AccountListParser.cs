/*
 * Converts account-list data between CSV rows and an XML document, in both directions, guided by a
 * per-model definition XML that sits next to the running assembly. parseCSVData takes each type 4
 * CSV file and maps every data row, column by column, through the definition's numbered elements
 * ("No.0", "No.1", …) into name/value pairs. It writes those pairs as AccountValue elements to a
 * fixed file in the temp folder and stores that path in the FileInfomation singleton. parseXMLData
 * works the other way: it builds template CSVFile objects from the singleton's type, then fills
 * each with a header row and one row per account element of the import file. The manager flag from
 * a type 5 file changes which columns are dropped, and some model codes cap the number of
 * accounts.
 */
using System;
using System.Collections;
using System.Xml;
using System.IO;
using System.Reflection;
using System.Collections.Specialized;

using ObjectConverterLib;

/// <summary>
/// 色管理、利用者アカウントリストパーサ
/// </summary>
namespace InportExportDataController
{
    class AccountListParser : CSVParser
    {
        #region XMLデータ変換用構造体
        private struct XMLAttribute
        {
            public String nodeName;
            public String value;
        }
        #endregion

        /// <summary>
        /// 色管理・アカウントリスト：デフォルトコンストラクタ
        /// </summary>
        public AccountListParser() {}

        /// <summary>
        /// CSVデータをパースして、一時フォルダにXMLファイルを作成する
        /// </summary>
        /// <param name="csvFileList">Csvファイルリスト</param>
        public void parseCSVData(ArrayList csvFileList)
        {
            // Collects one Hashtable of rows per account-list CSV file; createXMLFileToTemp writes
            // all of them under one root element.
            ArrayList xmlDataList = new ArrayList();

            //管理者設定の確認
            bool isOutputManager = checkOutputManager(csvFileList);

            // Ends up holding the model code of the last file in the list, whatever its type, and
            // only that value selects the forced columns in createXMLFileToTemp; with an empty
            // list it stays 0.
            int modelInfo = 0;
            for (int i = 0;i < csvFileList.Count; i++)
            {
                CSVFile file = (CSVFile)csvFileList[i];
                modelInfo = file.ModelInfo;

                //アカウントリストデータが存在するとき
                if (file.TypeInfo.Equals(4))
                {
                    // 機種データXMLファイル名取得
                    String xmlFileName = getModelXMLFileName(file);
                    // XMLファイルタグ値取得
                    String xmlFileTypeElementName = getModelXMLElementName(file);

                    // The model definition is loaded again for each type 4 file; its first element
                    // named after the type's tag holds the numbered column definitions.
                    XmlDocument xmlDoc = new XmlDocument();

                    // データXMLファイルを読み込み
                    xmlDoc.Load(xmlFileName);

                    // タグ値の取得
                    XmlNodeList xmlFileTypeList = xmlDoc.GetElementsByTagName(xmlFileTypeElementName);
                    XmlElement xmlFileTypeElement = (XmlElement)xmlFileTypeList.Item(0);

                    // getModelXMLElementName maps type 4 to "AC1", so every file that passed the
                    // type check takes this branch.
                    if (xmlFileTypeElementName.Equals("AC1"))            // AC1
                    {
                        //XMLファイルに保存するデータHashTableを取得
                        Hashtable accountListFileIndex = createAccountListFileIndex(file, xmlFileTypeElement, isOutputManager);

                        // XMLデータリスト配列に追加する
                        xmlDataList.Add(accountListFileIndex);
                    }
                }
            }

            // 一時XMLファイルを作成し、一時ファイルのパスを返す
            String XMLTempFileName = createXMLFileToTemp(xmlDataList, modelInfo);
            // The temp path is passed on through the singleton instead of being returned, so later
            // steps must read it from there.
            FileInfomation.getInstance().XMLTempFilePath = XMLTempFileName;
        }

        /// <summary>
        /// XMLファイルからCSVデータをパースする
        /// </summary>
        /// <param name="xmlFilePath">XML設定情報ファイル</param>
        /// <returns>CSVファイルリスト</returns>
        public ArrayList parseXMLData(String xmlFilePath)
        {
            // CSVファイルを作成する
            ArrayList csvFileList = createCSVFile();

            // csvFileList holds the empty templates from createCSVFile; this list receives only
            // the filled AC1 results.
            ArrayList CSVFileList = new ArrayList();

            // For singleton type 5 the template list has one type 4 file; for types 2, 4 and 6 it
            // is empty and an empty list is returned.
            for (int i = 0; i < csvFileList.Count; i++)
            {
                CSVFile file = (CSVFile)csvFileList[i];

                // 機種データXMLファイル名取得
                String modelDataFilePath = getModelXMLFileName(file);
                // タグ値の取得
                String xmlElementName = getModelXMLElementName(file);

                XmlDocument xmlDoc = new XmlDocument();

                // 機種データXMLファイルを読み込み
                xmlDoc.Load(modelDataFilePath);
                // Elementを取得 
                XmlNodeList modelDataElementList = xmlDoc.GetElementsByTagName(xmlElementName);
                XmlElement modelDataElement = (XmlElement)modelDataElementList.Item(0);

                XmlDocument importXmlDoc = new XmlDocument();
                // With no resolver, the loader does not fetch external resources such as DTDs or
                // entities that the import file refers to.
                importXmlDoc.XmlResolver = null;

                // インポート/エクスポートデータXMLファイルを読み込み
                importXmlDoc.Load(xmlFilePath);
                // Elementを取得 
                XmlNodeList multisetElementList = importXmlDoc.GetElementsByTagName("DeviceAccountsList_v5_2");
                // Only the first DeviceAccountsList_v5_2 element is read; each of its children is
                // treated as one account.
                XmlElement multisetElement = (XmlElement)multisetElementList.Item(0);

                // Templates with other tags (AD1, AD2, OT, UA4) are loaded but left out of the
                // result.
                if (xmlElementName.Equals("AC1"))            // AC1
                {
                    // パースを行う
                    file = parseCSVFileAccountList(file, modelDataElement, multisetElement);

                    // パース結果をリストに追加
                    CSVFileList.Add(file);
                }
            }

            return CSVFileList;
        }

        /// <summary>
        /// 一時XMLファイルを作成し、一時ファイルのパスを返す
        /// </summary>
        /// <param name="masterFile">XMLデータ</param>
        /// <param name="modelInfo"> 機種情報</param>
        /// <returns>一時XMLファイルのパス</returns>
        private String createXMLFileToTemp(ArrayList masterFile, int modelInfo)
        {
            // 一時XMLファイルの作成
            String xmlFilePath = Path.GetTempPath() + "DeviceAccountsList_v5_2.xml";

            // XmlDocumentオブジェクトを生成し、XMLファイルを作成する
            XmlDocument xmldoc = new XmlDocument();

            //XML宣言
            XmlDeclaration xmldecl;
            xmldecl = xmldoc.CreateXmlDeclaration("1.0", null, null);
            xmldoc.AppendChild(xmldecl);

            //ルートノードの作成
            XmlElement root = xmldoc.CreateElement("DeviceAccountsList_v5_2");

            // VAlueノードの作成
            for (int n = 0; n < masterFile.Count; n++)
            {
                // createAccountListFileIndex keys rows by int 0..n-1, so indexing by v reads the
                // rows in order and relies on those keys being contiguous from 0.
                Hashtable indexkeyHashTable = (Hashtable)masterFile[n];

                for (int v = 0; v < indexkeyHashTable.Count; v++)
                {
                    // One AccountValue element per row; each key becomes a child element whose
                    // text is carried in a "value" attribute.
                    XmlElement value = xmldoc.CreateElement("AccountValue");
                    NameValueCollection dataCollection = (NameValueCollection)indexkeyHashTable[v];
                    String[] keys = dataCollection.AllKeys;

                    foreach (string key in keys)
                    {
                        // 要素を作成
                        XmlElement xmlItemElement = xmldoc.CreateElement(key);
                        // 属性を作成
                        XmlAttribute xmlValueAtt = xmldoc.CreateAttribute("value");

                        // A value with exactly one comma, e.g. "5,10", is written as "5(10)",
                        // which is the form parseCSVFileAccountList later parses for max columns;
                        // other values are written unchanged. NameValueCollection also joins
                        // repeated keys with commas, so two values "5" and "10" under one key come
                        // out as "5(10)".
                        String[] splitData = dataCollection[key].Split(',');
                        if (splitData.Length == 2)
                        {
                            xmlValueAtt.Value = splitData[0] + "(" + splitData[1] + ")";
                        }
                        else
                        {
                            xmlValueAtt.Value = dataCollection[key];
                        }

                        // モデル情報によって特殊項目が存在する
                        if (modelInfo == 10 || modelInfo == 14 || modelInfo == 13 || modelInfo == 12 ||
                            modelInfo == 8)
                        {
                            // For model codes 8, 10, 12, 13 and 14 these two items are forced to
                            // "-1(-1)"; on the way back the "-" inside the brackets makes
                            // parseCSVFileAccountList use the InitialValue.
                            if (key == "PrintSingleColorR" ||
                                key == "CopySinglecolorR")
                            {
                                xmlValueAtt.Value = "-1(-1)";
                            }
                        }

                        // 属性に値を設定
                        xmlItemElement.Attributes.Append(xmlValueAtt);
                        // 要素に属性を設定
                        value.AppendChild(xmlItemElement);
                    }

                    // ルート要素に作成したノードを追加
                    root.AppendChild(value);
                }
            }

            // ルート要素を追加
            xmldoc.AppendChild(root);

            // XML文書をファイルへ保存する
            try
            {
                // Only XmlException is caught and printed; other exceptions, such as I/O errors,
                // propagate. The path is returned even when the save did not succeed.
                xmldoc.Save(xmlFilePath);
            }
            catch (System.Xml.XmlException e)
            {
                //XMLファイル作成失敗
                Console.WriteLine(e.Message);
            }

            return xmlFilePath;
        }

        #region ヘルパ関数
        /// <summary>
        /// Builds the tag name of a column definition, e.g. 3 → "No.3"; attNumber reverses it
        /// ("No.3" → "3") and is also applied to Value attribute names.
        /// </summary>
        private String attNum(int number)
        {
            return "No." + number.ToString();
        }

        private String attNumber(String num)
        {
            return num.Replace("No.", "");
        }

        /// <summary>
        /// XMLファイル名取得
        /// </summary>
        /// <param name="file">CSVファイルリスト</param>
        /// <returns></returns>
        private String getModelXMLFileName(CSVFile file)
        {
            //実行アセンブリ取得
            Assembly OwnAssembly = System.Reflection.Assembly.GetEntryAssembly() ?? System.Reflection.Assembly.GetExecutingAssembly();

            //アセンブリの置かれたディレクトリを知りたいので
            //Assembly.Locationを得る
            String myName = OwnAssembly.Location;

            //アセンブリの場所から
            //同じディレクトリにある機種データXMLファイルのパスを作る
            String dir = Path.GetDirectoryName(myName);
            String xmlFile = "";

            // The definition file is resolved in the folder of the entry assembly, or of this
            // assembly when there is no entry assembly. Every code from 1 to 16 has a file; any
            // other code throws.
            switch (file.ModelInfo)
            {
                case 1:
                    xmlFile = dir + "\\2GR.xml"; break;
                case 2:
                    xmlFile = dir + "\\2H7.xml"; break;
                case 3:
                    xmlFile = dir + "\\2H9.xml"; break;
                case 9:
                    xmlFile = dir + "\\2JN.xml"; break;
                case 12:
                    xmlFile = dir + "\\2K3.xml"; break;
                case 5:
                    xmlFile = dir + "\\2KA.xml"; break;
                case 4:
                    xmlFile = dir + "\\2KS.xml"; break;
                case 11:
                    xmlFile = dir + "\\2KW.xml"; break;
                case 10:
                    xmlFile = dir + "\\2KX.xml"; break;
                case 6:
                    xmlFile = dir + "\\2KY.xml"; break;
                case 13:
                    xmlFile = dir + "\\2KZ.xml"; break;
                case 15:
                    xmlFile = dir + "\\2LC.xml"; break;
                case 7:
                    xmlFile = dir + "\\2LW.xml"; break;
                case 8:
                    xmlFile = dir + "\\2LX.xml"; break;
                case 14:
                    xmlFile = dir + "\\2M8.xml"; break;
                case 16:
                    xmlFile = dir + "\\2MN.xml"; break;
                default:
                    throw new Exception("model_info_xmlFile_missing");
            }

            return xmlFile;
        }

        /// <summary>
        /// ElementNodeパス取得
        /// </summary>
        /// <param name="file">CSVファイルリスト</param>
        /// <returns>タグ値</returns>
        private String getModelXMLElementName(CSVFile file)
        {
            String xmlFileElement = "";
            // Type codes 1 to 12 have a tag; any other code yields an empty string, which then
            // finds no element.
            switch (file.TypeInfo)
            {
                case 1:
                    xmlFileElement = "AD1"; break;
                case 2:
                    xmlFileElement = "AD2"; break;
                case 3:
                    xmlFileElement = "OT"; break;
                case 4:
                    xmlFileElement = "AC1"; break;
                case 5:
                    xmlFileElement = "AC2"; break;
                case 6:
                    xmlFileElement = "UA1"; break;
                case 7:
                    xmlFileElement = "UA2"; break;
                case 8:
                    xmlFileElement = "UA3"; break;
                case 9:
                    xmlFileElement = "UA4"; break;
                case 10:
                    xmlFileElement = "UA5"; break;
                case 11:
                    xmlFileElement = "UA6"; break;
                case 12:
                    xmlFileElement = "UA7"; break;
            }

            return xmlFileElement;
        }

        /// <summary>
        /// CSVファイルから索引情報にパース
        /// </summary>
        /// <param name="file">CSV情報</param>
        /// <param name="xmlFileTypeElement">機種XMLファイル</param>
        /// <returns>パース結果</returns>
        private Hashtable createAccountListFileIndex(CSVFile file, XmlElement xmlFileTypeElement, Boolean isAllManager)
        {
            // The number of child nodes is taken as the number of column definitions the row walk
            // must find before it stops.
            int count = xmlFileTypeElement.ChildNodes.Count;
            ArrayList rows = new ArrayList();
            rows = file.CSVDataList;

            // DeviceAccountsList_v5_2パース
            Hashtable xmlDataTable = new Hashtable();
            // Row 0 is the header and is skipped, so CSV row v+1 is stored under key v.
            for (int v = 0; v < rows.Count - 1; v++)
            {
                String[] rowData = (String[])rows[v + 1];
                NameValueCollection keyData = new NameValueCollection();

                int p = 0;
                int j = 0;
                // p counts definitions found and j is both the CSV column index and the "No.j" tag
                // number. A gap in the numbering moves j on without p, so that CSV column is
                // ignored. For example, with definitions No.0, No.1 and No.3, columns 0, 1 and 3
                // are read and column 2 is dropped.
                while (p < count)
                {

                    // GetElementsByTagName searches all descendants, not only direct children of
                    // the type element.
                    XmlNodeList Node = xmlFileTypeElement.GetElementsByTagName(attNum(j));
                    if (Node.Count != 0)
                    {
                        p++;
                    }
                    else
                    {
                        j++;
                        continue;
                    }

                    XmlElement modelData = (XmlElement)Node.Item(0);

                    // ノード名を取得
                    String NodeName = modelData.GetAttribute("NodeName");

                    // 初期値を取得
                    String InitialValue = modelData.GetAttribute("InitialValue");

                    // CSVファイルのStringMatrixData情報
                    String data = rowData[j];
                    // An empty cell takes the definition's InitialValue before the skip and lookup
                    // steps.
                    if (data == "")
                    {
                        data = InitialValue;
                    }

                    // 機種によって読み飛ばす列が異なる
                    if (file.ModelInfo == 1)
                    {
                    }
                    else if (file.ModelInfo == 10)
                    {
                        // Model 1 drops nothing. Model 10 drops columns 9, 10, 19 and 20 when the
                        // manager flag is set, and 3, 4, 13 and 14 otherwise. Because p was
                        // already incremented, each dropped column still uses up one of the count
                        // definitions.
                        if (isAllManager)
                        {
                            if (j == 9 || j == 10 || j == 19 || j == 20)
                            {
                                j++;
                                continue;
                            }
                        }
                        else
                        {
                            if (j == 3 || j == 4 || j == 13 || j == 14)
                            {
                                j++;
                                continue;
                            }
                        }
                    }
                    else if (file.ModelInfo == 7 || file.ModelInfo == 3)
                    {
                        // Models 7 and 3 drop only two columns: 5 and 10 with the manager flag, 3
                        // and 8 without it.
                        if (isAllManager)
                        {
                            if (j == 5 || j == 10)
                            {
                                j++;
                                continue;
                            }
                        }
                        else
                        {
                            if (j == 3 || j == 8)
                            {
                                j++;
                                continue;
                            }
                        }

                    }
                    else
                    {
                        // All remaining models drop 9, 10, 20 and 21 with the flag, or 3, 4, 14
                        // and 15 without it.
                        if (isAllManager)
                        {
                            if (j == 9 || j == 10 || j == 20 || j == 21)
                            {
                                j++;
                                continue;
                            }
                        }
                        else
                        {
                            if (j == 3 || j == 4 || j == 14 || j == 15)
                            {
                                j++;
                                continue;
                            }
                        }
                    }

                    // 項目が選択/入力のどちらの属性を確認する
                    XmlNodeList Node2 = modelData.GetElementsByTagName("Value");
                    // A definition with a Value child is a selection item: the cell holds an
                    // index, e.g. "2", which is replaced by the text of the Value's "No.2"
                    // attribute. A non-numeric cell makes int.Parse throw, and a missing attribute
                    // gives an empty string.
                    if (Node2.Count != 0)
                    {
                        int num = int.Parse(data);
                        XmlElement TypeData = (XmlElement)Node2.Item(0);

                        String Info = TypeData.GetAttribute(attNum(num));
                        data = Info;
                    }

                    // データをハシュテーブルに格納
                    keyData.Add(NodeName, data);

                    // カウンタ繰り上げ
                    j++;
                }

                // Rows are keyed by zero-based int, the order createXMLFileToTemp depends on.
                xmlDataTable.Add(v, keyData);
            }

            return xmlDataTable;
        }

        /// <summary>
        /// CSVファイル情報を作成
        /// </summary>
        /// <returns>CSVファイルリスト</returns>
        private ArrayList createCSVFile()
        {
            // Templates come from the singleton's TypeInfo: 1 gives types 1, 2 and 3; 3 gives type
            // 9; 5 gives type 4; any other value gives none. Every template takes the singleton's
            // ModelInfo.
            ArrayList csvFileList = new ArrayList();

            // 機種変換用情報を取得する
            switch (FileInfomation.getInstance().TypeInfo)
            {
                case 1:
                    CSVFile file = new CSVFile();
                    file.ModelInfo = FileInfomation.getInstance().ModelInfo;
                    file.TypeInfo = 1;

                    CSVFile file2 = new CSVFile();
                    file2.ModelInfo = FileInfomation.getInstance().ModelInfo;
                    file2.TypeInfo = 2;

                    CSVFile file3 = new CSVFile();
                    file3.ModelInfo = FileInfomation.getInstance().ModelInfo;
                    file3.TypeInfo = 3;

                    csvFileList.Add(file);
                    csvFileList.Add(file2);
                    csvFileList.Add(file3);
                    break;
                case 2:
                    break;
                case 3:
                    CSVFile file4 = new CSVFile();
                    file4.ModelInfo = FileInfomation.getInstance().ModelInfo;
                    file4.TypeInfo = 9;

                    csvFileList.Add(file4);
                    break;
                case 4:
                    break;
                case 5: // アカウントリスト
                    CSVFile file5 = new CSVFile();
                    file5.ModelInfo = FileInfomation.getInstance().ModelInfo;
                    file5.TypeInfo = 4;

                    csvFileList.Add(file5);
                    break;
                case 6:
                    break;
            }

            return csvFileList;
        }

        /// <summary>
        /// 色管理・アカウントリスト機能のパース実行
        /// </summary>
        /// <param name="file">CSVファイルリスト情報</param>
        /// <param name="modelXMLFileTypeElement">機種XMLファイル</param>
        /// <param name="multisetXMLFileElement">インポートエクスポートファイル</param>
        /// <returns>CSVファイルリスト</returns>
        private CSVFile parseCSVFileAccountList(CSVFile file, XmlElement modelXMLFileTypeElement, XmlElement multisetXMLFileElement)
        {
            // The header row lists the CSVHeader of every child element in document order and
            // becomes row 0 of CSVDataList.
            int count = modelXMLFileTypeElement.ChildNodes.Count;

            XmlNodeList masterFileDeviceAccountsList = multisetXMLFileElement.ChildNodes;
            XmlNodeList counterKey = modelXMLFileTypeElement.ChildNodes;
            ArrayList csvKeyHeader = new ArrayList();
            foreach (XmlElement line in counterKey)
            {
                // 各キーのCSVHEADERを設定
                String csvHeder = "";
                csvHeder = line.GetAttribute("CSVHeader");
                csvKeyHeader.Add(csvHeder);
            }
            file.CSVDataList.Add(csvKeyHeader);


            // Each child of the import root is one account and becomes one CSV row, after the
            // header.
            foreach (XmlElement setValues in masterFileDeviceAccountsList)
            {
                // CSVファイルのStringMatrixData情報
                ArrayList data = new ArrayList();
                String accountName = "";

                int p = 0;
                int j = 0;
                // Uses the same p/j walk as createAccountListFileIndex, with two differences: a
                // numbering gap adds an empty column instead of skipping it, and no model-specific
                // columns are dropped.
                while (p < count)
                {
                    String attData = "";
                    String CSVTag = "";

                    XmlNodeList Node = modelXMLFileTypeElement.GetElementsByTagName(attNum(j));
                    if (Node.Count != 0)
                    {
                        XmlElement modelData = (XmlElement)Node.Item(0);
                        // ノード名を取得
                        String NodeName = modelData.GetAttribute("NodeName");

                        // 初期値を取得
                        String InitialValue = modelData.GetAttribute("InitialValue");

                        // CSVヘッダー取得
                        CSVTag = modelData.GetAttribute("CSVHeader");

                        // XMLからデータ取得
                        XmlNodeList Node2 = setValues.GetElementsByTagName(NodeName);
                        // If the account lacks an element for this NodeName, the column stays
                        // empty and no InitialValue is applied.
                        if (Node2.Count != 0)
                        {
                            XmlElement modelData2 = (XmlElement)Node2.Item(0);
                            attData = modelData2.GetAttribute("value");

                            // 名前取得
                            if (NodeName == "AccountName")
                            {
                                // The account name is kept so that a later empty furigana column
                                // falls back to it. This only works when AccountName has a lower
                                // definition number than furigana.
                                accountName = attData;
                            }

                            // ふりがな補正
                            if (CSVTag == "furigana" && attData == "")
                            {
                                attData = accountName;
                            }

                            // max項目は括弧内の値を取り出してから、ルールに合わせ変換を行う
                            if (CSVTag.Contains("max"))
                            {
                                if (attData == "")
                                {
                                    attData = InitialValue;
                                }
                                else
                                {
                                    // Max columns take the text inside the brackets: "5(10)" →
                                    // "10", while "-1(-1)" → "-1", which contains "-" and is
                                    // replaced by InitialValue. A value without brackets gives
                                    // start 0 and end -1, and Substring throws.
                                    int start = attData.IndexOf("(") + 1;
                                    int end = attData.IndexOf(")");
                                    attData = attData.Substring(start, end - start);

                                    // 最大値が∞の場合は初期値に入れ替え
                                    if (attData.Contains("-"))
                                    {
                                        attData = InitialValue;
                                    }
                                }
                            }

                            // 項目が選択/入力のどちらの属性を確認する
                            XmlNodeList Node3 = modelData.GetElementsByTagName("Value");
                            // This reverses the index-to-text mapping: the first Value attribute
                            // whose text is a prefix of the value wins, and its name "No.n"
                            // becomes "n"; for example, No.1="On" turns "On" into "1". Attribute
                            // order therefore matters when one choice is a prefix of another. No
                            // match falls back to InitialValue.
                            if (Node3.Count != 0)
                            {
                                Boolean isErrorData = true;
                                XmlNode xmlData = Node3.Item(0);
                                XmlAttributeCollection ValueNode = xmlData.Attributes;
                                foreach (XmlAttribute att in ValueNode)
                                {
                                    if (attData.StartsWith(att.Value))
                                    {
                                        attData = attNumber(att.Name);
                                        isErrorData = false;
                                        break;
                                    }
                                }

                                // 判別できなかった時は初期値に設定
                                if (isErrorData)
                                {
                                    attData = InitialValue;
                                }
                            }
                        }

                        // カウンタ繰り上げ
                        p++;
                    }

                    // データをCSV形式に格納
                    data.Add(attData);

                    // カウンタ繰り上げ
                    j++;

                }

                // The header row counts toward CSVDataList.Count, so Count <= 20 admits rows until
                // there are 20 accounts plus the header (Count 21), and the 21st account throws.
                // The same reasoning gives 100 accounts for the second group; other models have no
                // limit.
                switch (FileInfomation.getInstance().ModelInfo)
                {
                    case 3: //20名
                    case 7:
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                        //20名以内の場合CSVを追加
                        if (file.CSVDataList.Count <= 20)
                        {
                            file.CSVDataList.Add(data);
                        }
                        else
                        {
                            if (file.CSVDataList.Count > 20)
                            {
                                throw new Exception("exc_exceeded_max");
                            }
                        }
                        break;
                    case 12: //100名
                    case 13:
                    case 14:
                    case 16:
                        //アカウントリストの数≦100名
                        //100名以内の場合CSVを追加
                        if (file.CSVDataList.Count <= 100)
                        {
                            file.CSVDataList.Add(data);
                        }
                        else
                        {
                            if (file.CSVDataList.Count > 100)
                            {
                                throw new Exception("exc_exceeded_max");
                            }
                        }
                        break;
                    default:
                        file.CSVDataList.Add(data);
                        break;
                }
            }

            return file;
        }

        /// <summary>
        /// CSVファイルリストの管理者設定を確認する
        /// </summary>
        /// <param name="csvFileList">csvファイルリスト</param>
        /// <returns>設定値が"0"以外:true "0":false</returns>
        private Boolean checkOutputManager(ArrayList csvFileList)
        {
            // Reads the second cell of the first data row of each type 5 file: "0" gives false and
            // anything else gives true. A later type 5 file overrides an earlier one, and with no
            // type 5 file the result is false.
            Boolean ret = false;

            for (int i = 0; i < csvFileList.Count; i++)
            {
                CSVFile file = (CSVFile)csvFileList[i];
                if (file.TypeInfo == 5)
                {
                    // 管理者設定の値を確認する
                    String[] modelData = (String[])file.CSVDataList[1];
                    String data = modelData[1];

                    if (data.Equals("0"))
                    {
                        ret = false;
                    }
                    else if (data.Equals("1"))
                    {
                        ret = true;
                    }
                    else
                    {
                        ret = true;
                    }
                }
            }

            return ret;
        }
        #endregion
    }
}
