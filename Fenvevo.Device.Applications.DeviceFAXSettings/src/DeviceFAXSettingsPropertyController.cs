/*
 * Keeps the FAX settings of every device in one static in-memory table that is shared by all
 * instances and guarded by one lock. The Table property builds that table's columns and loads the
 * workspace file on first use. It rebuilds and reloads the table whenever the workspace directory
 * changes. InitializeDataSetRowData adds a row of model defaults only in memory, and UpdateRowData
 * inserts or overwrites a row and then rewrites the whole file. The constructor only resolves the
 * model and starts a FAXSettingsValue carrying its name and port count.
 */
using System;
using System.Data;
using System.IO;
using Fenvevo.Core.Services.Configuration;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceFAXController;
using Fenvevo.Device.Controllers.DeviceFAXController.ModelHandling;
using Fenvevo.Device.Controllers.DeviceFAXController.ValueObjects;

namespace Fenvevo.Device.Applications.DeviceFAXSettings
{
    /// <summary>
    /// A device's FAX model and FAX settings. The settings of all devices are rows of one table, keyed
    /// by device id, saved as DeviceFAXSettings.xml in the workspace, so that saved settings come back
    /// when the dialog opens again, also after a restart.
    /// </summary>
    public class DeviceFAXSettingsPropertyController
    {
        public const string FILE_NAME = "DeviceFAXSettings.xml";
        /// <summary>
        /// Guards table and tableFile, so a lookup or a write never sees the table halfway through
        /// being rebuilt.
        /// </summary>
        private static readonly object sync = new object();
        private static DataTable table;
        /// <summary>
        /// Path the cached table was read from; UpdateRowData also saves to it.
        /// </summary>
        private static string tableFile;

        /// <summary>
        /// Throws when the FAX model file does not list the model.
        /// </summary>
        public DeviceFAXSettingsPropertyController(string deviceId, string modelName)
        {
            Model = DeviceFAXController.GetFAXSettingsModel(modelName);
            if (Model == null)
                throw new NotSupportedException(string.Format(LocalizeManager.GetLocalized("FAX settings are not available for {0}."), modelName));
            // MaxPort holds the port count as text, so a model with 2 ports gives "2".
            FaxSettingsValue = new FAXSettingsValue { ModelName = modelName, MaxPort = Model.NoOfPorts.ToString() };
        }

        public FAXModel Model { get; private set; }
        public FAXSettingsValue FaxSettingsValue { get; private set; }

        public static bool RecordExist(string deviceId)
        {
            // Also true for a row added by InitializeDataSetRowData that has not been saved yet.
            return GetDataSetRowData(deviceId) != null;
        }

        public static DataRow GetDataSetRowData(string deviceId)
        {
            lock (sync)
                return Table.Rows.Find(deviceId);
        }

        /// <summary>
        /// Adds a row for the device holding the region defaults of the model; UpdateRowData saves it.
        /// </summary>
        public static void InitializeDataSetRowData(string deviceId, FAXModel model)
        {
            FAXSettingsValue value = new FAXSettingsValue();
            value.CountryCode = model.CountryCode;
            value.ReceptionPattern = model.ReceptionSettingPattern;
            value.RingsAutoNormal = Default(model.BellRingAuto);
            value.RingsAutoTAD = Default(model.BellRingTAD);
            value.RingsAutoFAXTEL = Default(model.BellRingFaxTel);
            value.RingsRetryTimes = Default(model.RedialFrequency);
            value.DialinMode = model.DialInSetting;
            // A model without a dial-in number field gets an empty string rather than null.
            value.DialinPhoneNumber = model.DialInNumber == null ? "" : model.DialInNumber.Default;
            value.DialinFAXNumber = model.DialInFaxNumber == null ? "" : model.DialInFaxNumber.Default;
            lock (sync)
                if (Table.Rows.Find(deviceId) == null)
                    Fill(NewRow(deviceId), value);
        }

