namespace Melvidor.View.Implementations
{
    using System;
    using System.Collections.Concurrent;
    using System.Linq;
    using System.Reflection;
    using ScriptInvocation;
    using ServiceLocation;
    using WebBridge;

    public class ServiceResolver : IServiceLocator
    {
        private readonly IServiceProvider _serviceProvider;
        private readonly ConcurrentDictionary<string, IScriptInvoker> _services;

        public ServiceResolver(IServiceProvider serviceProvider)
        {
            _services = new ConcurrentDictionary<string, IScriptInvoker>();
            _serviceProvider = serviceProvider;
        }

        /// <summary>
        /// The page names the service class itself, so "HomeService" resolves to the class named
        /// HomeService. A cached service is returned even when a different bridge is passed later.
        /// </summary>
        public IScriptInvoker GetService(string name, IWebBridge jsProxyAsync)
        {
            var fullControllerName = name;
            if (_services.ContainsKey(fullControllerName))
            {
                return _services[fullControllerName];
            }

            // Matches by simple type name only, ignoring namespace. The first concrete
            // IScriptInvoker class with that name wins. Types that cannot load where no desktop
            // framework is present (the tests on Linux) are skipped.
            Type[] types;
            try { types = Assembly.GetExecutingAssembly().GetTypes(); }
            catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
            var type = types.FirstOrDefault(t => typeof(IScriptInvoker).IsAssignableFrom(t)
                                                                                   && !t.IsAbstract
                                                                                   && t.IsClass
                                                                                   && t.Name == fullControllerName);
            // Unknown names are not cached, so each miss scans the assembly again.
            if (type == null)
            {
                return null;
            }

            // The controller needs a public constructor taking the bridge and then the service
            // provider. Otherwise Activator throws.
            var controller = Activator.CreateInstance(type, new object[] { jsProxyAsync, _serviceProvider }) as IScriptInvoker;
            if (controller != null)
            {
                // If another thread cached the name first, that entry stays, yet this call returns
                // its own instance.
                _services.TryAdd(fullControllerName, controller);
            }
            return controller;
        }
    }
}
