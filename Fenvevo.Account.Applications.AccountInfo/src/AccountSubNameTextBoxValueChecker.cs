/*
 * Checks that an account sub-name is unique against the ACCOUNT_SUBNAME column, either in each
 * listed device's counter table from AccountInfoMemoryDB or in the rows of a given DataTable. A
 * null or empty sub-name passes at once without any lookup. The outcome of the last full lookup is
 * kept so ValueDescription can choose a localized message.
 */
using System.Collections.Generic;
using System.Data;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Account.Data.AccountInfoData;

namespace Fenvevo.Account.Applications.AccountInfo
{
    public class AccountSubNameTextBoxValueChecker : TextBoxValueCharSetChecker
    {
        /// <summary>
        /// Set by CheckValue and read by ValueDescription to choose between the duplicate messages
        /// and the base description.
        /// </summary>
        bool accountSubNameAlreadyExists = false;
        readonly DataTable accountsTable = null;
        readonly List<string> devices = null;

        public AccountSubNameTextBoxValueChecker(List<string> devices)
            : base("A2")
        {
            this.devices = devices;
        }
        public AccountSubNameTextBoxValueChecker(DataTable accountsTable) : base("A2")
        {
            this.accountsTable = accountsTable;
        }
        public override bool CheckValue(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return true;
            }
            accountSubNameAlreadyExists = false;
            if (devices != null)
            {
                foreach (string device in devices)
                {
                    // Trims the input and doubles its quotes before building the Select filter, so
                    // "Br'A" becomes ACCOUNT_SUBNAME='Br''A'. The search stops at the first device
                    // that matches.
                    accountSubNameAlreadyExists = AccountInfoMemoryDB.GetDeviceCounters(device).Select("ACCOUNT_SUBNAME='" + s.Trim().Replace("'", "''") + "'").Length > 0;
                    if (accountSubNameAlreadyExists)
                    {
                        break;
                    }
                }
            }
            else if (accountsTable != null)
            {
                DataRowCollection rows = accountsTable.Rows;
                foreach (DataRow row in rows)
                {
                    // An empty cell is read as DBNull rather than null, so it passes this check
                    // and becomes an empty string, which matches only input made of spaces.
                    var name = row["ACCOUNT_SUBNAME"];
                    if (name == null)
                        continue;
                    // The comparison is ordinal and case-sensitive after trimming both sides.
                    if (name.ToString().Trim().Equals(s.Trim()))
                    {
                        accountSubNameAlreadyExists = true;
                        break;
                    }
                }
            }

            return !accountSubNameAlreadyExists;
        }

        /// <summary>
        /// Intermediate typing is always accepted, so the duplicate check runs only on the final
        /// value.
        /// </summary>
        public override bool CheckIntermediateValue(string s)
        {
            return true;
        }

        public override string ValueDescription
        {
            get
            {
                if (accountSubNameAlreadyExists)
                {
                    // Which message is shown depends on which constructor was used: the device
                    // list gives the per-device wording.
                    if (devices == null)
                        return LocalizeManager.GetLocalized("account_sub_name_already_exists");
                    else
                        return LocalizeManager.GetLocalized("account_sub_name_already_exists_on_selected_device");
                }
                else
                    return base.ValueDescription;
            }
        }
    }
}
