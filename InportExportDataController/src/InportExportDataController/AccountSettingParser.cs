/*
 * Converts account-setting data between CSV rows and an "AccountingDeviceValue_v5.2" XML document,
 * steered by a per-model description XML picked from the device model and file type. Each model
 * element holds children named "No.N" whose NodeName, CSVHeader and InitialValue attributes tie
 * CSV column N to an XML node name, with an optional Value child mapping numeric codes to text.
 * parseCSVData turns CSV rows into name/value collections and writes them to a temporary XML file
 * whose path is stored on the FileInfomation singleton. parseXMLData goes the other way, building
 * empty CSV files from the singleton's TypeInfo and filling each with a header row and one data
 * row read from the given XML. Both directions handle only files whose model element name equals
 * FileInfomation.ACCOUNT_SETTING_XML_TAG_AC2.
 */
using System.IO;
using System;
using System.Collections;
using System.Xml;
using System.Collections.Specialized;
using System.Reflection;

namespace InportExportDataController
{
	/// <summary>
	/// Declares no instance fields of its own; each method works on its arguments and the
	/// FileInfomation singleton.
	/// </summary>
	class AccountSettingParser : CSVParser
	{
		private struct XMLAttribute
		{
			public string nodeName, value;
		}

		public AccountSettingParser()
		{

		}

		/// <summary>
		/// Expects CSVFile objects whose CSVDataList holds string arrays, row 0 being the header.
		/// Each qualifying file adds one Hashtable to masterFile, in list order; other files still
		/// load their model XML but add nothing. The temp file is written even when no file
		/// qualified, leaving a root with no children.
		/// </summary>
		public void parseCSVData(ArrayList csvFileList)
		{
			ArrayList masterFile = new ArrayList();
            for (int csvFileListCnt = 0; csvFileListCnt < csvFileList.Count; csvFileListCnt++)
			{
                CSVFile file = (CSVFile)(csvFileList[csvFileListCnt]);
                String modelXMLFileName = getModelXMLFileName(file); 
				String modelXMLElementName = getModelXMLElementName(file);

				XmlDocument modelXML = new XmlDocument();
                modelXML.Load(modelXMLFileName);
                XmlNodeList modelXMLFileTypeElementList = modelXML.GetElementsByTagName(modelXMLElementName);
                // Only the first element with the file-type tag is used; later ones are ignored.
                XmlElement modelXMLFileTypeElement = (XmlElement)modelXMLFileTypeElementList.Item(0);

                if (modelXMLElementName.Equals(FileInfomation.ACCOUNT_SETTING_XML_TAG_AC2))
                {
                    Hashtable fileIndex = createAccountSettingsFileIndex(file, modelXMLFileTypeElement);
                    masterFile.Add(fileIndex);
                }
			}

            // Publishing the path on the singleton lets later steps find the generated XML; each
            // call overwrites the same temp file name.
            String modelXMLTempFilePath = createXMLFileToTemp(masterFile);
            FileInfomation.getInstance().XMLTempFilePath = modelXMLTempFilePath;
        }

		/// <summary>
		/// Rebuilds CSV data from the XML at xmlFilePath, such as the file written by
		/// createXMLFileToTemp. The CSVFile shells tried come from createCSVFile, so the
		/// singleton's TypeInfo and ModelInfo must be set first. Only shells matching the AC2 tag
		/// reach the returned list, each holding a header row and one data row; if none qualifies
		/// the list is empty.
		/// </summary>
		public ArrayList parseXMLData(String xmlFilePath)
		{
            ArrayList csvDataList = createCSVFile();          
			ArrayList csvFileList = new ArrayList();
            for (int csvDataListCnt = 0; csvDataListCnt < csvDataList.Count; csvDataListCnt++)
            {
                CSVFile originalFile = (CSVFile)(csvDataList[csvDataListCnt]);
                String modelXMLFileName = getModelXMLFileName(originalFile);
                String modelXMLElementName = getModelXMLElementName(originalFile);

                //create XmlDocument for parsing model xml
                XmlDocument modelXML = new XmlDocument();
                modelXML.Load(modelXMLFileName);
                XmlNodeList modelXMLFileTypeElementList = modelXML.GetElementsByTagName(modelXMLElementName);
                XmlElement modelXMLFileTypeElement = (XmlElement)modelXMLFileTypeElementList.Item(0);

                //create XmlDocument for parsing multiset xml
                XmlDocument multisetXML = new XmlDocument();
                // A null XmlResolver stops the loader from fetching external DTDs or entities
                // referenced by the input file.
                multisetXML.XmlResolver = null;
                multisetXML.Load(xmlFilePath);
                // The input is reloaded for each shell, and only the first element with the root
                // name is searched below, so nodes outside it are not read.
                XmlNodeList multisetXMLFileElementList = multisetXML.GetElementsByTagName("AccountingDeviceValue_v5.2");
                XmlElement multisetXMLFileElement = (XmlElement)multisetXMLFileElementList.Item(0);

                if (modelXMLElementName.Equals(FileInfomation.ACCOUNT_SETTING_XML_TAG_AC2))
                {
                    originalFile=parseCSVFileAccountSettings(originalFile, modelXMLFileTypeElement, multisetXMLFileElement);
                    csvFileList.Add(originalFile);
                }
            }
            return csvFileList;
		}

