/*
 * Wraps System.ComponentModel.Design.ServiceContainer with typed add, get and remove methods,
 * raising ServiceAdded or ServiceRemoved after each change. The constructor registers factories
 * for the built-in services. Each factory loads its DLL from the folder of the executing assembly
 * and creates the named class by reflection. ServiceContainer runs the factory on the first
 * GetService for that type and returns the stored instance afterwards. Types in the static core
 * list cannot be removed.
 */
using DrameVel.Cof.Interfaces;
using DrameVel.Cof.Interfaces.Configuration;
using DrameVel.Cof.Interfaces.Connection;
using DrameVel.Cof.Interfaces.ApplicationBuilder;
using DrameVel.Cof.Interfaces.Messaging;
using DrameVel.Cof.Core.UI.Services;
using DrameVel.Cof.Core.Messaging;
using DrameVel.Cof.Interfaces.Support;
using System.Reflection;
using System.IO;
using System;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.Linq;
using DrameVel.Cof.Interfaces.Profiling;
using DrameVel.Cof.Core.Support;
using DrameVel.Cof.Core.Configuration.Tools;

namespace DrameVel.Cof.Core.Main
{
    public class CofServiceContainer : DrameVel.Cof.Interfaces.ICofServiceContainer, IDisposable
    {
        /// <summary>
        /// Raised after the container has changed, with CofServiceContainerEventArgs carrying the
        /// type name from Type.ToString().
        /// </summary>
        public event EventHandler ServiceAdded;
        public event EventHandler ServiceRemoved;

        /// <summary>
        /// Public field; Dispose sets it to null, so any use of this object after Dispose throws
        /// NullReferenceException.
        /// </summary>
        public ServiceContainer Container = new ServiceContainer();

        public CofServiceContainer()
        {
            // Only factories are stored here. No DLL is loaded until its service is first
            // requested, so a missing DLL or class surfaces at that first GetService call.
            AddService<IConnectionService>((sp) => CreateInstance<IConnectionService>("ConnectionService.dll", "DrameVel.Cof.ConnectionService.ConnectionService"));
            AddService<IApplicationBuilder>((sp) => CreateInstance<IApplicationBuilder>("ApplicationBuilder.dll", "DrameVel.Cof.ApplicationBuilder.ApplicationBuilderManager"));
            AddService<IAboutBoxService>((sp) => CreateInstance<IAboutBoxService>("CoreExt.dll", "DrameVel.Cof.CoreExt.UI.Services.AboutBoxService"));
            AddService<IErrorDialogService>((sp) => CreateInstance<IErrorDialogService>("CoreExt.dll", "DrameVel.Cof.CoreExt.UI.Services.ErrorDialogService"));
            AddService<IAdvancedSupportDialogService>((sp) => CreateInstance<IAdvancedSupportDialogService>("CoreExt.dll", "DrameVel.Cof.CoreExt.UI.Services.AdvancedSupportDialogService"));
            AddService<IProtectionService>((sp) => CreateInstance<IProtectionService>("CoreExt.dll", "DrameVel.Cof.CoreExt.UI.Services.ProtectionService"));
            AddService<IMetaInfoService>((sp) => CreateInstance<IMetaInfoService>("Core.dll", "DrameVel.Cof.Core.Configuration.Tools.MetaInfoService"));
            AddService<ISupportService>((sp) => CreateInstance<ISupportService>("Core.dll", "DrameVel.Cof.Core.Support.SupportService"));
            AddService<IAdvancedConfigurationBrowserService>((sp) => CreateInstance<IAdvancedConfigurationBrowserService>("CoreExt.dll", "DrameVel.Cof.CoreExt.UI.Services.AdvancedConfigurationBrowserService"));
            AddService<IClientProfilingDialogService>((sp) => CreateInstance<IClientProfilingDialogService>("CoreExt.dll", "DrameVel.Cof.CoreExt.UI.Services.ClientProfilingDialogService"));
            AddService<IInfoDialogService>((sp) => CreateInstance<IInfoDialogService>("CoreExt.dll", "DrameVel.Cof.CoreExt.UI.Services.InfoDialogService"));
        }

        /// <summary>
        /// Adds a service and registers it as a core service that cannot be removed
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="factory"></param>
        public void AddCoreService<T>(Func<IServiceProvider, T> factory)
        {
            // Registers first and marks as core second, so ServiceAdded fires before the type
            // joins the core list. Because _coreServices is static, marking a type as core in one
            // container blocks its removal from every container.
            AddService<T>(factory);
            _coreServices.Add(typeof(T));
        }

        public void AddService<T>(Func<IServiceProvider, T> factory)
        {
            // ServiceContainer.AddService throws ArgumentException for a type that is already
            // registered. The adapter passes the inner container to the factory as its
            // IServiceProvider.
            Container.AddService(typeof(T), (IServiceContainer c, Type type) => factory(c));

            if (ServiceAdded != null)
            {
                var argerAdded = new DrameVel.Cof.Interfaces.CofServiceContainerEventArgs
                {
                    ServiceType = typeof(T).ToString()
                };
                ServiceAdded(this, argerAdded);
            }
        }

        public T GetService<T>()
        {
            // For an unregistered interface type this yields null; after the first call the
            // created instance is returned rather than running the factory again.
            return (T)Container.GetService(typeof(T));
        }

        public void RemoveService<T>()
        {
            // Matched with IsEquivalentTo, so IConnectionService, IApplicationBuilder and any type
            // added through AddCoreService are refused with an ArgumentException before anything
            // is removed.
            if (_coreServices.FirstOrDefault(coreType => typeof(T).IsEquivalentTo(coreType)) != null)
            {
                throw new ArgumentException("Could not remove Core Services", "serviceType");
            }

            // ServiceContainer.RemoveService does nothing for a type that is not registered, and
            // ServiceRemoved is raised in either case.
            Container.RemoveService(typeof(T));

            if (ServiceRemoved != null)
            {
                var argerRemoved = new DrameVel.Cof.Interfaces.CofServiceContainerEventArgs
                {
                    ServiceType = typeof(T).ToString()
                };
                ServiceRemoved(this, argerRemoved);
            }
        }

        public void Dispose()
        {
            // Disposing the inner container also disposes the service instances it created that
            // implement IDisposable.
            Container.Dispose();
            Container = null;
        }

        private T CreateInstance<T>(string dllName, string className)
        {
            // CodeBase is a URI, so it is turned into a local path before taking its directory;
            // the service DLLs are expected beside the assembly that contains this class.
            var dllParentPath = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
            var serviceDllAssembly = Assembly.LoadFrom(Path.Combine(dllParentPath, dllName));
            try
            {
                // Assembly.CreateInstance returns null when the class name is not found, and the
                // cast to an interface T then gives null. An exception from the class's
                // constructor arrives wrapped in TargetInvocationException.
                return (T)serviceDllAssembly.CreateInstance(className);
            }
            catch (Exception e)
            {
                // Unwraps the exception so the caller sees the constructor's own exception type
                // instead of the reflection wrapper.
                if (e.InnerException != null)
                    throw e.InnerException;
                throw;
            }
        }

        /// <summary>
        /// Static and shared by every instance; it starts with the container types and the two
        /// services that CofApplication exposes as properties.
        /// </summary>
        private static List<Type> _coreServices = new List<Type>()
        {
            typeof(IServiceContainer),
            typeof(ServiceContainer),
            typeof(IConnectionService),
            typeof(IApplicationBuilder)
        };
    }


}
