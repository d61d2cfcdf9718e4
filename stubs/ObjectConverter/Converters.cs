// Stand-in for the device maker's ObjectConverter library (not served by any registry): one converter class per
// kind of settings file, holding its entry objects.
using gartedor_xml_schemata.xxkoxxkocxx001;
using kdc_authentication_authorization_setting;
using telbelia_account_management;
using telbelia_authentication_authorization_setting;
using telbelia_device_setting;
using telbelia_fax_setting;
using telbelia_user_list;

namespace ObjectConverter.JobAccount
{
    /// <summary>IEP_AC_S1: the job accounting settings.</summary>
    public class AccountConfiguration : EntryConverter<AccountConfiguration.Entries>
    {
        public class Entries
        {
            public ACCOUNT_MANAGEMENT_ENTRY account_management;
            public JOB_ACCOUNTING_SETTING_ENTRY job_accounting_setting;
        }

        public AccountConfiguration() { value = new Entries(); }
        public ACCOUNT_MANAGEMENT_ENTRY getAccountManagement() { return value.account_management; }
        public void setAccountManagement(ACCOUNT_MANAGEMENT_ENTRY entry) { value.account_management = entry; }
        public JOB_ACCOUNTING_SETTING_ENTRY getJobAccountingSetting() { return value.job_accounting_setting; }
        public void setJobAccountingSetting(JOB_ACCOUNTING_SETTING_ENTRY entry) { value.job_accounting_setting = entry; }
    }

    /// <summary>IEP_AC_S2: the accounts.</summary>
    public class AccountInformation : EntryConverter<ACCOUNT_INFORMATION_ENTRY[]>
    {
        public ACCOUNT_INFORMATION_ENTRY[] getAccountInformation() { return value; }
        public void setAccountInformation(ACCOUNT_INFORMATION_ENTRY[] entries) { value = entries; }
    }
}

namespace ObjectConverter.User
{
    /// <summary>IEP_UA_S1: the users.</summary>
    public class UserInformation : EntryConverter<USER_INFORMATION_ENTRY[]>
    {
        public USER_INFORMATION_ENTRY[] getUserInformation() { return value; }
        public void setUserInformation(USER_INFORMATION_ENTRY[] entries) { value = entries; }
    }

    /// <summary>IEP_UA_S8: the simple logins.</summary>
    public class SimpleLoginInformation : EntryConverter<SIMPLE_LOGIN_INFORMATION_ENTRY[]>
    {
        public SIMPLE_LOGIN_INFORMATION_ENTRY[] getSimpleLoginInformation() { return value; }
        public void setSimpleLoginInformation(SIMPLE_LOGIN_INFORMATION_ENTRY[] entries) { value = entries; }
    }

    /// <summary>IEP_UA_S7: the groups of the group authorization.</summary>
    public class GroupAuthorizationInformation : EntryConverter<GROUP_AUTHORIZATION_PROPERTY_ENTRY[]>
    {
        public GROUP_AUTHORIZATION_PROPERTY_ENTRY[] getGroupAuthorizationProperty() { return value; }
        public void setGroupAuthorizationProperty(GROUP_AUTHORIZATION_PROPERTY_ENTRY[] entries) { value = entries; }
    }
}

namespace ObjectConverter.User.AuthenticationAuthorizationConfiguration
{
    /// <summary>IEP_UA_S2: the user authentication settings.</summary>
    public class UserAuthentication : EntryConverter<USER_AUTHENTICATION_SETTING_ENTRY>
    {
        public USER_AUTHENTICATION_SETTING_ENTRY getUserAuthorizationSetting() { return value; }
        public void setUserAuthenticationSetting(USER_AUTHENTICATION_SETTING_ENTRY entry) { value = entry; }
    }

    /// <summary>IEP_UA_S5: the simple login setting.</summary>
    public class SimpleLogin : EntryConverter<SIMPLE_LOGIN_SETTING_ENTRY>
    {
        public SIMPLE_LOGIN_SETTING_ENTRY getSimpleLoginSetting() { return value; }
        public void setSimpleLoginSetting(SIMPLE_LOGIN_SETTING_ENTRY entry) { value = entry; }
    }

