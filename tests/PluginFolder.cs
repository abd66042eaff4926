using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

// The tests share the forms thread, the temp folder's log files and the user's registry key.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IXVANOR.Cam.GenericCamUI.Tests
{
    /// <summary>
    /// A host's own form, deriving directly from Form as Shell expects.
    /// </summary>
    public class HostForm : Form
    {
        public void PressKey(Keys key)
        {
            OnKeyDown(new KeyEventArgs(key));
        }
    }

    /// <summary>
    /// A plug-in folder of one test's own: the built plug-in with its shipped settings, some of
    /// them changed, an empty plug-in folder and a modules folder.
    /// </summary>
    public class PluginFolder
    {
        public PluginFolder(bool withExampleModule, params string[] keysAndValues)
        {
            var folder = Path.Combine(Path.GetTempPath(), "ToolManagerTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "Modules"));
            Directory.CreateDirectory(Path.Combine(folder, "Plugins"));
            var builtAssemblyPath = BuiltAssemblyPath;
            AssemblyPath = Path.Combine(folder, Path.GetFileName(builtAssemblyPath));
            File.Copy(builtAssemblyPath, AssemblyPath);
            if (withExampleModule)
            {
                var moduleFile = "ExampleClassFilterModule.dll";
                File.Copy(Path.Combine(Path.GetDirectoryName(builtAssemblyPath), moduleFile), Path.Combine(folder, "Modules", moduleFile));
            }

            var config = XDocument.Load(builtAssemblyPath + ".config");
            var appSettings = config.Root.Element("appSettings");
            keysAndValues = keysAndValues.Concat(new[] { "PluginDirectory", Path.Combine(folder, "Plugins") }).ToArray();
            for (var i = 0; i < keysAndValues.Length; i += 2)
            {
                appSettings.Elements("add").Where(e => (string)e.Attribute("key") == keysAndValues[i]).Remove();
                appSettings.Add(new XElement("add", new XAttribute("key", keysAndValues[i]), new XAttribute("value", keysAndValues[i + 1])));
            }

            config.Save(AssemblyPath + ".config");
        }

        /// <summary>
        /// The plug-in as built beside the tests (the runner loads a shadow copy of it).
        /// </summary>
        public static string BuiltAssemblyPath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IXVANOR.Cam.GenericCamUI.dll");

        public string AssemblyPath { get; }

        /// <summary>
        /// Starts the plug-in in the host form as a host does.
        /// </summary>
        public Bootstrapper Start(HostForm hostForm)
        {
            var bootstrapper = new Bootstrapper(hostForm, AssemblyPath, CultureInfo.CurrentUICulture);
            bootstrapper.Run();
            return bootstrapper;
        }

        /// <summary>
        /// Points the user's application data at a new empty folder, so that no password is saved.
        /// Mono takes that folder from XDG_CONFIG_HOME at each call.
        /// </summary>
        public static string UseNewApplicationData()
        {
            var folder = Path.Combine(Path.GetTempPath(), "ToolManagerTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
            return folder;
        }
    }
}
