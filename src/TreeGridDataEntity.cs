/*
 * Defines the TreeGridData entity for a LightSwitch data workspace. Each record has an integer Id,
 * a RowVersion byte array, an integer TaskId, text fields TaskName, StartDate, EndDate and
 * Progress, and a nullable ParentId. Each public property forwards its get and set to the static
 * EntityDetails helper. It passes the matching static Entry from PropertySetProperties, which
 * bundles the property name with six callbacks: storage access, read-only check, validation,
 * reading and writing the implementation object, and change notification. DetailsClass holds the
 * per-instance storage fields that the Stub callbacks expose by reference. Its static
 * __TreeGridDataEntry registers how instances are created, set up after creation and treated when
 * saving with errors.
 */
using System;
using System.ComponentModel;
using Microsoft.LightSwitch;
using Microsoft.LightSwitch.Framework.Base;
using Microsoft.LightSwitch.Server;
using Microsoft.LightSwitch.Details;
using Microsoft.LightSwitch.Details.Framework.Base;
using Microsoft.LightSwitch.Internal;
using Microsoft.LightSwitch.Model;
using LightSwitchApplication;
namespace LightSwitchApplication
{
  #region Entities
  
  /// <summary>
  /// The entity derives from EntityObject parameterized with itself and its nested DetailsClass, so
  /// the base type and the EntityDetails helpers work with typed details and property entries. The
  /// class is sealed, so every property behaviour is defined by the callbacks in
  /// DetailsClass.PropertySetProperties rather than by overrides.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
  public sealed class TreeGridData : Microsoft.LightSwitch.Framework.Base.EntityObject<TreeGridData, TreeGridData.DetailsClass>
  {
    
    #region Constructors
    
    /// <summary>
    /// Chains to the EntitySet overload with null, so an instance built this way starts with no
    /// owning set. The private DataWorkspace property reaches the workspace through
    /// Details.EntitySet, so it relies on a set being present.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
    public TreeGridData() : 
        this(null)
    {
    }
    
    /// <summary>
    /// This is the constructor that __TreeGridData_CreateNew calls, passing the set that is
    /// creating the record.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
    public TreeGridData(Microsoft.LightSwitch.Framework.EntitySet<LightSwitchApplication.TreeGridData> entitySet) : 
        base(entitySet)
    {
      // Runs only after base(entitySet) has finished. It hands this instance to the EntityDetails
      // helper for the TreeGridData and DetailsClass pair, the same helper that every property
      // accessor below calls with this instance.
      Microsoft.LightSwitch.Details.Framework.Base.EntityDetails<TreeGridData, DetailsClass>.Initialize(this);
    }
    #endregion
    
    #region Public properties
    /// <summary>
    /// Id has no backing field in the entity itself. The getter and setter pass this instance and
    /// the static PropertySetProperties.Id entry to EntityDetails, and that entry carries _Id_Stub,
    /// which exposes DetailsClass._Id by reference.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
    public int Id
    {
      get
      {
        // The type argument int matches the int type parameter of the Id entry and of the _Id
        // storage field.
        return Microsoft.LightSwitch.Details.Framework.Base.EntityDetails<TreeGridData, DetailsClass>.GetValue<int>(this, DetailsClass.PropertySetProperties.Id);
      }
      set
      {
        Microsoft.LightSwitch.Details.Framework.Base.EntityDetails<TreeGridData, DetailsClass>.SetValue<int>(this, DetailsClass.PropertySetProperties.Id, value);
      }
    }
    
    /// <summary>
    /// EditorBrowsable at the Advanced level only limits where IntelliSense lists RowVersion. The
    /// property stays public and settable, and it routes through the RowVersion entry like the
    /// others.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
    public byte[] RowVersion
    {
      get
      {
        return Microsoft.LightSwitch.Details.Framework.Base.EntityDetails<TreeGridData, DetailsClass>.GetValue<byte[]>(this, DetailsClass.PropertySetProperties.RowVersion);
      }
      set
      {
        Microsoft.LightSwitch.Details.Framework.Base.EntityDetails<TreeGridData, DetailsClass>.SetValue<byte[]>(this, DetailsClass.PropertySetProperties.RowVersion, value);
      }
    }
    
