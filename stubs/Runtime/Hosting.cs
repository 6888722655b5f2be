// Stand-in for the runtime framework that hosts the application (Microsoft.LightSwitch.*): the
// host's start-up, the hook registry, and the generated code's base classes for the factories,
// the data service implementation and the request endpoint. Written from the callers in src/.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition.Hosting;
using System.Data.Common;
using System.Data.Objects;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Text.RegularExpressions;
using Microsoft.LightSwitch.Details.Framework;
using Microsoft.LightSwitch.Framework;
using Microsoft.LightSwitch.Internal;
using Microsoft.LightSwitch.Model;
using Microsoft.LightSwitch.Server;
using Microsoft.LightSwitch.ServerGenerated;
using Microsoft.LightSwitch.ServerGenerated.Implementation;
using Microsoft.LightSwitch.Threading;

namespace Microsoft.LightSwitch.Server
{
    /// <summary>
    /// The host: composes the exports found in a folder, loads the model through the exported
    /// loaders, creates the application and asks the module factory for the model's module. It also
    /// dispatches application logic, on the calling thread.
    /// </summary>
    public sealed class ServerHost : IDispatcher
    {
        private ServerHost(CompositionContainer container, IServiceApplicationDefinition definition)
        {
            Container = container;
            Definition = definition;
        }

        /// <summary>The host that started last.</summary>
        public static ServerHost Current { get; private set; }

        public CompositionContainer Container { get; }

        public IServiceApplicationDefinition Definition { get; }

        public IServerApplicationFactory ApplicationFactory { get; private set; }

        public IModule Module { get; private set; }

        public static ServerHost Start(string directory)
        {
            CompositionContainer container = new CompositionContainer(new DirectoryCatalog(directory));
            ServerHost host = new ServerHost(container, ServiceApplicationDefinition.Load(container.GetExportedValues<IModuleDefinitionLoader>()));
            Current = host;
            host.ApplicationFactory = container.GetExportedValue<IServerApplicationFactory>();
            host.ApplicationFactory.CreateApplication(host.Definition, host);
            IModuleFactory moduleFactory = container.GetExports<IModuleFactory, IDictionary<string, object>>()
                .Single(export => Equals(export.Metadata["Name"], host.Definition.Module.Name)).Value;
            host.Module = moduleFactory.GetModule(host.Definition.Module);
            return host;
        }

        public void Invoke(Action action)
        {
            action();
        }

        internal Type GetImplementationType(Type definitionType)
        {
            return Container.GetExportedValues<ITypeMappingProvider>().Select(p => p.GetImplementationType(definitionType)).First(t => t != null);
        }

        internal TService CreateDataService<TService>(IDataWorkspace dataWorkspace) where TService : class, IDataService
        {
            return Container.GetExportedValues<IDataServiceFactory>().Select(f => f.CreateDataService<TService>(dataWorkspace)).First(s => s != null);
        }
    }
}

namespace Microsoft.LightSwitch.Details.Framework
{
    /// <summary>
    /// The hooks that the generated details entries register, by owner type and name
    /// ("TreeGridDatas_Inserting", "SaveChanges_Executed", "CreateNew", ...).
    /// </summary>
    internal static class Hooks
    {
        private static readonly Dictionary<Tuple<Type, string>, Delegate> registered = new Dictionary<Tuple<Type, string>, Delegate>();
        private static readonly HashSet<Type> initialised = new HashSet<Type>();

        internal static void Add(Type owner, string name, Delegate hook)
        {
            registered[Tuple.Create(owner, name)] = hook;
        }

        /// <summary>
        /// Runs the hook of the owner type or its nearest base type and gives its result; null when
        /// none is registered. The owners' nested details types register their entries when they
        /// are initialised, so they are initialised first.
        /// </summary>
        internal static object Run(Type owner, string name, params object[] args)
        {
            for (Type type = owner; type != null; type = type.BaseType)
            {
                if (initialised.Add(type))
                {
                    foreach (Type nested in type.GetNestedTypes(BindingFlags.Public | BindingFlags.NonPublic))
                    {
                        if (!nested.ContainsGenericParameters)
                            RuntimeHelpers.RunClassConstructor(nested.TypeHandle);
                    }
                }
                Delegate hook;
                if (registered.TryGetValue(Tuple.Create(type, name), out hook))
                {
                    try
                    {
                        return hook.DynamicInvoke(args);
                    }
                    catch (TargetInvocationException error)
                    {
                        ExceptionDispatchInfo.Capture(error.InnerException).Throw();
                    }
                }
            }
            return null;
        }
    }
}

