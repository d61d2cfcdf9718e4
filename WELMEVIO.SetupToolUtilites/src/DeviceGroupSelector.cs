/*
 * Groups printable device models for a selection list, filters copier features by the chosen
 * model, and maps model names to short model codes. Each constructor resets the static modelGroups
 * and refills it from the model handler and the OEM brand mapping, as the Utilites flags select.
 * FillModelGroups turns those groups into a sorted data source, and FillFeatureList keeps only the
 * copiers that support one model. The bool constructor also loads two XML files into static
 * dictionaries, which GetModelCode reads. All of these dictionaries are static and shared by every
 * instance; apart from modelGroups they only grow, and the first value stored for a key is kept.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Controllers.DeviceController;
using log4net;
using ICSharpCode.Core;
using Fenvevo.Device.Applications.CommonMultiSet;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using System.Xml;
using System.IO;
using System.Xml.XPath;
using System.Xml.Xsl;



namespace WELMEVIO.SetupToolUtilites
{
    class DeviceGroupSelector
    {

        /// <summary>
        /// OEM model name mapped to its base model name. FillOemModels adds to it, the first pair
        /// for a name is kept, and GetModelCode uses it as a fallback. It is never cleared, so it
        /// builds up across instances.
        /// </summary>
        static Dictionary<string, string> oemModelContainer = new Dictionary<string, string>();
        /// <summary>
        /// Static log4net logger, fetched by a fixed logger name and shared by all instances.
        /// </summary>
        private static ILog logger = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Group key mapped to the model names that share it. Base models use their DevFile as the
        /// key; OEM models use "brand;DevFile". It is static, so building a new instance replaces
        /// the groups for all instances.
        /// </summary>
        static Dictionary<string, List<string>> modelGroups;
        /// <summary>
        /// Optional copier. When set, FillModelGroups drops the models it does not support, and
        /// FillFeatureList returns null.
        /// </summary>
        public IMultiSetCopier copier;
        /// <summary>
        /// One entry per copier add-in, with its localized name. Only the parameterless constructor
        /// fills it.
        /// </summary>
        List<FeatureValue> featureList;


        private static Dictionary<String, String> converterInfoModelList = new Dictionary<string, string>();
        /// <summary>
        /// Instance accessor to a static dictionary, so the setter swaps the map for every
        /// instance.
        /// </summary>
        public Dictionary<String, String> ConverterInfoModelList
        {
            get { return converterInfoModelList; }
            set { converterInfoModelList = value; }
        }

        /// <summary>
        /// Model name mapped to its code, read from ModelGroup.xml. The first code read for a name
        /// is kept.
        /// </summary>
        private static Dictionary<string, string> modelListDev = new Dictionary<string, string>();
        /// <summary>
        /// Reverse of modelListDev: code mapped to every model name read with that code, in file
        /// order.
        /// </summary>
        private static Dictionary<string, List<string>> devListModels = new Dictionary<string, List<string>>();

        /// <summary>
        /// Fills the model groups, then builds the copier feature list from the add-in tree.
        /// </summary>
        public DeviceGroupSelector()
        {
            modelGroups = new Dictionary<string, List<string>>();

            ModelHandler models = ModelHandler.getModelHandler();

            // In OEM mode only OEM brands are listed, plus the base models if the flag at the end
            // asks for them. Otherwise the base models and the mapping's "KYOCERA" brand entry are
            // listed.
            if (Utilites.IsOem)
            {
                if (Utilites.IsUseAllOemBrands)
                {
                    ModelHandler.OemModelHandler oemModelHandler = ModelHandler.OemModelHandler.Instance;
                    // Walks every brand in the mapping except the "KYOCERA" key. That key is added
                    // only through the flag check below.
                    foreach (KeyValuePair<string, Dictionary<string, string>> pair in oemModelHandler.OemToJalrovikModelNameMapping)
                    {
                        if (pair.Key != "KYOCERA")
                        {
                            FillOemModels(models, pair.Key);
                        }
                    }
                }
                else
                {
                    // Only the configured brands are filled. Names missing from the mapping are
                    // logged and skipped by FillOemModels.
                    List<string> brand = Utilites.GetOemBrand;
                    foreach (string s in brand)
                    {
                        FillOemModels(models, s);
                    }
                }

                if (Utilites.IsAddJalrovikModelInOem)
                {
                    // add the kyocera model list to the model list
                    FillKyoceraModels(models);
                    FillOemModels(models, "KYOCERA");
                }
            }
            else
            {
                FillKyoceraModels(models);
                FillOemModels(models, "KYOCERA");
            }

            featureList = new List<FeatureValue>();
            // Each item built under this add-in path is cast to IMultiSetCopier by the foreach, so
            // every item must implement it.
            ArrayList copierList = AddInTree.BuildItems("/Fenvevo/DeviceMultiSet/Copiers/ForMste",
                                                        new object(), false);
            foreach (IMultiSetCopier copier in copierList)
            {
                FeatureValue featureValue = new FeatureValue(LocalizeManager.GetLocalized(copier.Name), copier, "");
                featureList.Add(featureValue);
            }
        }

        /// <summary>
        /// Loads both XML model lists before filling the groups, so GetModelCode can be used
        /// afterwards. The copier feature list is not built here.
        /// </summary>
        public DeviceGroupSelector(bool isElemental)
        {
            PopulateConvertInfoModelList();
            PopulateDevCodeList();

            modelGroups = new Dictionary<string, List<string>>();

            ModelHandler models = ModelHandler.getModelHandler();

            if (Utilites.IsOem)
            {
                if (Utilites.IsUseAllOemBrands)
                {
                    ModelHandler.OemModelHandler oemModelHandler = ModelHandler.OemModelHandler.Instance;
                    foreach (KeyValuePair<string, Dictionary<string, string>> pair in oemModelHandler.OemToJalrovikModelNameMapping)
                    {
                        if (pair.Key != "KYOCERA")
                        {
                            FillOemModels(models, pair.Key);
                        }
                    }
                }
                else
                {
                    List<string> brand = Utilites.GetOemBrand;
                    foreach (string s in brand)
                    {
                        FillOemModels(models, s);
                    }
                }

                if (Utilites.IsAddJalrovikModelInOem)
                {
                    // add the kyocera model list to the model list
                    FillKyoceraModels(models);
                    FillOemModels(models, "KYOCERA");
                }
            }
            else
            {
                FillKyoceraModels(models);
                FillOemModels(models, "KYOCERA");
            }
        }


        /// <summary>
        /// Produces one entry per supported model, ordered by Display. Every entry in a group gets
        /// the same joined text of all names in that group.
        /// </summary>
        public ModelGroupSourceItem FillModelGroups()
        {
            var dataSource = new List<DeviceGroupsValue>();
            foreach (KeyValuePair<string, List<string>> pair in modelGroups)
            {
                // Only FillOemModels builds keys with ';' ("brand;DevFile"), so a ';' marks an OEM
                // group.
                bool isOem = pair.Key.Contains(";");

                // Joins the group's names with ", ". For example ["A", "B", "C"] gives "A, B, C".
                // The group is never empty, because AddModelToGroup creates it together with its
                // first name.
                string initDisplay = pair.Value[0];
                for (int i = 1; i < pair.Value.Count; i++)
                {
                    initDisplay = initDisplay + ", " + pair.Value[i];
                }

                foreach (string s in pair.Value)
                {
                    string destinationType;
                    if (isOem)
                    {
                        // for OEM brand, find modelname for kyocera
                        ModelHandler.OemModelHandler oemModelHandler = ModelHandler.OemModelHandler.Instance;
                        // The brand is the part before ';'. Its mapping turns the OEM name back
                        // into the base model name, which the copier and the entry need as the
                        // destination type.
                        string brandname = pair.Key.Split(new char[] { ';' })[0];
                        destinationType = oemModelHandler.OemToJalrovikModelNameMapping[brandname][s];
                    }
                    else
                    {
                        destinationType = s;
                    }

                    // SetDestinationType must come before IsSupportedByDestination, because the
                    // check reads the destination that was just set.
                    if (copier != null)
                    {
                        copier.SetDestinationType(destinationType);
                        if (!copier.IsSupportedByDestination)
                        {
                            continue;
                        }
                    }
                    var deviceGroup = new DeviceGroupsValue(s, destinationType, initDisplay);

                    // Insertion sort: the new entry goes before the first existing entry whose
                    // Display comparison is above -1. For example, with "A" and "C" present, "B"
                    // stops at "C" and lands at index 1.
                    int indexToInsert = 0;
                    for (; indexToInsert < dataSource.Count; indexToInsert++)
                    {
                        if (dataSource[indexToInsert].Display.CompareTo(deviceGroup.Display) > (-1))
                        {
                            break;
                        }
                    }
                    dataSource.Insert(indexToInsert, deviceGroup);
                }
            }

            // The list control binds to the "Display" and "Value" properties of each entry.
            var modelGroupSourceItem = new ModelGroupSourceItem();
            modelGroupSourceItem.DataSource = dataSource;
            modelGroupSourceItem.DisplayProperty = "Display";
            modelGroupSourceItem.ValueProperty = "Value";

            return modelGroupSourceItem;
        }

        /// <summary>
        /// Returns the copiers that support the given model. It returns null when no model is given
        /// or when a copier is already set.
        /// </summary>
        public FeatureSourceItem FillFeatureList(string SelectedModelName)
        {
            // fill feature list
            if (SelectedModelName != null && copier == null)
            {
                var dataSource = new List<FeatureValue>();
                foreach (FeatureValue feature in featureList)
                {
                    // Changes the destination type of the shared copier objects. Their support
                    // state stays set for this model after the call.
                    feature.Value.SetDestinationType(SelectedModelName);
                    if (feature.Value.IsSupportedByDestination)
                        dataSource.Add(feature);
                }

                var featureSourceItem = new FeatureSourceItem();
                featureSourceItem.DataSource = dataSource;
                featureSourceItem.DisplayProperty = "Display";
                featureSourceItem.ValueProperty = "Value";
                
                return featureSourceItem;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Adds every supported base model from the model table, grouped by DevFile, so models that
        /// share a DevFile end up in one group.
        /// </summary>
        static void FillKyoceraModels(ModelHandler models)
        {
            foreach (DictionaryEntry entry in models.ModelTable)
            {
                ModelHandler.Model model = entry.Value as ModelHandler.Model;
                if (model == null)
                {
                    continue;
                }
                // Entries that are not Model objects are skipped before this point, so model.Name
                // is never null-dereferenced here.
                if (!IsModelSupported(model.Name))
                {
                    continue;
                }
                // Exact, case-sensitive name match against the static exclusion list.
                if (listOfModelsThatShouldNotBeDisplayed.Contains(model.Name))
                {
                    continue;
                }
                AddModelToGroup(model.DevFile, model.Name);
            }
        }

        /// <summary>
        /// Adds each supported model of one OEM brand under the key "brand;DevFile", using the
        /// DevFile of its base model. An unknown brand is logged and skipped.
        /// </summary>
        static void FillOemModels(ModelHandler models, string brandName)
        {
            // get OEM brand 
            ModelHandler.OemModelHandler oemModelHandler = ModelHandler.OemModelHandler.Instance;
            if (!oemModelHandler.OemToJalrovikModelNameMapping.ContainsKey(brandName))
            {
                logger.Error(String.Format("MultisetTemplateEditorUtilites.SelectDeviceGroupDlg.FillOemModels(): Cannot find brand {0}", brandName));
                return;
            }

            Dictionary<string, string> oemBrandModels = oemModelHandler.OemToJalrovikModelNameMapping[brandName];
            foreach (KeyValuePair<string, string> pair in oemBrandModels)
            {
                string name = pair.Key;
                string cname = pair.Value;

                // Support is judged by the base model name, not the OEM name.
                if (!IsModelSupported(cname))
                {
                    continue;
                }

                // The cast requires the base name to be present in the model table as a Model.
                ModelHandler.Model model = (ModelHandler.Model)models.ModelTable[cname];

                // append brand 
                string oemDevName = brandName + ";" + model.DevFile;

                // For example, brand "B" with DevFile "d1" stores the OEM name under the key
                // "B;d1".
                AddModelToGroup(oemDevName, name);

                // add oem model to oemModelContainer
                if (!oemModelContainer.ContainsKey(name))
                {
                    // Records the OEM-to-base pair so GetModelCode can fall back to the base
                    // model's code.
                    oemModelContainer.Add(name, cname);
                }     
            }
        }

        /// <summary>
        /// Accepts only the generations "WC2", "WC3" and "SF". An "SF" model must also report "Yes"
        /// as the first value of CanSelectInboxES.
        /// </summary>
        static bool IsModelSupported(string modelName)
        {
            string generation = DeviceController.GetDeviceGeneration(modelName);

            if (!(generation == "WC2" || generation == "WC3" || generation == "SF"))
                return false;

            if (generation == "SF")
            {
                // A null result, a null or empty vector, or any other first value counts as
                // unsupported.
                IDeviceController cont = DeviceController.GetController(modelName, null);
                var result = (RequestResult)cont.GetProperty(DeviceProperty.CanSelectInboxES);

                var isSf = result != null
                           && result.VectorValue != null
                           && result.VectorValue.Count > 0
                           && result.VectorValue[0].Equals("Yes");

                if (!isSf)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Appends the value to the list for the key, creating the list on first use. Duplicate
        /// values are kept.
        /// </summary>
        static void AddModelToGroup(string key, string value)
        {
            List<string> group;
            if (modelGroups.ContainsKey(key))
                group = modelGroups[key];
            else
            {
                group = new List<string>();
                modelGroups[key] = group;
            }

            group.Add(value);
        }

        /// <summary>
        /// Reads ConverterInfo.xml from the entry assembly's folder. Every child of the first
        /// "Alphard2" element maps its Model_Name and each non-empty alias attribute to its
        /// Model_Code.
        /// </summary>
        private void PopulateConvertInfoModelList()
        {
            string filepath = "";
            Assembly appPath = System.Reflection.Assembly.GetEntryAssembly();
            string path = appPath.Location;
            string directoryPath = Path.GetDirectoryName(path);
            filepath = directoryPath +"\\ConverterInfo.xml";

            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(filepath);
            XmlNodeList nodes;
            XmlElement modelList;

            nodes = xmldoc.GetElementsByTagName("Alphard2");
            modelList = (XmlElement)nodes.Item(0);
            nodes = modelList.ChildNodes;

            // The foreach casts each child to XmlElement, so every child of "Alphard2" must be an
            // element.
            foreach (XmlElement node in nodes)
            {
                string modelName = node.GetAttribute("Model_Name");
                string modelName_CS = node.GetAttribute("Model_Name_CS");
                string modelName_TA = node.GetAttribute("Model_Name_TA");
                string modelName_Olivetti = node.GetAttribute("Model_Name_Olivetti");

                string modelCode = node.GetAttribute("Model_Code");

                // When a name repeats, the first code read is kept. A missing Model_Name yields an
                // empty-string key, because GetAttribute returns "" for an absent attribute.
                if(!converterInfoModelList.ContainsKey(modelName))
                {
                    converterInfoModelList.Add(modelName,modelCode);
                }

                if (!string.IsNullOrEmpty(modelName_CS))
                {
                    if (!converterInfoModelList.ContainsKey(modelName_CS))
                    {
                        converterInfoModelList.Add(modelName_CS,modelCode);
                    }
                }

                if (!string.IsNullOrEmpty(modelName_TA))
                {
                    if (!converterInfoModelList.ContainsKey(modelName_TA))
                    {
                        converterInfoModelList.Add(modelName_TA, modelCode);
                    }
                }

                if (!string.IsNullOrEmpty(modelName_Olivetti))
                {
                    if (!converterInfoModelList.ContainsKey(modelName_Olivetti))
                    {
                        converterInfoModelList.Add(modelName_Olivetti, modelCode);
                    }
                }


            }
        }

        /// <summary>
        /// Reads ModelGroup.xml from the system folder one level above the entry assembly's folder.
        /// It fills the name-to-code map and the code-to-names map.
        /// </summary>
        private void PopulateDevCodeList()
        {
            string filepath = "";
            Assembly appPath = System.Reflection.Assembly.GetEntryAssembly();
            string path = appPath.Location;
            string directoryPath = Path.GetDirectoryName(path);
            filepath = Path.Combine(directoryPath,"..","system\\Device.Base\\def\\common\\ModelGroup.xml");

            // IgnoreComments keeps comment nodes out of ChildNodes, which the loop below casts to
            // XmlElement.
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreComments = true;
            // Parse lets the file carry a DTD. Under the reader's default setting a DOCTYPE would
            // make loading throw.
            settings.DtdProcessing = DtdProcessing.Parse;

            XmlDocument xmldoc = new XmlDocument();
            using (XmlReader XmlReader = XmlReader.Create(filepath, settings))
            {
                xmldoc.Load(XmlReader);
            }
            XmlNodeList nodes;
            XmlElement modelList;

            nodes = xmldoc.GetElementsByTagName("model-list");
            modelList = (XmlElement)nodes.Item(0);
            nodes = modelList.ChildNodes;

            foreach (XmlElement node in nodes)
            {
                var childNode = node.ChildNodes;


                string modelName = node.GetAttribute("name");
                // The code is the inner text of each model element's first child, so every model
                // element needs at least one child.
                string modelCode = childNode.Item(0).InnerText;
                
                if (!modelListDev.ContainsKey(modelName))
                {
                    modelListDev.Add(modelName, modelCode);
                   
                }

                // Every occurrence is appended, even a repeated name, so the list keeps file
                // order.
                if (!devListModels.ContainsKey(modelCode))
                {
                    List<string> mdelNameList = new List<string>();
                    devListModels.Add(modelCode, mdelNameList);

                    mdelNameList.Add(modelName);
                    devListModels[modelCode] = mdelNameList;
                }
                else
                {
                    devListModels[modelCode].Add(modelName);
                }

            }
        }

        /// <summary>
        /// Looks up the model's code, then tries each model name sharing that code against the
        /// converter list. The first match wins. A model missing from ModelGroup.xml throws
        /// KeyNotFoundException from the dictionary indexer.
        /// </summary>
        public string GetModelCode(string modelName)
        {
            var result = new KeyValuePair<string, string>();
            var devId = modelListDev[modelName];

            for (int model = 0; model < devListModels[devId].Count; model++)
            {
                // FirstOrDefault on a KeyValuePair gives a default pair with a null Key, which the
                // emptiness check treats as "not found".
                result = converterInfoModelList.Where(x => x.Key == devListModels[devId][model]).FirstOrDefault();

                if (!string.IsNullOrEmpty(result.Key))
                    break;
            }

            if (string.IsNullOrEmpty(result.Key))
            {
                // If no model sharing the code matched, the OEM name's base name is tried instead.
                // A name unknown as an OEM model gives a null base name, which matches no key.
                string baseModelName = oemModelContainer.Where(x => x.Key == modelName).FirstOrDefault().Value;
                result = converterInfoModelList.Where(x => x.Key == baseModelName).FirstOrDefault();

                // Explicit name checks run in order, and each returns the first four characters of
                // its literal. These results take precedence over the base-name lookup just done.
                // Contains is ordinal and case-sensitive.
                if (modelName.Contains("KM-5050") || modelName.Contains("CD 1250_DC 2250") || modelName.Contains("d-Copia 500MF"))
                {
                    return "02GRv100".Substring(0, 4);
                }
                else if (modelName.Contains("TASKalfa 500ci") || modelName.Contains("CDC 1840_DCC 2840") || modelName.Contains("CS 500ci"))
                {
                    return "02H7v103".Substring(0, 4);
                }
                else if (modelName.Contains("FS-1028MFP") || modelName.Contains("CD 1028_DC 2028") || modelName.Contains("d-Copia 283MF") || modelName.Contains("LS-1028MFP"))
                {
                    return "02H9v103".Substring(0, 4);
                }
                else if (modelName.Contains("FS-1128MFP") || modelName.Contains("CD 1128_DC 2128") || modelName.Contains("d-Copia 284MF") || modelName.Contains("LS-1128MFP"))
                {
                    return "02JNv103".Substring(0, 4);
                }
                else if (modelName.Contains("FS-6030MFP") || modelName.Contains("CD 5030_DC 6030") || modelName.Contains("CS 306i") || modelName.Contains("d-Copia 303MF") || modelName.Contains("ECOSYS M4028idn"))
                {
                    return "02K3v103".Substring(0, 4);
                }
                else if (modelName.Contains("FS-C8500DN") || modelName.Contains("CLP 3550_CLP 4550"))
                {
                    return "02KAv103".Substring(0, 4);
                }
                else if (modelName.Contains("TASKalfa 520i") || modelName.Contains("CD 1252_DC 2252") || modelName.Contains("CS 520i") || modelName.Contains("d-Copia 5200MF"))
                {
                    return "02KSv103".Substring(0, 4);
                }
                else if (modelName.Contains("FS-C2026MFP") || modelName.Contains("CDC 1626_DCC 2626") || (modelName.Contains("d-Color MF2603") && !modelName.Contains("d-Color MF2603 plus")))
                {
                    // The " plus" exclusions keep the longer variant names out of this branch, so
                    // they fall through to their own later branch.
                    return "02KWv103".Substring(0, 4);
                }
                else if (modelName.Contains("FS-C2126MFP") || modelName.Contains("CDC 1726_DCC 2726") || (modelName.Contains("d-Color MF2604") && !modelName.Contains("d-Color MF2604 plus")))
                {
                    return "02KXv103".Substring(0, 4);
                }
                else if (modelName.Contains("TASKalfa 552ci") || modelName.Contains("CDC 1850_DCC 2850") || modelName.Contains("CS 552ci"))
                {
                    return "02KYv103".Substring(0, 4);
                }
                 else if (modelName.Contains("FS-C8020MFP") || modelName.Contains("CDC 5520_DCC 6520") || modelName.Contains("CS 205c") 
                     || modelName.Contains("d-Color MF2001") || modelName.Contains("ECOSYS M8024cidn"))
                {
                    return "02KZv103".Substring(0, 4);
                }
                else if (modelName.Contains("TASKalfa 5550ci") || modelName.Contains("CDC 1950_DCC 2950") || modelName.Contains("CS 5550ci") 
                    || modelName.Equals("d-COLORMF2552"))
                {
                    // This branch uses Equals, so the last name in it matches only exactly.
                    return "02LCv103".Substring(0, 4);
                }
                else if (modelName.Contains("TASKalfa 5500i") || modelName.Contains("CD 1455_DC 2455") || modelName.Contains("CS 5500i")
                    || modelName.Contains("d-Copia 5500MF"))
                {
                    return "02LFv103".Substring(0, 4);
                }
                else if (modelName.Contains("FS-3040MFP") || modelName.Contains("CD 1340_DC 2340") || (modelName.Contains("d-Copia 403MF") && !modelName.Contains("d-Copia 403MF plus")))
                {
                    return "02LWv103".Substring(0, 4);
                }
                else if (modelName.Contains("FS-3140MFP") || modelName.Contains("CD 1440_DC 2440") || (modelName.Contains("d-Copia 404MF") && !modelName.Contains("d-Copia 404MF plus")))
                {
                    return "02LXv103".Substring(0, 4);
                }
                else if (modelName.Contains("FS-C2526MFP") || modelName.Contains("CDC 5526_DCC 6526") || modelName.Contains("d-Color MF2603 plus"))
                {
                    return "02M8v103".Substring(0, 4);
                }
                else if (modelName.Contains("FS-C2626MFP") || modelName.Contains("CDC 5626_DCC 6626") || modelName.Contains("d-Color MF2604 plus"))
                {
                    return "02M9v103".Substring(0, 4);
                }
                else if (modelName.Contains("FS-3540MFP") || modelName.Contains("CD 5140_DC 6140") || modelName.Contains("d-Copia 403MF plus"))
                {
                    return "02MCv103".Substring(0, 4);
                }
                else if (modelName.Contains("FS-3640MFP") || modelName.Contains("CD 5240_DC 6240") || modelName.Contains("d-Copia 404MF plus"))
                {
                    return "02MDv103".Substring(0, 4);
                }
                else if (modelName.Contains("FS-C8650DN") || modelName.Contains("P-C5580DN"))
                {
                    return "02MNv103".Substring(0, 4);
                }

            }

           
            // Either the converter code found, or null when neither lookup matched and no name
            // check applied.
            return result.Value;
        }

        /// <summary>
        /// Base model names left out of the groups by the base-model fill. Matching is exact and
        /// case-sensitive.
        /// </summary>
        private static readonly List<string> listOfModelsThatShouldNotBeDisplayed = new List<string>() { "CD 1250_DC 2250", "CD 1240_DC 2240", "CD 1230_DC 2230", "Copystar 250ci", "Copystar 300ci",
                                                                                            "Copystar 400ci","Copystar 500ci", "TASKalfa 250ci(J)", "TASKalfa 300ci(J)", "TASKalfa 400ci(J)","TASKalfa 500ci(J)"};
    }
}
