// Stand-in for the runtime framework that hosts the application (Microsoft.LightSwitch.*): the
// interfaces, attributes and small types through which the host and the generated code meet.
// Written from the callers in src/; not the framework itself.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Resources;
using Microsoft.LightSwitch.Details.Framework.Base;
using Microsoft.LightSwitch.Model;
using Microsoft.LightSwitch.Server;
using Microsoft.LightSwitch.Threading;

namespace Microsoft.LightSwitch
{
    public interface IModule
    {
    }

    public interface IModuleFactory
    {
        IModule GetModule(IModuleDefinition moduleDefinition);
    }

    public interface IApplication<TDataWorkspace>
    {
        TDataWorkspace CreateDataWorkspace();
    }

    public interface IDataWorkspace
    {
    }

    public interface IDataService
    {
        DataServiceDetails Details { get; }

        void SaveChanges();
    }

    /// <summary>Collects the errors that a property's Validate hook reports.</summary>
    public sealed class EntityValidationResultsBuilder
    {
        internal readonly List<string> Errors = new List<string>();

        public void AddPropertyError(string message)
        {
            Errors.Add(message);
        }
    }

    /// <summary>Collects the errors that an entity set's Validate hook reports for one record.</summary>
    public sealed class EntitySetValidationResultsBuilder
    {
        internal readonly List<string> Errors = new List<string>();

        public void AddEntityError(string message)
        {
            Errors.Add(message);
        }
    }

    /// <summary>Handed to the Query_Executing hook before a query reads the store.</summary>
    public sealed class QueryExecutingDescriptor
    {
        internal QueryExecutingDescriptor(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    /// <summary>Handed to the Query_Executed hook once a query has read the store.</summary>
    public sealed class QueryExecutedDescriptor
    {
        internal QueryExecutedDescriptor(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    /// <summary>Handed to the Query_Failed hook with the error that stopped the query.</summary>
    public sealed class QueryExecuteFailedDescriptor
    {
        internal QueryExecuteFailedDescriptor(string name, Exception error)
        {
            Name = name;
            Error = error;
        }

        public string Name { get; }

        public Exception Error { get; }
    }
}

namespace Microsoft.LightSwitch.Model
{
    public interface IModuleDefinition
    {
        string Name { get; }

        string DisplayName { get; }
    }

    public interface IServiceApplicationDefinition
    {
        IModuleDefinition Module { get; }

        ReadOnlyCollection<string> Permissions { get; }

        PropertyDefinition FindProperty(string entityTypeName, string propertyName);
    }

    /// <summary>Exported by the application: its model fragments (*.lsml) and their strings.</summary>
    public interface IModuleDefinitionLoader
    {
        ResourceManager GetModelResourceManager();

        IEnumerable<Stream> LoadModelFragments();
    }

    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ModuleDefinitionLoaderAttribute : Attribute
    {
        public ModuleDefinitionLoaderAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}

namespace Microsoft.LightSwitch.Threading
{
    /// <summary>Runs application logic on the application's behalf.</summary>
    public interface IDispatcher
    {
        void Invoke(Action action);
    }
}

namespace Microsoft.LightSwitch.Server
{
    public interface IServerApplication
    {
        IServiceApplicationDefinition Definition { get; }

        IDispatcher Dispatcher { get; }
    }

    /// <summary>One request's context: its own data workspace, closed by Dispose.</summary>
    public interface IServerApplicationContext : IDisposable
    {
        IDataWorkspace DataWorkspace { get; }
    }
}

namespace Microsoft.LightSwitch.ServerGenerated
{
    public interface IServerApplicationFactory
    {
        IServerApplication CreateApplication(IServiceApplicationDefinition applicationDefinition, IDispatcher logicDispatcher);

        IServerApplicationContext CreateContext();
    }
}

namespace Microsoft.LightSwitch.Internal
{
    /// <summary>The store-side object behind an entity.</summary>
    public interface IEntityImplementation
    {
        IEntityImplementationHost Host { get; }

        void Initialize(IEntityImplementationHost host);
    }

    public interface IEntityImplementationHost
    {
        void RaisePropertyChanged(string propertyName);
    }

    public interface IDataServiceFactory
    {
        TDataService CreateDataService<TDataService>(IDataWorkspace dataWorkspace) where TDataService : class, IDataService;
    }

    /// <summary>Connects a data service to its store.</summary>
    public interface IDataServiceImplementation
    {
        IEntityImplementation CreateEntityImplementation<T>();

        IEnumerable<IEntityImplementation> Query(string entitySetName);

        void Add(string entitySetName, IEntityImplementation entity);

        void Delete(IEntityImplementation entity);

        void SaveChanges();
    }

    public interface ITypeMappingProvider
    {
        Type GetImplementationType(Type definitionType);
    }
}

namespace Microsoft.LightSwitch.Security
{
    public static class ApplicationPermissions
    {
        /// <summary>The permissions that the running application's model defines.</summary>
        public static ReadOnlyCollection<string> AllPermissions
        {
            get { return ServerGenerated.Implementation.ServerApplicationFactory.Current.Definition.Permissions; }
        }
    }
}
