/*
 * Builds a SELECT statement from the configured fields, joins, text search, extra filter
 * fragments, range and sort order, runs it on an IDbConnection, and turns each row into a result
 * holding one value per model field. BuildSQL assembles the clauses in a fixed order, and its
 * first step also gives each database field its column position in the reader, which Load then
 * uses to read values. Calculated fields are left out of the SELECT and get 0 in each result. Sort
 * reorders the loaded results in memory, and it also records the chosen column and clears custom
 * ordering so the next Load sorts the same way.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace RENDALOR.Select
{
    /// <summary>
    /// Starting produces the pattern 'text%' and Containing produces '%text%' in AddWhereClauses.
    /// </summary>
    public enum SQLFilterType
    {
        Containing,
        Starting
    }

    /// <summary>
    /// Database fields are selected and read from the reader, while Calculated fields are skipped
    /// in the SELECT and get the value 0 in Load.
    /// </summary>
    public enum SQLFilterFieldType
    {
        Database,
        Calculated
    }

    public enum SQLJoinType
    {
        Left,
        Right,
        Inner
    }

    /// <summary>
    /// Picks how SqlFilterResultComparer compares two values: as text, as Int32 or as decimal.
    /// </summary>
    public enum SQLSortType
    {
        String,
        Integer,
        Currency
    }

    public enum SortDirection
    {
        Asc,
        Desc
    }

    /// <summary>
    /// Describes one JOIN clause, where Table1 is the table being joined, Field1 is its column, and
    /// Field2 is the column on the already present Table2.
    /// </summary>
    public class SQLJoinItem
    {
        SQLJoinType joinType;
        string table1;
        string table2;
        /// <summary>
        /// When set, Table1 gets this alias and the ON condition uses the alias to qualify Field1.
        /// </summary>
        string tableAlias;
        string field1;
        string field2;

        public SQLJoinType JoinType
        {
            get { return joinType; }
            set { joinType = value; }
        }

        public string Table1
        {
            get { return table1; }
            set { table1 = value; }
        }

        public string TableAlias
        {
            get { return tableAlias; }
            set { tableAlias = value; }
        }

        public string Table2
        {
            get { return table2; }
            set { table2 = value; }
        }

        public string Field1
        {
            get { return field1; }
            set { field1 = value; }
        }

        public string Field2
        {
            get { return field2; }
            set { field2 = value; }
        }
    }

    public class SqlFilterResultComparer : IComparer<SQLFilterResult>
    {
        private SortDirection m_SortDirection = SortDirection.Asc;
        /// <summary>
        /// Position in SQLFilterResult.Fields, which Load fills in ModelFields order, so this
        /// equals the field's position in ModelFields.
        /// </summary>
        private int m_FieldIndex = 0;
        private SQLSortType m_SortType = SQLSortType.String;

        public SqlFilterResultComparer()
        {
        }

        public SqlFilterResultComparer( SortDirection Direction, int FieldIndex, SQLSortType SortType)
        {
            this.m_SortDirection = Direction;
            this.m_FieldIndex = FieldIndex;
            this.m_SortType = SortType;
        }

        #region IComparer<SQLFilterResult> Members

        public int Compare(SQLFilterResult x, SQLFilterResult y)
        {
            int iReturn = 0;

            // Both values are read at the same index, so every compared result needs at least
            // FieldIndex + 1 values.
            object xValue = x.Fields[m_FieldIndex].Value;
            object yValue = y.Fields[m_FieldIndex].Value;

            switch (m_SortType)
            {
                case SQLSortType.String:
                    // DBNull.ToString gives an empty string, so nulls sort before any non-empty
                    // text in ascending order.
                    iReturn = xValue.ToString().CompareTo(yValue.ToString());
                    break;
                
                case SQLSortType.Integer:
                    // DBNull counts as 0, so DBNull against 5 compares 0 with 5 and returns a
                    // negative number.
                    iReturn = Convert.ToInt32(xValue is DBNull ? 0 : xValue).CompareTo(Convert.ToInt32(yValue is DBNull ? 0 : yValue));
                    break;
 
                case SQLSortType.Currency:
                    iReturn = Convert.ToDecimal(xValue is DBNull ? 0 : xValue).CompareTo(Convert.ToDecimal(yValue is DBNull ? 0 : yValue));
                    break;
            }

            // Negating flips the order, so a result of 1 becomes -1 and y sorts before x.
            if (this.m_SortDirection == SortDirection.Desc)
                return iReturn *= -1;
            else
                return iReturn;
        }
        #endregion
    }


    public class SQLFilterModel : Component
    {
        List<SQLFilterField> fields = new List<SQLFilterField>();
        List<SQLJoinItem> joins = new List<SQLJoinItem>();
        protected IDbConnection connection;
        List<SQLFilterResult> results = new List<SQLFilterResult>();
        List<SQLFilterResult> selectedRecords = new List<SQLFilterResult>();
        /// <summary>
        /// Fragments added here are wrapped in parentheses, joined with AND and appended after the
        /// text search conditions.
        /// </summary>
        protected List<string> searchFilter = new List<string>();
        /// <summary>
        /// When not empty, this replaces the default ORDER BY built from SortField and SortOrder.
        /// </summary>
        protected List<string> orderByFilter = new List<string>();

        /// <summary>
        /// One direction is shared by all fields and flips on every Sort call.
        /// </summary>
        private SortDirection m_LastSortDirection = SortDirection.Asc;

        /// <summary>
        /// Compared with SQLFilterField.Id, not with a position in the fields list.
        /// </summary>
        int activeFieldId = 0;
        SQLFilterType searchType = SQLFilterType.Containing;
        protected string filterTable = string.Empty;
        string searchText = string.Empty;
        /// <summary>
        /// The range is used only when both searchFrom and searchTo are non-empty.
        /// </summary>
        string searchFrom = string.Empty;
        string searchTo = string.Empty;
        bool searchAllFields = false;
        bool distinctRecords = false;
        bool searchDesc = false;
        /// <summary>
        /// Empty means the default field is used for ORDER BY; Sort sets it to a field's DbField.
        /// </summary>
        string searchField = string.Empty;
        string selection = string.Empty;

        public List<SQLFilterField> ModelFields
        {
            get { return fields; }
        }

        public List<SQLJoinItem> ModelJoins
        {
            get { return joins; }
        }

        public List<SQLFilterResult> Results
        {
            get { return results; }
        }

        public List<SQLFilterResult> SelectedRecords
        {
            get { return selectedRecords; }
        }

        public string Selection
        {
            get { return selection; }
            set { selection = value; }
        }

        public int ActiveFieldId
        {
            get { return activeFieldId; }
            set { activeFieldId = value; }
        }

        public bool SearchAllFields
        {
            get { return searchAllFields; }
            set { searchAllFields = value; }
        }

        public SQLFilterType SearchType
        {
            get { return searchType; }
            set { searchType = value; }
        }

        public string SearchText
        {
            get { return searchText; }
            set { searchText = value; }
        }

        string SortOrder
        {
            get
            {
                if (searchDesc)
                {
                    return "DESC";
                }
                else
                {
                    return "ASC";
                }
            }
        }

        /// <summary>
        /// With no searchField set, this falls back to the qualified name of the default field.
        /// </summary>
        string SortField
        {
            get
            {
                if (searchField.Length == 0)
                {
                    return DefaultFilterField().QualifiedName();
                }
                else
                {
                    return searchField;
                }
            }
        }


        /// <summary>
        /// Sorts the loaded results at once and also sets up the next Load to order by the same
        /// field. Because the direction starts as Asc and flips before sorting, the first call
        /// sorts descending, whatever field is chosen.
        /// </summary>
        public void Sort(int fieldIndex)
        {
            // Clearing custom ordering makes AddOrderBy use SortField on the next BuildSQL.
            this.orderByFilter.Clear();

            this.searchField = fields[fieldIndex].DbField;

            if (this.m_LastSortDirection == SortDirection.Asc)
                this.m_LastSortDirection = SortDirection.Desc;
            else
                this.m_LastSortDirection = SortDirection.Asc;

            this.results.Sort(new SqlFilterResultComparer(this.m_LastSortDirection,fieldIndex, fields[fieldIndex].SortType));
        }

        /// <summary>
        /// Numbers database fields in the order they are selected. For fields [Database,
        /// Calculated, Database], the two database fields get DbIndex 0 and 1, which match their
        /// column positions in the reader.
        /// </summary>
        List<string> AddFields()
        {
            int dbIndex = 0;
            List<string> fieldList = new List<string>();

            foreach (SQLFilterField field in fields)
            {
                if (field.FilterType.Equals(SQLFilterFieldType.Database))
                {
                    field.DbIndex = dbIndex++;
                    fieldList.Add(field.QualifiedName());
                }
            }

            return fieldList;
        }

        /// <summary>
        /// Returns the first field marked as default, or null when none is marked.
        /// </summary>
        public SQLFilterField DefaultFilterField()
        {
            SQLFilterField defaultField = null;

            foreach (SQLFilterField field in fields)
            {
                if (field.IsDefaultField)
                {
                    defaultField = field;
                    break;
                }
            }

            return defaultField;
        }

        /// <summary>
        /// Example: Left, Table1 Orders, alias o, Field1 CustId, Table2 Cust, Field2 Id gives "LEFT
        /// JOIN Orders as o ON o.CustId=Cust.Id".
        /// </summary>
        List<string> AddJoins()
        {
            List<string> joinList = new List<string>();

            string joinType = string.Empty;

            foreach (SQLJoinItem join in joins)
            {
                switch (join.JoinType)
                {
                    case SQLJoinType.Inner:
                        joinType = "INNER";
                        break;
                    case SQLJoinType.Left:
                        joinType = "LEFT";
                        break;
                    case SQLJoinType.Right:
                        joinType = "RIGHT";
                        break;
                }

                if (!string.IsNullOrEmpty(join.TableAlias))
                {
                    joinList.Add(string.Format("{0} JOIN {1} as {2} ON {2}.{3}={4}.{5}", joinType, join.Table1, join.TableAlias, join.Field1, join.Table2, join.Field2));
                }
                else
                {
                    joinList.Add(string.Format("{0} JOIN {1} ON {1}.{2}={3}.{4}", joinType, join.Table1, join.Field1, join.Table2, join.Field2));
                }
            }

            return joinList;
        }

        /// <summary>
        /// Builds one LIKE condition for each searched database field whose type is String,
        /// AnsiString, Int32 or DateTime; fields of other types add nothing.
        /// </summary>
        List<string> AddWhereClauses()
        {
            List<string> whereList = new List<string>();

            // Doubling single quotes keeps the text inside the SQL literal, so O'Brien becomes
            // O''Brien. A null text is treated as empty, which with Containing gives '%%'.
            string escapedText = (searchText ?? string.Empty).Replace("'", "''");

            foreach (SQLFilterField field in fields)
            {
                if (field.FilterType == SQLFilterFieldType.Database)
                {
                    // Either every database field is searched or only the one whose Id equals
                    // activeFieldId.
                    if ((searchAllFields) || (field.Id == activeFieldId))
                    {
                        switch (field.FieldType)
                        {
                            case DbType.AnsiString:
                            case DbType.String:
                            case DbType.Int32:
                            case DbType.DateTime:
                                if (searchType == SQLFilterType.Starting)
                                {
                                    whereList.Add(string.Format("{0} LIKE '{1}%'", field.QualifiedName(), escapedText));
                                }
                                else
                                {
                                    whereList.Add(string.Format("{0} LIKE '%{1}%'", field.QualifiedName(), escapedText));
                                }
                                break;
                        }
                    }
                }
            }

            return whereList;
        }

        static void AddJoins(List<string> sql, List<string> joins)
        {
            if (joins.Count > 0)
            {
                // All join clauses go on one line, separated by spaces.
                sql.Add(string.Join(" ", joins.ToArray()));
            }
        }

        static void AddWhereClauses(List<string> sql, List<string> whereList)
        {
            if (whereList.Count > 0)
            {
                // The conditions are ORed, for example "WHERE (a LIKE '%x%' OR b LIKE '%x%')".
                sql.Add(string.Format("WHERE ({0})", string.Join(" OR ", whereList.ToArray())));
            }
        }

        /// <summary>
        /// whereCount decides whether the fragments extend an existing WHERE with AND or start one.
        /// </summary>
        void AddSearchFilter(List<string> sql, int whereCount)
        {
            if (searchFilter.Count > 0)
            {
                if (whereCount > 0)
                {
                    sql.Add("AND");
                }
                else
                {
                    sql.Add("WHERE");
                }
                sql.Add(string.Format("({0})", string.Join(" AND ", searchFilter.ToArray())));
            }
        }

        /// <summary>
        /// Throws when no default field is marked, even if no range is set, so BuildSQL cannot run
        /// without a default field.
        /// </summary>
        void AddSearchRange(List<string> sql, int whereCount)
        {
            if (DefaultFilterField() == null) throw new ArgumentException("No Default Filter Field Set");

            string fieldName = DefaultFilterField().QualifiedName();

            if ((searchFrom.Length > 0) && (searchTo.Length > 0))
            {
                if (whereCount > 0)
                {
                    sql.Add(string.Format("AND {0}>='{1}' AND {0}<={2}", fieldName, searchFrom, searchTo));
                }
                else
                {
                    sql.Add(string.Format("WHERE {0}>='{1}' AND {0}<={2}", fieldName, searchFrom, searchTo));
                }
            }
        }

        /// <summary>
        /// Adds nothing when there are no fields and no custom ordering.
        /// </summary>
        void AddOrderBy(List<string> sql)
        {
            if (orderByFilter.Count == 0)
            {
                if (fields.Count > 0)
                {
                    // Produces, for example, "ORDER BY Cust.Name ASC".
                    sql.Add(string.Format("ORDER BY {0} {1}", SortField, SortOrder));
                }
            }
            else
            {
                sql.Add("ORDER BY " + string.Join(",", orderByFilter.ToArray()));
            }
        }

        void AddSelect(List<string> sql, List<string> fieldList)
        {
            string distinct = string.Empty;

            if (distinctRecords)
            {
                distinct = "DISTINCT";
            }
            // Without DISTINCT the empty string leaves an extra space, which SQL ignores.
            sql.Add(string.Format("SELECT {0} {1} FROM {2}", distinct, string.Join(",", fieldList.ToArray()), filterTable));
        }

        /// <summary>
        /// AddFields must run before Load reads the reader, because it sets each DbIndex. Because
        /// AddSearchRange runs before AddOrderBy, a model without a default field fails with
        /// ArgumentException. The clauses are joined with CRLF.
        /// </summary>
        string BuildSQL()
        {

            List<string> fieldList = AddFields();

            List<string> joinList = AddJoins();

            List<string> whereList = AddWhereClauses();

            List<string> sql = new List<string>();
            AddSelect(sql, fieldList);
            AddJoins(sql, joinList);
            AddWhereClauses(sql, whereList);
            AddSearchFilter(sql, whereList.Count);
            AddSearchRange(sql, whereList.Count);
            AddOrderBy(sql);

            return string.Join("\r\n", sql.ToArray());
        }

        /// <summary>
        /// The connection is opened here and closed in the finally block, so it is closed again
        /// even when the query or reading throws.
        /// </summary>
        public void Load()
        {
            connection.Open();
            try
            {
                using (IDbCommand command = connection.CreateCommand())
                {
                    command.CommandText = BuildSQL();

                    // The old results are cleared before the query runs, so if ExecuteReader
                    // throws, Results stays empty.
                    Results.Clear();

                    using (IDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            SQLFilterResult result = new SQLFilterResult();
                            // Values are added in ModelFields order, so Fields[i] belongs to
                            // ModelFields[i], which the comparer's index depends on.
                            for (int i = 0; i < ModelFields.Count; i++)
                            {
                                SQLFilterField field = ModelFields[i];
                                SQLFilterValue filterValue = new SQLFilterValue();

                                if (field.FilterType == SQLFilterFieldType.Database)
                                {
                                    // DbIndex was assigned by AddFields during BuildSQL in this
                                    // same call, so it matches the column order of the SELECT.
                                    filterValue.Value = reader[field.DbIndex];
                                }
                                else
                                {
                                    // Calculated fields have no column, so they get the integer 0.
                                    filterValue.Value = 0;
                                }
                                filterValue.Field = field;
                                result.Fields.Add(filterValue);
                            }
                            results.Add(result);
                        }
                    }
                }
            }
            finally
            {
                connection.Close();
            }
        }
    }
}
