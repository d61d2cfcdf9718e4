/*
 * Value objects that carry accounts, their limits, job results and device accounting settings
 * between the controllers and their callers. The constructors fill most ints with -1 and most
 * enums with their Unknown member. Such a field keeps that marker until a device read or a caller
 * sets it, so an unread value is not mistaken for a real zero. An AccountsValue owns one
 * AccountsBalanceItemValue and one AccountsBalanceLimitValue, created with it, whose fields pair
 * by counter. AccountsListValue keeps accounts in insertion order and only grows, while
 * AccountsDeviceValue mixes device facts with settings and does not mark every field.
 */
using System.Collections;
using System.Collections.Generic;

namespace Fenvevo.Account.Controllers.AccountController.ValueObjects
{
    /// <summary>
    /// One account of a device: code, names, counters (-1 = the device has no such counter),
    /// limits and the device's counter-set references (-1 = not read).
    /// </summary>
    public class AccountsValue
    {
        /// <summary>
        /// For example, new AccountsValue("100") gives AccountIndex -1, Count_TotalPrint -1,
        /// BalItemValue.BalItem_TotalPrint -1 and BalLimitValue.BalLim_TotalPrint Unknown.
        /// AccountName and AccountSubName stay null.
        /// </summary>
        public AccountsValue(string accountId)
        {
            AccountID = accountId;
            AccountIndex = -1;
            FaxPortRestriction = faxPortRestrictions.Unknouwn;
            FaxSendTime = -1;
            // Both balance objects are created here, so a new account never has a null
            // BalItemValue or BalLimitValue unless a caller replaces them.
            BalItemValue = new AccountsBalanceItemValue(-1);
            BalLimitValue = new AccountsBalanceLimitValue(-1);
            // Chained assignment gives every listed counter the same -1. A counter added to the
            // class but not to these lines would start at 0 instead, which reads as a real count.
            Count_TotalPrint = Count_TotalFullColorPrint = Count_TotalMonoColorPrint = Count_TotalBlackWhite = -1;
            Count_CopyTotal = Count_CopyFullColor = Count_CopyMonoColor = Count_CopyBlackWhite = -1;
            Count_PrinterTotal = Count_PrinterFullColor = Count_PrinterBlackWhite = -1;
            Count_ScanTotal = Count_ScanCopy = Count_ScanFax = Count_ScanOther = -1;
            Count_FaxSend = Count_FaxReceivePrint = Count_Duplex = Count_Simplex = -1;
            Count_NupNone = Count_NupTwoInOne = Count_NupFourInOne = -1;
            Count_Media1 = Count_Media2 = Count_Media3 = Count_Media4 = Count_Media5 = Count_MediaOther = -1;
            PrinterCSetRef = CopierCSetRef = FaxCSetRef = ScannerCSetRef = CopyScannerCSetRef = -1;
            OtherScannerCSetRef = DuplexPrintCSetRef = SimplexPrintCSetRef = FaxReceiveCSetRef = MediaKindCSetRef = -1;
        }

        /// <summary>
        /// The code that IsUserExists compares with ==, an ordinal, case-sensitive match, so "abc"
        /// and "ABC" are different accounts.
        /// </summary>
        public string AccountID { get; set; }
        public string AccountName { get; set; }
        public string AccountSubName { get; set; }
        /// <summary>Position on the device (1-based); -1 = not known.</summary>
        public int AccountIndex { get; set; }
        public faxPortRestrictions FaxPortRestriction { get; set; }
        public int FaxSendTime { get; set; }
        public AccountsBalanceItemValue BalItemValue { get; set; }
        public AccountsBalanceLimitValue BalLimitValue { get; set; }

        public int Count_TotalPrint { get; set; }
        public int Count_TotalFullColorPrint { get; set; }
        public int Count_TotalMonoColorPrint { get; set; }
        public int Count_TotalBlackWhite { get; set; }
        public int Count_CopyTotal { get; set; }
        public int Count_CopyFullColor { get; set; }
        public int Count_CopyMonoColor { get; set; }
        public int Count_CopyBlackWhite { get; set; }
        public int Count_PrinterTotal { get; set; }
        public int Count_PrinterFullColor { get; set; }
        public int Count_PrinterBlackWhite { get; set; }
        /// <summary>
        /// Held as its own value, not computed from Count_ScanCopy, Count_ScanFax and
        /// Count_ScanOther; nothing here keeps the four consistent.
        /// </summary>
        public int Count_ScanTotal { get; set; }
        public int Count_ScanCopy { get; set; }
        public int Count_ScanFax { get; set; }
        public int Count_ScanOther { get; set; }
        public int Count_FaxSend { get; set; }
        public int Count_FaxReceivePrint { get; set; }
        public int Count_Duplex { get; set; }
        public int Count_Simplex { get; set; }
        public int Count_NupNone { get; set; }
        public int Count_NupTwoInOne { get; set; }
        public int Count_NupFourInOne { get; set; }
        public int Count_Media1 { get; set; }
        public int Count_Media2 { get; set; }
        public int Count_Media3 { get; set; }
        public int Count_Media4 { get; set; }
        public int Count_Media5 { get; set; }
        public int Count_MediaOther { get; set; }