        /// <summary>
        /// Flattens each Hashtable of NameValueCollections into child elements of one root, one
        /// element per key, carrying the value in a "value" attribute. NameValueCollection joins
        /// repeated keys with commas, which is why MediaType and MediaSize are split back into
        /// separate child elements here. Only XmlException from saving is caught and printed; the
        /// path is returned either way, and other I/O exceptions propagate.
        /// </summary>
        private String createXMLFileToTemp(ArrayList masterFile)
        {
            String filePath = Path.GetTempPath()+"AccountingDeviceValue_v5.2.xml";
            XmlDocument doc = new XmlDocument();
            XmlDeclaration declaration = doc.CreateXmlDeclaration("1.0", null, null);
            doc.AppendChild(declaration); //仮想XMLの先頭に宣言を追加

            XmlElement xmlRoot = doc.CreateElement("AccountingDeviceValue_v5.2");

            for (int i = 0; i < masterFile.Count;i++ )
            {
                Hashtable currentHash = (Hashtable)masterFile[i];
                // Hashtable enumeration order is not defined, so when a Hashtable holds several
                // rows their elements may be written in any order.
                foreach (DictionaryEntry pair in currentHash)
                {
                    NameValueCollection currentNameValueCollection = (NameValueCollection)pair.Value;
                    string[] keyArray = currentNameValueCollection.AllKeys;
                    foreach (string key in keyArray)
                    {
                        XmlElement xmlElementInstance = doc.CreateElement(key);
                        // MediaType becomes a wrapper element with one MediaType child per
                        // comma-separated item, e.g. "A,B" gives a wrapper holding children with
                        // value A and value B. parseCSVFileAccountSettings relies on this nesting
                        // when it counts from index 1. An empty string splits into one empty item,
                        // so it still yields one child with an empty value.
                        if (key.Equals("MediaType"))
                        {
                            string[] mediaTypeArray = currentNameValueCollection[key].Split(',');
                            foreach (string str in mediaTypeArray)
                            {
                                XmlElement xmlElementMediaType = doc.CreateElement(key);
                                XmlAttribute xmlAttributeMediaType = doc.CreateAttribute("value");
                                xmlAttributeMediaType.Value = str;
                                xmlElementMediaType.Attributes.Append(xmlAttributeMediaType);
                                xmlElementInstance.AppendChild(xmlElementMediaType);
                                // Appending a node that is already in the tree moves it to the end
                                // instead of copying it, so repeating this inside the loop leaves
                                // one wrapper under the root.
                                xmlRoot.AppendChild(xmlElementInstance);
                            }
                        }
                        else if (key.Equals("MediaSize"))
                        {
                            // Empty items are skipped, and a "NONE" item is not written itself; it
                            // turns the next non-empty item into a "NONE" child. Example:
                            // "A,,NONE,B,C" gives children A, NONE, C. A trailing NONE is dropped,
                            // and if no child is produced the wrapper is never added to the root.
                            Boolean checkNone = false;
                            string[] mediaSizeArray = currentNameValueCollection[key].Split(',');
                            foreach (string str in mediaSizeArray)
                            {
                                if (str!="")
                                {
                                    if (str.Equals("NONE"))
                                    {
                                        checkNone = true;
                                    }
                                    else
                                    {
                                        XmlElement xmlElementMediaSize = doc.CreateElement(key);
                                        XmlAttribute xmlAttributeMediaSize = doc.CreateAttribute("value");
                                        if (checkNone)
                                        {
                                            xmlAttributeMediaSize.Value = "NONE";
                                            checkNone = false;
                                        }
                                        else
                                        {
                                            xmlAttributeMediaSize.Value = str;
                                        }
                                        xmlElementMediaSize.Attributes.Append(xmlAttributeMediaSize);
                                        xmlElementInstance.AppendChild(xmlElementMediaSize);
                                        xmlRoot.AppendChild(xmlElementInstance);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Any other key becomes a single element whose value, for a repeated
                            // key, is the comma-joined string.
                            XmlAttribute xmlAttributeInstance = doc.CreateAttribute("value");
                            xmlAttributeInstance.Value = currentNameValueCollection[key];
                            xmlElementInstance.Attributes.Append(xmlAttributeInstance);
                            xmlRoot.AppendChild(xmlElementInstance);
                            // AccountModeMain and AccountMode mirror each other, so either key
                            // yields both elements with the same value; a collection holding both
                            // keys produces each element twice.
                            if (key == "AccountModeMain")
                            {
                                XmlElement xmlElementAccountModeSub = doc.CreateElement("AccountMode");
                                XmlAttribute xmlAttributeAccountModeSub = doc.CreateAttribute("value");
                                xmlAttributeAccountModeSub.Value = currentNameValueCollection[key];
                                xmlElementAccountModeSub.Attributes.Append(xmlAttributeAccountModeSub);
                                xmlRoot.AppendChild(xmlElementAccountModeSub);
                            }
                            else if (key == "AccountMode")
                            {
                                XmlElement xmlElementAccountModeMail = doc.CreateElement("AccountModeMain");
                                XmlAttribute xmlAttributeModeMail = doc.CreateAttribute("value");
                                xmlAttributeModeMail.Value = currentNameValueCollection[key];
                                xmlElementAccountModeMail.Attributes.Append(xmlAttributeModeMail);
                                xmlRoot.AppendChild(xmlElementAccountModeMail);
                            }
                        }
                    
                    }
                }
            }
            
            // The root goes in after the declaration, so the saved document starts with the
            // declaration.
            doc.AppendChild(xmlRoot);
            try
            {
                doc.Save(filePath);
            }
            catch(XmlException xp)
            {
                System.Console.WriteLine(xp.Message);
            }
            return filePath;
        }

        /// <summary>
        /// Builds the "No.N" name used for model tags and Value attributes, e.g. 3 gives "No.3".
        /// </summary>
        private String attNum(int number)
        {
            return "No." + number.ToString();
        }
        /// <summary>
        /// Inverse of attNum: "No.12" gives "12". Every occurrence of "No." is removed, not only a
        /// leading one.
        /// </summary>
        private String attNumber(String num)
        {
            return num.Replace("No.", "");
        }

        /// <summary>
        /// Resolves the model description file from file.ModelInfo, looked up beside the entry
        /// assembly, or the executing one when there is no entry assembly, and joined with a
        /// backslash. Any ModelInfo outside the listed cases throws, so callers must pass a
        /// supported model.
        /// </summary>
        private String getModelXMLFileName(CSVFile file)
		{
            Assembly assembly = System.Reflection.Assembly.GetEntryAssembly() ?? System.Reflection.Assembly.GetExecutingAssembly();
            System.String xmlPath = assembly.Location;
            System.String xmlDirectory = System.IO.Path.GetDirectoryName(xmlPath);      
			String modelXMLFileName ="";

            switch (file.ModelInfo)
			{
                case 1:
					modelXMLFileName = @xmlDirectory + "\\2GR.xml";
					break;
                case 2:
					modelXMLFileName = @xmlDirectory + "\\2H7.xml";
					break;
                case 3:
					modelXMLFileName = @xmlDirectory + "\\2H9.xml";
					break;
                case 9:
					modelXMLFileName = @xmlDirectory + "\\2JN.xml";
					break;
                case 12:
					modelXMLFileName = @xmlDirectory + "\\2K3.xml";
					break;
                case 5:
					modelXMLFileName = @xmlDirectory + "\\2KA.xml";
					break;
                case 4:
					modelXMLFileName = @xmlDirectory + "\\2KS.xml";
					break;
                case 11:
					modelXMLFileName = @xmlDirectory + "\\2KW.xml";
					break;
                case 10:
					modelXMLFileName = @xmlDirectory + "\\2KX.xml";
					break;
                case 6:
					modelXMLFileName = @xmlDirectory + "\\2KY.xml";
					break;
                case 13:
					modelXMLFileName = @xmlDirectory + "\\2KZ.xml";
					break;
                case 15:
					modelXMLFileName = @xmlDirectory + "\\2LC.xml";
					break;
                case 7:
					modelXMLFileName = @xmlDirectory + "\\2LW.xml";
					break;
                case 8:
					modelXMLFileName = @xmlDirectory + "\\2LX.xml";
					break;
                case 14:
					modelXMLFileName = @xmlDirectory + "\\2M8.xml";
					break;
                case 16:
					modelXMLFileName = @xmlDirectory + "\\2MN.xml";
					break;
                // Unsupported models fail here, before any XML is loaded.
                default:
                    throw new Exception("model_info_xmlFile_missing");
			}
	            	
			return modelXMLFileName;
		}

        /// <summary>
        /// Maps file.TypeInfo 1 to 12 onto the tag name of the file-type element inside the model
        /// XML; any other value returns an empty string.
        /// </summary>
        private String getModelXMLElementName(CSVFile file)
		{
			String xmlElementTypeID = "";

            switch (file.TypeInfo)
			{
                case 1:
					xmlElementTypeID = "AD1";
					break;
                case 2:
					xmlElementTypeID = "AD2";
					break;
                case 3:
					xmlElementTypeID = "OT";
					break;
                case 4:
					xmlElementTypeID = "AC1";
					break;
                case 5:
                    xmlElementTypeID = "AC2";
					break;
                case 6:
                    xmlElementTypeID = "UA1";
					break;
                case 7:
                    xmlElementTypeID = "UA2";
					break;
                case 8:
                    xmlElementTypeID = "UA3";
					break;
                case 9:
                    xmlElementTypeID = "UA4";
					break;
                case 10:
                    xmlElementTypeID = "UA5";
					break;
                case 11:
                    xmlElementTypeID = "UA6";
					break;
                case 12:
                    xmlElementTypeID = "UA7";
					break;
			}
			return xmlElementTypeID;
		}

        /// <summary>
        /// Produces one NameValueCollection per CSV data row, stored in the Hashtable under the row
        /// index, 0 being the first row after the header. Column N is read through the model child
        /// "No.N", so CSV column positions must line up with those numbers and every row must reach
        /// the highest N. Each value goes through defaulting, fixed substitutions and an optional
        /// code-to-text lookup before being stored under NodeName, where repeated NodeNames
        /// accumulate.
        /// </summary>
        private Hashtable createAccountSettingsFileIndex(CSVFile file, XmlElement xmlFileTypeElement)
		{
            // Once any row has "1" in column 1, checkType stays true for all later rows, since
            // nothing resets it.
            Boolean checkType=false;
            int attNodeCount = xmlFileTypeElement.ChildNodes.Count;            
            ArrayList csvData = new ArrayList();
            csvData = file.CSVDataList;
            Hashtable hash = new Hashtable();
            // Starting at row 1 skips the header; a list holding only a header yields an empty
            // Hashtable.
            for (int csvDataListCnt = 0; csvDataListCnt < csvData.Count-1; csvDataListCnt++)
            {
                string[] tmpArray = (string[])csvData[csvDataListCnt+1];
                if (tmpArray[1]=="1")
                {
                    checkType =true;
                }
                NameValueCollection nameValueCollection = new NameValueCollection();
                int tmpAttNodeCount = 0;
                int countAtt = 0;
                // Scans N = 0, 1, 2 and on, counting only the N for which a "No.N" element exists,
                // so gaps in the numbering are skipped; the loop ends once as many have been found
                // as the model element has child nodes.
                while (tmpAttNodeCount < attNodeCount)
                {
                    // GetElementsByTagName searches all descendants, so the first "No.N" anywhere
                    // under the element is used.
                    XmlNodeList attNodeList = xmlFileTypeElement.GetElementsByTagName(attNum(countAtt));
                    if (attNodeList.Count != 0)
                    {
                        ++tmpAttNodeCount;
                        XmlElement attNode = (XmlElement)attNodeList.Item(0);
                        String key = attNode.GetAttribute("NodeName");
                        String name = attNode.GetAttribute("CSVHeader");
                        String initVal = attNode.GetAttribute("InitialValue");
                        String val = tmpArray[countAtt];
                        // An empty cell takes the model's InitialValue.
                        if (val=="")
                        {
                            val = initVal;
                        }
                        // When the default is one of these two all-nines values, a "0" in the cell
                        // is replaced by the default too; && binds tighter than ||, so each pair
                        // is tested as a unit.
                        if (initVal.Equals("9999999")
                            && val.Equals("0")
                            || initVal.Equals("999999")
                            && val.Equals("0"))
                        {
                            val = initVal;
                        }
                        // A "0" in any of the five paper_sum_total_N_size columns is swapped for a
                        // fixed code before the Value lookup below.
                        if (name == "paper_sum_total_1_size" && val=="0")
                        {
                            val = "10";
                        }
                        else if (name == "paper_sum_total_2_size" && val == "0")
                        {
                            val = "11";
                        }
                        else if (name == "paper_sum_total_3_size" && val == "0")
                        {
                            val = "8";
                        }
                        else if (name == "paper_sum_total_4_size" && val == "0")
                        {
                            val = "9";
                        }
                        else if (name == "paper_sum_total_5_size" && val == "0")
                        {
                            val = "13";
                        }

                        // Depending on checkType, one pair of max columns is left out of the
                        // collection. countAtt is advanced before continue because the increment
                        // at the bottom is skipped, while tmpAttNodeCount has already counted this
                        // node.
                        if(checkType)
                        {                           
                            if (name.Equals("total_printer_max") || name.Equals("color_printer_max"))
                            {
                                countAtt++;            
                                continue;
                            }
                        }
                        else
                        {
                            if (name.Equals("total_allprint_max") || name.Equals("fullcolor_allprint_max"))
                            {
                                countAtt++;
                                continue;
                            }
                        }
                        
                        // With a Value child, the cell must hold an integer code: "2" becomes the
                        // Value element's "No.2" attribute. A non-numeric cell throws
                        // FormatException, and a code with no such attribute stores an empty
                        // string.
                        XmlNodeList valueNodeList = attNode.GetElementsByTagName("Value");                        
                        if (valueNodeList.Count != 0)
                        {
                            int valInt = int.Parse(val);
                            XmlElement valueNode = (XmlElement)valueNodeList.Item(0);                           
                            String valueAtt = valueNode.GetAttribute(attNum(valInt));
                            val = valueAtt;                        
                        }
                        // Adding an existing key appends to it, so later reads give "a,b";
                        // createXMLFileToTemp splits these back apart.
                        nameValueCollection.Add(key, val);                      
                    }
                    countAtt++;
                }
                hash.Add(csvDataListCnt,nameValueCollection);
            }
			return hash;
		}

        /// <summary>
        /// Builds the empty CSVFile shells that parseXMLData fills, choosing file types from the
        /// singleton's TypeInfo: 1 gives types 1, 2 and 3; 2 gives 6 and 12; 4 gives 7 and 11; 6
        /// gives 5. TypeInfo 3, 5 or any other value gives an empty list. Each shell copies
        /// ModelInfo from the singleton.
        /// </summary>
        private ArrayList createCSVFile()
        {
            ArrayList csvFileList = new ArrayList();
            switch (FileInfomation.getInstance().TypeInfo)
            {
                case 1:
                    CSVFile fileAD1  = new CSVFile();
                    fileAD1.ModelInfo = FileInfomation.getInstance().ModelInfo;
                    fileAD1.TypeInfo = 1;
                    
                    CSVFile fileAD2 = new CSVFile();
                    fileAD2.ModelInfo = FileInfomation.getInstance().ModelInfo;
                    fileAD2.TypeInfo = 2;

                    CSVFile fileOT = new CSVFile();
                    fileOT.ModelInfo = FileInfomation.getInstance().ModelInfo;
                    fileOT.TypeInfo = 3;

                    csvFileList.Add(fileAD1);
                    csvFileList.Add(fileAD2);
                    csvFileList.Add(fileOT);
                    break;

                case 2:
                    CSVFile fileUA1 = new CSVFile();
                    fileUA1.ModelInfo = FileInfomation.getInstance().ModelInfo;
                    fileUA1.TypeInfo = 6;

                    CSVFile fileUA7 = new CSVFile();
                    fileUA7.ModelInfo = FileInfomation.getInstance().ModelInfo;
                    fileUA7.TypeInfo = 12;

                    csvFileList.Add(fileUA1);
                    csvFileList.Add(fileUA7);
                    break;
                case 3:

                    break;
                case 4:
                    CSVFile fileUA2 = new CSVFile();
                    fileUA2.ModelInfo = FileInfomation.getInstance().ModelInfo;
                    fileUA2.TypeInfo = 7;

                    CSVFile fileUA6 = new CSVFile();
                    fileUA6.ModelInfo = FileInfomation.getInstance().ModelInfo;
                    fileUA6.TypeInfo = 11;

                    csvFileList.Add(fileUA2);
                    csvFileList.Add(fileUA6);
                    break;
                case 5:

                    break;
                case 6:
                    CSVFile fileAC2 = new CSVFile();
                    fileAC2.ModelInfo = FileInfomation.getInstance().ModelInfo;
                    fileAC2.TypeInfo = 5;

                    csvFileList.Add(fileAC2);
                    break;
                default:
                    break;
            }
            return csvFileList;
        }

        /// <summary>
        /// Builds one header row and one data row by walking the model element's children in order
        /// and reading the matching node from the input XML. Every child is cast to XmlElement, so
        /// the model element must contain only elements. A node missing from the input leaves an
        /// empty cell; a found value is turned back into its numeric code through the Value child's
        /// attributes. The passed file is changed in place and returned.
        /// </summary>
        private CSVFile parseCSVFileAccountSettings(CSVFile file, XmlElement modelXMLFileTypeElement, XmlElement multisetXMLFileElement)
        {
            // checkTitle stays true through the whole loop, so every column's CSVHeader is
            // collected; it is cleared only after the header row has been added.
            Boolean checkTitle = true;
            XmlNodeList modelXMLFileTypeChildNodes = modelXMLFileTypeElement.ChildNodes;
            ArrayList titleData = new ArrayList();
            ArrayList data = new ArrayList();
            // Both counters start at 1 because index 0 of the MediaSize or MediaType list is the
            // wrapper written by createXMLFileToTemp; indexes 1 and up are its per-item children.
            int countSize = 1;
            int countType = 1;
            foreach (XmlElement currentNode in modelXMLFileTypeChildNodes)
            {
                String value = "";
                String title = "";            
                String nodeName=currentNode.GetAttribute("NodeName");
                String initVal = currentNode.GetAttribute("InitialValue");
                if (checkTitle)
                {
                    title = currentNode.GetAttribute("CSVHeader");
                    titleData.Add(title);
                }
                if (nodeName.Equals("MediaSize"))
                {
                    XmlNodeList currentNodeList = multisetXMLFileElement.GetElementsByTagName(nodeName);
                    if (currentNodeList.Count!=0)
                    {
                        // Reads the countSize-th MediaSize element; with "A,B" written earlier,
                        // index 1 is A and index 2 is B.
                        XmlElement multisetXMLFileElementNode = (XmlElement)(currentNodeList.Item(countSize));
                        XmlAttributeCollection multisetXMLFileElementNodeCollection = multisetXMLFileElementNode.Attributes;
                        XmlAttribute multisetXMLFileElementNodeCollectionFirst = multisetXMLFileElementNodeCollection["value"];
                        String multisetXMLFileElementNodeCollectionVal = multisetXMLFileElementNodeCollectionFirst.Value;
                        XmlNodeList currentNodeCollectionValue = currentNode.GetElementsByTagName("Value");
                        if (currentNodeCollectionValue.Count != 0)
                        {
                            Boolean checkValue = true;
                            XmlNode currentNodeFirst = currentNodeCollectionValue.Item(0);
                            XmlAttributeCollection currentNodeFirstCollection = currentNodeFirst.Attributes;
                            // Looks for a Value attribute whose text equals the input and takes
                            // its number, e.g. No.4="A" with input "A" gives "4".
                            foreach (XmlAttribute currentNodeFirstValue in currentNodeFirstCollection)
                            {
                                if (multisetXMLFileElementNodeCollectionVal.Equals(currentNodeFirstValue.Value))
                                {
                                    value = attNumber(currentNodeFirstValue.Name); 
                                    checkValue = false;
                                    break;
                                }
                                else 
                                {
                                    if (title.Contains("set"))
                                    {
                                        if (multisetXMLFileElementNodeCollectionVal 
                                            != "NONE" 
                                            && multisetXMLFileElementNodeCollectionVal 
                                            != "")
                                        {
                                            value = "1";
                                            break;
                                        }
                                    }
                                }

                            }
                            // Without an exact match the cell ends as InitialValue.
                            if (checkValue)
                            {
                                value = initVal;
                            }
                        }
                        // The MediaSize index moves on only after a column whose header contains
                        // "size", so a column without it reads the same element as the next size
                        // column.
                        if(title.Contains("size"))
                        {
                          countSize++;
                        }
                    }
                }
                else if (nodeName.Equals("MediaType"))
                {
                    XmlNodeList currentNodeList = multisetXMLFileElement.GetElementsByTagName(nodeName);
                    if (currentNodeList.Count != 0)
                    {                    
                        XmlElement multisetXMLFileElementNode = (XmlElement)(currentNodeList.Item(countType));
                        XmlAttributeCollection multisetXMLFileElementNodeCollection = multisetXMLFileElementNode.Attributes;
                        XmlAttribute multisetXMLFileElementNodeCollectionFirst = multisetXMLFileElementNodeCollection["value"];
                        String multisetXMLFileElementNodeCollectionVal = multisetXMLFileElementNodeCollectionFirst.Value;                       
                        XmlNodeList currentNodeCollectionValue = currentNode.GetElementsByTagName("Value");
                        if (currentNodeCollectionValue.Count != 0)
                        {
                            Boolean checkValue = true;
                            XmlNode currentNodeFirst = currentNodeCollectionValue.Item(0);
                            XmlAttributeCollection currentNodeFirstCollection = currentNodeFirst.Attributes;
                            foreach (XmlAttribute currentNodeFirstValue in currentNodeFirstCollection)
                            {                              
                                if (multisetXMLFileElementNodeCollectionVal.Equals(currentNodeFirstValue.Value))
                                {
                                    value = attNumber(currentNodeFirstValue.Name);
                                    checkValue = false;
                                    break;
                                }
                            }
                            if (checkValue)                           
                            {
                                value = initVal;
                            }
                        }
                        // Unlike MediaSize, every MediaType column moves on to the next element.
                        countType++;
                    }
                }
                else
                {
                    // Other nodes come from the first element of that name; without a Value child
                    // the raw attribute text goes into the cell unchanged.
                    XmlNodeList currentNodeList = multisetXMLFileElement.GetElementsByTagName(nodeName);
                    if (currentNodeList.Count != 0)
                    {
                        Boolean checkValue = true;
                        XmlElement multisetXMLFileElementNode = (XmlElement)(currentNodeList.Item(0));
                        value = multisetXMLFileElementNode.GetAttribute("value");
                        XmlNodeList currentNodeCollectionValue = currentNode.GetElementsByTagName("Value");
                        if (currentNodeCollectionValue.Count != 0)
                        {
                            XmlNode currentNodeFirst = currentNodeCollectionValue.Item(0);
                            XmlAttributeCollection currentNodeFirstCollection = currentNodeFirst.Attributes;
                            foreach (XmlAttribute currentNodeFirstValue in currentNodeFirstCollection)
                            {
                                if (value.Equals(currentNodeFirstValue.Value))
                                {
                                    value = attNumber(currentNodeFirstValue.Name); 
                                    checkValue = false;
                                    break;
                                }
                            }
                            if (checkValue)
                            {
                                value = initVal;
                            }
                        }
                    }
                }
                // One cell per model child keeps the data row aligned with the header row.
                data.Add(value);
            }

            // The header row is added before the data row, so CSVDataList gains the header first
            // and the values second.
            if (checkTitle)
            {
                file.CSVDataList.Add(titleData);
                checkTitle = false;
            }
            file.CSVDataList.Add(data);

            return file;
        }
	}
}
