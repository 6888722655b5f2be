// Stand-in for the runtime framework that hosts the application (Microsoft.LightSwitch.*): the
// details classes, entries and sets through which the generated code reaches its properties, data
// services, queries and hooks. Written from the callers in src/.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Microsoft.LightSwitch.Details.Framework.Base;
using Microsoft.LightSwitch.Framework;
using Microsoft.LightSwitch.Framework.Base;
using Microsoft.LightSwitch.Internal;
using Microsoft.LightSwitch.Model;
using Microsoft.LightSwitch.Server;
using Microsoft.LightSwitch.ServerGenerated.Implementation;

namespace Microsoft.LightSwitch.Details.Framework.Base
{
    public delegate void DetailsCallback<TDetails, TData>(TDetails details, ref TData data, object state);

    public delegate void DetailsStub<TDetails, TData>(DetailsCallback<TDetails, TData> method, TDetails details, object state);

    /// <summary>The slot of one entry in one details object, kept in a field of that object.</summary>
    public abstract class DetailsData
    {
        internal object Item;
    }

    /// <summary>One named entry of a details type; All lists the entries of the type in order.</summary>
    public abstract class DetailsEntry<TDetails>
    {
        internal static readonly List<DetailsEntry<TDetails>> All = new List<DetailsEntry<TDetails>>();

        internal DetailsEntry(string name)
        {
            Name = name;
            All.Add(this);
        }

        public string Name { get; }

        /// <summary>The entry's item for one details object.</summary>
        internal abstract object GetItem(TDetails details);

        internal virtual void Validate(TDetails details, EntityValidationResultsBuilder results)
        {
        }
    }

    /// <summary>An entry whose item is made on first use and kept in its slot, reached through the stub.</summary>
    public abstract class DetailsEntry<TDetails, TData> : DetailsEntry<TDetails> where TData : DetailsData, new()
    {
        private readonly DetailsStub<TDetails, TData> stub;

        internal DetailsEntry(string name, DetailsStub<TDetails, TData> stub) : base(name)
        {
            this.stub = stub;
        }

        internal override object GetItem(TDetails details)
        {
            object item = null;
            stub((TDetails d, ref TData data, object state) =>
            {
                if (data == null)
                    data = new TData();
                item = data.Item ?? (data.Item = CreateItem(d));
            }, details, null);
            return item;
        }

        internal abstract object CreateItem(TDetails details);
    }

    /// <summary>Base of the typed sets that a details object hands out.</summary>
    public abstract class DetailsSet<TDetails>
    {
        internal TDetails Details;

        protected object GetItem(DetailsEntry<TDetails> entry)
        {
            return entry.GetItem(Details);
        }

        internal static TSet Get<TSet>(ref TSet set, TDetails details) where TSet : DetailsSet<TDetails>, new()
        {
            return set ?? (set = new TSet { Details = details });
        }
    }

    public abstract class ApplicationDetails<TApplication, TDetails>
    {
        public abstract class Entry
        {
            internal Entry()
            {
            }
        }
    }

    public abstract class DataWorkspaceDetails<TDataWorkspace, TDetails>
        where TDataWorkspace : DataWorkspace<TDataWorkspace, TDetails>
        where TDetails : DataWorkspaceDetails<TDataWorkspace, TDetails>, new()
    {
        internal TDataWorkspace DataWorkspace;

        public static TDataService GetValue<TDataService>(TDataWorkspace dataWorkspace, DataWorkspaceDataServiceProperty<TDataWorkspace, TDetails, TDataService>.Entry entry)
            where TDataService : class, IDataService
        {
            return ((DataWorkspaceDataServiceProperty<TDataWorkspace, TDetails, TDataService>)entry.GetItem(dataWorkspace.Details)).Value;
        }
    }

    public abstract class DataWorkspaceDetails<TDataWorkspace, TDetails, TPropertySet> : DataWorkspaceDetails<TDataWorkspace, TDetails>
        where TDataWorkspace : DataWorkspace<TDataWorkspace, TDetails>
        where TDetails : DataWorkspaceDetails<TDataWorkspace, TDetails, TPropertySet>, new()
        where TPropertySet : DataWorkspacePropertySet<TDataWorkspace, TDetails>, new()
    {
        private TPropertySet properties;

        public TPropertySet Properties
        {
            get { return DetailsSet<TDetails>.Get(ref properties, (TDetails)this); }
        }
    }

    public abstract class DataWorkspacePropertySet<TDataWorkspace, TDetails> : DetailsSet<TDetails>
    {
    }

