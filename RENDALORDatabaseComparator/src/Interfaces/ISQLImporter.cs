/*
 * Contract for loading SQL scripts into a database configured by Setup, either one file at a time
 * or by SQLFileList kind, plus dropping named objects.
 */
using RENDALOR.Database.Comparator.Core;

namespace RENDALOR.Database.Comparator.Interfaces {
public interface ISQLImporter {
void Setup(string connectionString);
void ImportFromFile(string filename);
int ImportStoredProcedure(SQLFileList fileList);
int ImportTrigger(SQLFileList fileList);
int ImportView(SQLFileList fileList);
int ImportGeneral(SQLFileList fileList);
int ImportUserDefinedFileType(SQLFileList fileList);
int ImportFunction(SQLFileList fileList);
void DropStoredProcedure(string name);
void DropTrigger(string name);
void DropView(string name);
void DropFunction(string name);
string DataDirectory { get; set; }
}
}
