using System.Resources;

namespace Fenvevo.Core.Common.Localization
{
    /// <summary>
    /// The framework's common texts: keys that the parts look up and that no resource of theirs holds.
    /// Keys are matched whatever their case (column ids are looked up in capitals and in small letters).
    /// </summary>
    public static class CommonStringResourceManager
    {
        private static readonly ResourceManager manager =
            new ResourceManager("Fenvevo.Core.Resources.CommonStrings", typeof(CommonStringResourceManager).Assembly) { IgnoreCase = true };

        public static ResourceManager StringResourceManager
        {
            get { return manager; }
        }
    }
}
