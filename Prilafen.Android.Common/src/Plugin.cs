/*
 * Manages plugins stored as folders under the app's plugin directory, from download through
 * loading. A download is stripped of a 256-byte signed header after a SHA-256 check against the
 * bundled RSA key. It is then unzipped into temporary storage, checked for basic structure and
 * moved into place under its manifest name. LoadPlugins first clears rewritten DLL copies if the
 * framework version changed, then loads each folder's assemblies and instantiates one Service per
 * plugin. Framework DLLs get stub methods added with Mono.Cecil for any interface members they
 * lack. Update checks compare each installed manifest version against the best compatible entry of
 * its remote external manifest, falling back to manifest URLs scraped from a GitHub page.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Threading.Tasks;
using System.Xml;
using Android.Content;
using Android.Content.PM;
using Prilafen.Framework.Mobile;
using System.Security.Cryptography;
using Mono.Cecil;
using Prilafen.Framework;
using static Prilafen.Framework.Analytics;
using System.Text;
using ArpanTECH;
using System.Linq;

namespace Prilafen.Android.Common
{
	public static class Plugin
	{
		/// <summary>
		/// Subfolder inside each plugin folder that holds rewritten framework DLLs;
		/// LoadFrameworkAssembly reuses a copy found here, and it is deleted whenever the recorded
		/// framework version changes.
		/// </summary>
		private static readonly string _modifiedDirectoryName = "modified";
		/// <summary>
		/// Staging subfolder where a rewritten DLL is written before being moved into the modified
		/// folder, so a write that fails midway never leaves a partial DLL where it would be loaded
		/// later.
		/// </summary>
		private static readonly string _modifiedDirectoryTempName = "modifiedtemp";

		/// <summary>
		/// When true (the default), FetchExternalManifest keeps only entries whose production
		/// attribute is true; when false, non-production entries are offered as well.
		/// </summary>
		public static bool Production { get; set; } = true;

		/// <summary>
		/// Returns the XML-encoded RSA public key that DownloadPlugin imports to read the signed
		/// 256-byte header of a downloaded plugin.
		/// </summary>
		static string GetKey()
		{
		    return "<RSAKeyValue><Modulus>r+UxIFnt2IdzCGwvMUbApgXDvsXSNHAO5EH3r6+nAkvT3kpcnfV8XsoGz995jPKk0+ixVpqF0mBfRUQXehOdhiuxssmhZbTEV0UVldAqfI6A7ubv1Y6wxetbHLT676+ptbTOIPbflya/9ZRZgqT1UwZ0cBuKz/0Hzu5CCOdz9dBNjaKKzQfkUCdhB+h9AuMpkB52fgJfIKRDBeF/psCdOBDahV1pNdlDRtEfAz5coo9ABV4OfPcMiB9D7x3k4xt5ACpHB07blHT04EAx9pyeziKah7kym7Uppb4FjU5lAQRbHLPRLeCqfx9UXrZ3+LvnxH1kQSSc3Dfu1Pm79TxY5w==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
        }

        /// <summary>
        /// Folder for downloaded archives and extraction folders, created on demand so callers can
        /// write into it straight away.
        /// </summary>
        public static string GetTempStoragePath(Context c)
        {
            var path = Path.Combine(AndroidPlatform.GetPrilafenPath(c), "plugindownloads");
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// Root folder holding one subfolder per installed plugin. It is created on demand, which
        /// lets GetAllPluginPaths enumerate it on first run without throwing.
        /// </summary>
        public static string GetPluginsPath(Context c)
        {
            var path = Path.Combine(AndroidPlatform.GetPrilafenPath(c), "plugins");
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// Unlike GetPluginPath, this creates the folder; MovePlugin relies on it to make sure the
        /// plugins root exists, then deletes the leaf again before moving into it.
        /// </summary>
        public static string CreatePluginPath(Context c, string pluginName)
        {
            var path = Path.Combine(GetPluginsPath(c), pluginName);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// Builds the path only and does not create or check the folder.
        /// </summary>
        public static string GetPluginPath(Context c, string pluginName)
        {
            return Path.Combine(GetPluginsPath(c), pluginName);
        }

        public static string GetManifestFilePath(string pluginPath)
        {
            return Path.Combine(pluginPath, "PluginManifest.xml");
        }

        /// <summary>
        /// Lists only the immediate subfolders; each is treated as one plugin, whether or not it
        /// has passed SanityCheck.
        /// </summary>
        public static IEnumerable<string> GetAllPluginPaths(Context c)
        {
            return Directory.EnumerateDirectories(GetPluginsPath(c));
        }

        /// <summary>
        /// The frameworkVersion argument is not consulted; the verdict rests only on the manifest's
        /// minimum framework version and the fixed threshold in IsPluginDeadComparer.
        /// </summary>
        public static bool IsPluginDead(string path, string frameworkVersion)
        {
            var manifestFilePath = GetManifestFilePath(path);
            var pluginManifest = GetManifest(manifestFilePath);
            return IsPluginDeadComparer(pluginManifest.MinimumFrameworkVersion);
        }

        /// <summary>
        /// Treats a value that cannot be parsed as an integer as dead; for example "6" is dead, "7"
        /// is not, and "abc" is dead.
        /// </summary>
        static bool IsPluginDeadComparer(string minimumFrameworkVersion)
        {
            try
            {
                return IsPluginDeadComparer(Int32.Parse(minimumFrameworkVersion));
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// A plugin whose minimum framework version is below 7 counts as dead. This threshold is
        /// shared with GetExternalUpdateVersion, which skips such remote entries.
        /// </summary>
        static bool IsPluginDeadComparer(int minimumFrameworkVersion)
        {
            return minimumFrameworkVersion < 7;
        }

        /// <summary>
        /// Streams the manifest XML and keeps the text of the node that follows each recognised
        /// start element. It returns null when any of name, author, version or externalmanifest is
        /// missing. A missing minimumframeworkversion becomes "0" and a missing changelog becomes a
        /// fixed placeholder page.
        /// </summary>
        public static PluginManifest GetManifest(string manifestPath)
        {
            using (var xmlReader = XmlReader.Create(manifestPath))
            {
                string name = null, author = null, externalManifest = null, version = null,
                    minimumFrameworkVersion = null, changelog = null;
                while (xmlReader.Read())
                {
                    if (xmlReader.IsStartElement())
                    {
                        switch (xmlReader.Name)
                        {
                            case "name":
                                // Advances to the element's child node so that Value holds its
                                // text content; the start element itself has no Value.
                                xmlReader.Read();
                                name = xmlReader.Value;
                                // Inside the switch, continue resumes the outer while loop, so the
                                // reader moves on from the text node just consumed.
                                continue;
                            case "version":
                                xmlReader.Read();
                                version = xmlReader.Value;
                                continue;
                            case "author":
                                xmlReader.Read();
                                author = xmlReader.Value;
                                continue;
                            case "externalmanifest":
                                xmlReader.Read();
                                externalManifest = xmlReader.Value;
                                continue;
                            case "minimumframeworkversion":
                                xmlReader.Read();
                                minimumFrameworkVersion = xmlReader.Value;
                                continue;
                            case "changelog":
                                xmlReader.Read();
                                changelog = xmlReader.Value;
                                continue;
                        }
                    }
                }
                // Element names are matched case-sensitively, so a manifest using a different
                // casing lands here and yields null.
                if (name == null || author == null || version == null || externalManifest == null)
                {
                    return null;
                }
                if (minimumFrameworkVersion == null)
                {
                    Utils.DebugPrint("Old PluginManifest detected. Will upgrade.");
                    // "0" is below the dead threshold of 7, so an upgraded old manifest is
                    // reported by FindDeadPlugins.
                    minimumFrameworkVersion = "0";
                }
                if (changelog == null)
                {
                    Utils.DebugPrint($"No plugin changelog found for plugin: {name}. Will use no changelog location.");
                    changelog = "http://www.messenger.example/nopluginchangelog.html";
                }
                return new PluginManifest(
                    externalManifest,
                    name,
                    author,
                    version,
                    minimumFrameworkVersion,
                    changelog);
            }
        }

        /// <summary>
        /// Returns true when the folder is broken, not when it passes. That happens with fewer than
        /// two entries, no file with the exact lower-case ".dll" extension, or no
        /// PluginManifest.xml.
        /// </summary>
        public static bool SanityCheck(string pluginPath)
        {
            // A valid plugin needs at least a DLL and the manifest, so one entry or an empty
            // folder can never pass.
            if (Directory.EnumerateFileSystemEntries(pluginPath).Count() < 2)
            {
                return true;
            }
            if (!Directory.EnumerateFiles(pluginPath).Any(x => Path.GetExtension(x) == ".dll"))
            {
                return true;
            }
            if (!File.Exists(GetManifestFilePath(pluginPath)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Deletes every installed plugin folder that fails the structural check, so the callers
        /// below can assume a manifest file exists in each remaining folder.
        /// </summary>
        public static void SanityCheck(Context c) 
        {
            foreach (var pluginPath in GetAllPluginPaths(c))
            {
                if (SanityCheck(pluginPath))
                {
                    Directory.Delete(pluginPath, true);
                }
            }
        }

        /// <summary>
        /// As an iterator, this method runs SanityCheck and the scan only when enumeration starts,
        /// not when it is called. Each yielded path is a plugin whose minimum framework version is
        /// below the dead threshold or unparseable.
        /// </summary>
        public static IEnumerable<string> FindDeadPlugins(Context c)
        {
            SanityCheck(c);

            var frameworkVersion = PlatformManager.FrameworkVersion;
            foreach (var pluginPath in GetAllPluginPaths(c))
            {
                if (IsPluginDead(pluginPath, frameworkVersion))
                {
                    yield return pluginPath;
                }
            }
        }

        /// <summary>
        /// Same search as FindUpdateablePlugins, but each result is a tuple of changelog URL,
        /// plugin name, installed version and available version, for showing a changelog before
        /// updating.
        /// </summary>
        public static async Task<List<Tuple<string, string, string, string>>> FindUpdateablePluginsChangelogInformation(Context c)
        {
            SanityCheck(c);

            var frameworkVersion = PlatformManager.FrameworkVersion;
            var updateablePlugins = new List<Tuple<string, string, string, string>>();
            foreach (var pluginPath in GetAllPluginPaths(c))
            {
                var manifestFilePath = GetManifestFilePath(pluginPath);
                var manifest = GetManifest(manifestFilePath);
                // The manifest's own external manifest URL is tried first. The scraped GitHub list
                // is only consulted when that fetch returns null after both of its attempts.
                var externalManifest = (await FetchExternalManifestAsync(manifest.ExternalManifestUrl));
                if (externalManifest == null)
                {
                    Utils.DebugPrint("Plugin not found! Scraping Unofficial and G+...");
                    var urls = await FetchExternalManifestUrlFromGitHub(manifest.Name);
                    // Candidate URLs are tried in the order the scraped page lists them, stopping
                    // at the first one that downloads and parses.
                    foreach (var url in urls)
                    {
                        externalManifest = await FetchExternalManifestAsync(url);
                        if (externalManifest != null)
                        {
                            Utils.DebugPrint("Found a working external manifest!");
                            break;
                        }
                    }
                }
                if (externalManifest != null)
                {
                    var updateTuple = GetExternalUpdateVersion(
                        externalManifest,
                        frameworkVersion);
                    if (updateTuple != null)
                    {
                        // The versions are compared as plain strings, so any difference counts as
                        // an update. For example, installed "5" with remote "4" is still reported.
                        if (updateTuple.Item1 != manifest.Version)
                        {
                            updateablePlugins.Add(Tuple.Create(
                                manifest.Changelog,
                                manifest.Name,
                                manifest.Version,
                                updateTuple.Item1));
                        }
                    }
                }
            }
            return updateablePlugins;
        }

        /// <summary>
        /// Returns the folder paths of installed plugins whose best compatible remote version
        /// differs from the installed manifest version, after first removing structurally broken
        /// plugin folders.
        /// </summary>
        public static async Task<List<string>> FindUpdateablePlugins(Context c)
        {
            SanityCheck(c);

            var frameworkVersion = PlatformManager.FrameworkVersion;
            var updateablePlugins = new List<string>();
            foreach (var pluginPath in GetAllPluginPaths(c))
            {
                var manifestFilePath = GetManifestFilePath(pluginPath);
                var manifest = GetManifest(manifestFilePath);
                var externalManifest = (await FetchExternalManifestAsync(manifest.ExternalManifestUrl));
                if (externalManifest == null)
                {
                    Utils.DebugPrint("Plugin not found! Scraping Unofficial and G+...");
                    var urls = await FetchExternalManifestUrlFromGitHub(manifest.Name);
                    foreach (var url in urls)
                    {
                        externalManifest = await FetchExternalManifestAsync(url);
                        if (externalManifest != null)
                        {
                            Utils.DebugPrint("Found a working external manifest!");
                            break;
                        }
                    }
                }
                if (externalManifest != null)
                {
                    var updateTuple = GetExternalUpdateVersion(
                        externalManifest,
                        frameworkVersion);
                    if (updateTuple != null)
                    {
                        if (updateTuple.Item1 != manifest.Version)
                        {
                            updateablePlugins.Add(pluginPath);
                        }
                    }
                }
            }
            return updateablePlugins;
        }

        /// <summary>
        /// Loads every ".dll" in the plugin folder. Framework assemblies, named with the
        /// "Prilafen." prefix, go through the rewriting path; others are loaded directly. A DLL
        /// that fails is logged and skipped, so one bad file does not stop the rest.
        /// </summary>
        public static List<Assembly> LoadPluginAssemblies(string pluginPath, Context c)
        {
            var assemblies = new List<Assembly>();
            var pluginDlls = Directory.EnumerateFiles(pluginPath).Where(x => Path.GetExtension(x) == ".dll");
            foreach (var pluginDll in pluginDlls)
            {
                try
                {
                    if (Path.GetFileName(pluginDll).StartsWith("Prilafen."))
                    {
                        assemblies.Add(LoadFrameworkAssembly(pluginPath, pluginDll, c));
                    }
                    else
                    {
                        assemblies.Add(Assembly.LoadFile(pluginDll));
                    }
                }
                catch (Exception e)
                {
                    Utils.DebugPrint("Failed to load plugin assembly: " + e);
                }
            }
            return assemblies;
        }

        /// <summary>
        /// Keeps a text file holding the framework version that the cached rewritten DLLs were
        /// built against. When it differs from the running version, every plugin's modified folder
        /// is removed so the DLLs are rewritten against the current framework. A missing file reads
        /// as empty and so always triggers this.
        /// </summary>
        static void BumpFrameworkVersionAndRemoveModifiedIfUpdated(Context c)
        {
            var frameworkVersionLocation = GetFrameworkVersionLocation(c);
            try
            {
                var currentFrameworkVersion = File.Exists(frameworkVersionLocation) ?
                    File.ReadAllText(frameworkVersionLocation) : string.Empty;
                var assignedFrameworkVersion = PlatformManager.FrameworkVersion;
                if (currentFrameworkVersion != assignedFrameworkVersion)
                {
                    // The modified folders are cleared before the new version is written. If
                    // clearing throws, the file keeps its old value and the catch below deletes
                    // it, so the next start tries again.
                    RemovePluginsModifiedDirectory(GetAllPluginPaths(c));
                    File.WriteAllText(frameworkVersionLocation, assignedFrameworkVersion);
                }
            }
            catch (Exception e)
            {
                if (File.Exists(frameworkVersionLocation))
                {
                    File.Delete(frameworkVersionLocation);
                }
                Utils.DebugPrint("Failed to bump framework version and remove plugin modified directories: " + e);
            }
        }

        static string GetFrameworkVersionLocation(Context c)
        {
            return Path.Combine(AndroidPlatform.GetSettingsPath(c), "FrameworkVersion.txt");
        }

        /// <summary>
        /// Returns a plugin's framework DLL with stubs added for any members of framework
        /// interfaces the plugin's types implement but do not define. The result is cached in the
        /// modified folder, and a cached copy is reused without checking it against the framework.
        /// </summary>
        static Assembly LoadFrameworkAssembly(string pluginPath, string pluginDll, Context c)
        {
            var pluginModifiedDirectory = Path.Combine(pluginPath, _modifiedDirectoryName);
            var pluginDllModified = Path.Combine(
                pluginModifiedDirectory,
                Path.GetFileName(pluginDll));
            if (Directory.Exists(pluginModifiedDirectory) &&
                File.Exists(pluginDllModified))
            {
                return Assembly.LoadFile(pluginDllModified);
            }
            // The original DLL in the plugin folder is never overwritten; only the rewritten copy
            // in the modified folder is loaded.
            var pluginFrameworkDll = ModuleDefinition.ReadModule(pluginDll);
            var pluginTypes = pluginFrameworkDll.GetTypes();
            var prilafenFrameworkTypeDefs = FetchPrilafenFrameworkTypeDefs(c);
            foreach (var prilafenFrameworkTypeDef in prilafenFrameworkTypeDefs)
            {
                // Picks the plugin types that list the framework interface directly by full name,
                // so only interfaces declared on the type itself are matched, not ones reached
                // through a base class.
                foreach (var pluginTypeDef in pluginTypes.Where(ptd => ptd.Interfaces.Where(i => i.InterfaceType.FullName.Equals(prilafenFrameworkTypeDef.FullName)).Count() > 0))
                {
                    ModifyPluginFrameworkTypeDef(prilafenFrameworkTypeDef, pluginTypeDef);
                }
            }
            var pluginModifiedTemp = Path.Combine(pluginPath, _modifiedDirectoryTempName);
            var pluginModifiedTempDll = Path.Combine(pluginModifiedTemp, Path.GetFileName(pluginDll));
            Directory.CreateDirectory(pluginModifiedTemp);
            // Clears a leftover temp file from an earlier failed run, because Cecil's Write
            // targets a path that should not already hold an older DLL.
            if (File.Exists(pluginModifiedTempDll))
            {
                File.Delete(pluginModifiedTempDll);
            }
            pluginFrameworkDll.Write(pluginModifiedTempDll);
            // The module is disposed before the file is moved so that no handle on the original
            // DLL stays open.
            pluginFrameworkDll.Dispose();
            Directory.CreateDirectory(pluginModifiedDirectory);
            // File.Move fails if the destination exists; the earlier check returned whenever the
            // modified DLL existed, so here it should be absent.
            File.Move(pluginModifiedTempDll, pluginDllModified);
            Directory.Delete(pluginModifiedTemp, true);
            return Assembly.LoadFile(pluginDllModified);
        }

        /// <summary>
        /// Reads Prilafen.Framework.dll from the app assets into memory and returns every type
        /// carrying PrilafenFrameworkAttribute. The attribute is matched by its simple class name,
        /// not by full name. These are the interfaces whose members plugins are checked against.
        /// </summary>
        static List<TypeDefinition> FetchPrilafenFrameworkTypeDefs(Context c)
        {
            var prilafenTypeDefs = new List<TypeDefinition>();
            var prilafenFramework = c.Assets.Open("Prilafen.Framework.dll");
            var ms = new MemoryStream();
            prilafenFramework.CopyTo(ms);
            prilafenFramework.Dispose();
            // The stream is rewound after copying, because ReadModule reads from the current
            // position.
            ms.Position = 0;
            var prilafenTypes = ModuleDefinition.ReadModule(ms).GetTypes();
            foreach (var type in prilafenTypes)
            {
                if (type.HasCustomAttributes)
                {
                    foreach (var customAttribute in type.CustomAttributes)
                    {
                        if (customAttribute.Constructor.DeclaringType.Name.Equals(nameof(PrilafenFrameworkAttribute)))
                        {
                            // A type with the attribute applied more than once is added once per
                            // occurrence; ModifyPluginFrameworkTypeDef finds its methods already
                            // present after the first pass, so no duplicate stubs result.
                            prilafenTypeDefs.Add(type);
                        }
                    }
                }
            }
            return prilafenTypeDefs;
        }

        /// <summary>
        /// Adds a stub to the plugin type for each framework interface method it has no match for;
        /// methods that already have a match are left untouched.
        /// </summary>
        static void ModifyPluginFrameworkTypeDef(TypeDefinition prilafenFrameworkTypeDef, TypeDefinition pluginFrameworkTypeDef)
        {
            foreach (var prilafenFrameworkMethodDef in prilafenFrameworkTypeDef.Methods)
            {
                if (FetchPluginFrameworkMethodDef(prilafenFrameworkMethodDef, pluginFrameworkTypeDef) == null)
                {
                    CopyPrilafenFrameworkMethodDef(prilafenFrameworkMethodDef, pluginFrameworkTypeDef);
                }
            }
        }

        /// <summary>
        /// Matches by name first. If only one plugin method has that name it is taken whatever its
        /// parameters. If several share the name, the first whose parameter types equal the
        /// framework method's, by full type name in order, is returned.
        /// </summary>
        static MethodDefinition FetchPluginFrameworkMethodDef(MethodDefinition prilafenFrameworkMethodDef, TypeDefinition pluginFrameworkTypeDef)
        {
            var sameMethods = pluginFrameworkTypeDef.Methods.Where(pfm => pfm.Name.Equals(prilafenFrameworkMethodDef.Name));
            if (sameMethods.Count() == 0)
            {
                return null;
            }
            if (sameMethods.Count() == 1)
            {
                return sameMethods.First();
            }
            foreach (var sameMethod in sameMethods)
            {
                if (sameMethod.Parameters.SequenceEqual(prilafenFrameworkMethodDef.Parameters, new ParameterDefComparer()))
                {
                    return sameMethod;
                }
            }
            return null;
        }

        /// <summary>
        /// Treats two parameters as equal when their types have the same full name, ignoring
        /// parameter names and attributes; SequenceEqual only calls Equals, so the hash code is not
        /// used.
        /// </summary>
        class ParameterDefComparer : IEqualityComparer<ParameterDefinition>
        {
            public bool Equals(ParameterDefinition x, ParameterDefinition y)
            {
                return x.ParameterType.FullName == y.ParameterType.FullName;
            }

            public int GetHashCode(ParameterDefinition obj)
            {
                return obj.GetHashCode();
            }
        }

        /// <summary>
        /// Creates a public, final, virtual, new-slot method with the interface method's name,
        /// return type and parameters, imported into the plugin's module. These attributes are what
        /// the runtime expects of an implicit interface implementation. Its body returns the
        /// default value for the return type.
        /// </summary>
        static void CopyPrilafenFrameworkMethodDef(MethodDefinition prilafenFrameworkMethodDef, TypeDefinition pluginFrameworkTypeDef)
        {
            var copyStub = new MethodDefinition(
                prilafenFrameworkMethodDef.Name,
                Mono.Cecil.MethodAttributes.Public | Mono.Cecil.MethodAttributes.Final | Mono.Cecil.MethodAttributes.Virtual | Mono.Cecil.MethodAttributes.HideBySig | Mono.Cecil.MethodAttributes.NewSlot,
                pluginFrameworkTypeDef.Module.ImportReference(prilafenFrameworkMethodDef.ReturnType));
            foreach (var parameter in prilafenFrameworkMethodDef.Parameters)
            {
                var copyParameter = new ParameterDefinition(
                    parameter.Name,
                    parameter.Attributes,
                    pluginFrameworkTypeDef.Module.ImportReference(parameter.ParameterType));
                copyStub.Parameters.Add(copyParameter);
            }
            pluginFrameworkTypeDef.Methods.Add(copyStub);
            // Methods.Add normally sets DeclaringType already; assigning it again leaves the stub
            // attached to the plugin type either way.
            copyStub.DeclaringType = pluginFrameworkTypeDef;
            copyStub.Body = new Mono.Cecil.Cil.MethodBody(copyStub);
            // Void methods get only the final ret; others must leave a value on the stack first,
            // or the IL would be invalid.
            if (!copyStub.ReturnType.FullName.Equals(typeof(void).FullName))
            {
                if (copyStub.ReturnType.IsValueType)
                {
                    // For a value type, a local is zeroed in place with ldloca plus initobj and
                    // then loaded. This produces default(T) for any struct, including ones without
                    // a parameterless constructor.
                    var returnVariable = new Mono.Cecil.Cil.VariableDefinition(copyStub.ReturnType);
                    copyStub.Body.Variables.Add(returnVariable);
                    copyStub.Body.Instructions.Add(
                        Mono.Cecil.Cil.Instruction.Create(
                            Mono.Cecil.Cil.OpCodes.Ldloca,
                            returnVariable));
                    copyStub.Body.Instructions.Add(
                        Mono.Cecil.Cil.Instruction.Create(
                            Mono.Cecil.Cil.OpCodes.Initobj,
                            copyStub.ReturnType));
                    copyStub.Body.Instructions.Add(
                        Mono.Cecil.Cil.Instruction.Create(
                            Mono.Cecil.Cil.OpCodes.Ldloc,
                            returnVariable));
                }
                else
                {
                    // Reference-type returns push null as their default.
                    copyStub.Body.Instructions.Add(
                        Mono.Cecil.Cil.Instruction.Create(
                            Mono.Cecil.Cil.OpCodes.Ldnull));
                }
            }
            copyStub.Body.Instructions.Add(
                Mono.Cecil.Cil.Instruction.Create(
                    Mono.Cecil.Cil.OpCodes.Ret));
            // Single throws unless the framework module defines exactly one type with this name;
            // LoadPluginAssemblies catches that and skips the DLL.
            var prilafenNopType = prilafenFrameworkMethodDef
                .Module
                .Types
                .Single(t => t.Name == typeof(PrilafenFrameworkNOP).Name);
            var prilafenNopConstructorMethod = prilafenNopType
                .Methods
                .Single(m =>
                    m.IsConstructor &&
                    m.Parameters.Count == 0);
            // Every generated stub is tagged with the framework's NOP attribute, which marks it as
            // an empty placeholder rather than a real implementation.
            var prilafenNopCustomAttribute = new CustomAttribute(
                pluginFrameworkTypeDef.Module.ImportReference(
                    prilafenNopConstructorMethod));
            copyStub.CustomAttributes.Add(prilafenNopCustomAttribute);
        }

        /// <summary>
        /// Returns the first type across the given assemblies whose direct base class is Service,
        /// or null when there is none.
        /// </summary>
        public static Type FindService(IEnumerable<Assembly> assemblies)
        {
            return FindTypeOfBaseType(typeof(Service), assemblies);
        }

        /// <summary>
        /// Only the immediate BaseType is compared, so a class deriving from a subclass of Service
        /// is not found.
        /// </summary>
        static Type FindTypeOfBaseType(Type baseType, IEnumerable<Assembly> assemblies)
        {
            return Utils.GetAllTypes(assemblies)
                .FirstOrDefault(type =>
                   type.BaseType == baseType);
        }

        /// <summary>
        /// Searches loaded assemblies whose name starts with "Prilafen." for a type implementing
        /// IPluginDescription&lt;T&gt;, with T the service's runtime type. It creates an instance
        /// with the parameterless constructor and calls its FetchDescription method through
        /// reflection with the service. It returns null when no such type exists or the result is
        /// not a string.
        /// </summary>
        public static string FetchServiceDescription(Service service)
        {
            var serviceType = service.GetType();
            var interfaceNamespaceType = typeof(IPluginDescription<>).MakeGenericType(serviceType);
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.FullName.StartsWith("Prilafen."))
                {
                    foreach (var type in Utils.GetAllTypes(assembly))
                    {
                        foreach (var interfaceType in type.GetInterfaces())
                        {
                            if (interfaceNamespaceType == interfaceType)
                            {
                                var method = type.GetMethod("FetchDescription");
                                var instance = Activator.CreateInstance(type);
                                return method.Invoke(instance,
                                    new object[] { service }) as string;
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Looks in "Prilafen." assemblies for a type that implements IPluginPage or PluginActivity
        /// and carries a PluginSettingsUI attribute naming this service's exact runtime type. It
        /// returns the matched interface and the type, or null.
        /// </summary>
        public static Tuple<Type, Type> FetchPluginSettingsUI(Service service)
        {
            var pluginPageType = typeof(IPluginPage);
            var pluginActivityType = typeof(PluginActivity);
            var serviceType = service.GetType();
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.FullName.StartsWith("Prilafen."))
                {
                    foreach (var type in Utils.GetAllTypes(assembly))
                    {
                        foreach (var interfaceType in type.GetInterfaces())
                        {
                            if (pluginPageType == interfaceType ||
                                pluginActivityType == interfaceType)
                            {
                                var pluginSettingsAttribute = type.GetCustomAttributes(true).OfType<PluginSettingsUI>().FirstOrDefault();
                                // A type without the attribute gives null here, which never equals
                                // a real service type, so such types are skipped.
                                if (pluginSettingsAttribute?.Service == serviceType)
                                {
                                    return new Tuple<Type, Type>(
                                        interfaceType,
                                        type);
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Creates the service with its parameterless constructor; constructor exceptions or a
        /// missing constructor are logged and turned into null.
        /// </summary>
        public static Service InstantiateService(Type service)
        {
            try
            {
                return Activator.CreateInstance(service) as Service;
            }
            catch (Exception e)
            {
                Utils.DebugPrint("Could not instantiate service: " + e);
            }
            return null;
        }

        /// <summary>
        /// Counts any subfolder as a plugin, even one SanityCheck would remove.
        /// </summary>
        public static bool HasPlugins(Context c)
        {
            return GetAllPluginPaths(c).Any();
        }

        /// <summary>
        /// Loads each installed plugin and returns the services that could be instantiated. Folders
        /// with an unreadable manifest, no Service type or a failing constructor are logged and
        /// skipped. Each plugin contributes at most one service.
        /// </summary>
        public static List<Service> LoadPlugins(Context c)
        {
            var loadedServices = new List<Service>();
            // Runs before any assemblies load so that rewritten DLLs cached for an older framework
            // are gone before LoadFrameworkAssembly would reuse them.
            BumpFrameworkVersionAndRemoveModifiedIfUpdated(c);
            foreach (var pluginPath in GetAllPluginPaths(c))
            {
                var pluginManifest = GetManifest(GetManifestFilePath(pluginPath));
                if (pluginManifest == null)
                {
                    continue;
                }
                Utils.DebugPrint("Loading assemblies from: " + pluginManifest.Name);
                var assemblies = LoadPluginAssemblies(pluginPath, c);
                var service = FindService(assemblies);
                if (service == null)
                {
                    Utils.DebugPrint("Could no load " + pluginManifest.Name + ". It does not contain a service.");
                    continue;
                }
                var instantiatedService = InstantiateService(service);
                if (instantiatedService == null)
                {
                    Utils.DebugPrint("Could no instantiate service for " + pluginManifest.Name);
                    continue;
                }
                Utils.DebugPrint("Successfully instantiated the plugin " + pluginManifest.Name);
                loadedServices.Add(instantiatedService);
            }
            return loadedServices;
        }

        /// <summary>
        /// Decides by comparing each installed manifest's name with the service's ServiceName;
        /// folders without a manifest file are skipped.
        /// </summary>
        public static bool IsPlugin(Context c, Service service)
        {
            foreach (var pluginPath in GetAllPluginPaths(c))
            {
                var manifestFilePath = GetManifestFilePath(pluginPath);
                if (!File.Exists(manifestFilePath))
                    continue;
                var manifest = GetManifest(manifestFilePath);
                if (manifest.Name == service.Information.ServiceName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Deletes the first plugin folder whose manifest name matches the service. It returns true
        /// once a match is found even if the delete fails. The analytics event is raised only after
        /// a successful delete.
        /// </summary>
        public static bool RemovePlugin(Context c, Service service)
        {
            foreach (var pluginPath in GetAllPluginPaths(c))
            {
                var manifestFilePath = GetManifestFilePath(pluginPath);
                if (!File.Exists(manifestFilePath))
                    continue;
                var manifest = GetManifest(manifestFilePath);
                if (manifest.Name == service.Information.ServiceName)
                {
                    Utils.DebugPrint("Attempting to remove plugin: " + manifest.Name);
                    try
                    {
                        Directory.Delete(pluginPath, true);
                        CommonAnalytics.RaisePluginEvent(EventAction.Remove, EventCategory.Other, manifest.Name);
                    }
                    catch (Exception e)
                    {
                        Utils.DebugPrint("Failed to remove plugin: " + e);
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Downloads into temporary storage under the URL's file name and reports progress as
        /// percentages. With verify on, it checks the 256-byte header. It then rewrites the file
        /// without the header. It returns the path of the stripped archive, or null on any failure.
        /// </summary>
        public static async Task<string> DownloadPlugin(Context c, string url, Action<int> outProgress, bool verify = true)
        {
            var fileName = Path.GetFileName(url);
            var pluginPath = Path.Combine(GetTempStoragePath(c), fileName);
            // The payload is copied to a side file first, because the stripped file cannot be
            // written over the same file that is still open for reading.
            var pluginPathTemp = pluginPath + ".temp";
            using (var wc = new WebClient
            {
                Proxy = null,
            })
            {
                wc.DownloadProgressChanged += (sender, e) =>
                {
                    outProgress.Invoke(e.ProgressPercentage);
                };
                try
                {
                    await wc.DownloadFileTaskAsync(new Uri(url), pluginPath);
                    try
                    {
                        using (var fs = File.OpenRead(pluginPath))
                        {
                            var header = new byte[256];
                            var readLength = fs.Read(header, 0, 256);
                            // Any file shorter than the header, even an unsigned one, is rejected
                            // whether or not verification is on.
                            if (readLength != 256)
                            {
                                return null;
                            }
                            if (verify)
                            {
                                byte[] headerVerify;
                                using (var rsa = new RSACryptoServiceProvider(2048))
                                {
                                    rsa.FromXmlString(GetKey());
                                    var rsaParam = rsa.ExportParameters(false);

                                    using (var rsaParams = new RSAxParameters(rsaParam.Modulus,
                                        rsaParam.Exponent, 2048))
                                    {
                                        using (var rsax = new RSAx(rsaParams))
                                        {
                                            // The header is processed with the public key through
                                            // RSAx, and the leading 32 bytes of the result are
                                            // compared with the payload hash below.
                                            headerVerify = rsax.Decrypt(header, false, true);
                                        }
                                    }
                                }
                                byte[] hash;
                                using (var sha256 = new SHA256Managed())
                                {
                                    // The stream sits just after the header here, so the hash
                                    // covers only the payload that follows the 256 header bytes.
                                    hash = sha256.ComputeHash(fs);
                                }
                                // A SHA-256 digest is 32 bytes, so all of it must match the start
                                // of the recovered header block; any mismatch rejects the
                                // download.
                                for (int i = 0; i < 32; i++)
                                {
                                    if (hash[i] != headerVerify[i])
                                    {
                                        return null;
                                    }
                                }
                                // Hashing read to the end, so the position is set back to the
                                // start of the payload before copying. Without verification, the
                                // header read alone already left the stream at 256.
                                fs.Position = 256;
                            }
                            using (var writeFs = File.Create(pluginPathTemp))
                            {
                                fs.CopyTo(writeFs);
                            }
                        }
                        File.Delete(pluginPath);
                        // The stripped copy replaces the download under the original name, which
                        // is the path handed to ExtractPluginAsync.
                        File.Move(pluginPathTemp, pluginPath);
                    }
                    catch
                    {
                        return null;
                    }
                    return pluginPath;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Runs the synchronous extraction on a thread-pool task; the result is the extraction
        /// folder, or null.
        /// </summary>
        public static Task<string> ExtractPluginAsync(Context c, string downloadPath)
        {
            return Task<string>.Factory.StartNew(() =>
            {
                return ExtractPlugin(c, downloadPath);
            });
        }

        /// <summary>
        /// Extracts every archive entry into a fresh GUID-named folder in temporary storage. It
        /// returns that folder only if it passes SanityCheck; a failing folder is deleted. Any
        /// exception during extraction, including an entry rejected by GetExtractEntryPath, yields
        /// null.
        /// </summary>
        static string ExtractPlugin(Context c, string downloadPath)
        {
            var extractLocation = Path.Combine(GetTempStoragePath(c), Guid.NewGuid().ToString());
            try
            {
                using (var pluginDownloadZip = ZipStorer.Open(downloadPath, FileAccess.Read))
                {
                    foreach (var item in pluginDownloadZip.ReadCentralDir())
                    {
                        pluginDownloadZip.ExtractFile(item, GetExtractEntryPath(extractLocation, item.FilenameInZip));
                    }
                }
            }
            catch (Exception e)
            {
                Utils.DebugPrint("Failed to extract plugin: " + e);
                return null;
            }
            if (SanityCheck(extractLocation))
            {
                Utils.DebugPrint("Failed to extract plugin. It didn't pass the sanity check.");
                Directory.Delete(extractLocation, true);
                return null;
            }
            return extractLocation;
        }

        /// <summary>
        /// Resolves an entry name to a full path and throws InvalidDataException if it lands
        /// outside the extraction folder. For example, an entry such as "../x" resolves to a
        /// sibling of the folder.
        /// </summary>
        static string GetExtractEntryPath(string extractLocation, string entryName)
        {
            var basePath = Path.GetFullPath(extractLocation);
            // A trailing separator is appended so the prefix test below cannot accept a sibling.
            // Without it, a base of "/tmp/ab" would also prefix "/tmp/abc/file".
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            var entryPath = Path.GetFullPath(Path.Combine(basePath, entryName));
            if (!entryPath.StartsWith(basePath, StringComparison.Ordinal))
            {
                throw new InvalidDataException("Zip entry is outside of the extraction folder: " + entryName);
            }
            return entryPath;
        }

        /// <summary>
        /// Runs MovePlugin on a thread-pool task and returns the installed plugin folder.
        /// </summary>
        public static Task<string> MovePluginAsync(Context c, string extractLocation)
        {
            return Task<string>.Factory.StartNew(() =>
            {
                return MovePlugin(c, extractLocation);
            });
        }

        /// <summary>
        /// Records the plugin's name in the registered services database under the settings path so
        /// it is enabled after the app restarts; a folder without a manifest is only logged.
        /// </summary>
        public static void RegisterPluginServiceForPrilafenRestart(Context c, string pluginLocation)
        {
            var manifestFilePath = GetManifestFilePath(pluginLocation);
            if (!File.Exists(manifestFilePath))
            {
                Utils.DebugPrint("Could not locate manifest in plugin location: " + pluginLocation);
                return;
            }
            var pluginManifest = GetManifest(manifestFilePath);
            ServiceManager.RegisteredServicesDatabase.AddToRegisteredAndSaveAllForImminentRestart(
                AndroidPlatform.GetSettingsPath(c), pluginManifest.Name);
        }

        /// <summary>
        /// Installs an extracted folder under the name from its manifest. Any existing plugin of
        /// that name is replaced.
        /// </summary>
        static string MovePlugin(Context c, string extractLocation)
        {
            var pluginManifest = GetManifest(GetManifestFilePath(extractLocation));
            var path = CreatePluginPath(c, pluginManifest.Name);
            // CreatePluginPath always leaves the folder in place, so it is always deleted here.
            // Directory.Move requires the destination to be absent, and any earlier install is
            // removed along with it.
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
            Directory.Move(extractLocation, path);
            return path;
        }

        /// <summary>
        /// Deletes each folder recursively; an exception stops the loop and reaches the caller,
        /// leaving later paths in place.
        /// </summary>
        public static void RemovePlugins(IEnumerable<string> paths)
        {
            foreach (var path in paths)
            {
                Directory.Delete(path, true);
            }
        }

        /// <summary>
        /// Removes each plugin's modified folder. A failure, including a plugin that has no such
        /// folder, is logged and does not stop the rest.
        /// </summary>
        public static void RemovePluginsModifiedDirectory(IEnumerable<string> paths)
        {
            foreach (var path in paths)
            {
                try
                {
                    Directory.Delete(Path.Combine(path, _modifiedDirectoryName), true);
                }
                catch (Exception e)
                {
                    Utils.DebugPrint($"Failed to remove modified directory for {path}: " + e);
                }
            }
        }

        /// <summary>
        /// Wraps the blocking FetchExternalManifest in a thread-pool task; the result may be null.
        /// </summary>
        public static Task<PluginExternalManifest> FetchExternalManifestAsync(string externalManifestUrl)
        {
            return Task<PluginExternalManifest>.Factory.StartNew(() =>
            {
                return FetchExternalManifest(externalManifestUrl);
            });
        }

        /// <summary>
        /// Downloads and parses a remote manifest listing available versions. Each kept "plugin"
        /// element becomes a tuple of version, minimum framework version and download URL. The
        /// first attempt adds a random query value; if it throws, one more attempt is made without
        /// it, and a second failure returns null.
        /// </summary>
        public static PluginExternalManifest FetchExternalManifest(string externalManifestUrl)
        {
            Utils.DebugPrint("Obtaining external manifest from " + externalManifestUrl);
            var attemptNoCache = true;
            while (true)
            {
                try
                {
                    using (var wc = new WebClient
                    {
                        Proxy = null
                    })
                    {
                        wc.Headers["Accept-Language"] = "en-US";
                        // The random "rnd" query value makes each first request unique, so caches
                        // on the way are less likely to return an outdated manifest.
                        using (var ms = new MemoryStream(wc.DownloadData(externalManifestUrl + (attemptNoCache ? ("?rnd=" + Guid.NewGuid()) : string.Empty))))
                        {
                            using (var xmlReader = XmlReader.Create(ms))
                            {
                                var versions = new List<Tuple<string, string, string>>();
                                    while (xmlReader.Read())
                                    {
                                    if (xmlReader.IsStartElement())
                                    {
                                        switch (xmlReader.Name)
                                        {
                                            case "plugin":
                                                string pluginVersion = xmlReader["version"];
                                                string pluginMinimumFrameworkVersion = xmlReader["minimumframeworkversion"];
                                                string pluginUrl = xmlReader["url"];
                                                bool pluginProduction;
                                                // A missing production attribute counts as false; a
                                                // value that is not a valid boolean skips the entry
                                                // entirely.
                                                if (bool.TryParse(xmlReader["production"] ?? "false", out pluginProduction))
                                                {
                                                    if (!Production || pluginProduction)
                                                    {
                                                        // Entries without a minimum framework version are
                                                        // dropped, because GetExternalUpdateVersion could
                                                        // never select them.
                                                        if (pluginMinimumFrameworkVersion != null)
                                                        {
                                                            versions.Add(Tuple.Create(
                                                                pluginVersion,
                                                                pluginMinimumFrameworkVersion,
                                                                pluginUrl));
                                                        }
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                }
                                return new PluginExternalManifest(
                                    versions.ToArray());
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    if (!attemptNoCache)
                    {
                        Utils.DebugPrint($"Failed to obtain external manifest from {externalManifestUrl}. Reason: {e}");
                        return null;
                    }
                    else
                    {
                        attemptNoCache = false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the highest numeric version that suits the running framework, or null. Versions
        /// containing a dot are discarded, and the rest are sorted in descending numeric order. The
        /// first entry whose minimum framework is an integer of at least 7 and no higher than the
        /// current framework wins. For example, with framework "9" and entries ("5","12"),
        /// ("3","8") and ("2.1","7"), "2.1" is dropped, "5" needs 12, and ("3","8") is chosen.
        /// </summary>
        static Tuple<string, string, string> GetExternalUpdateVersion(PluginExternalManifest externalManifest, string frameworkVersion)
        {
            // The framework version must be an integer string; anything else throws here and
            // reaches the caller.
            var frameworkVersionInt = Int32.Parse(frameworkVersion);

            return externalManifest.
                Versions.
                Where(x => !x.Item1.Contains('.')).
                OrderByDescending(x => x.Item1, new VersionComparer()).
                FirstOrDefault(
                    x =>
                    {
                        if (!String.IsNullOrWhiteSpace(x.Item2))
                        {
                            int externalVersionInt;
                            if (Int32.TryParse(x.Item2, out externalVersionInt))
                            {
                                return !IsPluginDeadComparer(externalVersionInt) && frameworkVersionInt >= externalVersionInt;
                            }
                        }
                        return false;
                    });
        }

        /// <summary>
        /// Orders version strings numerically, so "10" sorts above "9" even though it is lower as a
        /// string.
        /// </summary>
        class VersionComparer : IComparer<string>
        {
            public int Compare(string x, string y)
            {
                try
                {
                    var xInt = int.Parse(x);
                    var yInt = int.Parse(y);
                    return xInt.CompareTo(yInt);
                }
                catch
                {
                    return 1;
                }
            }
        }

        /// <summary>
        /// Returns the download URL of the version GetExternalUpdateVersion picks for the running
        /// framework, or null when none fits.
        /// </summary>
        public static string FindExternalUpdateLink(PluginExternalManifest externalManifest, Context c)
        {
            var frameworkVersion = PlatformManager.FrameworkVersion;

            var x = GetExternalUpdateVersion(externalManifest, frameworkVersion);
            if (x != null)
            {
                return x.Item3;
            }
            return null;
        }

        /// <summary>
        /// One plugin entry parsed from a QR-style string, as scraped from the GitHub page;
        /// ExternalManifest is the URL the update check falls back to.
        /// </summary>
        public class QrResult
        {
            public readonly string Name;
            public readonly string Developer;
            public readonly string Description;
            public readonly string ExternalManifest;
            public readonly string Picture;
            public readonly bool Production;

            public QrResult(
                string name,
                string developer,
                string description,
                string externalManifest,
                string picture,
                bool production)
            {
                Name = name;
                Developer = developer;
                ExternalManifest = externalManifest;
                Description = description;
                Picture = picture;
                Production = production;
            }
        }

        /// <summary>
        /// Collects plugin entries published on a GitHub issue page, where each entry is wrapped in
        /// "[plugin]" and "[/plugin]" markers.
        /// </summary>
        public static class GitHubScraper
        {
            /// <summary>
            /// Downloads the page on a thread-pool task and parses its entries. Any network or
            /// parsing failure returns an empty list rather than throwing, so the update check can
            /// carry on.
            /// </summary>
            public static Task<List<QrResult>> Fetch()
            {
                return Task<List<QrResult>>.Factory.StartNew(() =>
                {
                    try
                    {
                        using (var wc = new WebClient
                        {
                            Timeout = 15000
                        })
                        {
                            var html = wc.DownloadString("https://github.com/example-org/example-plugins/issues/3");
                            return GetPluginQrs(html);
                        }
                    }
                    catch
                    {
                    }
                    return new List<QrResult>();
                });
            }

            static List<QrResult> GetPluginQrs(string src)
            {
                var qrResults = new List<QrResult>();
                foreach (var qr in GetPluginQrSources(src))
                {
                    var qrResult = ParseQr(qr);
                    if (qrResult != null)
                    {
                        qrResults.Add(qrResult);
                    }
                }
                return qrResults;
            }

            /// <summary>
            /// Scans the text one index at a time, comparing a window of up to nine characters with
            /// both markers. Openings are pushed on a stack and each closing pops the latest
            /// opening, yielding the text between them. For "a[plugin]xyz[/plugin]" the opening is
            /// at 1, content starts at 9 and the closing at 12 gives "xyz". Nested pairs yield the
            /// innermost first, and closings without an opening are ignored.
            /// </summary>
            static IEnumerable<string> GetPluginQrSources(string src)
            {
                var stack = new Stack<int>();
                for (int i = 0; i < src.Length; i++)
                {
                    var length = src.Length - i;
                    var segment = src.Substring(i, length > "[/plugin]".Length ? "[/plugin]".Length : length);
                    if (segment.StartsWith("[plugin]"))
                    {
                        stack.Push(i);
                    }
                    else if (segment.StartsWith("[/plugin]") && stack.Count > 0)
                    {
                        var starting = stack.Pop();
                        yield return src.Substring(
                            starting + "[plugin]".Length,
                            i - (starting + "[plugin]".Length));
                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// Parses "|"-separated text starting with "prilafen", followed by base64 fields for name,
        /// developer, description, picture URL and external manifest URL. An optional "true" or
        /// "false" flag may sit before the developer. Any other prefix, too few fields or invalid
        /// base64 gives null.
        /// </summary>
        public static QrResult ParseQr(string result)
        {
            try
            {
                var qrParts = result.Split('|');
                if (qrParts[0] == "prilafen")
                {
                    var part = 1;
                    var name = Encoding.UTF8.GetString(Convert.FromBase64String(qrParts[part]));
                    bool production;
                    string developer;
                    var maybeProduction = qrParts[++part];
                    try
                    {
                        // "true" is four characters and valid base64, so it must be caught
                        // explicitly. "false" fails base64 decoding on its own. Either way the
                        // catch reads the developer from the next field.
                        if (maybeProduction == "true")
                            throw new FormatException();
                        developer = Encoding.UTF8.GetString(Convert.FromBase64String(maybeProduction));
                        production = true;
                    }
                    catch
                    {
                        // Only a literal "false" clears the flag; when the second field is already
                        // the base64 developer, the entry counts as production.
                        production = maybeProduction != "false";
                        developer = Encoding.UTF8.GetString(Convert.FromBase64String(qrParts[++part]));
                    }
                    var description = Encoding.UTF8.GetString(Convert.FromBase64String(qrParts[++part]));
                    var url = Encoding.UTF8.GetString(Convert.FromBase64String(qrParts[++part]));
                    var externalManifest = Encoding.UTF8.GetString(Convert.FromBase64String(qrParts[++part]));
                    return new QrResult(
                        name,
                        developer,
                        description,
                        externalManifest,
                        url,
                        production);
                }
            }
            catch (Exception e)
            {
                Utils.DebugPrint("Error getting QR for plugin: " + e);
                return null;
            }
            return null;
        }

        /// <summary>
        /// Returns the external manifest URLs of scraped entries whose name exactly equals the
        /// service name, in page order; an empty list when nothing matches or the scrape fails.
        /// </summary>
        public static async Task<List<string>> FetchExternalManifestUrlFromGitHub(string serviceName)
        {
            var unofficialTask = GitHubScraper.Fetch();

            var unofficial = await unofficialTask;

            var externalManifests = new List<QrResult>();

            externalManifests.AddRange(unofficial);

            return externalManifests.Where(x => x.Name == serviceName).Select(x => x.ExternalManifest).ToList();
        }

        #region Models

        /// <summary>
        /// Parsed local PluginManifest.xml. GetManifest guarantees that the name, author, version
        /// and external manifest URL are present and fills defaults for the other two.
        /// </summary>
        public class PluginManifest
        {
            public string ExternalManifestUrl { get; private set; }
            public string Name { get; private set; }
            public string Author { get; private set; }
            public string Version { get; private set; }
            public string MinimumFrameworkVersion { get; private set; }
            public string Changelog { get; private set; }

            public PluginManifest(
                string externalManifestUrl,
                string name,
                string author,
                string version,
                string minimumFrameworkVersion,
                string changelog)
            {
                ExternalManifestUrl = externalManifestUrl;
                Name = name;
                Author = author;
                Version = version;
                MinimumFrameworkVersion = minimumFrameworkVersion;
                Changelog = changelog;
            }
        }

        /// <summary>
        /// Parsed remote manifest; each tuple holds version, minimum framework version and download
        /// URL, in document order.
        /// </summary>
        public class PluginExternalManifest
        {
            public Tuple<string, string, string>[] Versions { get; private set; }

            public PluginExternalManifest(
                Tuple<string, string, string>[] versions)
            {
                Versions = versions;
            }
        }

        #endregion
    }
}
