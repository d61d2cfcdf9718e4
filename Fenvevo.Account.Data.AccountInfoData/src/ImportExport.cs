using System;
using System.IO;
using System.Data;
using log4net;

using ICSharpCode.Core;

using Fenvevo.Core.Workspace;

namespace Fenvevo.Account.Data.AccountInfoData
{
/// <summary>
/// This class is used to export and import account info data within a work space.
/// </summary>
class ImportExport : IWSImportExport
{
    private const string CURRENT_ACCOUNT_INFO_DATA_VERSION = "1.0.0.0";
    
    // File name for account info database files.
    private   const string ACCOUNT_INFO_DATA_FILE_NAME = "AccountInfoData.xml";    

    private static ILog logger = LogManager.GetLogger("fenvevo.log");

    /// <summary>
    /// Exports account info data.
    /// </summary>
    /// <param name="exportDir">Destination directory for the exported data.</param>
    /// <returns>
    /// Properties containing information about the exported data. Workspace important function
    /// can use this information to pass exported data to other function for importing
    /// </returns>
    public Properties GetExportData(string exportDir)
    {
        string name = Path.Combine(exportDir, ACCOUNT_INFO_DATA_FILE_NAME);

        lock (AccountInfoMemoryDB.datasetLock)
        {
            AccountInfoMemoryDB.FillDataSetFromDB();
            AccountInfoMemoryDB.CacheDataSet.WriteXml(name, XmlWriteMode.WriteSchema);
        }

        Properties p = new Properties();
        p.Set("Description", "Account Info Data");
        p.Set("AddInDataVersion", CURRENT_ACCOUNT_INFO_DATA_VERSION);
        p.Set("AddInData", ACCOUNT_INFO_DATA_FILE_NAME);
        return p;
    }

    /// <summary>
    /// Imports account info data.
    /// </summary>
    /// <param name="wsData">
    /// Restore information needed to restore a solution. This information was created by
    /// ExportData function and it was presisted by a WorkspacePersistenceManager.
    /// </param>
    /// <param name="importDir">Source directory of the importing data.</param>
    public void ProcessImportData(Properties wsData, string importDir)
    {
        string importFile = Path.Combine(importDir,
            wsData.Get("AddInData", ACCOUNT_INFO_DATA_FILE_NAME));

        string versionStr = wsData["AddInDataVersion"];
        if (versionStr == null) {
            logger.WarnFormat(
                "AccountInfoData.ImportExport.ProcessImportData: " +
                "Account info data importing skipped due to missing data version number. " +
                "Data file name: {0}",
                importFile);
            return; 
        }
        
        try {

            switch (versionStr) {
            case CURRENT_ACCOUNT_INFO_DATA_VERSION:
                ImportCurrentVersion(importFile);
                break;
            default:
                logger.WarnFormat(
                    "AccountInfoData.ImportExport.ProcessImportData: " +
                    "Unsupported account info data version number: {0}. Data importing skipped.", 
                    versionStr);
                break;
            }

        } 
        catch(Exception ex) {
            logger.Error(
                "AccountInfoData.ImportExport.ProcessImportData: " + 
                "Exception catch:", ex);
            throw ex;
        } 
    }

    private void ImportCurrentVersion(string accountInfoDataXml)
    {
        try {
            lock (AccountInfoMemoryDB.datasetLock) {
                
                DateTime before = DateTime.Now;
                
                AccountInfoMemoryDB.FillDataSetFromDB();
                AccountInfoMemoryDB.InitConnection();
                AccountInfoMemoryDB.CacheDataSet.ReadXml(
                    accountInfoDataXml, XmlReadMode.IgnoreSchema);

                if (AccountInfoMemoryDB.CacheDataSet.HasChanges()) {
                    AccountInfoMemoryDB.SubmitToDB();

                    TimeSpan timeSpan = DateTime.Now.Subtract(before);
                    logger.DebugFormat(
                        "AccountInfoData.ImportExport.ImportCurrentVersion:\n " +
                        "{0} devices (ACC_DEVICE) imported.\n " +
                        "{1} account counters(ACC_COUNTERS)  imported.\n " +
                        "{2} accounts restrictions (ACC_RESTRICTIONS) imported.\n " +
                        "{3} device medias (ACC_MEDIA) imported.\n " +
                        "Time used: {4} ms.", 
                        AccountInfoMemoryDB.CacheDataSet.Tables["ACC_DEVICE"].Rows.Count, 
                        AccountInfoMemoryDB.CacheDataSet.Tables["ACC_COUNTERS"].Rows.Count,
                        AccountInfoMemoryDB.CacheDataSet.Tables["ACC_RESTRICTIONS"].Rows.Count,
                        AccountInfoMemoryDB.CacheDataSet.Tables["ACC_MEDIA"].Rows.Count,
                        timeSpan.TotalMilliseconds);
                }
                
                else {
                    TimeSpan timeSpan = DateTime.Now.Subtract(before);
                    logger.DebugFormat(
                        "AccountInfoData.ImportExport.ImportCurrentVersion: " +
                        "No data imported. Time used: {0} ms.", 
                        timeSpan.TotalMilliseconds);
                }
            }
        }
        
        catch (Exception ex) {
            logger.Error(
                "AccountInfoData.ImportExport.ImportCurrentVersion: Exception catch:", ex);
            throw ex;
        }

        finally {
            AccountInfoMemoryDB.EndConnection();
        }
    }
}
}