    /// <summary>
    /// TaskId is a second non-nullable integer, separate from Id, with its own entry and storage
    /// field _TaskId.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
    public int TaskId
    {
      get
      {
        return Microsoft.LightSwitch.Details.Framework.Base.EntityDetails<TreeGridData, DetailsClass>.GetValue<int>(this, DetailsClass.PropertySetProperties.TaskId);
      }
      set
      {
        Microsoft.LightSwitch.Details.Framework.Base.EntityDetails<TreeGridData, DetailsClass>.SetValue<int>(this, DetailsClass.PropertySetProperties.TaskId, value);
      }
    }
    
    /// <summary>
    /// TaskName is plain string storage; the matching _TaskName_Validate adds no rules, so null or
    /// empty text is accepted at this level.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
    public string TaskName
    {
      get
      {
        return Microsoft.LightSwitch.Details.Framework.Base.EntityDetails<TreeGridData, DetailsClass>.GetValue<string>(this, DetailsClass.PropertySetProperties.TaskName);
      }
      set
      {
        Microsoft.LightSwitch.Details.Framework.Base.EntityDetails<TreeGridData, DetailsClass>.SetValue<string>(this, DetailsClass.PropertySetProperties.TaskName, value);
      }
    }
    
    /// <summary>
    /// StartDate is stored as a string rather than a DateTime. Nothing in these accessors or in
    /// _StartDate_Validate parses it or checks its format.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
    public string StartDate
    {
      get
      {
        return Microsoft.LightSwitch.Details.Framework.Base.EntityDetails<TreeGridData, DetailsClass>.GetValue<string>(this, DetailsClass.PropertySetProperties.StartDate);
      }
      set
      {
        Microsoft.LightSwitch.Details.Framework.Base.EntityDetails<TreeGridData, DetailsClass>.SetValue<string>(this, DetailsClass.PropertySetProperties.StartDate, value);
      }
    }
    
    /// <summary>
    /// EndDate is also a string, and no code here compares it with StartDate. Any ordering or
    /// format rule would need to go into _EndDate_Validate or _StartDate_Validate.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
    public string EndDate
    {
      get
      {
        return Microsoft.LightSwitch.Details.Framework.Base.EntityDetails<TreeGridData, DetailsClass>.GetValue<string>(this, DetailsClass.PropertySetProperties.EndDate);
      }
      set
      {
        Microsoft.LightSwitch.Details.Framework.Base.EntityDetails<TreeGridData, DetailsClass>.SetValue<string>(this, DetailsClass.PropertySetProperties.EndDate, value);
      }
    }
    
    /// <summary>
    /// Progress is text as well, so no numeric range is enforced by these accessors or by the empty
    /// _Progress_Validate.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
    public string Progress
    {
      get
      {
        return Microsoft.LightSwitch.Details.Framework.Base.EntityDetails<TreeGridData, DetailsClass>.GetValue<string>(this, DetailsClass.PropertySetProperties.Progress);
      }
      set
      {
        Microsoft.LightSwitch.Details.Framework.Base.EntityDetails<TreeGridData, DetailsClass>.SetValue<string>(this, DetailsClass.PropertySetProperties.Progress, value);
      }
    }
    
    /// <summary>
    /// ParentId is the only nullable property. Its storage field, Entry, callbacks and
    /// IImplementation member all use Nullable&lt;int&gt;, so null is a legal value at every step
    /// shown here.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
    public Nullable<int> ParentId
    {
      get
      {
        return Microsoft.LightSwitch.Details.Framework.Base.EntityDetails<TreeGridData, DetailsClass>.GetValue<Nullable<int>>(this, DetailsClass.PropertySetProperties.ParentId);
      }
      set
      {
        Microsoft.LightSwitch.Details.Framework.Base.EntityDetails<TreeGridData, DetailsClass>.SetValue<Nullable<int>>(this, DetailsClass.PropertySetProperties.ParentId, value);
      }
    }
    #endregion
    
