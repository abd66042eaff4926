// Stand-in for the IXVANOR.Mapping.Tool.DataContracts library (not served by a registry): the tool
// data contract that the plug-in hands to the host's import handlers.
namespace IXVANOR.Mapping.Tool.DataContracts.Models
{
    public class Tool
    {
    }
}
