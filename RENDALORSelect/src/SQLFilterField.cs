/*
 * Describes one column in a selection. DbTable, DbField and DbIndex say where its value is read
 * from. FilterTable and FilterField say, separately, which table and column a filter on it
 * targets. The two Qualified methods join each pair as table.column. The other properties hold
 * display and typing settings, which default to visible, string sort, database filter type and
 * DbType.String.
 */
using System.Data;

namespace RENDALOR.Select {
	/// <summary>
	/// FilterField represents a column of data that is queried and returned to the caller.
	/// </summary>
	public class SQLFilterField {
		#region Private Member Variables
		private string description = string.Empty;
		private int id;
		private string name = string.Empty;
		private string dbTable = string.Empty;
		private string dbField = string.Empty;
		private int dbIndex = 0;
		private string filterField = string.Empty;
		private string filterTable = string.Empty;
		private bool isVisible = true;
		private SQLSortType sortType = SQLSortType.String;
		private SQLFilterFieldType filterType = SQLFilterFieldType.Database;
		/// <summary>
		/// Left unset, this and minFixedLength are 0, like id.
		/// </summary>
		private int fixedLength;
        private int minFixedLength;
		private bool isDefaultField = false;
		private DbType fieldType = DbType.String;
		#endregion
		#region Public Methods
		/// <summary>
		/// With DbTable "Orders" and DbField "Id" this gives "Orders.Id". An empty table still
		/// keeps the dot, giving ".Id".
		/// </summary>
		public string QualifiedName() {
			return string.Format("{0}.{1}", DbTable, DbField);
		}

		public string QualifiedFilterName() {
			return string.Format("{0}.{1}", FilterTable, FilterField);
		}


		#endregion
		#region Public Properties

		public int Id {
			get { return id; }
			set { id = value; }
		}
		public bool Visible {
			get { return isVisible; }
			set { isVisible = value; }
		}

		public SQLSortType SortType {
			get { return sortType; }
			set { sortType = value; }
		}

		public SQLFilterFieldType FilterType {
			get { return filterType; }
			set { filterType = value; }
		}

		public string Description {
			get { return description; }
			set { description = value; }
		}

		public int FixedLength {
			get { return fixedLength; }
			set { fixedLength = value; }
		}

        public int MinimumFixedLength {
            get { return minFixedLength; }
            set { minFixedLength = value; }
        }
		
		public string DbTable {
			get { return dbTable; }
			set { dbTable = value; }
		}

		public string DbField {
			get { return dbField; }
			set { dbField = value; }
		}

		public int DbIndex {
			get { return dbIndex; }
			set { dbIndex = value; }
		}
		
		public string Name {
			// Falls back to DbField while name is empty, so with DbField "Code" and no name set
			// this returns "Code". Setting name to null skips the fallback because null is not
			// equal to string.Empty.
			get { if (name == string.Empty) return DbField; else return name; }
			set { name = value; }
		}

		public string FilterField {
			get { return filterField; }
			set { filterField = value; }
		}

		public string FilterTable {
			get { return filterTable; }
			set { filterTable = value; }
		}

		public bool IsDefaultField {
			get { return isDefaultField; }
			set { isDefaultField = value; }
		}

		public DbType FieldType {
			get { return fieldType; }
			set { fieldType = value; }
		}
		#endregion
	}
}
