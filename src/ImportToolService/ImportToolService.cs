/*
 * Holds the two host callbacks as settable properties; each stays null until a caller assigns it.
 */
using System;
using System.Collections.Generic;
using IXVANOR.Cam.GenericCamUI.Contracts;
using IXVANOR.Mapping.Tool.DataContracts.Models;

namespace IXVANOR.Cam.GenericCamUI.ImportToolService
{
    public class ImportToolService : IImportToolService
    {
        public Func<Tool, bool> ImportTool { get; set; }

        public Func<List<Tool>, bool> ImportSelectedToolsAtOnce { get; set; }
    }
}
