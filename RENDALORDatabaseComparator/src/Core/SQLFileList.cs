using System;
using System.IO;
using System.Linq;
using log4net;

namespace RENDALOR.Database.Comparator.Core
{
	/// <summary>
	/// Encapsulates a collection of SQL file objects per object type
	/// </summary>
	public class SQLFileList : System.Collections.ObjectModel.Collection<SQLFile>
	{
		#region Private Member Variables
		private static readonly ILog log = LogManager.GetLogger(typeof(SQLFileList));

		private string baseDirectory;
		private SQLFileType fileType;
		#endregion

		#region Constructors & Destructors
		/// <summary>
		/// Creates a default instance of the SQLFileList class
		/// </summary>
		public SQLFileList()
		{
			// Starts with an empty folder and stored procedures as the type; callers are expected
			// to set both before use.
			this.BaseDirectory = String.Empty;
			this.FileType = SQLFileType.StoredProcedure;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets and sets base directory
		/// </summary>
		public string BaseDirectory
		{
			get
			{
				return this.baseDirectory;
			}
			set
			{
				this.baseDirectory = value;
			}
		}

		/// <summary>
		/// Gets and sets SQL file object type
		/// </summary>
		public SQLFileType FileType
		{
			get
			{
				return this.fileType;
			}
			set
			{
				this.fileType = value;
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Adds a new SQL file object to the collection
		/// </summary>
		public SQLFile AddFile()
		{
			// The new file is added before it is filled in, so callers set its fields through the
			// returned reference.
			SQLFile sqlFile = new SQLFile();
			base.Add(sqlFile);

			return sqlFile;
		}

		/// <summary>
		/// Returns a SQL file corresponding to the supplied index
		/// </summary>
		public SQLFile File(int index)
		{
			// An index outside 0 to Count - 1 throws ArgumentOutOfRangeException.
			return this.Items[index];
		}

		/// <summary>
		/// Checks if a object name exists in the collection
		/// </summary>
		public bool Exists(string objectName)
		{
			// Matching ignores case, so "MyProc" and "myproc" count as the same object. Throws if
			// objectName or any file's SQLObjectName is null.
			SQLFile sqlFile = this.FirstOrDefault(o => o.SQLObjectName.ToLower().Equals(objectName.ToLower()));
			return sqlFile != null;
		}
		#endregion
	}
}