    /// <summary>What every data service's details hold: its workspace, implementation and entity sets.</summary>
    public abstract class DataServiceDetails
    {
        internal readonly List<IEntitySetChanges> Sets = new List<IEntitySetChanges>();
        internal IDataServiceImplementation Implementation;

        public IDataWorkspace DataWorkspace { get; internal set; }
    }

    public abstract class DataServiceDetails<TDataService, TDetails> : DataServiceDetails
        where TDataService : DataService<TDataService, TDetails>
        where TDetails : DataServiceDetails<TDataService, TDetails>, new()
    {
        internal TDataService DataService;

        public static EntitySet<TEntity> GetValue<TEntity>(TDataService dataService, DataServiceEntitySetProperty<TDataService, TDetails, TEntity>.Entry entry)
            where TEntity : class
        {
            return ((DataServiceEntitySetProperty<TDataService, TDetails, TEntity>)entry.GetItem(dataService.Details)).Value;
        }
    }

    public abstract class DataServiceDetails<TDataService, TDetails, TPropertySet, TMethodSet> : DataServiceDetails<TDataService, TDetails>
        where TDataService : DataService<TDataService, TDetails>
        where TDetails : DataServiceDetails<TDataService, TDetails, TPropertySet, TMethodSet>, new()
        where TPropertySet : DataServicePropertySet<TDataService, TDetails>, new()
        where TMethodSet : DataServiceMethodSet<TDataService, TDetails>, new()
    {
        private TPropertySet properties;
        private TMethodSet methods;

        public TPropertySet Properties
        {
            get { return DetailsSet<TDetails>.Get(ref properties, (TDetails)this); }
        }

        public TMethodSet Methods
        {
            get { return DetailsSet<TDetails>.Get(ref methods, (TDetails)this); }
        }
    }

    public abstract class DataServicePropertySet<TDataService, TDetails> : DetailsSet<TDetails>
    {
    }

    public abstract class DataServiceMethodSet<TDataService, TDetails> : DetailsSet<TDetails>
    {
    }

    public sealed class MethodInvocation<TDataService, TDetails, TResult>
    {
        private readonly Func<TResult> method;

        internal MethodInvocation(Func<TResult> method)
        {
            this.method = method;
        }

        public TResult Execute()
        {
            return method();
        }
    }

    public abstract class EntityDetails<TEntity, TDetails> : IEntityImplementationHost
        where TEntity : EntityObject<TEntity, TDetails>
        where TDetails : EntityDetails<TEntity, TDetails>, new()
    {
        internal TEntity Entity;
        internal IEntityImplementation Implementation;
        internal EntityState State;

        public EntitySet<TEntity> EntitySet { get; private set; }

        /// <summary>
        /// Makes the record's details and its implementation entity: from the data service of its
        /// set, or, for a record made with no set, of the type that the type mapping names.
        /// </summary>
        public static void Initialize(TEntity entity)
        {
            TDetails details = new TDetails();
            details.Entity = entity;
            details.EntitySet = entity.CreatingSet;
            entity.Details = details;
            details.Attach(details.EntitySet != null
                ? details.EntitySet.Details.DataService.Details.Implementation.CreateEntityImplementation<TEntity>()
                : (IEntityImplementation)Activator.CreateInstance(ServerHost.Current.GetImplementationType(typeof(TEntity))));
        }

        public static T GetValue<T>(TEntity entity, EntityStorageProperty<TEntity, TDetails, T>.Entry entry)
        {
            return entry.GetValue(entity.Details);
        }

        public static void SetValue<T>(TEntity entity, EntityStorageProperty<TEntity, TDetails, T>.Entry entry, T value)
        {
            entry.SetValue(entity.Details, value);
        }

        internal void Attach(IEntityImplementation implementation)
        {
            Implementation = implementation;
            implementation.Initialize(this);
        }

        internal List<string> Validate()
        {
            EntityValidationResultsBuilder results = new EntityValidationResultsBuilder();
            foreach (DetailsEntry<TDetails> entry in DetailsEntry<TDetails>.All)
                entry.Validate((TDetails)this, results);
            return results.Errors;
        }

        void IEntityImplementationHost.RaisePropertyChanged(string propertyName)
        {
            Entity.OnPropertyChanged(propertyName);
        }

        public sealed class Entry
        {
            public Entry(Func<EntitySet<TEntity>, TEntity> createNew, Action<TEntity> created, Func<TEntity, bool> allowSaveWithErrors)
            {
                Hooks.Add(typeof(TEntity), "CreateNew", createNew);
                Hooks.Add(typeof(TEntity), "Created", created);
                Hooks.Add(typeof(TEntity), "AllowSaveWithErrors", allowSaveWithErrors);
            }
        }
    }

