// Stand-in for Unity's XML container configuration (the "unity" section of a .config file):
// reads the <alias>, <namespace>, <assembly> and <container><register type= mapTo= name=>
// <lifetime type=/></register></container> elements and registers each mapping in the served
// Unity container.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Unity;
using Unity.Lifetime;

namespace Microsoft.Practices.Unity.Configuration
{
    /// <summary>
    /// Only alias, namespace, assembly, register and lifetime elements are read. Any constructor,
    /// property, instance or extension elements are skipped, whereas Unity's configuration section
    /// applies them. A lifetime is taken only from its type attribute.
    /// </summary>
    public class UnityConfigurationSection : ConfigurationSection
    {
        private static readonly Dictionary<string, Type> Lifetimes = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase)
        {
            { "singleton", typeof(ContainerControlledLifetimeManager) },
            { "transient", typeof(TransientLifetimeManager) },
            { "perthread", typeof(PerThreadLifetimeManager) },
            { "perresolve", typeof(PerResolveLifetimeManager) },
            { "external", typeof(ExternallyControlledLifetimeManager) },
            { "hierarchical", typeof(HierarchicalLifetimeManager) },
        };

        private XElement section;

        protected override void DeserializeSection(XmlReader reader)
        {
            section = XElement.Load(reader);
        }

        /// <summary>Registers every mapping of the named container in the given container.</summary>
        public void Configure(IUnityContainer container, string containerName)
        {
            var named = Elements(section, "container")
                .FirstOrDefault(c => (string)c.Attribute("name") == containerName);
            if (named == null)
                throw new ArgumentException("No container named '" + containerName + "' in the unity section.");

            foreach (var register in Elements(named, "register"))
            {
                var from = FindType((string)register.Attribute("type"));
                var mapTo = (string)register.Attribute("mapTo");
                var to = mapTo == null ? from : FindType(mapTo);
                var lifetime = Elements(register, "lifetime").Select(l => (string)l.Attribute("type")).FirstOrDefault();
                var manager = lifetime == null ? new TransientLifetimeManager()
                    : (ITypeLifetimeManager)Activator.CreateInstance(Lifetimes.TryGetValue(lifetime, out var t) ? t : FindType(lifetime));
                container.RegisterType(from, to, (string)register.Attribute("name"), manager);
            }
        }

        private static IEnumerable<XElement> Elements(XElement parent, string name)
        {
            return parent.Elements().Where(e => e.Name.LocalName == name);
        }

        /// <summary>Finds a type by alias, by (assembly-qualified) name, or in the declared namespaces and assemblies.</summary>
        private Type FindType(string name)
        {
            // Only aliases declared in the section are looked up, while Unity also knows built-in
            // ones such as int and string.
            var alias = Elements(section, "alias").FirstOrDefault(a => (string)a.Attribute("alias") == name);
            if (alias != null)
                name = (string)alias.Attribute("type");
            var candidates = new[] { name }.Concat(
                from ns in Elements(section, "namespace").Select(n => (string)n.Attribute("name")).DefaultIfEmpty(null)
                from asm in Elements(section, "assembly").Select(a => (string)a.Attribute("name"))
                select (ns == null ? name : ns + "." + name) + ", " + asm);
            foreach (var candidate in candidates)
            {
                var type = Type.GetType(candidate, false);
                if (type != null)
                    return type;
            }
            throw new ConfigurationErrorsException("The type name or alias " + name + " could not be resolved.");
        }
    }
}
