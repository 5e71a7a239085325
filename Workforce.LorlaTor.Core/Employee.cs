/*
 * A plain data holder for one employee: every member is a settable property with no checks, and
 * ToString is its only logic. Some links are held as objects (area, security user, work type, tax
 * scale, classifications) and others only as Guids (GroupId, CalendarId, OverrideEntitlementCode).
 */
using System;
using System.Collections.Generic;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// An employee (table Employee) with the area, security user, work type, tax scale, super fund
    /// and default classification that go with it.
    /// </summary>
    public class Employee
    {
        public Guid Id { get; set; }
        public int Sex { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string GivenName { get; set; }
        public string Suburb { get; set; }
        public string Email { get; set; }
        public string Postcode { get; set; }
        /// <summary>
        /// Dates are non-nullable, so StartDate, DateOfBirth or TerminationDate left unset reads as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime DateOfBirth { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string HomePhone { get; set; }
        public string MobilePhone { get; set; }
        public string ContactName { get; set; }
        public string ContactPhone { get; set; }
        public bool OverrideFingerprint { get; set; }
        public bool IntegratedPointOfSale { get; set; }
        public PayrollReporting PayrollReporting { get; set; }
        /// <summary>
        /// A Guid rather than a code object; when unset it reads as Guid.Empty.
        /// </summary>
        public Guid OverrideEntitlementCode { get; set; }
        public bool PayrollExtras { get; set; }
        public EmploymentStatus EmployeeStatusCode { get; set; }
        public bool IsAlwaysAvailable { get; set; }
        public bool LimitByArea { get; set; }
        public double PreferredHours { get; set; }
        public decimal SalaryWeeklyAmount { get; set; }
        public string TaxFileNumber { get; set; }
        public string MemberNumber { get; set; }
        public string PayMethod { get; set; }
        public string BankStateBranch { get; set; }
        public string AccountNo { get; set; }
        public string AccountName { get; set; }
        public string CountryCode { get; set; }
        public string Comments { get; set; }
        public decimal SalaryHourlyRate { get; set; }
        public bool CanReceiveEmail { get; set; }
        public bool CanReceiveSms { get; set; }
        public Guid GroupId { get; set; }
        public SecurityUser SecurityUser { get; set; }
        public DateTime TerminationDate { get; set; }
        public Guid CalendarId { get; set; }
        public WorkType WorkType { get; set; }
        public Area DefaultArea { get; set; }
        /// <summary>
        /// Typed as the ICode interface, so any code, such as a BaseCode, can be stored here.
        /// </summary>
        public ICode Superfund { get; set; }
        public TaxScale TaxScale { get; set; }
        public GracePeriod GracePeriod { get; set; }
        /// <summary>
        /// One entry, separate from the full list below. That list is null until it is set.
        /// </summary>
        public EmployeeTypeClassification DefaultClassification { get; set; }
        /// <summary>Every employee type and classification the employee may be paid at.</summary>
        public List<EmployeeTypeClassification> EmployeeTypeClassification { get; set; }

        public override string ToString()
        {
            // Joins the names with one space: "Ann" and "Lee" give "Ann Lee". A null LastName
            // gives "Ann " because concatenation treats null as empty.
            return FirstName + " " + LastName;
        }
    }
}
