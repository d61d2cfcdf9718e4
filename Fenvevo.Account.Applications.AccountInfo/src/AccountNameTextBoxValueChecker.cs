/*
 * Checks a proposed account name for uniqueness, on top of the TextBoxValueCharSetChecker base,
 * which is built with "A2". When built with a device list it searches each device's counter table
 * in AccountInfoMemoryDB, and when built with a DataTable it scans that table's rows. The result
 * of the last CheckValue stays in a field, so ValueDescription can pick a matching message only
 * after CheckValue has run.
 */
using System.Data;
using System.Collections.Generic;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Account.Data.AccountInfoData;

namespace Fenvevo.Account.Applications.AccountInfo
{
    public class AccountNameTextBoxValueChecker : TextBoxValueCharSetChecker
    {
        /// <summary>
        /// Cleared at the start of each CheckValue and read by ValueDescription to choose a
        /// message.
        /// </summary>
        bool accountNameAlreadyExists = false;
        readonly DataTable accountsTable = null;
        readonly List<string> devices = null;

        public AccountNameTextBoxValueChecker(List<string> devices) : base("A2")
        {
            this.devices = devices;
        }

        public AccountNameTextBoxValueChecker(DataTable accountsTable) : base("A2")
        {
            this.accountsTable = accountsTable;
        }

        public override bool CheckValue(string s)
        {
            accountNameAlreadyExists = false;
            if (devices != null)
            {
                foreach (string device in devices)
                {
                    // The input is trimmed and its quotes doubled for the DataTable.Select filter,
                    // so " Sales'A " becomes ACCOUNT_NAME='Sales''A'. The loop stops at the first
                    // device that already has the name.
                    accountNameAlreadyExists = AccountInfoMemoryDB.GetDeviceCounters(device).Select("ACCOUNT_NAME='" + s.Trim().Replace("'", "''") + "'").Length > 0;
                    if (accountNameAlreadyExists)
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
                    var name = row["ACCOUNT_NAME"];
                    if (name == null)
                        continue;
                    // Both sides are trimmed and compared with ordinal, case-sensitive Equals, so
                    // "Cash" and "cash" count as different names.
                    if (name.ToString().Trim().Equals(s.Trim()))
                    {
                        accountNameAlreadyExists = true;
                        break;
                    }
                }
            }

            return !accountNameAlreadyExists;
        }

        /// <summary>
        /// Partial input is never rejected, so uniqueness is judged only on the complete value.
        /// </summary>
        public override bool CheckIntermediateValue(string s)
        {
            return true;
        }

        public override string ValueDescription
        {
            get
            {
                if (accountNameAlreadyExists)
                {
                    // The device-specific message is used whenever a device list was given, and
                    // the generic one otherwise.
                    if( devices == null )
                        return LocalizeManager.GetLocalized("account_name_already_exists");
                    else
                        return LocalizeManager.GetLocalized("account_name_already_exists_on_selected_device");
                }
                else
                    return base.ValueDescription;
            }
        }

    }
}
