namespace Fenvevo.Account.Controllers.AccountController.ValueObjects
{
    // The numbers are the ones the first commit's code uses (the account properties' radio tags, the
    // SNMP arrays, part 012's settings files read and written through 011's templates); the device's
    // SNMP objects carry the same. -1 is what an operator reads when the device gives no value.

    /// <summary>How a counter of an account is limited (WC3 limit array values; WC2 flag 1 = counter limit).</summary>
    public enum balanceLimits
    {
        Unknown = -1,
        OFF = 0,
        CounterLimit = 1,
        RejectUsage = 2
    }

    /// <summary>Copy and print counted together (Total) or each on its own (Spilit).</summary>
    public enum balancePatterns
    {
        Unknown = -1,
        Total = 1,
        Spilit = 2
    }

    /// <summary>FAX ports an account may not send from (0, 2 and 3 as in the WC2 restriction array).</summary>
    public enum faxPortRestrictions
    {
        Unknouwn = -1,
        No_Restriction = 0,
        Inhibition_Port1 = 2,
        Inhibition_Port2 = 3
    }

    /// <summary>Account management of a printer (on = 1, off = 0, as part 012 writes it).</summary>
    public enum accountModes
    {
        Unknown = -1,
        OFF = 0,
        Print = 1
    }

    /// <summary>Account management of an MFP (on = 1, off = 0, as part 012 writes it).</summary>
    public enum accountModesMain
    {
        Unknown = -1,
        ON = 1,
        OFF = 0
    }

    /// <summary>Whether jobs of unknown accounts (Illegal) and jobs over a limit (Exceed) are reported
    /// (part 012 gives the newer models 0, as the SOAP controller gives them Illegal_OFF_Exceed_OFF).</summary>
    public enum errorReports
    {
        Unknown = -1,
        Illegal_OFF_Exceed_OFF = 0,
        Illegal_ON_Exceed_OFF = 1,
        Illegal_OFF_Exceed_ON = 2,
        Illegal_ON_Exceed_ON = 3,
        // The names part 005 uses (error report = Illegal, limit report = Exceed).
        Do_Not_Report = Illegal_OFF_Exceed_OFF,
        Report_Counters_Errors = Illegal_ON_Exceed_OFF,
        Report_Counters_Only = Illegal_OFF_Exceed_ON,
        Report_Errors_And_Counters = Illegal_ON_Exceed_ON
    }

    /// <summary>Whether jobs of unknown accounts are cancelled and how jobs over a limit are stopped
    /// (part 012 knows 1, 3 and 5: the three the SOAP controller reads and writes).</summary>
    public enum errorCancels
    {
        Unknown = -1,
        Illegal_OFF_Exceeded_OFF = 0,
        Illegal_ON_Exceeded_OFF_MFPAlert = 1,
        Illegal_OFF_Exceeded_Subsequently = 2,
        Illegal_ON_Exceeded_Subsequently = 3,
        Illegal_OFF_Exceeded_Immediately = 4,
        Illegal_ON_Exceeded_Immediately = 5,
        // The names part 005 uses (job error cancel = Illegal, job limit cancel = Exceeded).
        Warning_only_without_job_cancel = Illegal_OFF_Exceeded_OFF,
        Warning_plus_job_cancel_by_device = Illegal_ON_Exceeded_OFF_MFPAlert,
        Counters_Exceeded_AlertOnly = Illegal_OFF_Exceeded_Subsequently,
        Counters_Exceeded_JobCancel = Illegal_ON_Exceeded_Subsequently,
        Overflow_Main_Only_Alert = Illegal_OFF_Exceeded_Immediately,
        Overflow_MainTotal = Illegal_ON_Exceeded_Immediately
    }

    /// <summary>Where the accounting is managed (kept by this program; the device has no such object).</summary>
    public enum ManagementTypes
    {
        On_Device = 0,
        Marketing_Server = 1
    }

    /// <summary>Whether jobs without an account code are printed (permit = 1, prohibit = 0, as part 012 knows them).</summary>
    public enum printPermittions
    {
        Unknown = -1,
        Permit = 1,
        Prohibit = 0
    }

    /// <summary>The device's account administration mode.</summary>
    public enum securityModes
    {
        Off = 0,
        On = 1
    }
}
