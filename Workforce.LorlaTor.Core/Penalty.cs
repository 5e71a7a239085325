using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A penalty, allowance or deduction of a penalty type (table Penalty); FieldN is column FN,
    /// the values its penalty type's editor sets (see PenaltyClassification). DaysToApply is a
    /// day-of-week bit mask (bit 0 Sunday ... bit 6 Saturday).
    /// </summary>
    public class Penalty : ICloneable
    {
        public Guid Id { get; set; }
        public string Description { get; set; }
        public decimal Field1 { get; set; }
        public double Field2 { get; set; }
        public decimal Field3 { get; set; }
        public decimal Field4 { get; set; }
        public decimal Field5 { get; set; }
        public decimal Field6 { get; set; }
        public int DaysToApply { get; set; }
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
