using System.Collections.Generic;

namespace Workforce.Views.Core
{
    /// <summary>How the configuration screen edits a property's value.</summary>
    public enum PropertyEditorType
    {
        /// <summary>Typed as text.</summary>
        None = 0,
        Bool,
        Color,
        /// <summary>Edited by the property's CustomEditor.</summary>
        HostEditor,
        Enum,
        EnumLookup
    }

    /// <summary>An editor that a property opens itself.</summary>
    public interface ICustomPropertyEditor
    {
        void Display();
    }

    /// <summary>One setting on the configuration screen: its key, description and value as text.</summary>
    public class Property
    {
        public string ConfigKey { get; set; }
        public string Description { get; set; }
        public string Value { get; set; }
        public PropertyEditorType PropertyEditor { get; set; }
        /// <summary>The character a value is masked with; char.MinValue shows it.</summary>
        public char PasswordChar { get; set; }
        public ICustomPropertyEditor CustomEditor { get; set; }
        /// <summary>The choices of an Enum or EnumLookup property: text shown, value.</summary>
        public IEnumerable<KeyValuePair<string, string>> LookupTable { get; set; }
    }

    /// <summary>The properties shown under one category.</summary>
    public class PropertyGroup
    {
        public PropertyGroup(string name)
        {
            Name = name;
            Properties = new List<Property>();
        }

        public string Name { get; private set; }
        public List<Property> Properties { get; private set; }
    }
}
