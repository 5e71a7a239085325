// Namespaces that ClublineExportView imports and takes nothing from; no file declares them.
namespace Workforce.Reports.PayrollItemHelpers { }
namespace Workforce.LorlaTor.Services.PayrollInterfaces.Payroll { }
