using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Services.MultiSetService
{
    /// <summary>
    /// Holds one setting of a template: read from a file for a model.
    /// </summary>
    public interface IMultiSetService
    {
        void SetDestinationType(string modelName);
        void SetSourceFile(string fileName);
    }

    /// <summary>
    /// A progress sender without a window: keeps the result and the detail rows it is told.
    /// </summary>
    public class ServiceMessageSaver : IProgressSender
    {
        public readonly List<string[]> Rows = new List<string[]>();

        public bool IsCanceled { get; set; }
        public object Result { get; set; }
        public void CloseProgress() { }
        public void ThreadFinished() { }
        public void ThreadFinished(bool fillProgress) { }
        public void OpenDetails() { }
        public void SetHeaderText(string text) { }
        public void SetWindowCaption(string caption) { }
        public void SetProgressMaximum(int maximum) { }
        public void SetProgressType(ProgressBarStyle style) { }
        public void IncrementProgress() { }
        public void IncrementProgress(int step) { }
        public void SendProgress(int value) { }
        public void AddDetailsRow(string[] columns, ProgressSenderIconList icon) { lock (Rows) Rows.Add(columns); }
        public object InvokeMethod(Delegate method, object[] args) { return method.DynamicInvoke(args); }
    }

    /// <summary>
    /// The parameters of a service job: its messages, the event set when it ends and its result.
    /// </summary>
    public class UpdateProgressParams
    {
        public UpdateProgressParams(ServiceMessageSaver messages, ManualResetEvent finishEvent, bool isCanceled)
        {
            ProgresssSender = messages;
            FinishEvent = finishEvent;
            messages.IsCanceled = isCanceled;
        }

        public ServiceMessageSaver ProgresssSender { get; private set; }
        public ManualResetEvent FinishEvent { get; private set; }
        public object Result { get; set; }
    }

    /// <summary>
    /// The services of device groups used as one.
    /// </summary>
    public class CompositeSettingsService
    {
        private Dictionary<string, List<IMultiSetService>> groups = new Dictionary<string, List<IMultiSetService>>();
        private string modelName;

        public void SetDeviceGroupsAndCopiers(Dictionary<string, List<IMultiSetService>> deviceGroupsAndServices)
        {
            groups = deviceGroupsAndServices;
        }

        public void SetDestinationType(string model)
        {
            modelName = model;
        }

        /// <summary>
        /// Every service of the destination group (of all groups when none is set) reads the file; the result is the list
        /// of services, or on failure the exception in ProgresssSender.Result. A null file only resets.
        /// </summary>
        public void SetSourceFile(string fileName, UpdateProgressParams parameters)
        {
            if (string.IsNullOrEmpty(fileName))
                return;
            List<IMultiSetService> services = new List<IMultiSetService>();
            foreach (KeyValuePair<string, List<IMultiSetService>> group in groups)
                if (modelName == null || group.Key == modelName)
                    services.AddRange(group.Value);
            try
            {
                foreach (IMultiSetService service in services)
                {
                    service.SetDestinationType(modelName);
                    service.SetSourceFile(fileName);
                }
                parameters.Result = services;
            }
            catch (Exception ex)
            {
                parameters.ProgresssSender.Result = ex;
            }
            parameters.FinishEvent.Set();
        }
    }
}
