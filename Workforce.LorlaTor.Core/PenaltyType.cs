/*
 * Describes one penalty type: its text, its classification and three Allow flags for the employee
 * kinds it may cover.
 */
using System;
using Workforce.LorlaTor.Core.Penalties;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A kind of penalty or allowance (table PenaltyType).
    /// </summary>
    public class PenaltyType
    {
        public Guid Id { get; set; }
        public string Description { get; set; }
        public string Comments { get; set; }
        public bool AllowMultipleEmployeeType { get; set; }
        public bool AllowCasuals { get; set; }
        public bool AllowSalary { get; set; }
        public PenaltyClassification Classification { get; set; }
    }
}