namespace Microsoft.LightSwitch.ServerGenerated.Implementation
{
    public abstract class ServerApplicationFactory : IServerApplicationFactory
    {
        /// <summary>The application that a factory created last: the running one.</summary>
        internal static IServerApplication Current;

        protected abstract IServerApplication CreateApplication(IServiceApplicationDefinition applicationDefinition, IDispatcher logicDispatcher);

        public abstract IServerApplicationContext CreateContext();

        IServerApplication IServerApplicationFactory.CreateApplication(IServiceApplicationDefinition applicationDefinition, IDispatcher logicDispatcher)
        {
            IServerApplication application = CreateApplication(applicationDefinition, logicDispatcher);
            Current = application;
            application.Dispatcher.Invoke(() => Hooks.Run(application.GetType(), "Application_Initialized", application));
            return application;
        }
    }

    public abstract class DataServiceFactory : IDataServiceFactory
    {
        protected virtual IDataService CreateDataService(Type dataServiceType)
        {
            return null;
        }

        protected virtual IDataServiceImplementation CreateDataServiceImplementation<TDataService>(TDataService dataService)
        {
            return null;
        }

        /// <summary>A new data service of the workspace, joined to its implementation; null for a type this factory does not make.</summary>
        TDataService IDataServiceFactory.CreateDataService<TDataService>(IDataWorkspace dataWorkspace)
        {
            TDataService dataService = (TDataService)CreateDataService(typeof(TDataService));
            if (dataService != null)
            {
                dataService.Details.DataWorkspace = dataWorkspace;
                dataService.Details.Implementation = CreateDataServiceImplementation(dataService);
            }
            return dataService;
        }
    }

    /// <summary>Connects a data service to its object context, opened on first use.</summary>
    public abstract class DataServiceImplementation<TContext> : IDataServiceImplementation where TContext : ObjectContext
    {
        private TContext context;

        protected DataServiceImplementation(IDataService dataService)
        {
        }

        private TContext Context
        {
            get
            {
                if (context == null)
                {
                    context = CreateObjectContext();
                    context.ObjectFactory = CreateObject;
                }
                return context;
            }
        }

        protected virtual object CreateObject(Type type)
        {
            return Activator.CreateInstance(type);
        }

        protected abstract TContext CreateObjectContext();

        protected abstract IEntityImplementation CreateEntityImplementation<T>();

        /// <summary>
        /// The entity connection string of the named connection; its store is the in-memory
        /// database of that name.
        /// </summary>
        protected string GetEntityConnectionString(string connectionName, string metadata, string provider)
        {
            // This stub reads no configuration: the name itself becomes the database of the
            // provider connection string, whereas LightSwitch looks the named connection string up
            // in the application's configuration.
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder["metadata"] = metadata;
            builder["provider"] = provider;
            builder["provider connection string"] = "Database=" + connectionName;
            return builder.ConnectionString;
        }

        IEntityImplementation IDataServiceImplementation.CreateEntityImplementation<T>()
        {
            return CreateEntityImplementation<T>();
        }

        IEnumerable<IEntityImplementation> IDataServiceImplementation.Query(string entitySetName)
        {
            return Context.Read(entitySetName).Cast<IEntityImplementation>();
        }

        void IDataServiceImplementation.Add(string entitySetName, IEntityImplementation entity)
        {
            Context.AddObject(entitySetName, entity);
        }

        void IDataServiceImplementation.Delete(IEntityImplementation entity)
        {
            Context.DeleteObject(entity);
        }

        void IDataServiceImplementation.SaveChanges()
        {
            Context.SaveChanges();
        }
    }

    /// <summary>
    /// The request endpoint of a data service. A request is one line: "GET Set", "GET Query?P=v",
    /// "POST Set P=v&amp;...", "MERGE Set(key) P=v&amp;..." or "DELETE Set(key)", values URL-encoded
    /// and an empty value null. Each runs in a new context and is answered with one line per
    /// record, "null", "deleted Set(key)" or "error: message".
    /// </summary>
    public abstract class DataService<TContext>
    {
        private static readonly Regex Request = new Regex(@"^(\w+) (\w+)(?:\(([^)]*)\)|\?(\S*))?(?: (\S*))?$");

        protected abstract IDataService GetDataService(IDataWorkspace dataWorkspace);

