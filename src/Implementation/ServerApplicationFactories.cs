/*
 * Two MEF-exported parts that let the LightSwitch server host find this application.
 * ApplicationFactory builds the Application object and a new ServerApplicationContext on each
 * CreateContext call. ModuleFactory answers module requests for "LightSwitchServiceApplication" by
 * returning Application.Current. Both use the Shared creation policy, so a container holds one
 * instance of each.
 */
namespace LightSwitchApplication.Implementation
{
    #region Service Application Factory

    /// <summary>
    /// Server application factory for application LightSwitchApplication.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.ComponentModel.Composition.ExportAttribute(typeof(Microsoft.LightSwitch.ServerGenerated.IServerApplicationFactory))]
    [global::System.ComponentModel.Composition.PartCreationPolicyAttribute(global::System.ComponentModel.Composition.CreationPolicy.Shared)]
    public sealed class ApplicationFactory : Microsoft.LightSwitch.ServerGenerated.Implementation.ServerApplicationFactory
    {
        protected override Microsoft.LightSwitch.Server.IServerApplication CreateApplication(
                    Microsoft.LightSwitch.Model.IServiceApplicationDefinition applicationDefinition,
                    Microsoft.LightSwitch.Threading.IDispatcher logicDispatcher)
        {
            // Passes the definition and dispatcher on unchanged.
            return new LightSwitchApplication.Application(applicationDefinition, logicDispatcher);
        }

        #region Service Application Context Factory

        public override Microsoft.LightSwitch.Server.IServerApplicationContext CreateContext()
        {
            // Builds a new context on every call; nothing is cached.
            return new LightSwitchApplication.ServerApplicationContext();
        }

        #endregion Service Application Context Factory
    }

    #endregion Service Application Factory
}

namespace LightSwitchApplication.Implementation
{
    #region Module Factory

    /// <summary>
    /// Module factory for module LightSwitchServiceApplication.
    /// </summary>
    [global::Microsoft.LightSwitch.Framework.Base.ModuleFactoryAttribute("LightSwitchServiceApplication")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.ComponentModel.Composition.ExportAttribute(typeof(Microsoft.LightSwitch.IModuleFactory))]
    [global::System.ComponentModel.Composition.PartCreationPolicyAttribute(global::System.ComponentModel.Composition.CreationPolicy.Shared)]
    public sealed class ModuleFactory : Microsoft.LightSwitch.Framework.Base.ModuleFactory
    {
        /// <summary>
        /// moduleDefinition is never read, and the result depends on Application.Current having
        /// been set beforehand; if it is unset, the call returns null.
        /// </summary>
        public override Microsoft.LightSwitch.IModule GetModule(Microsoft.LightSwitch.Model.IModuleDefinition moduleDefinition)
        {
            return LightSwitchApplication.Application.Current;
        }
    }

    #endregion Module Factory
}
