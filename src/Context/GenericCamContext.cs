using System;
using System.Globalization;

namespace IXVANOR.Cam.GenericCamUI.Context
{
    /// <summary>
    /// The state that the bootstrapper shares with the shell and the modules.
    /// </summary>
    public class GenericCamContext
    {
        public string SelectedToolClass { get; set; }

        public Version ExecutingPluginVersion { get; set; }

        public CultureInfo PluginCultureInfo { get; set; }
    }
}
