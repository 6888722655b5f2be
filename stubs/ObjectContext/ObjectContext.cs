// Stand-in for the object-context data layer (System.Data.Objects, System.Data.Objects.DataClasses,
// System.Data.EntityClient), which Mono's System.Data.Entity cannot serve. It reads the three
// metadata parts named in the connection string and keeps, in place of the SQL Server database of
// the intrinsic data, one in-memory database per connection name. Written from the callers in src/.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Data.EntityClient;
using System.Data.Objects.DataClasses;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace System.Data
{
    /// <summary>
    /// This stub's enum has only four members and no flag values, unlike the framework's
    /// EntityState, a flags enum that also has Detached; an object detached here keeps its last
    /// state and only loses its context.
    /// </summary>
    internal enum EntityState
    {
        Unchanged,
        Added,
        Modified,
        Deleted,
    }
}

namespace System.Data.EntityClient
{
    /// <summary>
    /// This stub only keeps the connection string, unlike the framework's EntityConnection, which
    /// reaches a store connection and can be opened; here nothing is opened, and the string is
    /// first read by ObjectContext.
    /// </summary>
    public sealed class EntityConnection
    {
        public EntityConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; }
    }
}

namespace System.Data.Objects.DataClasses
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class EdmEntityTypeAttribute : Attribute
    {
        public string NamespaceName { get; set; }

        public string Name { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class EdmScalarPropertyAttribute : Attribute
    {
        public bool EntityKeyProperty { get; set; }

        public bool IsNullable { get; set; }
    }

    public abstract class StructuralObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string property)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(property));
        }

        /// <summary>A copy, so that the caller cannot change the stored bytes.</summary>
        protected static byte[] GetValidValue(byte[] currentValue)
        {
            return currentValue == null ? null : (byte[])currentValue.Clone();
        }
    }

    /// <summary>An object of an entity type; its context tracks whether it is added, changed or deleted.</summary>
    public abstract class EntityObject : StructuralObject
    {
        internal ObjectContext Context;
        internal string EntitySetName;
        internal EntityState State;

        /// <summary>The store finds a stored object's row by its key, so that key cannot be changed.</summary>
        protected void ReportPropertyChanging(string property)
        {
            if (Context != null && State != EntityState.Added && Context.IsKey(EntitySetName, property))
                throw new InvalidOperationException("The key property " + property + " of a stored object cannot be changed.");
        }

        protected void ReportPropertyChanged(string property)
        {
            if (State == EntityState.Unchanged && Context != null)
                State = EntityState.Modified;
            OnPropertyChanged(property);
        }
    }
}

namespace System.Data.Objects
{
    /// <summary>
    /// This stub is only enumerable, unlike the framework's ObjectSet, which is queryable and has
    /// its own AddObject and DeleteObject. Every LINQ operator here runs in memory over all rows of
    /// the table, which are read anew on each enumeration.
    /// </summary>
    public sealed class ObjectSet<TEntity> : IEnumerable<TEntity> where TEntity : class
    {
        private readonly ObjectContext context;
        private readonly string entitySetName;

        internal ObjectSet(ObjectContext context, string entitySetName)
        {
            this.context = context;
            this.entitySetName = entitySetName;
        }

