/*
 * Contract for reading table structure and live-database facts. Import builds a DbTable from
 * table, database and collation names, and the other members give column ids, foreign keys,
 * indexes, record counts and constraint drops.
 */
using System.Collections.ObjectModel;
using RENDALOR.Database.Comparator.Core;

namespace RENDALOR.Database.Comparator.Interfaces {
public interface IDbTableImporter {
DbTable Import(string tableName, string databaseName,
string collation);
int ColumnId(string tableName, string columnName);
Collection<ReferentialConstraint> ColumnForeignKeys(
string tableName, int columnId);
Collection<ReferentialConstraint> ConstraintForeignKeys(
string tableName, UniqueKeyConstraint primaryKey);
Collection<string> DropLiveColumnConstraints(DbColumn column, bool
defaultOnly);
Collection<string> DropLiveTableCheckConstraints(string tableName);
/// <summary>
/// The ref parameters let an implementation fill or replace the caller's index and constraint
/// collections.
/// </summary>
void ColumnIndexes(DbTable table, DbColumn column, ref Collection<string>
indexes, ref Collection<string> constraints);
bool IsUniqueKeyConstraint(string indexName);
bool IndexExists(string indexName);
int RecordCount(string tableName);
string DbName { get; }
}
}
