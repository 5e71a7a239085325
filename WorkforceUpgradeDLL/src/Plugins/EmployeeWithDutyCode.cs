/*
 * Plain mutable data holder pairing a Guid identifier with a first name.
 */
using System;

namespace WorkforceUpgrade.DLL.Plugins
{
    internal class EmployeeWithDutyCode
    {
        public Guid Id { get; set; }
        public string FirstName { get; set; }
    }
}
