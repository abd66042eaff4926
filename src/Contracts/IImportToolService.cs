using System;
using System.Collections.Generic;
using IXVANOR.Mapping.Tool.DataContracts.Models;

namespace IXVANOR.Cam.GenericCamUI.Contracts
{
    /// <summary>
    /// Hands the tools that a module imports to the host; each call returns the host's answer.
    /// </summary>
    public interface IImportToolService
    {
        Func<Tool, bool> ImportTool { get; set; }

        Func<List<Tool>, bool> ImportSelectedToolsAtOnce { get; set; }
    }
}
