/*
 * Implements the module's IActivator lifecycle: Initialize registers the module's string resources
 * with ResourceService, Start and Stop do nothing, and Owner simply stores whatever object is
 * assigned.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using ICSharpCode.Core;
using Fenvevo.Account.Applications.DeviceAccountingSettings.Resources;
using Fenvevo.Core.Extension;
namespace Fenvevo.Account.Applications.DeviceAccountingSettings
{
	/// <summary>
	/// Активатор модуля "Настройка параметров устройства для учета". Вариант для Pad.
	/// </summary>
	class Activator: IActivator
	{
		private Object owner;
		public Object Owner { get { return owner; } set { owner = value; } }

		public void Initialize(Dictionary<string, string[]> args)
		{
			// The ResourceManager is built from the StringResource type, so the registered strings
			// come from the resources embedded with that type.
			ResourceManager strRes = new ResourceManager(typeof(StringResource));
			ResourceService.RegisterNeutralStrings(strRes);
		}

		public void Start(Dictionary<string, string[]> args)
		{
		}

		public void Stop(Dictionary<string, string[]> args)
		{
		}

		#region Interface implementation
		/// <summary>
		/// Событие OwnerChanged.
		/// </summary>
		public event EventHandler OwnerChanged;
		#endregion
	}
}
