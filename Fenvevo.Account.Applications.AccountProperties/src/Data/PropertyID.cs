namespace Fenvevo.Account.Applications.AccountProperties.Data
{
    /// <summary>
    /// IDs of the media counter properties; they equal the controller's PS_* constants.
    /// </summary>
    public enum PropertyID
    {
        Media1CI = 1025,
        Media2CI = 1026,
        Media3CI = 1027,
        Media4CI = 1028,
        Media5CI = 1029,
        MediaOTHERCI = 1030,
        MediaCounters = 1031,
        AvailableCiMediaCounters = 1040
    }
}
