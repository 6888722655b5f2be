// Stand-in for the runtime framework that hosts the application (Microsoft.LightSwitch.*): the
// base classes of the generated application, workspace, data service, entity and entity set, with
// the host behaviour behind them (change tracking, queries, SaveChanges). Written from the callers
// in src/.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using Microsoft.LightSwitch.Details.Framework;
using Microsoft.LightSwitch.Details.Framework.Base;
using Microsoft.LightSwitch.Framework.Base;
using Microsoft.LightSwitch.Internal;
using Microsoft.LightSwitch.Model;
using Microsoft.LightSwitch.Server;
using Microsoft.LightSwitch.ServerGenerated.Implementation;
using Microsoft.LightSwitch.Threading;

namespace Microsoft.LightSwitch.Framework.Base
{
    public abstract class ObjectWithDetails<TObject, TDetails>
    {
        public TDetails Details { get; internal set; }
    }

    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ModuleFactoryAttribute : Attribute
    {
        public ModuleFactoryAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public abstract class ModuleFactory : IModuleFactory
    {
        public abstract IModule GetModule(IModuleDefinition moduleDefinition);
    }

    public abstract class DataWorkspace<TDataWorkspace, TDetails> : ObjectWithDetails<TDataWorkspace, TDetails>, IDataWorkspace
        where TDataWorkspace : DataWorkspace<TDataWorkspace, TDetails>
        where TDetails : DataWorkspaceDetails<TDataWorkspace, TDetails>, new()
    {
        protected DataWorkspace()
        {
            Details = new TDetails { DataWorkspace = (TDataWorkspace)this };
        }
    }

    public abstract class DataService<TDataService, TDetails> : ObjectWithDetails<TDataService, TDetails>, IDataService
        where TDataService : DataService<TDataService, TDetails>
        where TDetails : DataServiceDetails<TDataService, TDetails>, new()
    {
        protected DataService()
        {
            Details = new TDetails { DataService = (TDataService)this };
        }

        DataServiceDetails IDataService.Details
        {
            get { return Details; }
        }

        /// <summary>
        /// Saves the added, changed and deleted records of the service's entity sets: the
        /// operation's CanExecute and Executing hooks, each record's permission check and
        /// validation, the Inserting/Updating/Deleting hooks, the store, the -ed hooks and
        /// Executed. Records with errors stop the whole save; on any failure the Failed hook runs
        /// and the error is thrown on.
        /// </summary>
        public void SaveChanges()
        {
            Type type = GetType();
            object[] args = new object[0];
            if (!((bool?)Hooks.Run(type, "SaveChanges_CanExecute", this, true) ?? true))
                throw new UnauthorizedAccessException("SaveChanges may not be executed.");
            try
            {
                Hooks.Run(type, "SaveChanges_Executing", this, args);
                List<string> errors = new List<string>();
                Details.Sets.ForEach(set => set.Check(errors));
                if (errors.Count > 0)
                    throw new InvalidOperationException(string.Join(" ", errors));
                Details.Sets.ForEach(set => set.Saving());
                Details.Implementation.SaveChanges();
                Details.Sets.ForEach(set => set.Saved());
                Hooks.Run(type, "SaveChanges_Executed", this, args);
            }
            catch (Exception error)
            {
                Hooks.Run(type, "SaveChanges_Failed", this, args, error);
                throw;
            }
        }
    }

    public abstract class EntityObject<TEntity, TDetails> : ObjectWithDetails<TEntity, TDetails>, INotifyPropertyChanged, IEntityObject
        where TEntity : EntityObject<TEntity, TDetails>
        where TDetails : EntityDetails<TEntity, TDetails>, new()
    {
        internal readonly EntitySet<TEntity> CreatingSet;

        protected EntityObject(EntitySet<TEntity> entitySet)
        {
            CreatingSet = entitySet;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        internal void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>Marks the record for deletion by the next SaveChanges; a record not yet saved is dropped.</summary>
        public void Delete()
        {
            if (Details.EntitySet == null)
                throw new InvalidOperationException("The record belongs to no entity set.");
            Details.EntitySet.Delete((TEntity)this);
        }

        EntityState IEntityObject.State
        {
            get { return Details.State; }
            set { Details.State = value; }
        }

        IEntityImplementation IEntityObject.Implementation
        {
            get { return Details.Implementation; }
        }

        void IEntityObject.Attach(IEntityImplementation implementation)
        {
            Details.Attach(implementation);
        }

        List<string> IEntityObject.Validate()
        {
            return Details.Validate();
        }
    }
}

namespace Microsoft.LightSwitch.Framework
{
    /// <summary>What the entity sets and the endpoint use of a record.</summary>
    internal interface IEntityObject
    {
        EntityState State { get; set; }

        IEntityImplementation Implementation { get; }

        void Attach(IEntityImplementation implementation);

        List<string> Validate();

        void Delete();
    }

    /// <summary>The three steps of a save that each entity set takes for its own records.</summary>
    internal interface IEntitySetChanges
    {
        void Check(List<string> errors);

        void Saving();

        void Saved();
    }

    /// <summary>
    /// The records of one entity set of a data service: those read from its store through the
    /// service's implementation, and those added to it.
    /// </summary>
    public sealed class EntitySet<TEntity> : ObjectWithDetails<EntitySet<TEntity>, EntitySetDetails<TEntity>>, IEnumerable<TEntity>, IEntitySetChanges
        where TEntity : class
    {
        // Hook suffixes by EntityState: Unchanged, Added, Modified, Deleted.
        private static readonly string[] CanHooks = { null, "_CanInsert", "_CanUpdate", "_CanDelete" };
        private static readonly string[] BeforeHooks = { null, "_Inserting", "_Updating", "_Deleting" };
        private static readonly string[] AfterHooks = { null, "_Inserted", "_Updated", "_Deleted" };

        private readonly Dictionary<IEntityImplementation, TEntity> entities = new Dictionary<IEntityImplementation, TEntity>();
        private List<TEntity> pending = new List<TEntity>();

        internal EntitySet(IDataService dataService, string name)
        {
            Details = new EntitySetDetails<TEntity>(dataService, name);
        }

        private Type ServiceType
        {
            get { return Details.DataService.GetType(); }
        }

        private IDataServiceImplementation Implementation
        {
            get { return Details.DataService.Details.Implementation; }
        }

        /// <summary>A new record of the set, stored by the next SaveChanges.</summary>
        public TEntity AddNew()
        {
            TEntity entity = (TEntity)Hooks.Run(typeof(TEntity), "CreateNew", this);
            IEntityObject record = (IEntityObject)entity;
            record.State = EntityState.Added;
            Implementation.Add(Details.Name, record.Implementation);
            entities.Add(record.Implementation, entity);
            Hooks.Run(typeof(TEntity), "Created", entity);
            return entity;
        }

        public IEnumerator<TEntity> GetEnumerator()
        {
            return Query(Details.Name, entity => true).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// The stored records that the set's Filter and the predicate let through, read when the
        /// set's CanRead allows it, between the service's Query hooks.
        /// </summary>
        internal List<TEntity> Query(string queryName, Func<TEntity, bool> predicate)
        {
            IDataService dataService = Details.DataService;
            if (!((bool?)Hooks.Run(ServiceType, Details.Name + "_CanRead", dataService) ?? true))
                throw new UnauthorizedAccessException("Reading " + Details.Name + " is not permitted.");
            Hooks.Run(ServiceType, "Query_Executing", dataService, new QueryExecutingDescriptor(queryName));
            try
            {
                Expression<Func<TEntity, bool>> filter = (Expression<Func<TEntity, bool>>)Hooks.Run(ServiceType, Details.Name + "_Filter", dataService);
                List<TEntity> result = Implementation.Query(Details.Name).Select(Find).Where(filter == null ? (entity => true) : filter.Compile()).Where(predicate).ToList();
                Hooks.Run(ServiceType, "Query_Executed", dataService, new QueryExecutedDescriptor(queryName));
                return result;
            }
            catch (Exception error)
            {
                Hooks.Run(ServiceType, "Query_Failed", dataService, new QueryExecuteFailedDescriptor(queryName, error));
                throw;
            }
        }

        /// <summary>The set's record of a stored row, made the first time the row is read.</summary>
        private TEntity Find(IEntityImplementation implementation)
        {
            TEntity entity;
            if (!entities.TryGetValue(implementation, out entity))
            {
                entity = (TEntity)Hooks.Run(typeof(TEntity), "CreateNew", this);
                ((IEntityObject)entity).Attach(implementation);
                entities.Add(implementation, entity);
            }
            return entity;
        }

        internal void Delete(TEntity entity)
        {
            IEntityObject record = (IEntityObject)entity;
            Implementation.Delete(record.Implementation);
            if (record.State == EntityState.Added)
                entities.Remove(record.Implementation);
            else
                record.State = EntityState.Deleted;
        }

        void IEntitySetChanges.Check(List<string> errors)
        {
            pending = entities.Values.Where(entity => ((IEntityObject)entity).State != EntityState.Unchanged).ToList();
            foreach (TEntity entity in pending)
            {
                IEntityObject record = (IEntityObject)entity;
                if (!((bool?)Hooks.Run(ServiceType, Details.Name + CanHooks[(int)record.State], Details.DataService) ?? true))
                    throw new UnauthorizedAccessException("The change to " + Details.Name + " is not permitted.");
                List<string> entityErrors = record.Validate();
                EntitySetValidationResultsBuilder results = new EntitySetValidationResultsBuilder();
                Hooks.Run(ServiceType, Details.Name + "_Validate", Details.DataService, entity, results);
                entityErrors.AddRange(results.Errors);
                if (!((bool?)Hooks.Run(typeof(TEntity), "AllowSaveWithErrors", entity) ?? false))
                    errors.AddRange(entityErrors);
            }
        }

        void IEntitySetChanges.Saving()
        {
            RunHooks(BeforeHooks);
        }

        void IEntitySetChanges.Saved()
        {
            RunHooks(AfterHooks);
            foreach (TEntity entity in pending)
            {
                IEntityObject record = (IEntityObject)entity;
                if (record.State == EntityState.Deleted)
                    entities.Remove(record.Implementation);
                record.State = EntityState.Unchanged;
            }
        }

        private void RunHooks(string[] hooks)
        {
            foreach (TEntity entity in pending)
                Hooks.Run(ServiceType, Details.Name + hooks[(int)((IEntityObject)entity).State], Details.DataService, entity);
        }
    }
}

namespace Microsoft.LightSwitch.Framework.Server
{
    public abstract class ServerApplication<TApplication, TDetails> : ObjectWithDetails<TApplication, TDetails>, IServerApplication, IModule
        where TDetails : new()
    {
        protected ServerApplication(IServiceApplicationDefinition applicationDefinition, IDispatcher logicDispatcher)
        {
            Definition = applicationDefinition;
            Dispatcher = logicDispatcher;
            Details = new TDetails();
        }

        /// <summary>The application that the runtime's factory created.</summary>
        public static IServerApplication Current
        {
            get { return ServerApplicationFactory.Current; }
        }

        public IServiceApplicationDefinition Definition { get; }

        public IDispatcher Dispatcher { get; }
    }

    public abstract class ServerApplication<TApplication, TDetails, TDataWorkspace> : ServerApplication<TApplication, TDetails>, IApplication<TDataWorkspace>
        where TDetails : new()
        where TDataWorkspace : new()
    {
        protected ServerApplication(IServiceApplicationDefinition applicationDefinition, IDispatcher logicDispatcher) : base(applicationDefinition, logicDispatcher)
        {
        }

        public TDataWorkspace CreateDataWorkspace()
        {
            return new TDataWorkspace();
        }
    }

    /// <summary>A context of the running application, with a data workspace of its own.</summary>
    public abstract class ServerApplicationContext<TContext, TApplication, TDataWorkspace> : IServerApplicationContext
        where TApplication : class, IApplication<TDataWorkspace>
        where TDataWorkspace : class, IDataWorkspace
    {
        private TDataWorkspace dataWorkspace;
        private bool disposed;

        public TApplication Application
        {
            get { return (TApplication)ServerApplicationFactory.Current; }
        }

        public TDataWorkspace DataWorkspace
        {
            get
            {
                if (disposed)
                    throw new ObjectDisposedException(GetType().Name);
                return dataWorkspace ?? (dataWorkspace = Application.CreateDataWorkspace());
            }
        }

        IDataWorkspace IServerApplicationContext.DataWorkspace
        {
            get { return DataWorkspace; }
        }

        public void Dispose()
        {
            disposed = true;
            dataWorkspace = null;
        }
    }
}
