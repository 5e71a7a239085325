using System;

using log4net;

using RENDALOR.Database.Comparator.Sql;
using RENDALOR.Database.Comparator.Properties;

namespace RENDALOR.Database.Comparator.Core
{
    /// <summary>
    /// This class defines a SQLFile object that can be
    /// run in a DbScript context
    /// </summary>
    public class SQLFile
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(SQLFile));

        private string m_sqlObjectName;
        /// <summary>
        /// Gets the name of the SQL object.
        /// </summary>
        /// <value>The name of the SQL object.</value>
        public string SQLObjectName
        {
            get
            {
                // An empty value means the name is derived from the file name. Only the text after
                // the last dot is removed, so "dbo.GetUser.sql" gives "dbo.GetUser". A name with
                // no dot is used as it is.
                if (m_sqlObjectName.Equals(string.Empty))
                {
                    int i = Name.LastIndexOf('.');
                    if (i != -1)
                        return Name.Substring(0, i);
                    else
                        return Name;
                }
                else
                    return m_sqlObjectName;
            }
            set
            {
                m_sqlObjectName = value;
            }
        }

        private string m_name;
        /// <summary>
        /// Gets or sets the name of the file minus the path.
        /// </summary>
        /// <value>The name of the file.</value>
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        private bool m_neverDrop = false;
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="SQLFile"/> is never dropped.
        /// </summary>
        /// <value><c>true</c> if never dropped; otherwise, <c>false</c>.</value>
        public bool NeverDrop
        {
            get { return m_neverDrop; }
            set { m_neverDrop = value; }
        }

        private string m_version;
        /// <summary>
        /// Gets or sets the script version number.
        /// </summary>
        /// <value>The version.</value>
        public string Version
        {
            get { return m_version; }
            set { m_version = value; }
        }

        private string m_author;
        /// <summary>
        /// Gets or sets who wrote the script.
        /// </summary>
        /// <value>The author.</value>
        public string Author
        {
            get { return m_author; }
            set { m_author = value; }
        }

        private DateTime m_date;
        /// <summary>
        /// Gets or sets the date on which the script was written.
        /// </summary>
        /// <value>The date written.</value>
        public DateTime Date
        {
            get { return m_date; }
            set { m_date = value; }
        }

        private string m_purpose;
        /// <summary>
        /// Gets or sets the purpose of the script.
        /// </summary>
        /// <value>The purpose.</value>
        public string Purpose
        {
            get { return m_purpose; }
            set { m_purpose = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SQLFile"/> class.
        /// </summary>
        public SQLFile()
        {
            Name = string.Empty;
            Version = string.Empty;
            Author = string.Empty;
            Purpose = string.Empty;
            // This must be set to empty, never left null, because the getter calls Equals on the
            // field.
            SQLObjectName = string.Empty;
        }
    }
}
