// Stand-in for Prism.Modularity (Prism is not served by a registry): a catalog that finds the
// IModule types in the *.dll files of a folder, and a manager that creates each module through
// the Unity container and initializes it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Unity;

namespace Prism.Modularity
{
    public interface IModule
    {
        void Initialize();
    }

    public class ModuleInfo
    {
        /// <summary>The assembly-qualified name of the module's type.</summary>
        public string ModuleType { get; set; }
    }

    public interface IModuleCatalog
    {
        IEnumerable<ModuleInfo> Modules { get; }

        void Initialize();
    }

    public class DirectoryModuleCatalog : IModuleCatalog
    {
        private readonly List<ModuleInfo> _modules = new List<ModuleInfo>();

        public string ModulePath { get; set; }

        public IEnumerable<ModuleInfo> Modules => _modules;

        public void Initialize()
        {
            foreach (var file in Directory.GetFiles(ModulePath, "*.dll"))
            {
                _modules.AddRange(Assembly.LoadFrom(file).GetExportedTypes()
                    .Where(type => typeof(IModule).IsAssignableFrom(type) && !type.IsAbstract)
                    .Select(type => new ModuleInfo { ModuleType = type.AssemblyQualifiedName }));
            }
        }
    }

    public interface IModuleManager
    {
        void Run();
    }

    public class ModuleManager : IModuleManager
    {
        private readonly IModuleCatalog _moduleCatalog;
        private readonly IUnityContainer _container;

        public ModuleManager(IModuleCatalog moduleCatalog, IUnityContainer container)
        {
            _moduleCatalog = moduleCatalog;
            _container = container;
        }

        public void Run()
        {
            foreach (var moduleInfo in _moduleCatalog.Modules)
            {
                // The catalog has loaded the module assemblies already, so they are looked up
                // among the loaded ones.
                var moduleType = Type.GetType(moduleInfo.ModuleType,
                    name => AppDomain.CurrentDomain.GetAssemblies().First(assembly => assembly.FullName == name.FullName),
                    null, true);
                ((IModule)_container.Resolve(moduleType)).Initialize();
            }
        }
    }
}
