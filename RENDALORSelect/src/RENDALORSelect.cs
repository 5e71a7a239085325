/*
 * Configures a record-selection query on top of SQLFilterModel. Fields, joins, where filters and
 * order-by entries come from lists the base model holds, and the primary table and connection read
 * and write base model state. The other properties are settings kept in this class for the code
 * that runs the selection. SelectionList turns the base model's SelectedRecords into a
 * comma-separated string.
 */
using System.Collections.Generic;
using System.Data;

namespace RENDALOR.Select {
	/// <summary>
	/// RENDALOR Select records from a Database
	/// </summary>
	public class RENDALORSelect: SQLFilterModel {
		#region Private Member Variables
		int itemHeight = 0;
		string description = string.Empty;
		string caption = string.Empty;
		string initialSearch = string.Empty;
		int maxSelectionCount = 0;
		bool distinctRecords = false;
		bool allowMultiSelect = false;
		bool sortDescending = false;
		bool userInitiatedSearch = false;
		string siteField = string.Empty;
		string name = string.Empty;
		string departmentField = string.Empty;
        #endregion
		#region Public Properties
		/// <summary>
		/// Fields added to the select statement
		/// </summary>
		public List<SQLFilterField> Fields {
			// Returns the base model's ModelFields under a public name, so callers work with the
			// model's own field list.
			get { return ModelFields; }
		}

		/// <summary>
		/// Table Joins
		/// </summary>
		public List<SQLJoinItem> Joins {
			get { return ModelJoins; }
		}

		/// <summary>
		/// Filters applied to the Where clause.
		/// </summary>
		public List<string> WhereClause {
			// Returns the base model's searchFilter list, which holds the filter entries for the
			// WHERE clause.
			get { return searchFilter; }
		}

		/// <summary>
		/// Filters the results will be sorted on in the Order by.
		/// </summary>
		public List<string> OrderBy {
			// Returns the base model's orderByFilter list, which holds the entries the results are
			// sorted by.
			get { return orderByFilter; }
		}

		/// <summary>
		/// Reads and writes the base model's filterTable.
		/// </summary>
		public string PrimaryTable {
			get { return filterTable; }
			set { filterTable = value; }
		}

		/// <summary>
		/// Reads and writes the base model's connection.
		/// </summary>
		public IDbConnection Connection {
			get { return connection; }
			set { connection = value; }
		}

		public string Description {
			get { return description; }
			set { description = value; }
		}
		public string Caption {
			get { return caption; }
			set { caption = value; }
		}
		/// <summary>
		/// Joins the first field value of each selected record in order, with no spaces. For
		/// example, two records whose first values are 5 and 9 give "5,9", and no selection gives
		/// an empty string.
		/// </summary>
		public string SelectionList() {
			List<string> selections = new List<string>();
			foreach (SQLFilterResult record in SelectedRecords) {
				selections.Add(record.Fields[0].Value.ToString());
			}
			return string.Join(",", selections.ToArray());
		}

		/// <summary>
		/// Zero unless a caller sets it. This class stores the value and applies no limit itself.
		/// </summary>
		public int MaxSelectionCount {
			get { return maxSelectionCount; }
			set { maxSelectionCount = value; }
		}

		public bool DistinctRecords {
			get { return distinctRecords; }
			set { distinctRecords = value; }
		}

		public bool AllowMultiSelect {
			get { return allowMultiSelect; }
			set { allowMultiSelect = value; }
		}

		public bool SortDescending {
			get { return sortDescending; }
			set { sortDescending = value; }
		}

		public string InitialSearch {
			get { return initialSearch; }
			set { initialSearch = value; }
		}

		public bool UserInitiatedSearch {
			get { return userInitiatedSearch; }
			set { userInitiatedSearch = value; }
		}

		public int ItemHeight {
			get { return itemHeight; }
			set { itemHeight = value; }
		}

		public string SiteField {
			get { return siteField; }
			set { siteField = value; }
		}

		public string DepartmentField {
			get { return departmentField; }
			set { departmentField = value; }
		}

		public string Name {
			get { return name; }
			set { name = value; }
		}
        #endregion
    }
}
