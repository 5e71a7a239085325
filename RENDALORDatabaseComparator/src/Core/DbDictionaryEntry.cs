namespace RENDALOR.Database.Comparator.Core
{
  /// <summary> 
  /// An object to describe an entry in the dictionary file. A dictionary entry contains values 
  /// describing it's predefine values, such as length, nullability, maximum/minimum values, 
  /// and the like. These entries are used as a ruleset when checking database columns to ensure 
  /// that they match their specifications in the dictionary or within acceptable ranges. 
  /// </summary> 

  public class DbDictionaryEntry
  {
    #region Private Variables
    /// <summary>
    /// Per-type rules that columns are checked against. The string fields are set to empty in the
    /// constructor; the numeric and flag fields keep the default 0 and false until they are
    /// assigned.
    /// </summary>
    private string m_DataName;
    private int m_xType;
    private int m_DefaultScale;
    private int m_DefaultPrecision;
    private int m_DefaultLength;
    private int m_MaximumScale;
    private int m_MaximumPrecision;
    private bool m_requiresLength;
    private bool m_requiresPrecision;
    private bool m_isUnicodeType;
    private bool m_isCollationRequired;
    private string m_DefaultValue;
    private bool m_ValueRequiresQuotes;
    private XTypeGroups m_XTypeGroup;
    #endregion

    #region Constructor
    /// <summary>
    /// Initializes a new instance of the DbDictionaryEntry class. Sets default values to string key 
    /// values to String.Empty to eliminate possible error situations. 
    /// </summary>
    public DbDictionaryEntry()
    {
      // Starting the string properties as empty means comparisons against DataName or DefaultValue
      // never meet null on a fresh entry.
      DataName = string.Empty;
      DefaultValue = string.Empty;
    }
    #endregion

    #region Properties
    /// <summary>
    /// Gets or sets the name of the data type
    /// </summary> 
    public string DataName
    {
      get { return m_DataName; }
      set { m_DataName = value; }
    }
    /// <summary>
    /// Gets or sets the X type id.
    /// </summary> 
    public int XType
    {
      get { return m_xType; }
      set { m_xType = value; }
    }
    /// <summary>
    /// Gets or sets the Default scale that the column will have. 
    /// </summary> 
    public int DefaultScale
    {
      get { return m_DefaultScale; }
      set { m_DefaultScale = value; }
    }
    /// <summary>
    /// Gets or sets the Default precision that the column will have. 
    /// </summary> 
    public int DefaultPrecision
    {
      get { return m_DefaultPrecision; }
      set { m_DefaultPrecision = value; }
    }
    /// <summary>
    /// Gets or sets the Default length that the column will have.
    /// </summary> 
    public int DefaultLength
    {
      get { return m_DefaultLength; }
      set { m_DefaultLength = value; }
    }
    /// <summary>
    /// Gets or sets acceptable maximum scale limit
    /// </summary> 
    public int MaximumScale
    {
      get { return m_MaximumScale; }
      set { m_MaximumScale = value; }
    }
    /// <summary>
    /// Gets or sets acceptable maximum precision limit 
    /// </summary> 
    public int MaximumPrecision
    {
      get { return m_MaximumPrecision; }
      set { m_MaximumPrecision = value; }
    }
    /// <summary>
    /// Gets or sets a flag value indicating whether a length value is required for this type of column
    /// </summary> 
    public bool RequiresLength
    {
      get { return m_requiresLength; }
      set { m_requiresLength = value; }
    }
    /// <summary>
    /// Gets or sets a flag value indicating whether a precision value is required for this type of column
    /// </summary> 
    public bool RequiresPrecision
    {
      get { return m_requiresPrecision; }
      set { m_requiresPrecision = value; }
    }
    /// <summary>
    /// Gets or sets a flag value indicating whether this data type is a Unicode type
    /// </summary> 
    public bool IsUnicodeType
    {
      get { return m_isUnicodeType; }
      set { m_isUnicodeType = value; }
    }
    /// <summary>
    /// Gets or sets a flag value indicating whether a collation property should exist for this column
    /// </summary> 
    public bool IsCollationRequired
    {
      get { return m_isCollationRequired; }
      set { m_isCollationRequired = value; }
    }
    /// <summary>
    /// Gets or sets a general column value. This can be used for default text, ceilinings, maximum 
    /// and minimum values, etc. 
    /// </summary> 
    public string DefaultValue
    {
      get { return m_DefaultValue; }
      set { m_DefaultValue = value; }
    }
    /// <summary>
    /// Gets or sets a flag value indicating whether this column default values should be surrounded by quotes.
    /// For example, character types will have default values like this: 
    /// NAME varCHAR (50) DEFAULT 'My name is fred'; 
    /// </summary> 
    public bool ValueRequiresQuotes
    {
      get { return m_ValueRequiresQuotes; }
      set { m_ValueRequiresQuotes = value; }
    }
    /// <summary>
    /// Gets or sets a value that describes under which group of data types this one belongs.
    /// </summary>
    public XTypeGroups XTypeGroup
    {
      get { return m_XTypeGroup; }
      set { m_XTypeGroup = value; }
    }
    #endregion
  }
}
