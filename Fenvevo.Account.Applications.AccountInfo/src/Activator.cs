/*
 * Plugin entry point whose only real work is in Initialize, which registers the assembly's string,
 * image and controller resources with ResourceService as neutral resources. Start and Stop are
 * empty, and the owner is only stored and returned.
 */
using System;
using System.Collections.Generic;
using Fenvevo.Core.Extension;
using System.Resources;
using Fenvevo.Account.Applications.AccountInfo.Resources;
using ICSharpCode.Core;

namespace Fenvevo.Account.Applications.AccountInfo
{
    /// <summary>
    /// This class is instantiated based on the plugin configuration file.
    /// It is used by the extensibility framework to initialize the plugin
    /// and register its resources.
    /// </summary>
    public class Activator : IActivator
    {
        #region IActivator Members

        /// <summary>
        /// Supplied through the constructor or the Owner setter, and only read back through Owner.
        /// </summary>
        private object pOwner;

        public Activator() { }
        public Activator(object pOwner) { this.pOwner = pOwner; }

        public object Owner
        {
            get { return pOwner; }
            set { pOwner = value; }
        }

        public void Start(Dictionary<string, string[]> args)
        {
        }

        public void Initialize(Dictionary<string, string[]> args)
        {
            ResourceManager resources = new ResourceManager(typeof(StringResource));

            ResourceService.RegisterNeutralStrings(resources);

            ResourceManager resID = new ResourceManager(typeof(ImageResource));

            ResourceService.RegisterNeutralImages(resID);

            ResourceManager idStrings = new ResourceManager(typeof(ControllerResource));

            // Controller resources are registered as strings, like StringResource, while
            // ImageResource goes through RegisterNeutralImages.
            ResourceService.RegisterNeutralStrings(idStrings);
        }

        public void Stop(Dictionary<string, string[]> args)
        {
        }

        public event EventHandler OwnerChanged;

        #endregion
    }
}