    #region Private properties
    /// <summary>
    /// Returns the application-wide LightSwitchApplication.Application.Current, so the result does
    /// not depend on which entity set or workspace holds this instance.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    private Microsoft.LightSwitch.IApplication<DataWorkspace> Application
    {
      get
      {
        return LightSwitchApplication.Application.Current;
      }
    }
    
    /// <summary>
    /// Resolves the workspace that owns this record by walking from the entity to its set, then to
    /// the set's data service.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
    private DataWorkspace DataWorkspace
    {
      get
      {
        // The cast to ObjectWithDetails exposes the set's Details as
        // EntitySetDetails<TreeGridData>. From there the chain follows
        // DataService.Details.DataWorkspace and casts the result to this application's
        // DataWorkspace type. Because it dereferences Details.EntitySet, the getter depends on the
        // instance having been created with a set.
        return (DataWorkspace)((Microsoft.LightSwitch.Framework.Base.ObjectWithDetails<Microsoft.LightSwitch.Framework.EntitySet<global::LightSwitchApplication.TreeGridData>, Microsoft.LightSwitch.Details.Framework.EntitySetDetails<TreeGridData>>)(this.Details.EntitySet)).Details.DataService.Details.DataWorkspace;
      }
    }
    #endregion
    
    #region Details class
    
