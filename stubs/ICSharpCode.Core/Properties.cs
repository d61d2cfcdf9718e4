// Stand-in for ICSharpCode.Core (not served by any registry): the keyed settings bag.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Xml;

namespace ICSharpCode.Core
{
    /// <summary>
    /// A keyed bag of values; values are kept as strings or as nested Properties and saved as XML.
    /// </summary>
    public class Properties
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public string this[string key]
        {
            get
            {
                object value;
                lock (values)
                {
                    values.TryGetValue(key, out value);
                }
                return value == null ? null : value.ToString();
            }
            set { Set(key, value); }
        }

        public ICollection<string> Keys
        {
            get { lock (values) { return new List<string>(values.Keys); } }
        }

        public bool Contains(string key)
        {
            lock (values) { return values.ContainsKey(key); }
        }

        public void Remove(string key)
        {
            lock (values) { values.Remove(key); }
        }

        public void Add(string key, string value)
        {
            Set(key, value);
        }

        public object Get(string key)
        {
            lock (values)
            {
                object value;
                return values.TryGetValue(key, out value) ? value : null;
            }
        }

        public T Get<T>(string key, T defaultValue)
        {
            object value = Get(key);
            if (value == null)
                return defaultValue;
            if (value is T)
                return (T)value;
            if (value is string)
            {
                TypeConverter converter = TypeDescriptor.GetConverter(typeof(T));
                return (T)converter.ConvertFromInvariantString((string)value);
            }
            return defaultValue;
        }

        /// <summary>
        /// No PropertyChanged event is raised here, unlike the library's Properties, which notifies
        /// listeners when Set changes a value.
        /// </summary>
        public void Set<T>(string key, T value)
        {
            lock (values)
            {
                if (value == null)
                    values.Remove(key);
                else if (value is Properties)
                    values[key] = value;
                else
                    values[key] = TypeDescriptor.GetConverter(typeof(T)).ConvertToInvariantString(value);
            }
        }

        public void WriteProperties(XmlWriter writer)
        {
            lock (values)
            {
                foreach (KeyValuePair<string, object> pair in values)
                {
                    Properties nested = pair.Value as Properties;
                    if (nested != null)
                    {
                        writer.WriteStartElement("Properties");
                        writer.WriteAttributeString("name", pair.Key);
                        nested.WriteProperties(writer);
                        writer.WriteEndElement();
                    }
                    else
                    {
                        writer.WriteStartElement("Property");
                        writer.WriteAttributeString("key", pair.Key);
                        writer.WriteAttributeString("value", (string)pair.Value);
                        writer.WriteEndElement();
                    }
                }
            }
        }

        public static Properties ReadFromElement(XmlElement element)
        {
            Properties properties = new Properties();
            foreach (XmlNode node in element.ChildNodes)
            {
                XmlElement child = node as XmlElement;
                if (child == null)
                    continue;
                if (child.Name == "Properties")
                    properties.values[child.GetAttribute("name")] = ReadFromElement(child);
                else if (child.Name == "Property")
                    properties.values[child.GetAttribute("key")] = child.GetAttribute("value");
            }
            return properties;
        }

        public void Save(string fileName)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(fileName, settings))
            {
                writer.WriteStartElement("Properties");
                WriteProperties(writer);
                writer.WriteEndElement();
            }
        }

        public static Properties Load(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            return ReadFromElement(doc.DocumentElement);
        }

        public override string ToString()
        {
            return "[Properties: " + string.Join(", ", Keys) + "]";
        }
    }

    /// <summary>
    /// The program's settings, kept in one Properties file.
    /// </summary>
    public static class PropertyService
    {
        private static Properties properties = new Properties();
        private static string fileName;

        public static string ConfigFile
        {
            get { return fileName; }
        }

        /// <summary>
        /// The file path is given directly and a missing file gives empty settings; the library's
        /// PropertyService reads its file from the configuration folder set at start-up and falls
        /// back to the data folder.
        /// </summary>
        public static void Load(string file)
        {
            fileName = file;
            properties = System.IO.File.Exists(file) ? Properties.Load(file) : new Properties();
        }

        public static void Save()
        {
            if (fileName != null)
                properties.Save(fileName);
        }

        public static string Get(string key)
        {
            return properties[key];
        }

        public static T Get<T>(string key, T defaultValue)
        {
            return properties.Get(key, defaultValue);
        }

        public static void Set<T>(string key, T value)
        {
            properties.Set(key, value);
        }
    }
}
