/*
 * Records an owner object for the extension host and, on Initialize, calls the FAX controller's
 * settings-model lookup with an empty string. Start and Stop do nothing.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using Fenvevo.Core.Extension;
using Fenvevo.Device.Controllers.DeviceFAXController;


#endregion
namespace Fenvevo.Device.Applications.DeviceFAXSettings
{
    public class Activator:Fenvevo.Core.Extension.IActivator
    {
        
        private object pOwner;

        public event EventHandler OwnerChanged;

        public Activator()
        {

        }

        public Activator(object pOwner)
        {
            this.pOwner = pOwner;
        }

        /// <summary>
        /// Reads and writes the same field that the one-argument constructor sets.
        /// </summary>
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
            // The returned model is discarded; only the call's side effects matter here.
            DeviceFAXController.GetFAXSettingsModel("");
        }

        public void Stop(Dictionary<string, string[]> args)
        {
        }
    }

}
