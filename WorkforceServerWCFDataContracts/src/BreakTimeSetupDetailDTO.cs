/*
 * Carries the settings for one numbered break within a break-time setup, such as when it starts,
 * its entitlement and whether it is paid.
 */
using System;
using System.Runtime.Serialization;
using Workforce.LorlaTor.Core;

namespace WorkforceServer.WCF.DataContracts
{
    /// <summary>
    /// No member sets Order, so DataContractSerializer writes these members in alphabetical order
    /// of name, not in the order they are declared.
    /// </summary>
    [DataContract(Name = "BreakTimeSetupDetail", Namespace = "")]
    public class BreakTimeSetupDetailDTO
    {
        [DataMember(Name = "Id")]
        public Guid Id { get; set; }

        [DataMember(Name = "BreakNumber")]
        public int BreakNumber { get; set; }

        [DataMember(Name = "IsEnabled")]
        public bool IsEnabled { get; set; }

        [DataMember(Name = "MinutesWorked")]
        public int MinutesWorked { get; set; }

        [DataMember(Name = "IsFromStartOfDay")]
        public bool IsFromStartOfDay { get; set; }

        [DataMember(Name = "Entitlement")]
        public int Entitlement { get; set; }

        [DataMember(Name = "IsPaid")]
        public bool IsPaid { get; set; }

        /// <summary>
        /// Clients must send this element under exactly this Name string, so changing the string
        /// changes the contract.
        /// </summary>
        [DataMember(Name = "DefaultMintuesAfterRestart")]
        public int DefaultMintuesAfterRestart { get; set; }
    }
}
