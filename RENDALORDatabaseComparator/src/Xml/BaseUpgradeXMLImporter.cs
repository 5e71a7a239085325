/*
 * Shared helpers that turn upgrade XML elements into SQLCommand and Condition objects for the
 * derived importers. NodeToCommand walks an element's children, joining the text of every sql
 * child into one script and converting condition children through NodeToCondition. NodeToCondition
 * reads its fields from attributes. Names are compared in lower case, and unknown children or
 * attributes are logged as warnings rather than rejected.
 */
using System;
using System.Xml;
using System.Text;
using log4net;
using RENDALOR.Database.Comparator.Core;
using RENDALOR.Database.Comparator.Plugins;
namespace RENDALOR.Database.Comparator.Xml {
public class BaseUpgradeXMLImporter {
protected SQLCommand NodeToCommand(XmlNode node) {
if (node == null) {
throw new ArgumentException("node");
}
SQLCommand cmd = new SQLCommand();
StringBuilder sb = new StringBuilder();
// Each sql body is appended followed by a platform newline, so two bodies A and B become A,
// newline, B, newline, in document order.
foreach (XmlNode entry in node.ChildNodes) {
string name = entry.Name.ToLowerInvariant();
string value = entry.InnerText;
if (name.Equals("sql")) {
sb.AppendLine(value);
} else if (name.Equals("condition")) {
cmd.AddCondition(NodeToCondition(entry));
} else {
log.WarnFormat("Invalid node found: {0} with value {1}", name, value);
}
}
cmd.SQL = sb.ToString();
return cmd;
}
protected Condition NodeToCondition(XmlNode node) {
if (node == null) {
throw new ArgumentNullException("node");
}
Condition cond = new Condition();
// Attribute names are lower-cased first, so Name and NAME both set the condition's name.
foreach (XmlAttribute attrib in node.Attributes) {
string name = attrib.Name.ToLowerInvariant();
string value = attrib.Value;
if (name.Equals("name")) {
log.DebugFormat("name={0}", value);
cond.Name = value;
} else if (name.Equals("evaluator")) {
log.DebugFormat("evaluator={0}", value);
cond.Evaluator = value;
} else if (name.Equals("value")) {
log.DebugFormat("value={0}", value);
cond.Value = value;
} else if (name.Equals("type")) {
log.DebugFormat("type={0}", value);
ComparisonTypeStringConverter tc = new ComparisonTypeStringConverter();
cond.ComparisonType =
(ComparisonType)tc.ConvertFrom(value);
} else {
log.WarnFormat("Invalid attribute found: {0} with value {1}", name,
value);
}
}
return cond;
}
private static readonly ILog log = LogManager.GetLogger(typeof(
BaseUpgradeXMLImporter));
}
}