        /// <summary>The stored objects of the set, read anew each time.</summary>
        public IEnumerator<TEntity> GetEnumerator()
        {
            return context.Read(entitySetName).Cast<TEntity>().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class ObjectContext
    {
        /// <summary>
        /// The contexts keep their data here, not in the database named by the provider connection
        /// string. Every context in the process whose connection names the same Database shares one
        /// entry, and it is lost when the process ends.
        /// </summary>
        private static readonly Dictionary<string, Database> Databases = new Dictionary<string, Database>();

        private readonly Dictionary<string, SetMapping> sets = new Dictionary<string, SetMapping>();
        private readonly List<EntityObject> entities = new List<EntityObject>();
        private readonly string database;

        /// <summary>Makes the objects that rows are read into.</summary>
        internal Func<Type, object> ObjectFactory = Activator.CreateInstance;

        public ObjectContext(EntityConnection connection, string defaultContainerName) : this(connection.ConnectionString, defaultContainerName)
        {
        }

        /// <summary>
        /// Reads the container's entity sets from the conceptual part (csdl), their tables and
        /// columns from the mapping part (msl), and which columns may be null or are made by the
        /// store from the storage part (ssdl).
        /// </summary>
        public ObjectContext(string connectionString, string defaultContainerName)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            database = (string)new DbConnectionStringBuilder { ConnectionString = (string)builder["provider connection string"] }["Database"];
            string[] metadata = ((string)builder["metadata"]).Split('|');
            Assembly assembly;
            XElement csdl = Load(metadata, ".csdl", out assembly), ssdl = Load(metadata, ".ssdl", out _), msl = Load(metadata, ".msl", out _);
            foreach (XElement set in Named(csdl, "EntityContainer", defaultContainerName).Elements().Where(e => e.Name.LocalName == "EntitySet"))
            {
                string typeName = (string)set.Attribute("EntityType");
                // This stub reads only the first PropertyRef of the key, unlike the framework,
                // which uses every key member. A type with a composite key is therefore matched by
                // one property here.
                string key = (string)Named(csdl, "EntityType", typeName.Substring(typeName.LastIndexOf('.') + 1)).Descendants().First(e => e.Name.LocalName == "PropertyRef").Attribute("Name");
                XElement fragment = Named(msl, "EntitySetMapping", (string)set.Attribute("Name")).Descendants().First(e => e.Name.LocalName == "MappingFragment");
                string storeType = (string)Named(ssdl, "EntitySet", (string)fragment.Attribute("StoreEntitySet")).Attribute("EntityType");
                XElement table = Named(ssdl, "EntityType", storeType.Substring(storeType.LastIndexOf('.') + 1));
                SetMapping mapping = new SetMapping
                {
                    Table = (string)fragment.Attribute("StoreEntitySet"),
                    Type = assembly.GetTypes().First(t => t.GetCustomAttributes<EdmEntityTypeAttribute>().Any(a => a.NamespaceName + "." + a.Name == typeName)),
                };
                foreach (XElement property in fragment.Elements().Where(e => e.Name.LocalName == "ScalarProperty"))
                {
                    XElement column = Named(table, "Property", (string)property.Attribute("ColumnName"));
                    mapping.Columns.Add(new ColumnMapping
                    {
                        Name = (string)column.Attribute("Name"),
                        Property = mapping.Type.GetProperty((string)property.Attribute("Name")),
                        Nullable = (bool?)column.Attribute("Nullable") ?? true,
                        Generated = (string)column.Attribute("StoreGeneratedPattern"),
                    });
                }
                mapping.Key = mapping.Columns.First(c => c.Property.Name == key);
                sets.Add((string)set.Attribute("Name"), mapping);
            }
        }

        public ObjectSet<TEntity> CreateObjectSet<TEntity>(string entitySetName) where TEntity : class
        {
            Mapping(entitySetName);
            return new ObjectSet<TEntity>(this, entitySetName);
        }

        /// <summary>Adds the object to the set; the next SaveChanges stores it.</summary>
        public void AddObject(string entitySetName, object entity)
        {
            Mapping(entitySetName);
            Attach((EntityObject)entity, entitySetName, EntityState.Added);
        }

        /// <summary>Marks the object for deletion; one that was only added is forgotten.</summary>
        public void DeleteObject(object entity)
        {
            EntityObject entityObject = (EntityObject)entity;
            if (entityObject.Context != this)
                throw new InvalidOperationException("The object is not attached to this context.");
            if (entityObject.State == EntityState.Added)
                Detach(entityObject);
            else
                entityObject.State = EntityState.Deleted;
        }

        /// <summary>
        /// Applies every added, changed and deleted object to the store at once, or none when one
        /// fails; then gives the objects the values that the store made.
        /// </summary>
        public int SaveChanges()
        {
            List<EntityObject> changed = entities.Where(e => e.State != EntityState.Unchanged).ToList();
            List<KeyValuePair<EntityObject, Dictionary<string, object>>> written = new List<KeyValuePair<EntityObject, Dictionary<string, object>>>();
            lock (Databases)
            {
                Database store = Stored().Copy();
                foreach (EntityObject entity in changed)
                {
                    SetMapping mapping = sets[entity.EntitySetName];
                    Table table = store.Table(mapping.Table);
                    object key = mapping.Key.Property.GetValue(entity);
                    // This stub finds a row by its key alone and does not read the model's
                    // concurrency mode. A changed row version never causes a conflict here, unlike
                    // the framework, which throws OptimisticConcurrencyException for a Fixed
                    // concurrency token.
                    Dictionary<string, object> row = entity.State == EntityState.Added ? new Dictionary<string, object>() : table.Rows.FirstOrDefault(r => Equals(r[mapping.Key.Name], key));
                    if (row == null)
                        throw new InvalidOperationException("No row of " + mapping.Table + " has the key " + key + ".");
                    if (entity.State == EntityState.Deleted)
                    {
                        table.Rows.Remove(row);
                        continue;
                    }
                    foreach (ColumnMapping column in mapping.Columns)
                    {
                        // This stub counts identity values per table from 1 inside the copied
                        // store, so a failed save leaves no gap. SQL Server does not roll back
                        // identity values that a failed insert has used.
                        object value = column.Generated == "Identity" ? (entity.State == EntityState.Added ? table.NextId++ : row[column.Name])
                            : column.Generated == "Computed" ? store.NextVersion()
                            : column.Property.GetValue(entity);
                        if (value == null && !column.Nullable)
                            throw new InvalidOperationException("The column " + column.Name + " of " + mapping.Table + " cannot be null.");
                        row[column.Name] = value;
                    }
                    if (entity.State == EntityState.Added)
                        table.Rows.Add(row);
                    written.Add(new KeyValuePair<EntityObject, Dictionary<string, object>>(entity, row));
                }
                Databases[database] = store;
            }
            foreach (KeyValuePair<EntityObject, Dictionary<string, object>> pair in written)
            {
                foreach (ColumnMapping column in sets[pair.Key.EntitySetName].Columns.Where(c => c.Generated != null))
                    column.Property.SetValue(pair.Key, pair.Value[column.Name]);
            }
            foreach (EntityObject entity in changed)
            {
                if (entity.State == EntityState.Deleted)
                    Detach(entity);
                else
                    entity.State = EntityState.Unchanged;
            }
            return changed.Count;
        }

        /// <summary>
        /// The stored objects of a set: an object that this context already tracks for a row is
        /// given again, others are made through the object factory.
        /// </summary>
        internal IEnumerable<object> Read(string entitySetName)
        {
            SetMapping mapping = Mapping(entitySetName);
            List<Dictionary<string, object>> rows;
            lock (Databases)
            {
                rows = Stored().Table(mapping.Table).Rows.ToList();
            }
            foreach (Dictionary<string, object> row in rows)
            {
                EntityObject entity = entities.FirstOrDefault(e => e.EntitySetName == entitySetName && e.State != EntityState.Added && Equals(mapping.Key.Property.GetValue(e), row[mapping.Key.Name]));
                if (entity == null)
                {
                    entity = (EntityObject)ObjectFactory(mapping.Type);
                    foreach (ColumnMapping column in mapping.Columns)
                        column.Property.SetValue(entity, row[column.Name]);
                    Attach(entity, entitySetName, EntityState.Unchanged);
                }
                yield return entity;
            }
        }

        internal bool IsKey(string entitySetName, string property)
        {
            return Mapping(entitySetName).Key.Property.Name == property;
        }

        private SetMapping Mapping(string entitySetName)
        {
            SetMapping mapping;
            if (!sets.TryGetValue(entitySetName, out mapping))
                throw new InvalidOperationException("The model has no entity set " + entitySetName + ".");
            return mapping;
        }

        private void Attach(EntityObject entity, string entitySetName, EntityState state)
        {
            if (entity.Context != null)
                throw new InvalidOperationException("The object is already attached to a context.");
            entity.Context = this;
            entity.EntitySetName = entitySetName;
            entity.State = state;
            entities.Add(entity);
        }

        private void Detach(EntityObject entity)
        {
            entities.Remove(entity);
            entity.Context = null;
        }

        private Database Stored()
        {
            Database store;
            if (!Databases.TryGetValue(database, out store))
                Databases[database] = store = new Database();
            return store;
        }

        /// <summary>A metadata part named "res://assembly/resource".</summary>
        private static XElement Load(string[] metadata, string extension, out Assembly assembly)
        {
            string path = metadata.First(p => p.EndsWith(extension, StringComparison.OrdinalIgnoreCase)).Substring("res://".Length);
            assembly = Assembly.Load(path.Substring(0, path.IndexOf('/')));
            using (Stream stream = assembly.GetManifestResourceStream(path.Substring(path.IndexOf('/') + 1)))
            {
                return XElement.Load(stream);
            }
        }

        private static XElement Named(XElement root, string localName, string name)
        {
            return root.Descendants().First(e => e.Name.LocalName == localName && (string)e.Attribute("Name") == name);
        }

        private sealed class SetMapping
        {
            internal string Table;
            internal Type Type;
            internal ColumnMapping Key;
            internal readonly List<ColumnMapping> Columns = new List<ColumnMapping>();
        }

        private sealed class ColumnMapping
        {
            internal string Name;
            internal PropertyInfo Property;
            internal bool Nullable;
            internal string Generated;
        }

        private sealed class Table
        {
            internal int NextId = 1;
            internal List<Dictionary<string, object>> Rows = new List<Dictionary<string, object>>();
        }

        private sealed class Database
        {
            private readonly Dictionary<string, Table> tables = new Dictionary<string, Table>();
            private long version;

            internal Table Table(string name)
            {
                Table table;
                if (!tables.TryGetValue(name, out table))
                    tables[name] = table = new Table();
                return table;
            }

            /// <summary>A new row version, as the store gives on every insert and update.</summary>
            internal byte[] NextVersion()
            {
                byte[] bytes = BitConverter.GetBytes(++version);
                Array.Reverse(bytes);
                return bytes;
            }

            internal Database Copy()
            {
                Database copy = new Database { version = version };
                foreach (KeyValuePair<string, Table> table in tables)
                    copy.tables[table.Key] = new Table { NextId = table.Value.NextId, Rows = table.Value.Rows.Select(r => new Dictionary<string, object>(r)).ToList() };
                return copy;
            }
        }
    }
}
