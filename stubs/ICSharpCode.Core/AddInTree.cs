// Stand-in for ICSharpCode.Core (not served by any registry): the add-in tree read from AddIns/*.addin.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;

namespace ICSharpCode.Core
{
    /// <summary>
    /// One add-in file: its name and attributes (such as activator), its assemblies (paths relative to the file).
    /// </summary>
    public class AddIn
    {
        private readonly List<Assembly> assemblies = new List<Assembly>();

        public string Name { get; private set; }
        public string FileName { get; private set; }
        public Properties Properties { get; private set; }

        public List<Assembly> Assemblies
        {
            get { return assemblies; }
        }

        internal AddIn(string fileName, XmlElement root)
        {
            FileName = fileName;
            Name = root.GetAttribute("name");
            Properties = new Properties();
            foreach (XmlAttribute attribute in root.Attributes)
                Properties[attribute.Name] = attribute.Value;
        }

        /// <summary>
        /// Creates an object of a class of the add-in's assemblies (non-public constructors too).
        /// </summary>
        public object CreateObject(string className)
        {
            foreach (Assembly assembly in assemblies)
            {
                Type type = assembly.GetType(className);
                if (type != null)
                    return System.Activator.CreateInstance(type, true);
            }
            Type anyType = Type.GetType(className);
            if (anyType != null)
                return System.Activator.CreateInstance(anyType, true);
            throw new TypeLoadException("Class " + className + " not found in add-in " + Name);
        }
    }

    /// <summary>
    /// Builds an item from a codon (menu item, toolbar item, class, ...). HandleConditions: the item
    /// follows its codon's conditions itself, so it is built even while they exclude it.
    /// </summary>
    public interface IDoozer
    {
        bool HandleConditions { get; }
        object BuildItem(object caller, Codon codon, ArrayList subItems);
    }

    /// <summary>
    /// An element of an add-in path with its attributes and the conditions around it.
    /// </summary>
    public class Codon
    {
        public AddIn AddIn { get; private set; }
        public string Name { get; private set; }
        public Properties Properties { get; private set; }
        public Condition[] Conditions { get; private set; }
        internal AddInTreeNode SubItems;

        public string Id
        {
            get { return Properties["id"]; }
        }

        internal Codon(AddIn addIn, string name, Properties properties, Condition[] conditions)
        {
            AddIn = addIn;
            Name = name;
            Properties = properties;
            Conditions = conditions;
        }

        public ConditionFailedAction GetFailedAction(object caller)
        {
            return Condition.GetFailedAction(Conditions, caller);
        }

        public object BuildItem(object caller, ArrayList subItems)
        {
            return Doozer.BuildItem(caller, this, subItems);
        }

        internal IDoozer Doozer
        {
            get
            {
                IDoozer doozer;
                if (!AddInTree.Doozers.TryGetValue(Name, out doozer))
                    throw new InvalidOperationException("No doozer for codon " + Name);
                return doozer;
            }
        }

        public ArrayList BuildSubItems(object caller)
        {
            return SubItems == null ? new ArrayList() : SubItems.BuildChildItems(caller);
        }
    }

    public class AddInTreeNode
    {
        private readonly List<Codon> codons = new List<Codon>();

        public List<Codon> Codons
        {
            get { return codons; }
        }

        /// <summary>
        /// Builds the items of the codons whose conditions do not exclude them (or that follow their conditions themselves).
        /// </summary>
        public ArrayList BuildChildItems(object caller)
        {
            ArrayList items = new ArrayList();
            foreach (Codon codon in Ordered())
            {
                if (!codon.Doozer.HandleConditions && codon.GetFailedAction(caller) == ConditionFailedAction.Exclude)
                    continue;
                object item = codon.BuildItem(caller, codon.BuildSubItems(caller));
                if (item != null)
                    items.Add(item);
            }
            return items;
        }

        /// <summary>
        /// The codons in the order of the add-in files, each one with insertafter="id" moved after that codon.
        /// </summary>
        private List<Codon> Ordered()
        {
            // Only insertafter is honored, against a single id, and one with no match goes last;
            // the library also sorts by insertbefore.
            List<Codon> ordered = codons.FindAll(codon => !codon.Properties.Contains("insertafter"));
            foreach (Codon codon in codons.FindAll(c => c.Properties.Contains("insertafter")))
            {
                int index = ordered.FindIndex(other => other.Id == codon.Properties["insertafter"]);
                ordered.Insert(index < 0 ? ordered.Count : index + 1, codon);
            }
            return ordered;
        }
    }

    public class TreePathNotFoundException : Exception
    {
        public TreePathNotFoundException(string path)
            : base("Treepath not found: " + path)
        {
        }
    }

    /// <summary>
    /// The tree of paths and codons of all loaded add-in files.
    /// </summary>
    public static class AddInTree
    {
        private static readonly List<AddIn> addIns = new List<AddIn>();
        private static readonly Dictionary<string, AddInTreeNode> nodes = new Dictionary<string, AddInTreeNode>();
        private static readonly Dictionary<string, IConditionEvaluator> conditionEvaluators = new Dictionary<string, IConditionEvaluator>();
        private static readonly Dictionary<string, IDoozer> doozers = new Dictionary<string, IDoozer>();

