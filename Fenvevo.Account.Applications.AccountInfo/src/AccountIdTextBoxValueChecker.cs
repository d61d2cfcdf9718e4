/*
 * Validates an account ID typed into a text box. Beyond the inherited character-set check, it
 * rejects blank input and IDs that already exist, and with a device list it also rejects input
 * when a device has reached its model's account limit. CheckValue records the failure reason in
 * flags that ValueDescription later reads to choose a localized message, so CheckValue must run
 * first.
 */
using Fenvevo.Account.Controllers.AccountController;
using Fenvevo.Account.Controllers.AccountController.ModelHandling;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Data.DeviceInfoData;
using System;
using System.Collections.Generic;
using System.Data;

namespace Fenvevo.Account.Applications.AccountInfo
{
    class AccountIdTextBoxValueChecker : TextBoxValueCharSetChecker
    {
        private bool isEmpty;
        private bool accountAlreadyExists;
        private bool isDevicesFull;
        private readonly DataTable accountsTable;
        private readonly List<string> devices;

        /// <summary>
        /// Checks the ID against each listed device's stored accounts.
        /// </summary>
        public AccountIdTextBoxValueChecker(List<string> devices)
            : base("A2")
        {
            this.devices = devices;
        }

        /// <summary>
        /// Checks the ID against the ACCOUNT_ID column of this table's rows.
        /// </summary>
        public AccountIdTextBoxValueChecker(DataTable accountsTable)
            : base("A2")
        {
            this.accountsTable = accountsTable;
        }

        public override bool CheckValue(string s)
        {
            // The character-set result is computed first but only applied at the end, after the
            // blank, duplicate and capacity checks.
            bool charSetCorrect = base.CheckValue(s);
            this.isEmpty = s.Trim().Length == 0;

            // Returning here leaves the other two flags from any earlier call, but
            // ValueDescription tests isEmpty first.
            if (this.isEmpty)
                return false;

            this.accountAlreadyExists = false;
            this.isDevicesFull = false;

            if (this.devices!=null)
            {
                int z;
                string m;
                AccountModel model;
                foreach (var device in this.devices)
                {
                    z = AccountInfoMemoryDB.GetAccountsCount(device);
                    m = DeviceInfoMemoryDB.GetCorrectModelName(device);
                    // A device whose model name is not found is skipped and counts as neither full
                    // nor holding the ID.
                    if (m == null)
                        continue;
                    model = AccountController.GetDeviceModel(m);
                    // For example, MaxAccount 4 with 4 accounts already on the device counts as
                    // full, as does an unknown model or a limit of zero or less.
                    if (model == null || model.MaxAccount <= 0 || z >= model.MaxAccount)
                        this.isDevicesFull = true;
                    if (this.isDevicesFull)
                        break;
                    this.accountAlreadyExists = AccountInfoMemoryDB.IsAccountExistOnDevice(device, s.Trim());
                    if (this.accountAlreadyExists)
                        break;
                }
            }
            else if (this.accountsTable != null)
            {
                var rows = this.accountsTable.Rows;

                foreach (DataRow row in rows)
                {
                    object id = row["ACCOUNT_ID"];
                    if (id == null)
                        continue;
                    // Both sides are trimmed, then compared exactly and case-sensitively.
                    if (id.ToString().Trim().Equals(s.Trim()))
                    {
                        accountAlreadyExists = true;
                        break;
                    }
                }
            }

            if (accountAlreadyExists || isDevicesFull)
                return false;

            return charSetCorrect && !this.isEmpty;

        }

        public override string ValueDescription
        {
            get
            {
                // Messages follow the same priority as CheckValue: blank, full, duplicate, then
                // the base message.
                if (this.isEmpty)
                    return LocalizeManager.GetLocalized("StringCannotBeEmpty");

                if (this.isDevicesFull)
                    return LocalizeManager.GetLocalized("selected_devices_already_have_maximum_accounts");

                if (this.accountAlreadyExists)
                {
                    if (this.devices == null)
                        return LocalizeManager.GetLocalized("account_already_exists");
                    else
                        return this.devices.Count > 1 ?
                            LocalizeManager.GetLocalized("account_already_exists_on_selected_devices")
                            :
                            LocalizeManager.GetLocalized("account_already_exists_on_selected_device");
                }

                return base.ValueDescription;
            }
        }
    }
}
