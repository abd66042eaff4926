namespace IXVANOR.Cam.GenericCamUI.Enums
{
    /// <summary>
    /// Whether a change of the tool class clears the regions while the host form is hidden.
    /// </summary>
    public enum ToolClassSetWithinBootstrapperResetUiMode
    {
        ToolClassSetWithinBootstrapperResetUiAlways,
        ToolClassSetWithinBootstrapperResetUiNever
    }
}
