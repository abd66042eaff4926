using System;
using System.Configuration;
using System.IO;
using System.Linq;

namespace IXVANOR.Cam.GenericCamUI.Helpers
{
    /// <summary>
    /// Reads the appSettings of the plug-in's own config file (the assembly path plus ".config").
    /// Keys are matched ignoring case, as .NET Framework does and Mono does not.
    /// </summary>
    public class AppSettingsHelper
    {
        private readonly string _assemblyPath;
        private readonly Configuration _configuration;

        public AppSettingsHelper(string assemblyPath)
        {
            _assemblyPath = assemblyPath;
            _configuration = ConfigurationManager.OpenExeConfiguration(assemblyPath);
        }

        public string GetFilePath()
        {
            return _configuration.FilePath;
        }

        /// <summary>
        /// Returns null when the key is missing.
        /// </summary>
        public string GetValueOrDefault(string key)
        {
            var settings = _configuration.AppSettings.Settings;
            var matchingKey = settings.AllKeys.FirstOrDefault(k => string.Equals(k, key, StringComparison.OrdinalIgnoreCase));
            return matchingKey == null ? null : settings[matchingKey].Value;
        }

        public string GetValue(string key)
        {
            var value = GetValueOrDefault(key);
            if (value == null)
            {
                throw new ConfigurationErrorsException($"The setting '{key}' is missing in {GetFilePath()}.");
            }

            return value;
        }

        public T GetEnumValue<T>(string key) where T : struct
        {
            return (T)Enum.Parse(typeof(T), GetValue(key));
        }

        /// <summary>
        /// A relative folder is taken from the folder of the plug-in assembly.
        /// </summary>
        public string GetDirectoryPathValue(string key)
        {
            return Path.Combine(Path.GetDirectoryName(Path.GetFullPath(_assemblyPath)), GetValue(key));
        }
    }
}
