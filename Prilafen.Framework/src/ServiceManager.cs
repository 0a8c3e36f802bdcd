using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace Prilafen.Framework
{
    /// <summary>
    /// Knows every service (built in or from a plugin), which of them the user registered, and
    /// the state of each: starting, running, aborted, expired, waiting for settings, or failed at
    /// a step of starting or stopping. Starts and aborts run in the background, one after another
    /// for each service.
    /// </summary>
    public static partial class ServiceManager
    {
        private class Status
        {
            public bool Registered;
            public bool Starting;
            public bool Running;
            public bool Aborted;
            public bool Expired;
            public bool ManualSettingsNeeded;
            public bool ConnectionFailed;
            public bool AuthenticationFailed;
            public bool DisconnectionFailed;
            public bool DeauthenticationFailed;

            // The last start or abort queued for the service; the next one waits for it.
            public Task Pending = Task.CompletedTask;
        }

        private static readonly object _lock = new object();
        private static readonly List<Service> _services = new List<Service>();
        private static readonly Dictionary<Service, Status> _statuses = new Dictionary<Service, Status>();
        private static HashSet<string> _savedNames = new HashSet<string>();
        private static bool _loaded;
        private static bool _watchingAssemblies;

        #region Lists

        public static IEnumerable<Service> AllNoUnified
        {
            get { return Select(status => true, true); }
        }

        public static IEnumerable<Service> Registered
        {
            get { return Select(status => status.Registered, false); }
        }

        public static IEnumerable<Service> RegisteredNoUnified
        {
            get { return Select(status => status.Registered, true); }
        }

        public static IEnumerable<Service> Running
        {
            get { return Select(status => status.Registered && status.Running, false); }
        }

        public static IEnumerable<Service> RunningNoUnified
        {
            get { return Select(status => status.Registered && status.Running, true); }
        }

        public static IEnumerable<Service> Expired
        {
            get { return Select(status => status.Registered && status.Expired, false); }
        }

        public static IEnumerable<Service> ManualSettingsNeeded
        {
            get { return Select(status => status.Registered && status.ManualSettingsNeeded, false); }
        }

        public static IEnumerable<Service> GetRegistered(IEnumerable<Service> services)
        {
            return services.Where(IsRegistered);
        }

        public static IEnumerable<Service> GetNonRegistered(IEnumerable<Service> services)
        {
            return services.Where(service => !IsRegistered(service));
        }

        private static List<Service> Select(Func<Status, bool> predicate, bool noUnified)
        {
            lock (_lock)
            {
                return _services.Where(service => predicate(_statuses[service]) && !(noUnified && service is UnifiedService)).ToList();
            }
        }

        #endregion

        #region Lookups

        public static Service Get(Type type)
        {
            lock (_lock)
            {
                return _services.FirstOrDefault(service => service.GetType() == type);
            }
        }

        /// <summary>
        /// The service with this Guid, as T; null when there is none or it isn't a T.
        /// </summary>
        public static T Get<T>(string guid) where T : class
        {
            lock (_lock)
            {
                return _services.FirstOrDefault(service => service.Guid == guid) as T;
            }
        }

        public static Service GetByName(string serviceName)
        {
            lock (_lock)
            {
                return _services.FirstOrDefault(service => service.Information != null && service.Information.ServiceName == serviceName);
            }
        }

        #endregion

        #region State

        public static bool IsRegistered(Service service)
        {
            return Is(service, status => status.Registered);
        }

        public static bool IsStarting(Service service)
        {
            return Is(service, status => status.Starting);
        }

        public static bool IsRunning(Service service)
        {
            return Is(service, status => status.Running);
        }

        /// <summary>
        /// Stopped on purpose (by the user or the system); such a service is not started again on
        /// its own. Cleared by the next Start.
        /// </summary>
        public static bool IsAborted(Service service)
        {
            return Is(service, status => status.Aborted);
        }

        public static bool IsExpired(Service service)
        {
            return Is(service, status => status.Expired);
        }

        public static bool IsManualSettingsNeeded(Service service)
        {
            return Is(service, status => status.ManualSettingsNeeded);
        }

        public static bool IsConnectionFailed(Service service)
        {
            return Is(service, status => status.ConnectionFailed);
        }

        public static bool IsAuthenticationFailed(Service service)
        {
            return Is(service, status => status.AuthenticationFailed);
        }

        public static bool IsDisconnectionFailed(Service service)
        {
            return Is(service, status => status.DisconnectionFailed);
        }

        public static bool IsDeauthenticationFailed(Service service)
        {
            return Is(service, status => status.DeauthenticationFailed);
        }

        private static bool Is(Service service, Func<Status, bool> predicate)
        {
            if (service == null)
                return false;

            lock (_lock)
            {
                Status status;
                return _statuses.TryGetValue(service, out status) && predicate(status);
            }
        }

        #endregion

        #region Registration

        /// <summary>
        /// One service per name can be registered; registering a second one, or the same one
        /// twice, throws InvalidOperationException.
        /// </summary>
        public static void Register(Service service)
        {
            if (service == null)
                throw new ArgumentNullException(nameof(service));

            lock (_lock)
            {
                var name = Name(service);
                var sameName = _services.FirstOrDefault(x => x != service && Name(x) == name);
                if (sameName != null)
                {
                    if (_statuses[sameName].Registered)
                        throw new InvalidOperationException("A service named " + name + " is already registered.");

                    // One instance per name: the one registered replaces one that was only known.
                    _services.Remove(sameName);
                    _statuses.Remove(sameName);
                }

                var status = Know(service);
                if (status.Registered)
                    throw new InvalidOperationException(name + " is already registered.");
                status.Registered = true;
            }
        }

        /// <summary>
        /// The service stays known (AllNoUnified) but is no longer registered; callers abort it
        /// first.
        /// </summary>
        public static void Unregister(Service service)
        {
            lock (_lock)
            {
                Status status;
                if (service == null || !_statuses.TryGetValue(service, out status) || !status.Registered)
                    return;

                status.Registered = false;
                status.Expired = false;
                status.ManualSettingsNeeded = false;
                ClearFailures(status);
            }

            ServiceEvents.RaiseUnRegistered(service);
        }

        /// <summary>
        /// The names of the registered services, kept in the settings path so the registrations
        /// survive a restart.
        /// </summary>
        public static class RegisteredServicesDatabase
        {
            private const string FileName = "RegisteredServices.txt";

            public static void SaveAllRegistered()
            {
                Write(Platform.GetSettingsPath(), RegisteredNames());
            }

            /// <summary>
            /// Adds a service, e.g. a plugin just installed, that will be registered when the app
            /// restarts and finds it.
            /// </summary>
            public static void AddToRegisteredAndSaveAllForImminentRestart(string settingsPath, string serviceName)
            {
                var names = _loaded ? RegisteredNames() : Read(settingsPath);
                if (!names.Contains(serviceName))
                    names.Add(serviceName);
                Write(settingsPath, names);
            }

            /// <summary>
            /// Whether registrations were saved at all (an empty list counts).
            /// </summary>
            public static bool IsSaved()
            {
                return File.Exists(Path.Combine(Platform.GetSettingsPath(), FileName));
            }

            internal static List<string> Read(string settingsPath)
            {
                var path = Path.Combine(settingsPath, FileName);
                if (!File.Exists(path))
                    return new List<string>();

                return File.ReadAllLines(path).Select(x => x.Trim()).Where(x => x.Length > 0).Distinct().ToList();
            }

            private static List<string> RegisteredNames()
            {
                return RegisteredNoUnified.Select(Name).ToList();
            }

            private static void Write(string settingsPath, List<string> names)
            {
                File.WriteAllLines(Path.Combine(settingsPath, FileName), names);
            }
        }

        #endregion

        #region Start and abort

        /// <summary>
        /// Starts a registered service in the background: its settings (or defaults), then
        /// Connect and Authenticate in its procedure's order, holding a wake lock. Raises
        /// ServiceEvents.Started on success; otherwise the service ends waiting for settings,
        /// expired, or failed at connection or authentication. With smartStart, a service that
        /// uses the internet first waits up to smartStartSeconds for a connection worth trying.
        /// Does nothing for a service that isn't registered or is already starting or running.
        /// </summary>
        public static Task Start(Service service, bool smartStart = false, int smartStartSeconds = 10)
        {
            lock (_lock)
            {
                Status status;
                if (service == null || !_statuses.TryGetValue(service, out status) || !status.Registered)
                {
                    Utils.DebugPrint("Not starting " + (service == null ? "null" : Name(service)) + ": it is not registered.");
                    return Task.CompletedTask;
                }

                if (status.Starting || status.Running)
                    return status.Pending;

                status.Starting = true;
                status.Aborted = false;
                status.Expired = false;
                status.ManualSettingsNeeded = false;
                ClearFailures(status);
                status.Pending = status.Pending.ContinueWith(_ => RunStart(service, status, smartStart, smartStartSeconds),
                    CancellationToken.None, TaskContinuationOptions.None, TaskScheduler.Default);
                return status.Pending;
            }
        }

        /// <summary>
        /// Stops the service after whatever start or abort is queued for it: Disconnect, then
        /// Deauthenticate. It stays aborted until started again.
        /// </summary>
        public static Task Abort(Service service)
        {
            lock (_lock)
            {
                Status status;
                if (service == null || !_statuses.TryGetValue(service, out status))
                    return Task.CompletedTask;

                status.Aborted = true;
                status.Pending = status.Pending.ContinueWith(_ => TearDown(service, status),
                    CancellationToken.None, TaskContinuationOptions.None, TaskScheduler.Default);
                return status.Pending;
            }
        }

        /// <summary>
        /// Stops the service at once, without waiting for a queued start; a start still under way
        /// stops the service itself when it ends.
        /// </summary>
        public static Task AbortNoMercy(Service service)
        {
            Status status;
            lock (_lock)
            {
                if (service == null || !_statuses.TryGetValue(service, out status))
                    return Task.CompletedTask;

                status.Aborted = true;
            }

            return Task.Factory.StartNew(() => TearDown(service, status), CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default);
        }

        public static Task AbortAndRestart(Service service)
        {
            return Abort(service).ContinueWith(_ => Start(service, true), TaskScheduler.Default).Unwrap();
        }

        private static void RunStart(Service service, Status status, bool smartStart, int smartStartSeconds)
        {
            var name = Name(service);
            try
            {
                lock (_lock)
                {
                    if (status.Aborted || !status.Registered)
                    {
                        status.Starting = false;
                        return;
                    }
                }

                if (!InitializeSettings(service))
                {
                    Utils.DebugPrint(name + " needs its settings before it can start.");
                    lock (_lock)
                    {
                        status.Starting = false;
                        status.ManualSettingsNeeded = true;
                    }
                    ServiceEvents.RaiseManualSettingsNeeded(service);
                    return;
                }
                ServiceEvents.RaiseSettingsLoaded(service);

                if (smartStart && service.Information != null && service.Information.UsesInternet)
                    WaitForInternet(smartStartSeconds);

                using (var wakeLock = Platform.AquireWakeLock(name))
                {
                    var connectFirst = service.Information == null || service.Information.Procedure == ServiceInfo.ProcedureType.ConnectAuthenticate;
                    var started = connectFirst
                        ? Connect(service, status, wakeLock) && Authenticate(service, status, wakeLock)
                        : Authenticate(service, status, wakeLock) && Connect(service, status, wakeLock);
                    if (!started)
                    {
                        lock (_lock)
                        {
                            status.Starting = false;
                        }
                        return;
                    }
                }

                bool aborted;
                lock (_lock)
                {
                    status.Starting = false;
                    status.Running = true;
                    aborted = status.Aborted;
                }

                // Aborted while it was starting: it goes straight down again.
                if (aborted)
                {
                    TearDown(service, status);
                    return;
                }

                Utils.DebugPrint(name + " started.");
                ServiceEvents.RaiseStarted(service);
            }
            catch (ServiceExpiredException e)
            {
                Utils.DebugPrint(name + " has expired: " + e.Message);
                lock (_lock)
                {
                    status.Starting = false;
                    status.Expired = true;
                }
                ServiceEvents.RaiseExpired(service);
            }
            catch (Exception e)
            {
                Utils.DebugPrint("Failed to start " + name + ": " + e);
                lock (_lock)
                {
                    status.Starting = false;
                }
            }
        }

        /// <summary>
        /// Saved settings when there are any, else the service's defaults; false when the service
        /// can't run without the user's settings.
        /// </summary>
        private static bool InitializeSettings(Service service)
        {
            var information = service.Information;
            if (information == null || !SettingsManager.Has(information.ServiceName))
                return service.InitializeDefault();

            PrilafenSettings settings;
            try
            {
                settings = SettingsManager.Load(service);
            }
            catch (Exception e)
            {
                Utils.DebugPrint("The settings of " + information.ServiceName + " can't be read: " + e.Message);
                return false;
            }
            return service.Initialize(settings);
        }

        private static bool Connect(Service service, Status status, WakeLock wakeLock)
        {
            try
            {
                service.Connect(wakeLock);
                return true;
            }
            catch (Exception e) when (!(e is ServiceExpiredException))
            {
                Utils.DebugPrint("Failed to connect " + Name(service) + ": " + e);
                lock (_lock)
                {
                    status.ConnectionFailed = true;
                }
                return false;
            }
        }

        private static bool Authenticate(Service service, Status status, WakeLock wakeLock)
        {
            bool authenticated;
            try
            {
                authenticated = service.Authenticate(wakeLock);
            }
            catch (Exception e) when (!(e is ServiceExpiredException))
            {
                Utils.DebugPrint("Failed to authenticate " + Name(service) + ": " + e);
                authenticated = false;
            }

            if (!authenticated)
            {
                lock (_lock)
                {
                    status.AuthenticationFailed = true;
                }
            }
            return authenticated;
        }

        private static void WaitForInternet(int seconds)
        {
            var platform = Platform.Implementation;
            for (var waited = 0; waited < seconds && !(platform.HasInternetConnection() && platform.ShouldAttemptInternetConnection()); waited++)
            {
                Thread.Sleep(1000);
            }
        }

        private static void TearDown(Service service, Status status)
        {
            lock (_lock)
            {
                if (!status.Running)
                    return;
                status.Running = false;
            }

            try
            {
                service.Disconnect();
            }
            catch (Exception e)
            {
                Utils.DebugPrint("Failed to disconnect " + Name(service) + ": " + e);
                lock (_lock)
                {
                    status.DisconnectionFailed = true;
                }
            }

            try
            {
                service.Deauthenticate();
            }
            catch (Exception e)
            {
                Utils.DebugPrint("Failed to deauthenticate " + Name(service) + ": " + e);
                lock (_lock)
                {
                    status.DeauthenticationFailed = true;
                }
            }

            Utils.DebugPrint(Name(service) + " stopped.");
        }

        private static void ClearFailures(Status status)
        {
            status.ConnectionFailed = false;
            status.AuthenticationFailed = false;
            status.DisconnectionFailed = false;
            status.DeauthenticationFailed = false;
        }

        #endregion

        #region Discovery

        /// <summary>
        /// Loads the saved registrations and gets to know the services of the loaded assemblies,
        /// and of every assembly loaded later (plugins).
        /// </summary>
        internal static void Initialize()
        {
            var savedNames = RegisteredServicesDatabase.Read(Platform.GetSettingsPath());
            lock (_lock)
            {
                _savedNames = new HashSet<string>(savedNames);
                _loaded = true;
                if (!_watchingAssemblies)
                {
                    AppDomain.CurrentDomain.AssemblyLoad += OnAssemblyLoad;
                    _watchingAssemblies = true;
                }
            }

            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Discover(assembly);
            }
        }

        internal static void Deinitialize()
        {
            lock (_lock)
            {
                AppDomain.CurrentDomain.AssemblyLoad -= OnAssemblyLoad;
                _watchingAssemblies = false;
            }
        }

        private static void OnAssemblyLoad(object sender, AssemblyLoadEventArgs e)
        {
            Discover(e.LoadedAssembly, true);
        }

        /// <summary>
        /// Creates one instance of each service class: concrete, with a [ServiceInfo] that names
        /// it, and a public parameterless constructor. A service whose name was saved as
        /// registered is registered. The kept conversations of a service that becomes known after
        /// the start (late) load with it.
        /// </summary>
        private static void Discover(Assembly assembly, bool late = false)
        {
            if (!ReferencesFramework(assembly))
                return;

            foreach (var type in Utils.GetAllTypes(assembly))
            {
                if (type.IsAbstract || type.IsGenericTypeDefinition || !typeof(Service).IsAssignableFrom(type) || type == typeof(UnifiedService))
                    continue;

                var information = (ServiceInfo)Attribute.GetCustomAttribute(type, typeof(ServiceInfo), true);
                if (information == null || string.IsNullOrEmpty(information.ServiceName) || type.GetConstructor(Type.EmptyTypes) == null)
                    continue;

                lock (_lock)
                {
                    var known = _services.FirstOrDefault(x => Name(x) == information.ServiceName);
                    if (known != null)
                    {
                        if (_savedNames.Contains(information.ServiceName))
                            _statuses[known].Registered = true;
                        continue;
                    }
                }

                Service service;
                try
                {
                    service = (Service)Activator.CreateInstance(type);
                }
                catch (Exception e)
                {
                    Utils.DebugPrint("Failed to create the service " + information.ServiceName + ": " + e);
                    continue;
                }

                SettingsManager.LoadUserSettings(service);
                lock (_lock)
                {
                    if (_services.Any(x => Name(x) == information.ServiceName))
                        continue;
                    Know(service).Registered = _savedNames.Contains(information.ServiceName);
                }
                if (late)
                    BubbleGroupManager.Load(service);
            }
        }

        private static bool ReferencesFramework(Assembly assembly)
        {
            if (assembly.IsDynamic)
                return false;

            var frameworkName = typeof(Service).Assembly.GetName().Name;
            try
            {
                return assembly.GetReferencedAssemblies().Any(x => x.Name == frameworkName);
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        private static Status Know(Service service)
        {
            Status status;
            if (!_statuses.TryGetValue(service, out status))
            {
                status = new Status();
                _statuses.Add(service, status);
                _services.Add(service);
            }
            return status;
        }

        private static string Name(Service service)
        {
            return service.Information != null ? service.Information.ServiceName : service.GetType().FullName;
        }
    }
}
