namespace LightSwitchApplication.Implementation
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.ComponentModel.Composition.ExportAttribute(typeof(Microsoft.LightSwitch.Internal.ITypeMappingProvider))]
    [System.ComponentModel.Composition.PartCreationPolicyAttribute(System.ComponentModel.Composition.CreationPolicy.Shared)]
    public class __TypeMapping : Microsoft.LightSwitch.Internal.ITypeMappingProvider
    {
        System.Type Microsoft.LightSwitch.Internal.ITypeMappingProvider.GetImplementationType(System.Type definitionType)
        {
            if (typeof(LightSwitchApplication.TreeGridData) == definitionType)
                return typeof(TreeGridData);
            return null;
        }
    }
}
