namespace WorkforceServer.WCF.DataContracts
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents the DTO of a lorlaTor Penalty within this wcf service
    /// </summary>
    [DataContractAttribute(Name = "Penalty", Namespace = "")]
    public class PenaltyDTO
    {
        /// <summary>
        /// Gets or sets the Identifier for the class
        /// </summary>
        [DataMemberAttribute(Name = "Id", Order = 1)]
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the Description of the class
        /// </summary>
        [DataMemberAttribute(Name = "Description", Order = 2)]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the penalty creates a deduction
        /// If the penalty is -4 per hour, and this is false, it will write units of -4 per hour
        /// in the import. If it is set to true, it will write a unit of  per hour, with an amount of
        /// -4 in the amount column of the import.
        /// </summary>
        [DataMemberAttribute(Name = "IsDeduction", Order = 3)]
        public bool IsDeduction { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the penalty has a prorata rate use prorata tax rate?
        /// </summary>
        [DataMemberAttribute(Name = "IsProRataTax", Order = 4)]
        public bool IsProRataTax { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether Penalty is still paid if gross wages exceeded
        /// Only applies to full day actuals
        /// </summary>
        [DataMemberAttribute(Name = "IsPaidIfGrossExceeded", Order = 5)]
        public bool IsPaidIfGrossExceeded { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether Only pay penalty if roster was worked when actual was clocked
        /// </summary>
        [DataMemberAttribute(Name = "IsPaidIfNotRostered", Order = 6)]
        public bool IsPaidIfNotRostered { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this Penalty is a superannuation penalty
        /// </summary>
        [DataMemberAttribute(Name = "IsSuperGuarantee", Order = 7)]
        public bool IsSuperGuarantee { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this Penalty is active
        /// </summary>
        [DataMemberAttribute(Name = "IsActive", Order = 8)]
        public bool IsActive { get; set; }

        /// <summary>
        /// Gets or sets the PenaltyType
        /// </summary>
        [DataMemberAttribute(Name = "PenaltyType", Order = 9)]
        public PenaltyTypeDTO PenaltyType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance Is Units Exported as Dollar Amount
        /// </summary>
        [DataMemberAttribute(Name = "IsUnitsExportedAsDollarAmount", Order = 10)]
        public bool IsUnitsExportedAsDollarAmount { get; set; }

        /// <summary>
        /// Gets or sets the collection of days to apply
        /// </summary>
        [DataMemberAttribute(Name = "DaysToApply", Order = 11)]
        public List<DayOfWeek> DaysToApply { get; set; }    
    }
}
