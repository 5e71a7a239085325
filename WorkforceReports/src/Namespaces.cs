// Namespaces that the reports import and take nothing from. An empty namespace is seen only inside
// the compilation that declares it, so they are declared here.
namespace Workforce.Reports.DataSets { }
namespace Workforce.Reports.Builders { }
namespace Workforce.Reports.Core.Interfaces { }
namespace Workforce.Reports.Core.Exceptions { }
namespace Workforce.LorlaTor.Controls { }
namespace Workforce.LorlaTor.Core.Lookups { }
namespace Workforce.ConfigurationManagement { }
namespace Workforce.Business.BusinessObject { }
namespace Workforce.BLL { }
namespace Workforce.Services.Core { }
namespace DataDynamics.ActiveReports.Toc { }
// RosterVarianceReportModel names these by alias and uses none of them.
namespace Workforce.Reports.Core.ReportModel { }
namespace Workforce.Reports.Core.WorkForceReportFilter { }
namespace Workforce.Reports.Core.WorkForceReportType { }
