/*
 * Carries a break-time setup with its id, description and list of per-break detail records.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Workforce.LorlaTor.Core;

namespace WorkforceServer.WCF.DataContracts
{
    [DataContract(Name = "BreakTimeSetup", Namespace = "")]
    public class BreakTimeSetupDTO
    {
        [DataMember(Name = "Id")]
        public Guid Id { get; set; }

        [DataMember(Name = "Description")]
        public string Description { get; set; }

        /// <summary>
        /// Not initialized, so it is null unless a caller or the deserializer fills it.
        /// </summary>
        [DataMember(Name = "Details")]
        public List<BreakTimeSetupDetailDTO> Details { get; set; }
    }
}
