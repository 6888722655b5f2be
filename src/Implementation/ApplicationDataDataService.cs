namespace LightSwitchApplication.Implementation
{
    /// <summary>
    /// Data service for the ApplicationData data source.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
    public class ApplicationDataDataService : Microsoft.LightSwitch.ServerGenerated.Implementation.DataService<ApplicationData>
    {   
        /// <summary>Initializes a new instance of the <see cref="ApplicationDataDataService" /> class.</summary>
        public ApplicationDataDataService()
        {
        }
        
        protected override Microsoft.LightSwitch.IDataService GetDataService(Microsoft.LightSwitch.IDataWorkspace dataWorkspace)
        {
            return ((LightSwitchApplication.DataWorkspace)dataWorkspace).ApplicationData;
        }
    }
}
