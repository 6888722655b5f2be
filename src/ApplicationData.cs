/*
 * Data service for the TreeGridData entity. It exposes the TreeGridDatas entity set and two
 * lookups by Id, and each of these public members delegates to the nested DetailsClass. The entity
 * set is read through DataServiceDetails.GetValue with a static Entry key. Each query takes a
 * CreateScalarQueryMethod from Details.Methods, creates an invocation with the Id, and executes
 * it. Static Entry objects in MethodSetProperties and PropertySetProperties pair a name with a
 * stub delegate, and the stub gives the framework a ref to the matching private Data field on a
 * given DetailsClass instance. Per-instance state therefore lives in those fields, while the
 * lookup keys stay static and shared.
 */
namespace LightSwitchApplication
{
    #region ApplicationData Class

    /// <summary>
    /// The DataService base is parameterized by this type and its DetailsClass, which lets the
    /// static Details helpers below take 'this' and hand back typed results.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class ApplicationData : global::Microsoft.LightSwitch.Framework.Base.DataService<ApplicationData, ApplicationData.DetailsClass>
    {
        #region Data Service Constructor

        /// <summary>
        /// Adds nothing to the base construction.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public ApplicationData() : base()
        {
        }

        #endregion Data Service Constructor
    
        #region Data Service Entity Sets
    
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::Microsoft.LightSwitch.Framework.EntitySet<global::LightSwitchApplication.TreeGridData> TreeGridDatas
        {
            get
            {
                // Uses the static PropertySetProperties.TreeGridDatas entry as the key; the
                // framework reaches this instance's storage through that entry's stub, which
                // exposes DetailsClass._TreeGridDatas by ref.
                return global::Microsoft.LightSwitch.Details.Framework.Base.DataServiceDetails<ApplicationData, ApplicationData.DetailsClass>.GetValue<global::LightSwitchApplication.TreeGridData>(this, DetailsClass.PropertySetProperties.TreeGridDatas);
            }
        }
    
        #endregion Data Service Entity Sets

        #region Query Methods

        /// <summary>
        /// No check is made on Id here. A null Id is boxed as null into the one-element argument
        /// array and passed on, so any rejection of missing or null keys happens inside the invoked
        /// query.
        /// </summary>
        public TreeGridData TreeGridDatas_Single(global::System.Nullable<int> Id)
        {
            // CreateInvocation's result is cast to the typed MethodInvocation so that Execute
            // returns a TreeGridData; the cast throws InvalidCastException if the invocation has
            // another type.
            return ((global::Microsoft.LightSwitch.Details.Framework.Base.MethodInvocation<ApplicationData, ApplicationData.DetailsClass, TreeGridData>)this.Details.Methods.TreeGridDatas_Single.CreateInvocation(new object[] { Id })).Execute();
        }

        /// <summary>
        /// Same path as TreeGridDatas_Single; only the method entry taken from Details.Methods
        /// differs.
        /// </summary>
        public TreeGridData TreeGridDatas_SingleOrDefault(global::System.Nullable<int> Id)
        {
            return ((global::Microsoft.LightSwitch.Details.Framework.Base.MethodInvocation<ApplicationData, ApplicationData.DetailsClass, TreeGridData>)this.Details.Methods.TreeGridDatas_SingleOrDefault.CreateInvocation(new object[] { Id })).Execute();
        }

        #endregion Query Methods

        #region Data Service Details

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public sealed class DetailsClass : global::Microsoft.LightSwitch.Details.Framework.Base.DataServiceDetails<ApplicationData, ApplicationData.DetailsClass, ApplicationData.DetailsClass.PropertySet, ApplicationData.DetailsClass.MethodSet>
        {
            /// <summary>
            /// Runs before the first DetailsClass instance is created or a static member of it is
            /// used, so the entries below exist before any instance relies on them.
            /// </summary>
            static DetailsClass()
            {
                // Reading one static field of a holder class forces all of that class's static
                // fields to be initialized. This read therefore creates both query entries, and
                // the next read creates the entity set entry.
                global::Microsoft.LightSwitch.Details.Framework.CreateScalarQueryMethod<ApplicationData, ApplicationData.DetailsClass, TreeGridData>.Entry singleEntry = MethodSetProperties.TreeGridDatas_Single;
                global::Microsoft.LightSwitch.Details.Framework.DataServiceEntitySetProperty<ApplicationData, ApplicationData.DetailsClass, TreeGridData>.Entry entitySetEntry = PropertySetProperties.TreeGridDatas;
            }

            /// <summary>
            /// Adds nothing to the base construction.
            /// </summary>
            public DetailsClass() : base()
            {
            }

            #region Query Methods Data

            /// <summary>
            /// Per-instance state for the Single query. The framework reaches it only by ref
            /// through _TreeGridDatas_Single_Stub, so renaming or removing the field breaks that
            /// stub.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private global::Microsoft.LightSwitch.Details.Framework.CreateScalarQueryMethod<ApplicationData, ApplicationData.DetailsClass, TreeGridData>.Data _TreeGridDatas_Single;

            /// <summary>
            /// Per-instance state for the SingleOrDefault query, reached only through
            /// _TreeGridDatas_SingleOrDefault_Stub.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private global::Microsoft.LightSwitch.Details.Framework.CreateScalarQueryMethod<ApplicationData, ApplicationData.DetailsClass, TreeGridData>.Data _TreeGridDatas_SingleOrDefault;

            #endregion Query Methods Data

            #region Query Methods Details

            /// <summary>
            /// Hides the base Methods with the narrowed MethodSet so that ApplicationData's query
            /// methods can name TreeGridDatas_Single directly.
            /// </summary>
            public new ApplicationData.DetailsClass.MethodSet Methods
            {
                get
                {
                    return base.Methods;
                }
            }

            /// <summary>
            /// Typed view over the base method set; each property looks up its item by the matching
            /// static Entry in MethodSetProperties.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sealed class MethodSet : global::Microsoft.LightSwitch.Details.Framework.Base.DataServiceMethodSet<ApplicationData, ApplicationData.DetailsClass>
            {
                #region Query Methods

                public global::Microsoft.LightSwitch.Details.Framework.CreateScalarQueryMethod<ApplicationData, ApplicationData.DetailsClass, TreeGridData> TreeGridDatas_Single
                {
                    get
                    {
                        // GetItem is keyed by the static Entry; 'as' yields null rather than
                        // throwing if the stored item has another type.
                        return base.GetItem(MethodSetProperties.TreeGridDatas_Single) as global::Microsoft.LightSwitch.Details.Framework.CreateScalarQueryMethod<ApplicationData, ApplicationData.DetailsClass, TreeGridData>;
                    }
                }

                public global::Microsoft.LightSwitch.Details.Framework.CreateScalarQueryMethod<ApplicationData, ApplicationData.DetailsClass, TreeGridData> TreeGridDatas_SingleOrDefault
                {
                    get
                    {
                        // Same lookup as TreeGridDatas_Single, keyed by the SingleOrDefault entry.
                        return base.GetItem(MethodSetProperties.TreeGridDatas_SingleOrDefault) as global::Microsoft.LightSwitch.Details.Framework.CreateScalarQueryMethod<ApplicationData, ApplicationData.DetailsClass, TreeGridData>;
                    }
                }

                #endregion Query Methods
            }

            /// <summary>
            /// Static descriptions of the two query methods. Each Entry pairs a name string with a
            /// stub that binds it to one private Data field of DetailsClass.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal class MethodSetProperties
            {
                #region Query Methods Properties

                /// <summary>
                /// Entry for the Single query, linking the name "TreeGridDatas_Single" to
                /// _TreeGridDatas_Single_Stub.
                /// </summary>
                [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                public static readonly global::Microsoft.LightSwitch.Details.Framework.CreateScalarQueryMethod<ApplicationData, ApplicationData.DetailsClass, TreeGridData>.Entry TreeGridDatas_Single =
                new global::Microsoft.LightSwitch.Details.Framework.CreateScalarQueryMethod<ApplicationData, ApplicationData.DetailsClass, TreeGridData>.Entry(
                    "TreeGridDatas_Single",
                    new global::Microsoft.LightSwitch.Details.Framework.Base.DetailsStub<ApplicationData.DetailsClass, global::Microsoft.LightSwitch.Details.Framework.CreateScalarQueryMethod<ApplicationData, ApplicationData.DetailsClass, TreeGridData>.Data>(_TreeGridDatas_Single_Stub));

                /// <summary>
                /// Lets shared static metadata act on a single instance. The framework supplies a
                /// callback and a DetailsClass, and the stub calls the callback with a ref to that
                /// instance's _TreeGridDatas_Single field.
                /// </summary>
                private static void _TreeGridDatas_Single_Stub(global::Microsoft.LightSwitch.Details.Framework.Base.DetailsCallback<ApplicationData.DetailsClass, global::Microsoft.LightSwitch.Details.Framework.CreateScalarQueryMethod<ApplicationData, ApplicationData.DetailsClass, TreeGridData>.Data> method, ApplicationData.DetailsClass details, object state)
                {
                    // Passing the field by ref lets the callback read or replace the stored Data
                    // in place; state is forwarded unchanged.
                    method(details, ref details._TreeGridDatas_Single, state);
                }

                /// <summary>
                /// Entry for the SingleOrDefault query, wired to its own stub and field so that its
                /// state stays separate from the Single query.
                /// </summary>
                [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                public static readonly global::Microsoft.LightSwitch.Details.Framework.CreateScalarQueryMethod<ApplicationData, ApplicationData.DetailsClass, TreeGridData>.Entry TreeGridDatas_SingleOrDefault =
                new global::Microsoft.LightSwitch.Details.Framework.CreateScalarQueryMethod<ApplicationData, ApplicationData.DetailsClass, TreeGridData>.Entry(
                    "TreeGridDatas_SingleOrDefault",
                    new global::Microsoft.LightSwitch.Details.Framework.Base.DetailsStub<ApplicationData.DetailsClass, global::Microsoft.LightSwitch.Details.Framework.CreateScalarQueryMethod<ApplicationData, ApplicationData.DetailsClass, TreeGridData>.Data>(_TreeGridDatas_SingleOrDefault_Stub));

                private static void _TreeGridDatas_SingleOrDefault_Stub(global::Microsoft.LightSwitch.Details.Framework.Base.DetailsCallback<ApplicationData.DetailsClass, global::Microsoft.LightSwitch.Details.Framework.CreateScalarQueryMethod<ApplicationData, ApplicationData.DetailsClass, TreeGridData>.Data> method, ApplicationData.DetailsClass details, object state)
                {
                    // Same by-ref hand-off as the Single stub, but on
                    // _TreeGridDatas_SingleOrDefault.
                    method(details, ref details._TreeGridDatas_SingleOrDefault, state);
                }

                #endregion Query Methods Properties
            }

            #endregion Query Methods Details

            #region Properties Data

            /// <summary>
            /// Per-instance state behind the TreeGridDatas entity set, reached only by ref through
            /// _TreeGridDatas_Stub.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private global::Microsoft.LightSwitch.Details.Framework.DataServiceEntitySetProperty<ApplicationData, ApplicationData.DetailsClass, global::LightSwitchApplication.TreeGridData>.Data _TreeGridDatas;

            #endregion Properties Data

            #region Properties

            /// <summary>
            /// Hides the base Properties with the narrowed PropertySet so that the typed
            /// TreeGridDatas property is reachable.
            /// </summary>
            public new ApplicationData.DetailsClass.PropertySet Properties
            {
                get
                {
                    return base.Properties;
                }
            }

            /// <summary>
            /// Typed view over the base property set for the service's one entity set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
            public sealed class PropertySet : global::Microsoft.LightSwitch.Details.Framework.Base.DataServicePropertySet<ApplicationData, ApplicationData.DetailsClass>
            {
                #region Data Service Properties

                public global::Microsoft.LightSwitch.Details.Framework.DataServiceEntitySetProperty<ApplicationData, ApplicationData.DetailsClass, global::LightSwitchApplication.TreeGridData> TreeGridDatas
                {
                    get
                    {
                        // Looks the item up by the static TreeGridDatas entry; 'as' yields null
                        // instead of throwing on a type mismatch.
                        return base.GetItem(PropertySetProperties.TreeGridDatas) as global::Microsoft.LightSwitch.Details.Framework.DataServiceEntitySetProperty<ApplicationData, ApplicationData.DetailsClass, global::LightSwitchApplication.TreeGridData>;
                    }
                }

                #endregion Data Service Properties
            }

            /// <summary>
            /// Static description of the entity set property, read once in the static constructor
            /// to force its creation.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal class PropertySetProperties
            {
                #region Data Service Properties

                /// <summary>
                /// Entry that pairs the name "TreeGridDatas" with _TreeGridDatas_Stub; the public
                /// TreeGridDatas getters use it as their key.
                /// </summary>
                [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                public static readonly global::Microsoft.LightSwitch.Details.Framework.DataServiceEntitySetProperty<ApplicationData, ApplicationData.DetailsClass, global::LightSwitchApplication.TreeGridData>.Entry TreeGridDatas =
                new global::Microsoft.LightSwitch.Details.Framework.DataServiceEntitySetProperty<ApplicationData, ApplicationData.DetailsClass, global::LightSwitchApplication.TreeGridData>.Entry(
                    "TreeGridDatas",
                    new global::Microsoft.LightSwitch.Details.Framework.Base.DetailsStub<ApplicationData.DetailsClass, global::Microsoft.LightSwitch.Details.Framework.DataServiceEntitySetProperty<ApplicationData, ApplicationData.DetailsClass, global::LightSwitchApplication.TreeGridData>.Data>(_TreeGridDatas_Stub));

                private static void _TreeGridDatas_Stub(global::Microsoft.LightSwitch.Details.Framework.Base.DetailsCallback<ApplicationData.DetailsClass, global::Microsoft.LightSwitch.Details.Framework.DataServiceEntitySetProperty<ApplicationData, ApplicationData.DetailsClass, global::LightSwitchApplication.TreeGridData>.Data> method, ApplicationData.DetailsClass details, object state)
                {
                    // Gives the framework's callback a ref to this instance's _TreeGridDatas
                    // field, with state passed through unchanged.
                    method(details, ref details._TreeGridDatas, state);
                }

                #endregion Data Service Properties
            }

            #endregion Properties
        }

        #endregion Data Service Details
    }

    #endregion ApplicationData Class
}
