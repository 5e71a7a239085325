using System;
using System.Runtime.Serialization;
using Workforce.LorlaTor.Core.Penalties;

namespace WorkforceServer.WCF.DataContracts
{
    /// <summary>
    /// Represents a DTO for a lorlaTor Penalty Type
    /// </summary>
    [DataContractAttribute(Name = "PenaltyType", Namespace = "")]
    public class PenaltyTypeDTO
    {
        /// <summary>
        /// Gets or sets the Identifier for the class
        /// </summary>
        [DataMemberAttribute(Name = "Id", Order = 1)]
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the description for the Object
        /// </summary>
        [DataMemberAttribute(Name = "Description", Order = 2)]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the comments for the Object
        /// </summary>
        [DataMemberAttribute(Name = "Comments", Order = 3)]
        public string Comments { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this Object can be applied to more than one Employee per shift
        /// </summary>
        [DataMemberAttribute(Name = "AllowMultipleEmployeeType", Order = 4)]
        public bool AllowMultipleEmployeeType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this Object can be exported for Casuals
        /// </summary>
        [DataMemberAttribute(Name = "AllowCasuals", Order = 5)]
        public bool AllowCasuals { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this Object can be exported for Salaried Employees
        /// </summary>
        [DataMemberAttribute(Name = "AllowSalary", Order = 6)]
        public bool AllowSalary { get; set; }

        /// <summary>
        /// Gets or sets the Classification this Penalty Type Belongs Too
        /// </summary>
        [DataMemberAttribute(Name = "Classification", Order = 7)]
        public PenaltyClassification Classification { get; set; }        
    }
}
