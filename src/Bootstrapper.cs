/*
 * Hosts a tool manager plugin inside a Windows Forms form supplied by the caller, built on a
 * Unity-based Prism bootstrapper. The constructor prepares the form and culture. The overridden
 * hooks then set up a file logger in the temp folder, load every DLL from the plugin folder and
 * scan the modules directory into a catalog. They also register singletons in the container, put
 * the Shell control into the host form, and shrink or drop layout regions for modules that are
 * missing. Later, the host drives the plugin through SetSelectedToolClass and the two import
 * handler properties, which the import service's events forward to.
 */
using Unity;
using Unity.Injection;
using Unity.Lifetime;
using Prism.Events;
using Prism.Modularity;
using Prism.Unity;
using System;
using System.Configuration;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IXVANOR.Cam.GenericCamUI.Context;
using IXVANOR.Cam.GenericCamUI.Enums;
using IXVANOR.Cam.GenericCamUI.EventManager;
using IXVANOR.Cam.GenericCamUI.Helpers;
using IXVANOR.CamData.Repository.Contracts;
using IXVANOR.External.Logger;
using IXVANOR.Mapping.Tool.DataContracts.Models;
using Logger = IXVANOR.External.Logger.Logger;
using IXVANOR.Cam.GenericCamUI.Properties;
using IXVANOR.Cam.GenericCamUI.Contracts;
using System.Collections.Generic;

namespace IXVANOR.Cam.GenericCamUI
{
    /// <summary>
    /// The host form also serves as the Prism shell. CreateShell returns it, so the base Shell
    /// property and _hostControl refer to the same form.
    /// </summary>
    public class Bootstrapper : WinFormUnityBootstrapper, IDisposable
    {
        /// <summary>
        /// Caller-owned form that receives the Shell control. ConfigureRegionSizes reaches the
        /// layout table through it.
        /// </summary>
        private readonly Form _hostControl;
        /// <summary>
        /// Path passed to OpenExeConfiguration and AppSettingsHelper. Every setting read here
        /// (modules folder, plugin folder, log mode, reset mode) comes from that assembly's
        /// configuration.
        /// </summary>
        private readonly string _genericCamUiAssemblyPath;
        /// <summary>
        /// Filled only by SetCamDataRepository. RegisterCamDataRepository reads it once, during
        /// container configuration, so a value set after that point is never registered.
        /// </summary>
        private ICamDataRepository _camDataRepository;
        private bool _disposed;
        /// <summary>
        /// Captured in the constructor and copied into GenericCamContext in ConfigureContainer,
        /// because the container does not exist yet when the constructor runs.
        /// </summary>
        private readonly Version _executingPluginVersion;
        private readonly CultureInfo _pluginCultureInfo;
        /// <summary>
        /// Passed as the constructor argument of the RegistryManager singleton.
        /// </summary>
        private readonly string _pluginName = "ToolManager";

