using System;
using System.Linq;

namespace Prilafen.Framework
{
    /// <summary>
    /// Knows the framework's version and which platform implementation is in use.
    /// </summary>
    public static class PlatformManager
    {
        /// <summary>
        /// Plugins state the lowest framework version they need; this is compared as an integer.
        /// </summary>
        public static string FrameworkVersion
        {
            get { return "7"; }
        }

        internal static PlatformImplementation Implementation { get; set; }

        /// <summary>
        /// Builds the platform implementation from the host's context: the framework takes the
        /// PlatformImplementation subclass, among the loaded assemblies, that has a public
        /// constructor accepting the context. Returns null when there is none.
        /// </summary>
        internal static PlatformImplementation Initialize(object context)
        {
            var platform = CreateFromContext<PlatformImplementation>(context);
            if (platform != null)
                Implementation = platform;
            return platform;
        }

        /// <summary>
        /// Creates the first concrete T found in the loaded assemblies whose public constructor
        /// takes one parameter the context can be passed as.
        /// </summary>
        internal static T CreateFromContext<T>(object context) where T : class
        {
            if (context == null)
                return null;

            var contextType = context.GetType();
            foreach (var type in Utils.GetAllTypes(AppDomain.CurrentDomain.GetAssemblies()))
            {
                if (type.IsAbstract || type.IsGenericTypeDefinition || !typeof(T).IsAssignableFrom(type))
                    continue;

                var constructor = type.GetConstructors().FirstOrDefault(c =>
                {
                    var parameters = c.GetParameters();
                    return parameters.Length == 1 && parameters[0].ParameterType.IsAssignableFrom(contextType);
                });
                if (constructor != null)
                    return (T)constructor.Invoke(new[] { context });
            }

            return null;
        }
    }
}