        /// <summary>
        /// The device's counter-set references start at -1 together with the counters and stay
        /// there until a read fills them.
        /// </summary>
        public int PrinterCSetRef { get; set; }
        public int CopierCSetRef { get; set; }
        public int FaxCSetRef { get; set; }
        public int ScannerCSetRef { get; set; }
        public int CopyScannerCSetRef { get; set; }
        public int OtherScannerCSetRef { get; set; }
        public int DuplexPrintCSetRef { get; set; }
        public int SimplexPrintCSetRef { get; set; }
        public int FaxReceiveCSetRef { get; set; }
        public int MediaKindCSetRef { get; set; }
    }

    /// <summary>
    /// The limit counts of an account (-1 = none). The constructor takes the account's position
    /// on the device, which the device's reads pass and nothing keeps.
    /// </summary>
    public class AccountsBalanceItemValue
    {
        /// <summary>
        /// All eleven counts start at -1. The fields pair with those of AccountsBalanceLimitValue,
        /// though the printer colour one is BalItem_PrinterColor here and BalLim_PrinterFullColor
        /// there.
        /// </summary>
        public AccountsBalanceItemValue(int index)
        {
            BalItem_TotalPrint = BalItem_TotalFullColorPrint = BalItem_TotalMonoColorPrint = -1;
            BalItem_CopyTotal = BalItem_CopyFullColor = BalItem_CopyMonoColor = -1;
            BalItem_PrinterTotal = BalItem_PrinterColor = -1;
            BalItem_ScanTotal = BalItem_ScanOther = BalItem_FaxSend = -1;
        }

        public int BalItem_TotalPrint { get; set; }
        public int BalItem_TotalFullColorPrint { get; set; }
        public int BalItem_TotalMonoColorPrint { get; set; }
        public int BalItem_CopyTotal { get; set; }
        public int BalItem_CopyFullColor { get; set; }
        public int BalItem_CopyMonoColor { get; set; }
        public int BalItem_PrinterTotal { get; set; }
        public int BalItem_PrinterColor { get; set; }
        public int BalItem_ScanTotal { get; set; }
        public int BalItem_ScanOther { get; set; }
        public int BalItem_FaxSend { get; set; }
    }

    /// <summary>
    /// How each counter of an account is limited (Unknown = not set). The constructor takes the
    /// account's position like AccountsBalanceItemValue.
    /// </summary>
    public class AccountsBalanceLimitValue
    {
        /// <summary>
        /// All eleven modes start at balanceLimits.Unknown, so no limit counts as set until a read
        /// or a caller sets it.
        /// </summary>
        public AccountsBalanceLimitValue(int index)
        {
            BalLim_TotalPrint = BalLim_TotalFullColorPrint = BalLim_TotalMonoColorPrint = balanceLimits.Unknown;
            BalLim_CopyTotal = BalLim_CopyFullColor = BalLim_CopyMonoColor = balanceLimits.Unknown;
            BalLim_PrinterTotal = BalLim_PrinterFullColor = balanceLimits.Unknown;
            BalLim_ScanTotal = BalLim_ScanOther = BalLim_FaxSend = balanceLimits.Unknown;
        }

        public balanceLimits BalLim_TotalPrint { get; set; }
        public balanceLimits BalLim_TotalFullColorPrint { get; set; }
        public balanceLimits BalLim_TotalMonoColorPrint { get; set; }
        public balanceLimits BalLim_CopyTotal { get; set; }
        public balanceLimits BalLim_CopyFullColor { get; set; }
        public balanceLimits BalLim_CopyMonoColor { get; set; }
        public balanceLimits BalLim_PrinterTotal { get; set; }
        public balanceLimits BalLim_PrinterFullColor { get; set; }
        public balanceLimits BalLim_ScanTotal { get; set; }
        public balanceLimits BalLim_ScanOther { get; set; }
        public balanceLimits BalLim_FaxSend { get; set; }
    }

