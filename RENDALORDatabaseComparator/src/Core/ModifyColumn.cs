namespace RENDALOR.Database.Comparator.Core
{
    /// <summary>
    /// This class stores a list of columns that need to
    /// be altered
    /// </summary>
    public class ModifyColumn
    {
        /// <summary>
        /// This flag starts false, and the class never changes it itself; whatever processes the
        /// modification sets it.
        /// </summary>
        private bool m_processed = false;
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ModifyColumn"/> is processed.
        /// </summary>
        /// <value><c>true</c> if processed; otherwise, <c>false</c>.</value>
        public bool Processed
        {
            get { return m_processed; }
            set { m_processed = value; }
        }

        private DbModification m_modificationType;
        /// <summary>
        /// Gets or sets the type of modification for this <see cref="ModifyColumn"/>.
        /// </summary>
        /// <value>The modification type.</value>
        public DbModification ModificationType
        {
            get { return m_modificationType; }
            set { m_modificationType = value; }
        }

        private DbColumn m_column;
        /// <summary>
        /// Gets or sets the column.
        /// </summary>
        /// <value>The column.</value>
        public DbColumn Column
        {
            get { return m_column; }
            set { m_column = value; }
        }

        /// <summary>
        /// OldColumn stays null unless a caller sets it.
        /// </summary>
        private DbColumn m_oldColumn;
        /// <summary>
        /// Gets or sets the old column.
        /// </summary>
        /// <value>The old column.</value>
        public DbColumn OldColumn
        {
            get { return m_oldColumn; }
            set { m_oldColumn = value; }
        }

    }
}