        static AddInTree()
        {
            // Only the Class and MenuItem doozers are registered here; the library's tree also
            // registers others, such as ToolbarItem, String, Icon and Include, so codons of those
            // kinds throw when built in this stub.
            doozers["Class"] = new ClassDoozer();
            doozers["MenuItem"] = new MenuItemDoozer();
        }

        public static List<AddIn> AddIns
        {
            get { return addIns; }
        }

        public static Dictionary<string, IConditionEvaluator> ConditionEvaluators
        {
            get { return conditionEvaluators; }
        }

        public static Dictionary<string, IDoozer> Doozers
        {
            get { return doozers; }
        }

        /// <summary>
        /// Reads every *.addin file of a folder.
        /// </summary>
        public static void Load(string addInDirectory)
        {
            string[] files = Directory.GetFiles(addInDirectory, "*.addin");
            Array.Sort(files, StringComparer.OrdinalIgnoreCase);
            foreach (string file in files)
                LoadFile(file);
        }

        /// <summary>
        /// Reads one add-in file: its assemblies, condition evaluators and paths.
        /// </summary>
        public static void LoadFile(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            AddIn addIn = new AddIn(fileName, doc.DocumentElement);
            foreach (XmlElement import in doc.DocumentElement.SelectNodes("Runtime/Import"))
            {
                string path = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(fileName)), import.GetAttribute("assembly"));
                // Each assembly is loaded as soon as its add-in file is read here, whereas the
                // library loads an add-in's assemblies only when they are first needed.
                Assembly assembly = Assembly.LoadFrom(path);
                addIn.Assemblies.Add(assembly);
                // Only ConditionEvaluator entries are read under Import; Doozer entries, which the
                // library registers as well, are ignored here.
                foreach (XmlElement evaluator in import.SelectNodes("ConditionEvaluator"))
                    conditionEvaluators[evaluator.GetAttribute("name")] =
                        (IConditionEvaluator)addIn.CreateObject(evaluator.GetAttribute("class"));
            }
            foreach (XmlElement path in doc.DocumentElement.SelectNodes("Path"))
                AddCodons(addIn, GetOrCreateNode(path.GetAttribute("name")), path, new List<Condition>());
            addIns.Add(addIn);
        }

        private static AddInTreeNode GetOrCreateNode(string path)
        {
            AddInTreeNode node;
            if (!nodes.TryGetValue(path, out node))
                nodes[path] = node = new AddInTreeNode();
            return node;
        }

        private static void AddCodons(AddIn addIn, AddInTreeNode node, XmlElement parent, List<Condition> conditions)
        {
            foreach (XmlNode child in parent.ChildNodes)
            {
                XmlElement element = child as XmlElement;
                if (element == null)
                    continue;
                Properties properties = new Properties();
                foreach (XmlAttribute attribute in element.Attributes)
                    properties[attribute.Name] = attribute.Value;
                // Only plain Condition elements are handled here; ComplexCondition, with its And,
                // Or and Not parts, which the library also reads, is stored as an ordinary codon.
                if (element.Name == "Condition")
                {
                    Condition condition = new Condition(properties["name"], properties);
                    if (properties.Contains("action"))
                        condition.Action = (ConditionFailedAction)Enum.Parse(typeof(ConditionFailedAction), properties["action"]);
                    List<Condition> inner = new List<Condition>(conditions);
                    inner.Add(condition);
                    AddCodons(addIn, node, element, inner);
                    continue;
                }
                Codon codon = new Codon(addIn, element.Name, properties, conditions.ToArray());
                node.Codons.Add(codon);
                if (element.HasChildNodes)
                {
                    // Nested codons are kept on this codon here; the library files them under a
                    // path made of the parent path and the codon's id, so other add-ins can add to
                    // them.
                    codon.SubItems = new AddInTreeNode();
                    AddCodons(addIn, codon.SubItems, element, new List<Condition>());
                }
            }
        }

        public static AddInTreeNode GetTreeNode(string path)
        {
            return GetTreeNode(path, true);
        }

        public static AddInTreeNode GetTreeNode(string path, bool throwOnNotFound)
        {
            AddInTreeNode node;
            if (nodes.TryGetValue(path, out node))
                return node;
            if (throwOnNotFound)
                throw new TreePathNotFoundException(path);
            return null;
        }

        public static ArrayList BuildItems(string path, object caller, bool throwOnNotFound)
        {
            AddInTreeNode node = GetTreeNode(path, throwOnNotFound);
            return node == null ? new ArrayList() : node.BuildChildItems(caller);
        }
    }

    /// <summary>
    /// Creates an object of the codon's class attribute.
    /// </summary>
    public class ClassDoozer : IDoozer
    {
        public bool HandleConditions
        {
            get { return false; }
        }

        public object BuildItem(object caller, Codon codon, ArrayList subItems)
        {
            return codon.AddIn.CreateObject(codon.Properties["class"]);
        }
    }
}
