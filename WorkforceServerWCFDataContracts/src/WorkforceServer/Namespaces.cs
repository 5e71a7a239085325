// Namespaces of the server that the data contracts import and take nothing from. An empty
// namespace is seen only inside the compilation that declares it, so they are declared here.
// "using Database;", "using Objects;" and "using DataTransferObjects.EndToEnd;" stand inside
// namespace WorkforceServer.WCF.DataContracts and so resolve to these WorkforceServer namespaces.
namespace WorkforceServer.WCF.Helpers
{
}

namespace WorkforceServer.Database
{
}

namespace WorkforceServer.Objects
{
}

namespace WorkforceServer.DataTransferObjects.EndToEnd
{
}

namespace Workforce.DataManagement
{
}
