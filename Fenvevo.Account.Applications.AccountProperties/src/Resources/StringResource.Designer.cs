namespace Fenvevo.Account.Applications.AccountProperties.Resources {
    // A strongly-typed resource class, for looking up localized strings, etc.
    internal class StringResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Fenvevo.Account.Applications.AccountProperties.Resources.StringResource", typeof(StringResource).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to reset the counter of this account?.
        /// </summary>
        internal static string reset_counter {
            get {
                return ResourceManager.GetString("reset_counter");
            }
        }
    }
}
