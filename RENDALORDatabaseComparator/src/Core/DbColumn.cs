using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace RENDALOR.Database.Comparator.Core {

	/// <summary>
	/// DbColumn entity object
	/// </summary>
	public class DbColumn : ICloneable, IComparable<DbColumn> {

		public static readonly string ExtendedPropertyComputed                                                 = "ORIG_COMP_TEXT";
		private static readonly string ExtendedPropertyDescription                                              = "MS_Description";

		// Event support
		public event ColumnChangeEvent OnBeforeColumnRemove;
		public event ColumnChangeEvent OnAfterColumnRemove;
		public event ColumnChangeEvent OnBeforeColumnChange;
		public event ColumnChangeEvent OnAfterColumnChange;
		public event ColumnChangeEvent OnBeforeAddColumn;
		public event ColumnChangeEvent OnAfterAddColumn;

		private bool                   m_nullable;
		private string                 m_columnDefault;
		private string                 m_computedText;
		private string                 m_dataType;
		private int                    m_numericPrecision;
		private int                    m_length;

		/// <summary>
		/// Initialize the DbColumn entity object
		/// </summary>
		public DbColumn() {
			// Strings start empty rather than null so that the ColumnDefault and ComputedText
			// setters, which call members on the value, work from the first assignment.
			ExtendedProperties = new Collection<ExtendedProperty>();
			ColumnName         = string.Empty;
			m_columnDefault    = string.Empty;
			m_dataType         = string.Empty;
			ParentTable        = string.Empty;
			m_computedText     = string.Empty;
			Collation          = string.Empty;
			// New columns sort ascending and allow NULL unless told otherwise.
			IsAscending        = true;
			IsNullable         = true;
		}

		/// <summary>
		/// Column name
		/// </summary>
		public string ColumnName { get; set; }

		/// <summary>
		/// Ordinal position of the column
		/// </summary>
		public int OrdinalPosition { get; set; }

		/// <summary>
		/// Default value
		/// </summary>
		public string ColumnDefault {
			get {
				return m_columnDefault;
			}

			set {
				// Clear the previous settings
				ColumnDefaultSettings = ColumnDefaultSettings.Default;

				string defaultValue = string.Empty;
				// A null value throws here, so callers must pass an empty string to clear the
				// default.
				int length          = value.Length;

				// Need to check the brackets and string markers to determine the
				// type of default that this is
				if(length > 0) {
					for(int i = 0; i < length; i++) {
						char c = value[i];

						if(c == '(') {
							// Check if this is a empty string default, otherwise skip this character
							if(i != length - 1 && value[i + 1] == ')')
								defaultValue += c;
						} else if(c == ')') {
							// Check if this is a empty string default, otherwise ignore the first
							// bracket
							if(i > 0 && value[i - 1] == '(')
								defaultValue += c;

						} else if(c != '\'')
							defaultValue += c;
					}

					// Brackets are kept only as an adjacent "()" pair and single quotes are always
					// dropped, so "('abc')" stores abc, "(getdate())" stores getdate(), "((0))"
					// stores 0, and "('')" stores an empty string.
					m_columnDefault = defaultValue;

					// Function?
					if(m_columnDefault.IndexOf('(') != -1) {
						ColumnDefaultSettings = ColumnDefaultSettings.Function;
					}
				} else
					m_columnDefault = string.Empty;
			}
		}

		/// <summary>
		/// True to permit SQL NULL in this column
		/// </summary>
		public bool IsNullable {
			get {
				// A primary key column always reads as not nullable, whatever was assigned; the
				// assigned value is kept and returns if IsPrimaryKey is cleared.
				return IsPrimaryKey
					? false
					: m_nullable;
			}

			set {
				m_nullable = value;
			}
		}

		/// <summary>
		/// True if the column is an identity type column
		/// </summary>
		public bool IsIdentity { get; set; }

		/// <summary>
		/// True if the column is a primary key type column
		/// </summary>
		public bool IsPrimaryKey { get; set; }

		/// <summary>
		/// True if the column is clustered
		/// </summary>
		public bool IsClustered { get; set; }

		/// <summary>
		/// Data type of the column i.e. nVarchar 255
		/// </summary>
		public string DataType {
			get {
				return m_dataType;
			}

			set {
				m_dataType = value;

				// IsMultiByteColumn is only ever set here, never cleared, so changing from a
				// Unicode type to a non-Unicode type leaves it true.
				if(DbDictionaryFactory.Dictionary().IsUnicodeType(m_dataType))
					IsMultiByteColumn = true;

				// XType is recalculated on every DataType assignment, so a value set directly on
				// XType is lost the next time the data type changes.
				XType = DbDictionaryFactory.Dictionary().XType(m_dataType);
			}
		}

		/// <summary>
		/// Get the xtype for this data type
		/// </summary>
		public int XType { get; set; }

		/// <summary>
		/// Length of this column
		/// </summary>
		public int Length {
			get {
				int maximumLength = DbDictionaryFactory.Dictionary().MaximumPrecision(DataType);

				// Any stored length below the dictionary minimum, including zero before a value is
				// set, reads back as the type's default length.
				if(m_length < DbDictionaryFactory.Dictionary().MinimumColumnLength)
					return DbDictionaryFactory.Dictionary().DefaultLength(DataType);
				else if(m_length != -1 && m_length > maximumLength)
					return maximumLength;
				else
					return m_length;
			}

			set {
				m_length = value;
			}
		}

		/// <summary>
		/// True if data in the column should be sorted in ascending order
		/// </summary>
		public bool IsAscending { get; set; }

		/// <summary>
		/// The key index
		/// </summary>
		public int KeyIndex { get; set; }

		/// <summary>
		/// True if the column has a forced default
		/// </summary>
		public bool HasForcedDefault { get; set; }

		/// <summary>
		/// Provides precision for decimal/numeric columns
		/// </summary>
		public int NumericPrecision {
			get {
				// Zero means unset: types that require a precision report the dictionary default
				// instead, while other types report zero.
				if(m_numericPrecision == 0 && DbDictionaryFactory.Dictionary().RequiresPrecision(DataType))
					return DbDictionaryFactory.Dictionary().DefaultPrecision(DataType);

				return m_numericPrecision;
			}

			set {
				m_numericPrecision = value;
			}
		}

		/// <summary>
		/// Provides decimal points for decimal/numeric columns
		/// </summary>
		public int NumericScale { get; set; }

		/// <summary>
		/// Name of the parent table
		/// </summary>
		public string ParentTable { get; set; }

		/// <summary>
		/// True if this column is multi byte
		/// </summary>
		public bool IsMultiByteColumn { get; set; }

		/// <summary>
		/// True if this is a computed column
		/// </summary>
		public bool IsComputed { get; set; }

		/// <summary>
		/// The column collation
		/// </summary>
		public string Collation { get; set; }

		/// <summary>
		/// Sets the original computation equation
		/// </summary>
		public string ComputedText {
			get {
				return m_computedText;
			}

			set {
				// A null value throws here; assigning the current text leaves the extended
				// properties untouched.
				if(!value.Equals(m_computedText)) {
					m_computedText = value;

					// Only record the first value in the extended property nodes
					ClearExtendedProperty(ExtendedPropertyComputed);
					AddExtendedProperty(ExtendedPropertyComputed, m_computedText);
				}
			}
		}

		/// <summary>
		/// True if persisted
		/// </summary>
		public bool IsPersisted {
			get;
			set;
		}

		/// <summary>
		/// How is the column default working? Inherited by the table maybe or by the
		/// user
		/// </summary>
		public ColumnDefaultSettings ColumnDefaultSettings { get; set; }

		/// <summary>
		/// Extended properties for the column object
		/// </summary>
		public Collection<ExtendedProperty> ExtendedProperties { get; private set; }

		/// <summary>
		/// Creates a duplicate of the column
		/// </summary>
		public object Clone() {
			// The copy shares the ExtendedProperties collection and the event subscribers with the
			// original, so adding or removing a property on either affects both.
			return MemberwiseClone();
		}

		/// <summary>
		/// Compare two columns based on their keyIndex
		/// </summary>
		public int CompareTo(DbColumn other) {
			// Columns are ordered only by KeyIndex; columns with equal KeyIndex compare as equal
			// whatever their names. A null other throws.
			if(KeyIndex == other.KeyIndex)
				return 0;
			else if(KeyIndex > other.KeyIndex)
				return 1;
			else
				return -1;
		}

		/// <summary>
		/// Add extended property
		/// </summary>
		public ExtendedProperty AddExtendedProperty(string name, string value) {
			ExtendedProperty ex = new ExtendedProperty();

			ex.Name  = name;
			ex.Value = value;

			// Add to collection
			ExtendedProperties.Add(ex);

			return ex;
		}

		/// <summary>
		/// Get the extended property
		/// </summary>
		public ExtendedProperty GetExtendedProperty(string name) {
			// Names match without regard to case, and only the first match is returned when
			// duplicates exist.
			return ExtendedProperties.FirstOrDefault(o => o.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase));
		}

		/// <summary>
		/// Gets the extended property value
		/// </summary>
		public string GetExtendedPropertyValue(string name) {
			ExtendedProperty ep = GetExtendedProperty(name);

			return ep != null ? ep.Value : null;
		}

		/// <summary>
		/// Removes an existing extended property
		/// </summary>
		public void ClearExtendedProperty(string name) {
			// When no property has this name, the lookup yields null and removing null from the
			// collection changes nothing.
			ExtendedProperty ep = GetExtendedProperty(name);

			ExtendedProperties.Remove(ep);
		}

		/// <summary>
		/// Clears the extended properties
		/// </summary>
		public void ClearExtendedProperties() {
			ExtendedProperties.Clear();
		}

		/// <summary>
		/// Returns the count of all extended properties
		/// </summary>
		public int ExtendedPropertyCount() {
			return ExtendedProperties.Count;
		}

		/// <summary>
		/// Stamps the object with a description
		/// </summary>
		public void AddDescription(string description) {
			// Replacing rather than appending keeps a single description entry, which
			// GetDescription then finds.
			ClearExtendedProperty(ExtendedPropertyDescription);
			AddExtendedProperty(ExtendedPropertyDescription, description);
		}

		/// <summary>
		/// Gets the description of this column
		/// </summary>
		public string GetDescription() {
			return GetExtendedPropertyValue(ExtendedPropertyDescription);
		}

		/// <summary>
		/// True if this column has a default - but ignores column defaults when the column
		/// is an identity column
		/// </summary>
		public bool HasDefault() {
			// An identity column reports no default even when a default text or forced default is
			// set.
			return IsIdentity    == false
				&& (!String.IsNullOrEmpty(ColumnDefault) || HasForcedDefault == true);
		}

		/// <summary>
		/// Fires the before column remove event
		/// </summary>
		public string FireBeforeColumnRemoveEvent(object sender) {
			// Only the return value of the last subscriber is passed back when several handlers
			// are attached; null means no subscriber.
			if(OnBeforeColumnRemove != null)
				return OnBeforeColumnRemove(sender, this);

			return null;
		}

		/// <summary>
		/// Fires the after column remove event
		/// </summary>
		public string FireAfterColumnRemoveEvent(object sender) {
			if(OnAfterColumnRemove != null)
				return OnAfterColumnRemove(sender, this);

			return null;
		}

		/// <summary>
		/// Fire the before column change event
		/// </summary>
		public string FireBeforeColumnChangeEvent(object sender) {
			if(OnBeforeColumnChange != null)
				return OnBeforeColumnChange(sender, this);

			return null;
		}

		/// <summary>
		/// Fire the after column change event
		/// </summary>
		public string FireAfterColumnChangeEvent(object sender) {
			if(OnAfterColumnChange != null)
				return OnAfterColumnChange(sender, this);

			return null;
		}

		/// <summary>
		/// Fire the before add column event
		/// </summary>
		public string FireBeforeAddColumnEvent(object sender) {
			if(OnBeforeAddColumn != null)
				return OnBeforeAddColumn(sender, this);

			return null;
		}

		/// <summary>
		/// Fire the after add column event
		/// </summary>
		public string FireAfterAddColumnEvent(object sender) {
			if(OnAfterAddColumn != null)
				return OnAfterAddColumn(sender, this);

			return null;
		}
	}
}
