/*
 * Hooks account polling into the host's activator lifecycle. Initialize subscribes
 * AccountPolling's static handlers to device-manage, device-discovery and device-deletion events.
 * Start does nothing, and Stop deletes every account polling job from the scheduler.
 */
using System;
using System.Collections.Generic;

using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Services.Scheduler;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Account.Services.AccountInfoPolling.Api;

namespace Fenvevo.Account.Services.AccountInfoPolling {
    sealed class Activator : Core.Extension.IActivator   {
        public event EventHandler OwnerChanged;
        private object pOwner;
        // If take away managing for a device, also need take away it's scheduling.
        private const string EVENT_DELETE_DEVICE = "delete_devices_event";
        #region IActivator Members

        public Activator() { }

        #region Implement IController
        public Activator(object pOwner) {
            this.pOwner = pOwner;
        }
        public object Owner {
            get {
                return pOwner;
            }
            set {
                pOwner = value;
            }
        }
        #endregion

        /// <summary>
        /// Initialize StrActivator's arguments.
        /// </summary>
        public void Initialize(Dictionary<string, string[]> args) {
            EventManagerFactory.GetEventManager().AddHandler("EVENT_DEVICE_MANAGE", new GlobalEventHandler(AccountPolling.HandleManagedChangedEvent));

            // The existing-device event fired by UpdateDeviceListInAccounting and the new-device
            // event share one handler, so both get the same setup.
            EventManagerFactory.GetEventManager().AddHandler("EVENT_TYPE_ADD_EXISTING_DEVICE", new GlobalEventHandler(AccountPolling.DiscoveryNewDeviceEvent));
            EventManagerFactory.GetEventManager().AddHandler("EVENT_DEVICE_INFO_DATA_NEW_DEVICE", new GlobalEventHandler(AccountPolling.DiscoveryNewDeviceEvent));

            // Add this event handler to handle when device is removed
            EventManagerFactory.GetEventManager().AddHandler(EVENT_DELETE_DEVICE, new GlobalEventHandler(AccountPolling.HandleDeleteDevicesEvent));
        }

        /// <summary>
        /// Start this StrActivator.
        /// </summary>
        public void Start(Dictionary<string, string[]> args) {
        }

        /// <summary>
        /// Stop this StrActivator.
        /// </summary>
        public void Stop(Dictionary<string, string[]> args) {
            // Removes all polling jobs; the event handlers added in Initialize stay registered.
            AccountPolling.Stop();
        }

        #endregion
    }
}
