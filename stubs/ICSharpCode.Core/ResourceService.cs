// Stand-in for ICSharpCode.Core (not served by any registry): strings and images from registered resources.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Text.RegularExpressions;

namespace ICSharpCode.Core
{
    public class ResourceNotFoundException : Exception
    {
        public ResourceNotFoundException(string resource)
            : base("Resource not found : " + resource)
        {
        }
    }

    /// <summary>
    /// Looks strings and images up in the resource managers that the add-ins register.
    /// </summary>
    public static class ResourceService
    {
        private static readonly List<ResourceManager> strings = new List<ResourceManager>();
        private static readonly List<ResourceManager> images = new List<ResourceManager>();

        public static void RegisterNeutralStrings(ResourceManager stringManager)
        {
            lock (strings) { strings.Add(stringManager); }
        }

        public static void RegisterNeutralImages(ResourceManager imageManager)
        {
            lock (images) { images.Add(imageManager); }
        }

        /// <summary>
        /// Only the neutral managers are searched, newest first; the library's ResourceService
        /// first tries the strings of the chosen UI language.
        /// </summary>
        public static string GetString(string name)
        {
            lock (strings)
            {
                for (int i = strings.Count - 1; i >= 0; i--)
                {
                    string text = Lookup(() => strings[i].GetString(name)) as string;
                    if (text != null)
                        return text;
                }
            }
            throw new ResourceNotFoundException("string >" + name + "<");
        }

        public static Bitmap GetBitmap(string name)
        {
            lock (images)
            {
                for (int i = images.Count - 1; i >= 0; i--)
                {
                    Bitmap bitmap = Lookup(() => images[i].GetObject(name)) as Bitmap;
                    if (bitmap != null)
                        return bitmap;
                }
            }
            throw new ResourceNotFoundException("icon >" + name + "<");
        }

        private static object Lookup(Func<object> lookup)
        {
            try
            {
                return lookup();
            }
            catch (MissingManifestResourceException)
            {
                return null;
            }
        }

        /// <summary>
        /// Replaces each ${res:key} in a text with the registered string.
        /// </summary>
        public static string Parse(string text)
        {
            if (text == null)
                return null;
            // Only ${res:key} tags are expanded here; the library's string parser also expands
            // other tag kinds.
            return Regex.Replace(text, @"\$\{res:([^}]+)\}", m => GetString(m.Groups[1].Value));
        }
    }
}
