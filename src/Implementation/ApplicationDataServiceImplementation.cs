namespace LightSwitchApplication.Implementation
{
    /// <summary>
    /// <para>ApplicationDataServiceImplementation connects the ApplicationData data service to
    /// its object context and creates instances of the entity implementation classes.</para>
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
    public class ApplicationDataServiceImplementation : Microsoft.LightSwitch.ServerGenerated.Implementation.DataServiceImplementation<ApplicationData>
    {   
        /// <summary>Initializes a new instance of the <see cref="ApplicationDataServiceImplementation" /> class.</summary>
        public ApplicationDataServiceImplementation(Microsoft.LightSwitch.IDataService dataService) : base(dataService)
        {
        }
        
        /// <summary>Create an instance of an entity type.</summary>
        /// <param name="type">The type of the entity to create.</param>
        /// <returns>The newly created entity.</returns>
        protected override object CreateObject(System.Type type)
        {
            if (type == typeof(TreeGridData))
                return new TreeGridData();
            return base.CreateObject(type);
        }
        
        /// <summary>
        /// Create the DataWorkspace object context.
        /// </summary>
        /// <returns>The new ApplicationData instance.</returns>
        protected override ApplicationData CreateObjectContext()
        {
            string entityAssemblyName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
            return new ApplicationData(base.GetEntityConnectionString("_IntrinsicData", ("res://" + (entityAssemblyName + ("/ApplicationData.csdl|"
                            + ("res://" + (entityAssemblyName + ("/ApplicationData.ssdl|"
                            + ("res://" + (entityAssemblyName + "/ApplicationData.msl")))))))), "System.Data.SqlClient"));
        }
        
        /// <summary>
        /// Create an instance of an entity implementation class.
        /// </summary>
        /// <returns>The new implementation entity object.</returns>
        protected override Microsoft.LightSwitch.Internal.IEntityImplementation CreateEntityImplementation<T>()
        {
            if (typeof(T) == typeof(LightSwitchApplication.TreeGridData))
                return new TreeGridData();
            return null;
        }
    }
}
