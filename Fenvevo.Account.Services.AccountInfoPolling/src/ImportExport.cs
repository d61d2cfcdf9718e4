using System;
using System.Data;
using System.IO;
using ICSharpCode.Core;
using log4net;

using Fenvevo.Core.Workspace;
using Fenvevo.Account.Services.AccountInfoPolling.Data;

namespace Fenvevo.Account.Services.AccountInfoPolling
{
	internal class ImportExport : IWSImportExport
	{
		static ILog logger = LogManager.GetLogger("fenvevo.log");

		public ImportExport()
		{
		}

		private const string CURRENT_ACCOUNT_INFO_POLLING_VERSION = "1.0.0.0";
		private const string ACCOUNT_INFO_POLLING_FILE_NAME = "AccountInfoPollingItems.xml";

		/// <summary>
		/// Gets the Account Info Polling items in current system to XML file
		/// and put this file to destination directory
		/// </summary>
		/// <param name="exportDir">Directory that store exported data</param>
		/// <returns>Account data information as Properties<Description, AddInDataVersion, AddInData></returns>
		public Properties GetExportData(string exportDir)
		{
			#region save Account data to XML file

			string accountInfoPollingFilePath = Path.Combine(exportDir, ACCOUNT_INFO_POLLING_FILE_NAME);
			PollingDataSet.ACC_POLLING_ENTRYDataTable table = AccountPollingConnectionDB.GetPollingRecordsTable();
			table.WriteXml(accountInfoPollingFilePath, XmlWriteMode.WriteSchema);

			#endregion

			#region create Account data information

			Properties accountInfoPollingInfo = new Properties();
			// the same as the node in the workspace file
			accountInfoPollingInfo.Set<String>("Description", "Account Info Polling");
			accountInfoPollingInfo.Set<String>("AddInDataVersion", CURRENT_ACCOUNT_INFO_POLLING_VERSION);
			accountInfoPollingInfo.Set<String>("AddInData", ACCOUNT_INFO_POLLING_FILE_NAME);

			#endregion

			return accountInfoPollingInfo;
		}

		/// <summary>
		/// Import Account data according to wsData and includes destination information
		/// </summary>
		/// <param name="wsData">the parsed Account information from workspace file</param>
		/// <param name="importDir">directory that stores source Account data file</param>
		public void ProcessImportData(Properties wsData, string importDir)
		{
			#region calculate the built-in data file name

			// If AddInData does not exist, try to open the build-in data file name
			string accountInfoPollingFilePath = Path.Combine(importDir, wsData.Get<String>("AddInData", ACCOUNT_INFO_POLLING_FILE_NAME));
			#endregion

			string version = wsData["AddInDataVersion"];
			if (version == null)
			{
				logger.WarnFormat("AccountInfoPolling.ImportExport.ProcessImportData: Account info polling importing skipped due to missing data version number. Data file name: {0}", accountInfoPollingFilePath);
				return;
			}

			try
			{
				// switch version number
				switch (version)
				{
					case CURRENT_ACCOUNT_INFO_POLLING_VERSION:
					{
						ImportCurrentVersion(accountInfoPollingFilePath);
						break;
					}
					default :
					{
						logger.WarnFormat("AccountInfoPolling.ImportExport.ProcessImportData: Unsupported account info polling version number: {0}. Data importing skipped.", version);
						break;
					}
				}
			}
			// catch all of the exceptions
			catch (Exception e)
			{
				logger.Error("AccountInfoPolling.ImportExport.ProcessImportData: Exception catch:", e);
				throw e;
			}		
		}

		/// <summary>
		/// Import Account Info Polling database according to the source xml file 
		/// </summary>
		/// <param name="accountInfoPollingXml">Account Info Polling xml file path</param>
		private void ImportCurrentVersion(string accountInfoPollingXml)
		{
			try
			{
				lock(AccountPollingConnectionDB.pollingAdaptor)
				{
					DateTime start_time = DateTime.Now;
				
					// put current Account in Database to DataTable according to the inputted xml file 
					PollingDataSet.ACC_POLLING_ENTRYDataTable accountTable = AccountPollingConnectionDB.GetPollingRecordsTable();
				
					// if Account data changed, save data set to database
					DataSet accountDs = new DataSet();
					accountDs.Tables.Add(accountTable);
					accountDs.ReadXml(accountInfoPollingXml, XmlReadMode.IgnoreSchema);
					if (accountDs.HasChanges())
					{
						// update to the database
						AccountPollingConnectionDB.SetPollingRecordsTable(accountTable);

						TimeSpan time_used = DateTime.Now.Subtract(start_time);
						logger.DebugFormat("AccountInfoPolling.ImportExport.ImportCurrentVersion:\n {0} devices (ACC_POLLING_ENTRY) imported.\n Time used: {1} ms.", accountTable.Rows.Count, time_used.TotalMilliseconds);
					}
					else // no changes detected
					{
						TimeSpan time_used = DateTime.Now.Subtract(start_time);
						logger.DebugFormat("AccountInfoPolling.ImportExport.ImportCurrentVersion: No data imported. Time used: {0} ms.", time_used.TotalMilliseconds);
					}
				}
			}
			catch (Exception e)
			{
				logger.Error("AccountInfoPolling.ImportExport.ImportCurrentVersion: Exception catch:", e);
				throw e;
			}
		}
	}
}
