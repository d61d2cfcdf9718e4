/*
 * Holds one device's settings together with its account counter records and its media entries.
 * Both lists start empty, but their setters accept any value, null included. Manage is an int
 * while every other setting is a string.
 */
using System.Collections.Generic;

namespace Fenvevo.Account.Data.AccountInfoData
{
    public class AccountingDevice
    {
        private List<Account> accountsCounters = new List<Account>();

        public List<Account> AccountsCounters
        {
            get { return accountsCounters; }
            set { accountsCounters = value; }
        }

        private List<DeviceMedia> lstMedia = new List<DeviceMedia>();

        public List<DeviceMedia> Medias
        {
            get { return lstMedia; }
            set { lstMedia = value; }
        }

        public string DeviceID;
        public string DeviceStatus;
        public string DisplayName;
        public string HostName;
        public string ModelName;
        public string BaseModelName;
        public string IPAddress;
       
        /// <summary>
        /// Kept beside IPAddress for the IP_ADDRESS_FOR_SORTING column.
        /// </summary>
        public string IPAddressForSorting;
        public int Manage;
        public string NumberAccounts;
        public string LimitCounterUnit;
        public string LimitCounterMax;
        public string AccountModeMain;
        public string AccountMode;
        public string ManagementType;
        public string ErrorReport;
        public string LimitReport;
        public string JobError;
        public string JobLimmit;
        public string PrintPermittion;
        public string CopyCounter;
    }
}
