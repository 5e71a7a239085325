using System;

namespace RENDALOR.Database.Comparator.Core
{
    /// <summary>
    /// This class represents an extended property.
    /// Extended properties are names and values stored
    /// with the database and columns and such
    /// </summary>
    public class ExtendedProperty : ICloneable
    {
        private string m_name;
        /// <summary>
        /// Gets or sets the name of the property
        /// </summary>
        /// <value>The name of the property</value>
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        private string m_value;
        /// <summary>
        /// Gets or sets the value of the property
        /// </summary>
        /// <value>The value of the property</value>
        public string Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        /// <summary>
        /// Creates a new <see cref="ExtendedProperty"/>
        /// </summary>
        public ExtendedProperty()
        {
            Name = string.Empty;
            Value = string.Empty;
        }

        /// <summary>
        /// Used to copy an <see cref="ExtendedProperty"/>
        /// </summary>
        /// <returns>A field by field copy of the input parameter - <see cref="ExtendedProperty"/></returns>
        public object Clone()
        {
            // The fields are strings, so a field-by-field copy produces a fully separate property.
            return this.MemberwiseClone();
        }
    }
}
