// Namespaces that the roster editor's files import and take nothing from; no file declares them.
namespace Workforce.Manager { }
namespace Workforce.Model.RosterEditor { }
namespace Workforce.Data { }
namespace Workforce.Views.Reports { }
namespace Workforce.Views.DTO { }
namespace Workforce.LorlaTor.Core.Interfaces { }
namespace Workforce.LorlaTor.Core.Legacy { }
namespace Workforce.LorlaTor.Services.Services { }
namespace Workforce.LorlaTor.Services.Utility { }
namespace WorkforceManagement.LorlaTor.Security { }
namespace WorkforceManagement.Views.Filter { }
namespace WorkforceManagement.Views.RosterWarnings { }
namespace WorkforceManagement.Views.PayrollSundries { }
