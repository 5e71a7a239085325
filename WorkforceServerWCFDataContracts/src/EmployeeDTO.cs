using System;
using System.Runtime.Serialization;
using Workforce.LorlaTor.Core;

namespace WorkforceServer.WCF.DataContracts
{
    /// <summary>
    /// Workforce Employee
    /// </summary>
    [DataContract(Name = "Employee", Namespace = "")]
    public class EmployeeDTO
    {
        /// <summary>
        /// Unique Identifier of the Employee
        /// </summary>
        [DataMember(Name = "Id", Order = 1)]
        public Guid Id { get; set; }

        /// <summary>
        /// The employee's sex
        /// </summary>
        [DataMember(Name = "Sex", Order = 2)]
        public int Sex { get; set; }

        /// <summary>
        /// The employee's first name
        /// </summary>
        [DataMember(Name = "FirstName", Order = 3)]
        public string FirstName { get; set; }

        /// <summary>
        /// The employee's last name
        /// </summary>
        [DataMember(Name = "LastName", Order = 4)]
        public string LastName { get; set; }

        /// <summary>
        /// The employee's given name
        /// </summary>
        [DataMember(Name = "GivenName", Order = 5)]
        public string GivenName { get; set; }

        /// <summary>
        /// The employee's suburb or place
        /// </summary>
        [DataMember(Name = "Suburb", Order = 6)]
        public string Suburb { get; set; }

        /// <summary>
        /// The employee's e-mail address
        /// </summary>
        [DataMember(Name = "Email", Order = 7)]
        public string Email { get; set; }
        /// <summary>
        /// The employee's postcode
        /// </summary>
        [DataMember(Name = "Postcode", Order = 8)]
        public string Postcode { get; set; }
        /// <summary>
        /// This employee's start date
        /// </summary>
        [DataMember(Name = "StartDate", Order = 9)]
        public string StartDate { get; set; }

        /// <summary>
        /// The employee's date of birth
        /// </summary>
        [DataMember(Name = "DateOfBirth", Order = 10)]
        public string DateOfBirth { get; set; }

        /// <summary>
        /// The employee's address 1
        /// </summary>
        [DataMember(Name = "Address1", Order = 11)]
        public string Address1 { get; set; }

        /// <summary>
        /// The employee's address 2
        /// </summary>
        [DataMember(Name = "Address2", Order = 12)]
        public string Address2 { get; set; }

        /// <summary>
        /// The employees home phone
        /// </summary>
        [DataMember(Name = "HomePhone", Order = 13)]
        public string HomePhone { get; set; }

        /// <summary>
        /// The employee's mobile phone
        /// </summary>
        [DataMember(Name = "MobilePhone", Order = 14)]
        public string MobilePhone { get; set; }

        /// <summary>
        /// The employee's emergency contact name
        /// </summary>
        [DataMember(Name = "ContactName", Order = 15)]
        public string ContactName { get; set; }

        /// <summary>
        /// The employee's emergency contact phone
        /// </summary>
        [DataMember(Name = "ContactPhone", Order = 16)]
        public string ContactPhone { get; set; }

        /// <summary>
        /// True if this employee can override the use of a
        /// fingerprint reader
        /// </summary>
        [DataMember(Name = "OverrideFingerprint", Order = 17)]
        public bool OverrideFingerprint { get; set; }

        /// <summary>
        /// If this employee uses an integrated point of sale
        /// </summary>
        [DataMember(Name = "IntegratedPointOfSale", Order = 18)]
        public bool IntegratedPointOfSale { get; set; }

        /// <summary>
        /// Payroll Reporting style
        /// </summary>
        [DataMember(Name = "PayrollReporting", Order = 19)]
        public PayrollReporting PayrollReporting { get; set; }

        /// <summary>
        /// Entitlement identifier for this employee
        /// </summary>
        [DataMember(Name = "OverrideEntitlementCode", Order = 20)]
        public Guid OverrideEntitlementCode { get; set; }

        /// <summary>
        /// If payroll extras apply, this will be true
        /// </summary>
        [DataMember(Name = "PayrollExtras", Order = 21)]
        public bool PayrollExtras { get; set; }

        /// <summary>
        /// The employee employment status
        /// </summary>
        [DataMember(Name = "EmployeeStatusCode", Order = 22)]
        public EmploymentStatus EmployeeStatusCode { get; set; }

        /// <summary>
        /// If the employee is always available for availability
        /// </summary>
        [DataMember(Name = "IsAlwaysAvailable", Order = 23)]
        public bool IsAlwaysAvailable { get; set; }

