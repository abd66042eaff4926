// An example module: its type name holds "ClassFilterModule", so the shell keeps a class filter
// region for it. Each time the host selects a tool class it imports one tool, then a list of two.
using System.Collections.Generic;
using IXVANOR.Cam.GenericCamUI.Contracts;
using IXVANOR.Cam.GenericCamUI.EventManager;
using IXVANOR.Mapping.Tool.DataContracts.Models;
using Prism.Events;
using Prism.Modularity;

namespace ExampleModules
{
    public class ExampleClassFilterModule : IModule
    {
        private readonly IEventAggregator _eventAggregator;
        private readonly IImportToolService _importToolService;

        public ExampleClassFilterModule(IEventAggregator eventAggregator, IImportToolService importToolService)
        {
            _eventAggregator = eventAggregator;
            _importToolService = importToolService;
        }

        public void Initialize()
        {
            _eventAggregator.GetEvent<ToolClassSelectedEvent>().Subscribe(() =>
            {
                _importToolService.ImportTool(new Tool());
                _importToolService.ImportSelectedToolsAtOnce(new List<Tool> { new Tool(), new Tool() });
            });
        }
    }
}
