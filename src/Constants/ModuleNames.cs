namespace IXVANOR.Cam.GenericCamUI.Constants
{
    /// <summary>
    /// Parts of the type names of the modules that own a region of the shell.
    /// </summary>
    public static class ModuleNames
    {
        public const string ClassFilterModule = "ClassFilterModule";
        public const string ParameterFilterModule = "ParameterFilterModule";
        public const string ToolDetailsModule = "ToolDetailsModule";
        public const string DrawingModule = "DrawingModule";
    }
}