    /// <summary>
    /// The accounts read from a device, in the device's order.
    /// </summary>
    public class AccountsListValue : IEnumerable<AccountsValue>
    {
        /// <summary>
        /// Grows only through AddAccount and nothing removes entries or checks for duplicates.
        /// Adding the same code twice keeps both, and Count then reports 2.
        /// </summary>
        private readonly List<AccountsValue> accounts = new List<AccountsValue>();

        public void AddAccount(AccountsValue account)
        {
            accounts.Add(account);
        }

        public int Count
        {
            get { return accounts.Count; }
        }

        /// <summary>Whether an account of this code is in the list.</summary>
        public bool IsUserExists(string accountId)
        {
            // A linear scan with string ==, so a null accountId matches an account whose AccountID
            // is null.
            return accounts.Exists(a => a.AccountID == accountId);
        }

        public IEnumerator<AccountsValue> GetEnumerator()
        {
            // Enumerates the live list, so adding an account during a foreach makes the enumerator
            // throw InvalidOperationException.
            return accounts.GetEnumerator();
        }

        /// <summary>
        /// The non-generic form forwards to the generic one, so both walk the same list.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// Sent with the ACCOUNT_CONTROLLER_RESULT event after each account or batch of a job.
    /// </summary>
    public class AccountsControllerResult
    {
        public string DeviceID { get; set; }
        public bool Result { get; set; }
        /// <summary>How many accounts this result covers.</summary>
        public int Count { get; set; }
        public AccountsValue Account { get; set; }
        /// <summary>Why a failed result failed.</summary>
        public string Reason { get; set; }
    }

    /// <summary>
    /// The accounting settings of a device and what the device offers for them.
    /// </summary>
    public class AccountsDeviceValue
    {
        /// <summary>
        /// Only the fields named here are marked. The bools start false, the lists null and
        /// ManagementType at its zero value. The limits from PrintTotalLimit to ScanOther start at
        /// 0, not -1, so an unread limit looks like a zero limit.
        /// </summary>
        public AccountsDeviceValue()
        {
            FaxPortNum = AccountsNum = CountLimit_Base = CountLimit_Max = -1;
            AccountMode = accountModes.Unknown;
            AccountModeMain = accountModesMain.Unknown;
            BalancePattern = balancePatterns.Unknown;
            ErrorReport = errorReports.Unknown;
            ErrorCancel = errorCancels.Unknown;
            PrintPermittion = printPermittions.Unknown;
        }

        /// <summary>
        /// False both for a device that is not an MFP and for one not yet read, since this bool has
        /// no unread marker.
        /// </summary>
        public bool MfpModel { get; set; }
        public int FaxPortNum { get; set; }
        public bool Japan_Metric { get; set; }
        /// <summary>
        /// AccountsNum, CountLimit_Base and CountLimit_Max stay -1 until a read sets them, so that
        /// value has to be excluded before using them as counts or bounds.
        /// </summary>
        public int AccountsNum { get; set; }
        public int CountLimit_Base { get; set; }
        public int CountLimit_Max { get; set; }
        public accountModes AccountMode { get; set; }
        public accountModesMain AccountModeMain { get; set; }
        public balancePatterns BalancePattern { get; set; }
        public errorReports ErrorReport { get; set; }
        public errorCancels ErrorCancel { get; set; }
        public printPermittions PrintPermittion { get; set; }
        /// <summary>The paper size counted by each media counter (names of the model's size list).</summary>
        public List<string> MediaSize { get; set; }
        /// <summary>The media type counted by each media counter (names of the model's type list).</summary>
        public List<string> MediaType { get; set; }
        public List<string> MediaSizeList { get; set; }
        public List<string> MediaTypeList { get; set; }
        /// <summary>
        /// Like MfpModel, false also when not yet read.
        /// </summary>
        public bool ScanInstalled { get; set; }
        /// <summary>Kept by this program (part 005's dialog, part 011's copier); the device has no such objects.</summary>
        public ManagementTypes ManagementType { get; set; }
        public int PrintTotalLimit { get; set; }
        public int PrintFullColorLimit { get; set; }
        public int PrintSingleColorLimit { get; set; }
        public int PrintBlackWhiteLimit { get; set; }
        public int CopyTotalLimit { get; set; }
        public int CopyFullColorLimit { get; set; }
        public int CopySingleColorLimit { get; set; }
        public int CopyBlackWhiteLimit { get; set; }
        public int FaxReceiveLimit { get; set; }
        public int ScanOther { get; set; }
    }
}
