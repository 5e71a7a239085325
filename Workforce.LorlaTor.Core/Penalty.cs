using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A penalty, allowance or deduction of a penalty type (table Penalty); Field2 is column F2.
    /// </summary>
    public class Penalty : ICloneable
    {
        public Guid Id { get; set; }
        public string Description { get; set; }
        public double Field2 { get; set; }
        public bool IsDeduction { get; set; }
        public bool IsProRataTax { get; set; }
        public bool IsPaidIfGrossExceeded { get; set; }
        public bool IsPaidIfNotRostered { get; set; }
        public bool IsSuperGuarantee { get; set; }
        public bool IsActive { get; set; }
        public PenaltyType PenaltyType { get; set; }
        public bool IsUnitsExportedAsDollarAmount { get; set; }

        public override string ToString()
        {
            return Description;
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
