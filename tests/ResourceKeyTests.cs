using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Fenvevo.Tests
{
    /// <summary>
    /// The keys that the sources look up by name are held by a shipped resource: ${res:…} in add-in files and code,
    /// LocalizeManager.GetLocalized, ResourceService.GetString and new LocalizedString by a string resource that an
    /// activator registers or the framework's common strings (matched whatever the case), a resource class's GetString
    /// by its own .resx.
    /// </summary>
    public class ResourceKeyTests
    {
        [Fact]
        public void EveryKeyLookedUpIsHeld()
        {
            string root = Path.GetDirectoryName(Path.GetDirectoryName(typeof(ResourceKeyTests).Assembly.Location));
            List<string> files = Directory.GetFiles(root, "*", SearchOption.AllDirectories)
                .Where(f => Regex.IsMatch(f.Substring(root.Length), @"^/(?!(tests|stubs|system|\.git)/)[^/]+/") && !Regex.IsMatch(f, @"/(obj|bin)/")).ToList();
            Func<string, string> text = File.ReadAllText;
            Func<string, IEnumerable<string>> held = resx => Regex.Matches(text(resx), "<data name=\"([^\"]+)\"").Cast<Match>().Select(m => m.Groups[1].Value);
            string[] resxFiles = files.Where(f => f.EndsWith(".resx")).ToArray();
            Func<string, string> part = f => f.Substring(root.Length + 1).Split('/')[0];
            // registered by an activator: new ResourceManager(typeof(X)) in a file that registers strings, X.resx of its part
            HashSet<string> registered = new HashSet<string>(files.Where(f => f.EndsWith(".cs") && text(f).Contains("RegisterNeutralStrings("))
                .SelectMany(f => Regex.Matches(text(f), @"new ResourceManager\(typeof\((?:\w+\.)*(\w+)\)\)").Cast<Match>()
                    .SelectMany(m => resxFiles.Where(r => part(r) == part(f) && Path.GetFileNameWithoutExtension(r) == m.Groups[1].Value)))
                .SelectMany(held));
            HashSet<string> common = new HashSet<string>(resxFiles.Where(r => r.EndsWith("/CommonStrings.resx")).SelectMany(held), StringComparer.OrdinalIgnoreCase);

            List<string> missing = new List<string>();
            foreach (string file in files.Where(f => f.EndsWith(".cs") || f.EndsWith(".addin")))
            {
                string source = text(file), own = Regex.Replace(file, @"(\.Designer)?\.cs$", ".resx");
                foreach (Match m in Regex.Matches(source, @"\$\{res:([^}]+)\}|(?:GetLocalized|getLocalized|ResourceService\.GetString|new LocalizedString)\(\s*""([^""]*)""\s*\)"))
                {
                    string key = m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value;
                    if (!registered.Contains(key) && !common.Contains(key))
                        missing.Add(file.Substring(root.Length + 1) + ": " + key);
                }
                foreach (Match m in Regex.Matches(source, @"ResourceManager\.GetString\(""([^""]+)"""))
                    if (!File.Exists(own) || !held(own).Contains(m.Groups[1].Value))
                        missing.Add(file.Substring(root.Length + 1) + ": " + m.Groups[1].Value);
            }
            Assert.True(missing.Count == 0, "not held:\n" + string.Join("\n", missing.Distinct()));
        }
    }
}
