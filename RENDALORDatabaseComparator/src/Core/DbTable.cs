using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using log4net;

using RENDALOR.Database.Comparator.Plugins;

namespace RENDALOR.Database.Comparator.Core
{
    /// <summary>
    /// This class stores a database table and it's associated columns.
    /// </summary>
    public class DbTable : ICloneable
    {
        /// <summary>
        /// Used to inform interested parties that a table change
        /// is about to happen.
        /// </summary>
        public event TableChangeEvent OnBeforeTableAdd;

        /// <summary>
        /// Used to inform interested parties when a table change
        /// has just completed.
        /// </summary>
        public event TableChangeEvent OnAfterTableAdd;

        /// <summary>
        /// Used to inform interested parties when a column
        /// is about to be altered.
        /// </summary>
        public event ColumnChangeEvent OnBeforeColumnRemove;

        /// <summary>
        /// Used to inform interested parties when a column
        /// altering is complete.
        /// </summary>
        public event ColumnChangeEvent OnAfterColumnRemove;

        /// <summary>
        /// Creates an instance of a DbTable
        /// </summary>
        public DbTable()
        {
            // Columns and MarkedForDeath must exist before TableName is set below, because the
            // TableName setter writes through to both lists.
            Columns = new DbColumnList();
            MarkedForDeath = new DbColumnList();
            m_referentialConstraints = new Collection<ReferentialConstraint>();
            m_uniqueConstraints = new Collection<UniqueKeyConstraint>();
            m_checkConstraints = new Collection<DbCheckConstraint>();
            m_indexes = new Collection<DbIndex>();
            // The key starts with no columns and an empty name; the PrimaryKey getter fills both
            // in from the columns on each read.
            PrimaryKey = new UniqueKeyConstraint();
            PrimaryKey.IsPrimaryKey = true;
            TableName = string.Empty;
        }
        /// <summary>
        /// Clones a DbTable object
        /// </summary>
        /// <returns>A cloned DbTable object</returns>
        public object Clone()
        {
            // MemberwiseClone copies references only, so the clone shares its column lists,
            // constraint collections, primary key and event handlers with this table. Changing any
            // of them through one table is seen by the other.
            return (DbTable)this.MemberwiseClone();
        }

        private string m_tableName;
        /// <summary>
        /// Gets or sets the name of the table
        /// </summary>
        /// <value>The name of the table</value>
        public string TableName
        {
            get { return m_tableName; }
            set 
            { 
                m_tableName = value;
                // Both column lists carry the table name, so a rename has to reach them as well as
                // the field.
                Columns.TableName = value;
                MarkedForDeath.TableName = value;
            }
        }

        private string m_collation;
        /// <summary>
        /// Gets or sets the default table collation
        /// </summary>
        /// <value>The default collation of the table.</value>
		public string Collation
		{
			get { return m_collation; }
			set { m_collation = value; }
		}        

        private UniqueKeyConstraint m_primaryKey;
        /// <summary>
        /// Gets the primary key for the table
        /// </summary>
        /// <value>The primary key.</value>
        public UniqueKeyConstraint PrimaryKey
        {
            get
            {
                // Each read rebuilds the key from the columns marked IsPrimaryKey. The table's own
                // column objects are never changed, because each one is cloned before its KeyIndex
                // is adjusted.
                List<DbColumn> primaryKeyColumns = new List<DbColumn>();
                for(int i = 0; i < Columns.Count; i ++ )
                {
                    DbColumn col = Columns.Column(i);
                    if (col.IsPrimaryKey)
                    {
                        DbColumn pkCol  = (DbColumn)col.Clone();
                        // A KeyIndex of 0 is treated as unset, and the column's position in the
                        // table is used in its place. For example, key columns at positions 2 and
                        // 5 with no KeyIndex sort as 2 then 5. A column that really has KeyIndex 0
                        // is given its position too.
                        if (pkCol.KeyIndex == 0)
                            pkCol.KeyIndex = i;
                        primaryKeyColumns.Add(pkCol);
                    }
                }

                // Ensure that the primary key columns get rebuilt if further columns
                // are added.
                m_primaryKey.Columns.Clear();
                // The columns are sorted by KeyIndex, so an explicit key order wins over table
                // order. OrderBy is stable, so ties keep their table order.
                m_primaryKey.Columns.AddRange(primaryKeyColumns.OrderBy(o => o.KeyIndex));

                // Long but unique constraint names are good for us all.
                if (m_primaryKey.Columns.Count > 0 && m_primaryKey.ConstraintName.Equals(string.Empty))
                    m_primaryKey.ConstraintName = "PK_" + TableName;

                // The same object is returned on every read, so callers holding it will see its
                // column list replaced on the next read.
                return m_primaryKey;
            }
            private set
            {
                m_primaryKey = value;
            }
        }

