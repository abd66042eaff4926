// The example host. The CAM host program is not rebuilt: this does its part of embedding the
// Tool Manager and no more. Usage: ToolManagerHost.exe [tool class]
using System;
using System.Globalization;
using System.Windows.Forms;
using IXVANOR.Cam.GenericCamUI;

namespace ToolManagerHost
{
    /// <summary>
    /// The host's own form, deriving directly from Form as Shell expects.
    /// </summary>
    public class HostForm : Form
    {
    }

    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            var hostForm = new HostForm();
            var bootstrapper = new Bootstrapper(hostForm, typeof(Bootstrapper).Assembly.Location, CultureInfo.CurrentUICulture);
            bootstrapper.ImportHandler = tool =>
            {
                Console.WriteLine("ImportHandler received one tool: " + tool);
                return true;
            };
            bootstrapper.ImportSelectedToolsAtOnceHandler = tools =>
            {
                Console.WriteLine("ImportSelectedToolsAtOnceHandler received " + tools.Count + " tools");
                return true;
            };
            bootstrapper.Run();

            if (args.Length > 0)
            {
                bootstrapper.SetSelectedToolClass(args[0]);
            }

            Application.Run(hostForm);
        }
    }
}
