/*
 * Defines the server-side application object for a LightSwitch service. It pairs a sealed
 * ServerApplication subclass with its own DetailsClass and the DataWorkspace type. The framework
 * builds the object through the constructor, and ApplicationFactory.CreateApplication in this
 * document is a caller of it. Other code reaches the running instance through the static Current
 * property, which downcasts the base class's Current. DetailsClass registers with the framework
 * through a static Entry that points at an empty initialization callback. Its property, command
 * and method sets declare no members, so its typed accessors only narrow the values held by the
 * base class.
 */
namespace LightSwitchApplication
{
    #region Application Classes

    /// <summary>
    /// The generic arguments tie the ServerApplication base to this type, its DetailsClass and
    /// DataWorkspace, so inherited members can work with these exact types instead of base
    /// interfaces.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
    public sealed class Application : global::Microsoft.LightSwitch.Framework.Server.ServerApplication<Application, Application.DetailsClass, DataWorkspace>
    {
        #region Creation

        /// <summary>
        /// Passes the model definition and the logic dispatcher straight to the base class with no
        /// checks or extra setup.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Application(
                    Microsoft.LightSwitch.Model.IServiceApplicationDefinition applicationDefinition,
                    Microsoft.LightSwitch.Threading.IDispatcher logicDispatcher) : base(applicationDefinition, logicDispatcher)
        {
        }

        #endregion Creation

        #region Current

        /// <summary>
        /// Gets the current application object.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static new Application Current
        {
            get
            {
                // The explicit cast returns null if the base Current is null and throws
                // InvalidCastException if it holds some other type; hiding the base property with
                // 'new' spares callers a cast of their own.
                return (Application)global::Microsoft.LightSwitch.Framework.Server.ServerApplication<Application, Application.DetailsClass>.Current;
            }
        }

        #endregion Current

        #region Application Details

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class DetailsClass : global::Microsoft.LightSwitch.Details.Framework.Server.ServerApplicationDetails<Application, Application.DetailsClass, Application.DetailsClass.PropertySet, Application.DetailsClass.CommandSet, Application.DetailsClass.MethodSet>
        {
            /// <summary>
            /// Static registration of this details type with the framework, built once per type
            /// rather than per instance, and carrying __Application_Initialized as its callback.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private static readonly global::Microsoft.LightSwitch.Details.Framework.Base.ApplicationDetails<Application, Application.DetailsClass>.Entry __ApplicationEntry = new global::Microsoft.LightSwitch.Details.Framework.Server.ServerApplicationDetails<Application, Application.DetailsClass>.Entry(__Application_Initialized);

            /// <summary>
            /// Receives the Application being initialized and does nothing with it, because the
            /// application has no properties, commands or methods to set up.
            /// </summary>
            private static void __Application_Initialized(global::LightSwitchApplication.Application a)
            {
            }

            public DetailsClass() : base()
            {
            }

            #region Properties

            /// <summary>
            /// Hides the base Properties with the narrowed PropertySet type; returning
            /// base.Properties needs no cast because the generic base is parameterized by
            /// PropertySet.
            /// </summary>
            public new Application.DetailsClass.PropertySet Properties
            {
                get
                {
                    return base.Properties;
                }
            }

            /// <summary>
            /// Empty because the application declares no properties; it exists to fill the
            /// PropertySet type argument of the details base class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
            public sealed class PropertySet : global::Microsoft.LightSwitch.Details.Framework.Server.ServerApplicationPropertySet<Application, Application.DetailsClass>
            {
            }

            /// <summary>
            /// Holder for static property entries, empty for the same reason as PropertySet.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            internal sealed class PropertySetProperties
            {
            }

            #endregion Properties

            #region Commands

            /// <summary>
            /// Same narrowing as Properties, applied to the empty CommandSet.
            /// </summary>
            public new Application.DetailsClass.CommandSet Commands
            {
                get
                {
                    return base.Commands;
                }
            }

            /// <summary>
            /// Empty command set that fills the CommandSet type argument; the application declares
            /// no commands.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
            public sealed class CommandSet : global::Microsoft.LightSwitch.Details.Framework.Server.ServerApplicationCommandSet<Application, Application.DetailsClass>
            {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
            internal sealed class CommandSetProperties
            {
            }

            #endregion Commands

            #region Methods

            /// <summary>
            /// Same narrowing as Properties, applied to the empty MethodSet.
            /// </summary>
            public new Application.DetailsClass.MethodSet Methods
            {
                get
                {
                    return base.Methods;
                }
            }

            /// <summary>
            /// Empty method set that fills the MethodSet type argument; the application declares no
            /// methods.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
            public sealed class MethodSet : global::Microsoft.LightSwitch.Details.Framework.Server.ServerApplicationMethodSet<Application, Application.DetailsClass>
            {
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            internal sealed class MethodSetProperties
            {
            }

            #endregion Methods
        }

        #endregion Details
    }

    #endregion Application Classes
}