    public abstract class EntityDetails<TEntity, TDetails, TImplementation, TPropertySet, TCommandSet, TMethodSet> : EntityDetails<TEntity, TDetails>
        where TEntity : EntityObject<TEntity, TDetails>
        where TDetails : EntityDetails<TEntity, TDetails, TImplementation, TPropertySet, TCommandSet, TMethodSet>, new()
        where TPropertySet : EntityPropertySet<TEntity, TDetails>, new()
        where TCommandSet : EntityCommandSet<TEntity, TDetails>, new()
        where TMethodSet : EntityMethodSet<TEntity, TDetails>, new()
    {
        private TPropertySet properties;
        private TCommandSet commands;
        private TMethodSet methods;

        public TImplementation ImplementationEntity
        {
            get { return (TImplementation)Implementation; }
        }

        public TPropertySet Properties
        {
            get { return DetailsSet<TDetails>.Get(ref properties, (TDetails)this); }
        }

        public TCommandSet Commands
        {
            get { return DetailsSet<TDetails>.Get(ref commands, (TDetails)this); }
        }

        public TMethodSet Methods
        {
            get { return DetailsSet<TDetails>.Get(ref methods, (TDetails)this); }
        }
    }

    public abstract class EntityPropertySet<TEntity, TDetails> : DetailsSet<TDetails>
    {
    }
}

namespace Microsoft.LightSwitch.Details.Framework
{
    public class EntityCommandSet<TEntity, TDetails> : DetailsSet<TDetails>
    {
    }

    public class EntityMethodSet<TEntity, TDetails> : DetailsSet<TDetails>
    {
    }

    public sealed class EntitySetDetails<TEntity>
    {
        internal EntitySetDetails(IDataService dataService, string name)
        {
            DataService = dataService;
            Name = name;
        }

        public IDataService DataService { get; }

        public string Name { get; }
    }

    /// <summary>A data service of a workspace, made through the exported data service factories on first use.</summary>
    public sealed class DataWorkspaceDataServiceProperty<TDataWorkspace, TDetails, TDataService>
        where TDataWorkspace : DataWorkspace<TDataWorkspace, TDetails>
        where TDetails : DataWorkspaceDetails<TDataWorkspace, TDetails>, new()
        where TDataService : class, IDataService
    {
        private readonly TDetails details;
        private TDataService value;

        private DataWorkspaceDataServiceProperty(TDetails details)
        {
            this.details = details;
        }

        public TDataService Value
        {
            get { return value ?? (value = ServerHost.Current.CreateDataService<TDataService>(details.DataWorkspace)); }
        }

        public sealed class Entry : DetailsEntry<TDetails, Data>
        {
            public Entry(string name, DetailsStub<TDetails, Data> stub) : base(name, stub)
            {
            }

            internal override object CreateItem(TDetails details)
            {
                return new DataWorkspaceDataServiceProperty<TDataWorkspace, TDetails, TDataService>(details);
            }
        }

        public sealed class Data : DetailsData
        {
        }
    }

    public sealed class DataServiceEntitySetProperty<TDataService, TDetails, TEntity>
        where TDataService : DataService<TDataService, TDetails>
        where TDetails : DataServiceDetails<TDataService, TDetails>, new()
        where TEntity : class
    {
        private DataServiceEntitySetProperty(TDetails details, string name)
        {
            Value = new EntitySet<TEntity>(details.DataService, name);
            details.Sets.Add(Value);
        }

        public EntitySet<TEntity> Value { get; }

        public sealed class Entry : DetailsEntry<TDetails, Data>
        {
            public Entry(string name, DetailsStub<TDetails, Data> stub) : base(name, stub)
            {
            }

            internal override object CreateItem(TDetails details)
            {
                return new DataServiceEntitySetProperty<TDataService, TDetails, TEntity>(details, Name);
            }
        }

        public sealed class Data : DetailsData
        {
        }
    }

