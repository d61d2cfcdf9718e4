using System;
using System.Collections.Generic;
using Fenvevo.Device.Services.MultiSetService;

namespace Fenvevo.Device.Applications.CommonMultiSet.Copiers
{
    /// <summary>
    /// A multi-set copier: copies one setting from a source (a device, a template file, or nothing: new) to targets
    /// (devices of one model and/or a template file), after the user may view and edit it.
    /// </summary>
    public interface IMultiSetCopier
    {
        string Name { get; }
        string SourceFileFilter { get; }
        string DestinationFileFilter { get; }
        bool IsSupportedBySource { get; }
        bool IsSupportedByDestination { get; }
        bool IsServiceInitialized { get; }
        void ViewAndEdit();
        void SetSourceDevice(string deviceId);
        void SetSourceFile(string fileName);
        bool IsCorrectFileType(string fileName);
        void SetDestinationType(string modelName);
        void ClearDestinationDevices();
        void AddDestinationDevice(string deviceId);
        void SetDestinationDevices(IEnumerable<string> deviceIds);
        void SetDestinationFile(string fileName);
        void Copy();
        void PreCopy();
    }

    /// <summary>
    /// A copier that the template editor shows: it keeps the service that holds its setting.
    /// </summary>
    public abstract class MultiSetUIService : IMultiSetCopier
    {
        public IMultiSetService MultiSetService { get; private set; }
        public void SetMultiSetService(IMultiSetService service) { MultiSetService = service; }
        public virtual bool IsServiceInitialized { get { return MultiSetService != null; } }

        public abstract string Name { get; }
        public abstract string SourceFileFilter { get; }
        public abstract string DestinationFileFilter { get; }
        public abstract bool IsSupportedBySource { get; }
        public abstract bool IsSupportedByDestination { get; }
        public abstract void ViewAndEdit();
        public abstract void SetSourceDevice(string deviceId);
        public abstract void SetSourceFile(string fileName);
        public abstract bool IsCorrectFileType(string fileName);
        public abstract void SetDestinationType(string modelName);
        public abstract void ClearDestinationDevices();
        public abstract void AddDestinationDevice(string deviceId);
        public abstract void SetDestinationDevices(IEnumerable<string> deviceIds);
        public abstract void SetDestinationFile(string fileName);
        public abstract void Copy();
        public abstract void PreCopy();
    }

    /// <summary>
    /// The base of the accounting copiers: each keeps its setting itself, so it is its own service.
    /// </summary>
    public abstract class AccountBaseCopier : MultiSetUIService, IMultiSetService
    {
        protected AccountBaseCopier()
        {
            SetMultiSetService(this);
        }

        public virtual bool IsSupportedAsSourceDevice(string deviceId)
        {
            return false;
        }
    }

    /// <summary>
    /// A copier whose targets may keep or lose their present settings.
    /// </summary>
    public interface IAddableSettingsCopier
    {
        bool DeletePreviousSettings { get; set; }
    }

    /// <summary>
    /// What the CSV mapping step needs of a copier: the value type whose fields the columns map to.
    /// </summary>
    public interface IMapper
    {
        string CustomTitle1 { get; }
        string CustomTitle2 { get; }
        Type GetValueType { get; }
        List<string> InvisibleProperties { get; }
        List<string> RequiredProperties { get; }
        List<List<string>> GetMappedContent(List<List<string>> mappedList);
        List<MappedFieldChecker> mappedFieldCheckerList { get; }
    }

    /// <summary>
    /// A check of a mapped column's values (no copier defines one).
    /// </summary>
    public class MappedFieldChecker
    {
    }

    /// <summary>
    /// The source could not be read (device not reached, file refused, cancelled).
    /// </summary>
    public class SourceCommunicationException : Exception
    {
    }

    /// <summary>
    /// No copier takes the given file.
    /// </summary>
    public class NoSuitableFilesException : Exception
    {
    }

    /// <summary>
    /// Several copiers of device groups used as one: each call goes to the selected copiers.
    /// </summary>
    public class MultiSetCompositeCopier : IMultiSetCopier
    {
        public MultiSetCompositeCopier()
        {
            GroupsCopiers = new Dictionary<string, List<IMultiSetCopier>>();
            SelectedCopiers = new List<IMultiSetCopier>();
        }

        public Dictionary<string, List<IMultiSetCopier>> GroupsCopiers { get; private set; }
        public List<IMultiSetCopier> SelectedCopiers { get; private set; }

        public void SetEmptyGroupsAndCopiers(string group, List<IMultiSetCopier> copiers)
        {
            GroupsCopiers[group] = copiers;
            SelectedCopiers = copiers;
        }

        public string Name { get { return string.Join(",", SelectedCopiers.ConvertAll(c => c.Name)); } }
        public string SourceFileFilter { get { return SelectedCopiers.Count == 1 ? SelectedCopiers[0].SourceFileFilter : null; } }
        public string DestinationFileFilter { get { return SelectedCopiers.Count == 1 ? SelectedCopiers[0].DestinationFileFilter : null; } }
        public bool IsSupportedBySource { get { return SelectedCopiers.TrueForAll(c => c.IsSupportedBySource); } }
        public bool IsSupportedByDestination { get { return SelectedCopiers.TrueForAll(c => c.IsSupportedByDestination); } }
        public bool IsServiceInitialized { get { return SelectedCopiers.Exists(c => c.IsServiceInitialized); } }
        public bool IsCorrectFileType(string fileName) { return SelectedCopiers.Exists(c => c.IsCorrectFileType(fileName)); }
        public void ViewAndEdit() { SelectedCopiers.ForEach(c => c.ViewAndEdit()); }
        public void SetSourceDevice(string deviceId) { SelectedCopiers.ForEach(c => c.SetSourceDevice(deviceId)); }
        public void SetDestinationType(string modelName) { SelectedCopiers.ForEach(c => c.SetDestinationType(modelName)); }
        public void ClearDestinationDevices() { SelectedCopiers.ForEach(c => c.ClearDestinationDevices()); }
        public void AddDestinationDevice(string deviceId) { SelectedCopiers.ForEach(c => c.AddDestinationDevice(deviceId)); }
        public void SetDestinationDevices(IEnumerable<string> deviceIds) { SelectedCopiers.ForEach(c => c.SetDestinationDevices(deviceIds)); }
        public void SetDestinationFile(string fileName) { SelectedCopiers.ForEach(c => c.SetDestinationFile(fileName)); }
        public void Copy() { SelectedCopiers.ForEach(c => c.Copy()); }
        public void PreCopy() { SelectedCopiers.ForEach(c => c.PreCopy()); }

        /// <summary>
        /// Each selected copier reads the file; when none takes it, NoSuitableFilesException.
        /// </summary>
        public void SetSourceFile(string fileName)
        {
            bool taken = false;
            foreach (IMultiSetCopier copier in SelectedCopiers)
            {
                try
                {
                    copier.SetSourceFile(fileName);
                    taken = true;
                }
                catch (SourceCommunicationException)
                {
                }
            }
            if (!taken)
                throw new NoSuitableFilesException();
        }
    }
}
