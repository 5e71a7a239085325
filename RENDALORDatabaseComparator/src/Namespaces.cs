// Namespaces that files here and in WorkforceUpgradeDLL import but that hold nothing the code uses; each holds
// one empty marker class so that the namespace reaches the referencing assemblies.
namespace RENDALOR.Database.Comparator.Sql { }
namespace RENDALOR.Database.Comparator.Properties { }
namespace RENDALOR.Database.Comparator.Core.Extensions { internal static class NamespaceMarker { } }
namespace RENDALOR.Database.Comparator.Plugins.DbHelpers { internal static class NamespaceMarker { } }