    /// <summary>
    /// A query that gives one record, bound by its name "Set_Single" or "Set_SingleOrDefault": it
    /// runs over the set's query for the record whose properties equal the arguments, each named
    /// by the parameter of the service's method of that name.
    /// </summary>
    public sealed class CreateScalarQueryMethod<TDataService, TDetails, TEntity>
        where TDataService : DataService<TDataService, TDetails>
        where TDetails : DataServiceDetails<TDataService, TDetails>, new()
        where TEntity : class
    {
        private readonly TDetails details;
        private readonly string name;

        private CreateScalarQueryMethod(TDetails details, string name)
        {
            this.details = details;
            this.name = name;
        }

        public MethodInvocation<TDataService, TDetails, TEntity> CreateInvocation(object[] args)
        {
            return new MethodInvocation<TDataService, TDetails, TEntity>(() => Execute(args));
        }

        private TEntity Execute(object[] args)
        {
            string setName = name.Substring(0, name.LastIndexOf('_'));
            ParameterInfo[] parameters = details.DataService.GetType().GetMethod(name).GetParameters();
            EntitySet<TEntity> set = DataServiceDetails<TDataService, TDetails>.GetValue(details.DataService,
                DetailsEntry<TDetails>.All.OfType<DataServiceEntitySetProperty<TDataService, TDetails, TEntity>.Entry>().Single(entry => entry.Name == setName));
            List<TEntity> found = set.Query(name, entity => parameters.All(p => Equals(typeof(TEntity).GetProperty(p.Name).GetValue(entity), args[p.Position])));
            if (found.Count == 0 && name == setName + "_Single")
                throw new InvalidOperationException("No record of " + setName + " has " + string.Join(", ", parameters.Select(p => p.Name + " " + args[p.Position])) + ".");
            return found.SingleOrDefault();
        }

        public sealed class Entry : DetailsEntry<TDetails, Data>
        {
            public Entry(string name, DetailsStub<TDetails, Data> stub) : base(name, stub)
            {
            }

            internal override object CreateItem(TDetails details)
            {
                return new CreateScalarQueryMethod<TDataService, TDetails, TEntity>(details, Name);
            }
        }

        public sealed class Data : DetailsData
        {
        }
    }

    /// <summary>A stored property of an entity; its value is read and set through its entry.</summary>
    public sealed class EntityStorageProperty<TEntity, TDetails, T>
        where TEntity : EntityObject<TEntity, TDetails>
        where TDetails : EntityDetails<TEntity, TDetails>, new()
    {
        private EntityStorageProperty()
        {
        }

        public sealed class Entry : DetailsEntry<TDetails, Data>
        {
            private readonly Func<TEntity, bool> computeIsReadOnly;
            private readonly Action<TEntity, EntityValidationResultsBuilder> validate;
            private readonly Func<TDetails, T> getImplementationValue;
            private readonly Action<TDetails, T> setImplementationValue;
            private readonly Action<TEntity> onValueChanged;

            public Entry(string name, DetailsStub<TDetails, Data> stub, Func<TEntity, bool> computeIsReadOnly, Action<TEntity, EntityValidationResultsBuilder> validate,
                Func<TDetails, T> getImplementationValue, Action<TDetails, T> setImplementationValue, Action<TEntity> onValueChanged) : base(name, stub)
            {
                this.computeIsReadOnly = computeIsReadOnly;
                this.validate = validate;
                this.getImplementationValue = getImplementationValue;
                this.setImplementationValue = setImplementationValue;
                this.onValueChanged = onValueChanged;
            }

            internal T GetValue(TDetails details)
            {
                return getImplementationValue(details);
            }

            /// <summary>Refused while the property is read-only; a set record that was unchanged is changed by it.</summary>
            internal void SetValue(TDetails details, T value)
            {
                if (computeIsReadOnly(details.Entity))
                    throw new InvalidOperationException(Name + " is read-only.");
                setImplementationValue(details, value);
                if (details.State == EntityState.Unchanged && details.EntitySet != null)
                    details.State = EntityState.Modified;
                onValueChanged(details.Entity);
            }

            /// <summary>The property's Validate hook, then the model's rule that a required property has a value.</summary>
            internal override void Validate(TDetails details, EntityValidationResultsBuilder results)
            {
                validate(details.Entity, results);
                PropertyDefinition property = ServerApplicationFactory.Current.Definition.FindProperty(typeof(TEntity).Name, Name);
                object value = getImplementationValue(details);
                if (property != null && property.IsRequired && (value == null || (value as string) == ""))
                    results.AddPropertyError(property.DisplayName + " is required.");
            }

            internal override object CreateItem(TDetails details)
            {
                return new EntityStorageProperty<TEntity, TDetails, T>();
            }
        }

        public sealed class Data : DetailsData
        {
        }
    }
}

namespace Microsoft.LightSwitch.Details.Framework.Server
{
    public abstract class ServerApplicationDetails<TApplication, TDetails> : ApplicationDetails<TApplication, TDetails>
    {
        public new sealed class Entry : ApplicationDetails<TApplication, TDetails>.Entry
        {
            public Entry(Action<TApplication> initialized)
            {
                Hooks.Add(typeof(TApplication), "Application_Initialized", initialized);
            }
        }
    }

