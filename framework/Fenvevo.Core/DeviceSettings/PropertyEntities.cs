using System;
using System.Collections.Generic;

namespace Fenvevo.Device.Services.DeviceSettings
{
    /// <summary>
    /// Generations of device the property dialogs tell apart. The names of the account controller's
    /// model generations (Unknown, SF, WC1, WC2, WC3, GDI3) parse into it; the SFP ones are bits.
    /// </summary>
    [Flags]
    public enum DeviceGeneration
    {
        None = 0,
        Unknown = 0,
        SF = 1,
        SFP = 2,
        SFP6 = 4,
        SFP7 = 8,
        SFP8 = 16,
        B1 = 32,
        WC1 = 64,
        WC2 = 128,
        WC3 = 256,
        GDI3 = 512
    }

    /// <summary>
    /// One property of a section: its id (the Tag of the panel that shows it), value and access.
    /// </summary>
    public class PropertyEntity
    {
        /// <summary>
        /// Two names for each access: Read/ReadOnly, ReadWrite/Set, NotAvailable/Unknown.
        /// </summary>
        public enum PropertyAccess
        {
            NotAvailable = 0,
            Unknown = 0,
            Read = 1,
            ReadOnly = 1,
            ReadWrite = 2,
            Set = 2
        }

        public PropertyEntity(int id)
        {
            PropertyID = id;
            Available = true;
        }

        public int PropertyID { get; private set; }
        public object Value { get; set; }
        public PropertyAccess Access { get; set; }
        public bool Available { get; set; }
        public int PropertyAccessID { get; set; }
        public bool ReadOnlyAvailableInMultiSet { get; set; }
        public bool IsChanged { get; set; }
        public bool IsPropertyRendered { get; set; }
    }

    /// <summary>
    /// A property chosen from a list of values.
    /// </summary>
    public class ListPropertyEntity : PropertyEntity
    {
        public ListPropertyEntity(int id) : base(id) { }
        public List<string> Values { get; set; }
    }

    /// <summary>
    /// A number within MinValue..MaxValue; LimitPropertyId names the property that bounds it.
    /// </summary>
    public class TrackBarPropertyEntity : PropertyEntity
    {
        public TrackBarPropertyEntity(int id) : base(id) { }
        public int MinValue { get; set; }
        public int MaxValue { get; set; }
        public int LimitPropertyId { get; set; }
    }

    /// <summary>
    /// The properties of one section of a property dialog.
    /// </summary>
    public class SectionEntity
    {
        private readonly List<PropertyEntity> properties = new List<PropertyEntity>();

        public bool IsSectionAvailable { get; set; }

        public IEnumerable<PropertyEntity> Properties
        {
            get { return properties; }
        }

        public void AddProperties(params PropertyEntity[] entities)
        {
            properties.AddRange(entities);
        }

        public void AddProperties(IEnumerable<PropertyEntity> entities)
        {
            properties.AddRange(entities);
        }
    }

    /// <summary>
    /// Sent with DEVICE_SETTINGS_RESULT when a controller saved a property.
    /// </summary>
    public class UIResultEventArgs : EventArgs
    {
        public PropertyEntity PropertyEntity { get; set; }
        public bool Result { get; set; }
        public string DeviceID { get; set; }
    }

    /// <summary>
    /// What a property dialog asks of the controller that reads and writes its properties.
    /// </summary>
    public interface IPropertyController
    {
        DeviceGeneration GetDeviceGeneration();
        SectionEntity CheckSection(SectionEntity section);
        void ClearCache();
        void LoadSingleProperty(PropertyEntity property);
        object SaveSingleProperty(PropertyEntity property);
    }

    public abstract class PropertyControllerBase : IPropertyController
    {
        public abstract DeviceGeneration GetDeviceGeneration();
        public abstract SectionEntity CheckSection(SectionEntity section);
        public abstract void ClearCache();
        public abstract void LoadSingleProperty(PropertyEntity property);
        public abstract void LoadSinglePropertyBaseOnly(PropertyEntity property);
        public abstract object SaveSingleProperty(PropertyEntity property);
    }
}
