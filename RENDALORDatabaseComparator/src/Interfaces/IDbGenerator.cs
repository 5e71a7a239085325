/*
 * Contract that turns column, index, constraint, trigger and extended-property changes into
 * strings, each method returning the definition for a single object. AlterColumnDefinition takes
 * the new column before the old one, and the extended-property methods pair a DbColumn with an
 * ExtendedProperty value.
 */
using RENDALOR.Database.Comparator.Core;

namespace RENDALOR.Database.Comparator.Interfaces {
public interface IDbGenerator {
string ColumnDefaultValue(DbColumn column);
string AlterColumnDefinition(DbColumn newColumn, DbColumn oldColumn);
string DropColumnDefinition(DbColumn column);
string AddColumnDefinition(DbColumn column);
/// <summary>
/// The drop methods take plain table and object names, not model objects.
/// </summary>
string DropIndexDefinition(string tableName, string indexName);
string DropConstraintDefinition(string tableName, string constraint);
string AddUniqueConstraintDefinition(DbTable table, UniqueKeyConstraint constraint);
string AddIndexConstraintDefinition(DbTable table, DbIndex index);
string AddPrimaryConstraintDefinition(DbTable table);
string AddReferentialConstraintDefinition(ReferentialConstraint constraint);
string AddCheckConstraintDefinition(string tableName, DbCheckConstraint constraint);
string EnableAllTriggerDefinition(string tableName);
string DisableAllTriggerDefinition(string tableName);
string AddExtendedProperty(DbColumn column, ExtendedProperty value);
string UpdateExtendedProperty(DbColumn column, ExtendedProperty value);
string DropExtendedProperty(DbColumn column, ExtendedProperty value);
}
}
