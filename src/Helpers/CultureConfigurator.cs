using System.Globalization;
using System.Threading;
using IXVANOR.Cam.GenericCamUI.Context;

namespace IXVANOR.Cam.GenericCamUI.Helpers
{
    /// <summary>
    /// Makes the plug-in's UI, on the calling thread, use the culture that the host asked for.
    /// </summary>
    public class CultureConfigurator
    {
        private readonly GenericCamContext _genericCamContext;

        public CultureConfigurator(string assemblyPath)
            : this(assemblyPath, null)
        {
        }

        public CultureConfigurator(string assemblyPath, GenericCamContext genericCamContext)
        {
            _genericCamContext = genericCamContext;
        }

        public void ConfigureCulture(CultureInfo cultureInfo)
        {
            Thread.CurrentThread.CurrentUICulture = cultureInfo;
        }

        /// <summary>
        /// Applies the culture kept in the context.
        /// </summary>
        public void ConfigureCulture()
        {
            ConfigureCulture(_genericCamContext.PluginCultureInfo);
        }
    }
}