        /// <summary>
        /// LightSwitch serves its data services as OData feeds over HTTP; this stub instead takes a
        /// single text line and answers with text, with no HTTP, OData formats or headers.
        /// </summary>
        public string ProcessRequest(string request)
        {
            using (IServerApplicationContext context = ServerHost.Current.ApplicationFactory.CreateContext())
            {
                try
                {
                    return Process(GetDataService(context.DataWorkspace), request.Trim());
                }
                catch (Exception error)
                {
                    return "error: " + (error is TargetInvocationException ? error.InnerException : error).Message.Replace(Environment.NewLine, " ");
                }
            }
        }

        private static string Process(IDataService service, string request)
        {
            Match match = Request.Match(request);
            if (!match.Success)
                throw new ArgumentException("The request '" + request + "' is not understood.");
            string verb = match.Groups[1].Value, name = match.Groups[2].Value, key = match.Groups[3].Value;
            object entity;
            switch (verb)
            {
                case "GET":
                    if (!match.Groups[4].Success)
                        return string.Join(Environment.NewLine, ((IEnumerable)Member(service, name).GetValue(service)).Cast<object>().Select(e => Line(service, name, e)));
                    MethodInfo query = service.GetType().GetMethod(name);
                    Dictionary<string, string> values = Values(match.Groups[4].Value);
                    entity = query.Invoke(service, query.GetParameters().Select(p => Parse(values.ContainsKey(p.Name) ? values[p.Name] : null, p.ParameterType)).ToArray());
                    return entity == null ? "null" : Line(service, name.Substring(0, name.LastIndexOf('_')), entity);
                case "POST":
                    object set = Member(service, name).GetValue(service);
                    entity = set.GetType().GetMethod("AddNew").Invoke(set, null);
                    break;
                case "MERGE":
                case "DELETE":
                    entity = Find(service, name, key);
                    break;
                default:
                    throw new NotSupportedException("The verb " + verb + " is not supported.");
            }
            if (verb == "DELETE")
                ((IEntityObject)entity).Delete();
            foreach (KeyValuePair<string, string> field in Values(match.Groups[5].Value))
            {
                PropertyInfo property = entity.GetType().GetProperty(field.Key, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (property == null)
                    throw new ArgumentException(entity.GetType().Name + " has no property " + field.Key + ".");
                property.SetValue(entity, Parse(field.Value, property.PropertyType));
            }
            service.SaveChanges();
            return verb == "DELETE" ? "deleted " + name + "(" + key + ")" : Line(service, name, entity);
        }

        private static PropertyInfo Member(IDataService service, string entitySetName)
        {
            PropertyInfo property = service.GetType().GetProperty(entitySetName);
            if (property == null || !typeof(IEnumerable).IsAssignableFrom(property.PropertyType))
                throw new ArgumentException(entitySetName + " is not an entity set.");
            return property;
        }

        /// <summary>The key parameter of the set's SingleOrDefault query, which names the key property.</summary>
        private static ParameterInfo Key(IDataService service, string entitySetName)
        {
            return service.GetType().GetMethod(entitySetName + "_SingleOrDefault").GetParameters()[0];
        }

        private static object Find(IDataService service, string entitySetName, string key)
        {
            Member(service, entitySetName);
            ParameterInfo parameter = Key(service, entitySetName);
            object entity = ((MethodInfo)parameter.Member).Invoke(service, new[] { Parse(key, parameter.ParameterType) });
            if (entity == null)
                throw new KeyNotFoundException(entitySetName + "(" + key + ") was not found.");
            return entity;
        }

        private static string Line(IDataService service, string entitySetName, object entity)
        {
            PropertyInfo[] properties = entity.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            string key = Text(entity.GetType().GetProperty(Key(service, entitySetName).Name).GetValue(entity));
            return entitySetName + "(" + key + ")" + string.Concat(properties.Select(p => " " + p.Name + "=" + Text(p.GetValue(entity))));
        }

        private static string Text(object value)
        {
            byte[] bytes = value as byte[];
            return bytes != null ? BitConverter.ToString(bytes).Replace("-", "") : Uri.EscapeDataString(Convert.ToString(value, CultureInfo.InvariantCulture));
        }

        private static object Parse(string value, Type type)
        {
            return string.IsNullOrEmpty(value) ? null : TypeDescriptor.GetConverter(type).ConvertFromInvariantString(value);
        }

        private static Dictionary<string, string> Values(string text)
        {
            return text.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries).Select(pair => pair.Split(new[] { '=' }, 2))
                .ToDictionary(pair => Uri.UnescapeDataString(pair[0]), pair => pair.Length > 1 ? Uri.UnescapeDataString(pair[1].Replace('+', ' ')) : "");
        }
    }
}
