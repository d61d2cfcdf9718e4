/*
 * Value holders pair a display string with a value, either an IMultiSetCopier plus an XML file
 * path or a device-group string, and the two source-item classes bundle a list of these holders
 * with the names of the properties to show and to use as the value. The DisplayProperty and
 * ValueProperty constants equal the property names "Display" and "Value", so callers can pass them
 * to a source item as strings.
 */
using System;
using System.Collections.Generic;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Applications.CommonMultiSet;

namespace WELMEVIO.SetupToolUtilites
{
    public class FeatureValue
    {
        public const string DisplayProperty = "Display";
        public const string ValueProperty = "Value";

        private string display;
        private IMultiSetCopier value;
        private string xmlFilePath;

        public FeatureValue(string display, IMultiSetCopier value, string xmlFilePath)
        {
            this.display = display;
            this.value = value;
            this.xmlFilePath = xmlFilePath;
        }

        /// <summary>
        /// get display
        /// </summary>
        public string Display { get { return display; } }

        /// <summary>
        /// get value
        /// </summary>
        public IMultiSetCopier Value { get { return value; } }

        /// <summary>
        /// get/set xml file path
        /// </summary>
        public string XmlFilePath { get { return xmlFilePath; } set { xmlFilePath = value; } }
    }

    /// <summary>
    /// Turns a comma-separated device list into a short label, a full multi-line text and a list of
    /// trimmed names.
    /// </summary>
    public class DeviceGroupsValue
    {
        public const string DisplayProperty = "Display";
        public const string ValueProperty = "Value";

        private string display;
        private string allDevice;
        private string value;
        private List<string> allDeviceList = new List<string>();

        /// <summary>
        /// A null display throws on Split; an empty one yields an empty label, text and one empty
        /// list entry.
        /// </summary>
        public DeviceGroupsValue(string display, string value)
        {
            this.value = value;
            string[] arr = display.Split(',');
            this.allDevice = string.Empty;
            this.allDeviceList = new List<string>();
            int i = 0;
            foreach (string s in arr)
            {
                // Only the first three trimmed names go into the label, e.g. "A, B, C, D" gives
                // "A, B, C".
                if (i == 3)
                {
                    break;
                }
                this.display = this.display + s.Trim() + ", ";
                this.allDeviceList.Add(s.Trim());
                i = i + 1;
            }
            // Cuts the trailing ", " left by the loop; the "..." then marks that more than three
            // names exist.
            this.display = this.display.Remove(this.display.Length - 2);
            if (arr.Length > 3)
                this.display = this.display + "...";
            // The list was filled by the label loop, so it is cleared and refilled with every name
            // below.
            this.allDeviceList.Clear();
            i = 0;
            foreach (string s in arr)
            {
                if (i == 3)
                {
                    // After every third name a line break follows, so "A, B, C, D" gives "A, B, C,
                    // " then a new line with "D".
                    this.allDevice = this.allDevice + Environment.NewLine;
                    i = 0;
                }
                this.allDevice = this.allDevice + s.Trim() + ", ";
                this.allDeviceList.Add(s.Trim());
                i = i + 1;
            }
            this.allDevice = this.allDevice.Remove(this.allDevice.Length - 2);
        }

        /// <summary>
        /// This overload keeps the given texts as they are and leaves AllDevicesList as the empty
        /// list from its field initializer.
        /// </summary>
        public DeviceGroupsValue(string display, string value, string allDevice)
        {
            this.value = value;
            this.display = display;
            this.allDevice = allDevice;
        }

        public string Display { get { return display; } }

        public string Value { get { return value; } }

        public string AllDevices { get { return allDevice; } }

        public List<string> AllDevicesList { get { return allDeviceList; } set { this.allDeviceList = value; } }
    }

    /// <summary>
    /// Set DisplayProperty and ValueProperty to the constants of DeviceGroupsValue to name its
    /// Display and Value properties.
    /// </summary>
    public class ModelGroupSourceItem
    {
        private List<DeviceGroupsValue> dataSource;
        private string displayProperty;
        private string valueProperty;

        public List<DeviceGroupsValue> DataSource { get { return dataSource; } set { dataSource = value; } }

        public string DisplayProperty { get { return displayProperty; } set { displayProperty = value; } }

        public string ValueProperty { get { return valueProperty; } set { valueProperty = value; } }
    }

    /// <summary>
    /// Same shape as ModelGroupSourceItem, but its list holds FeatureValue items.
    /// </summary>
    public class FeatureSourceItem
    {
        private List<FeatureValue> dataSource;
        private string displayProperty;
        private string valueProperty;


        public List<FeatureValue> DataSource
        {
            set { dataSource = value; }
            get { return dataSource; }
        }

        public string DisplayProperty
        {
            set { displayProperty = value; }
            get { return displayProperty; }
        }

        public string ValueProperty
        {
            set { valueProperty = value; }
            get { return valueProperty; }
        }
    }
}
