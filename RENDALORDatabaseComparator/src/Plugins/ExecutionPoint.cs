/*
 * Run points that PluginXMLImporter assigns from a plug-in's executionpoint attribute.
 */
namespace RENDALOR.Database.Comparator.Plugins {
public enum ExecutionPoint {
Before,
After,
BeforeAndAfter,
AfterMarkedForDeath
}
}
