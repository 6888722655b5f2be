/*
 * Groups the data services available to server code; here it holds one, ApplicationData, of type
 * ApplicationDataService. The ApplicationData getter asks DataWorkspaceDetails.GetValue for the
 * value tied to a static Entry. That Entry's stub gives the framework a ref to the private
 * _ApplicationData field of the DetailsClass instance, where the per-workspace state for the
 * service is held. The static constructor reads the Entry so that it exists before any
 * DetailsClass instance is built.
 */
namespace LightSwitchApplication
{
    #region DataWorkspace Class

    /// <summary>
    /// Sealed; the generic arguments bind the DataWorkspace base to this type and its DetailsClass.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class DataWorkspace : global::Microsoft.LightSwitch.Framework.Base.DataWorkspace<DataWorkspace, DataWorkspace.DetailsClass>
    {
        /// <summary>
        /// Adds nothing to the base construction.
        /// </summary>
        public DataWorkspace() : base()
        {
        }

        #region Service References

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::LightSwitchApplication.ApplicationDataService ApplicationData
        {
            get
            {
                // Keyed by the static PropertySetProperties.ApplicationData entry; the framework
                // reaches this workspace's state through the entry's stub, not through a field
                // read here.
                return global::Microsoft.LightSwitch.Details.Framework.Base.DataWorkspaceDetails<DataWorkspace, DataWorkspace.DetailsClass>.GetValue<global::LightSwitchApplication.ApplicationDataService>(this, DetailsClass.PropertySetProperties.ApplicationData);
            }
        }

        #endregion Service References

        #region DataWorkspace Details

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class DetailsClass : global::Microsoft.LightSwitch.Details.Framework.Base.DataWorkspaceDetails<DataWorkspace, DataWorkspace.DetailsClass, DataWorkspace.DetailsClass.PropertySet>
        {
            /// <summary>
            /// Runs before the first instance is created, so the ApplicationData entry is
            /// registered ahead of any lookup.
            /// </summary>
            static DetailsClass()
            {
                // Reading the field forces PropertySetProperties' static initialization, which
                // builds the entry.
                global::Microsoft.LightSwitch.Details.Framework.DataWorkspaceDataServiceProperty<DataWorkspace, DataWorkspace.DetailsClass, global::LightSwitchApplication.ApplicationDataService>.Entry applicationDataEntry = PropertySetProperties.ApplicationData;
            }

            /// <summary>
            /// Adds nothing to the base construction.
            /// </summary>
            public DetailsClass() : base()
            {
            }

            #region Data Service Data

            /// <summary>
            /// Per-workspace state for the ApplicationData service, reached only by ref through
            /// _ApplicationData_Stub; renaming it breaks that stub.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private global::Microsoft.LightSwitch.Details.Framework.DataWorkspaceDataServiceProperty<DataWorkspace, DataWorkspace.DetailsClass, global::LightSwitchApplication.ApplicationDataService>.Data _ApplicationData;

            #endregion Data Service Data

            #region Properties

            /// <summary>
            /// Hides the base Properties with the narrowed PropertySet; the generic base lets it
            /// return base.Properties with no cast.
            /// </summary>
            public new DataWorkspace.DetailsClass.PropertySet Properties
            {
                get
                {
                    return base.Properties;
                }
            }

            /// <summary>
            /// Typed view over the workspace's property set, with one entry per data service.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
            public sealed class PropertySet : global::Microsoft.LightSwitch.Details.Framework.Base.DataWorkspacePropertySet<DataWorkspace, DataWorkspace.DetailsClass>
            {
                #region Data Service Properties

                public global::Microsoft.LightSwitch.Details.Framework.DataWorkspaceDataServiceProperty<DataWorkspace, DataWorkspace.DetailsClass, global::LightSwitchApplication.ApplicationDataService> ApplicationData
                {
                    get
                    {
                        // 'as' returns null instead of throwing if the item stored under the entry
                        // has another type.
                        return base.GetItem(PropertySetProperties.ApplicationData) as global::Microsoft.LightSwitch.Details.Framework.DataWorkspaceDataServiceProperty<DataWorkspace, DataWorkspace.DetailsClass, global::LightSwitchApplication.ApplicationDataService>;
                    }
                }

                #endregion Data Service Properties
            }

            /// <summary>
            /// Static description of the workspace's single data service property.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
            internal class PropertySetProperties
            {
                #region Data Service Properties

                /// <summary>
                /// Pairs the name "ApplicationData" with _ApplicationData_Stub; both the workspace
                /// getter and PropertySet use it as the lookup key.
                /// </summary>
                [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                public static readonly global::Microsoft.LightSwitch.Details.Framework.DataWorkspaceDataServiceProperty<DataWorkspace, DataWorkspace.DetailsClass, global::LightSwitchApplication.ApplicationDataService>.Entry ApplicationData =
                new global::Microsoft.LightSwitch.Details.Framework.DataWorkspaceDataServiceProperty<DataWorkspace, DataWorkspace.DetailsClass, global::LightSwitchApplication.ApplicationDataService>.Entry(
                    "ApplicationData",
                    new global::Microsoft.LightSwitch.Details.Framework.Base.DetailsStub<DataWorkspace.DetailsClass, global::Microsoft.LightSwitch.Details.Framework.DataWorkspaceDataServiceProperty<DataWorkspace, DataWorkspace.DetailsClass, global::LightSwitchApplication.ApplicationDataService>.Data>(_ApplicationData_Stub));

                /// <summary>
                /// The framework supplies a callback and a DetailsClass, and the stub gives the
                /// callback a ref to that instance's _ApplicationData so the callback can read or
                /// replace it in place.
                /// </summary>
                private static void _ApplicationData_Stub(global::Microsoft.LightSwitch.Details.Framework.Base.DetailsCallback<DataWorkspace.DetailsClass, global::Microsoft.LightSwitch.Details.Framework.DataWorkspaceDataServiceProperty<DataWorkspace, DataWorkspace.DetailsClass, global::LightSwitchApplication.ApplicationDataService>.Data> method, DataWorkspace.DetailsClass details, object state)
                {
                    method(details, ref details._ApplicationData, state);
                }

                #endregion Data Service Properties
            }

            #endregion Properties
        }

        #endregion DataWorkspace Details
    }

    #endregion DataWorkspace Class
}
