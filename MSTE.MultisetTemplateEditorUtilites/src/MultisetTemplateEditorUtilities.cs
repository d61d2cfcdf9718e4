using System;
using System.Collections.Generic;
using log4net;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Services.MultiSetService;

namespace MSTE.MultisetTemplateEditorUtilites
{
	/// <summary>
	/// Represents copier creation class.
	/// </summary>
	public class CopierInitalizer 
	{
		/// <summary>
		/// Optional copier instance.
		/// </summary>
		private readonly IMultiSetCopier copier;

		/// <summary>
		/// Logger instance.
		/// </summary>
		private static readonly ILog log = LogManager.GetLogger("fenvevo.log");

		/// <summary>
		/// Name of target file.
		/// </summary>
		private readonly string  fileName;

		/// <summary>
		/// Name of target model.
		/// </summary>
		private readonly string modelName;

		/// <summary>
		/// Dictionary consists copiers and their services.
		/// </summary>
		private Dictionary<IMultiSetService, IMultiSetCopier> _copiersAndServices;

		/// <summary>
		/// Optional copier class cunstructor
		/// </summary>
		public CopierInitalizer(IMultiSetCopier cpr, string fName, string mName)
		{
			copier = cpr;
			fileName = fName;
			modelName = mName;
		}

		/// <summary>
		/// Initializes dictionary of copiers and services with list of copiers.
		/// </summary>
		private void InitCopiersAndServices(List<IMultiSetCopier> copiers)
		{
			_copiersAndServices = new Dictionary<IMultiSetService, IMultiSetCopier>();
			foreach (IMultiSetCopier multiSetCopier in copiers)
				try
				{
					MultiSetUIService cppr = multiSetCopier as MultiSetUIService;
					Type type = cppr.MultiSetService.GetType();
					IMultiSetService service = System.Activator.CreateInstance(type) as IMultiSetService;
					if (service != null)
						_copiersAndServices.Add(cppr.MultiSetService, multiSetCopier);
				}
				catch (Exception ex)
				{
					log.Error("Failed to initialize multiset copier service.", ex);
				}
		}
		/// <summary>
		/// Gets list of services taken from Dictionary of copiers and services.
		/// </summary>
		private List<IMultiSetService> Services
		{
			get
			{
				IMultiSetService[] array = new IMultiSetService[_copiersAndServices.Count];
				_copiersAndServices.Keys.CopyTo(array, 0);
				List<IMultiSetService> sortedArray = new List<IMultiSetService>(array.Length);
				sortedArray.AddRange(array);
				return sortedArray;
			}
		}

		/// <summary>
		/// Gets destination services and UpdateProgressmaster object for usage with target printer.
		/// </summary>
		public UpdateProgressParams GetCopier()
		{
			List<IMultiSetCopier> copierList = new List<IMultiSetCopier>();
			copierList.Add(copier);
			this.InitCopiersAndServices(copierList);

			CompositeSettingsService compositeSettingsService = new CompositeSettingsService();

			Dictionary<String, List<IMultiSetService>> _deviceGroupsAndCopiers = new Dictionary<string, List<IMultiSetService>>();
			_deviceGroupsAndCopiers.Add(modelName, this.Services);

			compositeSettingsService.SetDeviceGroupsAndCopiers(_deviceGroupsAndCopiers);

			compositeSettingsService.SetDestinationType(modelName);

			UpdateProgressParams updateProgressParams = new UpdateProgressParams(new ServiceMessageSaver(), new System.Threading.ManualResetEvent(false), false);
			compositeSettingsService.SetSourceFile(null,updateProgressParams);
			compositeSettingsService.SetSourceFile(fileName, updateProgressParams);

			return updateProgressParams;
		}
	}

	public class WizardParameters
	{
		private int selectedTargetDeviceIndex;
		private string selectedDeviceId;
		private string selectedDeviceGroup;
		private bool isCorrectFileType;

		public string SelectedDeviceGroup
		{
			get { return selectedDeviceGroup; }
			set { selectedDeviceGroup = value; }
		}

		public string SelectedDeviceId
		{
			get { return selectedDeviceId; }
			set { selectedDeviceId = value; }
		}

		public int SelectedTargetDeviceIndex
		{
			get { return selectedTargetDeviceIndex; }
			set { selectedTargetDeviceIndex = value; }
		}

		public bool IsCorrectFileType
		{
			get { return isCorrectFileType; }
			set { isCorrectFileType = value; }
		}
	}	
}
