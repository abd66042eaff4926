/*
 * Fixed strings only: six setting keys, then two values. When read through AppSettingsHelper, a
 * key matches its config entry in any letter case.
 */
namespace IXVANOR.Cam.GenericCamUI.Constants
{
    /// <summary>
    /// The keys of the plug-in's settings, and the values of LogConfiguration.
    /// </summary>
    public static class StringConstants
    {
        public const string LogConfiguration = "LogConfiguration";
        public const string PluginDirectory = "PluginDirectory";
        public const string ModulesDirectory = "ModulesDirectory";
        /// <summary>
        /// If read with AppSettingsHelper.GetEnumValue, the value must spell an enum member
        /// exactly, because Enum.Parse there is case-sensitive.
        /// </summary>
        public const string ToolClassSetWithinBootstrapperResetUiMode = "ToolClassSetWithinBootstrapperResetUiMode";
        public const string ToolsRepositoryServiceModeSettingsKey = "ToolsRepositoryServiceMode";
        public const string IsDebugModeActive = "IsDebugModeActive";

        public const string Append = "Append";
        public const string Override = "Override";
    }
}
