namespace LightSwitchApplication.Implementation
{
    /// <summary>
    /// <para>A factory for creating instances of the ApplicationData data services.</para>
    /// </summary>
    [System.ComponentModel.Composition.PartCreationPolicyAttribute(System.ComponentModel.Composition.CreationPolicy.Shared)]
    [System.ComponentModel.Composition.ExportAttribute(typeof(Microsoft.LightSwitch.Internal.IDataServiceFactory))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class __DataServiceFactory : Microsoft.LightSwitch.ServerGenerated.Implementation.DataServiceFactory
    {   
        /// <summary>
        /// Creates a new data service based on its type.
        /// </summary>
        /// <param name="dataServiceType">The type of the data service to create.</param>
        /// <returns>A new data service of the specified type.</returns>
        protected override Microsoft.LightSwitch.IDataService CreateDataService(System.Type dataServiceType)
        {
            if (dataServiceType == typeof(LightSwitchApplication.ApplicationDataService))
                return new LightSwitchApplication.ApplicationDataService();
            return base.CreateDataService(dataServiceType);
        }
        
        /// <summary>
        /// Creates a new data service implementation based on its type.
        /// </summary>
        /// <typeparam name="TDataService">The type of the data service.</typeparam>
        /// <param name="dataService">The corresponding data service of the implementation data service to create.</param>
        /// <returns>A new data service implementation of the specified type.</returns>
        protected override Microsoft.LightSwitch.Internal.IDataServiceImplementation CreateDataServiceImplementation<TDataService>(TDataService dataService)
        {
            if (typeof(TDataService) == typeof(LightSwitchApplication.ApplicationDataService))
                return new LightSwitchApplication.Implementation.ApplicationDataServiceImplementation((Microsoft.LightSwitch.IDataService)dataService);
            return base.CreateDataServiceImplementation<TDataService>(dataService);
        }
    }
}
