using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

namespace IXVANOR.Cam.GenericCamUI.Tests
{
    public class StartTests
    {
        [Fact]
        public void RunWithTheShippedSettingsFillsTheHostFormAndWritesTheLog()
        {
            // As the example host does it: the built plug-in with its shipped settings, started
            // from the plug-in's folder.
            var assemblyPath = PluginFolder.BuiltAssemblyPath;
            Environment.CurrentDirectory = Path.GetDirectoryName(assemblyPath);
            var logFile = Path.Combine(Path.GetTempPath(), "GenericCamUI.Debug.log.txt");
            var logLength = File.Exists(logFile) ? new FileInfo(logFile).Length : 0;
            var hostForm = new HostForm();

            new Bootstrapper(hostForm, assemblyPath, CultureInfo.CurrentUICulture).Run();

            Assert.Equal("IXVANOR Tool Manager", hostForm.Text);
            Assert.Equal(new Size(1296, 758), hostForm.MinimumSize);
            Assert.Single(hostForm.Controls.OfType<Shell>());
            var log = File.ReadAllText(logFile).Substring((int)logLength);
            Assert.Contains("Message: Bootstrapper sequence completed.", log);

            // A host may dispose a bootstrapper that it never ran.
            new Bootstrapper(new HostForm(), assemblyPath, CultureInfo.CurrentUICulture).Dispose();
        }
    }
}
