namespace Fenvevo.Account.Applications.AccountInfoExport.Resources
{
    /// <summary>
    /// The texts of the export (StringResources.resx), registered by the Activator.
    /// </summary>
    internal class StringResources
    {
    }
}
