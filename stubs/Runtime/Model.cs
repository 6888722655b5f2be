// Stand-in for the runtime framework that hosts the application (Microsoft.LightSwitch.*): the
// application model that the host builds from the fragments and strings that the application's
// IModuleDefinitionLoader exports. The fragments are plain XML of this project's own making.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Resources;
using System.Xml.Linq;

namespace Microsoft.LightSwitch.Model
{
    public sealed class ModuleDefinition : IModuleDefinition
    {
        internal ModuleDefinition(string name, string displayName)
        {
            Name = name;
            DisplayName = displayName;
        }

        public string Name { get; }

        public string DisplayName { get; }
    }

    public sealed class PropertyDefinition
    {
        internal PropertyDefinition(string name, bool isRequired, string displayName)
        {
            Name = name;
            IsRequired = isRequired;
            DisplayName = displayName;
        }

        public string Name { get; }

        public bool IsRequired { get; }

        public string DisplayName { get; }
    }

    public sealed class ServiceApplicationDefinition : IServiceApplicationDefinition
    {
        private readonly Dictionary<string, PropertyDefinition> properties = new Dictionary<string, PropertyDefinition>();
        private readonly List<string> permissions = new List<string>();

        public IModuleDefinition Module { get; private set; }

        public ReadOnlyCollection<string> Permissions
        {
            get { return permissions.AsReadOnly(); }
        }

        public PropertyDefinition FindProperty(string entityTypeName, string propertyName)
        {
            PropertyDefinition property;
            return properties.TryGetValue(entityTypeName + "." + propertyName, out property) ? property : null;
        }

        /// <summary>
        /// Reads every fragment of every loader; a DisplayName attribute is the key of a string in
        /// that loader's resources.
        /// </summary>
        public static ServiceApplicationDefinition Load(IEnumerable<IModuleDefinitionLoader> loaders)
        {
            ServiceApplicationDefinition definition = new ServiceApplicationDefinition();
            foreach (IModuleDefinitionLoader loader in loaders)
            {
                ResourceManager strings = loader.GetModelResourceManager();
                foreach (var stream in loader.LoadModelFragments())
                {
                    XElement fragment;
                    using (stream)
                    {
                        fragment = XElement.Load(stream);
                    }
                    foreach (XElement module in fragment.Elements("Module"))
                        definition.Module = new ModuleDefinition((string)module.Attribute("Name"), Text(strings, module));
                    definition.permissions.AddRange(fragment.Elements("Permission").Select(p => (string)p.Attribute("Name")));
                    foreach (XElement entityType in fragment.Elements("EntityType"))
                    {
                        foreach (XElement property in entityType.Elements("Property"))
                        {
                            string name = (string)property.Attribute("Name");
                            definition.properties[(string)entityType.Attribute("Name") + "." + name] =
                                new PropertyDefinition(name, (bool?)property.Attribute("IsRequired") ?? false, Text(strings, property));
                        }
                    }
                }
            }
            return definition;
        }

        private static string Text(ResourceManager strings, XElement element)
        {
            string key = (string)element.Attribute("DisplayName");
            return (strings == null ? null : strings.GetString(key)) ?? key;
        }
    }
}
