// Stand-in for Prism's WinForms Unity bootstrapper and region extender (Prism is not served by a
// registry): runs the start-up steps in order and keeps the container, catalog and shell.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Prism.Events;
using Prism.Logging;
using Prism.Modularity;
using Unity;
using Unity.Lifetime;

namespace Prism.Unity
{
    public abstract class WinFormUnityBootstrapper
    {
        private ILoggerFacade _loggerFacade;

        public IUnityContainer Container { get; private set; }

        public IModuleCatalog ModuleCatalog { get; private set; }

        public Form Shell { get; private set; }

        public void Run()
        {
            _loggerFacade = CreateLogger();
            _loggerFacade.Log("Loading the assemblies of the plug-in folder.", Category.Debug, Priority.Low);
            LoadAllAssembliesFromPluginFolder();
            _loggerFacade.Log("Creating the module catalog.", Category.Debug, Priority.Low);
            ModuleCatalog = CreateModuleCatalog();
            ConfigureModuleCatalog();
            _loggerFacade.Log("Configuring the Unity container.", Category.Debug, Priority.Low);
            Container = new UnityContainer();
            ConfigureContainer();
            _loggerFacade.Log("Creating the shell.", Category.Debug, Priority.Low);
            Shell = CreateShell();
            InitializeShell();
            _loggerFacade.Log("Initializing the modules.", Category.Debug, Priority.Low);
            InitializeModules();
            _loggerFacade.Log("Bootstrapper sequence completed.", Category.Debug, Priority.Low);
        }

        protected abstract ILoggerFacade CreateLogger();

        protected abstract void LoadAllAssembliesFromPluginFolder();

        protected abstract IModuleCatalog CreateModuleCatalog();

        protected abstract void ConfigureModuleCatalog();

        protected virtual void ConfigureContainer()
        {
            Container.RegisterInstance(_loggerFacade);
            Container.RegisterInstance(ModuleCatalog);
            Container.RegisterType<IEventAggregator, EventAggregator>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IModuleManager, ModuleManager>(new ContainerControlledLifetimeManager());
        }

        protected abstract Form CreateShell();

        protected abstract void InitializeShell();

        protected abstract void InitializeModules();
    }

    /// <summary>
    /// Keeps the region name that the designer gives each control.
    /// </summary>
    [ProvideProperty("RegionName", typeof(Control))]
    public class RegionExtender : Component, IExtenderProvider
    {
        private readonly Dictionary<Control, string> _regionNames = new Dictionary<Control, string>();

        public bool CanExtend(object extendee)
        {
            return extendee is Control;
        }

        public void SetRegionName(Control control, string regionName)
        {
            _regionNames[control] = regionName;
        }
    }
}
