/*
 * Holds one field's value in a result record, along with the SQLFilterField that describes it.
 * ToString formats Currency fields as money and other values with their own ToString.
 */
using System.Data;
namespace RENDALOR.Select
{
	/// <summary>
	/// Represents an individual Value of a Field in a Record.
	/// </summary>
	public class SQLFilterValue {
		#region Private Member Variables
		private object value;
		private SQLFilterField field;
		private bool isDefault;
		#endregion
		#region Public Members
		public object Value {
			get { return value; }
			set { this.value = value; }
		}

		public override string ToString() {
			// A DBNull currency value shows as zero. Formatting uses the current culture's "c"
			// pattern, so 12.5 shows as "$12.50" under en-US.
			if (field.FieldType == DbType.Currency) {
				if (value.Equals(System.DBNull.Value)) {
					return ((decimal)0).ToString("c");
				} else {
					return System.Convert.ToDecimal(value).ToString("c");
				}
			} else {
				return value.ToString();
			}
		}

		public SQLFilterField Field {
			get { return field; }
			set { field = value; }
		}

		public bool IsDefault {
			get { return isDefault; }
			set { isDefault = value; }
		}
		#endregion
	}
}
