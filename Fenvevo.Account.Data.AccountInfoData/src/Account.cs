/*
 * Holds the accounting record of one account on one device. Numeric counters are nullable longs,
 * so a missing value stays null instead of becoming zero, and the fields ending in R are kept as
 * strings beside them. The status is stored both as text and as a number, and Updated records when
 * the record changed. The underscore properties only return the matching fields and add no state
 * of their own.
 */
using System;

namespace Fenvevo.Account.Data.AccountInfoData
{
    public class Account
    {
        /// <summary>
        /// Links the record to its device; it is not one of the account's own counters.
        /// </summary>
        public string DeviceID;

        public string AccountID;
        public string AccountStatus;
        /// <summary>
        /// Numeric level whose text form GetAccountStatusByInt produces: for example, 2 or 3 gives
        /// Warning and 4 gives Exceeded.
        /// </summary>
        public long? AccountStatusInt;
        public string AccountName;
        public string AccountSubName;
        public long? PrintTotal;
        public long? PrintFullColor;
        public long? PrintSingleColor;
        public long? PrintMonoColor;
        public long? CopyTotal;
        public long? CopyFullColor;
        public long? CopySingleColor;
        public long? CopyMonoColor;
        public long? FAXReceive;
        public long? ScanTotal;
        public long? ScanCopy;
        public long? ScanFAX;
        public long? ScanOther;
        public long? FAXTransmissionPages;
        public long? FAXTransmissionTime;
        public long? Duplex1Sided;
        public long? Duplex2Sided;
        public long? CombineNone;
        public long? Combine2In1;
        public long? Combine4In1;
        public long? PS1;
        public long? PS2;
        public long? PS3;
        public long? PS4;
        public long? PS5;
        public long? PSOTHER;

        /// <summary>
        /// These are strings, not numbers, so nothing here parses or totals them; TotalCounter
        /// pairs with the TOTAL_COUNTER column even without the R suffix.
        /// </summary>
        public string PrinterTotalR;
        public string PrinterFullColorR;
        public string PrintTotalR;
        public string PrintFullColorR;
        public string PrintSingleColorR;
        public string CopyTotalR;
        public string CopyFullColorR;
        public string CopySinglecolorR;
        public string ScanTotalR;
        public string ScanOtherR;
        public string FAXTransmissionR;
        public string FAXTransmissionPortR;
        public string TotalCounter;
        
        /// <summary>
        /// Not nullable, so a record that is never set reads DateTime.MinValue instead of null.
        /// </summary>
        public DateTime Updated;

        /// <summary>
        /// Read-only wrappers over a subset of the fields. PrinterTotalR, PrinterFullColorR,
        /// TotalCounter and the numeric counters have no wrapper, and setting a field is the only
        /// way to change what these return.
        /// </summary>
        public string _AccountID { get { return AccountID; } }
        public string _AccountName { get { return AccountName; } }
        public string _AccountSubName { get { return AccountSubName; } }

        public string _PrintTotalR { get { return PrintTotalR; } }
        public string _PrintFullColorR { get { return PrintFullColorR; } }
        public string _PrintSingleColorR { get { return PrintSingleColorR; } }

        public string _CopyTotalR { get { return CopyTotalR; } }
        public string _CopyFullColorR { get { return CopyFullColorR; } }
        public string _CopySinglecolorR { get { return CopySinglecolorR; } }
        
        public string _ScanTotalR { get { return ScanTotalR; } }
        public string _ScanOtherR { get { return ScanOtherR; } }
        
        public string _FAXTransmissionR { get { return FAXTransmissionR; } }
        public string _FAXTransmissionPortR { get { return FAXTransmissionPortR; } }
    }
}
