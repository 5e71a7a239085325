using log4net;

namespace RENDALOR.Database.Comparator.Core
{
    /// <summary>
    /// This class is responsible for holding the constraints that pertain to a 
    /// column
    /// </summary>
    public class ReferentialConstraint : DbConstraint
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(ReferentialConstraint));

        /// <summary>
        /// Initializes a new instance of the <see cref="ReferentialConstraint"/> class.
        /// <returns>A new <see cref="ReferentialConstraint"/></returns>
        /// </summary>
        public ReferentialConstraint()
            : base()
        {
            PrimaryColumns = new DbColumnList();
            ForeignColumns = new DbColumnList();
            PrimaryKeyTable = string.Empty;
            ForeignKeyTable = string.Empty;
            // Both rules default to NoAction until they are read from the schema.
            UpdateRule = DbConstraintRule.NoAction;
            DeleteRule = DbConstraintRule.NoAction;
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            log.Debug("Cloning referential constraint");
            // This copy is shallow, so the clone shares the PrimaryColumns and ForeignColumns
            // lists with the original. Changing the columns of one changes both.
            return (ReferentialConstraint)this.MemberwiseClone();
        }

        private DbColumnList m_primaryColumns;
        /// <summary>
        /// Gets or sets the primary columns.
        /// </summary>
        /// <value>The primary columns.</value>
        public DbColumnList PrimaryColumns
        {
            get { return m_primaryColumns; }
            // The setter is private, so the column lists can only be edited in place and never
            // replaced.
            private set { m_primaryColumns = value; }
        }

        private DbColumnList m_foreignColumns;
        /// <summary>
        /// Gets or sets the foreign columns.
        /// </summary>
        /// <value>The foreign columns.</value>
        public DbColumnList ForeignColumns
        {
            get { return m_foreignColumns; }
            private set { m_foreignColumns = value; }
        }

        private string m_primaryKeyTable;
        /// <summary>
        /// Gets or sets the primary key table.
        /// </summary>
        /// <value>The primary key table.</value>
        public string PrimaryKeyTable
        {
            get { return m_primaryKeyTable; }
            set { m_primaryKeyTable = value; }
        }

        private string m_foreignKeyTable;
        /// <summary>
        /// Gets or sets the foreign key table.
        /// </summary>
        /// <value>The foreign key table.</value>
        public string ForeignKeyTable
        {
            get { return m_foreignKeyTable; }
            set { m_foreignKeyTable = value; }
        }

        private DbConstraintRule m_updateRule;
        /// <summary>
        /// Gets or sets the update rule.
        /// </summary>
        /// <value>The update rule.</value>
        public DbConstraintRule UpdateRule
        {
            get { return m_updateRule; }
            set { m_updateRule = value; }
        }

        private DbConstraintRule m_deleteRule;
        /// <summary>
        /// Gets or sets the delete rule.
        /// </summary>
        /// <value>The delete rule.</value>
        public DbConstraintRule DeleteRule
        {
            get { return m_deleteRule; }
            set { m_deleteRule = value; }
        }
    }
}
