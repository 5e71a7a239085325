// Namespaces that the keyboard grid's files import and use no type from (as stubs/MonthCalendar):
// an empty namespace is seen only inside the compilation that declares it.
namespace Workforce.Business { }
namespace Workforce.LorlaTor.Core.Utils { }
namespace WorkforceManagement.Views.CellEditing { }
namespace WorkforceManagement.Views.GridMenuCommands { }
