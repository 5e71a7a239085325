/*
 * Categories that ExternalFileXMLImporter maps a file list's type attribute onto.
 */
namespace RENDALOR.Database.Comparator.Core {
public enum SQLFileType {
StoredProcedure,
Trigger,
View,
Table,
Misc,
Function,
UserDefinedType
}
}
