using System.Collections.Generic;

using RENDALOR.Database.Comparator.Plugins;

namespace RENDALOR.Database.Comparator.Core
{
    /// <summary>
    /// This class encapsulates a sql command that may be in a SQLFile
    /// </summary>
    public class SQLCommand
    {
        /// <summary>
        /// This is exposed as IEnumerable so callers can only add conditions through AddCondition.
        /// The list itself is not copied.
        /// </summary>
        List<Condition> m_conditions;
        /// <summary>
        /// Gets the conditions for the SQLCommand
        /// </summary>
        /// <value>The conditions.</value>
        public IEnumerable<Condition> Conditions
        {
            get { return m_conditions; }
        }

        private string m_sql;
        /// <summary>
        /// Gets or sets the SQL.
        /// </summary>
        /// <value>The SQL.</value>
        public string SQL
        {
            get { return m_sql; }
            set { m_sql = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SQLCommand"/> class.
        /// </summary>
        public SQLCommand()
        {
            SQL = string.Empty;
            m_conditions = new List<Condition>();
        }

        /// <summary>
        /// Adds a condition to the SQLCommand.
        /// </summary>
        /// <param name="condition">The condition.</param>
        public void AddCondition(Condition condition)
        {
            m_conditions.Add(condition);
        }
    }
}
