using log4net;

namespace RENDALOR.Database.Comparator.Core
{
	/// <summary>
	/// Encapsulates a SQL unique key constraint object
	/// </summary>
	public class UniqueKeyConstraint : DbConstraint
	{
		#region Private Member Variables
		private static readonly ILog log = LogManager.GetLogger(typeof(UniqueKeyConstraint));
		
		private DbColumnList columns;
		private bool isClustered;
		private bool isPrimaryKey;
		/// <summary>
		/// Left at zero unless set; no range check is made here.
		/// </summary>
		private int fillFactor;
		#endregion

		#region Constructors & Destructors
		/// <summary>
		/// Creates a default instance of the UniqueKeyConstraint class
		/// </summary>
		public UniqueKeyConstraint()
		{
			// Columns starts as an empty list rather than null, so it can be read straight after
			// construction.
			this.Columns = new DbColumnList();
		}
		#endregion

		#region Public Methods
		///<summary>
		///Creates a new object that is a copy of the current instance of the unique constraint object
		///</summary>
		public object Clone()
		{
			log.Debug("Cloning unique key constraint");
			// MemberwiseClone is a shallow copy: the clone shares the same Columns list, so adding
			// or removing a column on one changes the other.
			UniqueKeyConstraint constraintClone = (UniqueKeyConstraint)this.MemberwiseClone();
			return constraintClone;
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Gets and sets the list of unique constraint columns
		/// </summary>
		public DbColumnList Columns
		{
			get
			{
				return this.columns;
			}
			set
			{
				this.columns = value;
			}
		}

		/// <summary>
		/// Gets and sets if a unique constraint is clustered or not
		/// </summary>
		public bool IsClustered
		{
			get
			{
				return this.isClustered;
			}
			set
			{
				this.isClustered = value;
			}
		}

		/// <summary>
		/// Gets and sets if a unique constraint is a primary key or not
		/// </summary>
		public bool IsPrimaryKey
		{
			get
			{
				return this.isPrimaryKey;
			}
			set
			{
				this.isPrimaryKey = value;
			}
		}

		/// <summary>
		/// Gets and sets the unique constraint fill factor
		/// </summary>
		public int FillFactor
		{
			get
			{
				return this.fillFactor;
			}
			set
			{
				this.fillFactor = value;
			}
		}

		#endregion
	}
}
