/*
 * Reads an XML manifest of SQL script files into an ExternalFiles object. DoImport loads the
 * document, takes the first ExternalFiles element and passes each filelist child to
 * NodeToFileList. NodeToFileList reads the list's type and basedir attributes and builds one
 * SQLFile per file child through NodeToSQLFile. Element and attribute names are matched in lower
 * case, and unknown ones are logged and skipped instead of failing the import.
 */
using System;
using System.Xml;
using RENDALOR.Database.Comparator.Plugins;
using log4net;
using RENDALOR.Database.Comparator.Core;

namespace RENDALOR.Database.Comparator.Xml {
public class ExternalFileXMLImporter : BaseUpgradeXMLImporter {
public ExternalFiles DoImport(string fileName) {
if (fileName == null || fileName.Length <= 0) {
throw new ArgumentException("fileName must be specified", "fileName"
);
}
XmlDocument doc = new XmlDocument();
// With no resolver, external DTDs and entities referenced by the manifest are not fetched.
doc.XmlResolver = null;
doc.Load(fileName);
ExternalFiles extFiles = new ExternalFiles();
// Only the first ExternalFiles element is read; if there is none the indexer gives null and the
// loop below throws NullReferenceException.
XmlNode fileNode = doc.GetElementsByTagName("ExternalFiles")[0];
foreach (XmlNode entry in fileNode.ChildNodes) {
string name = entry.Name.ToLowerInvariant();
if (name.Equals("filelist")) {
extFiles.AddList(NodeToFileList(entry));
} else {
// XML comments directly under ExternalFiles also reach this branch and are logged as warnings.
log.WarnFormat("Invalid node found: {0}", name);
}
}
return extFiles;
}
private SQLFileList NodeToFileList(XmlNode node) {
if (node == null) {
throw new ArgumentNullException("node");
}
SQLFileList retFilelist = new SQLFileList();
foreach (XmlAttribute attrib in node.Attributes) {
string name = attrib.Name.ToLowerInvariant();
string value = attrib.Value;
if (name.Equals("type")) {
log.DebugFormat("type={0}", value);
retFilelist.FileType = DetermineType(value);
} else if (name.Equals("basedir")) {
log.DebugFormat("basedir={0}", value);
retFilelist.BaseDirectory = value;
} else {
log.WarnFormat("Invalid attribute found: {0} with value {1}", name
, value);
}
}
foreach (XmlNode entry in node.ChildNodes) {
string name = entry.Name.ToLowerInvariant();
string value = entry.Value;
if (name.Equals("file")) {
// AddFile returns the SQLFile that NodeToSQLFile then fills in place.
SQLFile f = retFilelist.AddFile();
NodeToSQLFile(entry, ref f);
} else if (!name.Equals("#comment")) {
log.WarnFormat("Invalid node found: {0} with value {1}", name, value
);
}
}
return retFilelist;
}
private void NodeToSQLFile(XmlNode node, ref SQLFile file) {
if (node == null) {
throw new ArgumentNullException("node");
}
if (file == null) {
throw new ArgumentNullException("file");
}
foreach (XmlAttribute attrib in node.Attributes) {
string name = attrib.Name.ToLowerInvariant();
string value = attrib.Value;
if (name.Equals("name")) {
log.DebugFormat("file={0}", value);
file.Name = value;
} else if (name.Equals("neverdrop",
StringComparison.InvariantCultureIgnoreCase)) {
file.NeverDrop = true;
} else {
log.WarnFormat(
"Invalid attribute found: {0} with value {1}", name,
value);
}
}
foreach (XmlNode entry in node.ChildNodes) {
string name = entry.Name.ToLowerInvariant();
string value = entry.InnerText;
if (name.Equals("version")) {
log.DebugFormat("version={0}", value);
file.Version = value;
} else if (name.Equals("date")) {
// DateTime.Parse follows the current culture's date format, and text it can't parse throws
// FormatException, which ends the whole import.
file.Date = DateTime.Parse(value);
} else if (name.Equals("author")) {
log.DebugFormat("author={0}", value);
file.Author = value;
} else if (name.Equals("purpose")) {
log.DebugFormat("purpose={0}", value);
file.Purpose = value;
} else if (!name.Equals("#comment")) {
log.WarnFormat("Invalid node found: {0} with value {1}", name, value
);
}
}
}
/// <summary>
/// Matching ignores case, so StoredProcs gives StoredProcedure; any unrecognised text is logged and
/// treated as Misc.
/// </summary>
private SQLFileType DetermineType(string type) {
string shortName = type.ToLowerInvariant();
if (shortName.Equals("storedprocs")) {
return SQLFileType.StoredProcedure;
} else if (shortName.Equals("triggers")) {
return SQLFileType.Trigger;
} else if (shortName.Equals("views")) {
return SQLFileType.View;
} else if (shortName.Equals("tables")) {
return SQLFileType.Table;
} else if (shortName.Equals("misc")) {
return SQLFileType.Misc;
} else if (shortName.Equals("functions")) {
return SQLFileType.Function;
} else if (shortName.Equals("user_defined_types")) {
return SQLFileType.UserDefinedType;
}
log.WarnFormat("Unknown SQL File Type: {0}", shortName);
return SQLFileType.Misc;
}
private static readonly ILog log = LogManager.GetLogger(typeof(
ExternalFileXMLImporter));
}
}
