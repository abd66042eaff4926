/*
 * Tests that the host window's position and size are stored under the current user's ToolManager
 * registry key and restored at the next start. It also tests that a missing or off-screen position
 * leaves the window centred. Finally, it tests that the LogConfiguration setting picks between
 * appending to the temp folder's log file, overwriting it, or writing a dated file with a counter.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using IXVANOR.Cam.GenericCamUI.Helpers;
using IXVANOR.External.Logger;
using Microsoft.Win32;
using Xunit;

namespace IXVANOR.Cam.GenericCamUI.Tests
{
    public class WindowAndLogTests
    {
        private static HostForm ShowHostForm(PluginFolder plugin)
        {
            // The plug-in is started in the form before the form is shown, as a host does.
            var hostForm = new HostForm();
            plugin.Start(hostForm);
            hostForm.Show();
            return hostForm;
        }

        [Fact]
        public void TheWindowReopensWhereAndAsLargeAsItWasClosed()
        {
            // Removing the key makes the start find nothing stored. The false argument keeps the
            // call from throwing when the key is absent.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\IXVANOR\ToolManager", false);
            var plugin = new PluginFolder(false);
            var hostForm = ShowHostForm(plugin);
            hostForm.Location = new Point(150, 100);
            hostForm.Size = new Size(1400, 800);
            // Closing stores the bounds set just above, and the next start reads them back.
            hostForm.Close();

            hostForm = ShowHostForm(plugin);

            Assert.Equal(new Point(150, 100), hostForm.Location);
            Assert.Equal(new Size(1400, 800), hostForm.Size);
            hostForm.Close();
        }

        [Fact]
        public void WithNoStoredPositionOrOneBeyondTheScreenTheWindowIsCentred()
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\IXVANOR\ToolManager", false);
            var plugin = new PluginFolder(false);
            var hostForm = ShowHostForm(plugin);
            Assert.Equal(FormStartPosition.CenterScreen, hostForm.StartPosition);
            hostForm.Close();

            // A point 100 pixels right of the primary screen's right edge, where the window could
            // not be seen.
            var beyondTheScreen = new Point(Screen.PrimaryScreen.Bounds.Right + 100, 100);
            // Written through a RegistryManager under the same ToolManager name, so the next start
            // finds this position.
            new RegistryManager("ToolManager").SetWindowPosition(beyondTheScreen);
            hostForm = ShowHostForm(plugin);

            Assert.Equal(FormStartPosition.CenterScreen, hostForm.StartPosition);
            Assert.NotEqual(beyondTheScreen, hostForm.Location);
            hostForm.Close();
        }

        [Fact]
        public void TheLogSettingChoosesTheLogFile()
        {
            var completed = "Message: Bootstrapper sequence completed.";
            var singleFile = Path.Combine(Path.GetTempPath(), "GenericCamUI.Debug.log.txt");

            string StartAfterAnEarlierRun(string logConfiguration)
            {
                // An earlier start in this process holds its log files open, as a host's process
                // does until it ends; closing them stands for that end here.
                Logger.Source.Close();
                // The marker line shows whether the next start kept or replaced the earlier
                // content.
                File.WriteAllText(singleFile, "an earlier run\n");
                new PluginFolder(false, "LogConfiguration", logConfiguration).Start(new HostForm());
                return File.ReadAllText(singleFile);
            }

            var appended = StartAfterAnEarlierRun("Append");
            // Append keeps the marker at the start of the file and adds the new run's lines after
            // it.
            Assert.StartsWith("an earlier run", appended);
            Assert.Contains(completed, appended);
            var overridden = StartAfterAnEarlierRun("Override");
            // Override drops the marker.
            Assert.DoesNotContain("an earlier run", overridden);
            Assert.Contains(completed, overridden);

            // Any other value: a dated file, with the first free counter when that day's exists.
            var datedFile = Path.Combine(Path.GetTempPath(), "GenericCamUI.Debug." + DateTime.Now.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture));
            // Making sure that day's file exists forces the run onto a counted name.
            if (!File.Exists(datedFile + ".log.txt"))
            {
                File.WriteAllText(datedFile + ".log.txt", "");
            }

            // Finds the first counter with no file. For example, with .log(1).txt present and
            // .log(2).txt absent, the counter ends at 2.
            var counter = 1;
            while (File.Exists(datedFile + ".log(" + counter + ").txt"))
            {
                counter++;
            }

            new PluginFolder(false, "LogConfiguration", "NewFilePerRun").Start(new HostForm());
            // The run's log must land in exactly the counted file found above.
            Assert.Contains(completed, File.ReadAllText(datedFile + ".log(" + counter + ").txt"));
        }
    }
}
