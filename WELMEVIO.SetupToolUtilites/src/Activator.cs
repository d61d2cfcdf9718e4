#region Namespace
using Fenvevo.Core.Extension;
using ICSharpCode.Core;
using System.Collections.Generic;
using WELMEVIO.SetupToolUtilites.Resources;
using System.Resources;
#endregion

namespace WELMEVIO.SetupToolUtilites
{
	/// <summary>
	/// This is the Activator of the AddIn
	/// </summary>
	internal class Activator:IActivator
	{
		#region Variables
		private object pOwner;
		#endregion

		#region Events
		/// <summary>
		/// Event to register owner change
		/// </summary>
		public event System.EventHandler OwnerChanged;
		#endregion

		#region Constructor
		/// <summary>
		/// Creates a new Activator without owner
		/// </summary>
		public Activator()
		{

		}

		/// <summary>
		/// Creates a new activator with the owner specified
		/// </summary>
		/// <param name="pOwner">Owner of the AddIn</param>
		public Activator(object pOwner)
		{
			this.pOwner = pOwner;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the owner of the AddIn
		/// </summary>
		public object Owner
		{
			get
			{
				return pOwner;
			}
			set
			{
				pOwner = value;
			}
		}
		#endregion

		#region Methods

		/// <summary>
		/// Initalizes the resource manager of Setup Tool Utilites
		/// </summary>
		/// <param name="args">Optional arguments passed by the caller</param>
		public void Initialize(Dictionary<string, string[]> args)
		{
			ResourceManager StringResourceManager = new ResourceManager(typeof(StringResource));

            ResourceService.RegisterNeutralStrings(StringResourceManager);
		}

		/// <summary>
		/// Stop the Setup Tool Utilites
		/// </summary>
		/// <param name="args">Optional arguments passed by the caller</param>
		public void Stop(Dictionary<string, string[]> args)
		{
			//No process is defined currently for stopping Add In
		}

		/// <summary>
		/// Starts the Setup Tool Utilites
		/// </summary>
		/// <param name="args">Optional arguments passed by the caller</param>
		public void Start(Dictionary<string, string[]> args)
		{
			//No process is defined currently for starting Add In
		}
		#endregion
	}
}