    public abstract class ServerApplicationDetails<TApplication, TDetails, TPropertySet, TCommandSet, TMethodSet> : ServerApplicationDetails<TApplication, TDetails>
        where TDetails : ServerApplicationDetails<TApplication, TDetails, TPropertySet, TCommandSet, TMethodSet>
        where TPropertySet : ServerApplicationPropertySet<TApplication, TDetails>, new()
        where TCommandSet : ServerApplicationCommandSet<TApplication, TDetails>, new()
        where TMethodSet : ServerApplicationMethodSet<TApplication, TDetails>, new()
    {
        private TPropertySet properties;
        private TCommandSet commands;
        private TMethodSet methods;

        public TPropertySet Properties
        {
            get { return DetailsSet<TDetails>.Get(ref properties, (TDetails)this); }
        }

        public TCommandSet Commands
        {
            get { return DetailsSet<TDetails>.Get(ref commands, (TDetails)this); }
        }

        public TMethodSet Methods
        {
            get { return DetailsSet<TDetails>.Get(ref methods, (TDetails)this); }
        }
    }

    public abstract class ServerApplicationPropertySet<TApplication, TDetails> : DetailsSet<TDetails>
    {
    }

    public abstract class ServerApplicationCommandSet<TApplication, TDetails> : DetailsSet<TDetails>
    {
    }

    public abstract class ServerApplicationMethodSet<TApplication, TDetails> : DetailsSet<TDetails>
    {
    }

    /// <summary>Registers an entity set's permission checks, save hooks, Validate and Filter hooks.</summary>
    public sealed class EntitySetEntry<TDataService, TEntity>
    {
        public EntitySetEntry(string entitySetName,
            Func<TDataService, bool> canInsert, Func<TDataService, bool> canUpdate, Func<TDataService, bool> canDelete, Func<TDataService, bool> canRead,
            Action<TDataService, TEntity> inserting, Action<TDataService, TEntity> inserted, Action<TDataService, TEntity> updating, Action<TDataService, TEntity> updated,
            Action<TDataService, TEntity> deleting, Action<TDataService, TEntity> deleted,
            Action<TDataService, TEntity, EntitySetValidationResultsBuilder> validate, Func<TDataService, Expression<Func<TEntity, bool>>> filter)
        {
            Type owner = typeof(TDataService);
            Hooks.Add(owner, entitySetName + "_CanInsert", canInsert);
            Hooks.Add(owner, entitySetName + "_CanUpdate", canUpdate);
            Hooks.Add(owner, entitySetName + "_CanDelete", canDelete);
            Hooks.Add(owner, entitySetName + "_CanRead", canRead);
            Hooks.Add(owner, entitySetName + "_Inserting", inserting);
            Hooks.Add(owner, entitySetName + "_Inserted", inserted);
            Hooks.Add(owner, entitySetName + "_Updating", updating);
            Hooks.Add(owner, entitySetName + "_Updated", updated);
            Hooks.Add(owner, entitySetName + "_Deleting", deleting);
            Hooks.Add(owner, entitySetName + "_Deleted", deleted);
            Hooks.Add(owner, entitySetName + "_Validate", validate);
            Hooks.Add(owner, entitySetName + "_Filter", filter);
        }
    }

    /// <summary>Registers an operation's CanExecute, Executing, Executed and Failed hooks.</summary>
    public sealed class OperationEntry<TDataService>
    {
        public OperationEntry(string operationName, Func<TDataService, bool, bool> canExecute, Action<TDataService, object[]> executing,
            Action<TDataService, object[]> executed, Action<TDataService, object[], Exception> failed)
        {
            Hooks.Add(typeof(TDataService), operationName + "_CanExecute", canExecute);
            Hooks.Add(typeof(TDataService), operationName + "_Executing", executing);
            Hooks.Add(typeof(TDataService), operationName + "_Executed", executed);
            Hooks.Add(typeof(TDataService), operationName + "_Failed", failed);
        }
    }

    /// <summary>Registers the hooks that run around every query of a data service.</summary>
    public sealed class QueryEntry<TDataService>
    {
        public QueryEntry(Action<TDataService, QueryExecutingDescriptor> executing, Action<TDataService, QueryExecutedDescriptor> executed,
            Action<TDataService, QueryExecuteFailedDescriptor> failed)
        {
            Hooks.Add(typeof(TDataService), "Query_Executing", executing);
            Hooks.Add(typeof(TDataService), "Query_Executed", executed);
            Hooks.Add(typeof(TDataService), "Query_Failed", failed);
        }
    }
}