        /// <summary>
        /// Writes the settings into the device's row and saves the table.
        /// </summary>
        public static void UpdateRowData(string deviceId, FAXModel model, FAXSettingsValue value)
        {
            lock (sync)
            {
                // Inserts or overwrites: an existing row is refilled, otherwise a new row is
                // added.
                Fill(Table.Rows.Find(deviceId) ?? NewRow(deviceId), value);
                // Every save rewrites the whole file, including rows of other devices and any
                // unsaved default rows, and writes the column schema along with the data.
                Table.WriteXml(tableFile, XmlWriteMode.WriteSchema);
            }
        }

        private static int Default(FieldDescription field)
        {
            int value;
            // A field default of "3" gives 3, while a missing field or non-numeric text gives 0.
            return field != null && int.TryParse(field.Default, out value) ? value : 0;
        }

        private static DataRow NewRow(string deviceId)
        {
            DataRow row = Table.NewRow();
            // The key is set before the row is added, because adding a row requires its primary
            // key value.
            row["device_id"] = deviceId;
            Table.Rows.Add(row);
            return row;
        }

        private static void Fill(DataRow row, FAXSettingsValue value)
        {
            row["country_code"] = value.CountryCode ?? "";
            row["fax_name_kana_port1"] = value.FAXNameKanaPort1 ?? "";
            row["fax_name_port1"] = value.FAXNamePort1 ?? "";
            row["fax_number_port1"] = value.FAXNumberPort1 ?? "";
            // Enum values are stored as their integer values to match the int columns.
            row["line_setting_port1"] = (int)value.LineSettingPort1;
            row["fax_name_kana_port2"] = value.FAXNameKanaPort2 ?? "";
            row["fax_name_port2"] = value.FAXNamePort2 ?? "";
            row["fax_number_port2"] = value.FAXNumberPort2 ?? "";
            row["line_setting_port2"] = (int)value.LineSettingPort2;
            row["reception_pattern"] = value.ReceptionPattern ?? "";
            // Only one reception setting is stored; for example, pattern "pattern2" stores
            // ReceptionSetting2, and any other pattern stores ReceptionSetting.
            row["reception_setting"] = value.ReceptionPattern == "pattern2" ? (int)value.ReceptionSetting2 : (int)value.ReceptionSetting;
            row["rings_auto_normal"] = value.RingsAutoNormal;
            row["rings_auto_tad"] = value.RingsAutoTAD;
            row["rings_auto_fax_tel"] = value.RingsAutoFAXTEL;
            row["retry_times"] = value.RingsRetryTimes;
            row["dialin"] = value.DialinMode;
            row["dialin_phone_number"] = value.DialinPhoneNumber ?? "";
            row["dialin_fax_number"] = value.DialinFAXNumber ?? "";
            row["auto_drd_selected_pattern"] = (int)value.AutoDRDSelectedPattern;
        }

        /// <summary>
        /// The table of the current workspace, read from its file the first time.
        /// </summary>
        private static DataTable Table
        {
            get
            {
                string file = Path.Combine(Configuration.WorkspaceDirectory, FILE_NAME);
                // Once the workspace changes, the cached table, including rows never saved, is
                // dropped and the new workspace's file is read.
                if (table != null && file == tableFile)
                    return table;
                table = new DataTable("DEVICE_FAX_SETTINGS");
                table.Columns.Add("device_id", typeof(string));
                foreach (string column in new[] { "country_code", "fax_name_kana_port1", "fax_name_port1", "fax_number_port1",
                    "fax_name_kana_port2", "fax_name_port2", "fax_number_port2", "reception_pattern", "dialin_phone_number", "dialin_fax_number" })
                    table.Columns.Add(column, typeof(string));
                foreach (string column in new[] { "line_setting_port1", "line_setting_port2", "reception_setting", "rings_auto_normal",
                    "rings_auto_tad", "rings_auto_fax_tel", "retry_times", "auto_drd_selected_pattern" })
                    table.Columns.Add(column, typeof(int));
                table.Columns.Add("dialin", typeof(bool));
                // Rows.Find depends on this key, and the key also makes a second row for the same
                // device id fail.
                table.PrimaryKey = new[] { table.Columns["device_id"] };
                // Set before reading so the path is recorded even when no file exists yet.
                tableFile = file;
                // Without a file the table starts empty and is only created on disk by the first
                // UpdateRowData.
                if (File.Exists(file))
                    table.ReadXml(file);
                return table;
            }
        }
    }
}
