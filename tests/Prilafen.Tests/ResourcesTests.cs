using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace Prilafen.Tests
{
    // The app (007), its common library (008) and the SMS/MMS service (009) ask for Android resources
    // by name; each one the code names is in the part's Resources folder, and a view looked up in an
    // inflated layout is in that layout.
    public class ResourcesTests
    {
        static readonly XNamespace A = "http://schemas.android.com/apk/res/android";
        const string Res = @"(?:Prilafen\.Android\.)?Resource\.";

        static string Root()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "Prilafen.sln")))
                dir = dir.Parent;
            return dir.FullName;
        }

        // The sources whose bare Resource is the part's own class (not the OS's): for 008 every file in
        // namespace Prilafen.Android.Common, 007's included; for the others, theirs outside it.
        static IEnumerable<string> Sources(string part)
        {
            bool common = part == "Prilafen.Android.Common";
            return (common ? new[] { part, "Prilafen.Android" } : new[] { part })
                .SelectMany(p => Directory.GetFiles(Path.Combine(Root(), p, "src"), "*.cs", SearchOption.AllDirectories))
                .Where(f => !Path.GetFileName(f).StartsWith("Resource."))
                .Select(f => Regex.Replace(File.ReadAllText(f), @"\s+", " "))
                .Where(t => t.Contains("namespace Prilafen.Android.Common") == common);
        }

        static IEnumerable<string> Ids(IEnumerable<string> files)
        {
            return files.Select(XDocument.Load).SelectMany(d => d.Descendants())
                .Select(e => (string)e.Attribute(A + "id") ?? ((string)e.Attribute("type") == "id" ? "@+id/" + (string)e.Attribute("name") : null))
                .Where(id => id != null).Select(id => id.Substring(id.IndexOf('/') + 1));
        }

        [Theory]
        [InlineData("Prilafen.Android")]
        [InlineData("Prilafen.Android.Common")]
        [InlineData("Prilafen.Framework.Text.Android")]
        public void EveryLayoutMenuXmlStringAndIdTheCodeNamesExists(string part)
        {
            var res = Path.Combine(Root(), part, "Resources");
            var strings = new HashSet<string>(Directory.GetFiles(Path.Combine(res, "values"), "*.xml")
                .SelectMany(f => XDocument.Load(f).Root.Elements("string")).Select(e => (string)e.Attribute("name")));
            var ids = new HashSet<string>(Ids(Directory.GetFiles(res, "*.xml", SearchOption.AllDirectories)));
            var missing = new List<string>();
            foreach (var text in Sources(part))
                foreach (Match m in Regex.Matches(text, @"(?<![\w.:])" + Res + @"(Layout|Menu|Xml|String|Id)\.(\w+)"))
                {
                    string kind = m.Groups[1].Value, name = m.Groups[2].Value;
                    bool found = kind == "String" ? strings.Contains(name)
                        : kind == "Id" ? ids.Contains(name)
                        : File.Exists(Path.Combine(res, kind.ToLowerInvariant(), name + ".xml"));
                    if (!found)
                        missing.Add(kind + "." + name);
                }
            // A few calls give a string's number; the part's resource class names it.
            var numbered = Directory.GetFiles(Path.Combine(Root(), part, "src"), "Resource*.cs").Select(File.ReadAllText)
                .SelectMany(t => Regex.Matches(t, @"public const int (\w+) = (\d+);")).ToLookup(m => m.Groups[2].Value, m => m.Groups[1].Value);
            foreach (var text in Sources(part))
                foreach (Match m in Regex.Matches(text, @"Toast\.MakeText\(\w+, (\d+),"))
                    if (!numbered[m.Groups[1].Value].Any(strings.Contains))
                        missing.Add("String " + m.Groups[1].Value);
            // A string named in an attribute or a resource file may be any part's: the app merges them.
            var all = new HashSet<string>(new[] { "Prilafen.Android", "Prilafen.Android.Common", "Prilafen.Framework.Text.Android" }
                .SelectMany(p => Directory.GetFiles(Path.Combine(Root(), p, "Resources", "values"), "*.xml"))
                .SelectMany(f => XDocument.Load(f).Root.Elements("string")).Select(e => (string)e.Attribute("name")));
            foreach (var text in Sources(part).Concat(Directory.GetFiles(res, "*.xml", SearchOption.AllDirectories).Select(File.ReadAllText)))
                foreach (Match m in Regex.Matches(text, @"@string/(\w+)"))
                    if (!all.Contains(m.Groups[1].Value))
                        missing.Add("@string/" + m.Groups[1].Value);
            Assert.Empty(missing.Distinct());
        }

        [Theory]
        [InlineData("Prilafen.Android")]
        [InlineData("Prilafen.Android.Common")]
        [InlineData("Prilafen.Framework.Text.Android")]
        public void ViewsLookedUpInAnInflatedLayoutAreInThatLayout(string part)
        {
            var layouts = Path.Combine(Root(), part, "Resources", "layout");
            var missing = new List<string>();
            foreach (var text in Sources(part))
            {
                // variable (or "" for the activity itself) -> layout inflated into it
                var inflated = new Dictionary<string, string>();
                foreach (var statement in text.Split(';'))
                {
                    // a parameter or another value by the same name ends what is known of a variable
                    foreach (Match p in Regex.Matches(statement, @"(?:[(,] ?[\w.<>]+ (\w+) ?[,)]|(\w+) = )"))
                        inflated.Remove(p.Groups[1].Value + p.Groups[2].Value);
                    var set = Regex.Match(statement, @"(?:(\w+) = [^;]*?Inflate|SetContentView) ?\( ?" + Res + @"Layout\.(\w+)");
                    if (set.Success)
                        inflated[set.Groups[1].Value] = set.Groups[2].Value;
                    foreach (Match m in Regex.Matches(statement, @"(?:(\w+) ?\. ?|(?<![.\w] ?))FindViewById ?(?:<[^>]+>)? ?\( ?" + Res + @"Id\.(\w+) ?\)"))
                    {
                        string layout;
                        var owner = m.Groups[1].Value == "this" ? "" : m.Groups[1].Value;
                        if (inflated.TryGetValue(owner, out layout) &&
                            !Ids(new[] { Path.Combine(layouts, layout + ".xml") }).Contains(m.Groups[2].Value))
                            missing.Add(layout + ":" + m.Groups[2].Value);
                    }
                }
            }
            Assert.Empty(missing.Distinct());
        }
    }
}
