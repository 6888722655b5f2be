namespace LightSwitchApplication
{
    /// <summary>
    /// Provides access to all of the permissions defined for this application.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Permissions
    {
        /// <summary>
        /// Securable action to grant/revoke access to security administration.
        /// </summary>
        public const string SecurityAdministration = "Microsoft.LightSwitch.Security:SecurityAdministration";
        
        /// <summary>Provides access to the collection of permissions defined in this application.</summary>
        public static System.Collections.ObjectModel.ReadOnlyCollection<string> AllPermissions
        {
            get { return Microsoft.LightSwitch.Security.ApplicationPermissions.AllPermissions; }
        }
    }
}
