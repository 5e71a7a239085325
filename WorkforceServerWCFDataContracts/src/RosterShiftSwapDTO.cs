namespace WorkforceServer.WCF.DataContracts
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents the Database Transport Object for Shift Swaps
    /// </summary>
    [DataContractAttribute(Name = "RosterShiftSwap", Namespace = "")]
    public class RosterShiftSwapDTO
    {
        /// <summary>
        /// Gets or sets the EmployeeId
        /// </summary>
        [DataMemberAttribute(Name = "EmployeeId", Order = 1)]
        public Guid EmployeeId { get; set; }

        /// <summary>
        /// Gets or sets the EmployeeTypeId
        /// </summary>
        [DataMemberAttribute(Name = "EmployeeTypeId", Order = 2)]
        public Guid EmployeeTypeId { get; set; }

        /// <summary>
        /// Gets or sets the WageClassificationId
        /// </summary>
        [DataMemberAttribute(Name = "WageClassificationId", Order = 3)]
        public Guid WageClassificationId { get; set; }
    }
}