    /// <summary>
    /// DetailsClass links the entity to the framework. Its generic arguments name the
    /// IImplementation interface, the PropertySet and the command and method sets. Each instance
    /// holds one EntityStorageProperty Data field per entity property, and EditorBrowsable Never
    /// keeps it out of IntelliSense listings.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public sealed class DetailsClass : Microsoft.LightSwitch.Details.Framework.Base.EntityDetails<TreeGridData, DetailsClass, DetailsClass.IImplementation, DetailsClass.PropertySet, Microsoft.LightSwitch.Details.Framework.EntityCommandSet<TreeGridData, DetailsClass>, Microsoft.LightSwitch.Details.Framework.EntityMethodSet<TreeGridData, DetailsClass>>
    {
      /// <summary>
      /// Static registration record built from three delegates: the factory
      /// __TreeGridData_CreateNew, the post-creation hook __TreeGridData_Created and the
      /// save-with-errors predicate __TreeGridData_AllowSaveWithErrors. Because it is static
      /// readonly, one record is shared by every instance.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      private static readonly Microsoft.LightSwitch.Details.Framework.Base.EntityDetails<LightSwitchApplication.TreeGridData, DetailsClass>.Entry __TreeGridDataEntry = new Microsoft.LightSwitch.Details.Framework.Base.EntityDetails<LightSwitchApplication.TreeGridData, DetailsClass>.Entry(__TreeGridData_CreateNew, __TreeGridData_Created, __TreeGridData_AllowSaveWithErrors);
      
      /// <summary>
      /// Per-instance storage for Id. _Id_Stub passes it by ref to framework callbacks so they can
      /// read or replace the Data value in place. It has to remain a field, since C# cannot pass a
      /// property by ref.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      private Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, DetailsClass, int>.Data _Id;
      /// <summary>
      /// Storage for RowVersion, exposed by ref through _RowVersion_Stub.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      private Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, DetailsClass, byte[]>.Data _RowVersion;
      /// <summary>
      /// Storage for TaskId, exposed by ref through _TaskId_Stub.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      private Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, DetailsClass, int>.Data _TaskId;
      /// <summary>
      /// Storage for TaskName, exposed by ref through _TaskName_Stub. StartDate, EndDate and
      /// Progress below follow the same string pattern.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      private Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, DetailsClass, string>.Data _TaskName;
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      private Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, DetailsClass, string>.Data _StartDate;
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      private Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, DetailsClass, string>.Data _EndDate;
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      private Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, DetailsClass, string>.Data _Progress;
      /// <summary>
      /// Storage for ParentId, typed Nullable&lt;int&gt; to match its Entry and stub.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      private Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, DetailsClass, Nullable<int>>.Data _ParentId;
      
      /// <summary>
      /// The static constructor reads PropertySetProperties.Id. In C#, reading a static field
      /// guarantees that the declaring class's static initializers have run. So all eight Entry
      /// objects in PropertySetProperties exist by the time DetailsClass's static setup completes.
      /// </summary>
      static DetailsClass()
      {
        // The field read is what matters here, since it forces PropertySetProperties to
        // initialize.
        Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, DetailsClass, int>.Entry unused = PropertySetProperties.Id;
      }
      
      /// <summary>
      /// Factory used by __TreeGridDataEntry. It builds the entity through its EntitySet
      /// constructor, which in turn calls EntityDetails.Initialize on the new instance.
      /// </summary>
      private static LightSwitchApplication.TreeGridData __TreeGridData_CreateNew(Microsoft.LightSwitch.Framework.EntitySet<LightSwitchApplication.TreeGridData> es)
      {
        return new TreeGridData(es);
      }
      
      /// <summary>
      /// Post-creation hook with an empty body, so this class sets no default values on new
      /// records.
      /// </summary>
      private static void __TreeGridData_Created(LightSwitchApplication.TreeGridData e)
      {
      }
      
      /// <summary>
      /// Predicate consulted for saving with errors.
      /// </summary>
      private static bool __TreeGridData_AllowSaveWithErrors(LightSwitchApplication.TreeGridData e)
      {
        // Returns false for every record regardless of its state, so this entity type does not opt
        // in to saving while it has validation errors.
        return false;
      }
      public DetailsClass()
      {
      }
      /// <summary>
      /// Commands, Methods and Properties redeclare the base members with new only to give them
      /// narrower static types. Each one returns the base value unchanged.
      /// </summary>
      public new Microsoft.LightSwitch.Details.Framework.EntityCommandSet<TreeGridData, DetailsClass> Commands
      {
        get
        {
          return base.Commands;
        }
      }
      
      public new Microsoft.LightSwitch.Details.Framework.EntityMethodSet<TreeGridData, DetailsClass> Methods
      {
        get
        {
          return base.Methods;
        }
      }
      
      /// <summary>
      /// Returns the typed PropertySet, so code can reach a single property's
      /// EntityStorageProperty, for example Details.Properties.ParentId, without casting.
      /// </summary>
      public new LightSwitchApplication.TreeGridData.DetailsClass.PropertySet Properties
      {
        get
        {
          return base.Properties;
        }
      }
      
      /// <summary>
      /// PropertySet exposes one typed EntityStorageProperty per entity property. Each getter
      /// fetches its item from the base set by the matching static Entry.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
      [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public sealed class PropertySet : Microsoft.LightSwitch.Details.Framework.Base.EntityPropertySet<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass>
      {
        public PropertySet()
        {
        }
        /// <summary>
        /// GetItem is keyed by the Id entry, and the result is converted with as. If the stored
        /// item is not of the requested EntityStorageProperty type, the getter returns null instead
        /// of throwing.
        /// </summary>
        public new Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, int> Id
        {
          get
          {
            return base.GetItem(LightSwitchApplication.TreeGridData.DetailsClass.PropertySetProperties.Id) as Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, int>;
          }
        }
        
        public new Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, byte[]> RowVersion
        {
          get
          {
            return base.GetItem(LightSwitchApplication.TreeGridData.DetailsClass.PropertySetProperties.RowVersion) as Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, byte[]>;
          }
        }
        
        public new Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, int> TaskId
        {
          get
          {
            return base.GetItem(LightSwitchApplication.TreeGridData.DetailsClass.PropertySetProperties.TaskId) as Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, int>;
          }
        }
        
        public new Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, string> TaskName
        {
          get
          {
            return base.GetItem(LightSwitchApplication.TreeGridData.DetailsClass.PropertySetProperties.TaskName) as Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, string>;
          }
        }
        
        public new Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, string> StartDate
        {
          get
          {
            return base.GetItem(LightSwitchApplication.TreeGridData.DetailsClass.PropertySetProperties.StartDate) as Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, string>;
          }
        }
        
        public new Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, string> EndDate
        {
          get
          {
            return base.GetItem(LightSwitchApplication.TreeGridData.DetailsClass.PropertySetProperties.EndDate) as Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, string>;
          }
        }
        
        public new Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, string> Progress
        {
          get
          {
            return base.GetItem(LightSwitchApplication.TreeGridData.DetailsClass.PropertySetProperties.Progress) as Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, string>;
          }
        }
        
        /// <summary>
        /// Same lookup as the others, but typed Nullable&lt;int&gt;. This type must stay in step
        /// with the ParentId Entry or the as conversion yields null.
        /// </summary>
        public new Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, Nullable<int>> ParentId
        {
          get
          {
            return base.GetItem(LightSwitchApplication.TreeGridData.DetailsClass.PropertySetProperties.ParentId) as Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, Nullable<int>>;
          }
        }
      }
      
      /// <summary>
      /// For each of the eight properties, PropertySetProperties declares six static callbacks and
      /// one public Entry that bundles them with the property name. Adding a property means adding
      /// a storage field, all six callbacks, an Entry, a PropertySet getter, an entity accessor and
      /// an IImplementation member, all with the same value type.
      /// </summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
      [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal class PropertySetProperties
      {
        /// <summary>
        /// Invokes callback c with the details object d, the private field d._Id by ref, and the
        /// opaque state. This lets code outside DetailsClass read or replace that field directly.
        /// </summary>
        private static void _Id_Stub(Microsoft.LightSwitch.Details.Framework.Base.DetailsCallback<DetailsClass, Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, int>.Data> c, LightSwitchApplication.TreeGridData.DetailsClass d, object state)
        {
          c(d, ref d._Id, state);
        }
        
        /// <summary>
        /// Read-only check that returns false unconditionally, so Id is never reported as read-only
        /// by this callback, whatever the entity's state.
        /// </summary>
        private static bool _Id_ComputeIsReadOnly(LightSwitchApplication.TreeGridData e)
        {
          return false;
        }
        
        /// <summary>
        /// Empty validator: it adds nothing to the results builder r, so any Id value passes this
        /// check.
        /// </summary>
        private static void _Id_Validate(LightSwitchApplication.TreeGridData e, EntityValidationResultsBuilder r)
        {
        }
        
        /// <summary>
        /// Reads Id from d.ImplementationEntity, whose members correspond to those declared in
        /// IImplementation. No conversion takes place between the entity value and the
        /// implementation value.
        /// </summary>
        private static int _Id_GetImplementationValue(LightSwitchApplication.TreeGridData.DetailsClass d)
        {
          return d.ImplementationEntity.Id;
        }
        
        /// <summary>
        /// Writes v straight to the implementation object with no check or transformation.
        /// </summary>
        private static void _Id_SetImplementationValue(LightSwitchApplication.TreeGridData.DetailsClass d, int v)
        {
          d.ImplementationEntity.Id = v;
        }
        
        /// <summary>
        /// Empty change hook: a new Id value triggers no dependent update in this entity.
        /// </summary>
        private static void _Id_OnValueChanged(LightSwitchApplication.TreeGridData e)
        {
        }
        
        /// <summary>
        /// Same stub shape as for Id. Only the field passed by ref differs, here _RowVersion.
        /// </summary>
        private static void _RowVersion_Stub(Microsoft.LightSwitch.Details.Framework.Base.DetailsCallback<DetailsClass, Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, byte[]>.Data> c, LightSwitchApplication.TreeGridData.DetailsClass d, object state)
        {
          c(d, ref d._RowVersion, state);
        }
        
        /// <summary>
        /// Returns false, so RowVersion is not reported read-only by this callback and can be
        /// assigned like any other property.
        /// </summary>
        private static bool _RowVersion_ComputeIsReadOnly(LightSwitchApplication.TreeGridData e)
        {
          return false;
        }
        
        private static void _RowVersion_Validate(LightSwitchApplication.TreeGridData e, EntityValidationResultsBuilder r)
        {
        }
        
        /// <summary>
        /// Returns the implementation's array reference directly; no copy is made here.
        /// </summary>
        private static byte[] _RowVersion_GetImplementationValue(LightSwitchApplication.TreeGridData.DetailsClass d)
        {
          return d.ImplementationEntity.RowVersion;
        }
        
        private static void _RowVersion_SetImplementationValue(LightSwitchApplication.TreeGridData.DetailsClass d, byte[] v)
        {
          d.ImplementationEntity.RowVersion = v;
        }
        
        private static void _RowVersion_OnValueChanged(LightSwitchApplication.TreeGridData e)
        {
        }
        
        /// <summary>
        /// Stub for TaskId, passing _TaskId by ref.
        /// </summary>
        private static void _TaskId_Stub(Microsoft.LightSwitch.Details.Framework.Base.DetailsCallback<DetailsClass, Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, int>.Data> c, LightSwitchApplication.TreeGridData.DetailsClass d, object state)
        {
          c(d, ref d._TaskId, state);
        }
        
        private static bool _TaskId_ComputeIsReadOnly(LightSwitchApplication.TreeGridData e)
        {
          return false;
        }
        
        private static void _TaskId_Validate(LightSwitchApplication.TreeGridData e, EntityValidationResultsBuilder r)
        {
        }
        
        private static int _TaskId_GetImplementationValue(LightSwitchApplication.TreeGridData.DetailsClass d)
        {
          return d.ImplementationEntity.TaskId;
        }
        
        private static void _TaskId_SetImplementationValue(LightSwitchApplication.TreeGridData.DetailsClass d, int v)
        {
          d.ImplementationEntity.TaskId = v;
        }
        
        private static void _TaskId_OnValueChanged(LightSwitchApplication.TreeGridData e)
        {
        }
        
        /// <summary>
        /// Stub for TaskName, passing _TaskName by ref.
        /// </summary>
        private static void _TaskName_Stub(Microsoft.LightSwitch.Details.Framework.Base.DetailsCallback<DetailsClass, Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, string>.Data> c, LightSwitchApplication.TreeGridData.DetailsClass d, object state)
        {
          c(d, ref d._TaskName, state);
        }
        
        private static bool _TaskName_ComputeIsReadOnly(LightSwitchApplication.TreeGridData e)
        {
          return false;
        }
        
        private static void _TaskName_Validate(LightSwitchApplication.TreeGridData e, EntityValidationResultsBuilder r)
        {
        }
        
        private static string _TaskName_GetImplementationValue(LightSwitchApplication.TreeGridData.DetailsClass d)
        {
          return d.ImplementationEntity.TaskName;
        }
        
        private static void _TaskName_SetImplementationValue(LightSwitchApplication.TreeGridData.DetailsClass d, string v)
        {
          d.ImplementationEntity.TaskName = v;
        }
        
        private static void _TaskName_OnValueChanged(LightSwitchApplication.TreeGridData e)
        {
        }
        
        /// <summary>
        /// Stub for StartDate, passing _StartDate by ref.
        /// </summary>
        private static void _StartDate_Stub(Microsoft.LightSwitch.Details.Framework.Base.DetailsCallback<DetailsClass, Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, string>.Data> c, LightSwitchApplication.TreeGridData.DetailsClass d, object state)
        {
          c(d, ref d._StartDate, state);
        }
        
        private static bool _StartDate_ComputeIsReadOnly(LightSwitchApplication.TreeGridData e)
        {
          return false;
        }
        
        /// <summary>
        /// Empty validator, so any StartDate string, including null, empty or non-date text, passes
        /// here.
        /// </summary>
        private static void _StartDate_Validate(LightSwitchApplication.TreeGridData e, EntityValidationResultsBuilder r)
        {
        }
        
        private static string _StartDate_GetImplementationValue(LightSwitchApplication.TreeGridData.DetailsClass d)
        {
          return d.ImplementationEntity.StartDate;
        }
        
        private static void _StartDate_SetImplementationValue(LightSwitchApplication.TreeGridData.DetailsClass d, string v)
        {
          d.ImplementationEntity.StartDate = v;
        }
        
        private static void _StartDate_OnValueChanged(LightSwitchApplication.TreeGridData e)
        {
        }
        
        /// <summary>
        /// Stub for EndDate, passing _EndDate by ref.
        /// </summary>
        private static void _EndDate_Stub(Microsoft.LightSwitch.Details.Framework.Base.DetailsCallback<DetailsClass, Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, string>.Data> c, LightSwitchApplication.TreeGridData.DetailsClass d, object state)
        {
          c(d, ref d._EndDate, state);
        }
        
        private static bool _EndDate_ComputeIsReadOnly(LightSwitchApplication.TreeGridData e)
        {
          return false;
        }
        
        /// <summary>
        /// Empty validator: no check ties EndDate to StartDate.
        /// </summary>
        private static void _EndDate_Validate(LightSwitchApplication.TreeGridData e, EntityValidationResultsBuilder r)
        {
        }
        
        private static string _EndDate_GetImplementationValue(LightSwitchApplication.TreeGridData.DetailsClass d)
        {
          return d.ImplementationEntity.EndDate;
        }
        
        private static void _EndDate_SetImplementationValue(LightSwitchApplication.TreeGridData.DetailsClass d, string v)
        {
          d.ImplementationEntity.EndDate = v;
        }
        
        private static void _EndDate_OnValueChanged(LightSwitchApplication.TreeGridData e)
        {
        }
        
        /// <summary>
        /// Stub for Progress, passing _Progress by ref.
        /// </summary>
        private static void _Progress_Stub(Microsoft.LightSwitch.Details.Framework.Base.DetailsCallback<DetailsClass, Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, string>.Data> c, LightSwitchApplication.TreeGridData.DetailsClass d, object state)
        {
          c(d, ref d._Progress, state);
        }
        
        private static bool _Progress_ComputeIsReadOnly(LightSwitchApplication.TreeGridData e)
        {
          return false;
        }
        
        /// <summary>
        /// Empty validator: Progress text is not checked for any numeric form or range.
        /// </summary>
        private static void _Progress_Validate(LightSwitchApplication.TreeGridData e, EntityValidationResultsBuilder r)
        {
        }
        
        private static string _Progress_GetImplementationValue(LightSwitchApplication.TreeGridData.DetailsClass d)
        {
          return d.ImplementationEntity.Progress;
        }
        
        private static void _Progress_SetImplementationValue(LightSwitchApplication.TreeGridData.DetailsClass d, string v)
        {
          d.ImplementationEntity.Progress = v;
        }
        
        private static void _Progress_OnValueChanged(LightSwitchApplication.TreeGridData e)
        {
        }
        
        /// <summary>
        /// Stub for ParentId. Its Data type is Nullable&lt;int&gt;, matching the _ParentId field.
        /// </summary>
        private static void _ParentId_Stub(Microsoft.LightSwitch.Details.Framework.Base.DetailsCallback<DetailsClass, Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, Nullable<int>>.Data> c, LightSwitchApplication.TreeGridData.DetailsClass d, object state)
        {
          c(d, ref d._ParentId, state);
        }
        
        private static bool _ParentId_ComputeIsReadOnly(LightSwitchApplication.TreeGridData e)
        {
          return false;
        }
        
        private static void _ParentId_Validate(LightSwitchApplication.TreeGridData e, EntityValidationResultsBuilder r)
        {
        }
        
        /// <summary>
        /// System.Nullable&lt;int&gt; is the same type as the Nullable&lt;int&gt; used elsewhere,
        /// so a null from the implementation object is returned as null.
        /// </summary>
        private static System.Nullable<int> _ParentId_GetImplementationValue(LightSwitchApplication.TreeGridData.DetailsClass d)
        {
          return d.ImplementationEntity.ParentId;
        }
        
        private static void _ParentId_SetImplementationValue(LightSwitchApplication.TreeGridData.DetailsClass d, System.Nullable<int> v)
        {
          d.ImplementationEntity.ParentId = v;
        }
        
        private static void _ParentId_OnValueChanged(LightSwitchApplication.TreeGridData e)
        {
        }
        /// <summary>
        /// Entry for Id. It pairs the name string with the six callbacks in a fixed order: Stub,
        /// ComputeIsReadOnly, Validate, GetImplementationValue, SetImplementationValue,
        /// OnValueChanged. Both the entity accessors and the PropertySet getter use this object as
        /// their key.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static readonly Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, int>.Entry Id = new Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, int>.Entry("Id", _Id_Stub, _Id_ComputeIsReadOnly, _Id_Validate, _Id_GetImplementationValue, _Id_SetImplementationValue, _Id_OnValueChanged);
        /// <summary>
        /// Entry for RowVersion, typed byte[] to match its storage field and callbacks.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static readonly Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, byte[]>.Entry RowVersion = new Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, byte[]>.Entry("RowVersion", _RowVersion_Stub, _RowVersion_ComputeIsReadOnly, _RowVersion_Validate, _RowVersion_GetImplementationValue, _RowVersion_SetImplementationValue, _RowVersion_OnValueChanged);
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static readonly Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, int>.Entry TaskId = new Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, int>.Entry("TaskId", _TaskId_Stub, _TaskId_ComputeIsReadOnly, _TaskId_Validate, _TaskId_GetImplementationValue, _TaskId_SetImplementationValue, _TaskId_OnValueChanged);
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static readonly Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, string>.Entry TaskName = new Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, string>.Entry("TaskName", _TaskName_Stub, _TaskName_ComputeIsReadOnly, _TaskName_Validate, _TaskName_GetImplementationValue, _TaskName_SetImplementationValue, _TaskName_OnValueChanged);
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static readonly Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, string>.Entry StartDate = new Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, string>.Entry("StartDate", _StartDate_Stub, _StartDate_ComputeIsReadOnly, _StartDate_Validate, _StartDate_GetImplementationValue, _StartDate_SetImplementationValue, _StartDate_OnValueChanged);
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static readonly Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, string>.Entry EndDate = new Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, string>.Entry("EndDate", _EndDate_Stub, _EndDate_ComputeIsReadOnly, _EndDate_Validate, _EndDate_GetImplementationValue, _EndDate_SetImplementationValue, _EndDate_OnValueChanged);
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static readonly Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, string>.Entry Progress = new Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, string>.Entry("Progress", _Progress_Stub, _Progress_ComputeIsReadOnly, _Progress_Validate, _Progress_GetImplementationValue, _Progress_SetImplementationValue, _Progress_OnValueChanged);
        /// <summary>
        /// Entry for ParentId, typed Nullable&lt;int&gt;. It is the only entry whose value type
        /// admits null.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static readonly Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, Nullable<int>>.Entry ParentId = new Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<LightSwitchApplication.TreeGridData, LightSwitchApplication.TreeGridData.DetailsClass, Nullable<int>>.Entry("ParentId", _ParentId_Stub, _ParentId_ComputeIsReadOnly, _ParentId_Validate, _ParentId_GetImplementationValue, _ParentId_SetImplementationValue, _ParentId_OnValueChanged);
      }
      
      /// <summary>
      /// IImplementation extends IEntityImplementation with the eight properties that the
      /// GetImplementationValue and SetImplementationValue callbacks read and write. Each member's
      /// type matches the corresponding storage field one to one.
      /// </summary>
      public interface IImplementation : Microsoft.LightSwitch.Internal.IEntityImplementation
      {
        
        int Id
        {
          get;
          set;
        }
        
        byte[] RowVersion
        {
          get;
          set;
        }
        
        int TaskId
        {
          get;
          set;
        }
        
        string TaskName
        {
          get;
          set;
        }
        
        string StartDate
        {
          get;
          set;
        }
        
        string EndDate
        {
          get;
          set;
        }
        
        string Progress
        {
          get;
          set;
        }
        
        /// <summary>
        /// Nullable here as well, so the implementation object can hold a missing ParentId.
        /// </summary>
        Nullable<int> ParentId
        {
          get;
          set;
        }
      }
    }
    #endregion
    }
  #endregion
}
namespace LightSwitchApplication
{
  #region Service interface
  
  #endregion
  
  #region Service implementation
  
  #endregion
  
}
