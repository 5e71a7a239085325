using System;

using RENDALOR.Comparator;
using RENDALOR.Comparator.Core;
using RENDALOR.Comparator.Interfaces;


using log4net.Appender;

using RENDALOR.Comparator.Plugins;

using log4net;

namespace RENDALOR.Comparator.Core
{
  /// <summary>
  /// Groups that data types fall into by xtype, as returned by the dictionary's XTypeGroup lookup,
  /// so callers can treat whole families of types alike.
  /// </summary>
  public enum XTypeGroups
  {
    Integer,
    Real,
    String,
    LargeObject

  } // End Enum XTypeGroups --------------------------------------------------------------------------- 
    
  /// <summary>
  /// Distinguishes how a column default is expressed: as a default value or as a function.
  /// </summary>
  public enum ColumnDefaultSettings
  {
    Default,
    Function

  } // End Enum ColumnDefaultSettings ----------------------------------------------------------------
  
  /// <summary>
  /// Available referential constraint rules.
  /// </summary>
  public enum DbConstraintRule
  {
    NoAction,
    Cascade

  } // End Enum DbConstraintRule ---------------------------------------------------------------------

  /// <summary>
  /// Kinds of SQL script the importer handles; each kind has its own import method on the SQL
  /// importer.
  /// </summary>
  public enum SQLFileType
  {
    StoredProcedure,
    Trigger,
    View,
    Table,
    Misc,
    Function
  } // End Enum SQLFileType ---------------------------------------------------------------------------
  
  /// <summary>
  /// SQL targets.
  /// </summary>
  public enum SQLTarget
  {
    /// <summary>
    /// Server versions the generated SQL can be aimed at.
    /// </summary>
    MSSQL2000,
    MSSQL2005,
    MSSQL2008
  }
  
  /// <summary>
  /// Defines the different modification states for the different database objects.
  /// </summary>
  public enum DbModification
  {
    Add,
    Remove,
    Update

  } // Enum End DbModification -------------------------------------------------------------------

  /// <summary>
  /// Change handlers return a string, so a subscriber can hand back text such as SQL for the change
  /// rather than only being notified.
  /// </summary>
  public delegate string TableChangeEvent(object sender, DbTable table);
  public delegate string ColumnChangeEvent(object sender, DbColumn column);
  public delegate string IndexChangeEvent(object sender, DbIndex index);
  public delegate string ConstraintChangeEvent(object sender, DbConstraint constraint);
  /// <summary>
  /// Raised to run a plugin; unlike the change handlers it returns nothing.
  /// </summary>
  public delegate void ExecutePlugin(object sender, SkeletonDbPlugin plugin);

} // RENDALOR.Comparator.Core