        private DbColumnList m_columns;
        /// <summary>
        /// Gets the list of columns that comprise the table structure.
        /// </summary>
        /// <value>The list of columns for the table.</value>
        public DbColumnList Columns
        {
            get { return m_columns; }
            private set { m_columns = value; }
        }

        private DbColumnList m_markedForDeath;
        /// <summary>
        /// Gets the list of columns that are to be deleted
        /// </summary>
        /// <value>The order of marked for death.</value>
        public DbColumnList MarkedForDeath
        {
            get { return m_markedForDeath; }
            private set { m_markedForDeath = value; }
        }

        private Collection<ReferentialConstraint> m_referentialConstraints;
        /// <summary>
        /// Gets the list of referential constraints for the table
        /// </summary>
        /// <value>The list of referential constraints.</value>
        public Collection<ReferentialConstraint> ReferentialConstraints 
        {
            get { return m_referentialConstraints; }
        }

        private Collection<UniqueKeyConstraint> m_uniqueConstraints;
        /// <summary>
        /// Gets the list of unique column constraints.
        /// </summary>
        /// <value>The list of unique constraints.</value>
        public Collection<UniqueKeyConstraint> UniqueConstraints
        {
            get { return m_uniqueConstraints; }
        }

        private Collection<DbCheckConstraint> m_checkConstraints;
        /// <summary>
        /// Gets the list of check constraints.
        /// </summary>
        /// <value>The list of check constraints.</value>
        public Collection<DbCheckConstraint> CheckConstraints
        {
            get { return m_checkConstraints; }
        }

        private Collection<DbIndex> m_indexes;
        /// <summary>
        /// Gets the list of indexes.
        /// </summary>
        /// <value>The list of indexes.</value>
        public Collection<DbIndex> Indexes
        {
            get { return m_indexes; }
        }

        private bool m_textImageOn = false;
        /// <summary>
        /// Gets or sets a value indicating whether [text image on].
        /// </summary>
        /// <value><c>true</c> if [text image on]; otherwise, <c>false</c>.</value>
        public bool TextImageOn
        {
            get { return m_textImageOn; }
            set { m_textImageOn = value; }
        }

        private bool m_requiresTriggerDisabling = false;
        /// <summary>
        /// In some cases, triggers need to be disabled before an operation and enabled
        /// again after - particularly if there are any encryption operations that need to 
        /// be performed.
        /// </summary>
        /// <value>
        /// <c>true</c> if [requires trigger disabling]; otherwise, <c>false</c>.
        /// </value>
        public bool RequiresTriggerDisabling
        {
            get { return m_requiresTriggerDisabling; }
            set { m_requiresTriggerDisabling = value; }
        }

        /// <summary>
        /// Gets the count of all the constraints.
        /// </summary>
        /// <value>The constraint count.</value>
        public int ConstraintCount
        {
            // Each UniqueKeyConstraint is counted even when it has no columns. Indexes are not
            // counted.
            get
            {
                int i = ReferentialConstraints.Count
                        + UniqueConstraints.Count
                        + CheckConstraints.Count;
                // Reading PrimaryKey here rebuilds the key and may give it its generated name. A
                // table with key columns therefore always counts one extra constraint.
                if (!PrimaryKey.ConstraintName.Equals(string.Empty))
                    i++;
                return i;
            }
        }

        /// <summary>
        /// Clears all items from the table to make way for a new table.
        /// </summary>
        public void Clear()
        {
            // TableName is set first, through the property, so the column lists are also cleared
            // of the old name.
            TableName = string.Empty;
            Columns.Clear();
            MarkedForDeath.Clear();
            m_referentialConstraints.Clear();
            m_uniqueConstraints.Clear();
            m_checkConstraints.Clear();
            m_indexes.Clear();
            // PrimaryKey is read here only to get the shared object. Clearing its name lets the
            // next read name it again from the new table.
            PrimaryKey.Columns.Clear();
            PrimaryKey.ConstraintName = string.Empty;
        }

