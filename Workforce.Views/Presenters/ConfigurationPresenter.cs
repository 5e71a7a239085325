/*
 * Builds one property group from the keys of the default configuration, showing each key with its
 * current value. Edits are collected in m_changed until Save writes them or Cancel drops them.
 * Each key's type comes from its default value and decides both the editor chosen and how typed
 * text is parsed. A key missing from the defaults is never shown.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RENDALOR.Configuration;
using Workforce.LorlaTor.Core;
using Workforce.Views.Core;
using Workforce.Views.Interfaces;

namespace Workforce.Views.Presenters
{
    /// <summary>
    /// Edits the group's site settings (WorkforceDatabaseConfiguration over the defaults of
    /// WorkforceDefaultConfiguration): one row a key, checked against the type of its default;
    /// Save writes the changed keys. No command in the program opens the configuration screen.
    /// </summary>
    public class ConfigurationPresenter
    {
        private const string Category = "Site Settings";
        private readonly IConfigurationView m_view;
        private readonly IConfiguration m_configuration;
        /// <summary>
        /// Keyed by config key, so editing a setting twice keeps only the last value. It holds
        /// typed values, not their text.
        /// </summary>
        private readonly Dictionary<string, object> m_changed = new Dictionary<string, object>();

        public ConfigurationPresenter(IConfigurationView view, IConfiguration configuration)
        {
            m_view = view;
            m_configuration = configuration;
        }

        public void Display()
        {
            m_view.AttachPresenter(this);
            // Display starts with no pending edits, so showing the screen again drops any unsaved
            // ones.
            m_changed.Clear();
            m_view.Clear();
            PropertyGroup group = new PropertyGroup(Category);
            IConfiguration defaults = WorkforceDefaultConfiguration.DefaultConfiguration();
            foreach (string key in defaults.GetKeys().OrderBy(k => k))
            {
                Type type = defaults.GetProperty(key).GetType();
                // The current setting wins; the default is shown only when the current setting is
                // null.
                Property property = new Property { ConfigKey = key, Description = key, Value = Text(m_configuration.GetProperty(key) ?? defaults.GetProperty(key)) };
                if (type == typeof(bool))
                    property.PropertyEditor = PropertyEditorType.Bool;
                else if (type.IsEnum)
                {
                    property.PropertyEditor = PropertyEditorType.Enum;
                    // The lookup shows and stores the enum's member names unchanged.
                    property.LookupTable = Enum.GetNames(type).Select(n => new KeyValuePair<string, string>(n, n)).ToList();
                }
                else if (key.EndsWith("Colour"))
                    property.PropertyEditor = PropertyEditorType.Color;
                // The Colour suffix is matched case-sensitively, while Password anywhere in the
                // key matches in any case and masks the value.
                if (key.IndexOf("Password", StringComparison.OrdinalIgnoreCase) >= 0)
                    property.PasswordChar = '*';
                group.Properties.Add(property);
            }
            m_view.AddPropertyGroup(group);
            m_view.Group();
            m_view.Display();
        }

        private static string Text(object value)
        {
            // Invariant culture keeps shown values readable by SetPropertyValue in any locale: 1.5
            // stays 1.5, and dates show as year-month-day.
            return value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>The value the property now holds: the new one when it reads as the setting's type, else the old one.</summary>
        public string SetPropertyValue(Property property, string value)
        {
            object typed;
            try
            {
                object current = WorkforceDefaultConfiguration.DefaultConfiguration().GetProperty(property.ConfigKey);
                // A null default is treated as text.
                Type type = current == null ? typeof(string) : current.GetType();
                // Enum names are parsed case-sensitively, and numeric strings are accepted too.
                // Other types convert with invariant culture, so for an int setting 12 gives 12,
                // while abc throws and is caught below.
                typed = type.IsEnum ? Enum.Parse(type, value) : Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            }
            catch (Exception e)
            {
                m_view.DisplayValidationError(string.Format("'{0}' is not a valid value of {1}: {2}", value, property.Description, e.Message));
                return property.Value;
            }
            // The shown text is rebuilt from the typed value, so for an int setting 007 becomes 7.
            property.Value = Text(typed);
            m_changed[property.ConfigKey] = typed;
            return property.Value;
        }

        public void Group()
        {
            m_view.Group();
        }

        public void SortAlphabetically()
        {
            m_view.AlphaSort();
        }

        /// <summary>Writes the changed settings to the group's Config rows.</summary>
        public bool Save()
        {
            foreach (KeyValuePair<string, object> change in m_changed)
                m_configuration.SetProperty(change.Key, change.Value);
            // Only a database configuration has Save called here; for any other IConfiguration,
            // SetProperty is the only write.
            WorkforceDatabaseConfiguration database = m_configuration as WorkforceDatabaseConfiguration;
            if (database != null) database.Save();
            m_changed.Clear();
            // Returns true whenever it finishes; a failure comes out as an exception.
            return true;
        }

        public void Cancel()
        {
            m_changed.Clear();
        }
    }
}
