/*
 * Builds the list of device model groups and the list of copier features offered by the multiset
 * template editor. The constructor fills the static modelGroups map. Keys are a device file, or
 * "brand;device file" for OEM models, and values are the model names sharing that key. Models come
 * from OEM brand mappings, Jalrovik models or both, depending on Utilites settings.
 * FillModelGroups flattens that map into a sorted data source, optionally filtered by the public
 * copier field. FillFeatureList keeps only the add-in copiers that support a selected model.
 * Because modelGroups is static and reset in the constructor, creating a new selector replaces the
 * groups every other instance reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.CoreServices;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Controllers.DeviceController;
using log4net;
using ICSharpCode.Core;
using DeviceController = Fenvevo.Device.Controllers.DeviceController;

namespace MSTE.MultisetTemplateEditorUtilites
{
    class DeviceGroupSelector
    {
        // To store oem model name and oem model device file
        // For instance, key = "jalrovikmita;unigraph", value = "Copystar CS250CI,JalrovikMita CD 1240"
        private static Dictionary<string, List<string>> modelGroups;

        /// <summary>
        /// When set, FillModelGroups drops models this copier cannot target, and FillFeatureList
        /// returns null.
        /// </summary>
        public IMultiSetCopier copier;
        private static readonly ILog logger = LogManager.GetLogger("fenvevo.log");
        private List<FeatureValue> featureList;
        /// <summary>
        /// Checked only in FillJalrovikModels, so OEM models mapped onto these names are still
        /// listed.
        /// </summary>
        private static readonly List<string> listOfModelsThatShouldNotBeDisplayed = new List<string>
            {
                "CD 1250_DC 2250", "CD 1240_DC 2240", "CD 1230_DC 2230",
                "Copystar 250ci", "Copystar 300ci", "Copystar 400ci", "Copystar 500ci",
                "TASKalfa 250ci(J)", "TASKalfa 300ci(J)", "TASKalfa 400ci(J)", "TASKalfa 500ci(J)"
            };

        public DeviceGroupSelector()
        {
            modelGroups = new Dictionary<string, List<string>>();

            DeviceController.ModelHandler models = DeviceController.ModelHandler.getModelHandler();

            // In OEM mode groups come from every brand in the mapping or only the configured
            // brands, with Jalrovik models added on request; otherwise only Jalrovik models are
            // used.
            if (Utilites.IsOem)
            {
                if (Utilites.IsUseAllOemBrands)
                {
                    DeviceController.ModelHandler.OemModelHandler modelMap = DeviceController.ModelHandler.OemModelHandler.Instance;
                    foreach (KeyValuePair<string, Dictionary<string, string>> entry in modelMap.OemToJalrovikModelNameMapping)
                        FillOemModels(models, entry.Key);
                }
                else
                {
                    List<string> brands = Utilites.GetOemBrand;
                    foreach (string brandName in brands)
                        FillOemModels(models, brandName);
                }

                if (Utilites.IsAddJalrovikModelInOem)
                    FillJalrovikModels(models);
            }
            else
                FillJalrovikModels(models);

            featureList = new List<FeatureValue>();
            // The loop variable is local, so the public copier field is left unchanged. Each
            // copier is wrapped with its localized name for later filtering.
            foreach (IMultiSetCopier copier in AddInTree.BuildItems("/Fenvevo/DeviceMultiSet/Copiers/ForMste", new object(), false))
            {
                FeatureValue fv = new FeatureValue(LocalizeManager.GetLocalized(copier.Name), copier);
                featureList.Add(fv);
            }
        }

        public ModelGroupSourceItem FillModelGroups()
        {
            List<DeviceGroupsValue> groups = new List<DeviceGroupsValue>();

            foreach (KeyValuePair<string, List<string>> entry in modelGroups)
            {
                // Only OEM keys contain a semicolon, and the brand is the text before it.
                var isOemModel = entry.Key.Contains(";");
                // Joins every model in the group, so ["Copystar CS250CI", "JalrovikMita CD 1240"]
                // becomes "Copystar CS250CI, JalrovikMita CD 1240". Each model then gets its own
                // entry carrying this shared text.
                string groupDisplayName = entry.Value[0];
                for (int i = 1; i < entry.Value.Count; i++)
                    groupDisplayName += ", " + entry.Value[i];

                // ModelName = actual OEM model name
                // modelNameForJalrovikDevice = Jalrovik-like OEM model device file
                // For instance, modelName = Copystar CS 250CI; modelNameForJalrovikDevice = JalrovikMita CD 1240
                foreach (string modelName in entry.Value)
                {
                    string modelNameForJalrovikDevice;

                    if (isOemModel)
                    {
                        DeviceController.ModelHandler.OemModelHandler modelMap = DeviceController.ModelHandler.OemModelHandler.Instance;
                        string brandName = entry.Key.Split(';')[0];
                        // OEM names are turned back into the Jalrovik model they map to, so the
                        // copier and the group value refer to a real device model.
                        modelNameForJalrovikDevice = modelMap.OemToJalrovikModelNameMapping[brandName][modelName];
                    }
                    else
                        modelNameForJalrovikDevice = modelName;

                    if (copier != null)
                    {
                        // This sets state on the shared copier, so after the loop it is left
                        // pointing at the last model checked.
                        copier.SetDestinationType(modelNameForJalrovikDevice);
                        if (!copier.IsSupportedByDestination)
                            continue;
                    }

                    DeviceGroupsValue newGroup = new DeviceGroupsValue(modelName, modelNameForJalrovikDevice, groupDisplayName);
                    int k;
                    // Insertion sort: stops at the first existing entry whose Display does not
                    // compare below the new one and inserts there. With "A" and "C" already
                    // present, a new "B" lands between them. A new entry with an equal Display
                    // goes before the existing one.
                    for (k = 0; k < groups.Count; k++)
                    {
                        if (groups[k].Display.CompareTo(newGroup.Display) > -1)
                            break;
                    }

                    groups.Insert(k, newGroup);
                }
            }

            var source = new ModelGroupSourceItem();
            source.DataSource = groups;
            source.DisplayProperty = "Display";
            source.ValueProperty = "Value";

            return source;
        }

        public FeatureSourceItem FillFeatureList(string SelectedModelName)
        {
            // Features are built only when a model is selected and no copier is fixed; otherwise
            // the caller gets null.
            bool getFeatureList = !(SelectedModelName == null || copier != null);
            if (getFeatureList)
            {
                List<FeatureValue> list = new List<FeatureValue>();
                foreach (FeatureValue fv in featureList)
                {
                    // Changes the destination of the shared copier instances held in featureList,
                    // not copies of them.
                    fv.Value.SetDestinationType(SelectedModelName);
                    if (fv.Value.IsSupportedByDestination)
                        list.Add(fv);
                }

                var source = new FeatureSourceItem();
                source.DataSource = list;
                source.DisplayProperty = "Display";
                source.ValueProperty = "Value";

                return source;
            }

            return null;
        }

        /// <summary>
        /// Walks the untyped ModelTable and skips entries that are not Model objects, unsupported
        /// generations and names in the blocked list. Models with the same DevFile end up in one
        /// group.
        /// </summary>
        private static void FillJalrovikModels(DeviceController.ModelHandler models)
        {
            // Fill in the standard CIMS models
            IDictionaryEnumerator modelList = models.ModelTable.GetEnumerator();
            DeviceController.ModelHandler.Model model;
            while (modelList.MoveNext())
            {
                DictionaryEntry modelEntry;
                modelEntry = (DictionaryEntry)modelList.Current;
                model = modelEntry.Value as DeviceController.ModelHandler.Model;
                if (model == null) continue;
                if (!IsModelSupported(model.Name)) continue;
                if (listOfModelsThatShouldNotBeDisplayed.Contains(model.Name)) continue;
                AddModelToGroup(model.DevFile, model.Name);
            }
        }

        /// <summary>
        /// A brand missing from the mapping is logged and skipped, not treated as an error.
        /// </summary>
        private static void FillOemModels(DeviceController.ModelHandler models, string brandName)
        {
            DeviceController.ModelHandler.OemModelHandler modelMap = DeviceController.ModelHandler.OemModelHandler.Instance;
            if (!modelMap.OemToJalrovikModelNameMapping.ContainsKey(brandName))
            {
                logger.Error(string.Format("MultisetTemplateEditorUtilites.SelectDeviceGroupDlg.FillOemModels(): Cannot find brand {0}", brandName));
                return;
            }

            var oemToJalrovikModelNameMapping = modelMap.OemToJalrovikModelNameMapping[brandName];
            foreach (var entry in oemToJalrovikModelNameMapping)
            {
                var oemModelName = entry.Key;
                var jalrovikModelName = entry.Value;
                if (!IsModelSupported(jalrovikModelName)) continue;

                var modelForDevFile = (DeviceController.ModelHandler.Model)models.ModelTable[jalrovikModelName];
                // Putting the brand in the key keeps the same device file separate per brand.
                var key = brandName + ";" + modelForDevFile.DevFile;
                AddModelToGroup(key, oemModelName);
            }
        }

        /// <summary>
        /// Accepts only the WC2, WC3 and SF generations. SF models must also report "Yes" as the
        /// first vector value of the queried property, and an empty or null result counts as
        /// unsupported.
        /// </summary>
        private static bool IsModelSupported(string modelName)
        {
            string deviceGeneration = DeviceController.DeviceController.GetDeviceGeneration(modelName);
            if (deviceGeneration != "WC2" && deviceGeneration != "WC3" && deviceGeneration != "SF")
                return false;

            if (deviceGeneration == "SF")
            {
                IDeviceController controller = DeviceController.DeviceController.GetController(modelName, null);
                RequestResult result = (RequestResult)controller.GetProperty(0x201DAE);
                bool isSupported = (result != null && result.VectorValue != null && result.VectorValue.Count > 0 && result.VectorValue[0].Equals("Yes"));
                if (!isSupported) return false;
            }

            return true;
        }

        /// <summary>
        /// Creates the list on first use of a key and otherwise appends to it. Duplicate names are
        /// kept.
        /// </summary>
        private static void AddModelToGroup(string key, string value)
        {
            List<string> value2List;
            if (modelGroups.ContainsKey(key))
                value2List = modelGroups[key];
            else
            {
                value2List = new List<string>();
                modelGroups[key] = value2List;
            }

            value2List.Add(value);
        }
    }

    /// <summary>
    /// Pairs a localized display name with its copier. The constants name the properties used as
    /// DisplayProperty and ValueProperty of the feature source.
    /// </summary>
    public class FeatureValue
    {
        #region Properties

        public const string DisplayProperty = "Display";
        public const string ValueProperty = "Value";

        public string Display
        {
            get { return display; }
        }

        public IMultiSetCopier Value
        {
            get { return value; }
        }

        #endregion

        public FeatureValue(string display, IMultiSetCopier value)
        {
            this.display = display;
            this.value = value;
        }

        private string display;
        private IMultiSetCopier value;
    }
}
