/*
 * Four modes of the tool repository; the members take the numbers 0 to 3 in order.
 */
namespace IXVANOR.Cam.GenericCamUI.Enums
{
    public enum ToolsRepositoryServiceMode
    {
        LocalMode,
        LocalNetwork,
        GlobalLineWithLogin,
        GlobalLineEncrypted
    }
}