        /// <summary>
        /// InitializeShell erlaubt im Fall eines ToolClass-Wechsels selektiv die Anzeige der unterschiedlichen Regions zu konfigurieren.
        /// Aus Performance-Gründen darf niemals die Shell geschlossen werden (synchroner Vorgang).
        /// Die Shell sollte daher immer im Hintergrund bestehen bleiben.
        /// Daher diese "Trickserei"!
        /// </summary>
        public bool SetSelectedToolClass(string selectedToolClass)
        {
            // Returns false without doing anything when the container has not been built yet, so
            // callers can tell whether the plugin is running.
            if (Container != null
                && Container.Resolve<GenericCamContext>() != null)
            {
                // Any exception from the settings lookup or the event publish is swallowed. The
                // new tool class is still stored and announced below.
                try
                {
                    var currentSelectedToolClass = Container.Resolve<GenericCamContext>().SelectedToolClass;
                    // A first selection (current value null) and a repeat of the same class both
                    // skip the region reset. Only a real change can clear the regions.
                    if (currentSelectedToolClass != null
                        && !currentSelectedToolClass.Equals(selectedToolClass))
                    {
                        var appSettingHelper = new AppSettingsHelper(_genericCamUiAssemblyPath);
                        var toolClassSetWithinBootstrapperResetUiMode = 
                            appSettingHelper.GetEnumValue<ToolClassSetWithinBootstrapperResetUiMode>(Constants.StringConstants.ToolClassSetWithinBootstrapperResetUiMode);

                        if (toolClassSetWithinBootstrapperResetUiMode.Equals(ToolClassSetWithinBootstrapperResetUiMode.ToolClassSetWithinBootstrapperResetUiAlways))
                        {
                            // Regions are cleared only while the form is hidden, so a visible UI
                            // is not emptied under the user. They are rebuilt on the next
                            // ToolClassSelectedEvent.
                            if (!_hostControl.Visible)
                            {
                                Container.Resolve<IEventAggregator>().GetEvent<ClearRegionsEvent>().Publish();
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    //ignore (do nothing)
                }

                // GenericCamContext is a container-controlled singleton, so every module that
                // resolves it sees this value before the event below is raised.
                Container.Resolve<GenericCamContext>().SelectedToolClass = selectedToolClass;
                Container.Resolve<IEventAggregator>().GetEvent<ToolClassSelectedEvent>().Publish();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Host callback for a single tool. InitializeShell reads this property each time the
        /// import service fires, so it may be set or replaced after startup. While it is null,
        /// imports report false.
        /// </summary>
        public Func<Tool, bool> ImportHandler { get; set; }

        /// <summary>
        /// Same as ImportHandler, but for a list of tools imported in one call.
        /// </summary>
        public Func<List<Tool>, bool> ImportSelectedToolsAtOnceHandler { get; set; }

        public Bootstrapper(Form hostControl, string genericCamUiAssemblyPath, CultureInfo cultureInfo)
        {
            _hostControl = hostControl;
            _genericCamUiAssemblyPath = genericCamUiAssemblyPath;
            _pluginCultureInfo = cultureInfo;

            // The handlers attached here look up the event aggregator only when the event fires.
            // That is why they can be attached before any container exists.
            ConfigureHostControl();

            // A standalone CultureConfigurator is used because the container-registered one is
            // created later in ConfigureContainer.
            var cultureConfigurator = new CultureConfigurator(genericCamUiAssemblyPath);
            cultureConfigurator.ConfigureCulture(cultureInfo);
            // GetCallingAssembly gives the version of the assembly that invoked this constructor,
            // not this assembly's own version. SetExecutingPluginVersion can override it later.
            _executingPluginVersion = Assembly.GetCallingAssembly().GetName().Version;
        }

        private void ConfigureHostControl()
        {
            _hostControl.Icon = Resources.CAMPluginIXVANORImport;
            _hostControl.Text = "IXVANOR Tool Manager";
            // Keeps the form from shrinking below the size the region table is laid out for.
            _hostControl.MinimumSize = new Size(1296, 758);
            // KeyPreview lets the form see Escape before the focused child control does, so Escape
            // closes the system information form from anywhere in the UI.
            _hostControl.KeyPreview = true;
            _hostControl.KeyDown += delegate (object sender, KeyEventArgs args)
            {
                if (args.KeyCode == Keys.Escape)
                {
                    Container.Resolve<IEventAggregator>().GetEvent<CloseSystemInformationFormEvent>().Publish();
                }
            };

            // Showing or hiding the host form also closes the system information form, so it does
            // not outlive a hidden plugin window.
            _hostControl.VisibleChanged += delegate (object sender, EventArgs args)
            {
                Container.Resolve<IEventAggregator>().GetEvent<CloseSystemInformationFormEvent>().Publish();
            };
        }

        protected override void InitializeShell()
        {
            // Needs the shell already created and the module catalog already initialized, because
            // it reads both the table inside the Shell and the catalog's module list.
            ConfigureRegionSizes();

            // IImportToolService is registered as a singleton, so the handlers attached here are
            // the ones the modules trigger through the same instance.
            var importToolService = Container.Resolve<IImportToolService>();

            importToolService.ImportSelectedToolsAtOnce += (toolList) =>
            {
                if (ImportSelectedToolsAtOnceHandler != null)
                {
                    return ImportSelectedToolsAtOnceHandler(toolList);
                }

                return false;
            };

            importToolService.ImportTool += (tool) =>
            {
                if (ImportHandler != null)
                {
                    return ImportHandler(tool);
                }

                return false;
            };
        }

        /// <summary>
        /// The Shell user control goes inside the host form, and the form itself is returned as the
        /// shell. No separate window is created.
        /// </summary>
        protected override Form CreateShell()
        {
            var shell = Container.Resolve<Shell>();
            _hostControl.Controls.Add(shell);
            return _hostControl;
        }

        protected override IModuleCatalog CreateModuleCatalog()
        {
            var appSettingsHelper = new AppSettingsHelper(_genericCamUiAssemblyPath);

            var modulesDir = appSettingsHelper.GetDirectoryPathValue(Constants.StringConstants.ModulesDirectory);

            // DirectoryModuleCatalog only records the folder here. The folder is scanned when
            // ConfigureModuleCatalog calls Initialize.
            var catalog = new DirectoryModuleCatalog()
            {
                ModulePath = modulesDir
            };

            return catalog;
        }

        protected override void ConfigureContainer()
        {
            base.ConfigureContainer();

            // ContainerControlledLifetimeManager makes each registration below a single shared
            // instance. InjectionConstructor fixes the constructor arguments to the given values.
            Container.RegisterType<RegistryManager>(new ContainerControlledLifetimeManager(), new InjectionConstructor(_pluginName));

            Container.RegisterType<AppSettingsHelper>(new ContainerControlledLifetimeManager(), new InjectionConstructor(_genericCamUiAssemblyPath));

            Container.RegisterType<GenericCamContext>(new ContainerControlledLifetimeManager());

            // Resolving right after registration creates the singleton now, so the version and
            // culture stored here are visible to every later consumer.
            Container.Resolve<GenericCamContext>().ExecutingPluginVersion = _executingPluginVersion;

            Container.Resolve<GenericCamContext>().PluginCultureInfo = _pluginCultureInfo;

            // The context instance is passed as a fixed argument, so this CultureConfigurator
            // works on the same GenericCamContext singleton.
            Container.RegisterType<CultureConfigurator>(new ContainerControlledLifetimeManager(), new InjectionConstructor(_genericCamUiAssemblyPath, Container.Resolve<GenericCamContext>()));

            Container.RegisterType<CamRepositoryFactory>(new ContainerControlledLifetimeManager());

            // Runs before the import service registration, so a repository is in place, or startup
            // has already failed, before anything that may depend on it is resolved.
            RegisterCamDataRepository();

            Container.RegisterType(typeof(IImportToolService), typeof(ImportToolService.ImportToolService), new ContainerControlledLifetimeManager());
        }

        private void RegisterCamDataRepository()
        {
            // A repository handed in by the host wins. Once it is registered here, the resolve
            // below succeeds and the factory is skipped.
            if (_camDataRepository != null)
            {
                Container.RegisterInstance(_camDataRepository);
            }

            try
            {
                // Used only as a probe. Unity cannot build an unregistered interface and throws
                // ResolutionFailedException, which leads to the factory path.
                GetCamDataRepository();
            }
            catch (ResolutionFailedException)
            {
                var camRepositoryFactory = Container.Resolve<CamRepositoryFactory>();
                //Factory-Methode zum automatischen Ermitteln, welches ICamDataRepository-Objekt erstellt werden muss
                var camDataRepository = camRepositoryFactory.Create();

                if (camDataRepository != null)
                {
                    Container.RegisterInstance(typeof(ICamDataRepository), camDataRepository);
                }
                else
                {
                    // With no repository the plugin cannot run, so the host form is closed before
                    // startup is aborted with the exception.
                    _hostControl.Close();
                    throw new ArgumentNullException("ICamDataRepository instance could not be registered, because camDataRepository is null");
                }
            }
        }

        /// <summary>
        /// Set the CamDataRepository from outside into UnityContainer
        /// </summary>
        public void SetCamDataRepository(ICamDataRepository camDataRepository)
        {
            // A null argument is logged and ignored, leaving any repository set earlier in place.
            if (camDataRepository != null)
            {
                _camDataRepository = camDataRepository;
            }
            else
            {
                Logger.Error("camDataRepository is null and was not set");
            }
        }

        public ICamDataRepository GetCamDataRepository()
        {
            // Throws ResolutionFailedException if no repository has been registered yet.
            return Container.Resolve<ICamDataRepository>();
        }

        public void SetExecutingPluginVersion(Version version)
        {
            // Requires the container to exist. Because the context is a singleton, this replaces
            // the version set in ConfigureContainer for all consumers.
            var genericCamContext = Container.Resolve<GenericCamContext>();
            genericCamContext.ExecutingPluginVersion = version;
        }

        protected override void ConfigureModuleCatalog()
        {
            // This scans ModulePath for module assemblies. After it, ModuleCatalog.Modules lists
            // the modules that ConfigureRegionSizes checks.
            ModuleCatalog.Initialize();
        }

        protected override Prism.Logging.ILoggerFacade CreateLogger()
        {
            // OpenExeConfiguration with a path opens that assembly's own .config file, not the
            // host process configuration.
            var config = ConfigurationManager.OpenExeConfiguration(_genericCamUiAssemblyPath);
            ConfigureLogger(config.AppSettings.Settings[Constants.StringConstants.LogConfiguration].Value);
            // The file logging set up in ConfigureLogger goes through the static Logger. The
            // returned GenericCamLogger is what Prism itself logs to.
            return new GenericCamLogger();
        }

        protected override void InitializeModules()
        {
            IModuleManager moduleManager;

            try
            {
                moduleManager = Container.Resolve<IModuleManager>();
            }
            catch (ResolutionFailedException exception)
            {
                Logger.Error($"Exception within Method InitializeModules");
                Logger.Error(exception);

                // A failure caused by the module catalog is turned into an
                // InvalidOperationException with a fixed message. Any other failure is rethrown
                // unchanged with its stack trace.
                if (exception.Message.Contains("IModuleCatalog"))
                    throw new InvalidOperationException("NullModuleCatalogException");
                throw;
            }

            moduleManager.Run();
        }

        protected override void LoadAllAssembliesFromPluginFolder()
        {
            var config = ConfigurationManager.OpenExeConfiguration(_genericCamUiAssemblyPath);

            // Only the top level of the configured folder is searched. Subfolders are not loaded.
            var info = new DirectoryInfo(config.AppSettings.Settings[Constants.StringConstants.PluginDirectory].Value);

            var fileArray = info.GetFiles("*.dll");

            // Each file is loaded on its own, so one failing DLL does not stop the remaining ones
            // from loading.
            foreach (FileInfo file in fileArray)
            {
                LoadAssembly(file.FullName);
            }
        }

        private void LoadAssembly(string fileName)
        {
            try
            {
                // LoadFrom loads the assembly into the load-from context, where types in the
                // plugin folder can be found by the module catalog and the container.
                Assembly.LoadFrom(fileName);
            }
            catch (BadImageFormatException)
            {
                // ignore dll missmatch for .net 3.0
            }
            catch (Exception exception)
            {
                Logger.Error("Loading of following assembly failed:");
                Logger.Error(exception);
            }
        }

        ~Bootstrapper()
        {
            // The container and the forms it holds are managed objects with finalizers of their
            // own; they are disposed only by Dispose, on the host's thread, not from here.
        }

        public void Dispose()
        {
            // The flag makes a second call do nothing. A bootstrapper that never ran has no
            // container.
            if (!_disposed)
            {
                Container?.Dispose();
                _disposed = true;
            }
        }

        /// <summary>
        /// Configures the logger according to the log configuration setting
        /// </summary>
        protected void ConfigureLogger(string logConfiguration)
        {
            var genericCamUiLogFile = "";
            var tempDirectory = "";
            // If the temp folder does not exist, no listener is attached and file logging stays
            // off for the session.
            if (Directory.Exists(Path.GetTempPath()))
            {
                tempDirectory = Path.GetTempPath();
            }
            else
            {
                return;
            }

            // The setting picks the file naming: Append reuses one fixed file, Override deletes it
            // first, and any other value creates a new file per day with a counter.
            if (logConfiguration.Equals(Constants.StringConstants.Append))
            {
                genericCamUiLogFile = ConfigureAppendLogger(tempDirectory);
            }
            else if (logConfiguration.Equals(Constants.StringConstants.Override))
            {
                genericCamUiLogFile = ConfigureOverrideLogger(tempDirectory);
            }
            else
            {
                genericCamUiLogFile = ConfigureNewFileLogger(tempDirectory);
            }

            Logger.Configure("GenericCamUILogger", SourceLevels.All);
            // Both listeners write to the same base name. The XML listener adds ".svcLog", giving
            // a text log and an XML log side by side for each session.
            var textWriterTraceListener = new TextWriterTraceListener(genericCamUiLogFile);
            // TraceOptions.DateTime adds a timestamp to each trace entry written by the listener.
            textWriterTraceListener.TraceOutputOptions |= TraceOptions.DateTime;
            Logger.Source.Listeners.Add(textWriterTraceListener);
            var xmlWriterTraceListener = new XmlWriterTraceListener(genericCamUiLogFile + ".svcLog");
            xmlWriterTraceListener.TraceOutputOptions |= TraceOptions.DateTime;
            Logger.Source.Listeners.Add(xmlWriterTraceListener);

            // Logged right after the listeners are attached, so each log file starts with the
            // culture the plugin UI is running under.
            Logger.Info("CurrentCulture: {0}", CultureInfo.CurrentCulture.Name);
            Logger.Info("CurrentUiCulture (Used For Plugin UI): {0}", CultureInfo.CurrentUICulture.Name);
        }

        /// <summary>
        /// Configures new logging file with date and number
        /// </summary>
        private string ConfigureNewFileLogger(string directory)
        {
            var genericCamUiLogFile = "";
            string fileName = null;
            try
            {
                // The pattern contains no wildcards, so this only checks whether today's base file
                // already exists. The date is formatted invariantly as day.month.year.
                fileName = Directory.GetFiles(directory, "GenericCamUI.Debug." + DateTime.Now.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture) + ".log.txt", SearchOption.TopDirectoryOnly).FirstOrDefault();
            }
            catch (Exception exception)
            {
                Logger.Error(exception);
            }

            // Counts from 1. The numbered names are tried only after the unnumbered daily file is
            // taken.
            var counter = 1;

            if (fileName == null)
            {
                // First log of the day: "GenericCamUI.Debug.DD.MM.YYYY.log.txt".
                genericCamUiLogFile = Path.Combine(directory, "GenericCamUI.Debug." + DateTime.Now.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture) + ".log.txt");
            }
            else
            {
                // Example: if the base file and "...log(1).txt" exist but "...log(2).txt" does
                // not, the loop finds (1) taken, increments the counter to 2, finds no file and
                // returns the (2) name.
                do
                {
                    try
                    {
                        // If this lookup throws, fileName keeps its previous non-null value, so
                        // that counter value is treated as taken and the loop moves on to the next
                        // number.
                        fileName = Directory.GetFiles(directory, "GenericCamUI.Debug." + DateTime.Now.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture) + ".log(" + counter + ").txt", SearchOption.TopDirectoryOnly).FirstOrDefault();
                    }
                    catch (Exception exception)
                    {
                        Logger.Error(exception);
                    }

                    if (fileName == null)
                    {
                        genericCamUiLogFile = Path.Combine(directory, "GenericCamUI.Debug." + DateTime.Now.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture) + ".log(" + counter + ").txt");
                    }
                    else
                    {
                        counter++;
                    }
                } while (fileName != null);
            }

            return genericCamUiLogFile;
        }

        /// <summary>
        /// Configures append logging to one single file
        /// </summary>
        private string ConfigureAppendLogger(string directory)
        {
            // Same file every session. The text listener opens it for appending, so older sessions
            // stay in it.
            return Path.Combine(directory, "GenericCamUI.Debug.log.txt");
        }

        /// <summary>
        /// Configures overwriting of existing log file
        /// </summary>
        private string ConfigureOverrideLogger(string directory)
        {
            string fileName = null;

            try
            {
                // Only the text log is looked up and deleted. The ".svcLog" file with the same
                // stem is left as it is.
                fileName = Directory.GetFiles(directory, "GenericCamUI.Debug.log.txt", SearchOption.TopDirectoryOnly).FirstOrDefault();
            }
            catch (Exception exception)
            {
                Logger.Error(exception);
            }

            // Deleting first makes the listener start an empty file. If the delete fails, the
            // error is logged and the old file is kept and written to.
            if (!string.IsNullOrEmpty(fileName))
            {
                try
                {
                    File.Delete(fileName);
                }
                catch (Exception exception)
                {
                    Logger.Error(exception);
                }
            }

            return Path.Combine(directory, "GenericCamUI.Debug.log.txt");
        }
        
        /// <summary>
        /// Passt die Regions der Shell an die geladenen Module an.
        /// </summary>
        public void ConfigureRegionSizes()
        {
            // Module presence is checked by substring match on each catalog entry's ModuleType
            // string. If only one of the two filter modules is present, its region takes both rows
            // and the other filter panel is removed.
            if (ModuleCatalog.Modules.Any(m => m.ModuleType.Contains(Constants.ModuleNames.ClassFilterModule)) &&
                !ModuleCatalog.Modules.Any(m => m.ModuleType.Contains(Constants.ModuleNames.ParameterFilterModule)))
            {
                ChangeSizeClassFilterRegion(GetTableLayoutPanel());
            }
            else if (!ModuleCatalog.Modules.Any(m => m.ModuleType.Contains(Constants.ModuleNames.ClassFilterModule)) &&
                ModuleCatalog.Modules.Any(m => m.ModuleType.Contains(Constants.ModuleNames.ParameterFilterModule)))
            {
                ChangeSizeParameterFilterRegion(GetTableLayoutPanel());
            }

            // Same logic for the right-hand pair: if only tool details or only drawing is present,
            // it fills both rows. If both or neither are present, this block changes nothing.
            if (ModuleCatalog.Modules.Any(m => m.ModuleType.Contains(Constants.ModuleNames.ToolDetailsModule)) &&
                !ModuleCatalog.Modules.Any(m => m.ModuleType.Contains(Constants.ModuleNames.DrawingModule)))
            {
                ChangeSizeToolDetailsRegion(GetTableLayoutPanel());
            }
            else if (!ModuleCatalog.Modules.Any(m => m.ModuleType.Contains(Constants.ModuleNames.ToolDetailsModule)) &&
                ModuleCatalog.Modules.Any(m => m.ModuleType.Contains(Constants.ModuleNames.DrawingModule)))
            {
                ChangeSizeDrawingRegion(GetTableLayoutPanel());
            }

            // Judging by the cells used here, the filters sit in column 1, results in column 2,
            // and details and drawing in column 3. With all four modules missing, results fill
            // columns 1–3.
            if (!ModuleCatalog.Modules.Any(m => m.ModuleType.Contains(Constants.ModuleNames.ToolDetailsModule)) &&
               !ModuleCatalog.Modules.Any(m => m.ModuleType.Contains(Constants.ModuleNames.DrawingModule)) &&
               !ModuleCatalog.Modules.Any(m => m.ModuleType.Contains(Constants.ModuleNames.ClassFilterModule)) &&
               !ModuleCatalog.Modules.Any(m => m.ModuleType.Contains(Constants.ModuleNames.ParameterFilterModule)))
            {
                RemovePanelByRegionName(GetTableLayoutPanel(), Constants.RegionNames.ToolDetailsRegion);
                RemovePanelByRegionName(GetTableLayoutPanel(), Constants.RegionNames.DrawingRegion);
                RemovePanelByRegionName(GetTableLayoutPanel(), Constants.RegionNames.ClassFilterRegion);
                RemovePanelByRegionName(GetTableLayoutPanel(), Constants.RegionNames.ParameterFilterRegion);

                ChangeSizeResultsRegion(GetTableLayoutPanel(), 1, 2, 3);
            }
            else if (!ModuleCatalog.Modules.Any(m => m.ModuleType.Contains(Constants.ModuleNames.ClassFilterModule)) &&
               !ModuleCatalog.Modules.Any(m => m.ModuleType.Contains(Constants.ModuleNames.ParameterFilterModule)))
            {
                RemovePanelByRegionName(GetTableLayoutPanel(), Constants.RegionNames.ClassFilterRegion);
                RemovePanelByRegionName(GetTableLayoutPanel(), Constants.RegionNames.ParameterFilterRegion);

                ChangeSizeResultsRegion(GetTableLayoutPanel(), 1, 2, 2);
            }
            else if (!ModuleCatalog.Modules.Any(m => m.ModuleType.Contains(Constants.ModuleNames.ToolDetailsModule)) &&
               !ModuleCatalog.Modules.Any(m => m.ModuleType.Contains(Constants.ModuleNames.DrawingModule)))
            {
                RemovePanelByRegionName(GetTableLayoutPanel(), Constants.RegionNames.ToolDetailsRegion);
                RemovePanelByRegionName(GetTableLayoutPanel(), Constants.RegionNames.DrawingRegion);

                ChangeSizeResultsRegion(GetTableLayoutPanel(), 2, 2, 2);
            }
        }

        /// <summary>
        /// Only controls whose exact type is Panel are considered. Subclasses of Panel and
        /// differently named panels are left alone. The results panel is always placed in row 0.
        /// </summary>
        private void ChangeSizeResultsRegion(TableLayoutPanel tableLayoutPanel, int column, int rowSpan, int columnSpan)
        {
            foreach (Control control in tableLayoutPanel.Controls)
            {
                if (control != null
                        && control.GetType() == typeof(Panel))
                {
                    var panel = control as Panel;
                    if (panel != null && panel.Name.Equals(Constants.RegionNames.ResultsRegion))
                    {
                        tableLayoutPanel.SetCellPosition(control, new TableLayoutPanelCellPosition(column, 0));
                        tableLayoutPanel.SetRowSpan(control, rowSpan);
                        tableLayoutPanel.SetColumnSpan(control, columnSpan);
                    }
                }
            }
        }

        private void ChangeSizeDrawingRegion(TableLayoutPanel tableLayoutPanel)
        {
            // The tool details panel is removed first, so the drawing panel can take over rows 0–1
            // of column 3.
            RemovePanelByRegionName(tableLayoutPanel, Constants.RegionNames.ToolDetailsRegion);
            foreach (Control control in tableLayoutPanel.Controls)
            {
                if (control != null
                    && control.GetType() == typeof(Panel))
                {
                    var panel = control as Panel;
                    if (panel != null && panel.Name.Equals(Constants.RegionNames.DrawingRegion))
                    {

                        tableLayoutPanel.SetCellPosition(control, new TableLayoutPanelCellPosition(3, 0));
                        tableLayoutPanel.SetRowSpan(control, 2);
                    }
                }
            }
        }

        private void ChangeSizeToolDetailsRegion(TableLayoutPanel tableLayoutPanel)
        {
            // The drawing panel is removed so the tool details panel, which already sits in the
            // top row, can extend down over both rows.
            RemovePanelByRegionName(tableLayoutPanel, Constants.RegionNames.DrawingRegion);
            foreach (Control control in tableLayoutPanel.Controls)
            {
                if (control != null
                        && control.GetType() == typeof(Panel))
                {
                    var panel = control as Panel;
                    if (panel != null && panel.Name.Equals(Constants.RegionNames.ToolDetailsRegion))
                    {
                        tableLayoutPanel.SetRowSpan(control, 2);
                    }
                }
            }
        }

        private void ChangeSizeParameterFilterRegion(TableLayoutPanel tableLayoutPanel)
        {
            // The class filter panel is removed and the parameter filter panel is moved up to the
            // freed top cell of column 1.
            RemovePanelByRegionName(tableLayoutPanel, Constants.RegionNames.ClassFilterRegion);
            foreach (Control control in tableLayoutPanel.Controls)
            {
                if (control != null
                    && control.GetType() == typeof(Panel))
                {
                    var panel = control as Panel;
                    if (panel != null && panel.Name.Equals(Constants.RegionNames.ParameterFilterRegion))
                    {
                        tableLayoutPanel.SetCellPosition(control, new TableLayoutPanelCellPosition(1, 0));
                        tableLayoutPanel.SetRowSpan(control, 2);
                    }
                }
            }
        }

        private void ChangeSizeClassFilterRegion(TableLayoutPanel tableLayoutPanel)
        {
            // The parameter filter panel is removed so the class filter panel can extend over both
            // rows of column 1.
            RemovePanelByRegionName(tableLayoutPanel, Constants.RegionNames.ParameterFilterRegion);
            foreach (Control control in tableLayoutPanel.Controls)
            {
                if (control != null
                    && control.GetType() == typeof(Panel))
                {
                    var panel = control as Panel;
                    if (panel != null && panel.Name.Equals(Constants.RegionNames.ClassFilterRegion))
                    {
                        tableLayoutPanel.SetRowSpan(control, 2);
                    }
                }
            }
        }

        private TableLayoutPanel GetTableLayoutPanel()
        {
            // If no table is found, this empty, unattached panel is returned. Callers then find no
            // matching panels and change nothing.
            var tableLayoutPanel = new TableLayoutPanel();
            // Shell is the host form; the table lies inside the Shell control embedded in it.
            foreach (Control control in Shell.Controls.OfType<Shell>().SelectMany(shell => shell.Controls.Cast<Control>()))
            {
                // Exact type match. If several tables are present, the last one wins.
                if (control != null
                    && control.GetType() == typeof(TableLayoutPanel))
                {
                    tableLayoutPanel = control as TableLayoutPanel;
                }
            }

            return tableLayoutPanel;
        }

        /// <summary>
        /// Finds the panel by regionName and disposes it
        /// </summary>
        private void RemovePanelByRegionName(TableLayoutPanel tableLayoutPanel, string regionName)
        {
            foreach (Control control in tableLayoutPanel.Controls)
            {
                if (control != null
                    && control.GetType() == typeof(Panel))
                {
                    var panel = control as Panel;
                    if (panel != null && panel.Name.Equals(regionName))
                    {
                        // Disposing a control also removes it from its parent's Controls, so the
                        // panel's cell in the table becomes free.
                        control.Dispose();
                    }
                }
            }
        }
    }
}