        /// <summary>
        /// Adds an index to the table.
        /// </summary>
        /// <param name="indexName">Name of the index.</param>
        /// <returns>The index that was added</returns>
        public DbIndex AddIndex(string indexName)
        {
            // The index takes the table name as it is now, so renaming the table later does not
            // update existing indexes.
            DbIndex newIndex = new DbIndex();
            newIndex.IndexName = indexName;
            newIndex.TableName = TableName;
            m_indexes.Add(newIndex);
            return newIndex;
        }

        /// <summary>
        /// Adds a unqiue constraint to the table
        /// </summary>
        /// <param name="constraintName">Name of the constraint.</param>
        /// <returns>The unique constraint that was added</returns>
        public UniqueKeyConstraint AddUniqueConstraint(string constraintName)
        {
            // Duplicate names are not checked here, so the same name can be added twice.
            UniqueKeyConstraint newUnique = new UniqueKeyConstraint();
            newUnique.ConstraintName = constraintName;
            m_uniqueConstraints.Add(newUnique);
            return newUnique;
        }

        /// <summary>
        /// Adds a referential relationship to the table
        /// NOTE:  Duplicate constraint names are only 'checked' for, not added.
        /// </summary>
        /// <param name="constraintName">Name of the constraint.</param>
        /// <returns>The constraint that was added</returns>
        public ReferentialConstraint AddReferentialConstraint(string constraintName)
        {
            ReferentialConstraint constraint;
            // The lookup trims the incoming name but not the stored names, and the comparison is
            // case-sensitive. The untrimmed name is what gets stored. A null name throws here.
            constraint = ReferentialConstraints.FirstOrDefault(o => o.ConstraintName.Equals(constraintName.Trim()));
            if(constraint == null)
                constraint = AddReferentialConstraint();
            // When a match is found, the existing constraint is returned with its columns intact,
            // and only its name is overwritten.
            constraint.ConstraintName = constraintName;
            return constraint;
        }

        /// <summary>
        /// Adds a referential relationship
        /// </summary>
        /// <returns>The constraint that was added</returns>
        public ReferentialConstraint AddReferentialConstraint()
        {
            ReferentialConstraint r = new ReferentialConstraint();
            m_referentialConstraints.Add(r);
            return r;
        }

        /// <summary>
        /// Adds a check constraint to the table
        /// </summary>
        /// <param name="constraintName">Name of the constraint.</param>
        /// <returns>The check constraint that was added</returns>
        public DbCheckConstraint AddCheckConstraint(string constraintName)
        {
            DbCheckConstraint newCheck = new DbCheckConstraint();
            newCheck.ConstraintName = constraintName;
            m_checkConstraints.Add(newCheck);
            return newCheck;
        }

        /// <summary>
        /// Returns the string representation of <see cref="DbTable"/>
        /// </summary>
        /// <returns>A string that represents the current <see cref="DbTable"/>.</returns>
        public override string ToString()
        {
            return TableName;
        }

        /// <summary>
        /// Fires the before table add event.
        /// </summary>
        /// <returns></returns>
        public string FireBeforeTableAddEvent(object sender)
        {
            // The event's string result is passed back. If nobody is subscribed, the result is
            // null. With several subscribers, only the last handler's value is returned.
            if (OnBeforeTableAdd != null)
                return OnBeforeTableAdd(sender, this);
            return null;
        }

        /// <summary>
        /// Fires the after table add event.
        /// </summary>
        /// <returns></returns>
        public string FireAfterTableAddEvent(object sender)
        {
            if (OnAfterTableAdd != null)
                return OnAfterTableAdd(sender, this);
            return null;
        }

        /// <summary>
        /// Fires the before column remove event.
        /// </summary>
        /// <returns></returns>
        public string FireBeforeColumnRemoveEvent(object sender, DbColumn column)
        {
            if (OnBeforeColumnRemove != null)
                return OnBeforeColumnRemove(sender, column);
            return null;
        }

        /// <summary>
        /// Fires the after column remove event.
        /// </summary>
        /// <returns></returns>
        public string FireAfterColumnRemoveEvent(object sender, DbColumn column)
        {
            if (OnAfterColumnRemove != null)
                return OnAfterColumnRemove(sender, column);
            return null;
        }
    }
}
