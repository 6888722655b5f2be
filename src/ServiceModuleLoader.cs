/*
 * Supplies model data from resources embedded in the running assembly: a resource manager built
 * from the first resource whose name ends in "Service.resources", and a stream for each ".lsml"
 * resource. GetModelResourceManager scans the resource names once and caches the outcome in two
 * fields. LoadModelFragments rescans and opens fresh streams on every call. The two methods share
 * no state and can be called in any order.
 */
namespace LightSwitchApplication
{
    /// <summary>Provides methods for loading parts of the application model.</summary>
    [Microsoft.LightSwitch.Model.ModuleDefinitionLoaderAttribute("LightSwitchServiceApplication")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.0.0.0")]
    [global::System.ComponentModel.Composition.ExportAttribute(typeof(Microsoft.LightSwitch.Model.IModuleDefinitionLoader))]
    public class ServiceModuleLoader : Microsoft.LightSwitch.Model.IModuleDefinitionLoader
    {
        /// <summary>
        /// Set after the first scan whether or not a match was found, so a missing resource is
        /// never searched for again.
        /// </summary>
        private bool resourceManagerChecked;
        
        /// <summary>
        /// Stays null when no name matches, and GetModelResourceManager then returns null on every
        /// call.
        /// </summary>
        private System.Resources.ResourceManager resourceManager;
             
        public System.Resources.ResourceManager GetModelResourceManager()
        {
            if ((this.resourceManagerChecked == false))
            {
                System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                string[] manifestResourceNames = assembly.GetManifestResourceNames();
                for (int i = 0; (i < manifestResourceNames.Length); i = (i + 1))
                {
                    string assemblyQualifiedResourceName = manifestResourceNames[i];
                    // Matching is ordinal and case-insensitive, and the first hit wins. For a name
                    // such as "App.Service.resources", removing the ten characters of ".resources"
                    // gives the base name "App.Service".
                    if (assemblyQualifiedResourceName.EndsWith("Service.resources", System.StringComparison.OrdinalIgnoreCase))
                    {
                        string baseName = assemblyQualifiedResourceName.Substring(0, (assemblyQualifiedResourceName.Length - ".resources".Length));
                        this.resourceManager = new System.Resources.ResourceManager(baseName, assembly);
                        break;
                    }
                }
                this.resourceManagerChecked = true;
            }
            return this.resourceManager;
        }
        
        public System.Collections.Generic.IEnumerable<System.IO.Stream> LoadModelFragments()
        {
            System.Reflection.Assembly currentAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            System.Collections.Generic.List<System.IO.Stream> modelFragmentStreams = new System.Collections.Generic.List<System.IO.Stream>();
            string[] manifestResourceNames = currentAssembly.GetManifestResourceNames();
            for (int i = 0; (i < manifestResourceNames.Length); i = (i + 1))
            {
                string assemblyQualifiedResourceName = manifestResourceNames[i];
                // Each name ending in ".lsml", in any letter case, adds one newly opened stream,
                // in the order the assembly lists its resources. The caller receives these open
                // streams and is responsible for disposing them.
                if (assemblyQualifiedResourceName.EndsWith(".lsml", System.StringComparison.OrdinalIgnoreCase))
                {
                    modelFragmentStreams.Add(currentAssembly.GetManifestResourceStream(assemblyQualifiedResourceName));
                }
            }
            // An assembly with no matching resources yields an empty list, not null.
            return modelFragmentStreams;
        }
    }
}