    /// <summary>IEP_UA_S3: how network users' properties are obtained.</summary>
    public class NetworkUserProperty : EntryConverter<NETWORK_USER_PROPERTY_SETTING_ENTRY>
    {
        public NETWORK_USER_PROPERTY_SETTING_ENTRY getNetworkUserPropertySetting() { return value; }
        public void setNetworkUserPropertySetting(NETWORK_USER_PROPERTY_SETTING_ENTRY entry) { value = entry; }
    }

    /// <summary>IEP_UA_S4: the group authorization switch.</summary>
    public class GroupAuthorization : EntryConverter<GROUP_AUTHORIZATION_SETTING_ENTRY>
    {
        public GROUP_AUTHORIZATION_SETTING_ENTRY getGroupAuthorizationSetting() { return value; }
        public void setGroupAuthorizationSetting(GROUP_AUTHORIZATION_SETTING_ENTRY entry) { value = entry; }
    }

    /// <summary>IEP_UA_S6: the login per function and its guest users.</summary>
    public class EachFunctionLogin : EntryConverter<EACH_FUNCTION_LOGIN_SETTING_ENTRY>
    {
        public EACH_FUNCTION_LOGIN_SETTING_ENTRY getEachFunctionLoginSetting() { return value; }
        public void setEachFunctionLoginSetting(EACH_FUNCTION_LOGIN_SETTING_ENTRY entry) { value = entry; }
    }
}

namespace ObjectConverter.FaxSetting
{
    /// <summary>
    /// IEP_FAX_S1: the FAX settings. A part asked for by its entry type holds only that part's sections (shared with
    /// the whole); setting a part replaces those sections.
    /// </summary>
    public class FaxConfiguration : EntryConverter<FAX_SETTING_ENTRY>
    {
        public FaxConfiguration() { value = new FAX_SETTING_ENTRY(); }

        public FAX_SETTING_ENTRY getFaxSettingEntry(FAX_SETTING_ENTRY_TYPE type)
        {
            FAX_SETTING_ENTRY part = new FAX_SETTING_ENTRY();
            if (Has(type, FAX_SETTING_ENTRY_TYPE.DT_TELBELIA_FAX_AIO_COMMON_SETTING))
                part.common_setting = value.common_setting;
            if (Has(type, FAX_SETTING_ENTRY_TYPE.DT_TELBELIA_FAX_AIO_FAX_SETTING))
                part.fax_setting = value.fax_setting;
            if (Has(type, FAX_SETTING_ENTRY_TYPE.DT_TELBELIA_FAX_AIO_COUNTRY_SETTING))
                part.fax_country_setting = value.fax_country_setting;
            return part;
        }

        public void setFaxSettingEntry(FAX_SETTING_ENTRY part, FAX_SETTING_ENTRY_TYPE type)
        {
            if (Has(type, FAX_SETTING_ENTRY_TYPE.DT_TELBELIA_FAX_AIO_COMMON_SETTING))
                value.common_setting = part.common_setting;
            if (Has(type, FAX_SETTING_ENTRY_TYPE.DT_TELBELIA_FAX_AIO_FAX_SETTING))
                value.fax_setting = part.fax_setting;
            if (Has(type, FAX_SETTING_ENTRY_TYPE.DT_TELBELIA_FAX_AIO_COUNTRY_SETTING))
                value.fax_country_setting = part.fax_country_setting;
        }

        /// <summary>The receive and automatic DRD settings are parts of the FAX settings section.</summary>
        private static bool Has(FAX_SETTING_ENTRY_TYPE type, FAX_SETTING_ENTRY_TYPE section)
        {
            if (type == FAX_SETTING_ENTRY_TYPE.DT_TELBELIA_FAX_AIO_RECEIVE_SETTING || type == FAX_SETTING_ENTRY_TYPE.DT_TELBELIA_FAX_AIO_AUTO_DRD_SETTING)
                type = FAX_SETTING_ENTRY_TYPE.DT_TELBELIA_FAX_AIO_FAX_SETTING;
            return type == section || type == FAX_SETTING_ENTRY_TYPE.DT_TELBELIA_FAX_AIO_ALL;
        }
    }
}

namespace ObjectConverter.AddressBook
{
    /// <summary>IEP_AD_S1: the personal addresses (read by the setup tool only to check a file's password).</summary>
    public class PersonalAddress : EntryConverter<PersonalAddress.Entry[]>
    {
        public class Entry
        {
            public int id;
            public string name;
        }
    }
}
