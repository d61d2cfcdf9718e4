/*
 * Hooks this export module into the host's activator lifecycle: Initialize registers the module's
 * neutral string resources with ResourceService, Start and Stop do nothing, and assigning Owner
 * raises OwnerChanged.
 */
using System.Collections.Generic;
using System.Resources;
using ICSharpCode.Core;
using Fenvevo.Core.Extension;
namespace Fenvevo.Account.Applications.AccountInfoExport
{
	internal sealed class Activator : IActivator
	{
		private object pOwner = null;
		public event System.EventHandler OwnerChanged;
		public Activator()
		{
		}
		public Activator(object pOwner)
		{
			this.pOwner = pOwner;
		}
		public object Owner
		{
			get
			{
				return pOwner;
			}
			set
			{
				pOwner = value;
				// Raised on every assignment, even when the new owner equals the old one.
				if (OwnerChanged != null) OwnerChanged(this, new System.EventArgs());
			}
		}
		public void Initialize(Dictionary<string, string[]> args)
		{
			ResourceManager manager = new ResourceManager(typeof(Resources.StringResources));
			ResourceService.RegisterNeutralStrings(manager);
		}
		public void Start(Dictionary<string, string[]> args)
		{
		}
		public void Stop(Dictionary<string, string[]> args)
		{
		}
	}
}
