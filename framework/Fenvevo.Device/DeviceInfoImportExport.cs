/*
 * Saves the device table beside a workspace export and loads it back on import. GetExportData
 * writes the cached table as an XML file with its schema, then returns the version and file name
 * that ProcessImportData reads to find and check that file. Import goes through
 * DeviceInfoMemoryDB.InsertUpdateDeviceInfo one row at a time, so each device is stored and
 * announced by its own event.
 */
using System;
using System.Data;
using System.IO;
using log4net;
using Fenvevo.Core.Workspace;

namespace Fenvevo.Device.Data.DeviceInfoData
{
    using Properties = ICSharpCode.Core.Properties;

    /// <summary>
    /// Exports the device table (names, addresses, models, communication settings) with the workspace and imports it back.
    /// </summary>
    internal class ImportExport : IWSImportExport
    {
        private const string CURRENT_DEVICE_INFO_DATA_VERSION = "1.0.0.0";
        private const string DEVICE_INFO_DATA_FILE_NAME = "DeviceInfoData.xml";

        private static readonly ILog logger = LogManager.GetLogger("fenvevo.log");

        public Properties GetExportData(string exportDir)
        {
            // A copy is written so the file is a snapshot of the cached table, which other calls
            // can change once CacheDataSet has returned.
            DeviceInfoMemoryDB.CacheDataSet.Tables[DeviceInfoDBConstant.TBL_DEVICE_INFO].Copy()
                .WriteXml(Path.Combine(exportDir, DEVICE_INFO_DATA_FILE_NAME), XmlWriteMode.WriteSchema);
            Properties p = new Properties();
            p.Set("Description", "Device Info Data");
            p.Set("AddInDataVersion", CURRENT_DEVICE_INFO_DATA_VERSION);
            p.Set("AddInData", DEVICE_INFO_DATA_FILE_NAME);
            return p;
        }

        /// <summary>
        /// Adds each exported device to the device table, or writes its values over the device of its ID.
        /// </summary>
        public void ProcessImportData(Properties wsData, string importDir)
        {
            string importFile = Path.Combine(importDir, wsData.Get("AddInData", DEVICE_INFO_DATA_FILE_NAME));
            // Only this exact version string is accepted; any other value, a missing one included,
            // skips the whole file.
            if (wsData["AddInDataVersion"] != CURRENT_DEVICE_INFO_DATA_VERSION)
            {
                logger.WarnFormat("DeviceInfoData.ImportExport.ProcessImportData: unsupported data version {0}, {1} skipped.", wsData["AddInDataVersion"], importFile);
                return;
            }
            DataTable table = new DataTable();
            table.ReadXml(importFile);
            foreach (DataRow row in table.Rows)
            {
                ObjectEntry entry = new ObjectEntry((string)row["DEVICE_ID"]);
                foreach (DataColumn column in table.Columns)
                    entry.Properties[DeviceInfoDBConstant.GetPropertyName(column.ColumnName)] = row.IsNull(column) ? null : row[column];
                // A device that fails throws out of the loop, and the devices imported before it
                // stay written.
                DeviceInfoMemoryDB.InsertUpdateDeviceInfo(entry);
            }
            logger.DebugFormat("DeviceInfoData.ImportExport.ProcessImportData: {0} devices imported.", table.Rows.Count);
        }
    }
}
