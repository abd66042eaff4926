namespace IXVANOR.Cam.GenericCamUI.Constants
{
    /// <summary>
    /// The names of the region panels in Shell.Designer.cs.
    /// </summary>
    public static class RegionNames
    {
        public const string ResultsRegion = "ResultsRegion";
        public const string ClassFilterRegion = "ClassFilterRegion";
        public const string ParameterFilterRegion = "ParameterFilterRegion";
        public const string ToolDetailsRegion = "ToolDetailsRegion";
        public const string DrawingRegion = "DrawingRegion";
    }
}
