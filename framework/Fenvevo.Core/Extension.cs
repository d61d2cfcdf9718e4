using System;
using System.Collections.Generic;
using ICSharpCode.Core;

namespace Fenvevo.Core.Extension
{
    /// <summary>
    /// The start-up class of a plug-in, named by the activator attribute of its add-in file.
    /// </summary>
    public interface IActivator
    {
        object Owner { get; set; }
        event EventHandler OwnerChanged;
        void Initialize(Dictionary<string, string[]> args);
        void Start(Dictionary<string, string[]> args);
        void Stop(Dictionary<string, string[]> args);
    }

    /// <summary>
    /// Creates the activator of each loaded add-in and passes the start and stop calls on.
    /// </summary>
    public static class PluginManager
    {
        private static readonly List<IActivator> activators = new List<IActivator>();

        public static List<IActivator> Activators
        {
            get { return activators; }
        }

        public static void Initialize(object owner, Dictionary<string, string[]> args)
        {
            foreach (AddIn addIn in AddInTree.AddIns)
            {
                string className = addIn.Properties["activator"];
                if (string.IsNullOrEmpty(className))
                    continue;
                IActivator activator = (IActivator)addIn.CreateObject(className);
                activator.Owner = owner;
                activator.Initialize(args);
                activators.Add(activator);
            }
        }

        public static void Start(Dictionary<string, string[]> args)
        {
            foreach (IActivator activator in activators)
                activator.Start(args);
        }

        public static void Stop(Dictionary<string, string[]> args)
        {
            for (int i = activators.Count - 1; i >= 0; i--)
                activators[i].Stop(args);
            activators.Clear();
        }
    }
}
