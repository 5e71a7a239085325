// Stand-in for the MonthCalendar control library: WorkforceManagement imports its namespace and uses no type from
// it. An empty namespace is seen only inside the compilation that declares it, so WorkforceManagement's project
// compiles this file (<Compile Include="../stubs/MonthCalendar/MonthCalendar.cs" />).
namespace MonthCalendar
{
}
