/*
 * Holds one imported employee exactly as read. Lookups such as payroll cycle, state or employee
 * type are kept as free-text descriptions, not resolved ids. ErrorMessage carries every problem
 * found while reading. EmployeeImportReader.Records fills all of the properties.
 */
using System;
using System.Collections.Generic;

namespace Workforce.LorlaTor.Services.Imports.Employees
{
    /// <summary>
    /// One employee read by an import, as the preview grid shows it; ErrorMessage is set when the
    /// record cannot be saved.
    /// </summary>
    public class EmployeeImportRecord
    {
        public EmployeeImportRecord()
        {
            // Starting with an empty list means a record built outside the reader never has
            // WageRates null.
            WageRates = new List<decimal>();
        }

        public string EmployeeCode { get; set; }
        public string Salutation { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Gender { get; set; }
        /// <summary>
        /// DateTime.MinValue means the source had no date, or had one that failed to parse; in the
        /// latter case ErrorMessage says so. The same holds for StartDate and TerminationDate.
        /// </summary>
        public DateTime DateOfBirth { get; set; }
        /// <summary>
        /// Zero means either no value or one that could not be parsed; PreferredHours follows the
        /// same rule.
        /// </summary>
        public decimal SalaryWeeklyAmount { get; set; }
        public string WorkingHoursDescription { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime TerminationDate { get; set; }
        public double PreferredHours { get; set; }
        public string PayrollReportingDescription { get; set; }
        public string EmployeeTypeDescription { get; set; }
        public IEnumerable<decimal> WageRates { get; set; }
        public bool LimitByArea { get; set; }
        public string SiteCode { get; set; }
        public string DefaultAreaDescription { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Suburb { get; set; }
        public string PostCode { get; set; }
        public string StateDescription { get; set; }
        public string PhoneHome { get; set; }
        public string PhoneMobile { get; set; }
        public string Email { get; set; }
        public string ContactName { get; set; }
        public string ContactPhone { get; set; }
        public string PayrollCycleDescription { get; set; }
        public string TaxFileNumber { get; set; }
        public string SuperFundDescription { get; set; }
        public string MemberNumber { get; set; }
        public string CalendarDescription { get; set; }
        public string Comments { get; set; }
        public string ErrorMessage { get; set; }
    }
}
