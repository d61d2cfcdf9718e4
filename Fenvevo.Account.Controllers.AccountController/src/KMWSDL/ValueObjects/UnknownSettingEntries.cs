// Entries of the device_setting schema that SYSTEM_SETTING_ENTRY holds and the first commit lacks.
// Nothing reads this data model; their contents are not known and they stay empty.
namespace Fenvevo.Account.Controllers.AccountController.KMWSDL.ValueObjects
{
    public class JOB_ACCOUNTING_SETTING_ENTRY
    {
    }

    public class FILE_SETTING_ENTRY
    {
    }

    public class JOB_LOG_SETTING_ENTRY
    {
    }

    public class ASSET_NUMBER_SETTING_ENTRY
    {
    }

    public class EXCLUSIVE_BLACK_AND_WHITE_SETTING_ENTRY
    {
    }

    public class CONFIDENTIAL_DOCUMENT_GUARD_SETTING_ENTRY
    {
    }

    public class ORIGINAL_ORIENTATION_CONFIRMATION_SETTING_ENTRY
    {
    }

    public class IC_CARD_SETTING_ENTRY
    {
    }

    public class SSFC_JOB_LOG_SETTING_ENTRY
    {
    }

    public class STORE_SENDING_ORIGINAL_IMAGE_SETTING_ENTRY
    {
    }

    public class BATES_STAMP_SETTING_ENTRY
    {
    }

    public class FINISHER_SETTING_ENTRY
    {
    }

    public class EXTERNAL_ADDRESS_BOOK_SETTING_ENTRY
    {
    }

    public class JOB_DISPLAY_SETTING_ENTRY
    {
    }

    public class LOGICAL_INTERFACE_BLOCK_SETTING_ENTRY
    {
    }
}
