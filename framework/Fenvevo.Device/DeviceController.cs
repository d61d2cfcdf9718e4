using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController
{
    /// <summary>
    /// The model list shipped with the setup tool (..\system\Device.Base\def\common\ModelGroup.xml beside the program):
    /// each model element names the model, its first child the device file (the model group) and its attributes the
    /// generation and the properties its controller answers; oem children map an OEM brand's name onto the model.
    /// </summary>
    public class ModelHandler
    {
        public const string MODEL_FILE = @"..\system\Device.Base\def\common\ModelGroup.xml";

        private static ModelHandler instance;
        private readonly Hashtable modelTable = new Hashtable();

        public class Model
        {
            public string Name { get; internal set; }
            public string DevFile { get; internal set; }
            public string Generation { get; internal set; }
            internal readonly Dictionary<int, string> Properties = new Dictionary<int, string>();
        }

        /// <summary>
        /// The OEM brands' model names: brand, then OEM name to the model's own name.
        /// </summary>
        public class OemModelHandler
        {
            public static OemModelHandler Instance { get { return getModelHandler().oem; } }
            public Dictionary<string, Dictionary<string, string>> OemToJalrovikModelNameMapping { get; private set; }

            internal OemModelHandler()
            {
                OemToJalrovikModelNameMapping = new Dictionary<string, Dictionary<string, string>>();
            }
        }

        private readonly OemModelHandler oem = new OemModelHandler();

        public IDictionary ModelTable { get { return modelTable; } }

        public static ModelHandler getModelHandler()
        {
            if (instance == null)
                instance = new ModelHandler(Path.Combine(Path.GetDirectoryName(typeof(ModelHandler).Assembly.Location), MODEL_FILE));
            return instance;
        }

        private ModelHandler(string file)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(XmlReader.Create(file, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, IgnoreComments = true }));
            foreach (XmlElement element in doc.DocumentElement.SelectNodes("model"))
            {
                Model model = new Model { Name = element.GetAttribute("name"), DevFile = element.FirstChild.InnerText, Generation = element.GetAttribute("generation") };
                if (element.HasAttribute("inbox-es"))
                    model.Properties[DeviceProperty.CanSelectInboxES] = element.GetAttribute("inbox-es");
                modelTable[model.Name] = model;
                foreach (XmlElement name in element.SelectNodes("oem"))
                {
                    Dictionary<string, string> brand;
                    if (!oem.OemToJalrovikModelNameMapping.TryGetValue(name.GetAttribute("brand"), out brand))
                        oem.OemToJalrovikModelNameMapping[name.GetAttribute("brand")] = brand = new Dictionary<string, string>();
                    brand[name.GetAttribute("name")] = model.Name;
                }
            }
        }
    }

    /// <summary>
    /// A property's answer: its values.
    /// </summary>
    public class RequestResult
    {
        public IList VectorValue { get; set; }
    }

    /// <summary>
    /// A model's controller: answers the model's properties.
    /// </summary>
    public interface IDeviceController
    {
        object GetProperty(int propertyId);
    }

    /// <summary>
    /// The device controllers of the model list: a model's generation and its controller. Without a connection the
    /// controller answers from the model list.
    /// </summary>
    public class DeviceController : IDeviceController
    {
        private readonly ModelHandler.Model model;

        private DeviceController(ModelHandler.Model model)
        {
            this.model = model;
        }

        private static ModelHandler.Model Find(string modelName)
        {
            return modelName == null ? null : ModelHandler.getModelHandler().ModelTable[modelName] as ModelHandler.Model;
        }

        /// <summary>The model's generation ("SF", "WC1", "WC2", "WC3"), "" for a model not in the list.</summary>
        public static string GetDeviceGeneration(string modelName)
        {
            ModelHandler.Model model = Find(modelName);
            return model == null ? "" : model.Generation;
        }

        public static IDeviceController GetController(string modelName, AdaptorParams connection)
        {
            ModelHandler.Model model = Find(modelName);
            if (model == null)
                throw new ArgumentException("Unknown model " + modelName);
            return new DeviceController(model);
        }

        /// <summary>The property's value from the model list, or null when the model has none.</summary>
        public object GetProperty(int propertyId)
        {
            string value;
            return model.Properties.TryGetValue(propertyId, out value) ? new RequestResult { VectorValue = new[] { value } } : null;
        }
    }
}
