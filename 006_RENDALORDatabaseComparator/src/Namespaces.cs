// Namespaces that files here and in 020 import but that hold nothing the code uses.
namespace RENDALOR.Database.Comparator.Sql { }
namespace RENDALOR.Database.Comparator.Properties { }
namespace RENDALOR.Database.Comparator.Core.Extensions { }
namespace RENDALOR.Database.Comparator.Plugins.DbHelpers { }
