namespace LightSwitchApplication
{
    #region Service Context

    /// <summary>
    /// Application context for service application LightSwitchApplication.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
    public sealed class ServerApplicationContext : global::Microsoft.LightSwitch.Framework.Server.ServerApplicationContext<ServerApplicationContext, Application, DataWorkspace>
    {
    }

    #endregion Service Context
}
