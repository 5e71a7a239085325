// Namespaces that the leave planner's files import and take nothing from; no file declares them.
namespace Workforce.Enterprise.Domain.Services { }
namespace Workforce.Services.Exceptions { }
namespace Workforce.Services.EmailServices { }
namespace Workforce.Services.Helpers { }
