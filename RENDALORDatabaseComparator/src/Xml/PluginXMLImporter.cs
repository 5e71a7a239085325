/*
 * Builds a PluginList from an installation-package XML file. DoImport reads the first
 * InstallationPackage element, and for each plugins child NodeToPlugins creates one
 * SkeletonDbPlugin per plugin element. NodeToPlugin creates the class named by the name attribute
 * through reflection and calls Init. It then applies the executionpoint, alias and
 * isexecutionrecorded attributes and the mapping, condition and option children, with conditions
 * going through the base class's NodeToCondition. Names are matched in lower case, and unknown
 * ones are logged as warnings.
 */
namespace RENDALOR.Database.Comparator.Xml {
using System;
using System.Xml;
using RENDALOR.Database.Comparator.Core;
using RENDALOR.Database.Comparator.Plugins;
using System.Collections.Generic;
using log4net;
public class PluginXMLImporter : BaseUpgradeXMLImporter {
public PluginList DoImport(string fileName) {
// An empty file name is also reported as ArgumentNullException.
if (null == fileName || fileName.Length <= 0) {
throw new
ArgumentNullException("fileName");
}
PluginList pluginList = new PluginList();
XmlDocument doc = new XmlDocument();
doc.XmlResolver = null;
doc.Load(fileName);
// A file with no InstallationPackage element gives null here, and the loop below then throws
// NullReferenceException.
XmlNode packageNode = doc
.GetElementsByTagName("InstallationPackage")[0];
foreach (XmlNode entry in packageNode.ChildNodes) {
string name = entry.Name.ToLowerInvariant();
if (name.Equals("plugins")) {
// Several plugins sections may appear, and their plug-ins are appended in document order.
pluginList.AddRange(NodeToPlugins(entry));
} else if (!name.Equals("#comment")) {
log.WarnFormat("Invalid node found: {0}", name);
}
}
return pluginList;
}
private IEnumerable<SkeletonDbPlugin> NodeToPlugins(XmlNode node) {
if (node == null) {
throw new ArgumentNullException("node");
}
List<SkeletonDbPlugin> plugins = new List<SkeletonDbPlugin>();
foreach (XmlNode entry in node.ChildNodes) {
string name = entry.Name.ToLowerInvariant();
if (name.Equals("plugin")) {
// A plugin element without a name attribute makes NodeToPlugin return null, and that null is added
// to the list as it is.
plugins.Add(NodeToPlugin(entry));
} else if (!name.Equals("#comment")) {
log.WarnFormat("Invalid node found: {0}", name);
}
}
return plugins;
}
private SkeletonDbPlugin NodeToPlugin(XmlNode node) {
if (node == null) {
throw new ArgumentNullException("node");
}
SkeletonDbPlugin plugin = null;
// The value must be a type name that Type.GetType can resolve, which means assembly-qualified
// unless the type is in the calling assembly or mscorlib.
XmlNode pluginNode = node.Attributes.GetNamedItem("name");
if (null != pluginNode) {
string value = pluginNode.Value;
// Any failure to resolve, create, cast or initialise the type is logged with its name and
// rethrown, so one bad plugin stops the whole import.
try {
Type classType = Type.GetType(value);
plugin = (SkeletonDbPlugin)(Activator.CreateInstance(classType));
plugin.Init();
} catch (Exception e) {
log.Error(String.Format(
"Error Creating Plugin: {0}", value), e);
throw;
}
}
// Attributes and children are applied only when an instance was created; otherwise null is
// returned.
if (plugin != null) {
foreach (XmlAttribute attrib in node.Attributes) {
string name = attrib.Name.ToLowerInvariant();
string value = attrib.Value;
if (name.Equals("executionpoint")) {
plugin.ExecutionPoint = StringToExecutionPoint(value);
} else if (name.Equals("alias")) {
plugin.Alias = value;
} else if (name.Equals("isexecutionrecorded")) {
// TryParse ignores case, so True and false both work; text such as yes is rejected and leaves
// IsExecutionRecorded unchanged.
bool bActive = true;
if (bool.TryParse(value,out bActive)) {
plugin.IsExecutionRecorded = bActive;
}
} else if (!name.Equals("name")) {
log.WarnFormat("Invalid attribute found: {0} with value {1}",
name, value);
}
}
// Unlike the filelist loops, XML comments inside a plugin element fall through to the warning
// branch.
foreach (XmlNode entry in node.ChildNodes) {
string name = entry.Name.ToLowerInvariant();
if (name.Equals("mapping")) {
// The mapping and option helpers take the plug-in by ref but only add to its collections.
NodeToMapping(entry, ref plugin);
} else if (name.Equals("condition")) {
plugin.Conditions.Add(NodeToCondition(entry));
} else if (name.Equals("option")) {
NodeToOption(entry, ref plugin);
} else {
log.WarnFormat("Invalid node found: {0}", name);
}
}
}
return plugin;
}
/// <summary>
/// An option missing either attribute, or with an empty one, is dropped without a warning, and
/// unknown attributes are ignored silently.
/// </summary>
private void NodeToOption(XmlNode node, ref SkeletonDbPlugin plugin) {
if (plugin == null) {
throw new ArgumentNullException("plugin");
}
if (node == null) {
throw new ArgumentNullException("node");
}
String name = String.Empty;
String value = String.Empty;
foreach (XmlAttribute attrib in node.Attributes) {
string attributeName = attrib.Name.ToLowerInvariant();
string attributeValue = attrib.Value;
if (attributeName.Equals("name")) {
name = attributeValue;
} else if (attributeName.Equals("value")) {
value = attributeValue;
}
}
if (!String.IsNullOrEmpty(name) && !String.IsNullOrEmpty(value) ) {
log.DebugFormat("Setting option name:{0}={1}", name, value);
plugin.Options.Add(name, value);
}
}
/// <summary>
/// As with options, a mapping needs a non-empty key and value; unlike options, unknown attributes
/// are logged as warnings.
/// </summary>
private void NodeToMapping(XmlNode node, ref SkeletonDbPlugin plugin) {
if (plugin == null) {
throw new ArgumentNullException("plugin");
}
if (node == null) {
throw new ArgumentNullException("node");
}
string mappingFromName = string.Empty;
string mappingToName = string.Empty;
foreach (XmlAttribute attrib in node.Attributes) {
string name = attrib.Name.ToLowerInvariant();
string value = attrib.Value;
if (name.Equals("key")) {
mappingFromName = value;
} else if (name.Equals("value")) {
mappingToName = value;
} else {
log.WarnFormat("Invalid attribute found: {0} with value {1}", name,
value);
}
}
if (!string.IsNullOrEmpty(mappingFromName)
&& !string.IsNullOrEmpty(mappingToName)) {
plugin.Mappings.Add(mappingFromName, mappingToName);
}
}
/// <summary>
/// Matching ignores case, so BeforeAndAfter gives BeforeAndAfter; unknown text is logged and
/// treated as After.
/// </summary>
private ExecutionPoint StringToExecutionPoint(string executionPoint) {
string execShortName = executionPoint.ToLowerInvariant();
if (execShortName.Equals("before")) {
return ExecutionPoint.Before;
} else if (execShortName.Equals("beforeandafter")) {
return ExecutionPoint.BeforeAndAfter;
} else if (execShortName.Equals("after")) {
return ExecutionPoint.After;
} else if (execShortName.Equals("aftermarkedfordeath")) {
return ExecutionPoint.AfterMarkedForDeath;
}
log.WarnFormat("Unknown execution point discovered: {0}",
executionPoint);
return ExecutionPoint.After;
}
private static readonly ILog log = LogManager.GetLogger(typeof(
PluginXMLImporter));
}
}
