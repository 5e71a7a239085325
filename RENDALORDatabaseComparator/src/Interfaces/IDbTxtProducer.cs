/*
 * Contract that renders a DbTable as text, either returned as a string or written to a named file.
 */
using RENDALOR.Database.Comparator.Core;

namespace RENDALOR.Database.Comparator.Interfaces {
public interface IDbTxtProducer {
string CreateTable(DbTable table);
string CreateIndexes(DbTable table);
string CreateExtendedProperties(DbTable table);
string DoExport(DbTable table);
void DoExportToDisk(string filename, DbTable table);
}
}
