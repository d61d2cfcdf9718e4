/*
 * Implements IActivator for this module by holding an owner object and, during Initialize,
 * registering the module's localized strings with ICSharpCode.Core's ResourceService; Start and
 * Stop do nothing.
 */
using Fenvevo.Core.Extension;
using System;
using System.Collections.Generic;
using System.Resources;
using ICSharpCode.Core;
using MSTE.MultisetTemplateEditorUtilites.Resources;

namespace MSTE.MultisetTemplateEditorUtilites {
	internal class Activator : IActivator
	{
		#region Variables
		
		private object pOwner = null;
		#endregion
		
		#region Events

		public event EventHandler OwnerChanged;

		#endregion
		
		#region Constructors
		public Activator()
		{
		}
		
		public Activator(object pOwner)
		{
			this.pOwner = pOwner;
		}
		#endregion
		
		#region Properties
		public object Owner
		{
			get { return pOwner; }
			set { pOwner = value; }
		}
		#endregion
		
		#region Methods	
		public void Initialize(Dictionary<string, string[]> args)
		{
			// The type-based ResourceManager finds the resources named after StringResource's full
			// name in that type's assembly, and registering them as neutral strings makes them
			// available to ResourceService lookups.
			ResourceManager rm = new ResourceManager(typeof(StringResource));
			ResourceService.RegisterNeutralStrings(rm);
		}

		public void Stop(Dictionary<string, string[]> args)
		{
		}

		public void Start(Dictionary<string, string[]> args)
		{
		}

		#endregion
	}
}
