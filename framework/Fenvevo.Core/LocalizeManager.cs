using System.Collections.Generic;
using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// Texts of the registered resources; a key that none holds is returned as it is.
    /// </summary>
    public class LocalizeManager
    {
        private static readonly LocalizeManager instance = new LocalizeManager();

        private LocalizeManager()
        {
        }

        public static LocalizeManager Instance
        {
            get { return instance; }
        }

        public static string GetLocalized(string key)
        {
            try
            {
                return ResourceService.GetString(key);
            }
            catch (ResourceNotFoundException)
            {
                return key;
            }
        }

        public string getLocalized(string key)
        {
            return GetLocalized(key);
        }

        public IList<LocalizedString> getLocalizedObjectsList(List<string> keys)
        {
            List<LocalizedString> list = new List<LocalizedString>();
            if (keys != null)
                foreach (string key in keys)
                    list.Add(new LocalizedString(key));
            return list;
        }
    }

    /// <summary>
    /// A key and the text shown for it (the registered text unless set otherwise).
    /// </summary>
    public class LocalizedString
    {
        public LocalizedString(string original)
        {
            Original = original;
            Localized = original == null ? null : LocalizeManager.GetLocalized(original);
        }

        public string Original { get; private set; }
        public string Localized { get; set; }

        public override string ToString()
        {
            return Localized;
        }
    }
}
