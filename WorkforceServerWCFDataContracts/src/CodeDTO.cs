/*
 * Carries one code entry over WCF. The Order values 1 to 4 keep the wire order the same as the
 * declaration order, and the empty namespace leaves the elements unqualified.
 */
using System;
using System.Runtime.Serialization;

namespace WorkforceServer.WCF.DataContracts
{
    /// <summary>
    /// Represents a set of permitted value codes
    /// </summary>
    [DataContract(Name = "Code", Namespace = "")]
    public class CodeDTO
    {
        /// <summary>
        /// Reads as Guid.Empty when a payload omits it.
        /// </summary>
        [DataMember(Name = "Id", Order = 1)]
        public Guid Id { get; set; }

        [DataMember(Name = "Description", Order = 2)]
        public string Description { get; set; }

        [DataMember(Name = "IsStatic", Order = 3)]
        public bool IsStatic { get; set; }

        [DataMember(Name = "IsNoLongerUsed", Order = 4)]
        public bool IsNoLongerUsed { get; set; }
    }
}