        /// <summary>
        /// If the employee's shifts should be filtered by their assigned area
        /// </summary>
        [DataMember(Name = "LimitByArea", Order = 24)]
        public bool LimitByArea { get; set; }

        /// <summary>
        /// The employee's preferred hours
        /// </summary>
        [DataMember(Name = "PreferredHours", Order = 25)]
        public double PreferredHours { get; set; }

        /// <summary>
        /// The employee's Salary Weekly Amount
        /// </summary>
        [DataMember(Name = "SalaryWeeklyAmount", Order = 26)]
        public decimal SalaryWeeklyAmount { get; set; }

        /// <summary>
        /// The employee's Tax File Number
        /// </summary>
        [DataMember(Name = "TaxFileNumber", Order = 27)]
        public string TaxFileNumber { get; set; }

        /// <summary>
        /// The employee's Member Number
        /// </summary>
        [DataMember(Name = "MemberNumber", Order = 28)]
        public string MemberNumber { get; set; }

        /// <summary>
        /// The employee's Pay Method
        /// </summary>
        [DataMember(Name = "PayMethod", Order = 29)]
        public string PayMethod { get; set; }

        /// <summary>
        /// The employee's AccountBank State and Branch
        /// </summary>
        [DataMember(Name = "BankStateBranch", Order = 30)]
        public string BankStateBranch { get; set; }

        /// <summary>
        /// The employee's Account Number
        /// </summary>
        [DataMember(Name = "AccountNumber", Order = 31)]
        public string AccountNumber { get; set; }

        /// <summary>
        /// The employee's Account Name
        /// </summary>
        [DataMember(Name = "AccountName", Order = 32)]
        public string AccountName { get; set; }

        /// <summary>
        /// The employee's Country Code
        /// </summary>
        [DataMember(Name = "CountryCode", Order = 33)]
        public string CountryCode { get; set; }

        /// <summary>
        /// The employee's Comment
        /// </summary>
        [DataMember(Name = "Comments", Order = 34)]
        public string Comments { get; set; }

        /// <summary>
        /// The employee's Salary Hourly Rate
        /// </summary>
        [DataMember(Name = "SalaryHourlyRate", Order = 35)]
        public decimal SalaryHourlyRate { get; set; }

        /// <summary>
        /// The employee's can receive email
        /// </summary>
        [DataMember(Name = "CanReceiveEmail", Order = 36)]
        public bool CanReceiveEmail { get; set; }

        /// <summary>
        /// The employee's can receive SMS
        /// </summary>
        [DataMember(Name = "CanReceiveSms", Order = 37)]
        public bool CanReceiveSms { get; set; }

        /// <summary>
        /// The employee's group id
        /// </summary>
        [DataMember(Name = "GroupId", Order = 38)]
        public Guid GroupId { get; set; }

        /// <summary>
        /// The employee's SecUserId
        /// </summary>
        [DataMember(Name = "SecUserId", Order = 39)]
        public Guid SecUserId { get; set; }

        /// <summary>
        /// This employee's termination date
        /// </summary>
        [DataMember(Name = "TerminationDate", Order = 40)]
        public string TerminationDate { get; set; }

        /// <summary>
        /// The employee's CalendarId
        /// </summary>
        [DataMember(Name = "CalendarId", Order = 41)]
        public Guid CalendarId { get; set; }
        /// <summary>
        /// Represents the work type an employee is assigned to
        /// </summary>
        [DataMember(Name = "WorkType", Order = 42)]
        public WorkTypeDTO WorkType { get; set; }

        /// <summary>
        /// The default area an employee is assigned to.
        /// </summary>
        [DataMember(Name = "DefaultArea", Order = 43)]
        public AreaDataContract DefaultArea { get; set; }

        /// <summary>
        /// The default superfund an employee is assigned to.
        /// </summary>
        [DataMember(Name = "Superfund", Order = 44)]
        public CodeDTO Superfund { get; set; }

        /// <summary>
        /// The tax scale an employee is assigned to.
        /// </summary>
        [DataMember(Name = "TaxScale", Order = 45)]
        public TaxScaleDTO TaxScale { get; set; }

        /// <summary>
        /// The default grace period an employee is assigned to.
        /// </summary>
        [DataMember(Name = "GracePeriod", Order = 46)]
        public GracePeriodDTO GracePeriod { get; set; }

        /// <summary>
        /// The default classification an employee is assigned to.
        /// </summary>
        [DataMember(Name = "DefaultClassification", Order = 47)]
        public EmployeeDefaultClassificationDTO DefaultClassification { get; set; }
    }
}
